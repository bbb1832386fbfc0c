/*
 * Holds shared constants: database key names, Windows message and show-window codes, coordinate
 * values, a mail XML file name and a file-path character pattern, plus a plain class of report
 * font settings.
 */
namespace VELMEDOR.NormeVik
{
    public class CmConst
    {
        #region 定数定義

        public const string DB_BASE = "DBBASE";
        public const string DB_PREBASE = "PREDBBASE";
        public const string NEWDB_BASE = "NEWDBBASE";

        #region メッセージ定義

        public const int WM_PASTE = 0x0302;                 // 貼り付けメッセージ

        public const int WM_IME_COMPOSITION = 0x10F;
        public const int WM_IME_CHAR = 0x0286;

        public const int SC_MINIMIZE = 0xF020;
        public const int SW_NORMAL = 1;
        public const int SW_SHOW = 5;
        public const int SW_RESTORE = 9;
        public const int DBT_DEVNODES_CHANGED = 0x0007;

        public const int OriginalX = 216;
        public const int OriginalY = 76;
        public const int StandardX = 6210;
        public const int StandardY = 3705;
        public const int StandardXHalf = 3105;
        public const int StandardYHalf = 1850;

        public const int WM_VSCROLL = 0x0115;
        public const int GCS_RESULTSTR = 0x0800;
        public const int GCS_RESULTREADSTR = 0x0200;

        public const int WM_SIZE = 0x0005;

        public const int WM_DEVICECHANGE = 0x0219;
        public const int WM_LBUTTONDOWN = 0x0201;
        #endregion

        #region メール関連
        public const string XMLFORMATER = "MAIL.xml";
        #endregion

        #region ファイル出力

        /// <summary>
        /// As a regular expression this is one character class: the doubled quote in the verbatim
        /// string yields a single quote, and \/ escapes the slash, so a match is any one of / : * ?
        /// " &lt; &gt; | or a tab, carriage return or line feed.
        /// </summary>
        public const string INVALID_FILEPATH = @"[\/:*?""<>|" + "\t" + "\r" + "\n" + "]";

        #endregion

        #endregion //定数定義
    }

    public class RptDetailFont
    {
        public string FontName { set; get; }
        public string Detail_FontName { set; get; }
        public int FontSize { set; get; }
        public int Detail_FontSize { set; get; }
        /// <summary>
        /// Typed as FontStyle rather than bool, so each holds a set of style flags and not only
        /// bold on or off.
        /// </summary>
        public System.Drawing.FontStyle Bold { set; get; }
        public System.Drawing.FontStyle Detail_Bold { set; get; }
    }
}
