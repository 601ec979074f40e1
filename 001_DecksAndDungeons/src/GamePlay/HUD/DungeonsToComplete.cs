/*
 * Draws a row of dungeon icons for the run, one per dungeon counted at the start. Completed icons
 * are tinted red and dimmed, and upcoming ones are lightly dimmed. Each icon owns a float lerp
 * whose value, times 200, becomes its vertical draw offset, and a start delay staggers the icons
 * by 0.1 apiece. DungeonsToComplete builds the icons and passes every update, exit and draw call
 * on to each of them.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.HUD
{
	internal class DungeonIcon : GameObject
	{
		private LerpHandler_Float lerper;

		/// <summary>
		/// DungeonsToComplete works out Used and IsCurrent. A used icon that is not current gets
		/// the second sprite rectangle, a red tint and alpha 0.5. An upcoming icon gets alpha 0.7,
		/// and the current icon is left untinted.
		/// </summary>
		public DungeonIcon(bool Used, int Index, bool IsCurrent)
		{
			DrawRect = new Rectangle(279, 249, 24, 28);
			scale = 0.5f;
			if (Used && !IsCurrent)
			{
				DrawRect = new Rectangle(279, 278, 24, 28);
				SetAllColours(1f, 0f, 0f);
				this.SetAlpha(0.5f);
			}
			else if (!IsCurrent)
			{
				this.SetAlpha(0.7f);
			}
			SetDrawOriginToCentre();
			lerper = new LerpHandler_Float();
			lerper.SetLerp(IsLinear: true, -1f, 0f, 3f, false);
			// The delay grows with Index, so icon 3 waits 0.3 before its lerp runs and the icons
			// move one after another.
			lerper.SetDelay((float)Index * 0.1f);
		}

		public void RevertTheLerps()
		{
			if (lerper.TargetValue == -1f)
			{
				lerper.SetLerp(IsLinear: false, 0f, 0f, 3f, true);
			}
		}

		public void UpdateDuringExit(float DeltaTime)
		{
			if (lerper.TargetValue == -1f)
			{
				lerper.SetLerp(IsLinear: false, 0f, -1f, 3f, true);
			}
			lerper.UpdateLerpHandler(DeltaTime);
		}

		public void UpdateDungeonIcon(float DeltaTime, bool IsGameOver)
		{
			lerper.UpdateLerpHandler(DeltaTime);
			if (IsGameOver && lerper.TargetValue == 0f)
			{
				lerper.SetLerp(IsLinear: false, 0f, -1f, 3f, true);
			}
		}

		public void DrawDungeonIcon(Vector2 Offset)
		{
			// The lerp value drives the vertical shift: at -1 the icon is drawn 200 units up, and
			// at 0 it is not shifted.
			Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset + new Vector2(0f, lerper.Value * 200f));
		}
	}

	internal class DungeonsToComplete
	{
		private DungeonIcon[] roomIcon;

		private Vector2 Location;

		public DungeonsToComplete(int DungeonsLeft, int DungeonsAtStart)
		{
			Location = new Vector2(150f, 50f * Galvovio.ScreenRationReductionMultiplier.Y);
			if (PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.Normal && !PlayerDir.PlayerLiveStats.IsDoingTracker && DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion)
			{
				Location.X = 170f;
				Location.Y = 30f * Galvovio.ScreenRationReductionMultiplier.Y;
			}
			roomIcon = new DungeonIcon[DungeonsAtStart];
			for (int i = 0; i < roomIcon.Length; i++)
			{
				// With 5 dungeons at start and 2 left, 5 - 3 = 2. Icons 0 and 1 are used, icon 2
				// is current, and icons 3 and 4 are still to come.
				roomIcon[i] = new DungeonIcon(DungeonsAtStart - (DungeonsLeft + 1) > i, i, DungeonsAtStart - (DungeonsLeft + 1) == i);
				// Icons sit 20 units apart along X, relative to Location.
				roomIcon[i].vLocation = new Vector2(20 * i, 0f);
			}
		}

		public void RevertTheLerps()
		{
			for (int i = 0; i < roomIcon.Length; i++)
			{
				roomIcon[i].RevertTheLerps();
			}
		}

		public void UpdateDuringExit(float DeltaTime)
		{
			for (int i = 0; i < roomIcon.Length; i++)
			{
				roomIcon[i].UpdateDuringExit(DeltaTime);
			}
		}

		public void UpdateDungeonsToComplete(float DeltaTime, bool DungeonComplete)
		{
			for (int i = 0; i < roomIcon.Length; i++)
			{
				roomIcon[i].UpdateDungeonIcon(DeltaTime, DungeonComplete);
			}
		}

		public void DrawDungeonsToComplete()
		{
			// When this flag is set, no icons are drawn, but their lerps still update.
			if (FeatureFlags.InGameDungeonProgressUIBlocked)
			{
				return;
			}
			for (int i = 0; i < roomIcon.Length; i++)
			{
				roomIcon[i].DrawDungeonIcon(Location);
			}
		}
	}
}
