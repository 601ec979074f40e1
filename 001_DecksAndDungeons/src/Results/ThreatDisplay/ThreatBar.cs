/*
 * Draws a labelled bar made of a brown frame, a black inner rectangle inset 3 pixels per side, a
 * yellow fill and a row of markers. The fill starts at the inner left edge, and its width is the
 * inner width times Fullness.X. The constructor picks the label and marker count from the mode,
 * and SetFullness then drives both the fill and the markers.
 */
using GalvoVio;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay;

namespace DecksAndDungeons.Results.ThreatDisplay
{
	/// <summary>
	/// A horizontal progress bar with markers drawn along it. Fullness.X goes from 0 to 1 and is
	/// multiplied by the marker count for the markers.
	/// </summary>
	class ThreatBar
	{
		GameObject ThreatFrame;
		GameObject Inner, COntents;
		Vector2 FrameScale;
		Vector2 InnerScale;
		public Vector2 Location;
		TMarker[] threats;
		Vector2 Fullness;
		string BArName;
		public float TargetTowerProgress;

		public ThreatBar(bool IsTowerExplorationBar)
		{
			BArName = GalvoVio.Localization.Localization.GetText(31);
			ThreatFrame = new GameObject();
			ThreatFrame.DrawRect = Game1.WhitePixelRect;
			ThreatFrame.SetDrawOriginToCentre();
			ThreatFrame.SetAllColours(0.5f, 0.2f, 0.05f);

			Inner = new GameObject(ThreatFrame);
			Inner.SetAllColours(0, 0, 0);


			COntents = new GameObject(ThreatFrame);
			COntents.SetAllColours(1, 1, 0);
			COntents.SetDrawOriginToPoint(DrawOriginPosition.Left);


			threats = new TMarker[10];

			// The tower bar uses 5 markers, or 1 with a tutorial label when
			// TutorialManager.WasTutorial is set; otherwise the bar keeps 10.
			if (IsTowerExplorationBar)
			{
				BArName = "Tower Completion!";
				threats = new TMarker[5];
				if (TutorialManager.WasTutorial)
				{
					BArName = "Training Complete";
					threats = new TMarker[1];
				}
			}

			FrameScale = new Vector2(506, 32);
			// The inner area is 500 by 26 and is shared by the fill and the markers.
			InnerScale = FrameScale - new Vector2(6f, 6);

			for (int i = 0; i < threats.Length; i++)
			{
				threats[i] = new TMarker(i, InnerScale.X, FrameScale.Y, threats.Length);
			}
			// The fill's origin is its left side, so shifting it by half the inner width lines it
			// up with the inner left edge.
			COntents.vLocation.X = InnerScale.X * -.5f;
			// Y stays 1, so the fill keeps full height when multiplied into InnerScale. A
			// Fullness.X of 0.5 draws 250 wide.
			Fullness = new Vector2(0f, 1f);
		}
		public void SetFullness(float ThisValues)
		{
			Fullness.X = ThisValues;
		}


		public void SetTArget(float Target)
		{
			TargetTowerProgress = Target;
		}

		public void UpdateThreatBar(float DeltaTime)
		{


		}

		public void DrawThreatBar(Vector2 Offset, SpriteBatch spritebatch)
		{

			float ponttoffset = 4;
			if(DebugFlags.IsPremiumPCVersion)
			{
				ponttoffset = RenderMath.GetPixelSizeBestMatch(2f);
			}

			TextFunctions.DrawJustifiedText(BArName, ponttoffset, Location + Offset + new Vector2(0, -65), COntents.GetColour(), 1f, AssetContainer.springFont, spritebatch);
			ThreatFrame.Draw(spritebatch, AssetContainer.SpriteSheet, Location + Offset, FrameScale);
			Inner.Draw(spritebatch, AssetContainer.SpriteSheet, Location + Offset, InnerScale);

			
			COntents.Draw(spritebatch, AssetContainer.SpriteSheet, Location + Offset, InnerScale * Fullness);
			// With 5 markers and Fullness.X at 0.5, each marker receives 2.5.
			for (int i = 0; i < threats.Length; i++)
			{

				// Markers get fullness times the number of markers the bar has.
				threats[i].DrawTMarker(Location + Offset, spritebatch, Fullness.X * threats.Length);
			}
		}
	}
}
