// Stands in for the game's server, which is not rebuilt here. It listens on 127.0.0.1, reads each
// request through the project's own data binding (CommsWire and the registered workers) and answers
// plainly: a new, default instance of the response type the client asked for, its result code (a
// DecksServerResponseType field) set to Success and its lists and strings empty, or an ErrorDataPacket with
// SERVER_ERROR when that cannot be written; a PVP response's CurrentEventID is the event now, by the event
// clock client and server share (PVP_EventIdentifier). It also answers the game's time queries (an empty
// HTTP reply, whose Date header is the time now). It keeps no game rules. Its one state is the armies
// players upload (UploadMonsterRequest: PartyData by pixid), kept in memory while it runs and handed back
// where a request asks for players' armies: GetEnemyRequest gets a kept army whose pixid is not in
// BlockPix (the asker's own when no other is kept) and that pixid; GetLeaderBoardRequest and
// GetHeroesRequest list them.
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
            // The armies uploaded to this listener (PartyData), by pixid.
            Dictionary<string, string> armies = new Dictionary<string, string>();
            Thread accept = new Thread(delegate ()
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        Thread serve = new Thread(delegate () { Serve(client, armies); });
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

        private static void Serve(TcpClient inClient, Dictionary<string, string> inArmies)
        {
            using (inClient)
            {
                try
                {
                    NetworkStream stream = inClient.GetStream();
                    byte[] body;
                    while ((body = CommsWire.ReadFrame(stream)) != null)
                    {
                        CommsWire.WriteFrame(stream, Answer(body, inArmies));
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Server stand-in: connection ended: " + ex.Message);
                }
            }
        }

        private static byte[] Answer(byte[] inRequestBody, Dictionary<string, string> inArmies)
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
                return CommsWire.WriteResponse(requestID, response);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Server stand-in: answering with an error: " + ex.Message);
                return CommsWire.WriteResponse(requestID, new ErrorDataPacket(CommsError.SERVER_ERROR));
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
