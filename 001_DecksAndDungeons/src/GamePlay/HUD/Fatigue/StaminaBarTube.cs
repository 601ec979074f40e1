/*
 * Draws the stamina test tube: its glass frame, coloured goo whose height follows fullness, an
 * animated bubbling top, rising bubbles and the energy tick marks. UpdateStaminaBarTube sizes the
 * goo and sets its colours, and DrawStaminaBarTube then places the bubbling top using the goo's
 * current origin, so an update should come before each draw. A flag on the goo lets the tube flash
 * red when stamina drops low.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;

using DecksAndDungeons.GamePlay;
namespace DecksAndDungeons.GamePlay.HUD.Fatigue

{
    class StaminaBarTube : GameObject
    {
        TestTubeBublingTop top;
        TestGoo testgoo;

        DecksAndDungeons.GamePlay.HUD.Fatigue.Movement.MovementMarkers movementmarkers;

        Bubbles bubbles;

        public StaminaBarTube(float _Scale, bool _Rng)
        {
            Rng = _Rng;
            // The ultra-wide multiplier is applied once here, so the goo, top, bubbles and markers
            // all share the adjusted scale.
            _Scale *= Galvovio.UltraWideSreenDownardsMultiplier;

            movementmarkers = new  Movement.MovementMarkers(_Scale);

            scale = _Scale;

            testgoo = new TestGoo(scale,_Rng);

            top = new TestTubeBublingTop(scale); 
            DrawRect = new Rectangle(959  ,239  ,65  ,304);
            DrawOrigin = new Vector2(50, 281);

            bubbles = new Bubbles(scale);
        }


        bool Rng;
        public void SetNewStamina(int StamLeft)
        {
            testgoo.SetNewStamina(StamLeft);
        }

        public void UpdateStaminaBarTube(float DeltaTime, float Fullness, int StamLeft)
        {
            top.UpdateTestTubeBublingTop(DeltaTime);
            testgoo.UpdateTestGoo(Fullness, StamLeft, DeltaTime);
            bubbles.UpdateBubbles(DeltaTime, Fullness);

            

            // TestGoo.SetNewStamina raises IsRED when stamina falls below 6. The tube starts its
            // own red-to-white colour change and clears the flag so the change starts only once
            // per call.
            if (testgoo.IsRED)
            {
                SetColours(false, 0.5f, new Vector3(1, 0, 0), new Vector3(1, 1, 1));
                testgoo.IsRED = false;
            }

            UpdateColours(DeltaTime);

            
        }

        public void DrawStaminaBarTube()
        {
            Draw(AssetContainer.pointspritebatch03 , AssetContainer.CardSheet);
            testgoo.DrawTEstGoo(vLocation);
            bubbles.DrawBubbles(vLocation);
            //pull the top with the goo.
            top.DrawOrigin.Y = testgoo.DrawOrigin.Y;
            // Adding the bubbling top's own 8 pixel sprite height puts its bottom edge on the goo
            // surface instead of its top.
            top.DrawOrigin.Y += 8 * 1f;

            top.DrawTestTubeBublingTop(vLocation);


            movementmarkers.DrawMovementMarkers(vLocation);
        }
    }

    class TestGoo : GameObject 
    {
        public bool IsRED;

        public TestGoo(float _scale, bool _Rng)
        {
            IsRED = false;

            scale = _scale;

            DrawRect = new Rectangle(932  ,239  ,15 ,247 );

            SetDrawOriginToPoint(DrawOriginPosition.Bottom);

            // RNG tubes tint the goo with red and blue at 1 and green at 0.
            if (_Rng)
            {
                SetAllColours(new Vector3(1, 0, 1 ));
            }
        }

        public void SetNewStamina(int StamLeft)
        {
            if (StamLeft < 6)
            {
                IsRED = true;
                SetColours(false, 0.5f, new Vector3(1, 0, 0), Vector3.One);
            }
        }

        public void UpdateTestGoo(float FullNess ,int StamLeft, float DeltaTime)
        {
            // Fullness is taken as a fraction of the 247 pixel goo sprite. For example, 0.5 gives
            // a height of 123 and a source Y of 363, so the sprite is cut from the top. The origin
            // at its bottom keeps the goo anchored to the tube floor.
            FullNess *= 247;

            DrawRect.Height = (int)FullNess;
            DrawRect.Y = 239 + (247 - DrawRect.Height);

            DrawOrigin.Y = DrawRect.Height;


            // Below 6 stamina the goo keeps cycling between red and white at a rate tied to the
            // remaining stamina. Otherwise it is set back toward white once, when its blue target
            // is not already 1.
            if (StamLeft < 6)
            {
                ColourCycle(StamLeft * 0.5f, 1, 0, 0, 1, 1, 1);
            }
            else
            {
                if(fTargetBlue  != 1)
                {
                    SetColours(true, 0.5f, Vector3.One, Vector3.One);

                }  
            }

            UpdateColours(DeltaTime);
        }

        public void DrawTEstGoo(Vector2 Offset)
        {
             
            Draw(AssetContainer.pointspritebatch03,AssetContainer.CardSheet,Offset );
            
        }
        
    }

    class TestTubeBublingTop : AnimatedGameObject
    {
    
        public TestTubeBublingTop (float _scale) 
        {
            scale = _scale;


            DrawRect = new Rectangle(467  ,0  ,15  ,8 );

            // The top is anchored at its bottom edge so that the origin set from the goo places it
            // on the goo's surface.
            SetUpSimpleAnimation(6, 0.15f, 1);
            SetDrawOriginToPoint(DrawOriginPosition.Bottom);

        }

        public void UpdateTestTubeBublingTop(float DeltaTime)
        {
            UpdateAnimation(DeltaTime);
        }

        public void DrawTestTubeBublingTop(Vector2 Offset)
        {
           Draw(AssetContainer.pointspritebatch03, AssetContainer.CardSheet , Offset);
        }
        
    }

}
