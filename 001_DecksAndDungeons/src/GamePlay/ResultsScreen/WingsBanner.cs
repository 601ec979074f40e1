/*
 * Draws a results banner that picks win or loss sprites, with a spinning effect and a pair of
 * wings that fold level once the banner has popped out. The constructor sets the sprites, scale
 * and the wings' starting tilt. UpdateWingsBanner waits out a short delay and then rotates the
 * wings. DrawWingsBanner draws the spinner, then the wings once they are moving, then the banner.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.CardShop.CardReveal;
using DecksAndDungeons.CardShop.CardReveal.CardsForReveal;
using DecksAndDungeons.Cards;

namespace DecksAndDungeons.GamePlay.ResultsScreen
{
	// Basiccal the 'OMGOMGOMG' banner bit.
	class WingsBanner : GameObject
	{
		bool WingsGoingUp;
		SpinnyStuff spinner;
		float WingDelay;

		GameObject WingLeft;
		GameObject WingRight;

		public WingsBanner(bool WasWin)
		{
			spinner = new SpinnyStuff(RarityType.Common, true, true);
			spinner.StartFlip();

			WingLeft = new GameObject();
			WingRight = new GameObject();
			if (WasWin)
			{
				// the 'WELLDONE' version
				DrawRect = new Rectangle(285, 240, 92, 74);
				WingLeft.DrawRect = new Rectangle(259, 208, 63, 31);
				WingRight.DrawRect = new Rectangle(323, 208, 63, 31);
			}
			else
			{
				// the 'YOUDIED' version
				DrawRect = new Rectangle(259, 130, 92, 77);
				WingLeft.DrawRect = new Rectangle(352, 130, 47, 38);
				WingRight.DrawRect = new Rectangle(352, 169, 47, 38);
			}
			// Each wing's origin sits on the edge facing the banner, so it rotates about that
			// edge.
			WingLeft.SetDrawOriginToPoint(DrawOriginPosition.Right);
			WingRight.SetDrawOriginToPoint(DrawOriginPosition.Left);

			WingRight.Rotation = 0.8f;
			WingLeft.Rotation = -WingRight.Rotation;

			vLocation.X = 512;

			SetDrawOriginToCentre();
			scale = RenderMath.GetPixelSizeBestMatch(2);
			
			WingsGoingUp = false;
			WingDelay = 0.3f;
		}

		/// <param name="IsLerped">is true the 'OMGOMGOMG' bit pops out all lerped</param>
		public void UpdateWingsBanner(float DeltaTime, bool IsLerped)
		{
			spinner.UpdateSpinnySTuff(DeltaTime);
			if (IsLerped)
			{
				if (WingDelay > 0)
				{
					WingDelay -= DeltaTime;
				}
				else
				{
					WingsGoingUp = true;
					// The wings turn at 6 radians per second, so the starting tilt of 0.8 reaches
					// 0 in about 0.13 seconds and is clamped there; the left wing mirrors the
					// right.
					WingRight.Rotation -= DeltaTime * 6;
					if (WingRight.Rotation < 0) { WingRight.Rotation = 0; }
					WingLeft.Rotation = -WingRight.Rotation;
				}
			}
		}

		/// <param name="PopValue"> Use this to 'lerp' the word 'win' out the banner</param>
		public void DrawWingsBanner(Vector2 Location, float PopValue, float Width)
		{
			spinner.DrawSpinnySTuff(Location + vLocation, PopValue, AssetContainer.pointspritebatch03, 5);

			// draw wings.
			Vector2 SavedLocation = Location;

			if (WingsGoingUp)
			{
				Location += vLocation;
				Location.Y -= Width * 0.5f;

				WingLeft.scale = scale;
				WingRight.scale = scale;
				
				WingRight.vLocation.X = scale * 30;
				WingLeft.vLocation.X = scale * -30;

				WingLeft.Draw(AssetContainer.pointspritebatch03, AssetContainer.CardSheet, Location);
				WingRight.Draw(AssetContainer.pointspritebatch03, AssetContainer.CardSheet, Location);
			}
			// draw banner. - circle spins too
			Draw(AssetContainer.pointspritebatch03, AssetContainer.CardSheet, SavedLocation);

		}
	}
}
