/*
 * Draws one HUD status icon from the shared sprite sheet, with the sprite chosen by status and
 * immunity. The icon slides into place as its lerp runs from -1 to 0, and UpdateStatusIcon reports
 * a tap once it has settled.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.StatusEffect
{
    class StatusIcon : GameObject
    {
        LerpHandler_Float lerper;
        public bool IsImmune;
        public MainStatus mainstatus;
        /// <summary>
        /// Immune icons use the neighbouring sprite. A status outside the three cases keeps the
        /// default DrawRect. With WillLerp false the lerp is never set.
        /// </summary>
        public StatusIcon(MainStatus statustype, int ThisIndex, bool _IsImmune = false, bool WillLerp = true)
        {
            IsImmune = _IsImmune;
            mainstatus = statustype;
            switch (statustype)
            {
                case MainStatus.Mould:
                    DrawRect = new Rectangle(800, 547, 30, 30);

                    if (IsImmune)
                    {
                        DrawRect = new Rectangle(769, 547, 30, 30);
                    }

                    break;
                case MainStatus.Fire:
                    DrawRect = new Rectangle(962, 286, 30, 30);

                    if (IsImmune)
                    {
                        DrawRect = new Rectangle(993, 286, 30, 30);
                    }

                    break;
                case MainStatus.Ice:
                    DrawRect = new Rectangle(57, 211, 30, 30);

                    if (IsImmune)
                    {
                        DrawRect = new Rectangle(26, 211, 30, 30);
                    }
                    break;
            }

            scale = 1;
            lerper = new LerpHandler_Float();
            if (WillLerp)
            {
                lerper.SetLerp(true, -1, 0, 3, false);
            }
            SetDrawOriginToCentre();
            // Every icon is centred on (220,35) until WorldDrawStatusIcon moves it.
            vLocation = new Vector2(220, 35);
        }

        public void DoDamageRenderEffect()
        {
            SetPrimaryColours(1, new Vector3(1, 0, 0));
        }
        /// <summary>
        /// Returns true only when the lerp is exactly 0 and this frame's first tap (X above 0)
        /// lands inside the scaled rectangle.
        /// </summary>
        public bool UpdateStatusIcon(float DeltaTime, Player player)
        {
            UpdateColours(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);

            if (lerper.Value == 0)
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
                    if (MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]))
                    {
                        return true;
                    }

            return false;
        }

        public void DrawStatusIcon()
        {

            // The vertical offset is the lerp value times 400: -400 at the start, and 0 once the
            // icon is in place.
            Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, new Vector2(0, (lerper.Value * 400)));
        }

        /// <summary>
        /// The new location is kept, so later tap checks use it.
        /// </summary>
        public void WorldDrawStatusIcon(Vector2 Loc, SpriteBatch spritebatch)
        {
            vLocation = Loc;
            WorldOffsetDraw(spritebatch, AssetContainer.SpriteSheet);
        }
    }

}
