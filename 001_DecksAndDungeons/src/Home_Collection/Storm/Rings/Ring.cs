/*
 * A single glowing rune ring from the storm sequence. RingIndex 0 to 5 picks a sprite region, a
 * matching glow region and a spin speed. A delayed alpha fade-in is set up in the constructor, and
 * UpdateRing advances colours and rotation each frame. DrawRing draws a pink-tinted glow copy
 * first and the ring over it, both at the given world location.
 */
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Home_Collection.Storm.Rings
{
    class Ring : GameObject
    {
        float Speed;

        GameObject FullGlow;
        public Ring(int RingIndex, float Delay,bool _IsForTowerReveal)
        {
           FullGlow=new GameObject();

            // Index 0 keeps Speed at 0 and does not spin. Indices 1, 3 and 5 turn at +0.2 and
            // indices 2 and 4 at -0.2 per unit of DeltaTime, so neighbouring rings counter-rotate.
            // Any other index leaves both regions unset.
            switch (RingIndex)
            {
                case 0:
                    DrawRect = new Microsoft.Xna.Framework.Rectangle(621, 25, 17, 24);
                    FullGlow.DrawRect= new Microsoft.Xna.Framework.Rectangle(621, 0, 17, 24);
                    break;
                case 1:
                    Speed = 0.2f;
                    DrawRect = new Microsoft.Xna.Framework.Rectangle(549, 190, 35, 34);
                    FullGlow.DrawRect= new Microsoft.Xna.Framework.Rectangle(513, 190, 35, 34);
                    break;
                case 2:
                    Speed = -0.2f;
                    DrawRect = new Microsoft.Xna.Framework.Rectangle(544, 62, 48, 47);
                    FullGlow.DrawRect= new Microsoft.Xna.Framework.Rectangle(495, 62, 48, 47);
                    break;
                case 3:
                    Speed = 0.2f;
                    DrawRect = new Microsoft.Xna.Framework.Rectangle(558, 0, 62, 61);
                    FullGlow.DrawRect= new Microsoft.Xna.Framework.Rectangle(495, 0, 62, 61);
                    break;
                case 4:
                    Speed =-0.2f;
                    DrawRect = new Microsoft.Xna.Framework.Rectangle(1240, 418, 102, 101);
                    FullGlow.DrawRect=new Microsoft.Xna.Framework.Rectangle(1137, 418, 102, 101);
                    break;
                case 5:
                    Speed = 0.2f;
                    DrawRect = new Microsoft.Xna.Framework.Rectangle(360,0,134,133);
                    FullGlow.DrawRect= new Microsoft.Xna.Framework.Rectangle(225, 0, 134, 133);
                    break;
            }

            FullGlow.SetDrawOriginToCentre();

            SetDrawOriginToCentre();

            FullGlow.scale = 0.5f;
            // The glow gets colour values 1, 0, 0.6. Its alpha is not set here, because DrawRing
            // copies the ring's alpha onto it on every draw.
            FullGlow.SetAllColours(1f, 0f, 0.6f);
            scale = 0.5f;
            // The alpha animation is set up with 0.3, 0 and 1, and starts only after the colour
            // delay set below.
            SetAlpha(false, 0.3f, 0f, 1f);

            // A tower reveal shortens the stagger to a fifth. For example, ring 3's delay of 1.8
            // becomes 0.36.
            if(_IsForTowerReveal)
                Delay *= 0.2f;
            SetColourDelay(Delay);
        }

        public void UpdateRing(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            Rotation += Speed * DeltaTime;
        }
        public void DrawRing(Vector2 LocationInWorldSpace,float ScaleMult)
        {
            // Scale is rebuilt from 0.5 on every draw, so ScaleMult does not build up across
            // frames. A ScaleMult of 5 gives a scale of 2.5.
            scale = 0.5f * ScaleMult;

           FullGlow.scale = scale;
            FullGlow.fAlpha = fAlpha;
            FullGlow.vLocation = LocationInWorldSpace;
            FullGlow.Rotation = Rotation;
         // The glow is drawn before the ring in the same batch, and it copies the ring's alpha,
         // location and rotation so the two stay aligned.
         FullGlow.WorldOffsetDraw(AssetContainer.pointBlendBatch02, AssetContainer.Interiors);

            vLocation = LocationInWorldSpace;
            WorldOffsetDraw(AssetContainer.pointBlendBatch02, AssetContainer.Interiors);
        }
    }
}
