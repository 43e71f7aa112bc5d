using System;


using ToolKitsLib.Encrypt;
using ToolKitsLib.SystemLib;

using ResourcesLib;
using LoggerLib;
using NetworkLib;

namespace StatisticsLib
{
    /// <summary>
    /// 数据统计结构
    /// </summary>
    public class StatisticsData
    {
        /// <summary>
        /// 操作
        /// </summary>
        public string Action = "";
        /// <summary>
        /// a1
        /// </summary>
        public string A1 = "";
        /// <summary>
        /// a2
        /// </summary>
        public string A2 = "";
        /// <summary>
        /// a3
        /// </summary>
        public string A3 = "";
        /// <summary>
        /// 地域
        /// </summary>
        public string Region = "";
        /// <summary>
        /// 扩展字段1
        /// </summary>
        public string P1 = "";
        /// <summary>
        /// 扩展字段2
        /// </summary>
        public string P2 = "";
        /// <summary>
        /// 扩展字段3
        /// </summary>
        public string P3 = "";
        /// <summary>
        /// 广告位置
        /// </summary>
        public string Position = "";
        /// <summary>
        /// 广告
        /// </summary>
        public string AD = "";
        /// <summary>
        /// 广告位置
        /// </summary>
        public string AD_Position = "";
        /// <summary>
        /// UCID
        /// </summary>
        public string UCID = "";
        /// <summary>
        /// 绑定用户ID
        /// </summary>
        public string Bind_User_ID = "";
        /// <summary>
        /// 绑定用户类型
        /// </summary>
        public string Bind_User_Type = "";
    }
}
