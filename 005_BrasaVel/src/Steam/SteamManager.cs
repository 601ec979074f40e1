using System;
using System.Collections.Generic;
using BrasaVel.GameCenter;

namespace BrasaVel.Steam
{
	/// <summary>
	/// Desktop store stub: every query reports not signed in, nothing unlocked and nothing
	/// installed.
	/// </summary>
	public class SteamManager
	{

		long AppID = 0;

		bool IsUserDataStored = false;				//Does the game have information stored on the Server
		bool IsReadyToFetchSteam = false;			//Has the Steam application on the remote device opened and initialised correctly?

		// Steam Overlay running
		public bool IsSteamOverlayActive = false;

		// List of current Remote Play sessions
		List<uint> ConnectedRemotePlaySessions = new List<uint>();

		public void initilizeSteamVariables()
		{
		}

		public bool IsSignedIn() 
		{
			return false;
		}

		public bool IsAchievementUnlocked(string AchivementTitle)
		{
			return false;
		}

		public bool SubmitAchievements(List<AchievementSubmissionData> _orderedData)
		{
			return false;
		}

		/// <summary>
		/// ConnectedRemotePlaySessions starts empty here, so this call reports no active session
		/// until one is added.
		/// </summary>
		public bool GetSteamRemotePlayActive()
		{ 
			return ConnectedRemotePlaySessions.Count > 0;
		}

		public bool IsThisDLCInstalled(UInt32 AppID_DLC)
		{
			return false;
		}

	}
}
