using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.AuctionHouse.AuctionView;
using DecksAndDungeons.AuctionHouse.RealTime;

namespace DecksAndDungeons.AuctionHouse
{
    /// <summary>
    /// The auction house screen: its room, with the auction list sliding in over it. In the premium
    /// PC build the hero walks the room instead and leaves by the door. Closing the list returns to
    /// the overworld.
    /// </summary>
    class AuctionHouseManager
    {
        AuctionWorld auctionworld;
        AuctionViewManager auctionview;
        AuctionRealTime auctionrealtime;
        bool Exiting;

        public AuctionHouseManager(Player player)
        {
            GamePlay.TileMath.SetMapLimits(new Vector2Int(0, 0), new Vector2Int(8, 8));
            GamePlay.GamePlayManager.cameramanager = new GamePlay.Camera.CameraManager(false, false, false);
            Galvovio.WorldOriginandScale.Z = 3 * Galvovio.ScreenRationReductionMultiplier.Y;
            Galvovio.TargetWorldOriginandScale.Z = Galvovio.WorldOriginandScale.Z;

            auctionworld = new AuctionWorld(player, WORLDTHING.AuctionWorld);
            if (DebugFlags.IsPremiumPCVersion)
            {
                auctionrealtime = new AuctionRealTime();
            }
            else
            {
                auctionview = new AuctionViewManager(player);
            }
        }

        public void UpdateAuctionHouseManager(Player player, float DeltaTime)
        {
            auctionworld.UpdateAuctionWorld(DeltaTime);

            if (auctionrealtime != null)
            {
                auctionrealtime.UpdateAuctionRealTime(player, DeltaTime, null);
            }

            // The list reports done once it has slid out; the fade back to the overworld starts once.
            if (auctionview != null && auctionview.UpdateAuctionViewManager(player, DeltaTime) && !Exiting)
            {
                Exiting = true;
                Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                Game1.screenfade.BeginFade(true);
            }
        }

        public void DrawAuctionHouseManager()
        {
            auctionworld.DrawAuctionWorld();
            if (auctionrealtime != null)
            {
                auctionrealtime.DrawAuctionRealTime();
            }
            if (auctionview != null)
            {
                auctionview.DrawAuctionViewManager();
            }
        }
    }
}
