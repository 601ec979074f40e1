/*
 * Uploads the player's PvP monster party as one queued server action. The constructor serializes
 * the party right away, so edits made before Start are not sent. Start fires the request once and
 * the response callback stores the reply. UpdateCurrentEvent then reports completion to
 * ServerRequestManager, and ProcessResult applies the reply to the player's PvP state.
 */
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Server.SeverQueue.UploadMonsters;

namespace DecksAndDungeons.Server.SeverQueue
{
	internal class Queue_UploadMonsters : QueueBase
	{
		/// <summary>
		/// True re-sends lastuploaded_Cstate and skips promoting temp_Cstate on success.
		/// </summary>
		private bool ReploadPreviousParty;

		private string Monsters;

		private string PIXID;

		private UploadMonsterRequest request;

		public UploadMonsterResponse FinalResponse;

		public Queue_UploadMonsters(Player player, bool _ReploadPreviousParty)
			: base(CurrentServerAction.UploadMonsters)
		{
			ReploadPreviousParty = _ReploadPreviousParty;
			FinalResponse = null;
			bool NotSignedIn;
			PIXID = player.socialmanager.GetUser().GetPixUID(out NotSignedIn);
			// Both states get the current profile image, whichever one is serialized below.
			player.pvpstuff.lastuploaded_Cstate.ProfileImage = player.pvpstuff.MyProfileImage;
			player.pvpstuff.temp_Cstate.ProfileImage = player.pvpstuff.MyProfileImage;
			int TotalPointsToNextMedal;
			int MinRankNeededForNextMedal;
			if (ReploadPreviousParty)
			{
				Monsters = player.pvpstuff.lastuploaded_Cstate.GetSerializedData(player.socialmanager.GetUser().GetMyDisplayNameAsString(), (int)player.pvpstuff.GetMyMedal(out TotalPointsToNextMedal, out MinRankNeededForNextMedal, false));
			}
			else
			{
				Monsters = player.pvpstuff.temp_Cstate.GetSerializedData(player.socialmanager.GetUser().GetMyDisplayNameAsString(), (int)player.pvpstuff.GetMyMedal(out TotalPointsToNextMedal, out MinRankNeededForNextMedal, false));
			}
		}

		public override void Start()
		{
			// StartedRequest stops a second send if Start is called again.
			if (!StartedRequest)
			{
				FinalResponse = null;
				StartedRequest = true;
				request = new UploadMonsterRequest(Monsters, PIXID);
				// The handler sends in its constructor and reports back through
				// UploadMonster_ServerResponded, so no reference to it is kept here.
				new DoUploadMonster(request, UploadMonster_ServerResponded);
				base.Start();
			}
		}

		public override bool UpdateCurrentEvent(float DeltaTime, Player player)
		{
			// A stored reply means the action is done; otherwise the base class decides.
			if (FinalResponse != null)
			{
				return true;
			}
			if (base.UpdateCurrentEvent(DeltaTime, player))
			{
				return true;
			}
			return false;
		}

		public void UploadMonster_ServerResponded(UploadMonsterResponse response)
		{
			StillWaiting = false;
			FinalResponse = response;
		}

		public void ProcessResult(Player player)
		{
			// Expects FinalResponse to be set, as it is once UploadMonster_ServerResponded has
			// run.
			player.pvpstuff.UploadMonsterPartyResult = FinalResponse.responsetype;
			if (FinalResponse.responsetype == DecksServerResponseType.Success)
			{
				player.pvpstuff.SetLastServerCurrentEventID(FinalResponse.CurrentEventID);
				player.pvpstuff.HasShownIntro = true;
				if (!player.pvpstuff.HasUploadedAnArmy)
				{
					player.pvpstuff.HasUploadedAnArmy = true;
					player.pvpstuff.SetEventUID();
				}
				player.pvpstuff.SetHasUploadedArmyThisEvent(FinalResponse.CurrentEventID);
				if (!ReploadPreviousParty)
				{
					player.pvpstuff.HasUploadedThisArmy = true;
					player.pvpstuff.temp_Cstate.HasBeenUploaded = true;
					// The uploaded temp state becomes the last uploaded one, and a new CStatus
					// built from it becomes the editable temp state.
					player.pvpstuff.lastuploaded_Cstate = player.pvpstuff.temp_Cstate;
					player.pvpstuff.temp_Cstate = new PlayerDir.PVP.CStatus(player.pvpstuff.lastuploaded_Cstate);
				}
				player.SaveThisPlayer(false, false);
			}
			else if (FinalResponse.responsetype == DecksServerResponseType.Type_InvalidMonsters || FinalResponse.responsetype == DecksServerResponseType.Type_Cheater)
			{
				player.pvpstuff.SetLastServerCurrentEventID(FinalResponse.CurrentEventID);
				Game1.SetNextGameState(GAMESTATE.PVPEventFlipSetUp);
				Game1.screenfade.BeginFade(fadeOUT: true);
			}
			// Cleared so the same reply is not applied twice.
			FinalResponse = null;
		}
	}
}
