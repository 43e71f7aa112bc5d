/*
 * Holds the shared form sizes, colors, font settings and item grid numbers as static members that
 * callers read directly. The one computed value is SIZEF_DPI_AWARE, a text cell size worked out on
 * each read from the screen DPI.
 */
using System.Drawing;

namespace AppForms
{
    /// <summary>
    /// 主要控件大小和字体等常量
    /// </summary>
    public static class Constants
    {
        #region "Form Size"
        /// <summary>
        /// The vertical parts add up exactly: top 100 + body 550 + bottom 30 = 680, the full form
        /// height, and the body width of 760 leaves 240 of the 1000 form width.
        /// </summary>
        public const int FORM_WIDTH = 1000;
        public const int FORM_HEIGHT = 680;
        public const int FORM_TOP_HEIGHT = 100;
        public const int FORM_BOTTOM_HEIGHT = 30;
        public const int FORM_BODY_WIDTH = 760;
        public const int FORM_BODY_HEIGHT = 550;
        public const int BODY_TOP_MENU_HEIGHT = 40;
        public const int MYGAME_TOP_MENU_HEIGHT = 46;
        #endregion

        #region "ItemFont&Color"
        public static Color MAIN_COLOR = Color.FromArgb(51, 51, 51);
        public static Color SUB_COLOR = Color.FromArgb(128, 128, 128);
        public static Color DIS_COLOR = Color.FromArgb(176, 176, 176);
        public static Color BORDER_COLOR = Color.FromArgb(201, 201, 201);
        public static Color RightOpMenu_COLOR = Color.FromArgb(0, 0, 0);
        public const string FONT_YAHEI = "微软雅黑";
        public const float FONT_SIZE = 12;

        /// <summary>
        /// 因DPI不同导致每个文字大小不同,所以需要预先按DPI计算宽高
        /// </summary>
        public static SizeF SIZEF_DPI_AWARE
        {
            get
            {
                // A screen device context is opened and disposed on every read, so a caller that
                // needs the size often should keep the result. Only exact matches of 96 or 120 on
                // both axes are recognized. Any other setting, such as 144, or mixed values such
                // as 96 by 120, falls back to the 96 DPI size of 6 by 12.
                using (Graphics gp = Graphics.FromHwnd(System.IntPtr.Zero))
                {
                    if(gp.DpiX == 96 && gp.DpiY == 96)
                    {
                        return SIZEF_96_DPI;
                    }
                    else if(gp.DpiX == 120 && gp.DpiY == 120)
                    {
                        return SIZEF_120_DPI;
                    }
                    else
                    {
                        return SIZEF_96_DPI;
                    }
                }
            }
        }

        private static readonly SizeF SIZEF_96_DPI = new SizeF(6, 12);
        private static readonly SizeF SIZEF_120_DPI = new SizeF(8, 15);
        #endregion

        #region "ItemPanel Size"
        /// <summary>
        /// With six columns, the item width and horizontal spacing span 6 × 95 + 5 × 24 = 690.
        /// Adding the left padding gives 720, which stays inside the 760 body width.
        /// </summary>
        public const int GAME_ITEM_WIDTH = 95;
        public const int GAME_ITEM_HEIGHT = 125;
        public const int GAME_ITEM_ICON_WIDTH = 75;
        public const int GAME_ITEM_ICON_HEIGHT = 75;
        public const int GAME_ITEM_PADDING_TOP = 30;
        public const int GAME_ITEM_PADDING_BOTTOM = 50;
        public const int GAME_ITEM_PADDING_LEFT = 30;
        public const int GAME_ITEM_PADDING_SPACE_H = 24;
        public const int GAME_ITEM_PADDING_SPACE_V = 18;
        #endregion

        #region "GameGrid Layout"
        public const int GAME_GRID_COLUMN = 6;
        public const int GAME_GRID_ROW = 3;
        #endregion

        #region "MyGameUtility"

        //apk的存放路径
        public const string PATH_APK = "\\apk\\";

        #endregion

    }
}
