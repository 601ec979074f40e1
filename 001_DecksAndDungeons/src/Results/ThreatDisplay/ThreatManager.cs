/*
 * Draws a framed progress bar that slides in from the right and then animates its fill. In skill
 * mode the fill runs from a starting to an ending skill value; in rogue tower mode it runs from
 * zero to the bar's tower progress target. ThreatManager owns the bar, the frame and a
 * question-mark button whose press is reported through PressedInfo, and LerpOff slides the panel
 * out to the left. TMarker draws one numbered tick on such a bar, dimmed once its index reaches
 * the given fill.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;


namespace DecksAndDungeons.Results.ThreatDisplay
{
    class ThreatManager
    {
        ThreatBar threatbar;
        float Delay;

        LerpHandler_Float lerper;
        float StartingSkill;
        float StartingPercentThrough;

        float EndingSkill;
        float EndingPercent;

        GenericUI.QuestionMarkButton questionbutton;

        GameObjectNineSlice FrameForWHoleThing;

        Vector2 Location;

        LerpHandler_Float PositionLerper;

        bool IsRogueTowerProgress;


        public ThreatManager(int _StartingSkill, float _StartingPercentThrough, int _EndingSkill, float _EndingPercent, bool _IsRogueTowerProgress)
        {
            IsRogueTowerProgress = _IsRogueTowerProgress;

            Location = new Vector2(512, 600);

            // Skill is packed as level × 1000 plus the progress value, and fullness divides by
            // 10000. Example: level 3 with 500 gives 3500 and a fill of 0.35.
            StartingSkill = _StartingSkill * 1000;
            StartingSkill += _StartingPercentThrough;

            EndingSkill = _EndingSkill * 1000;
            EndingSkill += _EndingPercent;

            
            
            threatbar = new ThreatBar(IsRogueTowerProgress);

            

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1, 3);

            threatbar.SetFullness(StartingSkill / 10000);

            // Premium PC with rogue mode replaces the bar with an empty one, aimed at full for the
            // tutorial or at the map seed's progress otherwise.
            if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode)
            {

                

                threatbar = new ThreatBar(IsRogueTowerProgress);
                threatbar.SetFullness(0);

                if (TutorialManager.WasTutorial == true)
                    threatbar.SetTArget(1.0f);
                else
                    threatbar.SetTArget(DecksAndDungeons.GamePlay.MapScreen.MapSeedData.GetProgress());
            }
            
            questionbutton = new GenericUI.QuestionMarkButton();
            questionbutton.vLocation.X = 350;

            PositionLerper = new LerpHandler_Float();
            // Value 1 draws the panel 1024 pixels right of Location; reaching 0 puts it in place.
            PositionLerper.SetLerp(true, 1, 0, 3);



            FrameForWHoleThing = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7);
            FrameForWHoleThing.scale = 2;

            

            questionbutton.vLocation.Y = -30;
        }

        public void LerpOff()
        {
            // Runs the position from 0 to -1 after 0.1 seconds, moving the panel up to 1024 pixels
            // to the left.
            PositionLerper.SetLerp(false, 0, -1, 3, true);
            PositionLerper.SetDelay(0.1f);
        }
        public void UpdateThreatManager(float DeltaTime, Player player, out bool PressedInfo)
        {
            PressedInfo = false;
            PositionLerper.UpdateLerpHandler(DeltaTime);

            // The fill animation waits until the panel has fully slid in.
            if (PositionLerper.Value == 0)
                lerper.UpdateLerpHandler(DeltaTime);

            float ScorePercent = (StartingSkill + ((EndingSkill - StartingSkill) * lerper.Value));

            if (IsRogueTowerProgress == true)
            {
                // Rogue mode ignores the skill values and scales the bar's target tower progress
                // by the lerp, which is already in fill units.
                ScorePercent = 0 + (lerper.Value * threatbar.TargetTowerProgress);

                threatbar.SetFullness((ScorePercent));
            }
            else
                threatbar.SetFullness((ScorePercent ) / 10000);
            
            // The info button is polled and drawn only in skill mode, so PressedInfo stays false
            // in rogue mode.
            if (IsRogueTowerProgress == false)
                PressedInfo = questionbutton.UpdateQuestionMarkButton(Location, player);
        }
        public void DrawThreatManager()
        {
            Vector2 draw = Location + new Vector2(PositionLerper.Value * 1024, 0);
             

            // The nine-slice frame is 850 wide and 130 tall scaled by the ultrawide multiplier,
            // and it sits 30 units above the bar.
            FrameForWHoleThing.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, draw + new Vector2(0, -30), new Vector2(850, 130 * Galvovio.UltraWideSreenUpwardsMultiplier));


            threatbar.DrawThreatBar(draw, AssetContainer.pointspritebatch03);

            if (IsRogueTowerProgress == false)
                questionbutton.DrawQuestionMarkButton(draw, 1);

        }
    }

    /// <summary>
    /// One vertical tick on a bar, placed at the right edge of its equal-width slot.
    /// </summary>
    class TMarker : GameObject
    {
        Vector2 VSCale;

        int INDEX;

        Vector2 TextOffset;
        public TMarker(int _INDEX, float WidthOfWholeInner, float HeightOfBar, float TotalEnties)
        {
            INDEX = _INDEX;
            DrawRect = Game1.WhitePixelRect;
            SetDrawOriginToCentre();

            float FullWidth = WidthOfWholeInner;
            vLocation.X -= FullWidth * 0.5f;

            // Example: an inner width of 800 and 10 entries give slots of 80; marker 0 sits at
            // -320 from centre and marker 9 at +400, the bar's right end.
            float WIdthOfEachMarker = FullWidth / TotalEnties;

            vLocation.X += (WIdthOfEachMarker* (INDEX+1));

            float Border = 7;


            // The tick is 2 wide and 7 taller than the bar, raised by half the border.
            VSCale = new Vector2(2, HeightOfBar + Border);

            vLocation.Y -= Border *0.5f;

            TextOffset.Y = HeightOfBar * -0.5f;
            TextOffset.Y -= Border * 0.5f;

            TextOffset.Y -= 6;
        }
        
        
        public void DrawTMarker(Vector2 Offset, SpriteBatch spritebatch, float Fullness)
        {
            float alpha = 1;

            // Fullness is counted in markers: at 3.5, markers 0 to 3 draw fully and marker 4
            // onward at 30% alpha.
            if (INDEX >= Fullness)
                alpha = 0.3f;

            float Colour = 0.1f;

            SetAllColours(0.5f + Colour, 0.2f + Colour, 0.05f + Colour);
            Draw(spritebatch, AssetContainer.SpriteSheet, Offset, VSCale, fAlpha * alpha);

            TextOffset = new Vector2(-7, -44);

            string GateString = (INDEX + 1).ToString();

            // Labels show the one-based index, or a question mark during the tutorial, and index 9
            // always shows M.
            if (TutorialManager.WasTutorial == true)
                GateString = "?";
            else
                GateString = (INDEX + 1).ToString();

            if (INDEX == 9)
                GateString = "M";

            TextFunctions.DrawTextWithDropShadow(GateString, 
                    3, Offset + vLocation + TextOffset, Color.White, fAlpha * alpha, AssetContainer.springFont, spritebatch, false);
        }
    }
}
