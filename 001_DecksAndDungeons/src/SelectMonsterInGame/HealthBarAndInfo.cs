/*
 * Draws a 70 by 10 green bar showing a pet's fraction of HP, 40 units (scaled by the screen ratio)
 * below the given point.
 */
using DecksAndDungeons.Characters;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.SelectMonsterInGame
{
    class HealthBarAndInfo
    {
        UIBar bar;

        public HealthBarAndInfo(CharacterType character, int MaxHealth, int CurrentHP)
        {
            bar = new UIBar(new Vector2(70,10), 2, Game1.WhitePixelRect);
            // Float division, e.g. 30 of 120 HP fills 0.25.
            bar.SetFullness((float)CurrentHP / (float)MaxHealth);
            bar.SetUpGreenBar();
        }

        public void DrawHealthBarAndInfo(Vector2 Location)
        {
            bar.DrawUI_Bar(AssetContainer.pointspritebatch03, Location + new Vector2(0,40 * Galvovio.ScreenRatioUpwardsMultiplier.Y), AssetContainer.SpriteSheet);
        }
    }
}
