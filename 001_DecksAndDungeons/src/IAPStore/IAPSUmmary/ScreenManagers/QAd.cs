/*
 * Shows a watch-advert button, a red light and a reward icon while the player's check-in timer
 * reports ready, and a countdown text box otherwise. UpdateQAd refreshes the ready flag and
 * countdown and reports a click through its out parameter. DrawQAd sets Location, which the next
 * update passes to the button.
 */
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using Microsoft.Xna.Framework;
using GalvoVio;
using Localization = GalvoVio.Localization;
using GalvoVio.Text;

namespace DecksAndDungeons.IAPStore.IAPSUmmary.ScreenManagers
{
	class QAd
	{
		WatchAdvertButton watchadverts;
		RedLight redlight;

		bool IsReady;

		Q_Shard qshard;
		LerpHandler_Float lerper;
		Vector2 Location;
		string TEXT;
		SimpleTextBox text;
		public QAd(Player player)
		{
			// The analytics show event fires only here, and only when a reward is ready and
			// adverts are not disabled.
			string CRINGE = player.stats.QuantFrex.GetTimeUntilNextCheckIn(Game1.timemanager, out IsReady);

			if (IsReady == true && player.stats.ADisab() == false)
			{
				AnnalyticsEvents.AdvertFunnel_FreeQuantoniumShow(player);
			}

			watchadverts = new WatchAdvertButton(string.Format(Localization.Localization.GetText(490), "25"), player);
			redlight = new RedLight(IsReady);

			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, -1, 0, 3, false);

			qshard = new Q_Shard(RewardType.Q, 3);
		}

		public void UpdateQAd(Player player, float DeltaTime, out bool TryToWatchdvert)
		{
			TryToWatchdvert = false;

			TEXT = player.stats.QuantFrex.GetTimeUntilNextCheckIn(Game1.timemanager, out IsReady); 
			// The ready flag is copied to the shared live stats on every update. While not ready,
			// the countdown box is rebuilt on each call so it follows the changing text.
			PlayerDir.PlayerLiveStats.CanGetQ = IsReady;

			if (IsReady == true)
			{
				if (watchadverts.UpdateWatchAdvertButton(Location, player, DeltaTime))
				{
					TryToWatchdvert = true;
				}
			}
            else
            {
				text = new SimpleTextBox(TEXT, 200, false, 3);
			}

			lerper.UpdateLerpHandler(DeltaTime);
		}
		public void DrawQAd(float XLerp, bool ForceTopBatch)
		{
			// Y is 60 plus 400 times the lerp value, so a value of -1 puts the panel at -340 and 0
			// puts it at 60.
			Location = new Vector2(800, 60 + lerper.Value * 400);

			if (IsReady == true)
			{
				if (ForceTopBatch == true)
				{
					watchadverts.DrawWatchAdvertButton(Location, AssetContainer.pointspritebatch05);
				}
				else
				{
					watchadverts.DrawWatchAdvertButton(Location, AssetContainer.pointspritebatch03);
				}
				redlight.DrawRedLight(Location + new Vector2(-96, -20), ForceTopBatch);

				qshard.scale = 2;
				qshard.DrawQ_Shard(Location + new Vector2(85, -5), AssetContainer.pointspritebatch05);
			}
            else
            {
				if (text != null)
				{
					text.DrawSimpleTextBox(Location);
				}
			}
		}
	}
}
