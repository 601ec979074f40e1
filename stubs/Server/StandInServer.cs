// Stands in for the game's server, which is not rebuilt here. It listens on 127.0.0.1, reads each
// request through the project's own data binding (CommsWire and the registered workers) and answers
// plainly: a new, default instance of the response type the client asked for, its result code (a
// DecksServerResponseType field) set to Success and its lists and strings empty, or an ErrorDataPacket with
// SERVER_ERROR when that cannot be written. It also answers the game's time queries (an empty HTTP
// reply, whose Date header is the time now). It keeps no game rules and no state.
using System;
using System.Buffers.Binary;
using System.Net;
using System.Reflection;
using System.Net.Sockets;
using System.Threading;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.DataBinding.Data;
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
            Thread accept = new Thread(delegate ()
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        Thread serve = new Thread(delegate () { Serve(client); });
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

        private static void Serve(TcpClient inClient)
        {
            using (inClient)
            {
                try
                {
                    NetworkStream stream = inClient.GetStream();
                    byte[] body;
                    while ((body = CommsWire.ReadFrame(stream)) != null)
                    {
                        CommsWire.WriteFrame(stream, Answer(body));
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Server stand-in: connection ended: " + ex.Message);
                }
            }
        }

        private static byte[] Answer(byte[] inRequestBody)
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
                    else if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>) && field.GetValue(response) == null)
                    {
                        field.SetValue(response, Activator.CreateInstance(field.FieldType));
                    }
                }
                return CommsWire.WriteResponse(requestID, response);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Server stand-in: answering with an error: " + ex.Message);
                return CommsWire.WriteResponse(requestID, new ErrorDataPacket(CommsError.SERVER_ERROR));
            }
        }
    }
}
