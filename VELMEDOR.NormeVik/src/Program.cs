/*
 * Runs a login-then-main-window cycle: each pass resets the static flags, rebuilds the logger,
 * config, DB connection and service API held on BaseForm, then shows the login form. The MDI
 * parent opens only when Login is true after the login form closes. The cycle repeats while
 * ReturnCode is 2, and the last ReturnCode is the exit code.
 */
using System;
using System.Windows.Forms;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// アプリケーションの状態
    /// </summary>
    public static partial class Program
    {
        /// <summary>ログインに成功した</summary>
        public static bool Login;

        /// <summary>終了コード(2:再起動)</summary>
        public static int ReturnCode;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイント：ログインし、成功したらMDI親の画面を表示する。
        /// 終了コード 2(設定の変更・更新の後)なら設定を読み直して起動し直す。
        /// </summary>
        [STAThread]
        static int Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            do
            {
                // Reset on each pass so a restart never reuses the previous login result or
                // restart request.
                Login = false;
                ReturnCode = 0;
                //ログ・設定(exe.config)・DB接続・サービス
                NCLogger.SetLogType(LogTypeManager.File);
                BaseForm.Log = NCLogger.GetInstance();
                // Re-read on each pass, so settings changed before a restart apply to the next
                // session.
                BaseForm.Config = BaseForm.PFunc.GetCurrentConfigFile();
                NCDataConnection.SetConnectionString(BaseForm.PFunc.GetSettingValue(BaseForm.Config.AppSettings.Settings, CmConst.DB_BASE));
                BaseForm.ServiceApi = new WinServiceAPI();

                Application.Run(new PLogIn(true));
                if (!Login)
                {
                    break;
                }
                Application.Run(new MDIParentForDat());
            }
            while (ReturnCode == 2);
            return ReturnCode;
        }
    }
}
