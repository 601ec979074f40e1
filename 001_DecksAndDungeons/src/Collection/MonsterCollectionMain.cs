/*
 * Builds a scrollable grid of monster entries and handles picking one by touch or controller, in
 * three modes: the normal collection view, a tracker view limited to monsters caught at least
 * once, and a progress view limited to the selected dungeon with boss entries placed after certain
 * monsters. The constructor lays out every entry once, counts unlocked entries for the header text
 * box and works out the scroll limit Min. UpdateMonsterCollectionMain then moves a controller
 * cursor, applies wheel and drag scrolling, updates each entry, and sends every pick through
 * TryToSelectThis, which toggles the entry and builds or slides away a SelectedPanel.
 * DrawMonsterCollectionMain draws entries moved by the same scroll offset that the entries get for
 * input, so drawn and touched positions match.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Collection.Selected;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GData;
using DecksAndDungeons.GamePlay.Characters.Enemies;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Audio;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Localization;
using LocalizationPack = GalvoVio.Localization.Localization;

namespace DecksAndDungeons.Collection
{
    class MonsterCollectionMain
    {
        /// <summary>
        /// Entries in layout order. ControllerSelected indexes this list directly and Up/Down step
        /// by MaxPerRow, so list order must match grid order; in progress mode boss entries are
        /// appended right after the monster that triggers them.
        /// </summary>
        private List<CollectedMonster> simplemonsters;

        /// <summary>
        /// Header box whose text is formatted with the unlocked count and the total entry count.
        /// </summary>
        private SimpleTextBox simpletextbox;
        /// <summary>
        /// Vertical scroll offset, kept between Min and 0 by the spring drag; it is added to the
        /// draw offset and passed to each entry's update.
        /// </summary>
        private Vector2 CurrentDragOffset;
        /// <summary>
        /// Negative scroll limit, or zero when every entry fits and scrolling stays off.
        /// </summary>
        private float Min;
        private SelectedPanel selectedpanel;


        private bool IsForTracker;

        private bool IsForProgress;

        /// <summary>
        /// Created only outside progress mode; while null, directional input never moves the
        /// controller cursor.
        /// </summary>
        private ButtonRepeater repeater;
        /// <summary>
        /// Index into simplemonsters of the controller cursor, or -1 before any controller
        /// selection has happened.
        /// </summary>
        private int ControllerSelected;

        /// <summary>
        /// Grid column count: 5 by default, 9 on premium PC, and 4 in tracker mode, which overrides
        /// both.
        /// </summary>
        private int MaxPerRow;
        /// <summary>
        /// Lays out all entries row by row and sets up the text box, the scroll limit and the
        /// cursor; the player is read for catch history, unlock state and reputation.
        /// </summary>
        public MonsterCollectionMain(Player player, bool _IsForTracker = false, bool _IsForProgress = false)
        {
            // On premium PC the window ratio halves the base spacing and the text box uses a
            // pixel-matched scale instead of 3.
            float _WindowRatio = 1;
            float TextBoxScale = 3;

            if(DebugFlags.IsPremiumPCVersion)
            {
                TextBoxScale = RenderMath.GetPixelSizeBestMatch(1.5f);
                _WindowRatio = 0.5f;
            }
            

            IsForProgress = _IsForProgress;

            IsForTracker = _IsForTracker;

            simplemonsters = new List<CollectedMonster>();
            MaxPerRow = 5;
            if(DebugFlags.IsPremiumPCVersion)
            {
                MaxPerRow = 9;
            }
            if(IsForTracker)
            {
                MaxPerRow = 4;
            }

            // TempV is the current column, TempY the current row and TempC the running count of
            // unlocked entries; CheckAddBoss advances all three by ref.
            int TempV = 0;
            int TempY = 0;
            int TempC = 0;
            // Progress mode halves the column and row steps, packing its grid tighter.
            float TempProgressMultiplier = 1;

            int AmountOfMonsters = (int)CharacterType.Count;
            if(IsForProgress)
            {
                TempProgressMultiplier = 0.5f;
            }
            else
            {
                repeater = new ButtonRepeater();
            }


            // Starts at 1, so CharacterType value 0 never gets an entry; Count is the exclusive
            // upper bound.
            for (int i = 1; i < AmountOfMonsters; i++)
            {

                if (i == (int)CharacterType.Count)
                {
                    //SPACE
                }
                else
                {


                    // Tracker mode keeps only monsters the player has caught at least once.
                    if(!IsForTracker || (IsForTracker && player.petmonsters.HasCaughtThisArLeastOnce((CharacterType)i)))
                    {
                        // Progress mode keeps only monsters whose profile Tower equals the
                        // selected dungeon.
                        if(!IsForProgress || EnemyData.GetEnemyProfile((CharacterType)i).Tower == GameFlags.SelectedDungeon)
                        {
                            simplemonsters.Add(new CollectedMonster((CharacterType)i, player, false, IsForProgress, false, false, false, 0, DebugFlags.IsPremiumPCVersion));
                            // Horizontal step: 140 times the ratio, 130 on notched screens in the
                            // normal view, then plus 10% on premium PC outside progress. Example:
                            // premium PC gives 140 * 0.5 = 70, then 77.
                            float Mult = 140 * _WindowRatio;
                            if(GameFlags.HasNotch && !IsForProgress && !IsForTracker)
                            {
                                Mult = 130 * _WindowRatio;
                            }
                            if(DebugFlags.IsPremiumPCVersion && !_IsForProgress)
                            {
                                Mult = Mult + (Mult * 0.1f);
                            }

                            // Example without premium or progress: column 2, row 1 gives X = 80 +
                            // 140 * 2 = 360 and Y = 120 + 70s + 140s, where s is
                            // ScreenRatioUpwardsMultiplier.Y. Progress mode halves only the column
                            // and row terms, not the 80 and 120 + 70s base.
                            simplemonsters[simplemonsters.Count - 1].Location = new Vector2(80 * _WindowRatio + ((Mult) * (TempV)) * TempProgressMultiplier, 
                                120 + 70 * Galvovio.ScreenRatioUpwardsMultiplier.Y + (140 * _WindowRatio) * Galvovio.ScreenRatioUpwardsMultiplier.Y * TempY * TempProgressMultiplier);

                            // A notch on the left pushes normal-view entries right by the notch
                            // width; a right notch instead moves the text box in the draw method.
                            if(GameFlags.HasNotch && !GameFlags.IsNotchRight && !IsForProgress && !IsForTracker)
                            {
                                simplemonsters[simplemonsters.Count - 1].Location.X += GameFlags.NotchWidth;
                            }

                            // Counts unlocked entries for the header text.
                            if(simplemonsters[simplemonsters.Count - 1].IsUnlocked)
                            {
                                TempC++;
                            }

                            TempV++;

                            // Wraps to the next row after MaxPerRow columns; the Location above
                            // was already set, so wrapping only affects the next entry.
                            if (TempV >= MaxPerRow)
                            {
                                TempV = 0;
                                TempY++;
                            }

                            // The tracker shift applies to this entry only, after its grid
                            // position was fixed.
                            if(IsForTracker)
                            {
                                //add extra
                                simplemonsters[simplemonsters.Count - 1].Location.X += 170 * _WindowRatio;
                            }
                            else if(IsForProgress)
                            {
                                // Progress mode moves every entry 300 right, then CheckAddBoss may
                                // append boss entries that continue the same column, row and
                                // unlocked counters.
                                simplemonsters[simplemonsters.Count - 1].Location.X += 300;
                                //check for boss
                                CheckAddBoss((CharacterType)i, player, ref TempV, ref TempY, MaxPerRow, ref TempC, TempProgressMultiplier);
                            }
                        }
                    }
                    
                }
            }

            // The localized text takes the unlocked count and the total entry count as its two
            // format arguments; progress mode swaps in a different text.
            string texttouse = LocalizationPack.GetText(175);

            if (IsForProgress)
            {
                texttouse = LocalizationPack.GetText(596);

                // Scrolls to an entry playing its unlock animation; if several are playing, the
                // last one wins. Example with ratio 1 and Y = 800: -(800 - 230) * 0.5 = -285,
                // while entries above 230 clamp to 0.
                for(int i = 0; i < simplemonsters.Count; i++)
                {
                    if(simplemonsters[i].IsPlayingUnlockAnimation)
                    {
                        //force scroll to here
                        CurrentDragOffset.Y = ((simplemonsters[i].Location.Y - (230  * _WindowRatio)) * -1);
                        CurrentDragOffset.Y *= 0.5f;
                        if(CurrentDragOffset.Y > 0)
                        {
                            CurrentDragOffset.Y = 0;
                        }
                    }
                }
            }

            simpletextbox = new SimpleTextBox(string.Format(texttouse, TempC, simplemonsters.Count), 225, true, TextBoxScale, showicon: true);

            // Scrolling is only enabled once the last entry lies below 640; Min is the negative
            // scroll limit, for example a last entry at 900 gives Min = -260. An empty list
            // leaves Min at zero.
            if (simplemonsters.Count > 0 && simplemonsters[simplemonsters.Count - 1].Location.Y > 640)
            {
                Min = simplemonsters[simplemonsters.Count - 1].Location.Y;
                Min -= 640;

                Min *= -1f;
            }

            // -1 makes the first update with a controller select index 0 without the click sound.
            ControllerSelected = -1;
        }

        /// <summary>
        /// For six monsters in each of the four dungeons, maps the monster to a reputation
        /// threshold (4, 9, 14, 19, 24, 29) and a boss wave (dungeon n uses waves 6(n-1) to
        /// 6(n-1)+5). It then appends one entry for each distinct character in that wave, moving on
        /// the caller's grid counters by ref.
        /// </summary>
        private void CheckAddBoss(CharacterType ThisCharacter, Player player, ref int ThisIndex, ref int ThisRow, int MaxPerRow, ref int TotalProgress, float Multiplier)
        {
            //New Boss?
            List<Enmy> Temp = null;
            // Reputation level for the selected dungeon, compared against each boss threshold.
            int currentrep = player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon);
            bool ISUNLOCKED = false;
            bool NewlyUnlocked = false;
            
            // Any other dungeon or monster leaves Temp null, so no boss entries are added.
            switch (GameFlags.SelectedDungeon)
            {
                case DungeonName._01_TheImpossibleTower:
                {
                    switch (ThisCharacter)
                    {
                        case CharacterType.Cacodemon:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 4, 0, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Voxel:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 9, 1, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.HorrorMutant:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 14, 2, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.TriEye:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 19, 3, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Soylent:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 24, 4, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Yellulon:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 29, 5, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                    }
                    break;

                    
                }
                case DungeonName._02_TheUnderGarden:
                {
                    switch (ThisCharacter)
                    {
                        case CharacterType.Xenon:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 4, 6, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Jubokko:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 9, 7, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Bullzor:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 14, 8, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Stumper:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 19, 9, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.BocBoc:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 24, 10, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.FrogVine:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 29, 11, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                    }
                    break;

                    
                }
                case DungeonName._03_TheFrozenCollapse:
                {
                    switch (ThisCharacter)
                    {
                        case CharacterType.AmoebaCultist:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 4, 12, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Clawster:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 9, 13, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Womper:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 14, 14, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Walrus:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 19, 15, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Mao:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 24, 16, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Bulbon:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 29, 17, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                    }
                    break;

                    
                }
                case DungeonName._04_AridTower:
                {
                    switch (ThisCharacter)
                    {
                        case CharacterType.RedPeach:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 4, 18, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Snail:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 9, 19, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.PurplePig:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 14, 20, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Sunthorn:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 19, 21, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.RockEye:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 24, 22, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                        case CharacterType.Nuclien:
                        {
                            Temp = CheckAddBoss_CheckAndGetEnemies(currentrep, 29, 23, ref ISUNLOCKED, ref NewlyUnlocked, player);
                            break;
                        }
                    }
                    break;
                }
                default:
                {
                    break;
                }
            }
            // Removes duplicate characters, so a wave with several copies of one character still
            // adds a single entry for it.
            if(Temp != null)
            {
                List<CharacterType> TempTypes = new List<CharacterType>();
                for(int i = 0; i < Temp.Count; i++)
                {
                    if(!TempTypes.Contains(Temp[i].character))
                    {
                        TempTypes.Add(Temp[i].character);
                    }
                }
                // Boss entries use a plain 140 * Size step, without the notch or premium 10%
                // changes made in the constructor, so their spacing can differ from monster
                // entries on those setups.
                float Size = 1;
                if(DebugFlags.IsPremiumPCVersion)
                {
                    Size = 0.5f;
                }
                for(int i = 0; i < TempTypes.Count; i++)
                {
                    // Every entry from one boss shares the same unlock state, and each counts
                    // toward the header total when unlocked.
                    if(ISUNLOCKED || NewlyUnlocked)
                    {
                        TotalProgress++;
                    }
                    simplemonsters.Add(new CollectedMonster(TempTypes[i], player, false, true, ISUNLOCKED || NewlyUnlocked, true, NewlyUnlocked, 0, DebugFlags.IsPremiumPCVersion));
                    simplemonsters[simplemonsters.Count - 1].Location = new Vector2(80 * Size + ((140 * Size) * (ThisIndex)) * Multiplier, 120 + 70 * Galvovio.ScreenRatioUpwardsMultiplier.Y + (140 * Size) * Galvovio.ScreenRatioUpwardsMultiplier.Y * ThisRow * Multiplier);

                    //x++
                    ThisIndex++;

                    // Same row wrap as the constructor, so the grid stays continuous for the
                    // entries that follow.
                    if (ThisIndex >= MaxPerRow)
                    {
                        ThisIndex = 0;
                        ThisRow++;
                    }

                    //move forward
                    simplemonsters[simplemonsters.Count - 1].Location.X += 300;
                }
            }

        }

        /// <summary>
        /// Sets ISUNLOCKED once reputation reaches the threshold, and NewlyUnlocked only when it
        /// equals the threshold exactly and livestats.DoBoss is set; the flags are only ever set,
        /// never cleared. Example: threshold 9 and reputation 9 with DoBoss sets both, while
        /// reputation 10 sets only ISUNLOCKED. The wave is returned even when locked, so locked
        /// bosses still get entries.
        /// </summary>
        private List<Enmy> CheckAddBoss_CheckAndGetEnemies(int currentRep, int checkThisRep, int thisBossWave, ref bool ISUNLOCKED, ref bool NewlyUnlocked, Player player)
        {
            if (currentRep >= checkThisRep)
            {
                ISUNLOCKED = true;
                if (currentRep == checkThisRep && player.livestats.DoBoss)
                {
                    NewlyUnlocked = true;
                }
            }
            return WaveBuilder.BossLevel(player, thisBossWave);
        }

        /// <summary>
        /// Returns the character picked this frame, or CharacterType.Count if none. Order per
        /// frame: controller cursor, scrolling, entry updates, text box. A touch pick later in the
        /// frame overwrites a controller pick in the return value.
        /// </summary>
        public CharacterType UpdateMonsterCollectionMain(float DeltaTime, Player player, ref SelectedPanel selectedpanel)
        {
            bool NewlySelected = false;
            CharacterType SelectedThisFrame = CharacterType.Count;
            // Runs when a repeater exists, or when a controller is in use with no cursor yet; the
            // second case lets progress mode get its first cursor selection even though it has no
            // repeater.
            if(repeater != null  || (GameFlags.IsUsingController && ControllerSelected == -1))
            {
                if (repeater != null && repeater.UpdateMenuRepeats(DeltaTime, out DirectionPressed dir, player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyDown],
                player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyUp],
                player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyLeft],
                player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyRight]))
                {
                    switch (dir)
                    {
                        // Left and Right wrap around the list ends: Left from 0 goes to the last
                        // entry, Right from the last goes to 0.
                        case DirectionPressed.Left:
                            {
                                if (ControllerSelected > 0)
                                {
                                    ControllerSelected--;
                                }
                                else
                                {
                                    ControllerSelected = simplemonsters.Count - 1;
                                }
                                NewlySelected = true;
                                break;
                            }
                        case DirectionPressed.Right:
                            {
                                if (ControllerSelected < simplemonsters.Count - 1)
                                {
                                    ControllerSelected++;
                                }
                                else
                                {
                                    ControllerSelected = 0;
                                }
                                NewlySelected = true;

                                break;
                            }
                        case DirectionPressed.Up:
                            {
                                // Up moves one row only if the result stays at 0 or above. Example
                                // with 5 per row: index 7 goes to 2, and index 3 stays.
                                if ((ControllerSelected - MaxPerRow >= 0))
                                {
                                    ControllerSelected -= MaxPerRow;
                                    NewlySelected = true;

                                }
                                break;
                            }
                        case DirectionPressed.Down:
                            {
                                // Down moves only if the target exists. Example with 12 entries
                                // and 5 per row: index 6 goes to 11, and index 7 stays because 12
                                // is not below 12.
                                if (!(ControllerSelected + MaxPerRow >= simplemonsters.Count)) //still minus by one because all list start at 0
                                {
                                    ControllerSelected += MaxPerRow;
                                    NewlySelected = true;

                                }
                                break;
                            }

                    }
                }

                bool DONTPLAYSOUND = false;
                if(ControllerSelected == -1 && GameFlags.IsUsingController)
                {
                    ControllerSelected = 0;
                    NewlySelected = true;
                    DONTPLAYSOUND = true;
                }

                // The count check keeps an empty list from being indexed; the cursor index can be
                // -1 then.
                if (NewlySelected && simplemonsters.Count > 0)
                {
                    TryToSelectThis(ControllerSelected, ref SelectedThisFrame, player, ref selectedpanel, DONTPLAYSOUND);
                }
            }
            if (Min != 0)
            {
                // Momentum decays at 100 normally. Wheel movement sets decay to 0 and is fed in as
                // a drag only when it has room: at offset 0 only negative movement is taken, and
                // at Min only positive movement.
                float MomentumDecay = 100f;
                if (player.inputmap.momentumwheel.MovementThisFrame != 0)
                {
                    MomentumDecay = 0;

                    if ((CurrentDragOffset.Y > Min || player.inputmap.momentumwheel.MovementThisFrame > 0)
                        && (CurrentDragOffset.Y < 0 || player.inputmap.momentumwheel.MovementThisFrame < 0))
                    {
                        player.player.touchinput.DragActive = true;
                        player.player.touchinput.DragVectorThisFrame.Y = player.inputmap.momentumwheel.MovementThisFrame * 1f;
                    }
                }

                // The spring drag returns a change for this frame, keeping the offset within Min
                // and 0.
                CurrentDragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, MomentumDecay, Min, 0, CurrentDragOffset.Y, true);
            }
            for (int i = 0; i < simplemonsters.Count; i++)
            {
                // Entries get the scroll offset so their hit tests match where they are drawn.
                if (simplemonsters[i].UpdateCollectedMonster(player, CurrentDragOffset, DeltaTime))
                {
                    //selected
                    TryToSelectThis(i, ref SelectedThisFrame, player, ref selectedpanel);
                }
            }
            simpletextbox.UpdateSimpleTextBox(DeltaTime, player);

            return SelectedThisFrame;
        }

        /// <summary>
        /// Toggles the picked entry and clears all others. If the entry ends selected, it reports
        /// the character and builds a new panel; otherwise it slides the caller's panel off, which
        /// must be the panel built when that entry was selected. In tracker mode, picking an
        /// already selected entry does nothing, so it can't be deselected there.
        /// </summary>
        private void TryToSelectThis(int SelectedIndex, ref CharacterType selectednewcharacter, Player player, ref SelectedPanel selectedpanel, bool BlockSOund = false)
        {
            if (IsForTracker && simplemonsters[SelectedIndex].Selected)
            {
                //SKIP
            }
            else
            {
                if(!BlockSOund)
                {
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f, 0.2f, 0f);
                }
                
                for (int i = 0; i < simplemonsters.Count; i++)
                {
                    if (SelectedIndex != i)
                    {
                        simplemonsters[i].Selected = false;
                    }
                    else
                    {
                        //invert
                        simplemonsters[SelectedIndex].Selected = !simplemonsters[SelectedIndex].Selected;
                    }
                }

                if (simplemonsters[SelectedIndex].Selected)
                {
                    selectednewcharacter = simplemonsters[SelectedIndex].thismonster;
                    // The panel shows an entry as locked when IsUnlocked is false; the Seen flag
                    // is passed on too.
                    selectedpanel = new SelectedPanel(simplemonsters[SelectedIndex].thismonster, !simplemonsters[SelectedIndex].IsUnlocked, simplemonsters[SelectedIndex].Seen, player);
                }
                else
                {
                    //lerp
                    selectedpanel.LerpOff();
                }
            }
        }

        /// <summary>
        /// Adds the scroll offset once for all entries. The header box is drawn in every mode
        /// except tracker: at (850, 350) in progress mode, otherwise at (850, 200) minus the notch
        /// width when the notch is on the right.
        /// </summary>
        public void DrawMonsterCollectionMain(Vector2 Offset)
        {
            Offset += CurrentDragOffset;
            for (int i = 0; i < simplemonsters.Count; i++)
            {
                simplemonsters[i].DrawCollectedMonster(Offset); //DOES SELECTED PANEL NOT HERE
            }

            if(!IsForTracker)
            {
                if(IsForProgress)
                {
                    simpletextbox.DrawSimpleTextBox(new Vector2(850, 350));
                }
                else
                {
                    if(GameFlags.HasNotch && GameFlags.IsNotchRight && !IsForTracker)
                    {
                        simpletextbox.DrawSimpleTextBox(new Vector2(850 - GameFlags.NotchWidth, 200));
                    }
                    else
                    {
                        simpletextbox.DrawSimpleTextBox(new Vector2(850, 200));
                    }
                    
                    if (selectedpanel != null)
                    {
                        selectedpanel.DrawSelectedPanel();
                    }
                }
            }
        }
    }
}
