/*
 * Builds a one-line status string from the game clock's current event ID, an optional event ID
 * being claimed, and the result of a server connection and login check, then draws it as gold
 * drop-shadow text near the bottom of the screen. The text is kept between calls, so
 * UpdateDebugStatus must run before DrawDebugStatus for the drawn text to be current.
 */
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Server.SeverQueue;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System;

namespace DecksAndDungeons.PVPMainMenu
{
	class DebugStatus
	{
		/// <summary>
		/// Starts empty, so drawing before the first update shows nothing.
		/// </summary>
		string DEBUGNFO = "";
		bool _IsClaimRewards;
		int EventUIDToBeClaimed;
		float Timer;

		public DebugStatus(bool IsClaimRewards ,int RewardtoClaim = -1)
		{
			_IsClaimRewards= IsClaimRewards;
			EventUIDToBeClaimed = RewardtoClaim;
		}

		public void UpdateDebugStatus(Player player)
		{
			bool Initialized;
			// The event ID is computed even when the clock reports it is not initialized, but it
			// is only shown when Initialized is true.
			int CurrentEventUID = PVP_EventIdentifier.GetEventUID(new System.TimeSpan(Game1.timemanager.GetDateTimeNow(out Initialized).Ticks));
			ServerRequestManager.DoInternetCheck(out bool _ConnectionError, out bool _LoginError);

			if (Initialized)
			{
				DEBUGNFO = "Live Event ID: " + CurrentEventUID.ToString();

				if (_IsClaimRewards)
				{
					DEBUGNFO += ", Claiming " + EventUIDToBeClaimed.ToString();
				}
				if (_ConnectionError || _LoginError)
				{
					
					if (_ConnectionError)
					{
						DEBUGNFO += ", Not Connected To Server.";
						return;
					}
					else if (_LoginError)
					{
						DEBUGNFO += ", Not Logged in To Server.";
						return;
					}
				}
			}
			else if (!_ConnectionError || !_LoginError)
				{
				DEBUGNFO = "Time Error";
				
				if (!_ConnectionError)
				{
					DEBUGNFO += ", Server Connected";
				}
				if (!_LoginError)
				{
					DEBUGNFO += ", Logged in. ";
					return;
				}
			}
			else
			{
				// Only reached when the clock is not initialized and both the connection and login
				// checks failed.
				DEBUGNFO = "Check internet connection";
			}

		}

		public void DrawDebugStatus()
		{
			// The y position is 748 when the upward screen-ratio multiplier is 1, moving up by 20
			// pixels per unit of that multiplier.
			TextFunctions.DrawTextWithDropShadow(DEBUGNFO, 2, new Microsoft.Xna.Framework.Vector2(1000f, 768f - 20f * Galvovio.ScreenRatioUpwardsMultiplier.Y), 
				Microsoft.Xna.Framework.Color.Goldenrod, 0.7f, AssetContainer.springFont, AssetContainer.pointspritebatch03, false, true);
		}
	}
}
