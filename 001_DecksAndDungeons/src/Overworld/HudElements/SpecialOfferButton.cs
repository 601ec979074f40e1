/*
 * Round HUD button on the overworld, acting as one of five kinds picked by the constructor flags,
 * checked in the order clan, daily, skin event, then special offer or double drop. Each kind tests
 * its own unlock rule, takes a language-specific sprite region and a slot in a column stepped 100
 * units apart down the left edge, and may start a spinner flip. UpdateSpecialOfferButton refreshes
 * the countdown text, slides expired buttons off-screen through the lerper and routes a tap to the
 * matching game state once the slide is fully in. DrawSpecialOfferButton applies the slide offset
 * and skips the frame after Update sets SkipDraw.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.Overworld;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.Overworld.HudElements
{
    class SpecialOfferButton : GameObject
    {
        /// <summary>
        /// Slide value: -1 is off-screen and 0 is in place; Draw multiplies it by 1000, so -1
        /// shifts the button 1000 units left.
        /// </summary>
        LerpHandler_Float lerper;
        /// <summary>
        /// Stays null when a kind's conditions fail; Update then skips slide and tap handling, and
        /// Draw's normal path draws no glow or countdown.
        /// </summary>
        SpinnyStuff spinner;

        /// <summary>
        /// Countdown drawn 40 units above the button; clan buttons never set it.
        /// </summary>
        string TimeLeft = "";
        bool IsDoubleDrop = false;
        bool IsSkinEvent = false;
        bool IsDaily = false;
        bool IsClan = false;
        /// <summary>
        /// Set by Update and cleared by the next Draw, so hiding needs Update to run before each
        /// Draw.
        /// </summary>
        bool SkipDraw = false;

        public SpecialOfferButton(Player player,bool _IsDoubleDrop = false,bool _IsSkinEvent = false,bool _IsDaily = false,bool _isClan = false)
        {
            IsDaily = _IsDaily;
            this.bActive = true;
            IsDoubleDrop = _IsDoubleDrop;
            TimeLeft = "";
            IsSkinEvent = _IsSkinEvent;
            IsClan = _isClan;

            float LocationX = 50;
            float LocationY = 200;
            // A notch on the left pushes the column right by its width.
            if (GameFlags.HasNotch && !GameFlags.IsNotchRight)
                LocationX += GameFlags.NotchWidth;
            // When the clan button is unlocked it takes the top slot at Y 200, so every other kind
            // moves down 100; e.g. daily then sits at Y 300.
            if (player.stats.ClanEventUnlocked() && !_isClan)
                LocationY += 100;

            // Clan is checked first and returns, so the other flags are ignored when it is set.
            if (_isClan)
            {
                if (player.stats.ClanEventUnlocked())
                {
                    vLocation = new Vector2(LocationX, LocationY);
                    DrawRect = new Rectangle(553, 107, 52, 47);
                    if (player.stats.GetLanguage() != Language.English)
                    {
                        DrawRect = new Rectangle(606, 108, 52, 46);
                    }
                    SetDrawOriginToCentre();
                    lerper = new LerpHandler_Float();
                    // Starts a slide from -1 to 0 so the button enters from the left; unlike other
                    // kinds, the clan spinner is never flipped.
                    lerper.SetLerp(true, -1f, 0f, 3.0f, false);
                    spinner = new SpinnyStuff(RarityType.Common, true);
                }
                else
                {
                    this.bActive = false;
                }
                return;
            }

            if (_IsDaily)
            {
                // Daily buttons need tutorial index 5 to be complete.
                if (DecksAndDungeons.PlayerDir.PStats.TutorialsComplete[5] == false)
                    bActive = false;
                else
                {
                    // Daily data is refreshed before claims and entry counts are read below.
                    player.dailydata.CheckNewDaily(player);
                    IsDaily = true;
                    vLocation = new Vector2(LocationX, LocationY);
                    lerper = new LerpHandler_Float();
                    DrawRect = new Rectangle(353, 232+17, 45, 45);

                    if (player.stats.GetLanguage() != Language.English)
                    {
                        DrawRect = new Rectangle(399, 249, 45, 45);
                    }

                    SetDrawOriginToCentre();
                    lerper.SetLerp(true, -1f, 0f, 3.0f, false);
                    spinner = new SpinnyStuff(RarityType.Common, true);
                    if (player.dailydata.GetHasSomethingToClaim())
                        spinner.StartFlip();
                    // A new handler replaces the one configured above, discarding that setup;
                    // Update starts a daily slide whenever the target is -1.
                    lerper = new LerpHandler_Float();
                    // With no daily entries the button is built but left inactive.
                    if(player.dailydata.dailyentries.Count == 0)
                    {
                        bActive = false;
                    }
                }
                return;
                
            }

            if (IsSkinEvent)
            {
                // Skin-event buttons need reputation level 5 in the tower dungeon; otherwise they
                // are deactivated.
                if (player.stats.GetReputationLevel(true, DungeonName._01_TheImpossibleTower) >= 5)
                {
                    player.even.CheckEvent(player);
                    vLocation = new Vector2(LocationX, LocationY + 100f*Galvovio.UltraWideSreenUpwardsMultiplier);
                    lerper = new LerpHandler_Float();
                    DrawRect = new Rectangle(126, 236, 49, 42);

                    if (player.stats.GetLanguage() != Language.English)
                    {
                        DrawRect = new Rectangle(500, 249, 49, 42);
                    }

                    SetDrawOriginToCentre();
                    lerper.SetLerp(true, -1f, 0f, 3.0f, false);
                    spinner = new SpinnyStuff(RarityType.Common, true);
                    spinner.StartFlip();
                    return;
                }
                bActive = false;
                return;
            }

            if (!_IsDoubleDrop)
            {
                // When neither offer is active, bActive stays true but lerper and spinner stay
                // null, and Update hides the button through the offer check.
                if (player.offers.OfferOneActive || player.offers.OfferTwoActive)
                {
                    
                    vLocation = new Vector2(LocationX, LocationY + 200f * Galvovio.UltraWideSreenUpwardsMultiplier);
                    lerper = new LerpHandler_Float();
                    DrawRect = new Rectangle(447, 106, 54, 48);
                   
                    if (player.stats.GetLanguage() != Language.English)
                    {
                        DrawRect = new Rectangle(445, 250, 54, 48);
                    }
                    
                    SetDrawOriginToCentre();
                    lerper.SetLerp(true, -1f, 0f, 3.0f, false);
                    spinner = new SpinnyStuff(RarityType.Common, true);
                    spinner.StartFlip();
                }
            }
            else
            {
                // Double-drop needs a live event and reputation 4; otherwise nothing is built and
                // the button draws nothing while still active.
                if (player.livestats.evt && player.stats.GetReputationLevel(true,DungeonName._01_TheImpossibleTower)>= 4)
                {
                    vLocation = new Vector2(LocationX, LocationY + 300f * Galvovio.UltraWideSreenUpwardsMultiplier);
                    lerper = new LerpHandler_Float();
                    DrawRect = new Rectangle(969, 441, 49, 46);
                    
                    if (player.stats.GetLanguage() != Language.English)
                    {
                        DrawRect = new Rectangle(770, 281, 49, 46);
                    }
                    
                    SetDrawOriginToCentre();
                    lerper.SetLerp(true, -1f, 0f, 3.0f, false);
                    spinner = new SpinnyStuff(RarityType.Common, true);
                    spinner.StartFlip();
                }
            }
        }

        public void UpdateSpecialOfferButton(float DeltaTime,Player player,bool SkipTaps = false)
        {
            // Returns before SkipDraw is touched; Draw repeats this tutorial check.
            if (TutorialManager.ActiveTutorial == TutorialType.HasTaightPills)
                return;

            if (!bActive)
            {
                SkipDraw = true;
                return;
            }

            // Offer buttons hide as soon as both offers lapse; the other kinds are exempt from
            // this check.
            if (!player.offers.OfferOneActive && !player.offers.OfferTwoActive && !IsDoubleDrop && !IsSkinEvent && !IsDaily && !IsClan)
            {
                SkipDraw = true;
                return;
            }

            // Buttons built without a spinner never advance their slide or accept taps.
            if (spinner != null)
            {
                if (IsSkinEvent)
                {
                    bool SwitchEvent;
                    // SwitchEvent reports that the event has rolled over; the new event is not
                    // checked after more than a week offline.
                    TimeLeft = player.even.GetTimeUntilEventEnds(out SwitchEvent, player);
                    if (!player.even.OfflineForOverAWeek)
                    {
                        if (SwitchEvent)
                            player.even.CheckEvent(player);
                    }
                }
                else
                if (IsDoubleDrop)
                {
                    // Once the slide-out target is set, the countdown stops refreshing; the button
                    // leaves when the event ends.
                    if (lerper.TargetValue > -1.0f)
                    {
                        TimeLeft = player.livestats.GetEVTTimeLeft();
                        if (!player.livestats.evt)
                            lerper.SetLerp(false, 0f, -1f, 3.0f);
                    }
                }
                else
                if (IsDaily)
                {
                    // A sparkle request rebuilds the spinner so its flip reflects current claims,
                    // then clears the flag so it runs once.
                    if (player.livestats.CheckSparkleOnEvents)
                    {
                        spinner = new SpinnyStuff(RarityType.Common, true);
                        if (player.dailydata.GetHasSomethingToClaim())
                            spinner.StartFlip();
                       player.livestats.CheckSparkleOnEvents = false;
                    }

                    if(bActive && lerper.TargetValue == -1f)
                        lerper.SetLerp(false, -1f, 0f, 3.0f);
                    
                    if (lerper.TargetValue > -1.0f)
                    {
                        // Daily buttons show a blank countdown.
                        TimeLeft = " ";
                    }
                }
                else
                if (!IsClan)
                {
                    TimeLeft = player.offers.GetTimeLeft(false);

                    if (!player.offers.OfferOneActive && !player.offers.OfferTwoActive)
                    {
                        if (lerper.TargetValue > -1.0f)
                        {
                            lerper.SetLerp(false, 0f, -1f, 3.0f);
                        }
                    }
                }

                lerper.UpdateLerpHandler(DeltaTime);

                if (spinner != null)
                    spinner.UpdateSpinnySTuff(DeltaTime);

                // Taps count only while the button is fully slid in, with Value exactly 0.
                if (lerper.Value == 0f)
                {
                    // A positive X marks the slot as holding a tap; SkipTaps suppresses handling
                    // without consuming it.
                    if (player.player.touchinput.ReleaseTapArray[0].X > 0f && !SkipTaps)
                    {
            
                        // The hit box is tested at vLocation without the Offset that Draw
                        // receives.
                        if (MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
                        {
                            if (IsSkinEvent)
                            {
                                // Skin event, clan and store routes fade the screen; daily forces
                                // the switch at once.
                                Game1.SetNextGameState(GAMESTATE.SkinEventSetUp);
                                Game1.screenfade.BeginFade(true);
                            }
                            else
                            if (IsDaily)
                            {
                                Game1.SetNextGameState(GAMESTATE.DailiesSetUp);
                                Game1.ForceSwitchToNextGameState = true;
                            }
                            else
                            if (IsClan)
                            {
                                Game1.SetNextGameState(GAMESTATE.ClanEventViewSetup);
                                Game1.screenfade.BeginFade(true);
                            }
                            else
                            {
                                if (IsDoubleDrop == false)
                                {
                                    // Special offers open the store on the special-offer page with
                                    // the sidebar disabled, returning to the overworld.
                                    player.livestats.IAP_DisableSideBar = true;
                                    player.livestats.StoreGoToThis = DecksAndDungeons.IAPStore.IAPPageType.SpecialOffer;
                                    Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                                    Game1.screenfade.BeginFade(true);
                                    player.livestats.IAPPrevious = GAMESTATE.OverWorld;
                                }
                                else
                                {
                                    // Double-drop opens the cards page and leaves the sidebar flag
                                    // unchanged.
                                    player.livestats.StoreGoToThis = DecksAndDungeons.IAPStore.IAPPageType.Cards;
                                    Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                                    Game1.screenfade.BeginFade(true);
                                    player.livestats.IAPPrevious = GAMESTATE.OverWorld;
                                }
                            }
                            // Moves the consumed tap far off-screen so later checks of this slot
                            // miss it.
                            player.player.touchinput.ReleaseTapArray[0].X = -10000f;
                        }
                    }

                }
            }

        }

        public void DrawSpecialOfferButton(Vector2 Offset,bool IsForIAPSore = false,bool Darken = false)
        {
            if (TutorialManager.ActiveTutorial == TutorialType.HasTaightPills)
                return;

            if (SkipDraw)
            {
                // SkipDraw hides the button for one Draw only.
                SkipDraw = false;
                return;
            }

            // Without a lerper no slide offset is applied.
            if(lerper != null)
            Offset.X += lerper.Value * 1000f;

            if (IsForIAPSore)
            {
                
                float Col = 1f;
                // Darken scales spinner and text alpha to 0.3 and tints the sprite to half colour;
                // e.g. text alpha becomes 1 × 0.3 = 0.3.
                if (Darken)
                    Col = 0.3f;
                // This path uses spinner with no null check, so it expects a button that built
                // one.
                spinner.DrawSpinnySTuff(this.vLocation + Offset, 0.3f*Col, AssetContainer.pointspritebatch03, 0.4f);
                if (Darken)
                    SetAllColours(0.5f, 0.5f, 0.5f);
                else
                    SetAllColours(1f, 1f, 1f);
                Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset, 1f);
                TextFunctions.DrawJustifiedText(TimeLeft, 2f, this.vLocation+ Offset + new Vector2(0f, -40f), Color.White, 1f*Col,
                    AssetContainer.springFont,  AssetContainer.pointspritebatch03);
            }
            else
            {
                if (spinner != null)
                {
                    if (IsSkinEvent == false)
                    {
                        // Glow first, then the sprite on batch 05, then the countdown 40 units
                        // above, scaled by the screen ratio.
                        spinner.DrawSpinnySTuff(this.vLocation + Offset, 0.4f);
                        Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset);
                        TextFunctions.DrawJustifiedText(TimeLeft, 2f, this.vLocation + Offset + new Vector2(0f, -40f*Galvovio.ScreenRatioUpwardsMultiplier.Y), Color.White, 1f,
                            AssetContainer.springFont,  AssetContainer.pointspritebatch03);
                    }
                    else
                    {
                        spinner.DrawSpinnySTuff(this.vLocation + Offset, 0.4f);
                        Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset);
                        TextFunctions.DrawJustifiedText(TimeLeft, 2f, this.vLocation + Offset + new Vector2(0f, -40f*Galvovio.ScreenRatioUpwardsMultiplier.Y), Color.White, 1f,
                            AssetContainer.springFont,  AssetContainer.pointspritebatch03);
                    }
                }
                else
                {
                    // Without a spinner only daily and clan buttons draw their bare sprite; offer
                    // and double-drop buttons draw nothing.
                    if (IsDaily)
                    {
                        Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset);
                    }
                    else
                    if (IsClan)
                    {
                        Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset);
                    }
                }
            }
        }
    }
}
