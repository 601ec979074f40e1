/*
 * Handles replies to heartbeat and purchase-check requests. A successful heartbeat needs no
 * action. A failed heartbeat waits briefly, then either reconnects or disconnects the session, and
 * then passes the failure to the base handler. The two purchase-check handlers print a successful
 * response to the console and leave failures to the base handler.
 */
using System.Threading;

namespace Spring.Comms.Response
{
    public class HeartbeatResponseHandler : ClientResponseHandler<Spring.DataBinding.Data.HeartbeatResponse>
    {
        /// <summary>
        /// Session manager that this handler reconnects or disconnects when a heartbeat fails.
        /// </summary>
        private SpringCommManager           SpringCommManager;

        public HeartbeatResponseHandler(SpringCommManager inSpringCommManager)
        {
            SpringCommManager = inSpringCommManager;
        }
        public override void HandleResponse(Spring.DataBinding.Data.HeartbeatResponse inResponse)
        {
        }
        public override void HandleFailedResponse(Spring.DataBinding.Data.ErrorDataPacket inFailedResponse)
        {
            try
            {
                // Blocks the calling thread for 100 ms before acting on the failure.
                Thread.Sleep(100);
                if (inFailedResponse != null)
                {
                    // Only the first header entry decides the outcome: no-connection or timeout
                    // keeps the session by reconnecting, and any other error drops it.
                    if (inFailedResponse.MsgHeadStacks[0] == Errors.CommsError.NO_CONNECTION ||
                           inFailedResponse.MsgHeadStacks[0] == Errors.CommsError.TIMEOUT)
                    {
                        SpringCommManager.ReconnectSession();
                    }
                    else
                    {
                        SpringCommManager.ForceDisconnect();
                    }
                }
                else
                    SpringCommManager.ForceDisconnect();
                // The base handler runs only after the reconnect or disconnect call returns.
                base.HandleFailedResponse(inFailedResponse);
            }
            catch (System.AggregateException ae)
            {
                // Only an AggregateException is caught here, and the message and stack trace of
                // each inner exception are logged.
                foreach (var ex in ae.InnerExceptions)
                {
                    CommsLogger.Instance.AddLog(ex.Message + "\n" + ex.StackTrace);
                }
            }
        }
    }
    public class IAP_GoogleResponseHandlerV2 : ClientResponseHandler<Spring.DataBinding.Data.IAP_GoogleCheckResponseV2>
    {
        public Spring.DataBinding.Data.GetPixID LoginData;
        public override void HandleResponse(Spring.DataBinding.Data.IAP_GoogleCheckResponseV2 inResponse)
        {
            // Writes the response's string form to the console.
            System.Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(Spring.DataBinding.Data.ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
    public class IAP_IOSResponseHandlerV2 : ClientResponseHandler<Spring.DataBinding.Data.IAP_IOSCheckResponseV2>
    {
        public Spring.DataBinding.Data.GetPixID LoginData;
        public override void HandleResponse(Spring.DataBinding.Data.IAP_IOSCheckResponseV2 inResponse)
        {
            System.Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(Spring.DataBinding.Data.ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
}
