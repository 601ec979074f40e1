// Stands in for the game's server, which is not rebuilt here. It listens on 127.0.0.1, reads each
// request through the project's own data binding (CommsWire and the registered workers) and answers
// plainly: a new, default instance of the response type the client asked for, its result code (a
// DecksServerResponseType field) set to Success and its lists and strings empty, or an ErrorDataPacket with
// SERVER_ERROR when that cannot be written; a PVP response's CurrentEventID is the event now, by the event
// clock client and server share (PVP_EventIdentifier). It also answers the game's time queries (an empty
// HTTP reply, whose Date header is the time now). It keeps no game rules. It keeps in memory, while it
// runs, the armies players upload (UploadMonsterRequest: PartyData by pixid), handed back where a request
// asks for players' armies: GetEnemyRequest gets a kept army whose pixid is not in BlockPix (the asker's
// own when no other is kept) and that pixid; GetLeaderBoardRequest and GetHeroesRequest list them. It
// also keeps the accounts that send it the social panel's party queries (PartyQueryRequest: PIX id and
// display name) and their guilds (a 12-digit id, a name, members' roles by PIX id): create makes one
// with the asker as OWNER, apply adds the asker as PENDING, a role update sets the role, kick and exit
// remove the member, rename renames; each is answered with the guild as it now stands, as are get party
// (the asker's guild) and find by id, or with HTTP_ERROR_404 when there is none. A friend code is
// answered with the known account of that PIX id, or USER_NOT_FOUND. It keeps no promo codes: a redeem
// (RemptionCodeVallidRequest) is answered as a code that does not exist, and none is ever granted.
using System;
using System.Collections.Generic;
using System.Buffers.Binary;
using System.Net;
using System.Reflection;
using System.Net.Sockets;
using System.Threading;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.DataBinding.Data;
using DecksAndDungeons.DataBinding.Data;
using DecksAndDungeons.DataBinding.GameData;
using BrasaVel;
using BrasaVel.ServerQuery;

namespace ServerStandIn
{
    public static class StandInServer
    {
        /// <summary>
        /// Usage: ServerStandIn [port]; without a port it listens where the game's default server
        /// (LIVE) setting points (ServerSettings).
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : ServerSettings.GetPort("LIVE");
            TcpListener listener = Start(port);
            Console.WriteLine("Server stand-in listening on " + listener.LocalEndpoint);
            // Where GalvoVio's DateTimeManager.TimeURL points; another stand-in may answer it already.
            try
            {
                StartTime("http://127.0.0.1:8080/");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Server stand-in: not answering the time: " + ex.Message);
            }
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Registers the data workers and starts answering on 127.0.0.1:inPort (0 picks a free
        /// port); Stop the returned listener to end it.
        /// </summary>
        public static TcpListener Start(int inPort)
        {
            Spring.Data.Core.Entry.InitializeDataAndWorkers();
            Spring.Data.Social.Entry.InitializeDataAndWorkers();
            DecksAndDungeons.Data.Core.Entry.InitializeDataAndWorkers();
            TcpListener listener = new TcpListener(IPAddress.Loopback, inPort);
            listener.Start();
            // The armies uploaded to this listener (PartyData), by pixid; the accounts' display names
            // by PIX id, and the guilds.
            Dictionary<string, string> armies = new Dictionary<string, string>();
            Dictionary<string, string> accounts = new Dictionary<string, string>();
            List<Guild> guilds = new List<Guild>();
            Thread accept = new Thread(delegate ()
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        Thread serve = new Thread(delegate () { Serve(client, armies, accounts, guilds); });
                        serve.IsBackground = true;
                        serve.Start();
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            });
            accept.IsBackground = true;
            accept.Start();
            return listener;
        }

        /// <summary>
        /// Answers each HTTP request on inPrefix with an empty reply, whose Date header the game
        /// reads as server time; Stop the returned listener to end it.
        /// </summary>
        public static HttpListener StartTime(string inPrefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(inPrefix);
            listener.Start();
            Thread answer = new Thread(delegate ()
            {
                try
                {
                    while (true)
                    {
                        listener.GetContext().Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            });
            answer.IsBackground = true;
            answer.Start();
            return listener;
        }

        private static void Serve(TcpClient inClient, Dictionary<string, string> inArmies, Dictionary<string, string> inAccounts, List<Guild> inGuilds)
        {
            using (inClient)
            {
                try
                {
                    NetworkStream stream = inClient.GetStream();
                    byte[] body;
                    while ((body = CommsWire.ReadFrame(stream)) != null)
                    {
                        CommsWire.WriteFrame(stream, Answer(body, inArmies, inAccounts, inGuilds));
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Server stand-in: connection ended: " + ex.Message);
                }
            }
        }

        private static byte[] Answer(byte[] inRequestBody, Dictionary<string, string> inArmies, Dictionary<string, string> inAccounts, List<Guild> inGuilds)
        {
            int requestID = BinaryPrimitives.ReadInt32LittleEndian(inRequestBody);
            try
            {
                Type responseType;
                object request = CommsWire.ReadRequest(inRequestBody, out requestID, out responseType);
                Console.WriteLine("Server stand-in: " + request.GetType().Name + " -> " + responseType.Name);
                object response = Activator.CreateInstance(responseType);
                foreach (FieldInfo field in responseType.GetFields())
                {
                    if (field.FieldType == typeof(DecksServerResponseType))
                    {
                        field.SetValue(response, DecksServerResponseType.Success);
                    }
                    else if (field.FieldType == typeof(string) && field.GetValue(response) == null)
                    {
                        field.SetValue(response, "");
                    }
                    else if (field.Name == "CurrentEventID")
                    {
                        field.SetValue(response, PVP_EventIdentifier.GetEventUID());
                    }
                    else if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>) && field.GetValue(response) == null)
                    {
                        field.SetValue(response, Activator.CreateInstance(field.FieldType));
                    }
                }
                KeepOrHandBackArmies(request, response, inArmies);
                if (request is PartyQueryRequest ask)
                {
                    AnswerPartyQuery(ask, (PartyQueryResponse)response, inAccounts, inGuilds);
                }
                else if (response is RemptionCodeVallidResponse redeem)
                {
                    // A code that does not exist: a finished check (not Server_Timeout, which the
                    // client resends, nor TAKEN) of a code that no account holds (neither the asker
                    // nor "n", the mark of a code nobody has claimed yet).
                    redeem.RequestResult = RedeemErrorType.SUCCESS;
                    redeem.ClaimPixID = "-";
                }
                return CommsWire.WriteResponse(requestID, response);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Server stand-in: answering with an error: " + ex.Message);
                return CommsWire.WriteResponse(requestID, new ErrorDataPacket(CommsError.SERVER_ERROR));
            }
        }

        /// <summary>
        /// A guild kept in memory: its 12-digit id, its name and its members' roles by PIX id.
        /// </summary>
        private class Guild
        {
            public string ID;
            public string Name;
            public Dictionary<string, PartyUserRole> Members = new Dictionary<string, PartyUserRole>();
        }

        /// <summary>
        /// Notes the asker's account and answers a party query on the kept guilds (see the top).
        /// </summary>
        private static void AnswerPartyQuery(PartyQueryRequest inAsk, PartyQueryResponse inAnswer, Dictionary<string, string> inAccounts, List<Guild> inGuilds)
        {
            lock (inGuilds)
            {
                inAccounts[inAsk.PIXID] = inAsk.DisplayName;
                CurrentServerRequestType query = (CurrentServerRequestType)inAsk.RequestType;
                if (query == CurrentServerRequestType.AddUserToFriends)
                {
                    if (!inAccounts.ContainsKey(inAsk.MemberPIXID))
                    {
                        inAnswer.Result = (int)ServerCommunicationErrorType.USER_NOT_FOUND;
                        return;
                    }
                    inAnswer.MemberPIXIDs.Add(inAsk.MemberPIXID);
                    inAnswer.MemberNames.Add(inAccounts[inAsk.MemberPIXID]);
                    inAnswer.MemberRoles.Add((int)PartyUserRole.MEMBER);
                    return;
                }
                Guild guild = inGuilds.Find(delegate (Guild inGuild) { return query == CurrentServerRequestType.SERVER_REQUEST_GET_PARTY ? inGuild.Members.ContainsKey(inAsk.PIXID) : inGuild.ID == inAsk.PartyID; });
                if (query == CurrentServerRequestType.SERVER_REQUEST_CREATE_PARTY)
                {
                    guild = new Guild { ID = (inGuilds.Count + 1).ToString("D12"), Name = inAsk.Name };
                    guild.Members[inAsk.PIXID] = PartyUserRole.OWNER;
                    inGuilds.Add(guild);
                }
                if (guild == null)
                {
                    inAnswer.Result = (int)ServerCommunicationErrorType.HTTP_ERROR_404;
                    return;
                }
                switch (query)
                {
                    case CurrentServerRequestType.SERVER_REQUEST_APPLY_TO_PARTY:
                        guild.Members[inAsk.PIXID] = PartyUserRole.PENDING;
                        break;
                    case CurrentServerRequestType.UpdateUserRole:
                        guild.Members[inAsk.MemberPIXID] = (PartyUserRole)inAsk.Role;
                        break;
                    case CurrentServerRequestType.ClanKickMember:
                        guild.Members.Remove(inAsk.MemberPIXID);
                        break;
                    case CurrentServerRequestType.SERVER_REQUEST_EXIT_PARTY:
                        guild.Members.Remove(inAsk.PIXID);
                        break;
                    case CurrentServerRequestType.SERVER_REQUEST_CHANGE_PARTY_NAME:
                        guild.Name = inAsk.Name;
                        break;
                }
                inAnswer.PartyID = guild.ID;
                inAnswer.PartyName = guild.Name;
                foreach (KeyValuePair<string, PartyUserRole> member in guild.Members)
                {
                    inAnswer.MemberPIXIDs.Add(member.Key);
                    inAnswer.MemberNames.Add(inAccounts[member.Key]);
                    inAnswer.MemberRoles.Add((int)member.Value);
                }
            }
        }

        private static void KeepOrHandBackArmies(object inRequest, object inResponse, Dictionary<string, string> inArmies)
        {
            lock (inArmies)
            {
                if (inRequest is UploadMonsterRequest upload)
                {
                    inArmies[upload.pixid] = upload.PartyData;
                }
                else if (inRequest is GetEnemyRequest ask)
                {
                    GetEnemyResponse enemy = (GetEnemyResponse)inResponse;
                    foreach (KeyValuePair<string, string> army in inArmies)
                    {
                        // The asker's own army only while no other has been found.
                        if (army.Key == ask.MyPixID ? enemy.EnemyPIXID == "" : !ask.BlockPix.Contains(army.Key))
                        {
                            enemy.EnemyPIXID = army.Key;
                            enemy.PartyData = army.Value;
                        }
                    }
                }
                // A listed army's rank, and its hall of heroes event, is its place in the list.
                else if (inResponse is GetLeaderBoardResponse board)
                {
                    foreach (KeyValuePair<string, string> army in inArmies)
                    {
                        board.leaderboardentries.Add(new TDnDLBoard { Pixid = army.Key, MonsterpParty = army.Value, Rank = board.leaderboardentries.Count + 1 });
                    }
                }
                else if (inResponse is GetHeroesResponse heroes)
                {
                    foreach (KeyValuePair<string, string> army in inArmies)
                    {
                        heroes.herorecords.Add(new HeroRecord { EVentID = heroes.herorecords.Count, Pixid = army.Key, MonsterpParty = army.Value, Rank = heroes.herorecords.Count + 1 });
                    }
                }
            }
        }
    }
}
