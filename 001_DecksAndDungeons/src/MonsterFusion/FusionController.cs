/*
 * Drives the monster fusion screen. MonsterFusionManager owns a MonsterArray with one row per
 * group of same-monster pets, and each frame it routes input to whichever layer is active:
 * tutorial popup, skin select, fusion complete or the list itself. Choosing a row slides it up,
 * slides the other rows off and opens a DoFuseSummary that shows the parents, the predicted stats
 * from MicroResultsSummary and a coin buy button. A press on that button comes back out through
 * the out parameters of UpdaeDoFuseSummary and UpdateMonsterArray. The manager then builds a
 * FusionCompleteManager from the selected monster, skin and breed count, and rebuilds the list
 * when that finishes.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.Information;

using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.CharacterAndText;

using DecksAndDungeons.IAPStore.IAPSUmmary;
using BattlePassDisplay = DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;

using DecksAndDungeons.MonsterFusion.FusionComplete;
using DecksAndDungeons.MonsterFusion.Pets;

using DecksAndDungeons.MonsterFusion.SkinSelect;
using DecksAndDungeons.MonstersKills;

using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Mnstr;

using DecksAndDungeons.TitleScreen;

using DecksAndDungeons.Utils;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Input;
using GalvoVio.Localization;
using Localization = GalvoVio.Localization;



using System;
using System.Collections.Generic;
using System.Linq;

namespace DecksAndDungeons.MonsterFusion
{
    /// <summary>
    /// Panel for one selected row. It shows the parent pets side by side joined by lines, the
    /// resulting child at large scale with its predicted stats, and a buy button. It slides in from
    /// the right and slides back out after Exit.
    /// </summary>
    class DoFuseSummary
    {
        SimpleTextBox textbox;
        TextButton breedcost;
        MicroResultsSummary result;
        /// <summary>
        /// Public so MonsterArray can read each parent's SkinUsed when the fusion is confirmed.
        /// </summary>
        public List<SimpleEnemyRenderer> simpleenemyParents;
        SimpleEnemyRenderer simpleenemyChild;

        /// <summary>
        /// Its Value drives the horizontal slide. At 1 the panel is shifted 1024 pixels right; at 0
        /// it is in place. The buy button is only updated at 0.
        /// </summary>
        GalvoVio.LerpHandler_Float lerper;
        Vector2 Location;
        /// <summary>
        /// Number of parents drawn and charged for: 2 for a single fuse, otherwise the group's
        /// TotalToBreedMax.
        /// </summary>
        int TotalToBreed;
        GalvoVio.GameObject SHITEPIX;
        float BreedArrayStart;
        float BreedArrayGap;
        SellOrBuyButton sellorbuy;
        bool Exiting;
        bool BreedJustOne;
        public int TotalToBreedMax;

        public DoFuseSummary(PetMonsterRow petmonterrow, Player player, bool WasBreedAll)
        {
            // WasBreedAll comes from the row's AllFound output, so a row that did not report
            // AllFound fuses just two pets.
            BreedJustOne = !WasBreedAll;

            SHITEPIX = new GameObject();
            SHITEPIX.DrawRect = Game1.WhitePixelRect;
            SHITEPIX.SetAlpha(0.2f);
            string CharName = EnemyData.GetEnemyDisplayName(petmonterrow.thispet.monster);

            float scale = 3;
            if (DebugFlags.IsPremiumPCVersion)
            {
                scale = RenderMath.GetPixelSizeBestMatch(2);
            }


            if (BreedJustOne)
            {
                // The single-fuse text gets the number of pets in the group and the name. The
                // breed-all text below gets TotalToBreedMax instead.
                textbox = new SimpleTextBox(string.Format(Localization.Localization.GetText(657), petmonterrow.thispet.monsterpet.Count, CharName), 800, true, scale, true);

            }
            else
            {
                TotalToBreedMax = petmonterrow.thispet.TotalToBreedMax;
                textbox = new SimpleTextBox(string.Format(Localization.Localization.GetText(520), TotalToBreedMax, CharName), 800, true, scale, true);
            }

            lerper = new LerpHandler_Float();
            // The panel begins off to the right and settles to 0 after a 0.2 s delay.
            // DrawDoFuseSummary's offset and the Value == 0 check in UpdaeDoFuseSummary both rely
            // on this.
            lerper.SetLerp(true, 1, 0, 3);
            lerper.SetDelay(0.2f);
            textbox.Location.X = 512;

            TotalToBreed = petmonterrow.thispet.TotalToBreedMax;

            if (BreedJustOne)
            {
                TotalToBreed = 2;
            }
            Location = new Vector2(0, 400);

            simpleenemyParents = new List<SimpleEnemyRenderer>();

            int skinused = 0;
            // Reads FusionEnemies[i] for every i below TotalToBreed, so the row must hold at least
            // that many entries. The child takes the last nonzero parent skin. For example, parent
            // skins 0, 4, 0 give the child skin 4.
            for (int i = 0; i < TotalToBreed; i++)
            {


                SimpleEnemyRenderer simpleenemy = new SimpleEnemyRenderer(petmonterrow.thispet.monster, true, petmonterrow.FusionEnemies[i].SkinUsed, false);
                simpleenemy.vLocation = new Vector2(512, 150);
                simpleenemyParents.Add(simpleenemy);

                if (petmonterrow.FusionEnemies[i].SkinUsed > 0)
                {
                    skinused = petmonterrow.FusionEnemies[i].SkinUsed;
                }
            }


            result = new MicroResultsSummary(petmonterrow.thispet.monster, TotalToBreed, petmonterrow.thispet.CurentLevel);

            simpleenemyChild = new SimpleEnemyRenderer(petmonterrow.thispet.monster, true, skinused, false);
            simpleenemyChild.vLocation = new Vector2(512, 150);



            BreedArrayGap = 100;

            // Beyond five parents the spacing shrinks so the row stays compact. With 8 parents the
            // gap is 100 * 5 / 8 = 62.5, and the row spans 7 * 62.5 = 437.5 pixels.
            if (TotalToBreed > 5)
            {
                BreedArrayGap *= ((float)5) / TotalToBreed;
            }

            // Centres the parents on x = 512 with start = 512 - (n - 1) * gap / 2. For 3 parents
            // with gap 100 the start is 412, and the parents sit at 412, 512 and 612 before the
            // draw shift.
            BreedArrayStart = (TotalToBreed - 1) * BreedArrayGap;
            BreedArrayStart *= -0.5f;
            BreedArrayStart += 512;

            int Cost = 0;

            // Highest level across every pet in the group, not just the ones drawn. Index 0
            // requires the group to be non-empty.
            int highestlevel = petmonterrow.thispet.monsterpet[0].Level;

            for (int i = 0; i < petmonterrow.thispet.monsterpet.Count; i++)
            {
                if (highestlevel < petmonterrow.thispet.monsterpet[i].Level)
                {
                    highestlevel = petmonterrow.thispet.monsterpet[i].Level;
                }
            }

            // Sums one cost term per level the fusion gains, starting one above the highest level.
            // With highest level 4 and 3 parents, the terms are for levels 5 and 6.
            for (int i = 0; i < TotalToBreed - 1; i++)
            {

                Cost += ec.GetMECost(petmonterrow.thispet.monster, highestlevel + 1 + i);
            }

            // Premium PC divides by 20 using integer division and keeps at least 1 coin. For
            // example, 100 becomes 5 and 15 becomes 0, then 1. A cost of 0 stays 0.
            if (DebugFlags.IsPremiumPCVersion && Cost > 0)
            {
                Cost = Cost / 20;

                if (Cost <= 0)
                {
                    Cost = 1;
                }
            }
            sellorbuy = new SellOrBuyButton(Localization.Localization.GetText(521), Cost, BattlePassDisplay.RewardType.Coin, false, player, false, false, false);
            sellorbuy.Location.X = 1024 - 256;
            sellorbuy.Location.Y = 200;


            // Puts the controller Confirm button face on the buy button.
            sellorbuy.BuyButton.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), false);

        }

        /// <summary>
        /// Returns true only once Exit has been called and the slide-out lerp completes, which
        /// tells MonsterArray to drop the panel. DidFuse is true on a frame when the buy button's
        /// update returns true. WasFuseOnlyOne always mirrors BreedJustOne.
        /// </summary>
        public bool UpdaeDoFuseSummary(Player player, float DeltaTime, out bool DidFuse, out bool WasFuseOnlyOne)
        {
            result.UpdateMicroResultsSummary(DeltaTime, player);

            DidFuse = false;
            WasFuseOnlyOne = BreedJustOne;
            lerper.UpdateLerpHandler(DeltaTime);

            textbox.UpdateSimpleTextBox(DeltaTime, player);

            // The button is only live while the panel is fully in place, so it cannot be bought
            // from while the panel is moving.
            if (lerper.Value == 0)
            {
                bool Hidden;
                if (sellorbuy.UpdateSellOrBuyButton(player, Location, DeltaTime, out Hidden))
                {
                    DidFuse = true;
                }
            }

            if (Exiting)
            {

                if (lerper.IsComplete())
                {
                    return true; //close this menu
                }
            }

            return false;
        }

        /// <summary>
        /// The guard stops repeated close presses from restarting the slide-out.
        /// </summary>
        public void Exit()
        {
            if (Exiting == false)
            {
                Exiting = true;
                lerper.SetLerp(false, 0, 1, 3, true);
            }
        }

        public void DrawDoFuseSummary()
        {
            // At lerper.Value 1 everything shifts a full 1024 pixels right, off the 1024-wide
            // layout.
            Vector2 linemove = Location + new Vector2(lerper.Value * 1024, 0);
            textbox.DrawSimpleTextBox(linemove - new Vector2(0, 20));

            float SmallVertWidth = 200;



            // SHITEPIX is a faint white pixel stretched into lines. With a left origin it draws a
            // 3 by 30 stub at each parent. Every parent is shifted 200 pixels left, so the group
            // centres on x = 312 and leaves room for the buy button at x = 768.
            SHITEPIX.SetDrawOriginToPoint(DrawOriginPosition.Left);
            for (int i = 0; i < TotalToBreed; i++)
            {
                // Parent positions are recomputed on every draw from BreedArrayStart and
                // BreedArrayGap.
                simpleenemyParents[i].scale = 1;
                simpleenemyParents[i].vLocation.X = BreedArrayStart + BreedArrayGap * i;

                simpleenemyParents[i].vLocation.X -= SmallVertWidth;
                SHITEPIX.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, simpleenemyParents[i].vLocation + linemove, new Vector2(3, 30));
                simpleenemyParents[i].DrawSimpleEnemyRenderer(linemove);
            }

            // A 50-tall drop at x = 312 is drawn below the parents. A centred horizontal bar (n -
            // 1) * gap + 3 wide then spans the parent stubs. Reading simpleenemyParents[0]
            // requires at least one parent.
            SHITEPIX.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, new Vector2(512 - SmallVertWidth, simpleenemyParents[0].vLocation.Y + 30) + linemove, new Vector2(3, 50));
            SHITEPIX.SetDrawOriginToCentre();
            SHITEPIX.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, new Vector2(512 - SmallVertWidth, simpleenemyParents[0].vLocation.Y + 30) + linemove, new Vector2((TotalToBreed - 1) * BreedArrayGap + 3, 3));


            // The child is drawn at triple scale under the join, 100 pixels lower than the
            // parents.
            simpleenemyChild.scale = 3;
            simpleenemyChild.vLocation.X = 512 - SmallVertWidth;
            simpleenemyChild.DrawSimpleEnemyRenderer(linemove + new Vector2(0, 100));

            // The stats text is placed relative to the child's position. DrawMicroResultsSummary
            // adds its own further offset.
            result.DrawMicroResultsSummary(linemove + new Vector2(0, 100) + simpleenemyChild.vLocation);




            bool IsinControllerMode = GameFlags.IsUsingController;

            sellorbuy.DrawSellOrBuyButton(AssetContainer.pointspritebatch03, linemove);
        }
    }

    /// <summary>
    /// Gold text that previews HP and damage at the level the fused monster would reach.
    /// </summary>
    class MicroResultsSummary
    {
        SimpleTextBox txt;
        SimpleTextHandler txtonly;
        public MicroResultsSummary(CharacterType character, int BreedTotal, int ParentLevel)
        {
            float scale = 3;
            if (DebugFlags.IsPremiumPCVersion)
            {
                scale = RenderMath.GetPixelSizeBestMatch(2);
            }

            // Each parent beyond the first adds one level. A parent at level 4 fused with 3
            // parents is previewed at level 6. DoFuseSummary passes the group's CurentLevel, which
            // is its highest level after SubSort.
            MNSTLVL Levelled = lvlsim.GetMonsterStats(character, ParentLevel + (BreedTotal - 1));


            // HP and damage are rounded to one decimal place before formatting.
            txtonly = new SimpleTextHandler(Localization.Localization.GetText(191) + ":~HP: " + Math.Round(Levelled.HP, 1).ToString() + "~" + string.Format(Localization.Localization.GetText(654), Math.Round(Levelled.Damage, 1)), false, 0.9f, scale);
        }

        public void UpdateMicroResultsSummary(float DeltaTime, Player player)
        {
            txtonly.UpdateSimpleTextHandler(DeltaTime);
        }
        public void DrawMicroResultsSummary(Vector2 Offset)
        {
            // The colour is set on every draw, just before the text is drawn.
            txtonly.paragraph.linemaker.SetAllColours(ColourData.Gold);
            txtonly.DrawSimpleTextHandler(Offset + new Vector2(100, -40), 1, true);
        }
    }


    /// <summary>
    /// Scrollable list of PetMonsterRow built from the player's pets, grouped by monster. It tracks
    /// both the mouse or touch selection and a separate controller highlight, and owns the open
    /// fuse summary and any info popup.
    /// </summary>
    class MonsterArray
    {
        List<PetMonsterRow> petmonsters;
        /// <summary>
        /// -1 means no row is selected. GetSelectedMonster and GetMaxBreed both index with this
        /// value.
        /// </summary>
        int SelectedIndex = -1;

        public List<PetInfoForSort> petsforsort;

        /// <summary>
        /// Scroll offset. Its Y is kept between Min and 0.
        /// </summary>
        Vector2 CUrrentDragOffset;
        /// <summary>
        /// The most negative scroll offset. It stays 0 when the list fits on screen, and that
        /// disables scrolling in UpdateMonsterArray.
        /// </summary>
        float Min;
        float OriginalY;
        GalvoVio.LerpHandler_Float vertcalselectionlerp;
        InformationManager info;
        DoFuseSummary dofuse;
        CharacterAndTextManager character;

        public int DoSkinSelectIndex;

        /// <summary>
        /// Controller highlight, separate from SelectedIndex. It is clamped to the row range by Up
        /// and Down.
        /// </summary>
        int ControllerSelectedIndex;



        ButtonRepeater repeater;
        /// <summary>
        /// Which of the highlighted row's buttons the controller is on: 0, or 1 if the row has two
        /// buttons.
        /// </summary>
        int SubButtonSelected;
        public MonsterArray(Player player)
        {
            repeater = new ButtonRepeater();
            vertcalselectionlerp = new LerpHandler_Float();
            petmonsters = new List<PetMonsterRow>();
            petsforsort = new List<PetInfoForSort>();
            // Pets at or above MonsterLevelCap - 1 always start a group of their own, marked max.
            // A lower pet joins the non-max group of the same monster if one exists, otherwise it
            // starts one. With a cap of 10, levels 3, 9 and 5 give a group {3, 5} and a separate
            // group {9}.
            for (int i = 0; i < player.petmonsters.pets.Count; i++)
            {
                bool Found = false;
                if (petsforsort.Count > 0)
                {
                    if (player.petmonsters.pets[i].Level < FlagSettings.MonsterLevelCap - 1)
                    {
                        for (int j = 0; j < petsforsort.Count; j++)
                        {
                            if (petsforsort[j].monster == player.petmonsters.pets[i].monster)
                            {
                                if (petsforsort[j].IsMaxLevel == false)
                                {
                                    Found = true;
                                    petsforsort[j].AddExtra(player.petmonsters.pets[i]);
                                }
                            }
                        }
                    }
                }

                if (Found == false)
                {
                    petsforsort.Add(new PetInfoForSort(player.petmonsters.pets[i]));
                }
            }

            // Basement pets go through the same grouping and can join groups started by active
            // pets.
            for (int i = 0; i < player.petmonsters.BasementPets.Count; i++)
            {
                bool Found = false;
                if (petsforsort.Count > 0)
                {
                    if (player.petmonsters.BasementPets[i].Level < (FlagSettings.MonsterLevelCap - 1))
                    {
                        for (int j = 0; j < petsforsort.Count; j++)
                        {
                            if (petsforsort[j].monster == player.petmonsters.BasementPets[i].monster)
                            {
                                if (petsforsort[j].IsMaxLevel == false)
                                {
                                    Found = true;
                                    petsforsort[j].AddExtra(player.petmonsters.BasementPets[i]);
                                }
                            }
                        }
                    }
                }

                if (Found == false)
                {
                    petsforsort.Add(new PetInfoForSort(player.petmonsters.BasementPets[i]));
                }
            }

            // Largest groups come first, then SubSort orders each group by level. The rows below
            // are built in this same order, so a row index also indexes petsforsort.
            petsforsort.Sort(PetInfoForSort.SortMe);



            for (int i = 0; i < petsforsort.Count; i++)
            {
                petsforsort[i].SubSort();
            }


            for (int i = 0; i < petsforsort.Count; i++)
            {
                petmonsters.Add(new PetMonsterRow(petsforsort[i], i, player));
            }

            if (petmonsters.Count > 0)
            {
                // Lets the last row scroll up to y = 650. For example, a last row at Y 900 gives
                // Min -250.
                if (petmonsters[petmonsters.Count - 1].Location.Y > 650)
                {
                    Min = petmonsters[petmonsters.Count - 1].Location.Y - 650;
                    Min *= -1;
                }
            }

            // With no pets, a character message is shown in place of rows.
            if (petmonsters.Count == 0)
            {
                character = new CharacterAndTextManager(CharacterType.Gonky, Localization.Localization.GetText(522), (float)0.6, GameFlags.GetTextBubbleSize(true), false);
            }

        }

        /// <summary>
        /// Throws instead of indexing with -1.
        /// </summary>
        public CharacterType GetSelectedMonster()
        {
            if (SelectedIndex == -1)
            {
                throw new Exception("IF THIS IS OUT OF BOUNDS....THEN YOU SOMEHOW FUSED AT THE SAME TIME as you deselected");
            }

            return petmonsters[SelectedIndex].thispet.monster;
        }

        /// <summary>
        /// Like GetSelectedMonster, this needs SelectedIndex to be a valid row.
        /// </summary>
        public int GetMaxBreed()
        {
            return petmonsters[SelectedIndex].thispet.TotalToBreedMax;
        }

        /// <summary>
        /// Collects the skin of every parent drawn in the open summary and returns the last nonzero
        /// one. This is the same rule DoFuseSummary uses for the child. It needs dofuse to be
        /// non-null.
        /// </summary>
        public int GetAndCheckSelectedMonsterSkin(bool BreedOnlyOne, out List<int> AllSkinsInRenderer)
        {
            int skinid = 0;
            AllSkinsInRenderer = new List<int>();
            for (int i = 0; i < dofuse.simpleenemyParents.Count; i++)
            {
                AllSkinsInRenderer.Add(dofuse.simpleenemyParents[i].SkinUsed);

                if (dofuse.simpleenemyParents[i].SkinUsed > 0)
                {
                    skinid = dofuse.simpleenemyParents[i].SkinUsed;
                }
            }




            return skinid;
        }



        /// <summary>
        /// Runs before the close button is handled. While an info popup is open, every frame's
        /// input is cleared so nothing beneath it reacts. The popup is dropped once its update
        /// returns false.
        /// </summary>
        public void PreUpdate(Player player, float DeltaTime)
        {
            if (info != null)
            {
                bool keepinfo = info.UpdateInformationManager(player, DeltaTime);



                if (keepinfo == false)
                {
                    info = null;
                }
                else
                {
                    player.inputmap.ClearAllInput(player);
                }
            }
        }

        public void UpdateMonsterArray(Player player, float DeltaTime, out bool DoFusion, out bool WasFuseOnlyOne, out bool DoSKinSelect)
        {
            DoFusion = false;
            WasFuseOnlyOne = false;
            DoSKinSelect = false;
            // While a popup is open, the list does nothing else this frame and every output stays
            // false.
            if (info != null)
            {
                return;
            }



            DirectionPressed controlleraction;
            // The repeater turns held directions into repeated presses. Up and Down move the row
            // highlight and reset the sub-button to 0. Left and Right step between a row's
            // buttons.
            if (repeater.UpdateMenuRepeats(DeltaTime, out controlleraction, player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyDown], player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyUp], player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyLeft], player.inputmap.HeldButtons[(int)PlayerDir.ButtonPressed.AnyRight], false))
            {
                if (controlleraction == DirectionPressed.Down)
                {
                    if (ControllerSelectedIndex < petmonsters.Count - 1)
                    {
                        ControllerSelectedIndex++;

                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f, 0.2f, 0);
                        SubButtonSelected = 0;
                    }
                }
                else if (controlleraction == DirectionPressed.Up)
                {
                    if (ControllerSelectedIndex > 0)
                    {
                        ControllerSelectedIndex--;
                        SubButtonSelected = 0;
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.5f, 0.2f, 0);
                    }
                }
                else if (controlleraction == DirectionPressed.Left)
                {
                    if (SubButtonSelected > 0)
                    {
                        SubButtonSelected--;
                        SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.3f, 0.2f, 0);
                    }
                }
                else if (controlleraction == DirectionPressed.Right)
                {
                    if (SubButtonSelected == 0 && petmonsters.Count > 0)
                    {
                        if (petmonsters[ControllerSelectedIndex].Buttons == 2)
                        {
                            SubButtonSelected++;
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.PopClick, -0.3f, 0.2f, 0);
                        }
                    }
                }
            }

            if (character != null)
            {
                character.UpdateCharacterAndTextManager(DeltaTime, true);
            }

            // The list scrolls only when it overflows and no row is selected. Wheel movement is
            // fed in as a drag with zero spring speed unless it would push past Min or 0. In that
            // case Sp stays 100 and no wheel drag is added.
            if (Min != 0)
            {
                if (SelectedIndex == -1)
                {
                    float Sp = 100;
                    if (player.inputmap.momentumwheel.MovementThisFrame != 0)
                    {
                        if ((CUrrentDragOffset.Y <= Min) && (player.inputmap.momentumwheel.MovementThisFrame < 0))
                        {

                        }
                        else if ((CUrrentDragOffset.Y >= 0) && (player.inputmap.momentumwheel.MovementThisFrame > 0))
                        {
                        }
                        else
                        {
                            player.player.touchinput.DragActive = true;
                            player.player.touchinput.DragVectorThisFrame.Y = player.inputmap.momentumwheel.MovementThisFrame;
                            Sp = 0;
                        }
                    }

                    // The spring update returns a change that is added to the offset, with Min and
                    // 0 passed as its bounds.
                    CUrrentDragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, Sp, Min, 0, CUrrentDragOffset.Y, true);

                    if (PC_KeyState.Up_Held)
                    {
                        // Arrow keys move the offset 500 pixels per second. These key moves are
                        // applied after the spring step, with no clamp in this method.
                        CUrrentDragOffset.Y -= DeltaTime * 500f;
                    }

                    if (PC_KeyState.Down_Held)
                    {
                        CUrrentDragOffset.Y += DeltaTime * 500f;
                    }
                }
            }

            bool PlaySound = false;






            // Presses are handled only while nothing is selected. A VisualClick opens skin select.
            // A row with a question mark opens a BreedNoMonster info popup. Any other row becomes
            // the selection.
            if (SelectedIndex == -1)
            {
                for (int i = 0; i < petmonsters.Count; i++)
                {
                    bool AllFound;
                    bool VisualClick = false;
                    if (petmonsters[i].UpdatePetMonsterCard(player, DeltaTime, CUrrentDragOffset, i == SelectedIndex, out AllFound, out VisualClick, SubButtonSelected, ControllerSelectedIndex == i && GameFlags.IsUsingController))
                    {
                        if (VisualClick)
                        {
                            DoSKinSelect = true;
                            DoSkinSelectIndex = i;
                        }
                        else
                        {
                            if (petmonsters[i].questionmark != null)
                            {
                                info = new InformationManager();
                                info.ActivateInformationForInfo(GamePlay.Information.InfoGuy.InfoManInfoType.BreedNoMonster, player);
                            }
                            else
                            {
                                OriginalY = CUrrentDragOffset.Y;

                                SelectedIndex = i;
                                // Target shift that brings the selected row to y = 200 from where
                                // it appears now. For example, a row at Y 500 with scroll -100
                                // gives 200 - 500 + 100 = -200.
                                float value = (200) - petmonsters[i].Location.Y;

                                value -= OriginalY;

                                vertcalselectionlerp.SetLerp(true, 0, value, 3, true);

                                for (int j = 0; j < petmonsters.Count; j++)
                                {
                                    if (j != i)
                                    {
                                        petmonsters[j].LerpOff();
                                    }
                                }
                                // AllFound becomes WasBreedAll. The break stops the rest of the
                                // rows from being checked this frame.
                                dofuse = new DoFuseSummary(petmonsters[i], player, AllFound);
                                break;
                            }
                        }
                    }
                }
            }


            // While a row is selected, rows keep updating but their press result is ignored. When
            // the summary finishes its exit, the other rows slide back. Once the vertical lerp
            // completes, the selection clears.
            if (SelectedIndex > -1)
            {
                for (int i = 0; i < petmonsters.Count; i++)
                {
                    bool AllFound;
                    bool dontmatter = false;
                    petmonsters[i].UpdatePetMonsterCard(player, DeltaTime, CUrrentDragOffset, i == SelectedIndex, out AllFound, out dontmatter, SubButtonSelected, ControllerSelectedIndex == i && GameFlags.IsUsingController);
                }

                if (dofuse != null)
                {
                    // DoFusion and WasFuseOnlyOne are passed straight out from the summary to the
                    // manager.
                    if (dofuse.UpdaeDoFuseSummary(player, DeltaTime, out DoFusion, out WasFuseOnlyOne))
                    {
                        dofuse = null;

                        for (int i = 0; i < petmonsters.Count; i++)
                        {
                            if (i != SelectedIndex)
                            {
                                petmonsters[i].LerpOn();
                            }
                        }
                    }
                }
                else
                {
                    if (vertcalselectionlerp.IsComplete())
                    {
                        SelectedIndex = -1;
                    }
                }
            }

            // The lerp advances after the IsComplete check, so clearing the selection sees the
            // previous frame's state.
            vertcalselectionlerp.UpdateLerpHandler(DeltaTime);
        }

        /// <summary>
        /// Returns true when the summary was open: it starts the summary's slide-out and moves the
        /// selected row back. Returns false when there is nothing to close, and the manager then
        /// leaves the screen.
        /// </summary>
        public bool TryAndCloseSubView()
        {
            if (dofuse != null)
            {
                vertcalselectionlerp.SetLerp(false, 0, 0, 3, true);
                dofuse.Exit();
                return true;
            }
            return false;
        }

        public void ResetMonsterALphas()
        {
            for (int i = 0; i < petmonsters.Count; i++)
            {
                petmonsters[i].ResetMonsterALphas();
            }
        }

        /// <summary>
        /// The summary draws after the rows so it sits on top of them.
        /// </summary>
        public void DrawMonsterArray()
        {
            for (int i = 0; i < petmonsters.Count; i++)
            {
                petmonsters[i].DrawPetMonsterCard(CUrrentDragOffset, i == SelectedIndex, new Vector2(0, vertcalselectionlerp.Value), ControllerSelectedIndex == i && GameFlags.IsUsingController, SubButtonSelected);
            }

            if (dofuse != null)
            {
                dofuse.DrawDoFuseSummary();
            }


            if (character != null)
            {
                character.DrawCharacterAndTextManager(new Vector2(100, 600), AssetContainer.pointspritebatch03, false);
            }
        }

        /// <summary>
        /// Separate pass so the info popup is drawn after the heading and close button, above them.
        /// </summary>
        public void PostDrawMonsterArray()
        {
            if (info != null)
            {
                info.DrawInformationManager(AssetContainer.pointspritebatch03);
            }
        }
    }

    /// <summary>
    /// Top-level fusion screen. Update handles one layer per frame, using early returns in this
    /// order: tutorial popup, skin select, fusion complete, then the main list.
    /// </summary>
    class MonsterFusionManager
    {
        LerpHandler_Float closelerp;
        BGImage bgimage;
        CloseButton closebutton;
        MonsterArray monsterarray;
        ScreenHeading screenheading;
        FusionCompleteManager fusioncompletemanager;
        FusionCompleteManager fusioncomplete;
        SimpleCharacterAndTextPopUp CPopUp;
        SkinSelectManager skinselectmanager;
        public MonsterFusionManager(Player player)
        {
            Create(player);

        }

        /// <summary>
        /// Also called again after a skin change, to rebuild every part from the player's data. The
        /// tutorial flag is set as soon as its popup is created.
        /// </summary>
        void Create(Player player)
        {
            bgimage = new BGImage();
            closebutton = new CloseButton();
            monsterarray = new MonsterArray(player);
            screenheading = new ScreenHeading(Localization.Localization.GetText(523), 300, false);
            closelerp = new LerpHandler_Float();

            if (PStats.TutorialsComplete[(int)TutorialType.IntroducedBreed] == false)
            {
                CharacterAndTextManager ctxt = new CharacterAndTextManager(CharacterType.Gonky, Localization.Localization.GetText(940), (float)0.7, -1, false);
                CPopUp = new SimpleCharacterAndTextPopUp(ctxt);
                PStats.TutorialsComplete[(int)TutorialType.IntroducedBreed] = true;
            }
        }

        public void UpdateMonsterFusionManager(Player player, float DeltaTime)
        {

            bool Hidden;
            // While the popup is up, nothing else updates, including closelerp.
            if (CPopUp != null)
            {
                if (CPopUp.UpdateSimpleCharacterAndTextPopUp(DeltaTime, player, out Hidden, false))
                {
                    CPopUp = null;
                }
                return;
            }

            if (skinselectmanager != null)
            {

                if (skinselectmanager.UpdateSkinSelectManager(DeltaTime, player))
                {
                    // The player is saved and the screen rebuilt only when a skin actually
                    // changed. Restarting closelerp slides the close button back in from 900
                    // pixels right.
                    if (skinselectmanager.SkinChanged)
                    {
                        player.SaveThisPlayer(false, false);
                        Create(player);
                    }




                    skinselectmanager = null;
                    closelerp.SetLerp(true, 1, 0, 3, true);
                }
                return;
            }





            if (fusioncompletemanager != null)
            {
                if (fusioncompletemanager.UpdateFusionCompleteManager(player, DeltaTime))
                {
                    // The list is rebuilt because the fusion changed the player's pets.
                    monsterarray = new MonsterArray(player);

                    fusioncompletemanager = null;
                    closelerp.SetLerp(true, 1, 0, 3, true);
                }

                return;
            }

            closelerp.UpdateLerpHandler(DeltaTime);

            monsterarray.PreUpdate(player, DeltaTime);
            // The close button is live only once the screen fade has fully cleared. A close first
            // shuts the open summary, and otherwise fades out to the overworld. Clearing input
            // keeps the same press from reaching the list this frame.
            if (Game1.screenfade.fAlpha == 0)
                if (closebutton.UpdateCloseButton(Vector2.Zero, player))
                {
                    if (monsterarray.TryAndCloseSubView())
                    {
                        monsterarray.ResetMonsterALphas();
                    }
                    else
                    {
                        Game1.screenfade.BeginFade(true);
                        Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                    }

                    player.inputmap.ClearAllInput(player);
                }

            bool DoFusion;
            bool DoWasFuseOnlyOne;
            bool DoSkinSelect;
            monsterarray.UpdateMonsterArray(player, DeltaTime, out DoFusion, out DoWasFuseOnlyOne, out DoSkinSelect);


            if (DoSkinSelect)
            {
                // Index into petsforsort, whose order matches the rows. monsterpet[0] is the
                // group's highest-level pet after SubSort.
                skinselectmanager = new SkinSelectManager(monsterarray.DoSkinSelectIndex, player, monsterarray.petsforsort[monsterarray.DoSkinSelectIndex].monsterpet[0]);

                return;
            }

            if (DoFusion)
            {
                List<int> multiplenme;
                // GetSelectedMonster throws if the selection was lost in the same frame.
                int SKin = monsterarray.GetAndCheckSelectedMonsterSkin(DoWasFuseOnlyOne, out multiplenme);
                fusioncompletemanager = new FusionCompleteManager(monsterarray.GetSelectedMonster(), player, DoWasFuseOnlyOne, SKin, multiplenme, monsterarray.GetMaxBreed(), false);

            }

        }

        /// <summary>
        /// The background is always drawn. An open skin select or fusion complete layer replaces
        /// everything else, and the popup draws last, on top.
        /// </summary>
        public void DrawMonsterFusionManager()
        {
            bgimage.DrawBGImage();

            if (skinselectmanager != null)
            {
                skinselectmanager.DrawSkinSelectManager();
                return;
            }

            if (fusioncompletemanager != null)
            {
                fusioncompletemanager.DrawFusionCompleteManager();
                return;
            }

            monsterarray.DrawMonsterArray();

            screenheading.DrawScreenHeading(new Vector2(222, 80), 1);
            // The close button's x offset is closelerp.Value * 900.
            closebutton.DrawCloseButton(new Vector2(closelerp.Value * 900, 0), 1);
            monsterarray.PostDrawMonsterArray();
            if (CPopUp != null)
            {
                CPopUp.DrawSimpleCharacterAndTextPopUp();
            }
        }
    }
}
