/*
 * Writes one console line: the local time to the second, then the caller-given location in square
 * brackets, then the message.
 */
using System;

namespace LoggerLib
{
    /// <summary>
    /// 日志
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// 向控制台输出一行：时间、位置、信息
        /// </summary>
        public static void ShowLogMsg(string where, string message)
        {
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + where + "] " + message);
        }
    }
}
