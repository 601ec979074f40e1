/*
 * Applies a monster fusion to the player's saved monsters and then shows a celebration screen. The
 * constructor raises the surviving copy's level, puts it in the overworld pens or the basement,
 * and fixes up skins so fused-away skins are handed back to remaining copies. It also re-adds
 * surplus level-0 copies and saves the player before any frame is drawn. Update runs the
 * animations and waits for the next button, which moves to gameplay or back to fusion setup. Draw
 * shows the monster between spinning effects, with the old and new stats side by side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Characters;
using GalvoVio;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.CardShop;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.Cards;
using DecksAndDungeons.PlayerDir.Mnstr;
using GalvoVio.Localization;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.TitleScreen;

namespace DecksAndDungeons.MonsterFusion.FusionComplete
{
    class FusionCompleteManager
    {
        SpinnyStuff spinner;
        SpinnyStuff OtherSpinner;
        BlackOut blackout;
        SimpleEnemyRenderer enemyrenderer;
        PopLerper popler;
        ScreenHeading header;
        GalvoVio.LerpHandler_Float lerper;
        GalvoVio.LerpHandler_Float Nextlerper;
        SimpleTextBox textbox;
        SimpleTextBox Oldtextbox;
        TextButton next;
        /// <summary>
        /// True when fusion happens during gameplay. The next button then returns to gameplay and
        /// the header text changes.
        /// </summary>
        bool IsInGameInstantBreed=false;
        /// <summary>
        /// The survivor's kill count, captured at construction.
        /// </summary>
        int KILLS;
        /// <summary>
        /// Expects the fusion query to return at least one copy: Fusion[0] is read without a check
        /// and is treated as the surviving monster. Single fusion always counts as a BreedMax of 2,
        /// giving exactly one level up.
        /// </summary>
        public FusionCompleteManager(CharacterType monster, Player player, bool WasFuseOne,int Skin, List<int>AllSkinsToBeBred, int BreedMax, bool _IsInGameInstantBreed=false)
        {
            IsInGameInstantBreed = _IsInGameInstantBreed;
            spinner = new SpinnyStuff(RarityType.Rare, true);
            if (WasFuseOne)
            {
                BreedMax = 2;
            }
            // Each fusion adds its number of levels gained to the lifetime breed total; a BreedMax
            // of 4 adds 3.
            player.stats.TotalBreeds += BreedMax - 1;
            OtherSpinner = new SpinnyStuff(RarityType.Epic, true);
            spinner.StartFlip();
            OtherSpinner.StartFlip();
            float FlashStro = .8f;
            // With strobe turned off, the flash peaks at 0.3 alpha instead of 0.8, and Draw also
            // skips the overlay.
            if (GameFlags.NoStrobe)
            {
                FlashStro = .3f;
            }
            enemyrenderer = new SimpleEnemyRenderer(monster, true, Skin);
            enemyrenderer.scale = 5f;
            popler = new PopLerper(0.0f, 1.5f, 1f, .4f, .2f, 0.0f, null);
            blackout = new BlackOut(768);
            blackout.SetColours(false, .3f, Vector3.One, new Vector3(1f, 1f, 0f));
            blackout.SetAllColours(new Vector3(1f, 1f, 0f));
            blackout.SetAlpha(false, .8f, FlashStro, .3f);
            blackout.SetColourDelay(0.5f);
            lerper = new GalvoVio.LerpHandler_Float();
            lerper.SetLerp(true, 1f, 0.0f, 3f);
            header = new ScreenHeading(Localization.GetText(133).ToUpper());
            if (IsInGameInstantBreed)
            {
                header = new ScreenHeading("FUSION STONE USED, MONSTER POWER UP!");
            }
            next = new TextButton(Localization.GetText(132), 100);
            next.vLocation = new Vector2(940, 710);
            next.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm));
            Nextlerper = new GalvoVio.LerpHandler_Float();
            Nextlerper.SetLerp(true, 1f, 0.0f, 3f);
            // The next button waits 2 seconds before sliding in, unless a tap or confirm press
            // clears the delay in Update.
            Nextlerper.SetDelay(2f);
            List<int> AllSkins = new List<int>();
            // For single fusion, takes the positive skins of all copies before the merge, to be
            // matched against bred skins later.
            if (WasFuseOne)
            {
                List<MonsterPet> OldMonsters = player.petmonsters.GetAllOfThese(monster, false, false);
                for (int i = 0; i < OldMonsters.Count; i++)
                {
                    if (OldMonsters[i].Skin>0)
                    {
                        AllSkins.Add(OldMonsters[i].Skin);
                    }
                }
            }
            List<MonsterPet> AllMonsters = player.petmonsters.GetAllOfThese(monster, false, false);
            List<MonsterPet> Fusion= player.petmonsters.GetAllOfThese(monster, true, WasFuseOne);
            MNSTLVL stat = Utils.lvlsim.GetMonsterStats(monster, Fusion[0].Level);
            KILLS = Fusion[0].KillsWithThisMonster;
            // Stats text for the survivor before levelling. Levels are stored from 0, so 1 is
            // added for display.
            string Oldthingy = string.Format(Localization.GetText(515),(Fusion[0].Level + 1), Math.Round(stat.Damage, 1), Math.Round(stat.HP, 1));
            bool WasInOW=false;
            int LEvelUp = BreedMax - 1;
            // If any fused copy was the hero's buddy, the survivor takes over that role below.
            for (int i = 0; i < Fusion.Count; i++)
            {
                if (Fusion[i].SelectedHeroBuddy)
                {
                    WasInOW = true;
                }
            }
            // Example: level 2 with BreedMax 4 rises by 3 to level 5, shown as 3 then 6. HP and
            // damage are reset to the level table's values for the new level.
            stat = Utils.lvlsim.GetMonsterStats(monster, Fusion[0].Level + LEvelUp);
            Fusion[0].Level = Fusion[0].Level + LEvelUp;
            Fusion[0].HP_Float = stat.HP;
            Fusion[0].Damage_Float = stat.Damage;
            int SurvivorsOldSkin = Fusion[0].Skin;
            Fusion[0].Skin = Skin;
            List<Vector2Int> AllPens = new List<Vector2Int>();
            for (int i = 0; i < Fusion.Count; i++)
            {
                if (Fusion[i].LocationInOverworld.X > -1)
                {
                    AllPens.Add(Fusion[i].LocationInOverworld);
                }
            }
            // A survivor that had an overworld copy goes into the pets list at the first such
            // copy's pen. Otherwise it goes to the basement.
            if ( AllPens.Count > 0)
            {
                player.petmonsters.pets.Add(Fusion[0]);
                Fusion[0].LocationInOverworld = AllPens[0];
                if (WasInOW)
                {
                    Fusion[0].SelectedHeroBuddy = true;
                    // Flags the overworld pens to be reset after the buddy moves onto the
                    // survivor.
                    GameFlags.ScrubAllMonsterPens = true;
                }
            }
            else
            {
                player.petmonsters.BasementPets.Add(Fusion[0]);
            }
            // Text scale for both stat boxes: 3, or the closest pixel-size match on the premium PC
            // build.
            float MultyStuff = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                MultyStuff =RenderMath.GetPixelSizeBestMatch(2);
            }
            Oldtextbox = new SimpleTextBox(Oldthingy, 300, true, MultyStuff, true);
            Oldtextbox.Location = new Vector2(312, 650);
            string thisthing = string.Format(Localization.GetText(516), (Fusion[0].Level + 1),Math.Round(Fusion[0].Damage_Float,1), Math.Round(Fusion[0].HP_Float, 1));
            textbox = new SimpleTextBox(thisthing, 300, true, MultyStuff, true);
            textbox.Location = new Vector2(712, 650);
            textbox.text.paragraph.linemaker.SetAllColours(.8f, 1f, .8f);
            Oldtextbox.text.paragraph.linemaker.SetAllColours(1, .8f, .8f);
            Oldtextbox.FrameForWHoleThing.SetAllColours(new Vector3(1f, .7f, .7f));
            // The old stats box slides in 0.6 s after start and the new one at 0.9 s, so they
            // appear one after the other.
            Oldtextbox.lerpontoscreen.SetDelay(0.6f);
            textbox.lerpontoscreen.SetDelay(0.9f);
            textbox.FrameForWHoleThing.SetAllColours(new Vector3(.7f, 1f, .7f));
            // Collects the distinct skins that were on copies still below the level cap before the
            // merge. Any of these that no longer appears on a remaining copy is handed back at the
            // end, so a skin is not lost by being fused away. The survivor's own skin from before
            // the merge, when another was chosen, is added first, as Fusion[0] already holds the
            // chosen one.
            List<int> StuffForNewPeeps = new List<int>();
            if (SurvivorsOldSkin > 0 && SurvivorsOldSkin != Skin)
            {
                StuffForNewPeeps.Add(SurvivorsOldSkin);
            }
            for (int i = 0; i < Fusion.Count; i++)
            {
                // Only copies below the level cap count here. Copies at the cap are left out of
                // the skins to hand back.
                if (Fusion[i].Level < GameFlags.MaxCardlevel - 1)
                {
                    if (Fusion[i].Skin > 0)
                    {
                        if (!StuffForNewPeeps.Contains(Fusion[i].Skin))
                        {
                            StuffForNewPeeps.Add(Fusion[i].Skin);
                        }
                    }
                }
            }
            // Single fusion reconciles skins by multiset matching. Each bred skin cancels one
            // matching skin from the pre-merge list. The chosen skin cancels one current copy's
            // skin, and the two lists then cancel each other one for one. Current skins left over
            // are cleared from copies. Otherwise, leftover pre-merge skins go to copies without
            // one.
            if (WasFuseOne)
            {
                List<int> TheOriginalSkinsFromBreedMax = new List<int>();
                List<MonsterPet> OldMonsters = player.petmonsters.GetAllOfThese(monster, false, false);
                for (int i = 0; i < OldMonsters.Count; i++)
                {
                    if (OldMonsters[i].Skin > 0)
                    {
                        TheOriginalSkinsFromBreedMax.Add(OldMonsters[i].Skin);
                    }
                }
                List<int> AllSkinsToBeBred2 = new List<int>();
                for (int i = 0; i < AllSkinsToBeBred.Count; i++)
                {
                    if (AllSkinsToBeBred[i] > 0)
                    {
                        AllSkinsToBeBred2.Add(AllSkinsToBeBred[i]);
                    }
                }
                // Both loops run backwards so that RemoveAt does not shift entries still to be
                // visited. The flag limits each pre-merge skin to a single match.
                for (int i = AllSkins.Count - 1; i > -1; i--)
                {
                    bool RemvedThisOne = false;
                    for (int j = AllSkinsToBeBred2.Count - 1; j > -1; j--)
                    {
                        if (!RemvedThisOne)
                        {
                            if (AllSkinsToBeBred2[j] == AllSkins[i])
                            {
                                AllSkinsToBeBred2.RemoveAt(j);
                                RemvedThisOne = true;
                                AllSkins.RemoveAt(i);
                            }
                        }
                    }
                }
                // The survivor keeps the chosen skin, so one copy of it is taken out before
                // matching.
                if (Skin != 0)
                {
                    bool RemvedThisOne = false;
                    for (int i = TheOriginalSkinsFromBreedMax.Count - 1; i > -1; i--)
                    {
                        if (TheOriginalSkinsFromBreedMax[i] == Skin)
                        {
                            if (!RemvedThisOne)
                            {
                                RemvedThisOne = true;
                                TheOriginalSkinsFromBreedMax.RemoveAt(i);
                            }
                        }
                    }
                }
                for (int i = TheOriginalSkinsFromBreedMax.Count - 1; i > -1; i--)
                {
                    bool RemvedThisOne = false;
                    for (int j = AllSkins.Count - 1; j > -1; j--)
                    {
                        if (!RemvedThisOne)
                        {
                            if (AllSkins[j] == TheOriginalSkinsFromBreedMax[i])
                            {
                                AllSkins.RemoveAt(j);
                                RemvedThisOne = true;
                                TheOriginalSkinsFromBreedMax.RemoveAt(i);
                            }
                        }
                    }
                }
                if (TheOriginalSkinsFromBreedMax.Count > 0)
                {
                    List<MonsterPet> FusionMonsters = player.petmonsters.GetAllOfThese(monster, false, false);
                    // Starts at index 1 and only ever compares with the first leftover skin. When
                    // a copy matches, its skin is cleared and the next leftover becomes the
                    // target.
                    for (int i = 1; i < FusionMonsters.Count; i++)
                    {
                        if (TheOriginalSkinsFromBreedMax.Count > 0)
                        {
                            if (FusionMonsters[i].Skin == TheOriginalSkinsFromBreedMax[0])
                            {
                                FusionMonsters[i].Skin = 0;
                                TheOriginalSkinsFromBreedMax.RemoveAt(0);
                            }
                        }
                    }
                }
                else
                {
                    if (AllSkins.Count > 0)
                    {
                        List<MonsterPet> FusionMonsters = player.petmonsters.GetAllOfThese(monster, false, false);
                        for (int i = 1; i < FusionMonsters.Count; i++)
                        {
                            // Gives leftover pre-merge skins, in order, to skinless copies from
                            // index 1 on, until none remain.
                            if (FusionMonsters[i].Skin == 0 && i > 0 && AllSkins.Count > 0)
                            {
                                FusionMonsters[i].Skin = AllSkins[0];
                                AllSkins.RemoveAt(0);
                            }
                        }
                    }
                }
            }
            if (!WasFuseOne)
            {
                // Re-adds surplus level-0 copies beyond BreedMax, scanning from the end. Basement
                // copies are added by monster type and overworld copies go back into pets.
                // Example: 5 copies with BreedMax 3 re-adds two. When there are fewer copies than
                // BreedMax the count is negative and nothing is added.
                if (AllMonsters.Count != BreedMax)
                {
                    int HowManyAreWeDumping = AllMonsters.Count - BreedMax;
                    for (int i = AllMonsters.Count - 1; i > -1; i--)
                    {
                        if (HowManyAreWeDumping > 0)
                        {
                            if (AllMonsters[i].Level == 0)
                            {
                                if (AllMonsters[i].LocationInOverworld.X < 0)
                                {
                                    HowManyAreWeDumping -= 1;
                                    player.petmonsters.AddMonsterPetToBasement(AllMonsters[i].monster);
                                }
                                else
                                {
                                    HowManyAreWeDumping -= 1;
                                    player.petmonsters.pets.Add(AllMonsters[i]);
                                }
                            }
                        }
                    }
                }
            }
            // Skins still on below-cap copies after the merge are removed from the hand-back list,
            // so no skin is given twice.
            List<MonsterPet> AllMonsters2 = player.petmonsters.GetAllOfThese(monster, false, false);
            List<int>NewSkins = new List<int>();
            for (int i = 0; i < AllMonsters2.Count; i++)
            {
                if (AllMonsters2[i].Level < GameFlags.MaxCardlevel - 1)
                {
                    if (AllMonsters2[i].Skin > 0)
                    {
                        if (!NewSkins.Contains(AllMonsters2[i].Skin))
                        {
                            NewSkins.Add(AllMonsters2[i].Skin);
                        }
                    }
                }
            }
            for (int i = 0; i < NewSkins.Count; i++)
            {
                if (StuffForNewPeeps.Contains(NewSkins[i]))
                {
                    StuffForNewPeeps.Remove(NewSkins[i]);
                }
            }
            if (StuffForNewPeeps.Count > 0)
            {
                // Remaining skins go to skinless copies, scanning from the last copy backwards,
                // until the list runs out.
                for (int i = AllMonsters2.Count - 1; i > -1; i--)
                {
                    if (StuffForNewPeeps.Count>0)
                    {
                        if (AllMonsters2[i].Skin == 0)
                        {
                            AllMonsters2[i].Skin = StuffForNewPeeps[0];
                            StuffForNewPeeps.RemoveAt(0);
                        }
                    }
                }
            }
            // The fusion is saved here, before the screen is shown, so leaving the screen does not
            // undo it.
            player.SaveThisPlayer(false);
        }
        /// <summary>
        /// Always returns false. The screen is left by setting the next game state and starting the
        /// fade, not through this return value.
        /// </summary>
        public bool UpdateFusionCompleteManager(Player player, float DeltaTime)
        {
            // The upward particles belong to the title screen and are shared as a static, so they
            // are advanced from here too.
            TitleScreenManager.upwardsparticles.UpdateUpwardsParticles(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
            spinner.UpdateSpinnySTuff(DeltaTime);
            // The second spinner runs at 0.3 of normal speed.
            OtherSpinner.UpdateSpinnySTuff(DeltaTime * .3f);
            blackout.UpdateColours(DeltaTime);
            popler.OnUpdate(DeltaTime);
            textbox.UpdateSimpleTextBox(DeltaTime, player);
            Oldtextbox.UpdateSimpleTextBox(DeltaTime, player);
            enemyrenderer.UpdateSimpleEnemyRenderer(DeltaTime);
            Nextlerper.UpdateLerpHandler(DeltaTime);
            // Any tap or confirm press cancels the next button's remaining delay, so it starts
            // sliding in at once.
            if (player.player.touchinput.ReleaseTapArray[0].X>=0||player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm])
            {
                if (Nextlerper.Delay>0)
                {
                    Nextlerper.Delay = 0;
                }
            }
            if (next.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0))
            {
                if (IsInGameInstantBreed)
                {
                    Game1.SetNextGameState(GAMESTATE.GamePlay);
                    Game1.screenfade.BeginFade(true);
                }
                else
                {
                    Game1.SetNextGameState(GAMESTATE.MonsterFusionSetUp);
                    Game1.screenfade.BeginFade(true);
                }
            }
            return false;
        }
        /// <summary>
        /// The spinner is drawn before the monster, so it sits behind it. The same second spinner
        /// is drawn twice, once below and once above the screen.
        /// </summary>
        public void DrawFusionCompleteManager()
        {
            spinner.DrawSpinnySTuff(new Vector2(512, 400), 2);
            // The monster's scale is set from the pop value times 4 on every draw, so the 5 set in
            // the constructor is replaced from the first draw.
            enemyrenderer.scale = popler.CurrentValue * 4;
            enemyrenderer.DrawSimpleEnemyRenderer(new Vector2(512, 400));
            OtherSpinner.DrawSpinnySTuff(new Vector2(512, 1024 + 44), .3f, AssetContainer.pointBlendBatch04);
            OtherSpinner.DrawSpinnySTuff(new Vector2(512, -300), .3f, AssetContainer.pointBlendBatch04);
            if (!GameFlags.NoStrobe)
            {
                blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointBlendBatch04);
            }
            TitleScreenManager.upwardsparticles.DrawUpwardsParticles(Vector2.Zero, AssetContainer.pointspritebatch);
            // The header's y is 69 minus 300 times the lerp value: at 1 it sits at -231, off
            // screen, and at 0 it rests at 69.
            header.DrawScreenHeading(new Vector2(512, 69 + lerper.Value * -300),AssetContainer.pointspritebatch05);
            textbox.DrawSimpleTextBox(Vector2.Zero);
            Oldtextbox.DrawSimpleTextBox(Vector2.Zero);
            // The button is offset right by 500 times its lerp value and is in place when the
            // value reaches 0.
            next.DrawTextButton(new Vector2(Nextlerper.Value * 500, 0));
        }
    }
}
