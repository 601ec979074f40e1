/*
 * Shows a localized text box that slides in as its lerp moves from 1 to 0 and, after LerpOff,
 * slides out toward -1 after a 0.1 delay. The draw step turns the lerp value into a horizontal
 * offset by multiplying it by 1024.
 */
using GalvoVio;
using Microsoft.Xna.Framework;

using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.Results.ThreatDisplay
{
	class NoThreatCustomDifficulty
	{
		SimpleTextBox textbo;
		LerpHandler_Float PositionLerper;

		public NoThreatCustomDifficulty()
		{
			PositionLerper = new LerpHandler_Float();
			PositionLerper.SetLerp(true, 1f, 0f, 3, false);
			textbo = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(1312), 700f, true);
			textbo.Location = new Vector2(512f, 600f);
		}

		public void LerpOff()
		{
			PositionLerper.SetLerp(false, 0f, -1f, 3, true);
			PositionLerper.SetDelay(0.1f);
		}

		public void UpdateNoThreatCustomDifficulty(float DeltaTime, Player player)
		{
			PositionLerper.UpdateLerpHandler(DeltaTime);
			textbo.UpdateSimpleTextBox(DeltaTime, player);
		}

		public void DrawNoThreatCustomDifficulty()
		{
			Vector2 LerpOffset = new Vector2(PositionLerper.Value * 1024f, 0);
			textbo.DrawSimpleTextBox(LerpOffset);
		}
		
	}
}
