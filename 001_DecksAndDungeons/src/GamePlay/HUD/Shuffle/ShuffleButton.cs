/*
 * A HUD button the player taps to shuffle the deck. UpdateShuffleButton reports a press, the
 * caller decides what the press does, and DrawShuffleButton renders the sprite plus a hover copy.
 * A lerper slides the button on and off screen: it leaves when no shuffles remain and during exit.
 * The static WillAuto flag lets other code request a shuffle without a press. If
 * FeatureFlags.InGameShuffleBttonBlocked is set at construction, the button neither reports
 * presses nor draws.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.Information;
using DecksAndDungeons.GamePlay.Information.InfoGuy;
using DecksAndDungeons.PlayerDir;
using GalvoVio;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.GamePlay.HUD.Shuffle
{
    class ShuffleButton : GameObject
    {
        LerpHandler_Float lerper;
        GameObject MouseOver;
        bool Blocked;
        internal static bool WillAuto;
        bool IsForInfoManager;
        public ShuffleButton(Player player, bool _IsForInfoManager = false)
        {
            IsForInfoManager = _IsForInfoManager;
            MouseOver = new GameObject();
            DrawRect = new Rectangle(375, 52, 41, 41);
            MouseOver.DrawRect = new Rectangle(375, 94, 41, 41);
            // The alternate sprite pair is used when ADisab() is true, on the premium build, or
            // when FreeShuff's value is below 20.
            if (player.stats.ADisab() ||DebugFlags.IsPremiumPCVersion ||
                player.stats.FreeShuff.SmartGetValue(false, 10) < 20)
            {
                DrawRect = new Rectangle(142, 26, 41, 41);
                MouseOver.DrawRect = new Rectangle(100, 26, 41, 41);
            }
            MouseOver.SetDrawOriginToCentre();

            SetDrawOriginToCentre();
            scale = RenderMath.GetPixelSizeBestMatch(1.5f);
            if (DebugFlags.IsPremiumPCVersion)
            {
                scale = RenderMath.GetPixelSizeBestMatch(1f);
            }
            lerper = new LerpHandler_Float();

            // The info-manager copy keeps the lerper's default instead of starting hidden at -1.
            if (!IsForInfoManager)
            {
                lerper.SetLerp(true, -1, 0, 3, false);
            }
            // The default spot is x 830 and y 48 times scale. A notch on the right pulls the
            // button left by the notch width.
            vLocation = new Vector2(830, 48 * scale);

            if (GameFlags.HasNotch&&GameFlags.IsNotchRight)
            {
                vLocation.X -= GameFlags.NotchWidth;
            }

            if(DebugFlags.IsPremiumPCVersion && !IsForInfoManager)
            {
                // On the premium build the button sits right of the fourth card, offset by half
                // its width plus 10, at y 718, and slides in after 0.5 s. For example, width 41
                // gives (int)25.5 = 25, times scale.
                vLocation = new Vector2(CardHUD.CardHUDManager.XLocOfCard4 + scale* ((int)((DrawRect.Width+10) * 0.5f)), 718);
                    lerper.Delay = 0.5f;
            }
            
            Blocked = FeatureFlags.InGameShuffleBttonBlocked;
            if (!Blocked)
            {
                // The shuffle-deck advert funnel event is logged on creation unless ADisab() is
                // true or the mode is PVP or PVPTest.
                if (!player.stats.ADisab() && PlayerLiveStats.GameMode != GameType.PVP&& PlayerLiveStats.GameMode != GameType.PVPTest)
                {
                    AnnalyticsEvents.AdvertFunnel_ShuffleDeckShow(player);
                }
            }
        }
        public void RevertTheLerps()
        {
            if (lerper.TargetValue != 0)
            {
                lerper.SetLerp(false, 0, 0, 3);
            }
        }
        public void UpdateDuringExit(float DeltaTime)
        {
            if (lerper.TargetValue != -1)
            {
                lerper.SetLerp(false, 0, -1, 3);
            }
            lerper.UpdateLerpHandler(DeltaTime);
        }
        public bool UpdateShuffleButton(float DeltaTime, Player player)
        {
            if(Blocked)
            {
                return false;
            }
            lerper.UpdateLerpHandler(DeltaTime);
            // With no shuffles left the button slides off to -1 and ignores input. The
            // info-manager copy skips this check.
            if (player.livestats.ShufflesLeft <= 0 && !IsForInfoManager)
            {
                if (lerper.TargetValue != -1)
                {
                    lerper.SetLerp(false, 0, -1, 3);
                }
            }
            else
            {
                // Hover comes from the first touch point or the mouse. It lasts a single frame
                // because drawing clears it.
                MouseOver.bActive = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Height, DrawRect.Width, player.player.touchinput.MultiTouchTouchLocations[0]);
                MouseOver.bActive |= MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Height, DrawRect.Width, GalvoVio.Input.MouseStatus.MousePosition);

                // Input-map entry 36 counts as a press. A tap counts only when the first released
                // tap has X above 0 and lies on the button.
                if(player.inputmap.PressedThisFrame[36])
                {
                    return true;
                }
                else if (player.player.touchinput.ReleaseTapArray[0].X > 0 && MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Height, DrawRect.Width, player.player.touchinput.ReleaseTapArray[0]))
                {
                    return true;
                }
            }
            return false;
        }
        public void DrawShuffleButton(Vector2 Offset)
        {
            DrawShuffleButton(Offset, AssetContainer.pointspritebatch03);
        }
        public void DrawShuffleButton(Vector2 Offset, SpriteBatch spritebatch)
        {
            if(Blocked)
            {
                MouseOver.bActive = false;
                return;
            }
            // At Value -1 the normal build moves 300 up, away from its spot near the top. The
            // premium build moves 300 down from y 718.
            if (!DebugFlags.IsPremiumPCVersion)
            {
                Offset.Y += lerper.Value * 300;
            }
            else
            {
                Offset.Y += lerper.Value * -300;
            }
            Draw(spritebatch, AssetContainer.SpriteSheet, Offset);
            // The hover copy is placed over the button and drawn, then cleared, so it shows only
            // on frames where the update set it again.
            if(MouseOver.bActive)
            {
                MouseOver.scale = scale;
                MouseOver.vLocation = vLocation;
                MouseOver.Draw(spritebatch, AssetContainer.SpriteSheet, Offset);
                MouseOver.bActive = false;
            }
        }

    }
}
