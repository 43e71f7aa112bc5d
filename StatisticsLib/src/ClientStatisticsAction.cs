namespace StatisticsLib
{
    /// <summary>
    /// 统计Action常量值
    /// </summary>
    public class ClientStatisticsAction
    {
        /// <summary>
        /// 平台下载开始（启动下载）
        /// </summary>
        public static readonly string platform_download = "platform_download";
        /// <summary>
        /// 平台下载成功
        /// </summary>
        public static readonly string platform_download_success = "platform_download_success";
        /// <summary>
        /// 平台下载失败
        /// </summary>
        public static readonly string platform_download_fail = "platform_download_fail";
        /// <summary>
        /// 平台下载中断
        /// </summary>
        public static readonly string platform_download_interrupt = "platform_download_interrupt";
        /// <summary>
        /// 平台开始安装
        /// </summary>
        public static readonly string platform_install = "platform_install";
        /// <summary>
        /// 平台安装成功
        /// </summary>
        public static readonly string platform_install_success = "platform_install_success";
        /// <summary>
        /// 平台安装失败
        /// </summary>
        public static readonly string platform_install_fail = "platform_install_fail";
        /// <summary>
        /// 平台安装中断
        /// </summary>
        public static readonly string platform_install_interrupt = "platform_install_interrupt";
        /// <summary>
        /// 平台卸载
        /// </summary>
        public static readonly string platform_uninstall = "platform_uninstall";
        /// <summary>
        /// 平台启动
        /// </summary>
        public static readonly string platform_start = "platform_start";
        /// <summary>
        /// Emulator下载开始（启动下载）
        /// </summary>
        public static readonly string emulator_download = "emulator_download";
        /// <summary>
        /// Emulator下载成功
        /// </summary>
        public static readonly string emulator_download_success = "emulator_download_success";
        /// <summary>
        /// Emulator下载失败
        /// </summary>
        public static readonly string emulator_download_fail = "emulator_download_fail";
        /// <summary>
        /// Emulator开始安装
        /// </summary>
        public static readonly string emulator_install = "emulator_install";
        /// <summary>
        /// Emulator安装成功
        /// </summary>
        public static readonly string emulator_install_success = "emulator_install_success";
        /// <summary>
        /// Emulator安装失败
        /// </summary>
        public static readonly string emulator_install_fail = "emulator_install_fail";
        /// <summary>
        /// 我的游戏
        /// </summary>
        public static readonly string wdyx = "wdyx";
        /// <summary>
        /// 游戏大厅
        /// </summary>
        public static readonly string jpjj = "jpjj";
        /// <summary>
        /// 探索发现
        /// </summary>
        public static readonly string ltjl = "ltjl";
        /// <summary>
        /// 游戏下载开始（启动下载）
        /// </summary>
        public static readonly string game_download = "game_download";
        /// <summary>
        /// 游戏下载成功
        /// </summary>
        public static readonly string game_download_success = "game_download_success";
        /// <summary>
        /// 游戏下载失败
        /// </summary>
        public static readonly string game_download_fail = "game_download_fail";
        /// <summary>
        /// 游戏开始安装
        /// </summary>
        public static readonly string game_install = "game_install";
        /// <summary>
        /// 游戏安装成功
        /// </summary>
        public static readonly string game_install_success = "game_install_success";
        /// <summary>
        /// 游戏安装失败
        /// </summary>
        public static readonly string game_install_fail = "game_install_fail";
        /// <summary>
        /// 游戏安装中断
        /// </summary>
        public static readonly string game_install_interrupt = "game_install_interrupt";
        /// <summary>
        /// 游戏开始卸载
        /// </summary>
        public static readonly string game_uninstall = "game_uninstall";
        /// <summary>
        /// 游戏卸载成功
        /// </summary>
        public static readonly string game_uninstall_success = "game_uninstall_success";
        /// <summary>
        /// 游戏卸载失败
        /// </summary>
        public static readonly string game_uninstall_fail = "game_uninstall_fail";
        /// <summary>
        /// 游戏启动
        /// </summary>
        public static readonly string game_start = "game_start";
        /// <summary>
        /// 游戏停止
        /// </summary>
        public static readonly string game_stop = "game_stop";
        /// <summary>
        /// 游戏二维码展示
        /// </summary>
        public static readonly string game_show_qrcode = "game_show_qrcode";
        /// <summary>
        /// 游戏运行到手机
        /// </summary>
        public static readonly string game_install2phone = "game_install2phone";
        /// <summary>
        /// 游戏运行到手机成功
        /// </summary>
        public static readonly string game_install2phone_success = "game_install2phone_success";
        /// <summary>
        /// 游戏运行到手机失败
        /// </summary>
        public static readonly string game_install2phone_fail = "game_install2phone_fail";
        /// <summary>
        /// 游戏详情
        /// </summary>
        public static readonly string game_show_detail = "game_show_detail";
       
        /// <summary>
        /// 常用软件下载安装
        /// </summary>
        public static readonly string game_native_install = "game_native_install";
        /// <summary>
        /// 常用软件下载安装成功
        /// </summary>
        public static readonly string game_native_install_success = "game_native_install_success";
        /// <summary>
        /// 常用软件下载安装失败
        /// </summary>
        public static readonly string game_native_install_fail = "game_native_install_fail";
        /// <summary>
        /// 常用软件下载安装中断
        /// </summary>
        public static readonly string game_native_install_interrupt = "game_native_install_interrupt";
        /// <summary>
        /// 常用软件卸载
        /// </summary>
        public static readonly string game_native_uninstall = "game_native_uninstall";
        /// <summary>
        /// 常用软件卸载成功
        /// </summary>
        public static readonly string game_native_uninstall_success = "game_native_uninstall_success";
        /// <summary>
        /// 常用软件卸载失败
        /// </summary>
        public static readonly string game_native_uninstall_fail = "game_native_uninstall_fail";
        /// <summary>
        /// 常用软件启动
        /// </summary>
        public static readonly string game_native_start = "game_native_start";

        /// <summary>
        /// 手机互联
        /// </summary>
        public static readonly string mobile_connect = "mobile_connect";
        /// <summary>
        /// 手机互联下载安装成功
        /// </summary>
        public static readonly string mobile_connect_success = "mobile_connect_success";
        /// <summary>
        /// 手机互联下载安装失败
        /// </summary>
        public static readonly string mobile_connect_fail = "mobile_connect_fail";

        /// <summary>
        /// 预装
        /// </summary>
        public static readonly string mobile_pre_install = "mobile_pre_install";
        /// <summary>
        /// 预装下载安装成功
        /// </summary>
        public static readonly string mobile_pre_install_success = "mobile_pre_install_success";
        /// <summary>
        /// 预装下载安装失败
        /// </summary>
        public static readonly string mobile_pre_install_fail = "mobile_pre_install_fail";
       
    }
}
