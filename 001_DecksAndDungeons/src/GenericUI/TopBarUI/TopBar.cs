/*
 * Builds the HUD widgets across the top of the screen: currency counters, a stamina meter, the
 * hero level, and a threat readout with an optional difficulty button. Each widget drives a float
 * lerp where 0 means in place. Updates only take input at exactly 0, and draws turn the lerp value
 * into a vertical offset. TopBarUIManager creates the widgets for either the store layout or the
 * normal layout. It turns a click on a widget into a popup assigned to
 * Overworld.OverworldManager.PopUp, and slides everything except the coin counter with one master
 * lerp. ThreatDisplay is not held by the manager; it hands its button press back to its caller.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Input = GalvoVio.Input;


namespace DecksAndDungeons.GenericUI.TopBarUI
{
    /// <summary>
    /// Draws a framed row of stamina pips between a moon and a sun icon, or a countdown once
    /// stamina is spent, and reports a tap on the frame.
    /// </summary>
    class StaminaDisplay
    {
        GalvoVio.GameObject WhiteStam;
        /// <summary>
        /// Width used for both the hover hit box and the hover highlight frame.
        /// </summary>
        float Widtss = 150f;

        Vector2 Location;
        GalvoVio.GameObjectNineSlice Frames;
        GalvoVio.GameObjectNineSlice FramesMouseOver;
        GalvoVio.GameObject Sun;
        GalvoVio.GameObject Moon;

        int StaminaLeft;
        GalvoVio.LerpHandler_Float lerper;
        string TimeLeft;
        bool MouseOver;
        float TExtScale;

        public StaminaDisplay()
        {
            Frames = new GalvoVio.GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7, -1);
            FramesMouseOver = new GameObjectNineSlice(new Rectangle(318, 145, 21, 21),7,-1);

            WhiteStam = new GameObject();
            WhiteStam.DrawRect = Game1.WhitePixelRect;
            WhiteStam.SetDrawOriginToCentre();

            lerper = new GalvoVio.LerpHandler_Float();
            // Starts at -1, which DrawStaminaDisplay turns into 250 units above its place, then
            // slides down to 0.
            lerper.SetLerp(true, -1f, 0f, 3f, false);

            Sun = new GalvoVio.GameObject();
            Moon = new GalvoVio.GameObject();
            Moon.DrawRect = new Rectangle(138,188,17,19);
            Sun.DrawRect = new Rectangle(112,168,23,23);

            Sun.SetDrawOriginToCentre();
            Moon.SetDrawOriginToCentre();

            Moon.vLocation.X = -60f;
            Sun.vLocation.X = 60f;

            Moon.scale = 1f * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier;
            Sun.scale = 1f * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier;
            // X is fixed at 582; Y is 20 units scaled by the screen-ratio and ultra-wide
            // multipliers.
            Location = new Vector2(582f,20f*GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y*GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier);
        }
        public bool UpdateStaminaDisplay(Player player,float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // When the stamina reports it should refresh, IsNightTime is called with true; its out
            // value is not used here.
            if(player.stats.stamina.ShouldRefresh(Game1.timemanager))
            {
                bool Dummy;
                player.stats.IsNightTime(true, out Dummy);
            }
            // Cached during update because DrawStaminaDisplay gets no player and uses this count
            // to choose between pips and countdown.
            StaminaLeft = player.stats.stamina.GetCurrentStamina(true);

            // At zero or below, the text is the time left until refresh at scale 3. If the stamina
            // reports it was not refreshed, a localized text at scale 2 replaces it.
            if(StaminaLeft<=0)
            {
                TExtScale = 3f;
                bool Refreshed;
                TimeSpan span = player.stats.stamina.GetTimeSpanUntilStaminaRefreshed(out Refreshed);
                // The span's ticks are wrapped in a DateTime so the time formatter can print the
                // span as hours, minutes and seconds.
                TimeLeft = TimeUtils.GetTimeAsString(new DateTime(span.Ticks), "hh\\:mm\\:ss", true);
                if(!Refreshed)
                {
                    TExtScale = 2f;
                    TimeLeft = GalvoVio.Localization.Localization.GetText(1065);

                }
            }

            // Hover and tap are only checked once the slide-in has finished. A pointer position
            // with X of 0 or less is treated as no pointer.
            if (lerper.Value == 0f)
            {
                if (Input.MouseStatus.MousePosition.X > 0)
                {
                    // The hit box is Widtss wide and 45 units tall, scaled by the screen ratio,
                    // placed at Location.
                    if (MathStuff.CheckPointCollision(true, Location, 1, Widtss, 45f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y, Input.MouseStatus.MousePosition))
                    {
                        MouseOver = true;
                    }
                }
                // A touch held on the frame counts as hover the same way the mouse does; only the
                // first touch slot is read.
                if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
                {
                    if (MathStuff.CheckPointCollision(true, Location, 1, Widtss, 45f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
                    {
                        MouseOver = true;
                    }
                }
                // Only a released tap activates the display. Input is cleared first so the same
                // tap is not handled again elsewhere.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    if (MathStuff.CheckPointCollision(true, Location, 1, Widtss, 45f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
                    {
                        player.inputmap.ClearAllInput(player);
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// The caller's offset already carries the manager's master slide; this widget adds its own
        /// slide of lerp value times 250 on top.
        /// </summary>
        public void DrawStaminaDisplay(Vector2 Offset)
        {
            Frames.scale = 2f;
            Offset += Location + new Vector2(0f,lerper.Value * 250f);
           
            Frames.DrawGameObjectNineSlice(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset, new Vector2(150f, 30f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier));
            Moon.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset);
            if (StaminaLeft <= 0)
            {
                TextFunctions.DrawTextWithDropShadow(TimeLeft, TExtScale, Offset + new Vector2(-40f, -10f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch05);
            }
            else
            {
                Sun.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset);

                WhiteStam.scale = 20;
                // Pip size and spacing scale with Max so all pips fill the same span. With Max 5,
                // StamWidth is 2: each pip is 14 wide, pips are 18 apart, the first is centred at
                // -38 and the last at 34.
                float StamWidth = (10f / PlayerDir.Stamina.Max);

                for (int i = 0; i < PlayerDir.Stamina.Max; ++i)
                {
                    float Alpha = 0.9f;

                    // Pips at index StaminaLeft and beyond are drawn faint at 0.4; with 3 left out
                    // of 5, the last two are faint.
                    if (i >= StaminaLeft) // This points towards it being empty.
                    {
                        Alpha = 0.4f;
                    }

                    WhiteStam.Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset + new Vector2(-(40f-StamWidth) + (i * ((9f*StamWidth))), 0), new Vector2(StamWidth * 7, 20f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y*GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier),Alpha);
                }
            }
            // MouseOver is cleared after it is drawn, so UpdateStaminaDisplay must set it again
            // each frame for the highlight to stay visible.
            if (MouseOver == true)
            {
                MouseOver = false;
                FramesMouseOver.fAlpha = 0.5f;
                FramesMouseOver.DrawGameObjectNineSlice(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset + Frames.vLocation, new Vector2(Widtss, 30f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier));

            }
        }
       

    }



    /// <summary>
    /// Shows the threat level for the selected dungeon in a box with a gold icon on a red backing.
    /// On non-premium builds it also shows a difficulty button once the player qualifies.
    /// </summary>
    class ThreatDisplay
    {
        int Threat;
        StringInBox lvl;
        GalvoVio.LerpHandler_Float lerper;
        TextButton Difficult;
        GameObject ThreatIcon;
        bool HasSelect;
        GameObject Frame;

        public ThreatDisplay(Player player)
        {
            lerper = new GalvoVio.LerpHandler_Float();
            lerper.SetLerp(true, -1f, 0f, 3f, false);


            bool IsOnExtreme = false;
            // Threat is the modified true skill. The out value, kept in IsOnExtreme, chooses the
            // button text and whether the button is blue.
            Threat = player.stats.GetTrueSkill(true, GameFlags.SelectedDungeon, out IsOnExtreme, false);
            HasSelect = true;
            bool UnmodWasZero;
            // The second call, with the last argument true, gives the unmodified level used only
            // for the qualification check below.
            int UnmodifiedLevel = player.stats.GetTrueSkill(true, GameFlags.SelectedDungeon, out UnmodWasZero, true);
            int Reputation = player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon);
            // Reputation only counts when this mechanic is unlocked for the dungeon; otherwise it
            // is treated as 0, which hides the button.
            if (player.stats.GetIsThisUnlocked((int)Overworld.Dungeon.DungeonMechanicsOptionChoice.Das, GameFlags.SelectedDungeon, player) == false)
            {
                Reputation = 0;
            }

            // The button needs an unmodified level of at least 3 and a reputation of at least 4;
            // level 3 with reputation 3 still hides it.
            if (UnmodifiedLevel < 3 || Reputation < 4)
            { 
                HasSelect = false;
            }

            // On the premium PC build Difficult stays null, and both update and draw return early
            // there.
            if (DebugFlags.IsPremiumPCVersion == false)
            {
                if (IsOnExtreme)
                {
                    Difficult = new TextButton(GalvoVio.Localization.Localization.GetText(1306), 250);
                }
                else
                {
                    Difficult = new TextButton(GalvoVio.Localization.Localization.GetText(1307), 250);
                    Difficult.SetBlue();
                }
            }
           

            string lvlTEXt = GalvoVio.Localization.Localization.GetText(202) + ": ";
            int TruSkillProgressValue = player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).SmartGetValue(true);
            // At threat 9 with a progress value of exactly 1000, a localized text replaces the
            // number.
            if (Threat == 9 && TruSkillProgressValue == 1000)
            {
                lvlTEXt += GalvoVio.Localization.Localization.GetText(511);
            }
            else
            {
                lvlTEXt += Threat.ToString();
            }

            float LvlScale = RenderMath.GetPixelSizeBestMatch(2f);
            if (DebugFlags.IsPremiumPCVersion)
            {
                LvlScale = RenderMath.GetPixelSizeBestMatch(1f);
            }

            ThreatIcon = new GameObject();
            ThreatIcon.DrawRect = new Rectangle(70, 10, 24, 20);
            ThreatIcon.SetDrawOriginToCentre();
            ThreatIcon.SetAllColours(ColourData.Gold);
            // The icon sits 33.5 scaled units left of the box centre, at half the text scale.
            ThreatIcon.vLocation.X = -33.5f * LvlScale;
            ThreatIcon.scale = LvlScale * 0.5f;

            lvl = new StringInBox(lvlTEXt, LvlScale, 50, true);
            lvl.vLocation = new Vector2(700f, 40f);
            lvl.fAlpha = 0.5f;

            Frame = new GalvoVio.GameObject();
            Frame.DrawRect = Game1.WhitePixelRect;
            Frame.SetDrawOriginToCentre();
            Frame.SetAllColours(0.7f, 0f, 0f);



            if (Difficult != null)
            {
                // Placed 60 units below the level box so both share one X.
                Difficult.vLocation = lvl.vLocation + new Vector2(0f, 60f);
            }
        }
        /// <summary>
        /// Returns true when the difficulty button is pressed. It only checks after the slide-in
        /// ends, when the player qualifies and when the button exists.
        /// </summary>
        public bool UpdateThreatDisplay(float DeltaTime, Player player)
        {
            if (DebugFlags.IsPremiumPCVersion)
            {
                return false;
            }

            lerper.UpdateLerpHandler(DeltaTime);
            if (lerper.Value == 0f && HasSelect && Difficult!= null)
            {
                if (Difficult.UpdateTextButton(player, Vector2.Zero, DeltaTime))
                {
                    return true;
                }
            }
            return false;
        }
        public void DrawThreatDisplay()
        {
            if (DebugFlags.IsPremiumPCVersion)
            {
                return;
            }

            // The lerp starts at -1, so the whole display begins 599 units up and slides down into
            // place.
            Vector2 Offset = new Vector2(0, lerper.Value * 599f);

            // SizeP makes the red backing wider by the icon size. With icon scale 1, SizeP is 15,
            // so the backing shifts 15 left and grows 34 wide and 4 tall before screen-ratio
            // scaling.
            float SizeP = 15f * ThreatIcon.scale;

            Frame.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, lvl.vLocation + Offset + new Vector2(-SizeP, 0), (lvl.GetVScale() + new Vector2(2f*SizeP+4f, 4f))* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier);
            ThreatIcon.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, lvl.vLocation + Offset);
            lvl.DrawStringInBox(Offset);

            if (HasSelect && Difficult != null)
            {
                Difficult.DrawTextButton(Offset);
            }
        }
    }

    /// <summary>
    /// Owns the top bar widgets for one screen, chooses the store or normal layout, and turns
    /// widget clicks into popups.
    /// </summary>
    class TopBarUIManager
    {
        /// <summary>
        /// 0 means in place; in DrawTopBarUIManager, the value times -250 lifts every widget except
        /// Coins up off the top.
        /// </summary>
        LerpHandler_Float MasterLerperExcludingCoins;
        CurrencyDisplay Quantonium;
        CurrencyDisplay Coins;
        CurrencyDisplay Pills;
        CurrencyDisplay Dust;
        CurrencyDisplay Mercs;
        StaminaDisplay staminadisplay;
        HeroLevel herolevel;


        bool IsIAPStore;
        bool SkipStaminaAndHLvl; // This is for when we don't want the Herolevel or the stamina cross reference when working with them. i.e weapon fuse.
        bool IsWeaponFuse;
        public TopBarUIManager(bool _IsIAPStore, Player player, bool _SkipStaminaAndHLvl = false,bool _IsWeaponFuse = false)
        {
            MasterLerperExcludingCoins = new GalvoVio.LerpHandler_Float();
            IsWeaponFuse = _IsWeaponFuse;

            SkipStaminaAndHLvl = _SkipStaminaAndHLvl;
            IsIAPStore = _IsIAPStore;
            Quantonium = new CurrencyDisplay(DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Q);
            Coins = new CurrencyDisplay(DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin);
            staminadisplay = new StaminaDisplay();

            // The stamina display exists only once tutorial entry 7 is complete; later updates and
            // draws skip it while it is null.
            if (!PlayerDir.PStats.TutorialsComplete[7])
            {
                staminadisplay = null;
            }
            herolevel = new HeroLevel(player, false);
            // The store layout creates only Quantonium and Coins, both at X 250 with Coins one row
            // lower. Other screens also create Mercs, Pills and Dust, so those stay null in the
            // store.
            if(IsIAPStore)
            {
                Quantonium.Location.X = 250f;
                Coins.Location.X = 250f;

                Coins.Location.Y = 60f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
                Coins.Location.Y *= GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier;
            }
            else
            {
                Mercs = new CurrencyDisplay(DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Merc);
                Pills = new CurrencyDisplay(DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Pill);
                Dust = new CurrencyDisplay(DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Dust);
            }

            if (IsWeaponFuse)
            {
                Dust.Location.X = 712f;
            }
        }

        /// <summary>
        /// Blocks mouse-over on Coins and moves it down to 45 units, scaled by the screen
        /// multipliers.
        /// </summary>
        public void SetgoldForPremiumVersion()
        {
            Coins.blockmousover = true;
            Coins.Location.Y = 45f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier;
        }

        /// <summary>
        /// Runs one frame of the top bar. The pen flag slides everything except Coins off the
        /// screen; without it they slide back.
        /// </summary>
        public void UpdateTopBarUIManager(Player player, float DeltaTime,bool LerpOfffBecausePenActive = false)
        {
            if(FeatureFlags.BlockTopBar)
            {
                return;
            }

            if (LerpOfffBecausePenActive)
            {
                // SetLerp is only called when the target changes, so the slide is not restarted
                // every frame; sliding off uses 2 and sliding back uses 3.
                if (MasterLerperExcludingCoins.TargetValue != 1f)
                {
                    MasterLerperExcludingCoins.SetLerp(false, 0f, 1f, 2f, true);
                }
            }
            else
            {
                if (MasterLerperExcludingCoins.TargetValue != 0f)
                {
                    MasterLerperExcludingCoins.SetLerp(false, 1f, 0f, 3f, true);
                }
            }
            MasterLerperExcludingCoins.UpdateLerpHandler(DeltaTime);

            

            // On the premium PC build a coin click opens a text popup. Elsewhere it opens a popup
            // with a store option, and the store page is set to gold only when tutorial entry 6 is
            // done or ShiftedCatch is off.
            if (Coins.UpdateCurrencyDisplay(DeltaTime, player)) // There is no flag on it being on because if it needs to lerp off it lets it.
            {
                if (IsIAPStore == false)
                {
                    if (DebugFlags.IsPremiumPCVersion)
                    {
                        Overworld.OverworldManager.PopUp = new DecksAndDungeons.Overworld.PopUp.ImportantPopUp(GalvoVio.Localization.Localization.GetText(100) + "!~~Coins hold great value in this world, we have no idea who or what makes them, but they are inside dungeons, inside monsters, and generally found all over!~It seems strange that something so plentiful could be considered so valuable.", "", false, false, false);
                    }
                    else
                    {
                        if (PlayerDir.PStats.TutorialsComplete[6] || DebugFlags.ShiftedCatch == false)
                        {
                            player.livestats.StoreGoToThis = DecksAndDungeons.IAPStore.IAPPageType.CurrencyGOld;
                        }
                        Overworld.OverworldManager.PopUp = new DecksAndDungeons.Overworld.PopUp.ImportantPopUp(GalvoVio.Localization.Localization.GetText(100) + "!~~" + GalvoVio.Localization.Localization.GetText(101), GalvoVio.Localization.Localization.GetText(99), false, true, false);
                    }
                }
            }
            


            // While the master lerp is anywhere but 0, no widget except Coins is updated or takes
            // input.
            if (MasterLerperExcludingCoins.Value == 0f) // These always appear when fully lerped on.
            {
                if(DebugFlags.IsPremiumPCVersion == false)
                {
                    if (Quantonium.UpdateCurrencyDisplay(DeltaTime, player))
                    {
                        if (IsIAPStore == false)
                        {
                            if (PlayerDir.PStats.TutorialsComplete[6] || DebugFlags.ShiftedCatch == false)
                            {
                                if (DebugFlags.IsAppleDemoVersion == false)
                                {
                                    player.livestats.StoreGoToThis = DecksAndDungeons.IAPStore.IAPPageType.CurrencyQuantonium;
                                }
                            }

                            // Passed to the popup as true except on the Apple demo build.
                            bool BlockStore = true;
                            if (DebugFlags.IsAppleDemoVersion)
                            {
                                BlockStore = false; // Basically blocks the flags on and off stuff.
                            }
                            Overworld.OverworldManager.PopUp = new DecksAndDungeons.Overworld.PopUp.ImportantPopUp(GalvoVio.Localization.Localization.GetText(97) + "!~~" + GalvoVio.Localization.Localization.GetText(98), GalvoVio.Localization.Localization.GetText(99), false, BlockStore, false, DecksAndDungeons.Overworld.PopUp.SpecialPopUpType.Count, true);
                        }
                    }
                }

               
                if (herolevel != null)
                {
                    herolevel.UpdateHeroLevel(player, DeltaTime);
                }

                if (staminadisplay != null)
                {
                    if (staminadisplay.UpdateStaminaDisplay(player, DeltaTime))
                    {
                        if (IsIAPStore == false)
                        {
                            // The popup text is filled with the stamina maximum.
                            Overworld.OverworldManager.PopUp = new DecksAndDungeons.Overworld.PopUp.ImportantPopUp(string.Format(GalvoVio.Localization.Localization.GetText(102) + GalvoVio.Localization.Localization.GetText(103), DecksAndDungeons.PlayerDir.Stamina.Max), "", true, false, false);
                        }
                    }
                }

                // Pills only exists in the non-store layout, where Mercs and Dust are created
                // alongside it, so this one null check covers all three.
                if (Pills != null)
                {
                    // Pills and Mercs react only outside the premium PC build; Dust reacts on
                    // every build.
                    if (DebugFlags.IsPremiumPCVersion == false)
                    {
                        if (Pills.UpdateCurrencyDisplay(DeltaTime, player))
                        {
                            Overworld.OverworldManager.PopUp = new DecksAndDungeons.Overworld.PopUp.ImportantPopUp(string.Format(GalvoVio.Localization.Localization.GetText(468), player.stats.GetPills()), "", false, false, false);
                        }
                        if (Mercs.UpdateCurrencyDisplay(DeltaTime, player))
                        {
                            Overworld.OverworldManager.PopUp = new DecksAndDungeons.Overworld.PopUp.ImportantPopUp(string.Format(GalvoVio.Localization.Localization.GetText(469), player.stats.GetAutoPlay()), "", false, false, false);
                        }
                    }
                    if (Dust.UpdateCurrencyDisplay(DeltaTime, player))
                    {
                        Overworld.OverworldManager.PopUp = new DecksAndDungeons.Overworld.PopUp.ImportantPopUp(string.Format(GalvoVio.Localization.Localization.GetText(470), player.stats.GetQDst(true)), "", false, false, false);
                    }
                }

            }
        }

        public void DrawTopBarUIManager()
        {
            DrawTopBarUIManager(Vector2.Zero);
        }

        /// <summary>
        /// Coins draws at the raw offset; every other widget is lifted by the master lerp, by 125
        /// units when its value is 0.5.
        /// </summary>
        public void DrawTopBarUIManager(Vector2 Offset)
        {
            if (FeatureFlags.BlockTopBar)
            {
                return;
            }

            Coins.DrawCurrencyDisplay(Offset);

            Offset.Y += MasterLerperExcludingCoins.Value * -250f;
            if (DebugFlags.IsPremiumPCVersion == false)
            {
                Quantonium.DrawCurrencyDisplay(Offset);
            }

            // Stamina, hero level and the extra currencies are drawn only outside the store and
            // when SkipStaminaAndHLvl is off; the stamina display is also hidden on the premium PC
            // build.
            if (IsIAPStore == false && SkipStaminaAndHLvl == false)
            {
                if (DebugFlags.IsPremiumPCVersion == false)
                {
                    if (staminadisplay != null)
                    {
                        staminadisplay.DrawStaminaDisplay(Offset);
                    }
                }
                herolevel.DrawHeroLevel(AssetContainer.pointspritebatch05);

                if (Pills != null)
                {
                    if (DebugFlags.IsPremiumPCVersion == false)
                    {
                        Pills.DrawCurrencyDisplay(Offset);
                        Mercs.DrawCurrencyDisplay(Offset);
                    }
                    Dust.DrawCurrencyDisplay(Offset);
                }
            }

            // On the weapon fuse screen Dust is moved to X 565 before this draw, and its Location
            // keeps that value afterwards.
            if (IsWeaponFuse)
            {
                Dust.Location.X = 565f;
                Dust.DrawCurrencyDisplay(Offset);
            }


        }
    }
}
