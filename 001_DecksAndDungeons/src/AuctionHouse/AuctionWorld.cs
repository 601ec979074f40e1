using System;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.AuctionHouse
{
    /// <summary>
    /// The room a building screen stands in: its interior from the Interiors sheet, 256 world units
    /// wide and stretched to the screen ratio in height, as the room colliders are. LightningWorld is
    /// the same room lit by lightning; a flash shows it at full alpha and it fades back out.
    /// </summary>
    class AuctionWorld
    {
        GameObject room;
        internal GameObject LightningWorld;

        /// <summary>
        /// Alpha lost per second by the lightning layer after a flash.
        /// </summary>
        const float LightningFade = 2f;

        public AuctionWorld(Player player, WORLDTHING worldthing)
        {
            // Each room is one 256 by 256 cell on the top row of the sheet, in WORLDTHING order; its
            // lit version is the cell below.
            room = new GameObject();
            room.DrawRect = new Rectangle(256 * (int)worldthing, 0, 256, 256);

            LightningWorld = new GameObject();
            LightningWorld.DrawRect = new Rectangle(256 * (int)worldthing, 256, 256, 256);
            LightningWorld.fAlpha = 0;

            bool shown;
            if (player.stats.IsNightTime(false, out shown))
            {
                room.SetAllColours(0.5f, 0.5f, 0.7f);
            }
        }

        public void DoLightningFlash()
        {
            LightningWorld.fAlpha = 1;
            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.Thunder, 0, 1, 0);
        }

        public void UpdateAuctionWorld(float DeltaTime)
        {
            if (LightningWorld.fAlpha > 0)
            {
                LightningWorld.fAlpha = Math.Max(0, LightningWorld.fAlpha - DeltaTime * LightningFade);
            }
        }

        public void DrawAuctionWorld()
        {
            room.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Interiors, Vector2.Zero, 1, 0, room.DrawRect, room.fAlpha, room.GetColour(), true);
            if (LightningWorld.fAlpha > 0)
            {
                LightningWorld.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Interiors, Vector2.Zero, 1, 0, LightningWorld.DrawRect, LightningWorld.fAlpha, LightningWorld.GetColour(), true);
            }
        }
    }
}
