/*
 * Centralizes the client's directories, file names, emulator executable paths, server endpoints,
 * page addresses and form names as static members. Three kinds of path sit side by side. Some are
 * relative fragments starting with a backslash, some are absolute paths built from
 * Application.StartupPath, and the emulator paths are recomputed on every read from
 * EMULATOR_CURRENT_VERSION_CODE. Every server-based address is a readonly field concatenated once,
 * so declaration order and the values present at type initialization fix it for the life of the
 * process.
 */
using System.Windows.Forms;

namespace ResourcesLib
{
	/// <summary>
	/// 程序主目录、文件协议
	/// </summary>
	public class ClientPath
	{

		/// <summary>
		/// 批量安装文件需要的常量
		/// </summary>
		public static string DESKTOP_ROOT_PATH, MENU_ROOT_PATH;

		/// <summary>
		/// 模拟器的系统版本
		/// </summary>
		public static string CLIENT_NATIVE_VERSION = "";

		/// <summary>
		/// 仿真器的根目录
		/// </summary>
		public static readonly string CLIENT_ROOT_PATH = Application.StartupPath,
		APPS_ROOT_PATH = "\\Apps", UPDATE_ROOT_PATH = "\\Update", KEYBOARD_ROOT_PATH = "\\KeyBoard",
		SOFTWARE_ROOT_PATH = "\\Software", LOG_ROOT_PATH = "\\Log",
		CLIENT_UPDATE_ROOT_PATH = UPDATE_ROOT_PATH + "\\Client", EMULATOR_UPDATE_ROOT_PATH = UPDATE_ROOT_PATH + "\\Emulator",
		UPDATE_DOWNLOAD_ROOT_PATH = UPDATE_ROOT_PATH + "\\Download",
		CLIENT_UPDATE_DOWNLOAD_ROOT_PATH = UPDATE_DOWNLOAD_ROOT_PATH + "\\Client",
		EMULATOR_UPDATE_DOWNLOAD_ROOT_PATH = UPDATE_DOWNLOAD_ROOT_PATH + "\\Emulator",
		CLIENT_UPDATE_EXE_NAME = "peldavexClientUpdate.exe", EMULATOR_UPDATE_EXE_NAME = "EmulatorUpdate.exe",
		CLIENT_STATISTICS_CACHE_FILE_NAME = "ClientStatistics.cache",
		CLIENT_STATISTICS_CACHE_FILE_PATH = CLIENT_ROOT_PATH + "\\" + CLIENT_STATISTICS_CACHE_FILE_NAME,
		MOBILE_CLIENT_FILE_NAME = "peldavex.apk", MOBILE_CLIENT_PACKAGE_NAME = "cn.ralrofengame",
		MOBILE_CLIENT_FILE_PATH = CLIENT_ROOT_PATH + SOFTWARE_ROOT_PATH + "\\" + MOBILE_CLIENT_FILE_NAME;

		/// <summary>
		/// 模拟器相关目录信息
		/// </summary>
		public static readonly int EMULATOR_WIDTH = 760, EMULATOR_HEIGHT = 510;
		/// <summary>
		/// EMULATORS_ROOT_PATH is fixed, while EMULATOR_CURRENT_VERSION_CODE is assignable and
		/// starts empty. Until it is assigned, every emulator path resolves under the bare
		/// \Emulator folder.
		/// </summary>
		public static readonly string EMULATORS_ROOT_PATH = "\\Emulator";
		public static string EMULATOR_CURRENT_VERSION_CODE = "";
		public static string BLUESTACKS_ROOT_PATH {
			get {
				// The null check comes first, so a null code is treated like an empty one instead
				// of throwing on Equals. For a code of 3.1 the root becomes \Emulator\3.1.
				if (EMULATOR_CURRENT_VERSION_CODE != null && !EMULATOR_CURRENT_VERSION_CODE.Equals(""))
				{
					return EMULATORS_ROOT_PATH + "\\" + EMULATOR_CURRENT_VERSION_CODE;
				}
				return EMULATORS_ROOT_PATH;
			}
		}
		/// <summary>
		/// Each of these properties appends its fixed suffix to BLUESTACKS_ROOT_PATH at read time,
		/// so changing the version code redirects all of them at once. For example, the logs folder
		/// becomes \Emulator\3.1\BlueStacks\Logs. They still begin with a backslash rather than
		/// with the startup directory.
		/// </summary>
		public static string BLUESTACKS_PROGRAM_DATA_ROOT_PATH { get { return BLUESTACKS_ROOT_PATH + "\\BlueStacks"; } }
		public static string BLUESTACKS_LOGS_ROOT_PATH { get { return BLUESTACKS_ROOT_PATH + "\\BlueStacks\\Logs"; } }
		public static string BLUESTACKS_USER_DATA_ROOT_PATH { get { return BLUESTACKS_ROOT_PATH + "\\BlueStacks\\UserData"; } }
		public static string BLUESTACKS_APPS_JSON_ROOT_PATH { get { return BLUESTACKS_ROOT_PATH + "\\BlueStacks\\UserData\\Gadget"; } }
		public static string BLUESTACKS_INPUT_MAPPER_ROOT_PATH { get { return BLUESTACKS_ROOT_PATH + "\\BlueStacks\\UserData\\InputMapper"; } }
		public static string BLUESTACKS_AGENT_PATH { get { return BLUESTACKS_ROOT_PATH + "\\HD-Agent.exe"; } }
		public static string BLUESTACKS_SERVICE_PATH { get { return BLUESTACKS_ROOT_PATH + "\\HD-Service.exe"; } }
		public static string BLUESTACKS_RUNAPP_PATH { get { return BLUESTACKS_ROOT_PATH + "\\HD-RunApp.exe"; } }
		public static string BLUESTACKS_FRONTEND_PATH { get { return BLUESTACKS_ROOT_PATH + "\\HD-Frontend.exe"; } }
		public static string BLUESTACKS_APK_HANDLER_PATH { get { return BLUESTACKS_ROOT_PATH + "\\HD-ApkHandler.exe"; } }
		public static string BLUESTACKS_QUIT_PATH { get { return BLUESTACKS_ROOT_PATH + "\\HD-Quit.exe"; } }
		public static string BLUESTACKS_RESTART_PATH { get { return BLUESTACKS_ROOT_PATH + "\\HD-Restart.exe"; } }
		public static string BLUESTACKS_START_LAUNCHER_PATH { get { return BLUESTACKS_ROOT_PATH + "\\HD-StartLauncher.exe"; } }
		public static readonly string BLUESTACKS_RESTART_NAME = "Restarting BlueStacks",
		BLUESTACKS_FRONTEND_NAME = "BlueStacks App Player";

		/// <summary>
		/// 单游戏的相关目录信息
		/// </summary>
		public static readonly string SINGLE_ROOT_PATH = "\\Single",
        SINGLE_SOFTWARE_ROOT_PATH = SINGLE_ROOT_PATH + "\\Software",
        SINGLE_ICONS_ROOT_PATH = SINGLE_ROOT_PATH + "\\Icons";
		
		/// <summary>
		/// 云端服务器地址、接口
		/// </summary>
		public static string SERVER_ROOT_URL = "http://client.gamehelper.example:9020",
		BLUESTACKS_VM_NAME = "Android", VERSION_ID = "?versionId=1006";
		/// <summary>
		/// These endpoints, and the page and account addresses further down, are readonly and
		/// concatenated once during type initialization from SERVER_ROOT_URL and VERSION_ID as they
		/// stand then. Assigning either of those afterwards changes none of the derived addresses.
		/// Because static initializers run in textual order, both must stay declared above every
		/// field that uses them. VERSION_ID begins with a question mark, so each page address
		/// already carries a query string, and any further parameter needs an ampersand.
		/// </summary>
		public static readonly string
				CLIENT_LOGGER_URL = SERVER_ROOT_URL + "/game.writeClientErrorLog",
				CHECK_CLIENT_UPDATE_URL = SERVER_ROOT_URL + "/game.getClientVersionInfo",
				CHECK_EMULATOR_UPDATE_URL = SERVER_ROOT_URL + "/game.getEmulatorVersionInfo",
				CLIENT_STATISTICS_URL = SERVER_ROOT_URL + "/game.writeAssHelperLog",
				CLIENT_SINGLE_STATISTICS_URL = SERVER_ROOT_URL + "/installRecord.add",
				CLIENT_SINGLE_MORE_GAME_URL = SERVER_ROOT_URL + "/game.getDpOnOffInfo",
				CLIENT_SINGLE_DOWNLOAD_URL = SERVER_ROOT_URL + "/game.getSingleDownLoadInfo",
				CLIENT_SEARCH_GAMES_URL = SERVER_ROOT_URL + "/game.searchGames",
				CLIENT_LOGIN_BBS_URL = SERVER_ROOT_URL + "/game.loginBBS";

		/// <summary>
		/// All of these are assignable and start empty, except the channel value. AppSinglePath
		/// keeps its channel value readonly instead.
		/// </summary>
		public static string STATISTICS_DATA_VERSION = "", STATISTICS_DATA_UUID = "", STATISTICS_DATA_CH = "100005753",
		STATISTICS_DATA_MAC = "", STATISTICS_DATA_OPERATION = "";
		public static readonly string STATISTICS_DATA_NETTYPE = "WIFI";
		/// <summary>
		/// This holds 60000, while AppSinglePath's STATISTICS_SLEEP holds 600000; the two classes
		/// keep separate values.
		/// </summary>
		public static readonly int STATISTICS_SLEEP = 60000;

		/// <summary>
		/// 网络通信的加密
		/// </summary>
		public static readonly string CLIENT_NETWORK_CALLER = "YOUR_CALLER_ID",
		CLIENT_NETWORK_SECRECT_KEY = "YOUR_SECRET_KEY";

		/// <summary>
		/// 域对象名
		/// </summary>
		public static readonly string CLIENT_BROWSER_OBJECT_NAME = "JavaScriptBridge";

		/// <summary>
		/// 窗体名
		/// </summary>
		public static readonly string MAIN_FORM_NAME = "MainForm", GAME_DETAIL_FORM_NAME = "GameDetailForm", USER_LOGIN_FORM_NAME = "LoginForm";

		/// <summary>
		/// 页面地址
		/// </summary>

		public static readonly string SIDE_BAR_PAGE_URL = SERVER_ROOT_URL + "/newsidebar" + VERSION_ID,
		GAME_DETAIL_PAGE_URL = SERVER_ROOT_URL + "/newdetails" + VERSION_ID,
		TOP_PRODUCTS_HIME_PAGE_URL = SERVER_ROOT_URL + "/newindex" + VERSION_ID,
		TOP_PRODUCTS_ONLINE_GAME_URL = SERVER_ROOT_URL + "/olGames" + VERSION_ID,
		TOP_PRODUCTS_NEW_GAME_URL = SERVER_ROOT_URL + "/newGames" + VERSION_ID,
		TOP_PRODUCTS_SEARCH_GAME_URL = SERVER_ROOT_URL + "/searchGames" + VERSION_ID;

		/// <summary>
		/// 全屏模式的地址
		/// </summary>
		public static readonly string FULL_SCREEN_URL = "http://localhost:2862/togglescreen";

		/// <summary>
		/// 官网地址
		/// </summary>
		public static readonly string OFFICIAL_WEBSITE_URL = "http://www.gamehelper.example";

		/// <summary>
		/// 论坛的域名
		/// </summary>
		public static readonly string BBS_URL = "http://www.gamehelper.example/bbs/forum.php";

		/// <summary>
		/// 404加载错误页面
		/// </summary>
		public static readonly string ERROE_PAGE_PATH = CLIENT_ROOT_PATH + "\\Page\\404.html";

		/// <summary>
		/// 我的账户地址
		/// </summary>
		public static readonly string USER_LOGIN_URL = SERVER_ROOT_URL + "/login" + VERSION_ID,
		USER_REGISTER_URL = SERVER_ROOT_URL + "/register" + VERSION_ID,
		USER_MSG_URL = SERVER_ROOT_URL + "/userMsg" + VERSION_ID;

		/// <summary>
		/// 帮助信息
		/// </summary>
		public static readonly string GAME_HELP_URL = SERVER_ROOT_URL + "/gameHelp" + VERSION_ID,
		GAME_HELP_PATH = CLIENT_ROOT_PATH + "\\Page\\help\\helpInfo.html",
		GAME_HELP_DATA_PATH = CLIENT_ROOT_PATH + "\\Page\\help\\data.js";

	}

}
