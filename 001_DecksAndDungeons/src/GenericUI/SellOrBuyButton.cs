/*
 * Builds and runs a purchase or sale panel. The constructor picks a layout (full, medium, or small
 * with neither flag) and formats a buy label for a non-negative cost or a sell label for a
 * negative one. It also locks the button when the player's balance in the chosen currency is below
 * the cost. Each frame, UpdateSellOrBuyButton advances the slide lerper and re-checks a currency
 * lock. Once the slide has settled, a press either flashes red and may route to the in-app store,
 * or spends or pays out the currency and returns true. DrawSellOrBuyButton applies the same
 * Location and lerper offset as the hit test, and LerpOff slides the panel away.
 */
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using BattlePassDisplay = DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Localization;
using GalvoVio.Objects;

namespace DecksAndDungeons.GenericUI
{
    class SellOrBuyButton
    {
        /// <summary>
        /// Nine-slice frame drawn at Vscale size; it is tinted red on a locked press and its
        /// colours are updated every frame.
        /// </summary>
        GameObjectNineSlice Franme;
        /// <summary>
        /// Panel size used both to draw the frame and to hit-test release taps: 350x250 by default,
        /// height 150 in the medium layout, otherwise height scaled by xx/3.
        /// </summary>
        Vector2 Vscale;
        SimpleTextHandler text;
        public TextButton BuyButton;
        public Vector2 Location;
        ScreenHeading COST;
        /// <summary>
        /// Holds the signed cost; on a press its sign chooses between paying out (negative) and
        /// spending (positive or zero).
        /// </summary>
        NumberObfiscatorV1 Cst;
        /// <summary>
        /// Slide offset, multiplied by 1024 pixels along X when drawing and hit-testing; presses
        /// are handled only while its value is exactly 0.
        /// </summary>
        public LerpHandler_Float lerper;
        public bool IsSell;
        Q_Shard shard;
        DualSinOscillator woobler;

        /// <summary>
        /// Plain copy of the cost, compared against the balance each frame to lift a currency lock.
        /// </summary>
        int CostUnob;
        bool IsSmallVersion;
        bool isMediumVersion;
        BattlePassDisplay.RewardType thiscurrency;
        bool IsLocked;
        /// <summary>
        /// Only a lock with this flag set is lifted automatically once the balance reaches the
        /// cost.
        /// </summary>
        bool LockedFromNotEnoughCurrency;
        LerpHandler_Float ScaleInLerper;
        /// <summary>
        /// Cost is positive to buy and negative to sell. _LerpOn starts a slide so presses are
        /// ignored until the lerper is back at 0. A currency other than Coin, Q, Pill or Dust
        /// throws after the visuals are built.
        /// </summary>
        public SellOrBuyButton(string TEXT, int Cost, BattlePassDisplay.RewardType _thiscurrency, bool _LerpOn, Player player, bool _IsSmallVersion = false, bool _isMediumVersion = false, bool AddControllerButtons = false)
        {
            isMediumVersion = _isMediumVersion;
            thiscurrency = _thiscurrency;
            IsSmallVersion = _IsSmallVersion;
            CostUnob = Cost;
            woobler = new DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.7f), MathStuff.getRandomFloat(0.2f, 0.7f), 2f, 2f);

            // Only Coin costs get the "$" prefix; other currencies show the bare number.
            string currency = "$";
            if (thiscurrency != BattlePassDisplay.RewardType.Coin)
            {
                currency = "";
            }

            { shard = new Q_Shard(thiscurrency, 3f); }


            {
                lerper = new LerpHandler_Float();
                Cst = new NumberObfiscatorV1();
                Cst.ForceSetNewValue(Cost);
                Franme = new GameObjectNineSlice(new Microsoft.Xna.Framework.Rectangle(145, 650, 21, 21), 7, -1);
                Franme.scale = 3f;
                Vscale = new Microsoft.Xna.Framework.Vector2(350, 250);

                float smalltextscale = 0.275f + 0.045f;

                // xx is the pixel scale: 3 normally, or the GetPixelSizeBestMatch(2f) result on
                // the premium PC build; text position, button position and full-layout height all
                // scale by xx/3.
                float xx = 3f;
                if (DebugFlags.IsPremiumPCVersion)
                {
                    xx = RenderMath.GetPixelSizeBestMatch(2f);
                }


                // The medium layout shows TEXT itself as the heading and creates no
                // SimpleTextHandler, so text stays null; the colour and tint code checks for that.
                if (isMediumVersion)
                {
                    Vscale.Y = 150f;
                    COST = new ScreenHeading(TEXT, 300);

                }
                else
                {
                    text = new SimpleTextHandler(TEXT, true, smalltextscale, xx);
                    text.paragraph.linemaker.SetAllColours(ColourData.Gold);
                    text.AutoCompleteParagraph();
                    text.Location.Y = -30f * xx;
     
                    // E.g. xx = 2 gives a height of 250 * 2/3 ≈ 166.7; the medium height of 150 is
                    // not scaled.
                    Vscale.Y *= (xx / 3);
                }

                // A cost of 0 counts as a buy. A negative cost marks the button as a sell and
                // shows its absolute value, e.g. -50 shows 50.
                if (Cost >= 0)
                {
                    // The second format argument is empty, so TrimEnd removes any trailing space
                    // it leaves.
                    string ans = string.Format(Localization.GetText(203), currency + Cost.ToString(), "");
                    ans = ans.TrimEnd();
                    BuyButton = new TextButton(ans, 250);
                }
                else
                {
                    IsSell = true;
                    string ans = string.Format(Localization.GetText(204), currency + (Cost * -1).ToString(), "");
                    ans = ans.TrimEnd();
                    BuyButton = new TextButton(ans, 250);
                }
                // Button sits 80 px below the panel origin at xx = 3, about 53.3 px at xx = 2.
                BuyButton.vLocation.Y = 80f * xx / 3f;

                if (isMediumVersion == false)
                {
                    if (Cost > 0)
                    {
                        string ans = string.Format(Localization.GetText(205), currency + Cost.ToString(), "");
                        ans = ans.TrimEnd();
                        COST = new ScreenHeading(ans, 256);

                    }
                    else
                    {
                        string ans = string.Format(Localization.GetText(204), currency + Cost.ToString(), "");
                        ans = ans.TrimEnd();
                        COST = new ScreenHeading(ans, 256);
                    }
                }

                if (_LerpOn)
                {
                    lerper = new LerpHandler_Float();
                    lerper.SetLerp(true, 1, 0, 3.5f, false);
                }
            }


            // Locks with the not-enough-currency flag when the balance is below Cost; a sell cost
            // is negative, so any non-negative balance passes and sell buttons start unlocked.
            if (thiscurrency == BattlePassDisplay.RewardType.Coin)
            {
                if (player.stats.GetGC(true) < Cost)
                {
                    SetLocked(true);
                }
            }

            else if (thiscurrency == BattlePassDisplay.RewardType.Q)
            {
                if (player.stats.GetPC(true) < Cost)
                {
                    SetLocked(true);
                }
            }

            else if (thiscurrency == BattlePassDisplay.RewardType.Pill)
            {
                if (player.stats.GetPills() < Cost)
                {
                    SetLocked(true);
                }
            }

            else if (thiscurrency == BattlePassDisplay.RewardType.Dust)
            {
                if (player.stats.GetQDst(true) < Cost)
                {
                    SetLocked(true);
                }
            }

            else
            {
                throw new System.Exception("NOT HANDLED");
            }

            if (AddControllerButtons)
            {
                BuyButton.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), true);
            }
        }

        /// <summary>
        /// Marks the button unusable and turns it red. Called with no argument the lock is
        /// permanent, since the update loop only lifts locks that carry the not-enough-currency
        /// flag.
        /// </summary>
        public void SetLocked(bool _LockedFromNotEnoughCurrency = false)
        {
            LockedFromNotEnoughCurrency = _LockedFromNotEnoughCurrency;
            IsLocked = true;
            BuyButton.SetRed();
        }
        /// <summary>
        /// Returns true only on the frame a press completes a successful transaction.
        /// TriedToPressButCouldNotAfford is set only for locked Pill or Dust presses.
        /// FilterOutAboveThis goes to the button and to the release-tap check. ForceFromCntroller
        /// counts as a press.
        /// </summary>
        public bool UpdateSellOrBuyButton(Player player, Vector2 Offset, float DeltaTime, out bool TriedToPressButCouldNotAfford, float FilterOutAboveThis = 0, bool ForceFromCntroller = false)
        {
            TriedToPressButCouldNotAfford = false;

            lerper.UpdateLerpHandler(DeltaTime);
            // Adding Location here matches DrawSellOrBuyButton, so hit-testing lines up with what
            // is drawn.
            Offset = Offset + Location;
         





            {
                // Oscillator and colour updates run every frame, including during the slide, so a
                // red tint set on a locked press keeps advancing.
                woobler.UpdateDualSinOscillator(DeltaTime);
                {
                    Franme.UpdateColours(DeltaTime);
                    if (text != null)
                    {
                        text.paragraph.linemaker.UpdateColours(DeltaTime);
                    }

                }
            }

            // Input is handled only when the slide has fully settled at 0; while sliding in, or
            // after LerpOff, the button cannot be pressed.
            if (lerper.Value == 0)
            {
             



                // Re-checks affordability each frame so a balance raised elsewhere, e.g. after a
                // store visit, unlocks the button and turns it gold.
                if (IsLocked)
                {
                    if (LockedFromNotEnoughCurrency)
                    {
                        if (thiscurrency == BattlePassDisplay.RewardType.Coin)
                        {
                            if (player.stats.GetGC(true) >= CostUnob)
                            {
                                IsLocked = false;
                                BuyButton.SetGold();
                            }
                        }

                        else if (thiscurrency == BattlePassDisplay.RewardType.Q)
                        {
                            if (player.stats.GetPC(true) >= CostUnob)
                            {
                                BuyButton.SetGold();
                                IsLocked = false;
                            }
                        }

                        else if (thiscurrency == BattlePassDisplay.RewardType.Pill)
                        {
                            if (player.stats.GetPills() >= CostUnob)
                            {
                                IsLocked = false;
                                BuyButton.SetGold();
                            }
                        }

                        else if (thiscurrency == BattlePassDisplay.RewardType.Dust)
                        {
                            if (player.stats.GetQDst(false) >= CostUnob)
                            {
                                IsLocked = false;
                                BuyButton.SetGold();
                            }
                        }

                        else
                        {
                            throw new System.Exception("NOT HANDLED");
                        }
                    }
                }

                // A press is either a tap reported by the button or a forced controller confirm.
                if (BuyButton.UpdateTextButton(player, Offset, DeltaTime, FilterOutAboveThis) || ForceFromCntroller)
                {
                    // Locked press: plays the hit sound, flashes the button and tints frame and
                    // text red with a 0.4 setting, then reacts by currency.
                    if (IsLocked)
                    {
                        DecksAndDungeons.Audio.SoundEffectsManager.PlaySpecificSound(DecksAndDungeons.Audio.SoundEffectType.NetHit);
                        BuyButton.DoRedFash();
                     
                        Franme.SetPrimaryColours(0.4f, new Vector3(1, 0, 0));
                        if (text != null)
                        {
                            text.paragraph.linemaker.SetPrimaryColours(0.4f, new Vector3(1, 0, 0));
                        }


                        // Q and Coin shortages open the matching in-app currency page, storing the
                        // current game state in IAPPrevious before fading to store setup; Q also
                        // skips this on the Apple demo build.
                        if (thiscurrency == BattlePassDisplay.RewardType.Q)
                        {
                            if (DebugFlags.IsPremiumPCVersion == false && DebugFlags.IsAppleDemoVersion == false)
                            {
                                player.livestats.StoreGoToThis = IAPPageType.CurrencyQuantonium;
                                player.livestats.IAPPrevious = Game1.gamestate;
                                Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                                Game1.screenfade.BeginFade(true);
                            }
                        }

                        else if (thiscurrency == BattlePassDisplay.RewardType.Coin)
                        {
                            if (DebugFlags.IsPremiumPCVersion == false)
                            {
                                player.livestats.StoreGoToThis = IAPPageType.CurrencyGOld;
                                player.livestats.IAPPrevious = Game1.gamestate;
                                Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                                Game1.screenfade.BeginFade(true);
                            }
                        }

                        else if (thiscurrency == BattlePassDisplay.RewardType.Pill)
                        {
                            TriedToPressButCouldNotAfford = true;
                        }

                        else if (thiscurrency == BattlePassDisplay.RewardType.Dust)
                        {
                            TriedToPressButCouldNotAfford = true;
                        }

                        else
                        {
                            throw new System.Exception("NOT HANDLED");
                        }
                    }
                    else
                    {
                        {
                            // Moves the tap far off-screen so later hit-tests this frame miss it.
                            player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1000, -1000);
                        }


                        // A negative stored cost pays its absolute value to the player and returns
                        // true; otherwise the spend call decides, and a failed spend falls through
                        // to false.
                        if (thiscurrency == BattlePassDisplay.RewardType.Dust)
                        {
                            if (Cst.GetUnvallidatedValue() < 0)
                            {
                                player.stats.GQDst(Cst.SmartGetValue(false) * -1);
                                return true;
                            }
                            if (player.stats.SpendQDst(Cst.SmartGetValue(false)) == true)
                            {
                                return true;
                            }
                        }

                        else if (thiscurrency == BattlePassDisplay.RewardType.Coin)
                        {
                            if (Cst.GetUnvallidatedValue() < 0)
                            {

                                player.stats.Givegc(Cst.SmartGetValue(false) * -1);
                                return true;
                            }
                            if (player.stats.SpendGC(Cst.SmartGetValue(false)) == true)
                            {
                                return true;
                            }
                        }


                        else if (thiscurrency == BattlePassDisplay.RewardType.Q)
                        {
                            // Q cannot be sold: a negative Q cost throws.
                            if (Cst.GetUnvallidatedValue() < 0)
                            {
                                throw new System.Exception("CANNOT WAN");
                            }
                            if (player.stats.SpendPC(Cst.SmartGetValue(false)) == true)
                            {
                                return true;
                            }
                        }

                        else if (thiscurrency == BattlePassDisplay.RewardType.Pill)
                        {
                            // Pill does not pass the cost; UsePills alone decides the outcome.
                            bool success = player.stats.UsePills(player);

                            if (success == true)
                            {
                                return true;
                            }

                        }


                        // Reached when a spend or UsePills returns false.
                        return false;

                    }
                }




            }



            //corrective measure of pressing when leaving screen
            if ((player.player.touchinput.ReleaseTapArray[0].X > 0 && player.player.touchinput.ReleaseTapArray[0].Y < FilterOutAboveThis == false))
            {
                {
                    // Runs when no transaction returned above: an on-screen release tap (X > 0)
                    // not above FilterOutAboveThis is tested against the panel at its slide
                    // position, e.g. a lerper value of 0.5 shifts the box 512 px right.
                    Offset.X = Offset.X + lerper.Value * 1024;
                }


                // A release tap inside the panel is cleared even while locked or sliding, so it
                // cannot reach controls behind the panel.
                if (MathStuff.CheckPointCollision(true, Offset, 1, Vscale.X, Vscale.Y, player.player.touchinput.ReleaseTapArray[0]) == true)
                {
                    player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1000, -1000);
                }
            }


            return false;
        }


        /// <summary>
        /// Starts sliding toward a target of 1, i.e. 1024 px right; if the lerper already targets 1
        /// the call does nothing, so repeated calls don't restart the slide.
        /// </summary>
        public void LerpOff()
        {
            if (lerper.TargetValue != 1)
            { lerper.SetLerp(false, 0, 1, 3, true); }
        }

        /// <summary>
        /// Draws at Location plus the same lerper.Value * 1024 X offset used for hit-testing.
        /// </summary>
        public void DrawSellOrBuyButton(SpriteBatch spritebatch, Vector2 Offset)
        {

            Offset = Offset + Location;





            Offset.X = Offset.X + lerper.Value * 1024;

            float alphawooble = 1;


            // Full layout draws frame, gold text and cost heading; the small layout skips all
            // three and shows only the button and shard.
            if (IsSmallVersion == false && isMediumVersion == false)
            {
                {
                    Franme.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Offset, Vscale);
                    text.DrawSimpleTextHandler(Offset, 1f, spritebatch);

                    if (IsLocked == false)
                    {
                        COST.DrawScreenHeading(Offset);
                    }
                    else
                    {
                       COST.DrawScreenHeading(Offset);
                    }
                }
            }


            if (isMediumVersion)
            {
                {
                    // The medium frame is shifted 40 px down and its height stretched by the
                    // ultrawide multiplier, while the heading stays at Offset.
                    Franme.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Offset + new Vector2(0, 40), Vscale * new Vector2(1, Galvovio.UltraWideSreenUpwardsMultiplier) );
                 
                    COST.DrawScreenHeading(Offset);
                 
                }

            
            }

            BuyButton.DrawTextButton(Offset, spritebatch, alphawooble);


            { shard.scale = 1.5f * Galvovio.ScreenRationReductionMultiplier.Y; }

            // Currency shard is drawn 100 px left of the button, its scale reset each frame to 1.5
            // times the screen-ratio Y multiplier.
            shard.DrawQ_Shard(Offset + BuyButton.vLocation + new Vector2(-100, 0), spritebatch, 1f * Galvovio.UltraWideSreenDownardsMultiplier);


        }
    }
}
