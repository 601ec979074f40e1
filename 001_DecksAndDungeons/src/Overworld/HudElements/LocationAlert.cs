/*
 * Blinking HUD marker at tile (18, 10), tagged with the tutorial type it was created for. Update
 * cycles Timer through one-second periods and Draw shows the sprite only in each period's first
 * half.
 */
using DecksAndDungeons.GamePlay;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.Overworld.HudElements
{
    class LocationAlert : GameObject
    {
        float Timer;
        public TutorialType tutorialtype;
        public LocationAlert(TutorialType _tutorialtype)
        {
            tutorialtype = _tutorialtype;
            DrawRect = new Rectangle(0, 131, 9, 19);
            this.SetDrawOriginToCentre();
            // Pushes the origin 18 units off centre along X, so the marker sits beside the tile
            // point.
            DrawOrigin.X += 18f;
            vLocation = TileMath.GetTileToWorldSpace(new GalvoVio.Vector2Int(18, 10));
        }

        public void UpdateLocationAlert(Player player,float DeltaTime)
        {
            Timer += DeltaTime;
            if (Timer > 1f)
            {
                // Resetting to zero drops any overshoot; e.g. 0.98 + 0.05 gives 1.03, which
                // restarts at 0.
                Timer = 0f;
            }
        }

        public void DrawLocationAlert()
        {
            if(Timer < 0.5f)
            WorldOffsetDraw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet);
        }
    }
}
