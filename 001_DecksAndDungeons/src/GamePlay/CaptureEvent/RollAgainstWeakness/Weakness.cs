/*
 * Runs a single roll against a creature's alertness: a 0-100 bar filled to the alertness, a roll
 * button, and a fill that sweeps from the safety base up to the capture roll. The panel slides in,
 * its text animates once it has arrived, and the Roll button responds once its own slide is done.
 * Pressing Roll starts the sweep. When the sweep ends, the result text and blackout tint change
 * and the button returns as Continue; pressing that slides everything off. UpdateWeakness reports
 * these moments through its out flags, and DrawWeakness reads the same lerp values.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using Localization = GalvoVio.Localization;

namespace DecksAndDungeons.GamePlay.CaptureEvent.RollAgainstWeakness
{
    class Weakness
    {
        LuckRender luckreder;
        GenericUI.VerticalBar verticalbar;
        LerpHandler_Float lerper;
        GenericUI.SimpleTextHandler simpletext;
        TextButton Roll;
        bool IsRolling;
        LerpHandler_Float rollbuttonlerper;
        GalvoVio.Lerp.SinLerper senlerper;
        float TargetLerper;
        float OriginalFullness;
        GameObject VLRR;
        Vector3 BlueBarClr;

        int _MonsterAletness;
        bool WaitingToExit;
        bool Exiting;
        bool SwitchedText;
        string MonsterName;
        public bool WillWin;
        float Safety;
        /// <summary>
        /// Values are on a 0-100 scale. WillWin needs CaptureRoll strictly above MonsterHealth, so
        /// a tie loses.
        /// </summary>
        public Weakness(int MonsterHealth, int CaptureRoll, string _MonsterName, float _Safety)
        {
            Safety = _Safety;
            WillWin = MonsterHealth < CaptureRoll;
            MonsterName = _MonsterName;
            _MonsterAletness = MonsterHealth;
            VLRR = new GameObject();
            VLRR.SetAllColours(new Vector3(0.7f, 0.2f, 0.2f));

            float VEritcalBarWidthFactor = 48;

            if (DebugFlags.IsPremiumPCVersion)
            {
                VEritcalBarWidthFactor *= 0.5f;
            }

            verticalbar = new GenericUI.VerticalBar(100, new Vector2(VEritcalBarWidthFactor, 300),true);
            verticalbar.Bar.SetAllColours(new Vector3(0.2f, 0.2f, 0.8f));
            verticalbar.ForceFullness(MonsterHealth);
            // Alertness as a fraction of the bar; for example, 60 gives 0.6, the mark the sweep
            // must pass to turn green.
            OriginalFullness = (float)MonsterHealth/100f;
            // DrawWeakness sets the location to (512, 500) every frame, so this placement is not
            // what gets drawn.
            verticalbar.Location = new Vector2(746, 400);
            lerper = new LerpHandler_Float();
            // The panel lerp runs between 1 and 0, and drawing multiplies it by 1024, so 1 places
            // the panel 1024 pixels away.
            lerper.SetLerp(true, 1f, 0, 3);


            senlerper = new GalvoVio.Lerp.SinLerper();
            senlerper.SetLerp(SinCurveType.HalfSqrt, 0.6f, 0, 1.0f);


            string SText = string.Format(GalvoVio.Localization.Localization.GetText(Localization.CommonTexts.MonsterAlertness), MonsterHealth);

            if(DebugFlags.IsPremiumPCVersion && PlayerDir.PStats.thislanguage == GalvoVio.Localization.Language.English)
            {
                simpletext = new SimpleTextHandler(SText.ToUpper(), AssetContainer.ChevyRayRoundabout, true, 0.9f, .5f );
            }
            else
            {
                simpletext = new SimpleTextHandler(SText, true, 0.9f, 3);
            }
            
            simpletext.paragraph.linemaker.SetAllColours(ColourData.Gold);
            simpletext.Location = new Vector2(512, 100);

            lerper.SetDelay(0.3f);


            Roll = new TextButton(Localization.Localization.GetText(Localization.CommonTexts.ROLLDICE), 150);
            Roll.vLocation = new Vector2(512, 660);
            Roll.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), false);
            rollbuttonlerper = new LerpHandler_Float();
            rollbuttonlerper.SetLerp(true, 1, 0, 3);
            rollbuttonlerper.SetDelay(0.6f);

            // Capture roll as a fraction, where the sweep ends; for example, 75 gives 0.75.
            TargetLerper = (float)CaptureRoll / 100;

            BlueBarClr = new Vector3(0.1f, 0.1f, 0.8f);
            verticalbar.Bar.SetAllColours(BlueBarClr);


            // LuckRender gets the safety already scaled by alertness, the same value stored in
            // Safety just below.
            if(Safety > 0)
            {
                luckreder = new LuckRender(300, Safety * ((float)MonsterHealth * 0.01f), true);
            }
           
            // Safety becomes a bar fraction: a safety of 0.5 against alertness 60 gives 0.3. That
            // is where the sweep starts and how much of the bar the luck band covers.
            Safety = Safety * ((float)MonsterHealth * 0.01f);

        }


        public void UpdateWeakness(float DeltaTime,Player player,out bool StartedExit,BlackOut blackout,out bool Won, out bool RollDone)
        {
            RollDone = false;
            lerper.UpdateLerpHandler(DeltaTime);

            
           


            Won = false;
            StartedExit = false;

            // The text only animates once the panel is fully in, and it runs at four times the
            // frame time.
            if (lerper.Value == 0)
            {
                simpletext.UpdateSimpleTextHandler(DeltaTime * 4);
                
            }

            this.rollbuttonlerper.UpdateLerpHandler(DeltaTime);



            if (!this.IsRolling)
            {
                // Roll only responds after the button has slid all the way in.
                if (this.rollbuttonlerper.Value == 0 && Roll.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0.0f))
                {
                    Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.RollDice, 0, 1, 0.0f);

                    // The button slides off, and IsRolling stays set for the rest of this
                    // instance's life.
                    this.rollbuttonlerper.SetLerp(false, 0, 1, 3, true);
                    IsRolling = true;
                }
            }
            else
            {
                senlerper.UpdateSinLerper(DeltaTime);

                // SwitchedText makes this block run once, on the frame the sweep ends. Won and
                // RollDone are true only on that frame; the outcome itself comes from WillWin.
                if (senlerper.CurrentValue == 1.0f && SwitchedText == false)
                {
                    Won = true;
                    RollDone = true;
                    SwitchedText = true;
                    blackout.SetColours(true, 0.3f, Vector3.Zero, new Vector3(0.1f, 0.4f, 0.1f));
                    string STExT = string.Format(Localization.Localization.GetText(Localization.CommonTexts.MonsterAlertnessEnemyStaggered), MonsterName);

                    // A losing roll replaces the green tint with red and uses the not-staggered
                    // text.
                    if (!this.WillWin)
                    {
                        blackout.SetColours(true, 0.3f, Vector3.Zero, new Vector3(0.4f, 0.1f, .1f));
                        STExT = string.Format(Localization.Localization.GetText(Localization.CommonTexts.MonsterAlertnessEnemyNotStaggered), MonsterName);

                    }

                    if (DebugFlags.IsPremiumPCVersion && PlayerDir.PStats.thislanguage == GalvoVio.Localization.Language.English)
                    {
                        simpletext = new SimpleTextHandler(STExT.ToUpper(), AssetContainer.ChevyRayRoundabout, true, 0.8f, .6f);
                    }
                    else
                    {
                        simpletext = new SimpleTextHandler(STExT, true, 0.8f, 4);
                    }
                    simpletext.paragraph.linemaker.SetAllColours(ColourData.Gold);
                    simpletext.Location = new Vector2(512, 100);
                }

                // After the sweep ends and the button has fully left, it is renamed Continue and
                // slides back in; WaitingToExit keeps this to a single time.
                if (senlerper.CurrentValue == 1.0f && rollbuttonlerper.Value == 1f && !WaitingToExit)
                {
                    rollbuttonlerper.SetLerp(false, 0, 0, 3, true);
                    Roll.SetText(Localization.Localization.GetText(Localization.CommonTexts.Continue));
                    WaitingToExit = true;
                }

                if(WaitingToExit)
                {
                    // Continue only responds once the button is back in place, and Exiting blocks
                    // a second press.
                    if(rollbuttonlerper.Value == 0f && !Exiting)
                    {
                        if(Roll.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0.0f))
                        {
                            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne, 0, 1, 0.0f);

                            StartedExit = true;
                            Exiting = true;
                            rollbuttonlerper.SetLerp(false, 0, 1, 3, true);
                            // The button and the panel both slide off; StartedExit is true on this
                            // frame only.
                            lerper.SetLerp(false, 0f, 1f, 3, true);

                        }
                    }
                }


                
            }

            VLRR.UpdateColours(DeltaTime);
        }

        public void DrawWeakness()
        {

            // The sweep runs from Safety to TargetLerper. With Safety 0.3, target 0.75 and lerp
            // 0.5, it gives 0.3 + 0.45 * 0.5 = 0.525.
            float ProccessedLerpValue = (TargetLerper - Safety) * senlerper.CurrentValue;
            ProccessedLerpValue += Safety;

            simpletext.DrawSimpleTextHandler(new Vector2(0, lerper.Value * -1024), 1, AssetContainer.pointspritebatch05);
            // Once the sweep passes the alertness mark, the fill starts turning green. Checking
            // the target green keeps the transition from restarting each frame.
            if (IsRolling && ProccessedLerpValue > OriginalFullness)
            {
                if(VLRR.fTargetGreen < 0.8f)
                {
                    VLRR.SetColours(true, 0.2f, Vector3.Zero, new Vector3(0.1f, 0.8f, 0.1f));
                }
                
            }

            verticalbar.Bar.fAlpha = 1;
            verticalbar.Location = new Vector2(512,500);
            verticalbar.DrawVerticalBar(new Vector2(lerper.Value * 1024f, 0), AssetContainer.pointspritebatch05);
            if (luckreder != null)
            {
                // The luck band covers Safety of the bar, and its label is offset by 300 * Safety
                // - 150 in X, so 0.3 gives -60.
                verticalbar.DrawExtraInner(new Vector2(lerper.Value * 1024f, 0), AssetContainer.pointspritebatch05, Color.Orange, Safety, 1);

                if(PlayerDir.PStats.thislanguage == GalvoVio.Localization.Language.English)
                {
                    TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(Localization.CommonTexts.BASELUCKPERCENTAGE), 0.5f,
                    new Vector2(lerper.Value * 1024f, 0) +
                    verticalbar.Location +
                    new Vector2(300 * Safety, 30) + new Vector2(-150,0), Color.Orange, 1, AssetContainer.ChevyRayRoundabout, AssetContainer.pointspritebatch05, false, true, true);
                }
                else
                {
                    TextFunctions.DrawTextWithDropShadow(Localization.Localization.GetText(Localization.CommonTexts.BASELUCKPERCENTAGE), 2f,
                    new Vector2(lerper.Value * 1024f, 0) +
                    verticalbar.Location +
                    new Vector2(300 * Safety, 30) + new Vector2(-150, 0), Color.Orange, 1, AssetContainer.springFont, AssetContainer.pointspritebatch05, false, true,false);
                }
                

            }
            if (IsRolling)
            {
                verticalbar.Bar.fAlpha = 0.5f;
                // The bar is dimmed to half alpha under the sweep fill, and the fill never shows
                // less than the luck band.
                verticalbar.DrawExtraInner(new Vector2(lerper.Value * 1024f, 0), AssetContainer.pointspritebatch05, VLRR.GetColour(),System.Math.Max(Safety, ProccessedLerpValue), 1);
            }
            // The button is drawn 768 pixels down at lerp value 1 and in place at 0.
            Roll.DrawTextButton(new Vector2(0, rollbuttonlerper.Value * 768), AssetContainer.pointspritebatch05, 1.0f);
        }
    }
}
