/*
 * Serializes the game's server calls so that one runs at a time. Each request method checks
 * connectivity and starts its action at once when nothing is busy. Otherwise it appends the action
 * to a FIFO list, unless that action is already running or queued, and resets the player's
 * matching result field to Type_None so callers can poll for a fresh answer. UpdateServerCalls,
 * run with DeltaTime, starts the oldest queued entry when idle, waits for the current one to
 * finish, dispatches its ProcessResult by action type and clears the slot. It also counts down a
 * heartbeat timer.
 */
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Server.SeverQueue.UploadMonsters;
using GalvoVio.Utils;
using Spring.Comms;
using SpringIAP;
using BrasaVel.ServerQuery;
using System;
using System.Collections.Generic;

namespace DecksAndDungeons.Server.SeverQueue
{
	internal class ServerRequestManager
	{
		/// <summary>
		/// The action in flight. Any nonzero value makes GetIsBusy true, and it must match the
		/// concrete type of CurrentEvent for the dispatch in UpdateServerCalls.
		/// </summary>
		internal static CurrentServerAction currentserveraction;

		/// <summary>
		/// Pending actions in arrival order; index 0 starts next.
		/// </summary>
		private static List<QueueBase> Cubase = new List<QueueBase>();

		private static QueueBase CurrentEvent;

		/// <summary>
		/// Countdown length before a heartbeat is sent, in the same units as DeltaTime; it restarts
		/// after every completed action.
		/// </summary>
		private static float HEARTBEATDEF = 300.0f;

		private static float SimTimer;

		private static float HeartBeatBuffer;

		public ServerRequestManager()
		{
			// Arms the static countdown; while it stays at zero, UpdateServerCalls neither counts
			// down nor sends heartbeats.
			HeartBeatBuffer = HEARTBEATDEF;
		}

		/// <summary>
		/// Nothing is sent or queued when offline or not logged in, and the out flags tell the
		/// caller which; every request method below starts this way.
		/// </summary>
		internal static void GetSharedMonsterRecord(Player player, out bool NoInternet, out bool NotLoggedIn)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (NotLoggedIn || NoInternet)
			{
				return;
			}
			if (!GetIsBusy())
			{
				CurrentEvent = new Queue_GetSharedMonsterRecord(player);
				currentserveraction = CurrentServerAction.GetSharedMonsterRecord;
				player.pvpstuff.GetSharedMonsterRecordsResult = DecksServerResponseType.Type_None;
				Begin();
			}
			else if (currentserveraction != CurrentServerAction.GetSharedMonsterRecord)
			{
				// Reached when busy. If this same action is the one running, the call is dropped;
				// otherwise it is queued at most once. Busy can also come from ServerQueryManager
				// or the IAP manager while no action is recorded, and in that case the request is
				// queued as well.
				bool AlreadyQueued = false;
				for (int i = 0; i < Cubase.Count; i++)
				{
					if (Cubase[i].thisrequest == CurrentServerAction.GetSharedMonsterRecord)
					{
						AlreadyQueued = true;
					}
				}
				if (!AlreadyQueued)
				{
					// The result is reset only when a new entry is added.
					player.pvpstuff.GetSharedMonsterRecordsResult = DecksServerResponseType.Type_None;
					Cubase.Add(new Queue_GetSharedMonsterRecord(player));
				}
			}
		}

		/// <summary>
		/// Same start-or-queue rule as GetSharedMonsterRecord; a call made while one is already
		/// queued is dropped, so its friend ID and win flag are not sent.
		/// </summary>
		internal static void UsedFriendsMonster(Player player, string _FriendPixID, bool WasWin, out bool NoInternet, out bool NotLoggedIn)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (NotLoggedIn || NoInternet)
			{
				return;
			}
			if (!GetIsBusy())
			{
				CurrentEvent = new Queue_SubmitUsedFriendsMonster(player, _FriendPixID, WasWin);
				currentserveraction = CurrentServerAction.UsedFriendsMonster;
				player.pvpstuff.UploadSharedMonsterRecordsResult = DecksServerResponseType.Type_None;
				Begin();
			}
			else if (currentserveraction != CurrentServerAction.UsedFriendsMonster)
			{
				bool AlreadyQueued = false;
				for (int i = 0; i < Cubase.Count; i++)
				{
					if (Cubase[i].thisrequest == CurrentServerAction.UsedFriendsMonster)
					{
						AlreadyQueued = true;
					}
				}
				if (!AlreadyQueued)
				{
					player.pvpstuff.UploadSharedMonsterRecordsResult = DecksServerResponseType.Type_None;
					Cubase.Add(new Queue_SubmitUsedFriendsMonster(player, _FriendPixID, WasWin));
				}
			}
		}

		internal static void GetLatestFriendMonsters(Player player, out bool NoInternet, out bool NotLoggedIn)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (NotLoggedIn || NoInternet)
			{
				return;
			}
			if (!GetIsBusy())
			{
				player.pvpstuff.GetFriendMonsterResult = DecksServerResponseType.Type_None;
				CurrentEvent = new Queue_GetFriendMonsters(player);
				currentserveraction = CurrentServerAction.GetFriendMonsters;
				Begin();
			}
			else if (currentserveraction != CurrentServerAction.GetFriendMonsters)
			{
				bool AlreadyQueued = false;
				for (int i = 0; i < Cubase.Count; i++)
				{
					if (Cubase[i].thisrequest == CurrentServerAction.GetFriendMonsters)
					{
						AlreadyQueued = true;
					}
				}
				if (!AlreadyQueued)
				{
					player.pvpstuff.GetFriendMonsterResult = DecksServerResponseType.Type_None;
					Cubase.Add(new Queue_GetFriendMonsters(player));
				}
			}
		}

		internal static void UploadMonsterForFriendsToUse(Player player, out bool NoInternet, out bool NotLoggedIn)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (NotLoggedIn || NoInternet)
			{
				return;
			}
			if (!GetIsBusy())
			{
				player.pvpstuff.UploadMonsterForFriendsResult = DecksServerResponseType.Type_None;
				CurrentEvent = new Queue_UploadMonsterForFriends(player);
				currentserveraction = CurrentServerAction.UploadMonsterForFriends;
				Begin();
			}
			else if (currentserveraction != CurrentServerAction.UploadMonsterForFriends)
			{
				bool AlreadyQueued = false;
				for (int i = 0; i < Cubase.Count; i++)
				{
					if (Cubase[i].thisrequest == CurrentServerAction.UploadMonsterForFriends)
					{
						AlreadyQueued = true;
					}
				}
				if (!AlreadyQueued)
				{
					player.pvpstuff.UploadMonsterForFriendsResult = DecksServerResponseType.Type_None;
					Cubase.Add(new Queue_UploadMonsterForFriends(player));
				}
			}
		}

		/// <summary>
		/// GettingThisBoard is updated whenever this call starts or queues a fetch, but not when
		/// the call is dropped.
		/// </summary>
		internal static void PVP_GetLeaderBoards(bool GetBest, Player player, out bool NoInternet, out bool NotLoggedIn, int EventUIDToBeClaimed = -1)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (NotLoggedIn || NoInternet)
			{
				return;
			}
			if (!GetIsBusy())
			{
				player.pvpstuff.GetLeaderboardresult = DecksServerResponseType.Type_None;
				player.pvpstuff.GettingThisBoard = EventUIDToBeClaimed;
				CurrentEvent = new Queue_GetLeaderBoards(GetBest, player, EventUIDToBeClaimed);
				currentserveraction = CurrentServerAction.GetLeaderBoards;
				Begin();
			}
			else if (currentserveraction != CurrentServerAction.GetLeaderBoards)
			{
				bool AlreadyQueued = false;
				for (int i = 0; i < Cubase.Count; i++)
				{
					if (Cubase[i].thisrequest == CurrentServerAction.GetLeaderBoards)
					{
						AlreadyQueued = true;
					}
				}
				if (!AlreadyQueued)
				{
					player.pvpstuff.GetLeaderboardresult = DecksServerResponseType.Type_None;
					player.pvpstuff.GettingThisBoard = EventUIDToBeClaimed;
					// The queued request gets the caller's ID, matching GettingThisBoard.
					Cubase.Add(new Queue_GetLeaderBoards(GetBest, player, EventUIDToBeClaimed));
				}
			}
		}

		internal static void GetHallOfHeros(Player player, out bool NoInternet, out bool NotLoggedIn)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (NotLoggedIn || NoInternet)
			{
				return;
			}
			// The queue object is built before the busy check, so it is discarded if the same
			// action is already running or queued.
			Queue_GetHallOfHeroes queue_GetHallOfHeroes = new Queue_GetHallOfHeroes(player);
			if (!GetIsBusy())
			{
				player.pvpstuff.GetHallOfHeroes = DecksServerResponseType.Type_None;
				CurrentEvent = queue_GetHallOfHeroes;
				currentserveraction = CurrentServerAction.GetHallOfHeroes;
				Begin();
			}
			else if (currentserveraction != CurrentServerAction.GetHallOfHeroes)
			{
				bool AlreadyQueued = false;
				// The result is reset even when an entry is already queued, unlike the
				// shared-record and friend methods.
				player.pvpstuff.GetHallOfHeroes = DecksServerResponseType.Type_None;
				for (int i = 0; i < Cubase.Count; i++)
				{
					if (Cubase[i].thisrequest == CurrentServerAction.GetHallOfHeroes)
					{
						AlreadyQueued = true;
					}
				}
				if (!AlreadyQueued)
				{
					Cubase.Add(queue_GetHallOfHeroes);
				}
			}
		}

		internal static void PVP_GetBattleRecords(Player player, out bool NoInternet, out bool NotLoggedIn)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (NotLoggedIn || NoInternet)
			{
				return;
			}
			Queue_GetBattleRecords queue_GetBattleRecords = new Queue_GetBattleRecords(player);
			if (!GetIsBusy())
			{
				player.pvpstuff.GetPVPBattleRecordsResult = DecksServerResponseType.Type_None;
				CurrentEvent = queue_GetBattleRecords;
				currentserveraction = CurrentServerAction.GetBattleRecords;
				Begin();
			}
			else if (currentserveraction != CurrentServerAction.GetBattleRecords)
			{
				bool AlreadyQueued = false;
				player.pvpstuff.GetPVPBattleRecordsResult = DecksServerResponseType.Type_None;
				for (int i = 0; i < Cubase.Count; i++)
				{
					if (Cubase[i].thisrequest == CurrentServerAction.GetBattleRecords)
					{
						// A newer request replaces the queued one in place and keeps its position,
						// so the later call wins.
						Cubase[i] = queue_GetBattleRecords;
						AlreadyQueued = true;
					}
				}
				if (!AlreadyQueued)
				{
					Cubase.Add(queue_GetBattleRecords);
				}
			}
		}

		internal static void PVP_SubmitMonsterParty(Player player, out bool NoInternet, out bool NotLoggedIn, bool ReploadPreviousParty)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (NotLoggedIn || NoInternet)
			{
				return;
			}
			// Building Queue_UploadMonsters serializes the party now, so a queued upload carries
			// the party as of this call.
			Queue_UploadMonsters queue_UploadMonsters = new Queue_UploadMonsters(player, ReploadPreviousParty);
			if (!GetIsBusy())
			{
				player.pvpstuff.UploadMonsterPartyResult = DecksServerResponseType.Type_None;
				CurrentEvent = queue_UploadMonsters;
				currentserveraction = CurrentServerAction.UploadMonsters;
				Begin();
			}
			else if (currentserveraction != CurrentServerAction.UploadMonsters)
			{
				bool AlreadyQueued = false;
				player.pvpstuff.UploadMonsterPartyResult = DecksServerResponseType.Type_None;
				for (int i = 0; i < Cubase.Count; i++)
				{
					if (Cubase[i].thisrequest == CurrentServerAction.UploadMonsters)
					{
						// Replaces any queued upload in place, so the most recent party snapshot
						// is the one sent.
						Cubase[i] = queue_UploadMonsters;
						AlreadyQueued = true;
					}
				}
				if (!AlreadyQueued)
				{
					Cubase.Add(queue_UploadMonsters);
				}
			}
		}

		internal static void PVP_GetEnemyToFight(Player player, out bool NoInternet, out bool NotLoggedIn, bool IsReroll)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (!NotLoggedIn && !NoInternet)
			{
				if (!GetIsBusy())
				{
					CurrentEvent = new Queue_GetEnemy(player, IsReroll);
					player.pvpstuff.GetMonsterPartyResult = DecksServerResponseType.Type_None;
					currentserveraction = CurrentServerAction.GetEnemy;
					Begin();
					return;
				}
				if (currentserveraction == CurrentServerAction.GetEnemy)
				{
					// A second enemy request while one is running is treated as a caller error.
					throw new Exception("SHOULD NOT BE POSSIBLE");
				}
				player.pvpstuff.GetMonsterPartyResult = DecksServerResponseType.Type_None;
				bool AlreadyQueued = false;
				for (int i = 0; i < Cubase.Count; i++)
				{
					if (Cubase[i].thisrequest == CurrentServerAction.GetEnemy)
					{
						AlreadyQueued = true;
					}
				}
				if (!AlreadyQueued)
				{
					Cubase.Add(new Queue_GetEnemy(player, IsReroll));
				}
			}
		}

		internal static void UploadBattleResult(Player player, out bool NoInternet, out bool NotLoggedIn)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (NotLoggedIn || NoInternet)
			{
				return;
			}
			if (!GetIsBusy())
			{
				CurrentEvent = new Queue_UploadBattleResult(player);
				player.pvpstuff.SubmitPVPBattleResult = DecksServerResponseType.Type_None;
				currentserveraction = CurrentServerAction.UploadBattleResult;
				Begin();
			}
			else
			{
				if (currentserveraction == CurrentServerAction.UploadBattleResult)
				{
					// Throws if called while a battle-result upload is running.
					throw new Exception("Impossible to do this");
				}
				// There is no duplicate check here: each call made while busy adds another upload
				// to the queue.
				Cubase.Add(new Queue_UploadBattleResult(player));
			}
		}

		/// <summary>
		/// OverrideGetThisEventID goes to the queue object; the request added to the pending list
		/// below always carries -1.
		/// </summary>
		internal static void GetLiveServiceEventInfo(string MasterID, LiveServiceEventTYPE eventType, Player player, out bool NoInternet, out bool NotLoggedIn, int OverrideGetThisEventID = -1)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (NotLoggedIn || NoInternet)
			{
				return;
			}
			if (!GetIsBusy())
			{
				CurrentEvent = new Queue_GetLiveServiceEventInfo(MasterID, eventType, OverrideGetThisEventID);
				player.eventuser.GetLiveServiceEventResponseResult = DecksServerResponseType.Type_None;
				currentserveraction = CurrentServerAction.GetLiveServiceEvent;
				Begin();
			}
			else if (currentserveraction != CurrentServerAction.GetLiveServiceEvent || !(DecksAndDungeons.Server.SeverQueue.LiveServiceEvent.DoGetLiveServiceEventInfo.GettingThisID == MasterID))
			{
				bool AlreadyQueued = false;
				// Duplicates are found by MasterID through the handler's pending list rather than
				// by action type, so requests for different MasterIDs can be queued side by side.
				if (DecksAndDungeons.Server.SeverQueue.LiveServiceEvent.DoGetLiveServiceEventInfo.HasThisMasterIDinQueue(MasterID))
				{
					AlreadyQueued = true;
				}
				if (!AlreadyQueued)
				{
					// Registers the MasterID as pending so that HasThisMasterIDinQueue finds it on
					// later calls.
					DecksAndDungeons.Server.SeverQueue.LiveServiceEvent.DoGetLiveServiceEventInfo.eventinfoqueue.Add(new GetLiveServiceEventRequest(MasterID, -1));
					player.eventuser.GetLiveServiceEventResponseResult = DecksServerResponseType.Type_None;
					Cubase.Add(new Queue_GetLiveServiceEventInfo(MasterID, eventType, OverrideGetThisEventID));
				}
			}
		}

		internal static void SubmitLiveServiceCheckIn(DecksAndDungeons.Events.PlayerDir.EventUser eventUser, string masterID, string checkInID, out bool NoInternet, out bool NotLoggedIn)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (NotLoggedIn || NoInternet)
			{
				return;
			}
			if (!GetIsBusy())
			{
				CurrentEvent = new Queue_SubmitLiveServiceCheckIn(masterID, checkInID);
				eventUser.SubmitCheckInResponseResult = DecksServerResponseType.Type_None;
				currentserveraction = CurrentServerAction.SubmitCheckInEvent;
				Begin();
				return;
			}
			// Unlike the methods above, this does not check whether the same action is running.
			// While busy it queues one check-in, and later calls are dropped while that one waits.
			bool AlreadyQueued = false;
			for (int i = 0; i < Cubase.Count; i++)
			{
				if (Cubase[i].thisrequest == CurrentServerAction.SubmitCheckInEvent)
				{
					AlreadyQueued = true;
				}
			}
			if (!AlreadyQueued)
			{
				Cubase.Add(new Queue_SubmitLiveServiceCheckIn(masterID, checkInID));
			}
		}

		internal static void GetLiveServiceEventLeaderboard(DecksAndDungeons.Events.PlayerDir.EventUser eventUser, string masterID, int eventID, string PixID, bool GetTop10, out bool NoInternet, out bool NotLoggedIn)
		{
			DoInternetCheck(out NoInternet, out NotLoggedIn);
			if (NotLoggedIn || NoInternet)
			{
				return;
			}
			if (!GetIsBusy())
			{
				CurrentEvent = new Queue_GetLiveServiceEventLeaderboard(masterID, eventID, PixID, GetTop10);
				eventUser.SubmitCheckInResponseResult = DecksServerResponseType.Type_None;
				currentserveraction = CurrentServerAction.GetLiveServiceEventLeaderboard;
				Begin();
				return;
			}
			// Same rule as SubmitLiveServiceCheckIn: at most one leaderboard fetch is queued, and
			// later parameters are dropped.
			bool AlreadyQueued = false;
			for (int i = 0; i < Cubase.Count; i++)
			{
				if (Cubase[i].thisrequest == CurrentServerAction.GetLiveServiceEventLeaderboard)
				{
					AlreadyQueued = true;
				}
			}
			if (!AlreadyQueued)
			{
				Cubase.Add(new Queue_GetLiveServiceEventLeaderboard(masterID, eventID, PixID, GetTop10));
			}
		}

		/// <summary>
		/// Busy if the query manager or the IAP manager is running a request, or if any action is
		/// recorded here.
		/// </summary>
		private static bool GetIsBusy()
		{
			if (ServerQueryManager.GetIsRunningServerRequest())
			{
				return true;
			}
			if (SpringIAPManager.Instance.GetIsBusy())
			{
				return true;
			}
			if (currentserveraction != 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sends only when the countdown has run out, then restarts it; a call made with time left
		/// does nothing.
		/// </summary>
		internal static void DoHeartBeat()
		{
			if (HeartBeatBuffer <= 0.0f)
			{
				HeartBeatBuffer = HEARTBEATDEF;
				SpringCommManager.Singleton.SendHeartbeat();
			}
		}

		/// <summary>
		/// For example, with HEARTBEATDEF at 300 and DeltaTime at 0.016, the heartbeat fires after
		/// about 18750 calls if no action completes.
		/// </summary>
		public void UpdateServerCalls(float DeltaTime, Player player)
		{
			if (HeartBeatBuffer > 0.0f)
			{
				HeartBeatBuffer -= DeltaTime;
				if (HeartBeatBuffer <= 0.0f)
				{
					DoHeartBeat();
				}
			}
			// With PvP disabled, only the heartbeat runs: queued entries are not started, and the
			// current action is never polled or cleared.
			if (!DebugFlags.HasPVP)
			{
				return;
			}
			if (currentserveraction != 0 || Cubase.Count > 0)
			{
				if (currentserveraction == CurrentServerAction.None)
				{
					// The oldest entry starts only when idle; the outer check means Cubase is
					// non-empty here.
					if (!GetIsBusy())
					{
						CurrentEvent = Cubase[0];
						Cubase.RemoveAt(0);
						Begin();
					}
				}
				else if (CurrentEvent.UpdateCurrentEvent(DeltaTime, player))
				{
					// A finished exchange restarts the heartbeat countdown.
					HeartBeatBuffer = HEARTBEATDEF;
					// Each case casts with as, so a CurrentEvent whose type differs from its
					// action would throw on the null result. An action with no case is cleared
					// without being processed.
					switch (currentserveraction)
					{
					case CurrentServerAction.GetLeaderBoards:
						(CurrentEvent as Queue_GetLeaderBoards).ProcessResult(player);
						break;
					case CurrentServerAction.UploadBattleResult:
						(CurrentEvent as Queue_UploadBattleResult).ProcessResult(player);
						break;
					case CurrentServerAction.UploadMonsters:
						(CurrentEvent as Queue_UploadMonsters).ProcessResult(player);
						break;
					case CurrentServerAction.GetEnemy:
						(CurrentEvent as Queue_GetEnemy).ProcessResult(player);
						break;
					case CurrentServerAction.GetBattleRecords:
						(CurrentEvent as Queue_GetBattleRecords).ProcessResult(player);
						break;
					case CurrentServerAction.GetHallOfHeroes:
						(CurrentEvent as Queue_GetHallOfHeroes).ProcessResult(player);
						break;
					case CurrentServerAction.GetFriendMonsters:
						(CurrentEvent as Queue_GetFriendMonsters).ProcessResult(player);
						break;
					case CurrentServerAction.UploadMonsterForFriends:
						(CurrentEvent as Queue_UploadMonsterForFriends).ProcessResult(player);
						break;
					case CurrentServerAction.UsedFriendsMonster:
						(CurrentEvent as Queue_SubmitUsedFriendsMonster).ProcessResult(player);
						break;
					case CurrentServerAction.GetSharedMonsterRecord:
						(CurrentEvent as Queue_GetSharedMonsterRecord).ProcessResult(player);
						break;
					case CurrentServerAction.GetLiveServiceEvent:
						(CurrentEvent as Queue_GetLiveServiceEventInfo).ProcessResult(player);
						break;
					case CurrentServerAction.SubmitCheckInEvent:
						(CurrentEvent as Queue_SubmitLiveServiceCheckIn).ProcessResult(player);
						break;
					case CurrentServerAction.GetLiveServiceEventLeaderboard:
						(CurrentEvent as Queue_GetLiveServiceEventLeaderboard).ProcessResult(player);
						break;
					}
					// Clearing both fields frees the slot for the next queued entry on a later
					// call.
					CurrentEvent = null;
					currentserveraction = CurrentServerAction.None;
				}
			}
		}

		private static void Begin()
		{
			// Starts whatever CurrentEvent holds, so callers set CurrentEvent first.
			CurrentEvent.Start();
		}

		/// <summary>
		/// The flags are set independently, so both can be true. A session that is open but not
		/// connected to the server also counts as not logged in.
		/// </summary>
		internal static void DoInternetCheck(out bool NoInternet, out bool NotLoggedIn)
		{
			NoInternet = false;
			NotLoggedIn = false;
			if (!InternetConnectionCheck.IsConnectedToInternet())
			{
				NoInternet = true;
			}
			if (!SpringCommManager.Singleton.IsSessionConnected)
			{
				NotLoggedIn = true;
			}
			else if (!SpringCommManager.Singleton.ConnectedToServer)
			{
				NotLoggedIn = true;
			}
		}
	}
}
