/*
 * Buffers statistics records in a process-wide queue and uploads them as JSON batches of at most
 * 100. Batches are sent by a long-running BackgroundWorker loop, by on-demand one-shot workers, or
 * through a cache file that survives shutdown. The private constructor prepares shared ClientPath
 * fields (version, persisted GUID, MAC, OS name) that CombinaJSONData stamps into every record, so
 * GetInstance must run before any batch is built. StopStatistics writes unsent batches to the
 * cache file, one per line. CheckStatisticsCache, called when the singleton is first created,
 * re-posts each line and deletes the file.
 */
using System;
using System.Collections.Concurrent;
using System.Text;

using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Web;

using Microsoft.Win32;

using ToolKitsLib.Encrypt;
using ToolKitsLib.SystemLib;

using ResourcesLib;
using LoggerLib;
using NetworkLib;

namespace StatisticsLib
{
    /// <summary>
    /// 统计管理类
    /// </summary>
    public class StatisticsManager
    {
        /// <summary>
        /// 统计器
        /// </summary>
        private static BackgroundWorker statisticsTaskWorker = new BackgroundWorker();

        /// <summary>
        /// Created lazily by GetInstance with no locking; the constructor and cache replay run on
        /// the first call.
        /// </summary>
        private static StatisticsManager instance;
        /// <summary>
        /// Shared by the background loop and every one-shot sender; TryDequeue hands each record to
        /// only one batch.
        /// </summary>
        private ConcurrentQueue<StatisticsData> observer_Queue = new ConcurrentQueue<StatisticsData>();
        
        /// <summary>
        /// The DoWork handler is attached here, and only once, because the constructor runs a
        /// single time per singleton.
        /// </summary>
        private StatisticsManager()
        {
            if (statisticsTaskWorker != null)
            {
                statisticsTaskWorker.WorkerReportsProgress = true;
                statisticsTaskWorker.WorkerSupportsCancellation = true;
                statisticsTaskWorker.DoWork += new DoWorkEventHandler(StartStatistics);

                 //统计参数初始化
                ClientPath.STATISTICS_DATA_VERSION = ClientPath.CLIENT_NATIVE_VERSION;

                // A null result covers a missing key, a missing value or a value that is not 36
                // characters long; in each case a new GUID is created and persisted.
                string guid = ReadGUID();
                if (guid == null)
                {
                    guid = Guid.NewGuid().ToString();
                    SaveGUID(guid);
                }
                // This identity goes into every record's uuid field, so a persisted GUID keeps the
                // same identity across runs.
                ClientPath.STATISTICS_DATA_UUID = guid;
                ClientPath.STATISTICS_DATA_MAC = SystemUtility.GetMacAddress();
                ClientPath.STATISTICS_DATA_OPERATION = SystemUtility.GetOSName();
                
            }
        }

        /// <summary>
        /// 得到单例
        /// </summary>
        /// <returns></returns>
        public static StatisticsManager GetInstance()
        {
            try
            {
                if (instance == null)
                {
                    instance = new StatisticsManager();
                    // Cached batches from the previous shutdown are replayed before the new
                    // instance is returned to its first caller.
                    instance.CheckStatisticsCache();
                }
                return instance;
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("GetInstance", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 得到统计GUID
        /// </summary>
        /// <returns></returns>
        public static string ReadGUID()
        {
            try
            {
                string guid;
                // If the subkey or the GUID value is absent, the dereference throws; the catch
                // logs it and returns null.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\猩猩助手", true))
                    guid = key.GetValue("GUID").ToString();
                // A GUID in the default "D" format is 36 characters: 32 hex digits plus 4 hyphens.
                // Any other length is treated as unusable.
                if (guid.Length != 36)
                {
                    return null;
                }
                else
                {
                    return guid;
                }
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("ReadGUID", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 保存统计GUID
        /// </summary>
        /// <param name="guid"></param>
        public static void SaveGUID(string guid)
        {
            try
            {
                // CreateSubKey opens the key or creates it, so saving works on a first run with no
                // existing key.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\猩猩助手"))
                    key.SetValue("GUID", guid);
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("SaveGUID", ex.Message);
            }
        }
        

        /// <summary>
        /// 统计管理，添加数据
        /// </summary>
        /// <param name="taskObserver"></param>
        /// <returns></returns>
        public bool AddTask(StatisticsData taskObserver)
        {
            try
            {
                // The enqueue happens before the worker check, so a record added while the loop is
                // running is picked up on a later iteration.
                observer_Queue.Enqueue(taskObserver);

                // The loop in StartStatistics only ends on cancellation, so after the first
                // AddTask the worker stays busy and later calls just enqueue.
                if (!statisticsTaskWorker.IsBusy)
                {
                    statisticsTaskWorker.RunWorkerAsync();
                }

                return true;
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("StatisticsManager-AddTask", ex.Message);
                return false;
            }
        }
       
        /// <summary>
        /// 统计管理后台开始
        /// </summary>
        /// <param name="args"></param>
        public void StartStatistics(object sender, DoWorkEventArgs args)
        {
            try
            {
                BackgroundWorker task = sender as BackgroundWorker;

                // Each pass sleeps, then sends at most one batch of 100. A backlog of 250
                // therefore takes three wake-ups to clear.
                while (!task.CancellationPending)
                {
                    //阻塞线程
                    Thread.Sleep(ClientPath.STATISTICS_SLEEP);

                    if (observer_Queue.Count == 0)
                    {
                        continue;
                    }
                    SendStatistics();
                }

                // Marks the worker result as cancelled once CancelAsync has ended the loop.
                args.Cancel = true;
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("StartStatistics", ex.Message);
            }
        }
        /// <summary>
        /// 办法被迫停止时统计管理
        /// </summary>
        public void StopStatistics()
        {
            try
            {
                // Only requests cancellation. The loop can still be sleeping or mid-send while
                // this method drains the queue, and both may take records.
                statisticsTaskWorker.CancelAsync();

                //统计数据内容
                while (observer_Queue.Count > 0)
                {
                    // Each iteration removes up to 100 records and appends them as one line of
                    // comma-joined objects. CheckStatisticsCache later sends each line as one
                    // batch.
                    string data = CombinaJSONData();
                    // Drops the trailing comma left by CombinaJSONData, for example "{…},{…},"
                    // becomes "{…},{…}".
                    data = data.Substring(0, data.LastIndexOf(","));

                    StreamWriter files = new StreamWriter(ClientPath.CLIENT_STATISTICS_CACHE_FILE_PATH, true, Encoding.Default);
                    files.WriteLine(data);
                    files.Close();
                }
            }
            catch (System.Exception ex)
            {
                // On any failure the whole cache file is deleted, including lines written in
                // earlier iterations.
                File.Delete(ClientPath.CLIENT_STATISTICS_CACHE_FILE_PATH);
                Logger.ShowLogMsg("StopStatistics", ex.Message);
            }
        }
        /// <summary>
        /// 检测是否有统计缓存
        /// </summary>
        /// <returns></returns>
        public void CheckStatisticsCache()
        {
            try
            {
                if (File.Exists(ClientPath.CLIENT_STATISTICS_CACHE_FILE_PATH))
                {
                    // Each line is one batch and is posted on its own one-shot worker.
                    string[] data = File.ReadAllLines(ClientPath.CLIENT_STATISTICS_CACHE_FILE_PATH, System.Text.Encoding.Default);
                    //有数据统计
                    for (int i = 0; i < data.Length; i++)
                    {
                        SendStatisticsCache(data[i]);
                    }
                    // Deleting immediately is fine for the senders, because each worker already
                    // holds its line as its argument. A failed post is still not written back.
                    File.Delete(ClientPath.CLIENT_STATISTICS_CACHE_FILE_PATH);
                }
            }
            catch (System.Exception ex)
            {
                File.Delete(ClientPath.CLIENT_STATISTICS_CACHE_FILE_PATH);
                Logger.ShowLogMsg("CheckStatisticsCache", ex.Message);
            }
        }
        /// <summary>
        /// 发送数据统计
        /// </summary>
        public string SendStatistics()
        {
            string backInfo = "" ;
            // Returns an empty string without contacting the server when nothing is queued.
            if (observer_Queue.Count == 0)
                return backInfo;
            try
            {
                DateTime time = DateTime.Now;
                //数据
                string data = CombinaJSONData();
                // Strips the trailing comma so the records form a valid JSON array inside the
                // envelope below.
                data = data.Substring(0, data.LastIndexOf(","));

                // The envelope has an id from the current ticks, an empty sign and the batch under
                // data.data; it is the same shape used by StartStatisticsNow and
                // StartSendStatisticsCache.
                string combinStr = "{\"id\":" + time.Ticks.ToString()
                        + ",\"encrypt\": \"md5\",\"sign\": \"\", \"data\": {\"data\": [" + data + "]}, \"client\": {\"caller\": \"" + ClientPath.CLIENT_NETWORK_CALLER + "\"}}";
                backInfo = HttpWebResponseUtility.HttpPost(ClientPath.CLIENT_STATISTICS_URL, combinStr);
 
                return backInfo;
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("Statistics", ex.Message);
                return backInfo;
            } 
        }
        /// <summary>
        /// 立刻发送数据统计
        /// </summary>
        public void SendStatisticsNow()
        {
            try
            {
                // A new worker per call, independent of the background loop. Several immediate
                // sends can therefore run at once, each draining its own batch.
                BackgroundWorker _statisticsTaskWorker = new BackgroundWorker();
                _statisticsTaskWorker.WorkerReportsProgress = true;
                _statisticsTaskWorker.WorkerSupportsCancellation = true;
                _statisticsTaskWorker.DoWork += new DoWorkEventHandler(StartStatisticsNow);
                _statisticsTaskWorker.RunWorkerAsync();
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("SendStatisticsNow", ex.Message);
            }
        }
        /// <summary>
        /// 发送数据统计
        /// </summary>
        public void StartStatisticsNow(object sender, DoWorkEventArgs args)
        {
            // If the background loop or another sender has already emptied the queue, this returns
            // without a request.
            if (observer_Queue.Count == 0)
                return;
            try
            {
                DateTime time = DateTime.Now;
                //数据
                string data = CombinaJSONData();
                data = data.Substring(0, data.LastIndexOf(","));

                string combinStr = "{\"id\":" + time.Ticks.ToString()
                        + ",\"encrypt\": \"md5\",\"sign\": \"\", \"data\": {\"data\": [" + data + "]}, \"client\": {\"caller\": \"" + ClientPath.CLIENT_NETWORK_CALLER + "\"}}";
                HttpWebResponseUtility.HttpPost(ClientPath.CLIENT_STATISTICS_URL, combinStr);
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("SendStatisticsNow", ex.Message);
            }
        }
        /// <summary>
        /// 发送缓存数据统计
        /// </summary>
        public void SendStatisticsCache(string data)
        {
            try
            {
                BackgroundWorker _statisticsTaskWorker = new BackgroundWorker();
                _statisticsTaskWorker.WorkerReportsProgress = true;
                _statisticsTaskWorker.WorkerSupportsCancellation = true;
                _statisticsTaskWorker.DoWork += new DoWorkEventHandler(StartSendStatisticsCache);
                _statisticsTaskWorker.RunWorkerAsync(data);
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("SendStatisticsCache", ex.Message);
            }
        }
        /// <summary>
        /// 发送缓存数据统计
        /// </summary>
        public void StartSendStatisticsCache(object sender, DoWorkEventArgs args)
        {
            try
            {
                string data = (string)args.Argument;
                // Blank lines in the cache file arrive here as empty strings and are skipped
                // without a request.
                if ((data == null) || (data == ""))
                {
                    return;
                }
                DateTime time = DateTime.Now;

                string combinStr = "{\"id\":" + time.Ticks.ToString()
                        + ",\"encrypt\": \"md5\",\"sign\": \"\", \"data\": {\"data\": [" + data + "]}, \"client\": {\"caller\": \"" + ClientPath.CLIENT_NETWORK_CALLER + "\"}}";
                HttpWebResponseUtility.HttpPost(ClientPath.CLIENT_STATISTICS_URL, combinStr);
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("StartSendStatisticsCache", ex.Message);
            }
        }


        /// <summary>
        /// 拼接JSON格式串
        /// </summary>
        /// <returns></returns>
        public string CombinaJSONData()
        {
            StringBuilder strBuilder = new StringBuilder("");
            try
            {
                int count = 0;
                // Stops at 100 records per batch or when the queue empties. With 150 queued, one
                // call returns 100 objects and the next returns 50.
                while (observer_Queue.Count > 0)
                {
                    if (count >= 100) //一次提交不大于100
                    {
                        break;
                    }

                    StatisticsData data;
                    // Another thread may take the last record between the Count check and this
                    // dequeue; a failed TryDequeue ends the batch early.
                    if (!observer_Queue.TryDequeue(out data))
                    {
                        break;
                    }
                    
                    // Normalises null fields to "" first, because JavaScriptStringEncode results
                    // are concatenated into quoted JSON values.
                    CheckStatisticsData(data);

                    // cpu, resolution and ip are always sent empty. The event's field values are
                    // escaped as JSON strings.
                    strBuilder.Append("{\"version\":\"" + ClientPath.STATISTICS_DATA_VERSION + "\",\"uuid\":\"" + ClientPath.STATISTICS_DATA_UUID
                            + "\",\"ch\":\"" + ClientPath.STATISTICS_DATA_CH + "\",\"cpu\":\"" + ""
                            + "\",\"resolution\":\"" + "" + "\",\"mac\":\"" + ClientPath.STATISTICS_DATA_MAC + "\",\"operation\":\"" + ClientPath.STATISTICS_DATA_OPERATION
                            + "\",\"nettype\":\"" + ClientPath.STATISTICS_DATA_NETTYPE + "\",\"ip\":\"" + "" + "\",\"action\":\"" + HttpUtility.JavaScriptStringEncode(data.Action) + "\",\"a1\":\"" + HttpUtility.JavaScriptStringEncode(data.A1)
                            + "\",\"a2\":\"" + HttpUtility.JavaScriptStringEncode(data.A2) + "\",\"a3\":\"" + HttpUtility.JavaScriptStringEncode(data.A3) + "\",\"region\":\"" + HttpUtility.JavaScriptStringEncode(data.Region) + "\",\"p1\":\"" + HttpUtility.JavaScriptStringEncode(data.P1)
                            + "\",\"p2\":\"" + HttpUtility.JavaScriptStringEncode(data.P2) + "\",\"p3\":\"" + HttpUtility.JavaScriptStringEncode(data.P3) + "\",\"position\":\"" + HttpUtility.JavaScriptStringEncode(data.Position) + "\",\"ad\":\"" + HttpUtility.JavaScriptStringEncode(data.AD)
                            + "\",\"ad_position\":\"" + HttpUtility.JavaScriptStringEncode(data.AD_Position) + "\",\"ucid\":\"" + HttpUtility.JavaScriptStringEncode(data.UCID) + "\",\"bind_user_id\":\"" + HttpUtility.JavaScriptStringEncode(data.Bind_User_ID)
                            + "\",\"bind_user_type\":\"" + HttpUtility.JavaScriptStringEncode(data.Bind_User_Type) + "\"},");

                    // Every object ends with "},", so callers must cut the final comma before
                    // wrapping the batch in brackets.
                    count++;
                }

                return strBuilder.ToString();
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("CombinaJSONData", ex.Message);
                return "";
            }
        }
        /// <summary>
        /// 检测统计数据
        /// </summary>
        /// <param name="data"></param>
        public void CheckStatisticsData(StatisticsData data)
        {
            try
            {
                // Each of the 14 fields is checked on its own. A record built with object
                // initialisers can still hold null if a caller passes null, for example as gameID.
                if (data.Action == null)
                {
                    data.Action = "";
                }
                if (data.A1 == null)
                {
                    data.A1 = "";
                }
                if (data.A2 == null)
                {
                    data.A2 = "";
                }
                if (data.A3 == null)
                {
                    data.A3 = "";
                }
                if (data.Region == null)
                {
                    data.Region = "";
                }
                if (data.P1 == null)
                {
                    data.P1 = "";
                }
                if (data.P2 == null)
                {
                    data.P2 = "";
                }
                if (data.P3 == null)
                {
                    data.P3 = "";
                }
                if (data.Position == null)
                {
                    data.Position = "";
                }
                if (data.AD == null)
                {
                    data.AD = "";
                }
                if (data.AD_Position == null)
                {
                    data.AD_Position = "";
                }
                if (data.UCID == null)
                {
                    data.UCID = "";
                }
                if (data.Bind_User_ID == null)
                {
                    data.Bind_User_ID = "";
                }
                if (data.Bind_User_Type == null)
                {
                    data.Bind_User_Type = "";
                }
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("CheckStatisticsData", ex.Message);
            }
        }
    }
}
