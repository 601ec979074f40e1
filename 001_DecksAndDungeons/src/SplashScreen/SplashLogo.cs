/*
 * Draws the splash logo from the shared sprite sheet region (5, 0, 53, 14), tinted black, with
 * scale 10, centred on half the reference resolution and moved 6 units right.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using GalvoVio;

namespace DecksAndDungeons.SplashScreen
{
    class SplashLogo : GameObject
    {
        public SplashLogo() : base()
        {
            
            this.DrawRect = new Rectangle(5, 0, 53, 14);
            SetAllColours(0, 0, 0);
            this.scale = (10);
            this.vLocation = GalvoVio.Galvovio.ReferenceScreenRes * 0.5f;
            this.vLocation.X += 6;
            SetDrawOriginToCentre();
        }

        public void DrawSplashLogo()
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
        }
    }
}
