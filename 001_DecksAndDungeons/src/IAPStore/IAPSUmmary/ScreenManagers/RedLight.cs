/*
 * Draws a small indicator sprite at 1.5 scale. A non-flashing light is greyed to 0.4. A flashing
 * one adds a 1.4-times-larger copy on frames when the shared FlashingAlpha.Medium alpha is above
 * 0.4.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Objects;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
    class RedLight : GameObject
    {
        private bool IsFlashing;
        public RedLight(bool _IsFlashing)
        {
            IsFlashing = _IsFlashing;
            DrawRect = new Rectangle(10, 131, 16, 16);
            SetDrawOriginToCentre();
            scale = 1.5f;

            if (!IsFlashing)
            {
                SetAllColours(0.4f, 0.4f, 0.4f);
            }
        }

        public void DrawRedLight(Vector2 Offset, bool UseTopBatch = false)
        {

            // UseTopBatch puts both the base and the glow on pointspritebatch05. Otherwise the
            // base goes to pointspritebatch03 and the glow to the blend batch pointBlendBatch04.
            if(UseTopBatch)
            {
                Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset);

                if (IsFlashing && FlashingAlpha.Medium.fAlpha > 0.4f)
                {
                    Draw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet, Offset, scale * 1.4f, 0.8f);
                }
            }
            else
            {
                Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset);

                if (IsFlashing && FlashingAlpha.Medium.fAlpha > 0.4f)
                {
                    Draw(AssetContainer.pointBlendBatch04, AssetContainer.SpriteSheet, Offset, scale * 1.4f);
                }
            }
        }
    }
}
