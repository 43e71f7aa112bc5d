/*
 * Wraps client events into statistics records and queues them for upload through the shared
 * StatisticsManager singleton. Each method fills Action and the three slots A1–A3 from its
 * arguments or from ClientPath values, and leaves every other field empty. The platform and
 * emulator methods also start an immediate send. The other methods leave their records to the
 * manager's background loop, which sends after its sleep interval. Each method returns false only
 * when an exception reaches its own catch block.
 */
using System;

using ToolKitsLib.Encrypt;
using ToolKitsLib.SystemLib;

using ResourcesLib;
using LoggerLib;
using NetworkLib;

namespace StatisticsLib
{
    /// <summary>
    /// 统计客户端安装
    /// </summary>
    public class ClientStatistics
    {
        /// <summary>
        /// 数据统计，平台相关
        /// </summary>
        /// <param name="action">操作</param>
        /// <param name="gameID">操作值</param>
        /// <returns></returns>
        public static bool Statistics_Platform(string action, string gameID)
        {
            // Slots used here: A1 is the client's native version, A2 is the statistics channel and
            // A3 is the caller's gameID.
            try
            {
                //构造统计数据
                StatisticsData statisticsData = new StatisticsData() 
                { 
                    Action = action, A1 = ClientPath.CLIENT_NATIVE_VERSION, 
                    A2 = ClientPath.STATISTICS_DATA_CH,A3 = gameID, 
                    Region = "", P1 = "",P2 = "",P3 = "", 
                    Position = "", AD = "", AD_Position = "" , 
                    UCID = "" , Bind_User_ID = "", Bind_User_Type = ""
                };

                // GetInstance returns null when construction fails, so this call then throws a
                // NullReferenceException; the catch below turns it into false. AddTask's own bool
                // result is ignored, so a true return means only that nothing threw here. The
                // first call in a process also builds the singleton and replays any cached
                // records.
                StatisticsManager.GetInstance().AddTask(statisticsData);
                // Starts a separate worker that drains up to 100 queued records in one POST. That
                // batch can include records queued earlier by other callers, not just this one.
                StatisticsManager.GetInstance().SendStatisticsNow();

                return true;
            }
            catch (System.Exception ex)
            {
                // The event is logged and dropped here; it is not retried.
                Logger.ShowLogMsg("Statistics_Platform", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 数据统计，电脑模拟器相关
        /// </summary>
        /// <param name="action"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool Statistics_Emulator(string action, string version)
        {
            // Unlike Statistics_Platform, A1 carries the caller-supplied version rather than a
            // ClientPath value, and A3 stays empty.
            try
            {
                //构造统计数据
                StatisticsData statisticsData = new StatisticsData()
                {
                    Action = action,
                    A1 = version,
                    A2 = ClientPath.STATISTICS_DATA_CH,
                    A3 = "",
                    Region = "",P1 = "",P2 = "",P3 = "",
                    Position = "",AD = "",AD_Position = "",
                    UCID = "", Bind_User_ID = "", Bind_User_Type = ""
                };

                StatisticsManager.GetInstance().AddTask(statisticsData);
                StatisticsManager.GetInstance().SendStatisticsNow();

                return true;
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("Statistics_Emulator", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 统计客户端菜单行为
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public static bool Statistics_Platform_Navigation(string action)
        {
            // The caller's action goes into A2 under the fixed action "btn_nav" with A1 "nav". For
            // example, Statistics_Platform_Navigation(ClientStatisticsAction.wdyx) records action
            // "btn_nav", a1 "nav", a2 "wdyx".
            try
            {
                //构造统计数据
                StatisticsData statisticsData = new StatisticsData()
                {
                    Action = "btn_nav",
                    A1 = "nav",
                    A2 = action,
                    A3 = "",
                    Region = "",P1 = "",P2 = "",P3 = "",
                    Position = "", AD = "", AD_Position = "",
                    UCID = "", Bind_User_ID = "", Bind_User_Type = ""
                };

                // No immediate send: the record waits in the queue until the background loop wakes
                // after ClientPath.STATISTICS_SLEEP.
                StatisticsManager.GetInstance().AddTask(statisticsData);

                return true;
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("Statistics_Platform_Navigation", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 统计我的游戏界面相关操作
        /// </summary>
        /// <param name="action"></param>
        /// <param name="gameID"></param>
        /// <returns></returns>
        public static bool Statistics_Platform_MyGame(string action, string gameID)
        {
            // A1 holds the emulator version code, not the client native version used by
            // Statistics_Platform.
            try
            {
                //构造统计数据
                StatisticsData statisticsData = new StatisticsData()
                {
                    Action = action,
                    A1 = ClientPath.EMULATOR_CURRENT_VERSION_CODE,
                    A2 = ClientPath.STATISTICS_DATA_CH,
                    A3 = gameID,
                    Region = "",P1 = "",P2 = "",P3 = "",
                    Position = "",AD = "",AD_Position = "",
                    UCID = "", Bind_User_ID = "", Bind_User_Type = ""
                };

                StatisticsManager.GetInstance().AddTask(statisticsData);

                return true;
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("Statistics_Platform_MyGame", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 常用软件安装数据统计
        /// </summary>
        /// <param name="action"></param>
        /// <param name="packageName"></param>
        /// <param name="appName"></param>
        /// <returns></returns>
        public static bool Statistics_Platform_Bottom_NativeApp(string action, string packageName, string appName)
        {
            // Here A2 carries the package name instead of the channel, and A3 carries the display
            // name.
            try
            {
                //构造统计数据
                StatisticsData statisticsData = new StatisticsData()
                {
                    Action = action,
                    A1 = ClientPath.EMULATOR_CURRENT_VERSION_CODE,
                    A2 = packageName,
                    A3 = appName,
                    Region = "",P1 = "",P2 = "",P3 = "",
                    Position = "",AD = "",AD_Position = "",
                    UCID = "", Bind_User_ID = "", Bind_User_Type = ""
                };

                StatisticsManager.GetInstance().AddTask(statisticsData);

                return true;
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("Statistics_Platform_Bottom_NativeApp", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 手机互联安装数据统计
        /// </summary>
        /// <param name="action"></param>
        /// <param name="sn"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool Statistics_Platform_Bottom_MobileConnect(string action, string sn, string name)
        {
            // A1 carries the caller's sn and A3 the name, with the channel in A2.
            try
            {
                //构造统计数据
                StatisticsData statisticsData = new StatisticsData()
                {
                    Action = action,
                    A1 = sn,
                    A2 = ClientPath.STATISTICS_DATA_CH,
                    A3 = name,
                    Region = "",P1 = "",P2 = "",P3 = "",
                    Position = "",AD = "",AD_Position = "",
                    UCID = "", Bind_User_ID = "", Bind_User_Type = ""
                };

                StatisticsManager.GetInstance().AddTask(statisticsData);

                return true;
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("Statistics_Platform_Bottom_MobileConnect", ex.Message);
                return false;
            }
        }
    }
}
