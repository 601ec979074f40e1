/*
 * Shows one side's power bar during a capture roll. It draws a bar sized by that side's power, an
 * optional base-luck band, and a fill that climbs toward the rolled result while a counter ticks
 * up. The constructor fixes the bar's size, headings and luck base. StartRoll must run before
 * UpdatePowerBar does anything, because it creates both the counting lerp and the pop effect.
 * UpdatePowerBar moves the counter each frame and reports when the roll lands and when the losing
 * side starts turning red. DrawPowerBar reads that same state to draw the bar, text, fill and
 * ball.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.Enemy_Data;
using GalvoVio;
using Localization = GalvoVio.Localization;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Cards;

namespace DecksAndDungeons.GamePlay.CaptureEvent
{
    class PowerBar
    {
        public GenericUI.VerticalBar verticalbar;
        public Vector2 Location;
        GameObject MiniHeading;
        string MINIHead;
        GenericUI.SimpleTextHandler simple;
        public int LerpingRollValue;
        SinLerper numberlerper;
        int Result;
        PopLerper poplerp;
        GameObject LayerTwoClr;

        int FullBarValue;
        float COlourChangeDelay;
        bool WillWin;
        string Resultstring;
        public PowerBall powerball;
        bool UsingNewShorterBars = true;
        LuckRender luckrenderer;
        float LuckBase;
        float LuckBaseAsValue;
        float BARHeight;
        /// <summary>
        /// FIRST_LuckBasePercentage is a fraction of the bar, not a percent. For example, 0.25 with
        /// PowerValue 60 gives LuckBaseAsValue 15, the lowest number the counter will show. nettype
        /// is only passed on to the PowerBall.
        /// </summary>
        public PowerBar(int MaxValue, int PowerValue, int _Result, bool IsHero, bool _WillWin, CardType nettype = CardType.Count, float FIRST_LuckBasePercentage = 0)
        {
            Secondary = Localization.Localization.GetText(Localization.CommonTexts.UNITYBEATS);

            // Secondary is the heading shown once the roll starts; enemies get the subdue text
            // instead of the hero text.
            if (!IsHero)
            {
                Secondary = Localization.Localization.GetText(Localization.CommonTexts.SUBDUEBEATS);
            }

            // Only English and both Chinese variants keep a heading during the roll; every other
            // language gets an empty string.
            if (PlayerDir.PStats.thislanguage != GalvoVio.Localization.Language.English && PlayerDir.PStats.thislanguage != GalvoVio.Localization.Language.Chinese_Traditional && PlayerDir.PStats.thislanguage != GalvoVio.Localization.Language.Chinese_Simplified)
            {
                Secondary = "";
            }

            bool MiniFancyMode = true;
            LuckBase = FIRST_LuckBasePercentage;
            LuckBaseAsValue = PowerValue * FIRST_LuckBasePercentage;
            powerball = new PowerBall(nettype);
            WillWin = _WillWin;
            FullBarValue = PowerValue;
            Result = _Result;
            BARHeight = GetMaxBarLength();

            if (UsingNewShorterBars)
            {
                // The bar's length scales with this side's share of MaxValue: PowerValue 60 of
                // MaxValue 100 gives 300 * 0.6 = 180.
                BARHeight *= (float)PowerValue / (float)MaxValue;

                float BALLHeight = 35;

                if(DebugFlags.IsPremiumPCVersion)
                {
                    BALLHeight *= 0.5f;
                }

                // The bar's capacity is PowerValue and it is forced full, so in this mode the bar
                // is drawn complete and its length alone shows the power.
                verticalbar = new GenericUI.VerticalBar(PowerValue, new Vector2(BALLHeight * Galvovio.ScreenRatioUpwardsMultiplier.Y * Galvovio.UltraWideSreenDownardsMultiplier, BARHeight), true);
                verticalbar.ForceFullness(PowerValue);
                verticalbar.Location.Y = (300 - BARHeight) * 0.5f;

                // MiniFancyMode is always true here, so the centred Y placement above is replaced
                // by an X offset. For a 180-long bar that offset is (300 - 180) * 0.5 = 60.
                if(MiniFancyMode)
                {
                    verticalbar.Location.Y = 0.0f;
                    verticalbar.Location.X = (300 - BARHeight) * 0.5f;
                }
            }
            else
            {
                float BALLHeight = 35;
                // In this layout the bar has full length and capacity MaxValue, and is filled to
                // PowerValue.
                verticalbar = new GenericUI.VerticalBar(MaxValue, new Vector2(BALLHeight, BARHeight), true);
                verticalbar.ForceFullness(PowerValue);

            }

            LerpingRollValue = 0;
            MiniHeading = new GameObject();
            MiniHeading.SetAllColours(ColourData.Gold);

            MiniHeading.vLocation = new Vector2(0, -170);

            
           

            // The heading takes PowerValue through string.Format, using the subdue template for
            // enemies.
            MINIHead = string.Format(Localization.Localization.GetText(Localization.CommonTexts.POWER), PowerValue);

            if (!IsHero)
            {
                MINIHead = string.Format(Localization.Localization.GetText(Localization.CommonTexts.SUBDUE), PowerValue);

            }

            LayerTwoClr = new GameObject();
            LayerTwoClr.SetAllColours(new Vector3(1.0f, 0.5f, 0.0f));
            
            // NEWSHEAD is the heading with each '~' turned into a space, for the single-line draw;
            // simple keeps the original string.
            NEWSHEAD = "";
            for (int i = 0; i < MINIHead.Length; i++)
            {
                if(MINIHead[i] != '~')
                {
                    NEWSHEAD += MINIHead[i];
                }
                else
                {
                    NEWSHEAD += " ";
                }
            }
            simple = new GenericUI.SimpleTextHandler(MINIHead, true, 0.9f, 3);
            simple.AutoCompleteParagraph();
            simple.paragraph.linemaker.SetAllColours(ColourData.Gold);
            simple.paragraph.linemaker.LocalLineHeightMult = Galvovio.UltraWideSreenUpwardsMultiplier;
            if (!IsHero)
            {
                simple.Location = new Vector2(160, -70 * Galvovio.UltraWideSreenUpwardsMultiplier);
            }
            else
            {
                simple.Location = new Vector2(-160, -70 * Galvovio.UltraWideSreenUpwardsMultiplier);
            }


            // Seconds to wait after the counter lands before the loser's colour change starts.
            COlourChangeDelay = 0.3f;
            Resultstring = Localization.Localization.GetText(Localization.CommonTexts.RESULT);

            // The luck renderer exists only for a positive luck base, and DrawPowerBar uses its
            // presence to decide whether to draw the luck label and band.
            if(FIRST_LuckBasePercentage > 0)
            {
                luckrenderer = new LuckRender(BARHeight, FIRST_LuckBasePercentage, false);
            }

            
           
        }
        /// <summary>
        /// Setting numberlerper here enables UpdatePowerBar and switches DrawPowerBar to the
        /// rolling view. poplerp is created here too because UpdatePowerBar advances it every
        /// frame.
        /// </summary>
        public void StartRoll()
        {
            poplerp = new PopLerper(0, 1.5f, 1.0f, 0.4f, 0.2f, 0);
            numberlerper = new SinLerper();
            numberlerper.SetLerp(SinCurveType.HalfSqrt, 0.7f, 0f, 1.0f,true);
            numberlerper.SetDelay(0.2f);
        }

        string NEWSHEAD, Secondary;

        /// <summary>
        /// SwingNetNow is true on every frame from the moment the counter reaches Result.
        /// StartedCOlourChangeForLoser is true on one frame only: when the 0.3-second delay runs
        /// out and this side is the loser.
        /// </summary>
        public void UpdatePowerBar(float DeltaTime, out bool StartedCOlourChangeForLoser, out bool SwingNetNow)
        {
            SwingNetNow = false;

            StartedCOlourChangeForLoser = false;
            if (numberlerper != null)
            {
                // Remembered so that a change in the displayed number can restart the pop.
                int LastHing = LerpingRollValue;
                numberlerper.UpdateSinLerper(DeltaTime);
              

                // Only the lerper's exact end value shows the real Result; until then the number
                // is held below it.
                if (numberlerper.CurrentValue == 1)
                {
                    SwingNetNow = true;
                    LerpingRollValue = Result;

                    if (COlourChangeDelay > 0)
                    {
                        COlourChangeDelay -= DeltaTime;
                        // COlourChangeDelay crosses zero only once, so this block runs at most
                        // once. Winners pass the delay without any colour change.
                        if (COlourChangeDelay <= 0 && !WillWin)
                        {
                            StartedCOlourChangeForLoser = true;

                            LayerTwoClr.SetAlpha(false, 0.3f, 1.0f, 0.0f);


                            simple.paragraph.linemaker.SetColours(true, 0.3f, Vector3.One, new Vector3(1f, 0f, 0f));
                            verticalbar.Bar.SetColours(true, 0.3f, Vector3.One, new Vector3(1f, 0f, 0f));

                        }
                    }
                    // Colour transitions are only advanced after the roll lands, which is the only
                    // place they are started.
                    LayerTwoClr.UpdateColours(DeltaTime);
                    simple.paragraph.linemaker.UpdateColours(DeltaTime);
                    verticalbar.Bar.UpdateColours(DeltaTime);
                }
                else
                {
                    // The counter follows the lerper: Result 40 at 0.5 gives 20.
                    LerpingRollValue = (int)(Result * numberlerper.CurrentValue);

                    // The counter never shows less than the luck base: with LuckBaseAsValue 15, a
                    // raw 8 is shown as 15.
                    if(LerpingRollValue < (int)LuckBaseAsValue)
                    {
                        LerpingRollValue = (int)LuckBaseAsValue;
                    }

                    // The final value is saved for the landing frame. A raw 40 before the end is
                    // shown as 39, and a Result of 0 stays 0.
                    if (LerpingRollValue == Result)
                    {
                        LerpingRollValue = Result - 1;
                        if (LerpingRollValue < 0)
                        {
                            LerpingRollValue = 0;
                        }
                    }
                }

                // A new pop starts each time the shown number changes, so the counter pulses with
                // every tick.
                if (LastHing != LerpingRollValue)
                {
                    
                    poplerp = new PopLerper(0, 1.5f, 1.0f, 0.4f, 0.2f, 0);
                }


                poplerp.OnUpdate(DeltaTime);
            }
        }

        /// <summary>
        /// Extra vertical shift from screen scaling. It is 0 when the two multipliers multiply to
        /// 1, and 20 when their product is 1.2.
        /// </summary>
        float GetExtraY()
        {
            
            return Galvovio.UltraWideSreenUpwardsMultiplier * Galvovio.ScreenRationReductionMultiplier.Y * 100 - 100;
        }

        /// <summary>
        /// Returns the bar bottom's Y: position plus half the bar length, minus the same screen
        /// shift DrawPowerBar applies. It uses the locations as last set, which DrawPowerBar
        /// overwrites each frame.
        /// </summary>
        public float GetBottomOfBar()
        {
            
            Vector2 OfsetFINAl = Location + this.verticalbar.Location + new Vector2(0,BARHeight * 0.5f);

            OfsetFINAl.Y -= GetExtraY();
            return OfsetFINAl.Y;
        }

        /// <summary>
        /// Full length in pixels for a bar whose power equals MaxValue; the constructor scales down
        /// from it.
        /// </summary>
        public float GetMaxBarLength()
        {
            return 300;
        }

        public void DrawPowerBar(Vector2 Offset, SpriteBatch DrawWithThis)
        {
            // Placement is reset on every draw: the bar sits half its frame width right of
            // Location, replacing the constructor's offsets.
            this.Location.X = 0;
            this.verticalbar.Location = new Vector2(verticalbar.FrameScale.X * 0.5f, 0);

            // Offset is a struct copy, so this shift applies to this draw only.
            Offset.Y -= GetExtraY();

            if(luckrenderer != null)
            {
                if (PlayerDir.PStats.thislanguage == GalvoVio.Localization.Language.English)
                {
                    // The luck label shows the base as a truncated whole percent, so 0.255 shows
                    // 25%. English uses its own font and scale.
                    TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(Localization.CommonTexts.BASELUCKPERCENTAGE) + " " + ((int)(LuckBase * 100)).ToString() + "%", 0.5f, new Vector2(-80, -5) + Offset, Color.Orange, 1, AssetContainer.ChevyRayRoundabout, DrawWithThis, true, true);
                }
                else
                {
                    TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(Localization.CommonTexts.BASELUCKPERCENTAGE) + " " + ((int)(LuckBase * 100)).ToString() + "%", 3f, new Vector2(-80, -5) + Offset, Color.Orange, 1, AssetContainer.springFont, DrawWithThis, true, true);
                }
               
            }

            verticalbar.DrawVerticalBar(Offset + this.Location, DrawWithThis);
            // The ball highlight copies the bar's current colour, so it turns red along with the
            // bar.
            powerball.BallHighLight.SetAllColours(verticalbar.Bar.fRed, verticalbar.Bar.fGreen, verticalbar.Bar.fBlue);
            // The second highlight layer stays hidden unless the luck band or the roll fill below
            // sets its alpha.
            powerball.BallHighLightLyer2.fAlpha = 0; 
            float TextSpeed = 3;
            float FontYOffset = 35;
            // Once the roll starts, the heading is swapped for Secondary, which may be empty.
            if (numberlerper != null)
            {
                NEWSHEAD = Secondary;
               
            }

            // English uses the ChevyRayRoundabout font with smaller text values, smaller still and
            // closer to the bar on the premium PC build. Other languages use springFont and a
            // fixed offset of 40.
            if (PlayerDir.PStats.thislanguage == GalvoVio.Localization.Language.English)
            {
                if(DebugFlags.IsPremiumPCVersion)
                {
                    TextSpeed = 0.3f;
                    FontYOffset = 20;
                }
                else
                {
                    TextSpeed = 0.6f;
                }
                TextFunctions.DrawTextWithDropShadow(NEWSHEAD, TextSpeed, Offset + Location + new Vector2(5, -FontYOffset * Galvovio.ScreenRatioUpwardsMultiplier.Y), simple.paragraph.linemaker.GetColour(), 1, AssetContainer.ChevyRayRoundabout, DrawWithThis, true);
            }
            else
            {
                FontYOffset = 40;
                if (DebugFlags.IsPremiumPCVersion)
                {
                    TextSpeed = 2;
                }
                else
                {
                    TextSpeed = 3;
                }

                TextFunctions.DrawTextWithDropShadow(NEWSHEAD, TextSpeed, Offset + Location + new Vector2(5, -FontYOffset * Galvovio.ScreenRatioUpwardsMultiplier.Y), simple.paragraph.linemaker.GetColour(), 1, AssetContainer.springFont, DrawWithThis,false);

            }

            // The luck band is drawn as an inner fill covering LuckBase of the bar. It is tinted
            // by LayerTwoClr, so it follows the loser's alpha change.
            if(luckrenderer != null)
            {
                powerball.BallHighLightLyer2.SetAllColours(LayerTwoClr.fRed, LayerTwoClr.fGreen, LayerTwoClr.fBlue);
                powerball.BallHighLightLyer2.fAlpha = LayerTwoClr.fAlpha;
                verticalbar.DrawExtraInner(Offset + Location, DrawWithThis, LayerTwoClr.GetColour(), LuckBase, LayerTwoClr.fAlpha);
            }


            if (numberlerper != null)
            {
                // The fill grows with the lerper toward Result's share of the bar and never drops
                // below the luck band. For example, Result 45 of 60 is 0.75, so at lerp 0.5 the
                // fill is 0.375, and with LuckBase 0.4 it shows 0.4.
                float ratio = (float)Result / (float)FullBarValue;
                verticalbar.DrawExtraInner(Offset + Location, DrawWithThis, LayerTwoClr.GetColour(), System.Math.Max(LuckBase,ratio * numberlerper.CurrentValue), LayerTwoClr.fAlpha);
                powerball.BallHighLightLyer2.SetAllColours(LayerTwoClr.fRed, LayerTwoClr.fGreen, LayerTwoClr.fBlue);
                powerball.BallHighLightLyer2.fAlpha = LayerTwoClr.fAlpha;
               
                Vector2 FirstPositionPass = new Vector2(0, 20 * Galvovio.ScreenRatioUpwardsMultiplier.Y);

                float HeightMOdder = -24;

                    
                // The counter text scales with the pop: 0.5 at rest and 1.0 at pop value 1.
                TextFunctions.DrawJustifiedText(LerpingRollValue.ToString(), 1 * ( 0.5f + poplerp.CurrentValue * 0.5f), FirstPositionPass + Offset + Location + new Vector2(330, HeightMOdder), simple.paragraph.linemaker.GetColour(), 1, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch05, false, false);
            }

            // The ball is nudged right, half as far on the premium PC build, where the ball is
            // thinner.
            float BallXOfset = 5;

            if(DebugFlags.IsPremiumPCVersion)
            {
                BallXOfset = 2.5f;
            }

            powerball.DrawPowerBall(Offset + Location + new Vector2(0, 0) + new Vector2(BallXOfset, 0));

           
        }
    }
}
