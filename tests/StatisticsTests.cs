using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using ResourcesLib;
using StatisticsLib;
using StatisticsServer;
using ToolKitsLib.SystemLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the stand-in of the statistics server and sends the client's requests for its host there.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public readonly Server Server = new Server("http://*:9020/");

        public ServerFixture()
        {
            Server.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9020");
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    /// <summary>
    /// All classes marked with this collection name get the same ServerFixture and are kept from
    /// running in parallel.
    /// </summary>
    [CollectionDefinition("StatisticsManager")]
    public class StatisticsManagerCollection : ICollectionFixture<ServerFixture> { }

    /// <summary>
    /// Each test first drops xunit's synchronization context, which would wait for every
    /// BackgroundWorker, the manager's endless background loop among them, as a WinForms client does not.
    /// </summary>
    [Collection("StatisticsManager")]
    public class StatisticsTests
    {
        private readonly Server server;

        public StatisticsTests(ServerFixture fixture)
        {
            server = fixture.Server;
        }

        /// <summary>
        /// Polls up to 100 times at 100 ms, about 10 seconds, and takes the lock the server holds
        /// while it adds events on its request thread.
        /// </summary>
        private Dictionary<string, object> WaitForEvent(string action, string a3)
        {
            for (int i = 0; i < 100; i++)
            {
                lock (server.Events)
                {
                    // LastOrDefault picks the newest match, since events from earlier tests stay
                    // in the shared list.
                    Dictionary<string, object> found = server.Events.LastOrDefault(e => (string)e["action"] == action && (string)e["a3"] == a3);
                    if (found != null)
                    {
                        return found;
                    }
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException(action + " " + a3 + " was not received");
        }

        [Fact]
        public void PlatformAndEmulatorReportsAreSentAtOnce()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            Assert.True(ClientStatistics.Statistics_Platform(ClientStatisticsAction.platform_start, "g1"));
            Dictionary<string, object> e = WaitForEvent("platform_start", "g1");
            Assert.Equal(ClientPath.CLIENT_NATIVE_VERSION, e["a1"]);
            Assert.Equal("100005753", e["a2"]);
            // 36 characters is the hyphenated Guid form: 32 hex digits plus 4 hyphens.
            Assert.Equal(36, ((string)e["uuid"]).Length);
            Assert.Equal(ClientPath.STATISTICS_DATA_UUID, e["uuid"]);
            Assert.Equal("100005753", e["ch"]);
            Assert.Equal("WIFI", e["nettype"]);
            Assert.Equal(SystemUtility.GetMacAddress(), e["mac"]);
            Assert.Equal(SystemUtility.GetOSName(), e["operation"]);

            Assert.True(ClientStatistics.Statistics_Emulator(ClientStatisticsAction.emulator_download, "2.1"));
            // Emulator reports are matched with an empty a3, and the version passed in arrives in
            // a1.
            Assert.Equal("2.1", WaitForEvent("emulator_download", "")["a1"]);
        }

        [Fact]
        public void QueuedReportsWaitForSendStatisticsAndGoInOneBatch()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            Assert.True(ClientStatistics.Statistics_Platform_Navigation(ClientStatisticsAction.wdyx));
            Assert.True(ClientStatistics.Statistics_Platform_MyGame("mygame_start", "g2"));
            Assert.True(ClientStatistics.Statistics_Platform_Bottom_NativeApp("native_install", "com.app", "App"));
            Assert.True(ClientStatistics.Statistics_Platform_Bottom_MobileConnect("mobile_connect", "sn1", "Phone"));
            // Half a second gives background work time to run, so the absence of g2 shows that
            // these four calls only queued their reports.
            Thread.Sleep(500);
            lock (server.Events)
            {
                Assert.DoesNotContain(server.Events, e => (string)e["a3"] == "g2");
            }

            // SendStatistics returns the server's reply, and recorded 4 means the four queued
            // reports went in one POST.
            Assert.Equal("{\"code\":0,\"recorded\":4}", StatisticsManager.GetInstance().SendStatistics());
            lock (server.Events)
            {
                // The batch is the last four events, and they arrive in the order they were
                // queued.
                List<Dictionary<string, object>> batch = server.Events.Skip(server.Events.Count - 4).ToList();
                Assert.Equal(new object[] { "btn_nav", "nav", "wdyx" }, new[] { batch[0]["action"], batch[0]["a1"], batch[0]["a2"] });
                Assert.Equal("g2", batch[1]["a3"]);
                Assert.Equal("com.app", batch[2]["a2"]);
                Assert.Equal("sn1", batch[3]["a1"]);
            }
        }

        [Fact]
        public void ReportsQueuedWhileBatchesAreTakenAreEachTakenOnce()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            // One thread queues 20000 reports while this thread keeps taking batches as JSON text
            // with CombinaJSONData.
            Thread client = new Thread(() =>
            {
                for (int i = 0; i < 20000; i++)
                {
                    ClientStatistics.Statistics_Platform_MyGame("mygame_race", "r" + i);
                }
            });
            client.Start();
            string taken = "", batch = "";
            // The loop stops only after the producer has finished and a take comes back empty, so
            // reports queued at the very end are still collected.
            while (client.IsAlive || batch != "")
            {
                batch = StatisticsManager.GetInstance().CombinaJSONData();
                taken += batch;
            }
            // Splitting on the quoted action turns n matches into n+1 pieces, so a count of 20000
            // means no report was lost or taken twice.
            Assert.Equal(20000, taken.Split(new[] { "\"mygame_race\"" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void StopCachesWhatIsQueuedAndTheCacheIsReplayed()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            string path = ClientPath.CLIENT_STATISTICS_CACHE_FILE_PATH;
            // Starting with no cache file means every line read back comes from this stop.
            File.Delete(path);
            for (int i = 0; i < 150; i++)
            {
                ClientStatistics.Statistics_Platform_MyGame("mygame_cache", "c" + i);
            }
            StatisticsManager.GetInstance().StopStatistics();
            string[] lines = File.ReadAllLines(path);
            // The 150 reports are cached as two lines, 100 and then 50, counted by occurrences of
            // the quoted key.
            Assert.Equal(new[] { 100, 50 }, lines.Select(l => l.Split(new[] { "\"action\"" }, StringSplitOptions.None).Length - 1));

            // A trailing blank line checks that the replay tolerates it, and the file must still
            // be removed afterwards.
            File.AppendAllText(path, Environment.NewLine);
            StatisticsManager.GetInstance().CheckStatisticsCache();
            Assert.False(File.Exists(path));
            WaitForEvent("mygame_cache", "c0");
            WaitForEvent("mygame_cache", "c149");
            lock (server.Events)
            {
                // Exactly 150 received events show that each cached report was sent once.
                Assert.Equal(150, server.Events.Count(e => (string)e["action"] == "mygame_cache"));
            }
        }

        [Fact]
        public void SingleStatisticsReturnsTheReplyOfASignedRecord()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            // The quotes and Chinese characters in the name must survive JSON encoding, and the
            // server's signature over the same UTF-8 fields must still match.
            string reply = SingleStatistics.Statistics(SingleStatistics.CHANNEL_NAME, "\"游戏\" 2", SingleStatistics.STATISTICS_TYPE_START_GAME, "g6");
            Assert.Equal("{\"code\":0,\"signOk\":true}", reply);
            lock (server.Installs)
            {
                Dictionary<string, object> install = server.Installs.Last();
                Assert.Equal(new object[] { "9game", "\"游戏\" 2", "g6", "3" }, new[] { install["channelName"], install["gameName"], install["gameId"], install["type"] });
            }
        }

        [Fact]
        public void EmptyQueueNullFieldsAndAFailedPost()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            // With nothing queued, SendStatistics returns an empty string.
            Assert.Equal("", StatisticsManager.GetInstance().SendStatistics());

            // AddTask bypasses ClientStatistics; the null A1 and UCID must arrive as empty
            // strings, and the quotes and backslash in A2 must survive JSON escaping.
            StatisticsManager.GetInstance().AddTask(new StatisticsData { Action = "null_fields", A1 = null, A2 = "\"Star\" C:\\Games", A3 = "n1", UCID = null });
            StatisticsManager.GetInstance().SendStatistics();
            Dictionary<string, object> e = WaitForEvent("null_fields", "n1");
            Assert.Equal("", e["a1"]);
            Assert.Equal("\"Star\" C:\\Games", e["a2"]);
            Assert.Equal("", e["ucid"]);

            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Nothing listens on port 9021, so the POST fails, and Statistics returns an empty
            // string instead of throwing.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9021");
            try
            {
                Assert.Equal("", SingleStatistics.Statistics(SingleStatistics.CHANNEL_NAME, "game", SingleStatistics.STATISTICS_TYPE_INSTALL_START, "g7"));
            }
            finally
            {
                // The fixture's proxy is restored even if the assertion fails, so later tests in
                // the collection still reach the server.
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
