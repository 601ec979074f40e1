/*
 * Places TotalThings points on rings around the origin, with Y scaled by Ellispoidness. The first
 * ring is a single point at the centre. Each later ring has radius ExtraRadiusPerLayer times its
 * ring number and holds as many items as the rounded circumference divided by ObjectHigherWidth.
 * Items are spaced evenly from the top (-90°). With FillEvenOnLastRing, the last ring spreads its
 * leftover items over the full circle.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;

using System.Collections.Generic;
namespace GalvoVio.Layout
{
	public class CircleSprialLayout
	{
		public static List<Vector2> GetSPiralLayout(int TotalThings,float ExtraRadiusPerLayer,float ObjectHigherWidth,float Ellispoidness,bool FillEvenOnLastRing=false)
		{
			List<Vector2> ReturnList = new List<Vector2> ();

			int ForInt = TotalThings;
			float Layer_Ringler = 0;

			int ThingsThisRing = 1;
			float Angleler = 0;

			while (ForInt > 0) {



				for (int i = 0; i < ThingsThisRing; i++) {
					if (ForInt > 0) {
						Vector2 add =  MathStuff.GetPointOffsetFromAngle (-MathHelper.ToRadians (90) + (Angleler * i), (Layer_Ringler * ExtraRadiusPerLayer));

						add.Y*=(Ellispoidness);

						ReturnList.Add (add);
						ForInt--;
					}
				}
					
				Layer_Ringler++;

				// If the circumference comes out as 62.8 with a width of 5, the ratio 12.57 rounds
				// to 12 items; a ratio under 0.5 rounds to 0, which places nothing, and the next,
				// larger ring is tried.
				float Circ = MathStuff.GetCircleCircumnference (ExtraRadiusPerLayer*Layer_Ringler);
				float AndWidth = Circ / (ObjectHigherWidth);

				AndWidth = (float)Math.Round (AndWidth);
				// For example, with 5 items left and room for 12, the last ring gets 5 items at
				// 72° apart instead of 5 of 12 slots.
				if (ForInt < AndWidth & FillEvenOnLastRing) {
					AndWidth = ForInt;
				}
				ThingsThisRing = (int)AndWidth;
				Angleler = MathHelper.ToRadians (360) / (AndWidth);
			}

			return ReturnList;
		}
	}
}
