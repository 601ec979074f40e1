/*
 * A drifting fog sheet drawn as a grid of tiles that covers the screen. UpdateFogLayer fades its
 * colours and moves its world position by a fixed velocity. DrawFogLayer turns that position into
 * screen space, wraps it into one tile period, draws every tile, then converts the wrapped origin
 * back to world space. vLocation is shared by both methods: it is overwritten during the draw and
 * must be restored at the end.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System;
using DecksAndDungeons;

namespace DecksAndDungeons.Fog
{
	internal class FogLayer: GameObject
	{
		bool HighRes;
		Vector2 Speed;
		/// <summary>
		/// Index 0 to 4 picks the drift velocity. Any other index leaves Speed at its default of
		/// zero, so that layer never moves.
		/// </summary>
		public FogLayer(int Index, bool _HighRes)
		{
			HighRes = _HighRes;
			DrawRect = new Rectangle(0,0,512,512);
			if (Index == 0)
				Speed = new Vector2(200, 125);
			else if (Index == 1)
				Speed = new Vector2(-100, -30);
			else if (Index == 2)
				Speed = new Vector2(160, -140);
			else if (Index == 3)
				Speed = new Vector2(110, 70);
			else if (Index == 4)
				Speed = new Vector2(90, -30);

            SetAllColours(new Vector3(32, 112, 109)/255);
            SetAllColours(new Vector3(128, 12, 12)/255);
            SetAllColours(new Vector3(190,29,29)/255);


            SetAlpha(0.5f);
		}
		public void UpdateFogLayer(float DeltaTime)
		{
			UpdateColours(DeltaTime);
			// With FogManager's 0.4 time scale, the layer moves 0.2 × Speed per second. Index 0,
			// for example, drifts 40 units per second on X and 25 on Y.
			vLocation += Speed * DeltaTime * 0.5f;
		}
		public void DrawFogLayer(SpriteBatch spritebatch, Texture2D DrawWithThis, float ALphaMult=1.0f)
		{
			if (fAlpha > 0)
			{
				vLocation = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);
				scale = 2.0f;
                    // Example: with Z = 1, tiles are 512 × 1 × 2 = 1024 apart. scale is then reset
                    // to 2 × Z, so each 512-wide tile is drawn exactly that wide and neighbours
                    // meet.
                    float DistanceBetweenDraw = (DrawRect.Width * Galvovio.WorldOriginandScale.Z)* scale;
                scale = 1*(Galvovio.WorldOriginandScale.Z *2);
                // Wraps X into the range (-D, 0]. For example, X = 300 with D = 1024 becomes -724,
                // so the first column starts at or left of the screen edge.
                if (vLocation.X > 0)
				{
					while (vLocation.X > 0)
						vLocation.X -= DistanceBetweenDraw;
				}
				else if (vLocation.X < -DistanceBetweenDraw)
				{
					while (vLocation.X < -DistanceBetweenDraw)
						vLocation.X += DistanceBetweenDraw;
				}

				if (vLocation.Y > 0)
				{
					while (vLocation.Y > 0)
						vLocation.Y -= DistanceBetweenDraw * Galvovio.ScreenRatioUpwardsMultiplier.Y;
				}
				else if (vLocation.Y < -DistanceBetweenDraw * Galvovio.ScreenRatioUpwardsMultiplier.Y)
				{
					while (vLocation.Y < -DistanceBetweenDraw * Galvovio.ScreenRatioUpwardsMultiplier.Y)
						vLocation.Y += DistanceBetweenDraw * Galvovio.ScreenRatioUpwardsMultiplier.Y;
				}


				Vector2 WorldPosIndex = vLocation;
				// The two extra tiles cover the partial tiles at each edge. D = 1024 gives 3
				// columns and 2 rows for a 1024 × 768 area.
				int DrawAmtX = (int)(1024f / DistanceBetweenDraw) + 2;
				int DrawAmtY = (int)(768f / DistanceBetweenDraw) + 2;
				for (int i = 0; i < DrawAmtX; i++)
				{
					// Each column restarts from the wrapped origin's Y, because the inner loop has
					// moved vLocation down the previous column.
					vLocation = WorldPosIndex;
					vLocation.X += DistanceBetweenDraw * i;
					for (int j = 0; j < DrawAmtY; j++)
					{
						Draw(spritebatch, DrawWithThis, Vector2.Zero, (fAlpha * ALphaMult));
                        vLocation.Y += DistanceBetweenDraw * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                    }
                }
				// Rebuilt from the wrapped origin, so the stored world position stays within one
				// tile period of the view.
				vLocation = RenderMath.TranslateScreenSpaceToWorldSpace(WorldPosIndex);
			}
		}
	}
}
