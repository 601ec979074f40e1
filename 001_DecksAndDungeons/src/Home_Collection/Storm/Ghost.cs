/*
 * Shows a ghost in the home scene. It fades in using a delayed sine lerper whose value is its
 * alpha, starts a song the first time it becomes visible, and plays a four-frame animation. While
 * the AuctionWorld's LightningWorld has alpha, the plain ghost cross-fades into a lightning-lit
 * sprite over a shadow. Leave reverses the fade. UpdateGhost and DrawGhost are called each frame
 * with the same AuctionWorld.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.Home_Collection.Storm
{
    class Ghost:AnimatedGameObject
    {
        GameObject LightningGhost;
        GameObject GhostShadow;

        GalvoVio.Lerp.SinLerper sinlerper;

        bool startedsong;

        public Ghost()
        {
            
            sinlerper = new GalvoVio.Lerp.SinLerper();
            // The lerper's current value becomes the ghost's alpha, so this lerp fades it in;
            // SetDelay holds it at zero first.
            sinlerper.SetLerp(GalvoVio.SinCurveType.EaseIn, 2, 0, 1, true);
            sinlerper.SetDelay(2);
            // Animated sprite of 4 frames at 0.2 seconds each, drawn from its centre (17, 21 in a
            // 34 by 42 frame) and tinted to 0.8 grey.
            DrawRect = new Rectangle(1902, 1570, 34, 42);
            this.SetUpSimpleAnimation(4, 0.2f, 1);
            DrawOrigin = new Vector2(17f, 21f);
            SetAllColours(0.8f, 0.8f, 0.8f);

            LightningGhost = new GameObject();
            LightningGhost.DrawRect = new Rectangle(669, 845, 34, 42);
            LightningGhost.DrawOrigin = DrawOrigin;
            GhostShadow = new GameObject();
            GhostShadow.DrawRect = new Rectangle(669, 888, 48, 32);
        }

        public void Leave()
        {
            sinlerper.SetLerp(GalvoVio.SinCurveType.EaseInEaseOut, 2, 1, 0, true);
        }

        public void UpdateGhost(float DeltaTime, DecksAndDungeons.AuctionHouse.AuctionWorld auctionworld)
        {
            sinlerper.UpdateSinLerper(DeltaTime);
            // startedsong latches, so the song starts once per ghost, on the first frame the fade
            // rises above zero.
            if (startedsong == false)
            {
                if (sinlerper.CurrentValue > 0)
                {
                    startedsong = true;
                    DecksAndDungeons.Audio.MusicManager.playsong(DecksAndDungeons.Audio.SongTitle.PC_RuneIntoAmbience, true, true);
                }
            }
            UpdateAnimation(DeltaTime);
         
            
        }

        public void DrawGhost(DecksAndDungeons.AuctionHouse.AuctionWorld auctionworld)
        {
            // Nothing is drawn while the fade is at zero, including during the start delay.
            if (sinlerper.CurrentValue > 0)
            {
                fAlpha = sinlerper.CurrentValue;

                vLocation = new Vector2(100, 145 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y);
                // With lightning alpha L and fade F: the shadow draws at L behind, the normal
                // ghost at (1 - L) * F and the lit ghost at L * F. For example, L 0.75 and F 1
                // give 0.75, 0.25 and 0.75.
                if (auctionworld.LightningWorld.fAlpha > 0)
                {
                    GhostShadow.fAlpha = auctionworld.LightningWorld.fAlpha;
                    GhostShadow.vLocation = vLocation;
                    GhostShadow.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
                    fAlpha = (1 - auctionworld.LightningWorld.fAlpha) * fAlpha;
                }
                this.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
                if (auctionworld.LightningWorld.fAlpha > 0)
                {
                    LightningGhost.fAlpha = (auctionworld.LightningWorld.fAlpha) * sinlerper.CurrentValue;
                    LightningGhost.vLocation = vLocation;
                    LightningGhost.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Interiors);
                }
            }
        }
    }
}
