/*
 * Runs the client's server requests as queued jobs, one class per request kind, each deriving from
 * QueueBase. The caller builds a job (its constructor gathers data from the Player), calls Start
 * once, and polls UpdateCurrentEvent each frame until it returns true. Start creates a Do* request
 * object and passes it a callback; the callback stores the reply and clears StillWaiting, and a
 * stored reply is what makes the poll return true. ProcessResult then copies the reply's response
 * type and data into Player state, and may save the player. Several jobs answer an event-ended
 * reply by switching the game to GAMESTATE.PVPEventFlipSetUp and starting a screen fade.
 * QueueBase.Start also sets the static ServerRequestManager.currentserveraction, so every action
 * type used by a job needs a case in its switch.
 */
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using DecksAndDungeons.Server.SeverQueue.BattleRecord;
using DecksAndDungeons.Server.SeverQueue.BattleResult;
using DecksAndDungeons.Server.SeverQueue.GetEnemy;
using DecksAndDungeons.Server.SeverQueue.GetFriendMonsters;
using DecksAndDungeons.Server.SeverQueue.HallOfHeroes;
using DecksAndDungeons.Server.SeverQueue.LeaderBoard;
using DecksAndDungeons.Server.SeverQueue.LiveServiceEvent;
using DecksAndDungeons.Server.SeverQueue.SharedMonsterRecord;
using DecksAndDungeons.Server.SeverQueue.UploadFriendMonster;
using DecksAndDungeons.Server.SeverQueue.UseFriendsMonstee;
using Spring.Comms;
using BrasaVel.Friends;
using System;
using System.Collections.Generic;

namespace DecksAndDungeons.Server.SeverQueue
{
    /// <summary>
    /// Fetches a live-service event leaderboard for one master event and stores the user's entry
    /// and the top ranks on the matching event object.
    /// </summary>
    class Queue_GetLiveServiceEventLeaderboard : QueueBase
    {
        /// <summary>
        /// Kept after Start because ProcessResult reads masterID and eventID back from it to find
        /// where the reply should be stored.
        /// </summary>
        GetLiveServiceEventLeaderboardRequest request;
        GetLiveServiceEventLeaderboardResponse finalresponse;


        /// <summary>
        /// An _eventID of -1 is sent as given; ProcessResult later swaps it for the current event
        /// ID that the server reports.
        /// </summary>
        public Queue_GetLiveServiceEventLeaderboard(string _masterID, int _eventID,string _pixID, bool _RequestTop10Too)
            : base(CurrentServerAction.GetLiveServiceEventLeaderboard)
        {
            request = new GetLiveServiceEventLeaderboardRequest(_masterID, _eventID, _pixID, _RequestTop10Too);
        }
        public override void Start()
        {
            // The request object is created before base.Start runs, so this job is judged finished
            // by the stored reply rather than by StillWaiting.
            new DoGetLiveServiceEventLeaderboard(request, this.GetLiveServiceEventLeaderboard_ServerResponded);
            base.Start();
        }

        /// <summary>
        /// Callback passed to the request object: storing a non-null reply is what makes
        /// UpdateCurrentEvent return true.
        /// </summary>
        public void GetLiveServiceEventLeaderboard_ServerResponded(GetLiveServiceEventLeaderboardResponse _response)
        {
            StillWaiting = false;
            finalresponse = _response;
        }

        /// <summary>
        /// Returns true once a reply is stored; otherwise the base call adds the frame time to the
        /// timeout counter.
        /// </summary>
        public override bool UpdateCurrentEvent(float DeltaTime, Player player)
        {

            if (finalresponse != null)
            {
                return true;
            }

            if (base.UpdateCurrentEvent(DeltaTime,player) == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Call only after UpdateCurrentEvent has returned true, because the response type is read
        /// before any null check.
        /// </summary>
        public void ProcessResult(Player player)
        {


            player.eventuser.GetLiveServiceEventLeaderboardResult = finalresponse.responseType;


            if (finalresponse != null)
            {
                if (finalresponse.responseType == DecksServerResponseType.Success)
                {

                    int event_id = request.eventID;
                    // Example: a request made with eventID -1 that gets a reply with
                    // currentEventID 7 stores its leaderboard under event 7.
                    if (event_id == -1)
                    {
                        event_id = finalresponse.currentEventID;
                    }

                    Events.PlayerDir.Event ev = player.eventuser.GetThisEvent(request.masterID,event_id);

                    // The leaderboard container is created on first use, so the first successful
                    // fetch for an event sets one up.
                    if (ev.leaderboard == null)
                    {
                        ev.leaderboard = new Clan.Events.PlayerDir.LeaderboardData();
                    }
                    ev.leaderboard.SetLeaderboardData(finalresponse.userEntry, finalresponse.topRanks);
                   
                    // The server's current event ID is recorded on the master event even when a
                    // specific older event was asked for.
                    player.eventuser.GetThisMasterEvent(request.masterID).LatestEventIDFromServer = finalresponse.currentEventID;

                }
            }
            // Clearing the reply means a later poll of this same object returns false again.
            finalresponse = null;



        }

    }


    /// <summary>
    /// Sends a check-in for one master event and, on success, keeps the returned payload and the
    /// server's current event ID on the event user.
    /// </summary>
    class Queue_SubmitLiveServiceCheckIn : QueueBase
    {
        SubmitLiveServiceCheckInRequest request;
        SubmitLiveServiceCheckInResponse finalresponse;


        public Queue_SubmitLiveServiceCheckIn(string masterID,string checkInID)
            : base(CurrentServerAction.SubmitCheckInEvent)
        {
            request = new SubmitLiveServiceCheckInRequest(masterID,checkInID);
        }
        public override void Start()
        {
            new DoSubmitLiveServiceCheckIn(request, this.SubmitLiveServiceCheckIn);
            base.Start();
        }

        /// <summary>
        /// Callback for the check-in reply; the stored reply ends the polling in
        /// UpdateCurrentEvent.
        /// </summary>
        public void SubmitLiveServiceCheckIn(SubmitLiveServiceCheckInResponse _response)
        {
            StillWaiting = false;
            finalresponse = _response;
        }

        public override bool UpdateCurrentEvent(float DeltaTime, Player player)
        {

            if (finalresponse != null)
            {
                return true;
            }

            if (base.UpdateCurrentEvent(DeltaTime, player) == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Call after polling has finished; the response type is recorded first so the UI can tell
        /// success from failure.
        /// </summary>
        public void ProcessResult(Player player)
        {


            player.eventuser.SubmitCheckInResponseResult = finalresponse.responseType;


            if (finalresponse != null)
            {
                if (finalresponse.responseType == DecksServerResponseType.Success)
                {
                    // The payload is kept in temp_payload as received; this job does not read or
                    // parse it.
                    player.eventuser.temp_payload = finalresponse.payload;
                    player.eventuser.GetThisMasterEvent(request.MasterID).LatestEventIDFromServer = finalresponse.currentEventID;

                }
            }
            finalresponse = null;



        }

    }

    /// <summary>
    /// Shared state and timing for every queued job: the action kind, the started and waiting
    /// flags, and a timeout counter.
    /// </summary>
    class QueueBase
    {
        /// <summary>
        /// The action kind given by the subclass constructor; Start copies it into
        /// ServerRequestManager.currentserveraction.
        /// </summary>
        public CurrentServerAction thisrequest;
        public bool StartedRequest;
        /// <summary>
        /// Set true by Start and false by each subclass callback when the reply comes in.
        /// </summary>
        public bool StillWaiting;
        /// <summary>
        /// Total of the DeltaTime values passed to UpdateCurrentEvent after Start, so it is in
        /// whatever unit the caller's frame time uses.
        /// </summary>
        float TimeOut;
        public bool IsTimeOut;

        /// <summary>
        /// A ServerResponse state; Queue_GetEnemy and Queue_GetHallOfHeroes turn a Waiting value
        /// into TimeOut.
        /// </summary>
        public ServerResponse response;

        public QueueBase(CurrentServerAction _thisType)
        {
            thisrequest = _thisType;
        }

        /// <summary>
        /// Subclasses call this after creating their request object, so the started and waiting
        /// flags get set after the request has been issued.
        /// </summary>
        public virtual void Start()
        {
            StartedRequest = true;
            StillWaiting = true;

            // Each listed action is copied unchanged into the static manager field, which means
            // only one job's action is current at any time.
            switch (thisrequest)
            {
                case CurrentServerAction.GetBattleRecords:
                    ServerRequestManager.currentserveraction = CurrentServerAction.GetBattleRecords;
                    break;

                case CurrentServerAction.GetEnemy:
                    ServerRequestManager.currentserveraction = CurrentServerAction.GetEnemy;
                    break;

                case CurrentServerAction.GetLeaderBoards:
                    ServerRequestManager.currentserveraction = CurrentServerAction.GetLeaderBoards;
                    break;

               case CurrentServerAction.UploadBattleResult:
                    ServerRequestManager.currentserveraction = CurrentServerAction.UploadBattleResult;
                    break;

                case CurrentServerAction.UploadMonsters:
                    ServerRequestManager.currentserveraction = CurrentServerAction.UploadMonsters;
                    break;
                case CurrentServerAction.GetHallOfHeroes:
                    ServerRequestManager.currentserveraction = CurrentServerAction.GetHallOfHeroes;
                    break;

                case CurrentServerAction.GetFriendMonsters:
                    ServerRequestManager.currentserveraction = CurrentServerAction.GetFriendMonsters;
                    break;

                case CurrentServerAction.UploadMonsterForFriends:
                    ServerRequestManager.currentserveraction = CurrentServerAction.UploadMonsterForFriends;
                    break;

                case CurrentServerAction.UsedFriendsMonster:
                    ServerRequestManager.currentserveraction = CurrentServerAction.UsedFriendsMonster;
                    break;

                case CurrentServerAction.GetSharedMonsterRecord:
                    ServerRequestManager.currentserveraction = CurrentServerAction.GetSharedMonsterRecord;
                    break;

                case CurrentServerAction.GetLiveServiceEvent:
                    ServerRequestManager.currentserveraction = CurrentServerAction.GetLiveServiceEvent;
                    break;

                case CurrentServerAction.SubmitCheckInEvent:
                    ServerRequestManager.currentserveraction = CurrentServerAction.SubmitCheckInEvent;
                    break;

                case CurrentServerAction.GetLiveServiceEventLeaderboard:
                    ServerRequestManager.currentserveraction = CurrentServerAction.GetLiveServiceEventLeaderboard;
                    break;

                // An action with no case here throws, so a new job type needs a matching case
                // added before its Start can succeed.
                default:
                    throw new Exception("MISSED SERVER EVENT TYPE");
            }
        }


        /// <summary>
        /// Only counts time: TimeOut grows by DeltaTime once StartedRequest is true (e.g. three 0.5
        /// frames give 1.5), and the method returns false.
        /// </summary>
        public virtual bool UpdateCurrentEvent(float DeltaTime, Player player)
        {
            if (StartedRequest == true)
            {
                TimeOut += DeltaTime;
            }
            return false;
        }

    }


    /// <summary>
    /// Fetches the player's PvP battle records, rank and score, stores them on pvpstuff and saves
    /// the player.
    /// </summary>
    class Queue_GetBattleRecords : QueueBase
    {

        GetBattleRecordRequest request;
        string MyPixID;
        GetBattleRecordResponse FinalResponse;


        /// <summary>
        /// The player's PIX ID is read at construction; the request itself is built only when Start
        /// runs.
        /// </summary>
        public Queue_GetBattleRecords(Player player)
            : base(CurrentServerAction.GetBattleRecords)
        {

            bool AllOk;
            MyPixID = player.socialmanager.GetUser().GetPixUID(out AllOk);
        }
        public override void Start()
        {
            request = new GetBattleRecordRequest(MyPixID);

            new DoGetBattleRecord(request, this.GetBattleRecordResponse);

            base.Start();
        }

        public void GetBattleRecordResponse(GetBattleRecordResponse result)
        {
            StillWaiting = false;
            FinalResponse = result;
        }

        /// <summary>
        /// Returns true once the reply is stored; the base call's return value is not used here.
        /// </summary>
        public override bool UpdateCurrentEvent(float DeltaTime, Player player)
        {
            if (FinalResponse != null)
            {
                return true;
            }
            base.UpdateCurrentEvent(DeltaTime,player);


            return false;
        }
        /// <summary>
        /// The reply's response type is always recorded, so the UI can react to failures as well as
        /// success.
        /// </summary>
        public void ProcessResult(Player player)
        {
            player.pvpstuff.GetPVPBattleRecordsResult = FinalResponse.responseType;

            if (FinalResponse.responseType == DecksServerResponseType.Success)
            {
                player.pvpstuff.SetLastServerCurrentEventID(FinalResponse.CurrentEventID);
                player.pvpstuff.SetBettleRecords(FinalResponse.RecordData);
                // The displayed rank and score are set to the new values as well, so no change
                // will be shown between the old and new numbers.
                player.pvpstuff.LastDispalayedLeaderboardRank = FinalResponse.rank;
                player.pvpstuff.SetLeaderboardRank(FinalResponse.rank);
                player.pvpstuff.LastDispalayedScore = FinalResponse.score;
                player.pvpstuff.SetScore(FinalResponse.score);

                // The player is saved only on success, after all the values from the reply have
                // been stored.
                player.SaveThisPlayer();
            }
            else if ((FinalResponse.responseType == DecksServerResponseType.EventEndFailWin)
                     ||   (FinalResponse.responseType == DecksServerResponseType.EventEndFailLoss))
            {
                // An event-ended reply, whether win or loss, records the server's event ID and
                // moves the game to the event flip setup screen.
                player.pvpstuff.SetLastServerCurrentEventID(FinalResponse.CurrentEventID);
                Game1.SetNextGameState(GAMESTATE.PVPEventFlipSetUp);
                Game1.screenfade.BeginFade(true);
            }
    
            // Cleared after processing, so further polls of this object return false.
            FinalResponse = null;
        }

    }


   /// <summary>
   /// Asks the server for a PvP opponent; a reroll sends the PIX IDs of past opponents so the
   /// server can block them.
   /// </summary>
   class Queue_GetEnemy : QueueBase
    {
        GetEnemyRequest request;
        string MyPixID;
        GetEnemyResponse getEnemyRequestResponse;

        public Queue_GetEnemy(Player player, bool _IsReroll)
            : base(CurrentServerAction.GetEnemy)
        {
            bool AllOk;
            MyPixID = player.socialmanager.GetUser().GetPixUID(out AllOk);
            request = new GetEnemyRequest(MyPixID,_IsReroll);

            // Example: a reroll with three entries in opponenthistory sends those three PIX IDs in
            // BlockPix; a first request sends none.
            if (_IsReroll == true)
            {
                for(int i = 0; i < player.pvpstuff.opponenthistory.Count; i++)
                {
                    request.BlockPix.Add(player.pvpstuff.opponenthistory[i].PIXID);
                }
            }

            // Which analytics event is logged depends only on whether any IDs were blocked.
            if (request.BlockPix.Count > 0) { AnnalyticsEvents.GetEnemy_WithBlockedID(player); } else { AnnalyticsEvents.GetEnemy(player); }

        }
        public override void Start()
        {
            new DoGetEnemy(request, this.GetEnemyResponse);

            base.Start();
        }


        /// <summary>
        /// Returns true once a reply is stored; if the base call reports true while response is
        /// still Waiting, response becomes TimeOut first.
        /// </summary>
        public override bool UpdateCurrentEvent(float DeltaTime, Player player)
        {

            if (getEnemyRequestResponse != null)
            {
                return true;
            }

            if (base.UpdateCurrentEvent(DeltaTime,player) == true)
            {
                if (response == ServerResponse.Waiting)
                {
                    response = ServerResponse.TimeOut;
                    return true;

                }        
            }
       
            return false;
        }

        public void GetEnemyResponse(GetEnemyResponse response)
        {
            StillWaiting = false;
            getEnemyRequestResponse = response;
        }



        public void ProcessResult(Player player)
        {
            // With no reply, the result is set to NotRecieved so the caller sees a failed fetch
            // instead of the previous value.
            if (getEnemyRequestResponse != null)
            {
                player.pvpstuff.GetMonsterPartyResult = getEnemyRequestResponse.responseType;

                if (getEnemyRequestResponse.responseType == DecksServerResponseType.Success)
                {
                    AnnalyticsEvents.GetEnemySuccess(player);

                    player.pvpstuff.SetLastServerCurrentEventID(getEnemyRequestResponse.CurrentEventID);

                    // The whole reply is handed to pvpstuff, which adds the opponent it contains.
                    player.pvpstuff.AddEnemyToFight(getEnemyRequestResponse);

                }
                else if (getEnemyRequestResponse.responseType == DecksServerResponseType.EventEndFailLoss)
                {

                    // Only EventEndFailLoss is handled as an event end here; any other failure is
                    // only logged to analytics.
                    AnnalyticsEvents.GetEnemyKnownError(player);

                    player.pvpstuff.SetLastServerCurrentEventID(getEnemyRequestResponse.CurrentEventID);
                    Game1.SetNextGameState(GAMESTATE.PVPEventFlipSetUp);
                    Game1.screenfade.BeginFade(true);
                }
                else
                {
                    AnnalyticsEvents.GetEnemyError(player);
                }
            }
            else
            {
                player.pvpstuff.GetMonsterPartyResult = DecksServerResponseType.NotRecieved;
            }
        }
    }


   /// <summary>
   /// Requests the shared monsters of every player in the Friends party list and gives them to
   /// friendmonsterinfo.
   /// </summary>
   class Queue_GetFriendMonsters : QueueBase
   {
       GetFriendMonstersResponse FinalResponse;
       GetFriendMonstersRequest request;

       public Queue_GetFriendMonsters(Player player)
           : base(CurrentServerAction.GetFriendMonsters)
       {
           bool AllGood;
           // AllGood reports whether a Friends party list was found; it decides whether a request
           // is built at all.
           PartyList plist = player.socialmanager.GetUser().Partylists.GetThisParty(PartyType.Friends,out AllGood);

           List<string> ids = new List<string>();

           if (AllGood == true)
           {
               for (int i = 0; i < plist.partypeople.Count; i++)
               {
                   // Friends are sent by SelvanexUID, in party-list order.
                   ids.Add(plist.partypeople[i].SelvanexUID);
               }

               request = new GetFriendMonstersRequest(ids);
           }
           else
           {
               // With no Friends list, a NotRecieved reply is stored at once, so polling reports
               // completion without waiting for the server.
               FinalResponse = new GetFriendMonstersResponse();
               FinalResponse.responseType = DecksServerResponseType.NotRecieved;
           }
       }
       public override void Start()
       {

           new DoGetFriendMonsters(request, this.DoGetFriendMonsters_ServerResponded);

           base.Start();
       }

       public void DoGetFriendMonsters_ServerResponded(GetFriendMonstersResponse response)
       {
           StillWaiting = false;
           FinalResponse = response;

       }

       public override bool UpdateCurrentEvent(float DeltaTime, Player player)
       {
           if (FinalResponse != null)
           {
               return true;
           }
          
               base.UpdateCurrentEvent(DeltaTime, player);
          

           return false;
       }

       /// <summary>
       /// The result type is stored on pvpstuff first, and the success check below reads it back
       /// from there.
       /// </summary>
       public void ProcessResult(Player player)
       {
           player.pvpstuff.GetFriendMonsterResult = FinalResponse.responseType;

           System.Console.WriteLine("Got Server Reply to Get Friend monsters request");

           if (player.pvpstuff.GetFriendMonsterResult == DecksServerResponseType.Success)
           {
               // On success the player object is passed in with the list so friendmonsterinfo can
               // work with player state.
               player.friendmonsterinfo.SetFriendMonsters(FinalResponse.friendmonsters, player);

           }
       }


    }

   /// <summary>
   /// Fetches Hall of Heroes records and stores them in pvpstuff.hallofherorecords.
   /// </summary>
   class Queue_GetHallOfHeroes : QueueBase
   {
       GetHeroesResponse FinalResponse;
       GetHeroesRequest request;

       public Queue_GetHallOfHeroes(Player player)
           : base(CurrentServerAction.GetHallOfHeroes)
       {

           request = new GetHeroesRequest();
           // The time of the last pull is sent as LastGet, taken from the record store when the
           // job is built.
           request.LastGet = player.pvpstuff.hallofherorecords.LastPull;


       }
       public override void Start()
       {
       
           new DoGetHallOfHeroes(request, this.DoGetHallOfHeroes_ServerResponded);

           base.Start();
       }

       public void DoGetHallOfHeroes_ServerResponded(GetHeroesResponse response)
       {
           StillWaiting = false;
           FinalResponse = response;

       }

       public override bool UpdateCurrentEvent(float DeltaTime, Player player)
       {
           if (FinalResponse != null)
           {
               return true;
           }

           if (base.UpdateCurrentEvent(DeltaTime,player) == true)
           {
               // Same timeout handling as Queue_GetEnemy: a Waiting response becomes TimeOut when
               // the base call reports true.
               if (response == ServerResponse.Waiting)
               {
                   response = ServerResponse.TimeOut;
                   return true;
               }
           }

           return false;
       }

       public void ProcessResult(Player player)
       {

           System.Console.WriteLine("Got Server Reply to herorequest");

           player.pvpstuff.GetHallOfHeroes =   FinalResponse.responseType;

           if (FinalResponse.responseType == DecksServerResponseType.Success)
           {

               // The records are handed to SetRecords only on success; any other reply leaves the
               // stored records unchanged.
               player.pvpstuff.hallofherorecords.SetRecords(FinalResponse.herorecords);

           }
       }


   }


   /// <summary>
   /// Fetches either the current PvP leaderboard or the leaderboard of an old event that is being
   /// claimed, and stores it on pvpstuff.
   /// </summary>
   class Queue_GetLeaderBoards : QueueBase
   {
       GetLeaderBoardResponse FinalResponse;
       GetLeaderBoardRequest request;
       string PlayersPIXID;

       /// <summary>
       /// -1 means the current leaderboard; any value of 0 or more names an old event, and this
       /// changes how failures are handled.
       /// </summary>
       int EventUIDToBeClaimed;

       public Queue_GetLeaderBoards(bool GetBest, Player player, int _EventUIDToBeClaimed = -1)
           : base(CurrentServerAction.GetLeaderBoards)
       {
           EventUIDToBeClaimed = _EventUIDToBeClaimed;


           bool AllGood;
           string MyPixID = "";
           MyPixID = player.socialmanager.GetUser().GetPixUID(out AllGood);
           PlayersPIXID = MyPixID;


           bool GetTop10 = false;

           // Top-ten data is asked for only when the current rank is below 20: rank 5 gives true,
           // while ranks 20 and 25 give false.
           if (player.pvpstuff.GetCurrentLeaderboardRank(false) < 20) { GetTop10 = true; } else { GetTop10 = false; }



           if (_EventUIDToBeClaimed > -1)
           {


               Console.WriteLine("Trying to get leaderboard for old event " + _EventUIDToBeClaimed.ToString());
           }
           else
           {

               Console.WriteLine("Trying to get current leaderbaord");
           }

           // The old-event ID and the GetBest flag are passed through exactly as the caller
           // supplied them.
           request = new GetLeaderBoardRequest(true, MyPixID, EventUIDToBeClaimed, GetBest, GetTop10);
          
       }
       public override void Start()
       {

           new DoGetLeaderboard(request, this.DoGetLeaderBoard_ServerResponded);

           base.Start();
       }

       public void DoGetLeaderBoard_ServerResponded(GetLeaderBoardResponse response)
       {
           StillWaiting = false;
           FinalResponse = response;

       }

       public override bool UpdateCurrentEvent(float DeltaTime, Player player)
       {
           if (FinalResponse != null)
           {
               return true;
           }
          
               base.UpdateCurrentEvent(DeltaTime, player);
          

           return false;
       }

       /// <summary>
       /// Three cases: success stores the board; an event-ended reply for an old event only logs;
       /// the same reply for the current board changes the game state.
       /// </summary>
       public void ProcessResult(Player player)
       {
           System.Console.WriteLine("Got Server Reply to leaderboard request");

           player.pvpstuff.GetLeaderboardresult = FinalResponse.responseType;

           if (FinalResponse.responseType == DecksServerResponseType.Success)
           {
              // This flag is set on any success, including a fetch of the current board.
              player.livestats.GotLeaderBoadForOldBoard = true;

               player.pvpstuff.SetLastServerCurrentEventID(FinalResponse.CurrentEventID);

               // The board is stored under player.pvpstuff.GettingThisBoard, which the caller must
               // set before this job finishes.
               player.pvpstuff.SetLeaderboard(FinalResponse.leaderboardentries, player, player.pvpstuff.GettingThisBoard);




           } else if (EventUIDToBeClaimed > -1
                     && ((FinalResponse.responseType == DecksServerResponseType.EventEndFailWin)
                     || (FinalResponse.responseType == DecksServerResponseType.EventEndFailLoss)))
           {
               // For an old event the flag is still set on an event-ended reply, so the claim flow
               // can go on without a board.
               player.livestats.GotLeaderBoadForOldBoard = true;

               player.pvpstuff.SetLastServerCurrentEventID(FinalResponse.CurrentEventID);




               if (FinalResponse.responseType == DecksServerResponseType.EventEndFailLoss)
               {
                   Console.WriteLine("Old Leaderboard request failed - Table Does not exist");

               }
               else
               {
                   Console.WriteLine("Old Leaderboard request failed - Person is not on table");

               }
   
           } else if ((FinalResponse.responseType == DecksServerResponseType.EventEndFailWin)
                     || (FinalResponse.responseType == DecksServerResponseType.EventEndFailLoss))
           {
               // For the current board an event-ended reply means the event has changed, so the
               // game moves to the flip setup screen.
               player.pvpstuff.SetLastServerCurrentEventID(FinalResponse.CurrentEventID);
               Game1.SetNextGameState(GAMESTATE.PVPEventFlipSetUp);
               Game1.screenfade.BeginFade(true);
           }

       }


   }

   /// <summary>
   /// Downloads the record of friends who used this player's shared monster and turns it into
   /// PlayHistory entries in livestats.
   /// </summary>
   class Queue_GetSharedMonsterRecord : QueueBase
   {
       GetSharedMnstRecsResponse FinalResponse;
       GetSharedMnstRecsRequest request;


       public Queue_GetSharedMonsterRecord(Player player)
           : base(CurrentServerAction.GetSharedMonsterRecord)
       {

           request = new GetSharedMnstRecsRequest();
           bool AllGood;
           // The request carries only this player's PIX ID.
           request.MyPixID = player.socialmanager.GetUser().GetPixUID(out AllGood);
           
       }
       public override void Start()
       {

           new DoGetSharedMonsterRecords(request, this.DoGetSharedMonsterRecords_ServerResponded);

           base.Start();
       }

       public void DoGetSharedMonsterRecords_ServerResponded(GetSharedMnstRecsResponse response)
       {
           StillWaiting = false;
           FinalResponse = response;

       }

       public override bool UpdateCurrentEvent(float DeltaTime, Player player)
       {
           if (FinalResponse != null)
           {
               return true;
           }

           base.UpdateCurrentEvent(DeltaTime, player);

           return false;
       }

       public void ProcessResult(Player player)
       {

           player.pvpstuff.GetSharedMonsterRecordsResult = FinalResponse.responseType;

           if (FinalResponse.responseType == DecksServerResponseType.Success)
           {
               // The payload is a run of entries shaped "day~y!pixid℠", the same shape
               // Queue_SubmitUsedFriendsMonster builds; e.g. "45~y!abc℠" gives Date 45, a win, and
               // PIXID abc.
               List<PlayHistory> Result = new List<PlayHistory>();

               int Part = 0;
               string currentString = "";

               PlayHistory ph = new PlayHistory();

               for (int i = 0; i < FinalResponse.Payload.Length; i++)
               {

                   // A '~' ends the date only in part 0; Convert.ToInt32 throws if the collected
                   // text is not an integer.
                   if (FinalResponse.Payload[i] == '~' && Part == 0)
                   {
                       Part++;
                       ph.Date = Convert.ToInt32(currentString);
                       currentString = "";
                   }
                   else if (FinalResponse.Payload[i] == '!' && Part == 1)
                   {
                       Part++;
                       // Only the exact text "y" counts as a win; any other text, such as "n",
                       // counts as a loss.
                       if (currentString == "y")
                       {
                           ph.WasWin = true;
                       }
                       else
                       {
                           ph.WasWin = false;
                       }
                       Part = 2;
                       currentString = "";
                   }
                   else if (FinalResponse.Payload[i] == '℠' && Part == 2)
                   {
                       // The '℠' ends an entry; text after the last '℠' never reaches this branch,
                       // so no entry is made from it.
                       ph.PIXID = currentString;

                       currentString = "";
                       Part = 0;

                       bool AlreadThere = false;

                       // Entries with the same PIXID and Date are kept once, so two uses by one
                       // friend on the same day of the year show as one.
                       for (int j = 0; j < Result.Count; j++)
                       {
                           if ((Result[j].PIXID == ph.PIXID)
                               && (Result[j].Date == ph.Date))
                           {
                               AlreadThere = true;
                           }
                       }

                       if (AlreadThere == false)
                       {
                           bool GotFriend;
                           BrasaVel.Friends.ConnectedPlayer currentplaytest = player.socialmanager.GetUser().GetFriendByUID(ph.PIXID, out GotFriend);


                           // Entries from players not found among the user's friends are dropped,
                           // and kept entries take the friend's primary display name.
                           if (GotFriend == true)
                           {
                               ph.DisplayName = currentplaytest.socialdata.PrimaryDisplayName;
                               Result.Add(ph);
                           }
                       }

                       // A fresh object is needed for each entry because the previous one may now
                       // sit in Result.
                       ph = new PlayHistory();

                   }
                   else
                   {
                       // Any character that is not the separator expected for the current part,
                       // including a separator arriving out of order, becomes part of the field
                       // text.
                       currentString += FinalResponse.Payload[i];
                   }
               }

               // The parsed list replaces the whole previous history rather than being merged with
               // it.
               player.livestats.sharedmonsterhistory = Result;
           }
       }


   }

   /// <summary>
   /// Tells the server that this player used a friend's shared monster, sending an entry for the
   /// friend's record.
   /// </summary>
   class Queue_SubmitUsedFriendsMonster : QueueBase
   {

       string MyPixID;
       string PAYLOAD;
       string FriendPixID;

       UsedFriendsMonsterRequest request;
       UsedFriendsMonsterResponse FinalResponse;

       int Attempt;


       public Queue_SubmitUsedFriendsMonster(Player player, string _FriendPixID, bool WasWin)
           : base(CurrentServerAction.UsedFriendsMonster)
       {



           FriendPixID = _FriendPixID;
           bool AllGood;
           MyPixID = player.socialmanager.GetUser().GetPixUID(out AllGood);

           // Example: day 45 of the year, a win, and PIX ID abc give "45~y!abc℠". Only the day of
           // the year is stored, so the same day in different years cannot be told apart.
           int dateuid = Game1.timemanager.GetDateTimeNow(out AllGood, false).DayOfYear;
           PAYLOAD = dateuid.ToString() ?? "";
           PAYLOAD += "~";

           if (WasWin == true)
           {
               PAYLOAD += "y!";
           }
           else
           {
               PAYLOAD += "n!";
           }
           PAYLOAD += MyPixID;
           PAYLOAD += "℠";

       }

       public override void Start()
       {
           // The request is built when Start runs, from the friend ID and payload fixed at
           // construction.
           request = new UsedFriendsMonsterRequest();
           request.FriendPIXID = FriendPixID;
           request.PayLoad = PAYLOAD;

           new DoUploadUsedFriendsMonster(request, this.GetUploadUsedFriendsMonsterResponse);

           base.Start();
       }


       public void GetUploadUsedFriendsMonsterResponse(UsedFriendsMonsterResponse result)
       {
           StillWaiting = false;
           FinalResponse = result;
       }



       public override bool UpdateCurrentEvent(float DeltaTime, Player player)
       {
           if (FinalResponse != null)
           {
               return true;
           }
           base.UpdateCurrentEvent(DeltaTime,player);

           return false;
       }



       /// <summary>
       /// Only the response type is kept; a success reply brings no data that needs storing.
       /// </summary>
       public void ProcessResult(Player player)
       {
           player.pvpstuff.UploadSharedMonsterRecordsResult = FinalResponse.responseType;
       }

   }

   /// <summary>
   /// Uploads the outcome of the last PvP match together with serialized match data, then stores
   /// the new rank and score.
   /// </summary>
   class Queue_UploadBattleResult : QueueBase
   {
       SubmitBattleResultRequest submitresult_request;
       SubmitBattleResultResponse Finalresponse;

       public Queue_UploadBattleResult(Player player)
           : base(CurrentServerAction.UploadBattleResult)
       {
           bool AllOk;
           string MyPixID = player.socialmanager.GetUser().GetPixUID(out AllOk);

           Finalresponse = null;
           // The payload begins "℗a", then w or l from livestats.v, r or n for a revenge battle,
           // the PIX ID and "Œ"; a won, non-revenge match for PIX ID abc begins "℗awnabcŒ".
           string payload = "℗a";

           if (player.livestats.v == true)
           {
               payload += "w";
           }
           else
           {
               payload += "l";
           }

           if (player.pvpstuff.IsRevengeBattle == true)
           {
               payload += "r";
           }
           else
           {
               payload += "n";
           }

           payload += MyPixID;
           payload += "Œ";

           PlayerDir.PVP.CStatus currentmatch = player.pvpstuff.lastuploaded_Cstate;


           int TotalPointsToNextMedal, MinRankNeededForNextMedal;


           // Match data serialized from lastuploaded_Cstate follows, given the display name and
           // the medal as an int; the medal call's out values are not used here.
           payload += currentmatch.GetSerializedData(player.socialmanager.GetUser().GetMyDisplayNameAsString(),(int)player.pvpstuff.GetMyMedal(out TotalPointsToNextMedal,out MinRankNeededForNextMedal,false));

         

           // The last argument is true for ranks of 20 or less, so rank 20 gives true while rank
           // 21 gives false.
           submitresult_request = new SubmitBattleResultRequest(MyPixID, player.pvpstuff.OpponentCState.EnemyPIXID, player.livestats.v,payload,(player.pvpstuff.GetCurrentLeaderboardRank(false) <= 20));
       }


       public override void Start()
       {
           new DoSubmitBattleResult(submitresult_request, this.SubmitBattleResponse_ServerResponded);


           base.Start();
       }

       public void SubmitBattleResponse_ServerResponded(SubmitBattleResultResponse response)
       {
           StillWaiting = false;
           Finalresponse = response;
       }

       public override bool UpdateCurrentEvent(float DeltaTime, Player player)
       {
           if (Finalresponse != null)
           {
               return true;
           }

           base.UpdateCurrentEvent(DeltaTime, player);


           return false;
       }

       /// <summary>
       /// Success stores the new rank and score and saves; an event-ended reply sends the game to
       /// the flip setup screen.
       /// </summary>
       public void ProcessResult(Player player)
       {
           player.pvpstuff.SubmitPVPBattleResult = Finalresponse.responsetype;

           if (Finalresponse.responsetype == DecksServerResponseType.Success)
           {
               player.pvpstuff.SetLastServerCurrentEventID(Finalresponse.CurrentEventID);
              
                player.pvpstuff.SetLeaderboardRank(Finalresponse.Rank);
                player.pvpstuff.SetScore(Finalresponse.Score);

                player.SaveThisPlayer();
 

           }
           else if ((Finalresponse.responsetype == DecksServerResponseType.EventEndFailWin)
                   || (Finalresponse.responsetype == DecksServerResponseType.EventEndFailLoss))
           {
               player.pvpstuff.SetLastServerCurrentEventID(Finalresponse.CurrentEventID);
               Game1.SetNextGameState(GAMESTATE.PVPEventFlipSetUp);
               Game1.screenfade.BeginFade(true);
           }


           Finalresponse = null;
       }

   }

   /// <summary>
   /// Uploads this player's monster payload for friends and, on success, records which payload was
   /// sent.
   /// </summary>
   class Queue_UploadMonsterForFriends : QueueBase
   {

       UploadFriendMonsterRequest request;
       UploadFriendMonsterResponse FinalResponse;

       string UploadedPayLoad;


       public Queue_UploadMonsterForFriends(Player player)
           : base(CurrentServerAction.UploadMonsterForFriends)
       {
           request = new UploadFriendMonsterRequest();
           bool AllOk;
           request.PIXID = player.socialmanager.GetUser().GetPixUID(out AllOk);

           request.PayLoad = player.livestats.UploadPayload;
           // A copy is kept so that the payload recorded on success is the one that was sent, even
           // if livestats.UploadPayload changes before the reply.
           UploadedPayLoad = request.PayLoad;
       }


       public override void Start()
       {
           // Only the first Start call sends a request; later calls do nothing because
           // StartedRequest is already true.
           if (StartedRequest == false)
           {
               FinalResponse = null;
               StartedRequest = true;
               new DoUploadFriendMonster(request, this.UploadMonster_ServerResponded);

               base.Start();
           }
 
       }

       public override bool UpdateCurrentEvent(float DeltaTime, Player player)
       {
           if (FinalResponse != null)
           {
               return true;
           }

           if (base.UpdateCurrentEvent(DeltaTime, player) == true)
           {
               return true;
           }

           return false;
       }



       public void UploadMonster_ServerResponded(UploadFriendMonsterResponse response)
       {
           StillWaiting = false;
           FinalResponse = response;
  
       }

       public void ProcessResult(Player player)
       {
           player.pvpstuff.UploadMonsterForFriendsResult = FinalResponse.responseType;


           if (FinalResponse.responseType == DecksServerResponseType.Success)
           {
               // LastMonsterUploadPayLoad changes only on success, so after a failure it still
               // holds the previous successful upload.
               player.friendmonsterinfo.LastMonsterUploadPayLoad = UploadedPayLoad;
           }
      
       }

   }


}
