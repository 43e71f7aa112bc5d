/*
 * Sends one game event straight to a separate statistics endpoint, bypassing StatisticsManager's
 * queue. It signs the event with an MD5 over the caller id, the field pairs and a secret key. It
 * then posts a JSON envelope and returns the server's reply text, or an empty string on any
 * exception.
 */
using System;
using System.Text;
using System.Web;

using ToolKitsLib.Encrypt;
using ToolKitsLib.SystemLib;

using ResourcesLib;
using LoggerLib;
using NetworkLib;

namespace StatisticsLib
{
    public class SingleStatistics
    {
        public static readonly string CHANNEL_NAME = "9game";
        public static readonly int STATISTICS_TYPE_INSTALL_START = 1;
        public static readonly int STATISTICS_TYPE_INSTALL_SUCCESS = 2;
        public static readonly int STATISTICS_TYPE_START_GAME = 3;
        public static readonly int STATISTICS_TYPE_UNINSTALL = 4;
        public static readonly int STATISTICS_TYPE_INSTALL_FAIL = 5;
        public static readonly int STATISTICS_TYPE_ROLLBACK = 6;
        /// <summary>
        /// type is expected to be one of the STATISTICS_TYPE_* values above, 1 to 6; it is sent as
        /// its decimal string.
        /// </summary>
        public static string Statistics(string channelName, string gameName, int type, string gameID)
        {
            string backInfo = "";
            try
            {
                string mac = SystemUtility.GetMacAddress(); //mac
                string os = SystemUtility.GetOSName();//操作系统
                // The signed text joins the parts with no separators, in this order: caller, field
                // pairs in alphabetical key order, then the key. For example, channel "c", id "7",
                // name "g" and type 2 give caller +
                // "channelName=cgameId=7gameName=gmac=…os=…type=2" + key.
                StringBuilder unionStr = new StringBuilder(ClientPath.CLIENT_NETWORK_CALLER);
                unionStr.Append("channelName=" + channelName);
                unionStr.Append("gameId=" + gameID);
                unionStr.Append("gameName=" + gameName);
                unionStr.Append("mac=" + mac);
                unionStr.Append("os=" + os);
                unionStr.Append("type=" + type.ToString()).Append(ClientPath.CLIENT_NETWORK_SECRECT_KEY);

                // The signature uses the raw, unescaped values, while the JSON below escapes
                // channelName, gameId and gameName. A receiver must therefore unescape them before
                // recomputing the hash.
                string signStr = MD5.MD5Str(unionStr.ToString(), "UTF-8");

                DateTime time = DateTime.Now;//可靠性保证 

                // The id is DateTime.Now ticks, so two calls within the same tick produce the same
                // id. mac and os are inserted without JavaScriptStringEncode.
                string data = "{\"id\":" + time.Ticks.ToString() + ",\"encrypt\": \"md5\",\"sign\": \"" + signStr + "\", \"data\": {\"channelName\": \"" + HttpUtility.JavaScriptStringEncode(channelName) +
                    "\", \"gameId\": \"" + HttpUtility.JavaScriptStringEncode(gameID) + "\", \"gameName\": \"" + HttpUtility.JavaScriptStringEncode(gameName) + "\", \"mac\": \"" + mac + "\", \"os\": \"" + os + "\", \"type\": \"" + type.ToString()
                    + "\"}, \"client\": {\"caller\": \"" + ClientPath.CLIENT_NETWORK_CALLER + "\"}}";
                // The reply text is returned as-is; no status or content check is made here.
                backInfo = HttpWebResponseUtility.HttpPost(ClientPath.CLIENT_SINGLE_STATISTICS_URL, data);

                return backInfo;
            }
            catch (System.Exception ex)
            {
                Logger.ShowLogMsg("Statistics", ex.Message);
                return backInfo;
            } 
        }

        
    }
}
