using System;
using System.Threading;

using AppForms;
using ResourcesLib;
using StatisticsLib;

namespace Example
{
    /// <summary>
    /// The two libraries as the client uses them: queued and immediate reports, a signed report,
    /// and what is still queued cached on stop for the next start.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: mono Example.exe GAME_ID GAME_NAME");
                return;
            }
            string gameID = args[0], gameName = args[1];
            Console.WriteLine("cache file: " + ClientPath.CLIENT_STATISTICS_CACHE_FILE_PATH);
            Console.WriteLine("text size: " + Constants.SIZEF_DPI_AWARE);

            ClientStatistics.Statistics_Platform_Navigation(ClientStatisticsAction.wdyx);
            Console.WriteLine("queued reports sent, reply: " + StatisticsManager.GetInstance().SendStatistics());

            ClientStatistics.Statistics_Platform(ClientStatisticsAction.platform_start, gameID);
            Console.WriteLine("signed report, reply: " + SingleStatistics.Statistics(SingleStatistics.CHANNEL_NAME, gameName,
                SingleStatistics.STATISTICS_TYPE_START_GAME, gameID));
            // platform_start goes on a worker: give it time before the program ends.
            Thread.Sleep(1000);

            ClientStatistics.Statistics_Platform_Navigation(ClientStatisticsAction.wdyx);
            StatisticsManager.GetInstance().StopStatistics();
            Console.WriteLine("one navigation report cached for the next start");
        }
    }
}
