/*
 * Gathers the paths, executable names, window titles, server endpoints and statistics values used
 * for a single game as static members. Directory members are relative fragments that begin with a
 * backslash, so they can follow a root without an added separator. The emulator paths are
 * properties rebuilt on every read from EMULATOR_CURRENT_VERSION_CODE. The game fields and most
 * install paths have no initializer and stay null until other code assigns them.
 */
using System.Windows.Forms;

namespace ResourcesLib
{
	/// <summary>
	/// 程序主目录、文件协议
	/// </summary>
	public class AppSinglePath
	{
		/// <summary>
		/// 单游戏的基本信息
		/// </summary>
		public static string GAME_ID, GAME_NAME, GAME_URL, GAME_ICON_FILENAME;
		public static string VM_NAME, PACKETAGE_NAME, ACTIVITY_NAME;
		/// <summary>
		/// 安装路径、协议
		/// </summary>
		public static string INSTALL_ROOT_PATH, TARGET_ROOT_PATH, UNINSTALL_ROOT_PATH, DESKTOP_ROOT_PATH, MENU_ROOT_PATH,
		CLIENT_NATIVE_VERSION = "";

		/// <summary>
		/// Every member is static, so an instance carries no state of its own.
		/// </summary>
		public AppSinglePath() { }

		/// <summary>
		/// 仿真器的根目录
		/// </summary>
		public static readonly string CLIENT_ROOT_PATH = Application.StartupPath,
		APPS_ROOT_PATH = "\\Apps", UPDATE_ROOT_PATH = "\\Update", KEYBOARD_ROOT_PATH = "\\KeyBoard", LOG_ROOT_PATH = "\\Log",
		CLIENT_UPDATE_ROOT_PATH = UPDATE_ROOT_PATH + "\\Client", EMULATOR_UPDATE_ROOT_PATH = UPDATE_ROOT_PATH + "\\Emulator",
		UPDATE_DOWNLOAD_ROOT_PATH = UPDATE_ROOT_PATH + "\\Download",
		CLIENT_UPDATE_DOWNLOAD_ROOT_PATH = UPDATE_DOWNLOAD_ROOT_PATH + "\\Client",
		EMULATOR_UPDATE_DOWNLOAD_ROOT_PATH = UPDATE_DOWNLOAD_ROOT_PATH + "\\Emulator",
		CLIENT_UPDATE_EXE_NAME = "peldavexClientUpdate.exe", EMULATOR_UPDATE_EXE_NAME = "EmulatorUpdate.exe";

		/// <summary>
		/// 模拟器相关目录信息
		/// </summary>
		public static readonly int EMULATOR_WIDTH = 760, EMULATOR_HEIGHT = 510;
		public static readonly string EMULATORS_ROOT_PATH = "\\Emulator";
		public static string EMULATOR_CURRENT_VERSION_CODE = "";
		public static string BLUESTACKS_ROOT_PATH {
			get {
				// A null or empty version code gives the bare emulator folder. A code such as 2.5
				// gives \Emulator\2.5, and every path property below inherits that prefix, for
				// example \Emulator\2.5\HD-Agent.exe.
				if (EMULATOR_CURRENT_VERSION_CODE != null && !EMULATOR_CURRENT_VERSION_CODE.Equals(""))
				{
					return EMULATORS_ROOT_PATH + "\\" + EMULATOR_CURRENT_VERSION_CODE;
				}
				return EMULATORS_ROOT_PATH;
			}
		}
		public static string BLUESTACKS_PROGRAM_DATA_ROOT_PATH { get { return BLUESTACKS_ROOT_PATH + "\\BlueStacks"; }  }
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
		public static string BLUESTACKS_VM_NAME = "Android";
		
		/// <summary>
		/// 云端服务器地址、接口
		/// </summary>
		public static string SERVER_ROOT_URL = "http://203.0.113.10:9261";
		/// <summary>
		/// These endpoints are readonly and built once during type initialization from the value
		/// SERVER_ROOT_URL has at that moment, so assigning SERVER_ROOT_URL later leaves them
		/// unchanged. Static initializers run in textual order, so SERVER_ROOT_URL must stay
		/// declared above them. Declared below, it would still be null here, and each endpoint
		/// would hold only its path part.
		/// </summary>
		public static readonly string
				CLIENT_LOGGER_URL = SERVER_ROOT_URL + "/game.writeClientErrorLog",
				CHECK_CLIENT_UPDATE_URL = SERVER_ROOT_URL + "/game.getClientVersionInfo",
				CHECK_EMULATOR_UPDATE_URL = SERVER_ROOT_URL + "/game.getEmulatorVersionInfo",
				CLIENT_STATISTICS_URL = SERVER_ROOT_URL + "/game.writeAssHelperLog",
				CLIENT_SINGLE_MORE_GAME_URL = SERVER_ROOT_URL + "/game.getDpOnOffInfo";
		/// <summary>
		/// These start empty and remain assignable. Unlike in ClientPath, the channel value on the
		/// next line is readonly.
		/// </summary>
		public static string STATISTICS_DATA_VERSION = "", STATISTICS_DATA_UUID = "", STATISTICS_DATA_MAC = "", STATISTICS_DATA_OPERATION = "";
		public static readonly string STATISTICS_DATA_CH = "100005753", STATISTICS_DATA_NETTYPE = "WIFI";
		public static readonly int STATISTICS_SLEEP = 600000;

		/// <summary>
		/// 网络通信的加密
		/// </summary>
		public static readonly string CLIENT_NETWORK_CALLER = "YOUR_CALLER_ID",
		CLIENT_NETWORK_SECRECT_KEY = "YOUR_SECRET_KEY";

		/// <summary>
		/// 全屏模式的地址
		/// </summary>
		public static string FULL_SCREEN_URL = "http://localhost:2862/togglescreen";

	}

}
