/*
 * A button that asks to switch monsters. It slides up into place, dims when it cannot be pressed,
 * and reports a tap once it has settled.
 */
using DecksAndDungeons.PlayerDir;
using GalvoVio;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.GamePlay.HUD.SwitchMonster
{
    class SwitchMonsterButton : GameObject
    {
        private LerpHandler_Float lerper;
        public SwitchMonsterButton()
        {
            DrawRect = new Rectangle(668, 143, 41, 41);
            SetDrawOriginToCentre();
            scale = 2;
            vLocation = new Vector2(170, 650);
            lerper = new LerpHandler_Float();
            // Starts at 1 and eases to 0 after a 1 s delay. Drawing shifts it down by Value times
            // 400, so it rises from 400 units below its resting y of 650.
            lerper.SetLerp(true, 1, 0, 3, false);
            lerper.SetDelay(1);
        }
        public bool UpdateSwitchMonsterButton(Player player, float DeltaTime, bool CanBePressed)
        {
            // Alpha 0.2 marks the button as unavailable; it still draws and slides.
            if (!CanBePressed)
            {
                fAlpha = 0.2f;
            }
            else
            {
                fAlpha = 1;
            }
            lerper.UpdateLerpHandler(DeltaTime);
            // Accepts taps only when it can be pressed and is fully in place (Value 0). X > 0
            // filters out the empty tap slot.
            return CanBePressed && lerper.Value == 0 && player.player.touchinput.MultiTouchTapArray[0].X > 0 && MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Height, DrawRect.Width, player.player.touchinput.MultiTouchTapArray[0]);
        }

        public void DrawSwitchMonsterButton(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch03, AssetContainer.CardSheet, Offset + new Vector2(0, lerper.Value * 400));
        }

    }
}
