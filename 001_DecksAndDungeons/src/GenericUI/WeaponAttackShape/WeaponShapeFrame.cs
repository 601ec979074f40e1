/*
 * One cell of a weapon attack-shape grid: a square drawn from the white pixel, blue for the
 * player's cell and red for attacked cells. Once marked as attacked, each update feeds the cycle
 * value into two colour channels, so the cell pulses toward white. The draw places the cell on a
 * 20-pixel grid.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.GenericUI.WeaponAttackShape
{
    class WeaponShapeFrame:GameObject
    {
        bool FlashRed = false;
        bool IsPlayer = false;
        public WeaponShapeFrame(int XInidex, int YINdex)
        {
            DrawRect = Game1.WhitePixelRect;
            SetDrawOriginToCentre();
            scale = 15;
        }
        public void SetPlayerLocation()
        {
            SetAllColours(0, 0, 1);
            IsPlayer = true;
        }
        public void SetAttack()
        {
            if (!IsPlayer)
            {
                SetAllColours(1, 0, 0);
            }
            FlashRed = true;
        }
        public void UpdateWeaponShapeFrame(float CycleTime)
        {
            // The player cell keeps blue at 1 and cycles red and green; other cells keep red and
            // cycle green and blue. A CycleTime of 0 gives the pure colour and 1 gives white.
            if (FlashRed)
            {
                fGreen = CycleTime;
                if(IsPlayer)
                {
                    fRed = CycleTime;
                }
                else
                {
                    fBlue = CycleTime;
                }
            }
        }
        public void DrawWeaponShapeFrame(int X, int Y, Vector2 Offset, float ScaleMult, SpriteBatch spritebatch)
        {
            // For example, X 2, Y 1 and ScaleMult 1 put the cell at (40, 20 times the vertical
            // screen ratio).
            vLocation = new Vector2(X * 20 , Y*20*Galvovio.ScreenRatioUpwardsMultiplier.Y) * ScaleMult;
            Draw(spritebatch, AssetContainer.SpriteSheet, Offset, scale* ScaleMult, fAlpha);
        }

    }
}
