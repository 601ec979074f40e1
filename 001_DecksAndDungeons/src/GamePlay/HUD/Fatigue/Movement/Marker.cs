/*
 * Builds the tick marks drawn along the stamina tube, one for each point of
 * PlayerLiveStats.MaxEnergy. Marker picks its sprite region and origin depending on whether it is
 * the first tick, the last tick or one in between. MovementMarkers spaces the ticks evenly up the
 * tube's 247 unscaled units, and the tube draws them at its own location.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using DecksAndDungeons.GamePlay;

namespace DecksAndDungeons.GamePlay.HUD.Fatigue.Movement
{
    class Marker : GameObject
    {
        /// <summary>
        /// Middle ticks use a 3 by 1 sprite anchored at its left edge. The first and last ticks use
        /// larger sprites anchored near their right edges.
        /// </summary>
        public Marker(bool IsFirst, bool IsLast )
        {
            DrawRect = new Rectangle(955  ,459  ,3  ,1);


            SetDrawOriginToPoint(DrawOriginPosition.Left);

            if (IsFirst)
            {
                DrawRect = new Rectangle(948  ,466 , 10, 4);
                DrawOrigin = new Vector2(10, 2.5f);
            }
            else if (IsLast)
            {
                DrawRect = new Rectangle(948  ,239  ,10  ,5);
                DrawOrigin = new Vector2(10 ,4.5f  );


                DrawRect = new Rectangle(951  ,243  ,7  ,1);
                DrawOrigin = new Vector2(7,0.5f);
            }
        }


        

        public void DrawMarker(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch03, AssetContainer.CardSheet , Offset);
        }
    }

    class MovementMarkers
    {
        Marker[] markers;

        public MovementMarkers(float Scale)
        {
            // The tube length is split evenly per energy point. For example, with Scale 1, a
            // screen ratio of 1 and 10 energy, each step is 24.7, tick i sits at Y equal to minus
            // 24.7 times (i + 1), and the last tick lands at -247.
            float TubeLength = 247 * Scale * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            TubeLength /= PlayerDir.PlayerLiveStats.MaxEnergy;

            markers = new Marker[PlayerDir.PlayerLiveStats.MaxEnergy];

            for (int i = 0; i < markers.Length; i++)
            {
                bool IsFirst = i == 0;
                bool IsLast = i == (PlayerDir.PlayerLiveStats.MaxEnergy - 1);
                markers[i] = new Marker(IsFirst, IsLast);
                markers[i].vLocation = new Vector2(6.5f * Scale ,-TubeLength + (TubeLength * -i));
                markers[i].scale = Scale;
            }
        }

        public void DrawMovementMarkers(Vector2 Oftset)
        {
            for (int i = 0; i < markers.Length; i++)
            {
                markers[i].DrawMarker(Oftset);
            }
        }
    }
}
