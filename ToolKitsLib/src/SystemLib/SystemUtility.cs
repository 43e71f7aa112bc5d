/*
 * Reads two host facts: the MAC address of the first active non-loopback adapter, and the
 * operating system's version string.
 */
using System;
using System.Net.NetworkInformation;

namespace ToolKitsLib.SystemLib
{
    /// <summary>
    /// 系统信息
    /// </summary>
    public class SystemUtility
    {
        /// <summary>
        /// 第一个已启用的非回环网卡的MAC地址（12位十六进制），没有则为""
        /// </summary>
        public static string GetMacAddress()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Adapters are checked in the order the system lists them, so with several active
                // adapters that order decides the result.
                if (adapter.OperationalStatus == OperationalStatus.Up && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    // PhysicalAddress.ToString gives uppercase hex digits with no separators, such
                    // as 001122AABBCC.
                    return adapter.GetPhysicalAddress().ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// 操作系统名称和版本
        /// </summary>
        public static string GetOSName()
        {
            return Environment.OSVersion.VersionString;
        }
    }
}
