/*
 * Checks DateTimeManager and DailyCheckIn against a time server that runs on loopback inside the
 * test. Ask claims a free port, answers every request on a background thread, points the static
 * TimeURL at that port while a manager queries it, and then restores the URL.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GalvoVio.Time;
using Xunit;

namespace Tests
{
    static class TimeServer
    {
        /// <summary>
        /// A DateTimeManager that has asked a time server on a free loopback port for the time; the
        /// server answers every request on its own thread until the answer is in.
        /// </summary>
        internal static DateTimeManager Ask()
        {
            // Port 0 makes the system pick a free port. The listener is stopped right after its
            // port is read, so HttpListener can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            using HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The using declaration disposes the listener when Ask returns. The blocked GetContext
            // then throws and the thread ends; IsBackground keeps it from holding the process
            // open.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        listener.GetContext().Response.Close();
                    }
                }
                catch (HttpListenerException)
                {
                    // The test has ended and closed it.
                }
            }) { IsBackground = true }.Start();

            string timeURL = DateTimeManager.TimeURL;
            DateTimeManager.TimeURL = "http://127.0.0.1:" + port + "/";
            DateTimeManager timemanager = new DateTimeManager();
            // The loop polls for at most 300 × 50 ms = 15 s and stops as soon as the query is no
            // longer running.
            for (int i = 0; i < 300 && timemanager.isQueryingForServerDateTime; i++)
            {
                Thread.Sleep(50);
            }
            // The URL is put back because it is static and other tests read it.
            DateTimeManager.TimeURL = timeURL;
            return timemanager;
        }
    }

    public class TimeTests
    {
        [Fact]
        public void ServerTimeComesFromTheTimeURLsReply()
        {
            DateTimeManager timemanager = TimeServer.Ask();

            timemanager.GetDateTimeNow(out bool IsServerTime);
            Assert.True(IsServerTime);
        }

        [Fact]
        public void DailyCheckInWithoutServerTimeIsRefusedWhenTrustedTimeIsNeeded()
        {
            // Nothing is expected to answer on this port, so the manager gets no server time.
            DateTimeManager.TimeURL = "http://127.0.0.1:9/";
            DateTimeManager timemanager = new DateTimeManager();
            DailyCheckIn checkin = new DailyCheckIn(true);

            // False as the last argument refuses the claim on device time; the default lets it
            // through.
            Assert.False(checkin.TryToCollect(timemanager, true, false));
            Assert.True(checkin.TryToCollect(timemanager, true));
            Assert.True(checkin.HasBeenClaimed(timemanager));
            // The claim has been made, so a second try is refused.
            Assert.False(checkin.TryToCollect(timemanager, true));
        }
    }
}
