/*
 * Three pieces share two stores: Pending, the requests still waiting for an answer keyed by
 * request id, and Inbox, which holds everything to be delivered. Send puts a request in Pending
 * before writing it. A reader thread per connection queues each answer in Inbox, and when it ends
 * it queues a marker with null Data. PumpAndDump empties Inbox on the game thread and matches
 * answers to Pending. Each connection gets its own number, so losing one fails only the requests
 * it carried. Sends fail with NO_CONNECTION until StartSession has connected.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Spring.Comms.Errors;
using Spring.Comms.Response;
using Spring.DataBinder;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace Spring.Comms
{
    /// <summary>
    /// The client's link to the server. Requests are written over TCP (CommsWire) from the calling
    /// thread; a background reader turns each answer back into its data class, and PumpAndDump,
    /// called every frame on the game thread, hands each answer to whoever asked for it. A lost
    /// connection fails every waiting request with NO_CONNECTION; one left unanswered for
    /// RequestTimeoutSeconds fails with TIMEOUT.
    /// </summary>
    public class SpringCommManager
    {
        public static readonly SpringCommManager Singleton = new SpringCommManager();

        /// <summary>
        /// Checked only inside PumpAndDump with a strict greater-than, and only for requests sent
        /// with a timeout, so the real limit is rounded up to the next frame: with 15.0, a request
        /// sent at 0 fails at the first pump after 15 seconds have passed.
        /// </summary>
        public double RequestTimeoutSeconds = 15.0;
        private const int ConnectTimeoutMilliseconds = 5000;

        /// <summary>
        /// Connection records the connection number a request went out on, so a drop fails only
        /// that connection's requests.
        /// </summary>
        private class PendingRequest
        {
            public IResponseReceiver Receiver;
            public int Connection;
            public bool UseTimeout;
            public DateTime SentAt;
        }

        /// <summary>
        /// An answer read off the wire, a connection lost (Data null), or a failure raised on the
        /// client for a known Receiver.
        /// </summary>
        private class Incoming
        {
            /// <summary>
            /// Set only for answers read off the wire; it is the id Send gave the request.
            /// </summary>
            public int RequestID;
            public object Data;
            public int Connection;
            public IResponseReceiver Receiver;
        }

        private class DelegateReceiver : IResponseReceiver
        {
            public RequestProcessed Callback;

            public void ReceiveResponse(object inResponse)
            {
                Callback(inResponse);
            }

            public void ReceiveFailure(ErrorDataPacket inFailedResponse)
            {
                Callback(inFailedResponse);
            }
        }

        private readonly object SendLock = new object();
        private readonly Dictionary<int, PendingRequest> Pending = new Dictionary<int, PendingRequest>();
        private readonly ConcurrentQueue<Incoming> Inbox = new ConcurrentQueue<Incoming>();
        private TcpClient Client;
        private NetworkStream Stream;
        /// <summary>
        /// Raised by one on each successful open and never reset, so a reader of an older
        /// connection can tell it has been replaced.
        /// </summary>
        private int Connection;
        /// <summary>
        /// Raised with Interlocked, so ids stay distinct across threads; the first id is 1.
        /// </summary>
        private int LastRequestID;
        private int Port;
        /// <summary>
        /// Volatile because the reader thread writes it and any thread may read ConnectedToServer.
        /// </summary>
        private volatile bool Connected;

        /// <summary>
        /// True from StartSession until ForceDisconnect, even while the connection is down.
        /// </summary>
        public bool IsSessionConnected { get; private set; }

        public bool ConnectedToServer
        {
            get { return Connected; }
        }

        /// <summary>
        /// Starts a session with the named server (see ServerSettings) and connects to it.
        /// </summary>
        public bool StartSession(string inServerName)
        {
            return StartSession(ServerSettings.GetPort(inServerName));
        }

        public bool StartSession(int inPort)
        {
            Port = inPort;
            // Set before connecting, so if OpenConnection fails the session still counts as
            // started and ReconnectSession can try again.
            IsSessionConnected = true;
            // An existing connection is closed first; its reader then ends and its requests fail
            // on a later pump.
            CloseConnection();
            return OpenConnection();
        }

        /// <summary>
        /// Drops the connection of a started session and connects again; requests waiting on the
        /// old connection fail with NO_CONNECTION.
        /// </summary>
        public void ReconnectSession()
        {
            if (!IsSessionConnected)
            {
                return;
            }
            CloseConnection();
            OpenConnection();
        }

        public void ForceDisconnect()
        {
            IsSessionConnected = false;
            CloseConnection();
        }

        public void SendHeartbeat()
        {
            // Sent with a timeout and failing to the handler, so a missing connection still
            // reaches the handler on the next pump.
            Send(new HeartbeatRequest(), typeof(HeartbeatResponse), new HeartbeatResponseHandler(this), true, true);
        }

        /// <summary>
        /// Sends a request whose answer goes to inCallback. False, with no callback, when there is
        /// no connection; with inUseTimeout an unanswered request fails with TIMEOUT.
        /// </summary>
        public bool DoRequest<TResponse, TRequest>(TRequest inRequest, RequestProcessed inCallback, bool inUseTimeout)
            where TResponse : BaseSerializableData
            where TRequest : BaseSerializableData
        {
            // Failing to the receiver is off here, so with no connection the callback is never
            // called and only the false return tells the caller.
            return Send(inRequest, typeof(TResponse), new DelegateReceiver { Callback = inCallback }, inUseTimeout, false);
        }

        internal bool DoRequest<TResponse, TRequest>(TRequest inRequest, ClientResponseHandler<TResponse> inHandler)
            where TResponse : BaseSerializableData
            where TRequest : BaseSerializableData
        {
            return Send(inRequest, typeof(TResponse), inHandler, true, true);
        }

        public bool DoGoogleIAPValidation(IAP_GoogleCheck inRequest, RequestProcessed inCallback)
        {
            return DoRequest<IAP_GoogleCheckResponse, IAP_GoogleCheck>(inRequest, inCallback, true);
        }

        public bool DoAmazonIAPValidation(IAP_AmazonCheck inRequest, RequestProcessed inCallback)
        {
            return DoRequest<IAP_AmazonCheckResponse, IAP_AmazonCheck>(inRequest, inCallback, true);
        }

        /// <summary>
        /// Call once a frame on the game thread: hands every answer that has arrived to its handler,
        /// fails the requests of a lost connection and those that have timed out.
        /// </summary>
        public void PumpAndDump()
        {
            Incoming incoming;
            while (Inbox.TryDequeue(out incoming))
            {
                if (incoming.Receiver != null)
                {
                    // Receiver is set only on failures queued by Send, which never entered
                    // Pending, so they go straight to the receiver.
                    Deliver(incoming.Receiver, incoming.Data);
                }
                else if (incoming.Data == null)
                {
                    // Null Data is the reader's end-of-connection marker; requests on a newer
                    // connection keep waiting.
                    FailWhere(delegate (PendingRequest inPending) { return inPending.Connection == incoming.Connection; }, CommsError.NO_CONNECTION);
                }
                else
                {
                    // An id no longer in Pending, for example one that has already timed out,
                    // finds nothing, and its answer is dropped.
                    PendingRequest pending;
                    lock (Pending)
                    {
                        if (Pending.TryGetValue(incoming.RequestID, out pending))
                        {
                            Pending.Remove(incoming.RequestID);
                        }
                    }
                    if (pending != null)
                    {
                        Deliver(pending.Receiver, incoming.Data);
                    }
                }
            }
            DateTime now = DateTime.UtcNow;
            // Runs after the inbox is emptied, so an answer that arrived in time wins: a request
            // sent at 0, answered at 14.9 and pumped at 15.2 gets its answer, not TIMEOUT.
            FailWhere(delegate (PendingRequest inPending) { return inPending.UseTimeout && (now - inPending.SentAt).TotalSeconds > RequestTimeoutSeconds; }, CommsError.TIMEOUT);
        }

        private bool Send(BaseSerializableData inRequest, Type inResponseType, IResponseReceiver inReceiver, bool inUseTimeout, bool inFailToReceiver)
        {
            int requestID = Interlocked.Increment(ref LastRequestID);
            byte[] body = CommsWire.WriteRequest(requestID, inRequest, inResponseType);
            lock (SendLock)
            {
                if (Connected)
                {
                    lock (Pending)
                    {
                        // Added before the write, so an answer the reader queues at once already
                        // finds its entry when it is pumped.
                        Pending[requestID] = new PendingRequest { Receiver = inReceiver, Connection = Connection, UseTimeout = inUseTimeout, SentAt = DateTime.UtcNow };
                    }
                    try
                    {
                        CommsWire.WriteFrame(Stream, body);
                        return true;
                    }
                    catch (IOException ex)
                    {
                        // The reader sees the closed socket and fails this request with the rest.
                        CommsLogger.Instance.AddLog("Send failed: " + ex.Message);
                        // Monitor locks are reentrant, so calling this while holding SendLock does
                        // not deadlock.
                        CloseConnection();
                        return false;
                    }
                }
            }
            if (inFailToReceiver)
            {
                // Queued rather than called here, so the receiver runs on the game thread during
                // PumpAndDump, like every other answer.
                Inbox.Enqueue(new Incoming { Receiver = inReceiver, Data = new ErrorDataPacket(CommsError.NO_CONNECTION) });
            }
            return false;
        }

        private static void Deliver(IResponseReceiver inReceiver, object inData)
        {
            // Server errors and client-made failures both arrive as ErrorDataPacket and go to
            // ReceiveFailure.
            ErrorDataPacket error = inData as ErrorDataPacket;
            if (error != null)
            {
                inReceiver.ReceiveFailure(error);
            }
            else
            {
                inReceiver.ReceiveResponse(inData);
            }
        }

        private void FailWhere(Predicate<PendingRequest> inMatch, CommsError inError)
        {
            // Matches are removed from a copy of the entries, since removing while enumerating the
            // dictionary throws. Receivers are called only after the lock is released, so Send on
            // other threads is not blocked while they run.
            List<PendingRequest> failed = new List<PendingRequest>();
            lock (Pending)
            {
                foreach (KeyValuePair<int, PendingRequest> entry in new List<KeyValuePair<int, PendingRequest>>(Pending))
                {
                    if (inMatch(entry.Value))
                    {
                        Pending.Remove(entry.Key);
                        failed.Add(entry.Value);
                    }
                }
            }
            foreach (PendingRequest pending in failed)
            {
                pending.Receiver.ReceiveFailure(new ErrorDataPacket(inError));
            }
        }

        private bool OpenConnection()
        {
            TcpClient client = new TcpClient();
            try
            {
                // Wait throws an AggregateException when the connect fails, so the log uses its
                // InnerException. A connect that does not finish in time throws TimeoutException,
                // which the same catch handles.
                if (!client.ConnectAsync(ServerSettings.Host, Port).Wait(ConnectTimeoutMilliseconds))
                {
                    throw new TimeoutException("No answer from " + ServerSettings.Host + ":" + Port);
                }
            }
            catch (Exception ex)
            {
                CommsLogger.Instance.AddLog("Connect failed: " + (ex.InnerException ?? ex).Message);
                client.Dispose();
                return false;
            }
            // Disables Nagle's algorithm so small request frames go out without delay.
            client.NoDelay = true;
            int connection;
            lock (SendLock)
            {
                Client = client;
                Stream = client.GetStream();
                // Client, Stream and the new number change together under SendLock, so Send always
                // records the number of the stream it writes to.
                connection = ++Connection;
                Connected = true;
            }
            // The reader is given its own client and number and never reads the fields, so a later
            // reconnect cannot redirect it.
            Thread reader = new Thread(delegate () { ReadLoop(client, connection); });
            reader.IsBackground = true;
            reader.Name = "SpringComms reader";
            reader.Start();
            return true;
        }

        private void CloseConnection()
        {
            lock (SendLock)
            {
                // Closing the client ends the reader's blocked read, and the reader then queues
                // the drop marker.
                Connected = false;
                if (Client != null)
                {
                    Client.Close();
                    Client = null;
                    Stream = null;
                }
            }
        }

        private void ReadLoop(TcpClient inClient, int inConnection)
        {
            try
            {
                Stream stream = inClient.GetStream();
                byte[] body;
                // A null frame ends the loop quietly, while an exception is logged; both go on to
                // the drop handling below.
                while ((body = CommsWire.ReadFrame(stream)) != null)
                {
                    int requestID;
                    object data = CommsWire.ReadResponse(body, out requestID);
                    Inbox.Enqueue(new Incoming { RequestID = requestID, Data = data, Connection = inConnection });
                }
            }
            catch (Exception ex)
            {
                CommsLogger.Instance.AddLog("Connection lost: " + ex.Message);
            }
            lock (SendLock)
            {
                // Only the reader of the current connection clears Connected; a stale reader
                // finishing late must not mark a newer connection as down.
                if (Connection == inConnection)
                {
                    Connected = false;
                }
            }
            inClient.Close();
            // Queued even after a deliberate close, so ForceDisconnect and ReconnectSession also
            // fail the waiting requests with NO_CONNECTION on the next pump.
            Inbox.Enqueue(new Incoming { Connection = inConnection });
        }
    }
}
