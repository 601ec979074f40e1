/*
 * Each segment lerps the fill from StartingFullness toward TargetPercentForCurrentBar, which is 1
 * for ranks below EndingRank and EndingFullness for the last one. When a segment reaches full, the
 * bar waits 0.2 seconds, raises CurrentRankDisplayed, restarts from 0 and reports the level to the
 * caller. At the final rank it sets IsComplete instead.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.Results.XPDisplay
{
	/// <summary>
	/// Displays earned xp by filling the bar one level at a time until the final rank and fullness are reached.
	/// </summary>
	class XPUpBar
	{
		float StartingFullness, EndingFullness;
		int StartingRank, EndingRank;
		UIBar uibar;
		LerpHandler_Float FillLerper;
		float Hold;
		public int CurrentRankDisplayed;
		float StartingPercentForCurrentBar;
		float TargetPercentForCurrentBar;
		bool IsComplete;
		public XPUpBar(float _StartingFullness, int _StartingRank, int _EndingRank, float _EndingFullness)
		{
			StartingFullness = _StartingFullness;
			StartingRank = _StartingRank;
			EndingRank = _EndingRank;
			EndingFullness = _EndingFullness;
			uibar = new UIBar(new Vector2(200f, 16f), 3f, Game1.WhitePixelRect, false);
			FillLerper = new LerpHandler_Float();
			FillLerper.SetLerp(true, 0f, 1f, 3, true);
			Hold = 0.2f;
			CurrentRankDisplayed = StartingRank;
			StartingPercentForCurrentBar = _StartingFullness;

			TargetPercentForCurrentBar = EndingFullness;
			// Example: from rank 2 at 0.4 to rank 4 at 0.25, the segments run 0.4 to 1, then 0 to
			// 1, then 0 to 0.25, and then the bar completes.
			if (_StartingRank < _EndingRank)
			{
				TargetPercentForCurrentBar = 1f;
			}
			uibar.SetUpGreenBar(true);
			IsComplete = false;
			uibar.SetFullness(StartingFullness);

		}

		public bool GetIsComplete()
		{
			return IsComplete;
		}
		public bool UpdateXPUpBar(float DeltaTime)
		{
			bool out_HasCompletedOneLevel = false;
			// The lerp advances at 0.3 times real time.
			FillLerper.UpdateLerpHandler(DeltaTime * 0.3f);
			if (FillLerper.Value == 1f)
			{
				if (CurrentRankDisplayed < EndingRank)
				{
					Hold -= DeltaTime;
					if (Hold <= 0)
					{
						Hold = 0.2f;
						CurrentRankDisplayed++;
						out_HasCompletedOneLevel = true;
						StartingFullness = 0f;
						FillLerper.SetLerp(true, 0f, 1f, 3, true);
						if (CurrentRankDisplayed < EndingRank)
						{
							TargetPercentForCurrentBar = 1f;
						}
						else
						{
							TargetPercentForCurrentBar = EndingFullness;
						}
					}
				}
				else
				{
					// Once set, IsComplete stays true, and the fill holds at EndingFullness.
					IsComplete = true;
				}
			}
			// Example: starting at 0.4 with target 1 and lerp 0.5, the fill is 0.4 + 0.6 * 0.5 =
			// 0.7.
			uibar.SetFullness(StartingFullness + (TargetPercentForCurrentBar - StartingFullness) * FillLerper.Value);
			return out_HasCompletedOneLevel;
		}

		public void DrawXPUpBar(SpriteBatch spitebatch, Vector2 offset)
		{
			uibar.DrawUI_Bar(spitebatch, offset, AssetContainer.SpriteSheet, false);
		}
	}
}
