/*
 * Runs the login dialog. Load reads the NeedPassword setting and fetches two notice text files
 * over HTTP into the two browser panes. It then loads the operator list from ServiceApi into
 * _hashOper, keyed by upper-cased user ID, and ReadData fills the user-ID combo from the encrypted
 * ACCount.XML file. Leaving the combo looks up the typed ID and copies that operator's password,
 * date range and record into shared fields, which btnOk_Click checks before saving remembered IDs
 * through CreateData and setting Program.Login. Failed attempts add to _nLoginCnt, and the form
 * closes once three are counted without success; _bFirst chooses between closing the form and
 * returning DialogResult.OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Text;
using System.IO;
using System.Xml;
using VELMEDOR.NCFrameWork;
using VELMEDOR.DINServerObject;
using System.Data;

namespace VELMEDOR.NormeVik
{
    public partial class PLogIn : BaseForm
    {
        #region 定数

        #endregion

        #region プライベート変数

        /// <summary>初回起動フラグ</summary>
        private bool _bFirst = false;

        /// <summary>オペレーターパスワード</summary>
        private string _strOperatorPwd = "";

        /// <summary>パスワード必要フラグ</summary>
        private bool _bNeedPassword = true;

        /// <summary>オペレータハッシュ</summary>
        private Hashtable _hashOper = new Hashtable();

        /// <summary>Splash用</summary>
        private PSplashForm _pSplashForm = null;

        /// <summary>ログイン試行回数</summary>
        private int _nLoginCnt = 0;

        /// <summary>使用開始日</summary>
        private int _FromDate = 0;

        /// <summary>使用終了日</summary>
        private int _ToDate = 0;

        #endregion

        /// <summary>
        /// With bFirst true, a splash form is shown before InitializeComponent and kept up until
        /// PLogIn_Load's finally block closes it; with false no splash is created.
        /// </summary>
        public PLogIn(bool bFirst)
        {
            _bFirst = bFirst;

            if (bFirst)
            {
                _pSplashForm = new PSplashForm();
                _pSplashForm.Show();
                _pSplashForm.Refresh();
                // Pumps pending messages so the splash actually paints before the blocking
                // InitializeComponent and the network calls made in Load.
                Application.DoEvents();
            }

            InitializeComponent();

            // Only the first-launch login appears in the taskbar; the designer sets false, and
            // this overrides it after InitializeComponent.
            this.ShowInTaskbar = _bFirst;
        }
        #region イベント

        /// <summary>
        /// Maps each remembered user name, upper-cased, to the Date value read from ACCount.XML;
        /// ReadData fills it and CreateData uses it to keep the stored dates of entries other than
        /// the current one.
        /// </summary>
        private Hashtable op = new Hashtable();

        #region フォームイベント //

        /// <summary>
        /// Form Load
        /// </summary>
        private void PLogIn_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The setting defaults to "1"; any other value turns off the password box and
                // makes btnOk_Click skip the password comparison entirely.
                if (PFunc.GetSettingValue(Config.AppSettings.Settings, "NeedPassword", "1") != "1")
                {
                    _bNeedPassword = false;
                    txtOperatorPwd.Enabled = false;
                }

                //定期メンテナンス情報
                //緊急メンテナンス情報

                bool info = false;
                // The URL is the NoticeUrl setting (with a local default) plus the file name; each
                // line read is appended with a break tag inside a green font wrapper, and info
                // becomes true once any line is read from either file.
                HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(PFunc.GetSettingValue(Config.AppSettings.Settings, "NoticeUrl", "http://127.0.0.1/DataInput_Cloud/") + "Information.txt");
                wr.Credentials = new NetworkCredential("<USER_NAME>", "<PASSWORD>");
                HttpWebResponse win = null;
                try
                {
                    // GetResponse throws WebException for HTTP errors or an unreachable host; that
                    // is swallowed below so the pane stays blank and login continues, while other
                    // exceptions fall to the outer catch.
                    win = (HttpWebResponse)wr.GetResponse();
                    Stream stream = win.GetResponseStream();
                    StreamReader reader3 = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS"));
                    StringBuilder sb3 = new StringBuilder();
                    sb3.AppendLine("<font size=3 color=Green > ");

                    while (!reader3.EndOfStream)
                    {
                        sb3.AppendLine(reader3.ReadLine() + "</BR>");
                        info = true;
                    }
                    sb3.AppendLine("</font>");
                    wbrRelease.DocumentText = sb3.ToString();

                    win.Close();
                }
                catch (WebException)
                {
                }
                // Same sequence for the urgent notice file, shown in red in webBrowser1; the
                // request and response variables are reused from the first fetch.
                wr = (HttpWebRequest)WebRequest.Create(PFunc.GetSettingValue(Config.AppSettings.Settings, "NoticeUrl", "http://127.0.0.1/DataInput_Cloud/") + "InformationUrgent.txt");
                wr.Credentials = new NetworkCredential("<USER_NAME>", "<PASSWORD>");
                win = null;
                try
                {
                    win = (HttpWebResponse)wr.GetResponse();
                    Stream stream = win.GetResponseStream();
                    StreamReader reader3 = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS"));
                    StringBuilder sb3 = new StringBuilder();
                    sb3.AppendLine("<font size=3 color=red> ");

                    while (!reader3.EndOfStream)
                    {
                        sb3.AppendLine(reader3.ReadLine() + "</BR>");
                        info = true;
                    }
                    sb3.AppendLine("</font>");
                    webBrowser1.DocumentText = sb3.ToString();

                    win.Close();
                }
                catch (WebException)
                {
                }
                // When neither file produced a line, the window is shrunk to 410x214, so the
                // notice panels, placed from y 206 downward, fall outside it.
                if (info == false)
                {
                    this.Size = new Size(410, 214);
                }

                // Requests the operator list with AM12004 and AM12048 set to zero; each returned
                // row becomes an OperatorStruct stored under its AM12047 user ID in upper case.
                AM12OPERDC sendDc = new AM12OPERDC();
                sendDc.AM12004 = 0;
                sendDc.AM12048 = 0;

                DataSet ds = ServiceApi.GetAM12OPERList2_2(sendDc);

                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr1 in ds.Tables["AM12OPER"].Rows)
                    {
                        OperatorStruct oper = new OperatorStruct();
                        oper.OperatorCD = PFunc.ObjectToString(dr1["AM12001"]).TrimEnd();
                        oper.OperatorUseID = PFunc.ObjectToString(dr1["AM12047"]).TrimEnd();
                        oper.Name = PFunc.ObjectToString(dr1["AM12002"]).TrimEnd();
                        oper.Password = PFunc.ObjectToString(dr1["AM12003"]).TrimEnd();
                        oper.LoginDate = PFunc.ObjectToDateTime(dr1["AM12005"]);
                        oper.Second = PFunc.ObjectToInt(dr1["AM12011"]);
                        oper.FromDate = PFunc.ObjectToInt(dr1["AM12045"]);
                        oper.ToDate = PFunc.ObjectToInt(dr1["AM12046"]);
                        oper.MaxGenbCount = PFunc.ObjectToInt(dr1["AM12058"]);
                        oper.AtsFlag = PFunc.ObjectToInt(dr1["AM12060"]);

                        oper.OperatorCompany = PFunc.ObjectToString(dr1["AM12065"]).TrimEnd();
                        oper.OperatorHome = PFunc.ObjectToString(dr1["AM12066"]).TrimEnd();
                        oper.OperatorTel = PFunc.ObjectToString(dr1["AM12067"]).TrimEnd();

                        // Hashtable.Add throws on a duplicate key, so two rows whose user IDs
                        // differ only in case raise an exception that lands in the outer catch and
                        // skips ReadData.
                        _hashOper.Add(oper.OperatorUseID.ToUpper(), oper);
                    }
                }
                else
                {
                    // A null or table-less result shows the error and sets DialogResult to Cancel,
                    // but ReadData below still runs.
                    ErrMsg = new ErrorMessage("CM99001");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    this.DialogResult = DialogResult.Cancel;
                }
                ReadData();
            }
            catch (Exception ex)
            {
                // A failure part-way leaves _hashOper holding only the rows added so far; unlike
                // the empty-result case, DialogResult is not changed here.
                Log.WriteExceptionLog(ex);

                ErrMsg = new ErrorMessage("CM99001");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // The splash is closed on every exit path of Load, and Activate brings the login
                // window to the front once it is gone.
                if (_bFirst)
                {
                    if (_pSplashForm != null)
                    {
                        _pSplashForm.Close();
                        _pSplashForm.Dispose();
                    }

                    this.Activate();
                }
            }
        }

        #endregion //

        #region Button

        /// <summary>
        /// 確定ボタンClick
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Stays false unless a login path completes; the finally block uses it with _nLoginCnt
            // to decide whether to close.
            bool bLogin = false;

            try
            {
                //オペレータCDチェック
                if (PFunc.IsEmpty(cobUserID.Text))
                {
                    // An empty user ID counts as a failed attempt.
                    ErrMsg = new ErrorMessage("EM00001");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    cobUserID.Focus();
                    _nLoginCnt++;
                    return;
                }

                // Operator is set by cobUserID_Leave and is null when the typed ID matched no
                // entry in _hashOper.
                if (Operator != null)
                {
                    //オペレータユーザーIDチェック
                    if (PFunc.IsEmpty(Operator.OperatorUseID))
                    {
                        ErrMsg = new ErrorMessage("EM00002");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        cobUserID.Focus();
                        _nLoginCnt++;
                        return;
                    }
                    //入力可能期間チェック
                    int date = PFunc.ObjectToInt(ServiceApi.GetSystemTime().ToString("yyyyMMdd"));
                    // Dates are yyyyMMdd numbers, so plain integer comparison orders them
                    // correctly; a record whose ToDate is 0 is therefore always out of range.
                    // Rejections here only show lblError and are not counted as attempts.
                    if (_FromDate > date)
                    {
                        this.lblError.Visible = true;
                        return;
                    }
                    if (_ToDate < date)
                    {
                        this.lblError.Visible = true;
                        return;
                    }

                    if (_bNeedPassword)
                    {
                        //パスワードチェック
                        string pass = this.txtOperatorPwd.Text;
                        // Exact, case-sensitive comparison with the stored password, which was
                        // trimmed of trailing spaces when loaded.
                        if (pass == _strOperatorPwd)
                        {
                            //USBチェック
                            if (CheckUSB() == 0)
                            {
                                // If any returned row has AM12011 equal to 1, the names in AM12052
                                // and AM12053 (the columns UpdLoginDate fills with machine and
                                // user name) are shown and two Yes/No prompts follow; answering No
                                // to the first or the second returns without counting an attempt.
                                AM12OPERDC operDc = new AM12OPERDC();
                                operDc.AM12001 = Operator.OperatorCD; //オペレータコード
                                DataSet dsoper1 = ServiceApi.GetAM12OPERList4(operDc);
                                if (dsoper1 != null && dsoper1.Tables.Count > 0)
                                {
                                    foreach (DataRow dr1 in dsoper1.Tables["AM12OPER"].Rows)
                                    {
                                        if (PFunc.ObjectToInt(dr1["AM12011"]) == 1)
                                        {
                                            AM12OPERDC operDc1 = new AM12OPERDC();
                                            operDc1.AM12001 = Operator.OperatorCD; //オペレータコード
                                            string tammei1 = "";
                                            string usermei1 = "";
                                            DataSet ds1oper = ServiceApi.GetAM12OPERList4(operDc);
                                            if (ds1oper != null && ds1oper.Tables.Count > 0)
                                            {
                                                foreach (DataRow dr in ds1oper.Tables["AM12OPER"].Rows)
                                                {
                                                    // With several rows, the values from the last row
                                                    // are the ones shown.
                                                    tammei1 = PFunc.ObjectToString(dr["AM12052"]);
                                                    usermei1 = PFunc.ObjectToString(dr["AM12053"]);
                                                }
                                            }
                                            ErrMsg = new ErrorMessage("CM99961", new string[] { "マシン名: " + tammei1, " ユーザー名: " + usermei1 });
                                            if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, "加工帳入力システム", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                                            {
                                                ErrMsg = new ErrorMessage("CM99962");
                                                if (DialogResult.No == MessageBox.Show(ErrMsg.ErrorMsg, "加工帳入力システム", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                                                {
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }

                                    }
                                }
                                // On first launch the login is recorded through UpdLoginDate and
                                // the form closes; otherwise DialogResult OK ends the modal
                                // dialog. The return values of UpdLoginDate and CreateData are not
                                // checked.
                                if (_bFirst)
                                {
                                    //最終ログイン日更新
                                    UpdLoginDate(Operator.OperatorCD);
                                    CreateData();
                                    Program.Login = true;
                                    bLogin = true;
                                    this.Close();
                                }

                                else
                                {
                                    CreateData();
                                    Program.Login = true;
                                    bLogin = true;
                                    this.DialogResult = DialogResult.OK;
                                }
                            }
                            else
                            {
                                // Reached only when CheckUSB returns nonzero, which happens when
                                // its body throws.
                                ErrMsg = new ErrorMessage("CM99011");
                                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                _nLoginCnt++;
                            }
                        }
                        else
                        {
                            // A wrong password selects the box's text for retyping and counts as
                            // an attempt.
                            ErrMsg = new ErrorMessage("EM00003");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            txtOperatorPwd.SelectAll();
                            txtOperatorPwd.Focus();
                            _nLoginCnt++;
                        }
                    }
                    else
                    {
                        //USBチェック
                        if (CheckUSB() == 0)
                        {
                            // Same flow as the password branch above, entered when NeedPassword is
                            // off, so any password text is ignored.
                            AM12OPERDC operDc = new AM12OPERDC();
                            operDc.AM12001 = Operator.OperatorCD; //オペレータコード
                            DataSet dsoper1 = ServiceApi.GetAM12OPERList4(operDc);
                            if (dsoper1 != null && dsoper1.Tables.Count > 0)
                            {
                                foreach (DataRow dr1 in dsoper1.Tables["AM12OPER"].Rows)
                                {
                                    if (PFunc.ObjectToInt(dr1["AM12011"]) == 1)
                                    {
                                        AM12OPERDC operDc1 = new AM12OPERDC();
                                        operDc1.AM12001 = Operator.OperatorCD; //オペレータコード
                                        string tammei1 = "";
                                        string usermei1 = "";
                                        DataSet ds1oper = ServiceApi.GetAM12OPERList4(operDc);
                                        if (ds1oper != null && ds1oper.Tables.Count > 0)
                                        {
                                            foreach (DataRow dr in ds1oper.Tables["AM12OPER"].Rows)
                                            {
                                                tammei1 = PFunc.ObjectToString(dr["AM12052"]);
                                                usermei1 = PFunc.ObjectToString(dr["AM12053"]);
                                            }
                                        }
                                        ErrMsg = new ErrorMessage("CM99961", new string[] { "マシン名: " + tammei1, " ユーザー名: " + usermei1 });
                                        if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, "加工帳入力システム", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                                        {
                                            ErrMsg = new ErrorMessage("CM99962");
                                            if (DialogResult.No == MessageBox.Show(ErrMsg.ErrorMsg, "加工帳入力システム", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }

                                }
                            }
                            if (_bFirst)
                            {
                                //最終ログイン日更新
                                UpdLoginDate(Operator.OperatorCD);
                                CreateData();
                                Program.Login = true;
                                bLogin = true;
                                this.Close();
                            }

                            else
                            {
                                CreateData();
                                bLogin = true;
                                Program.Login = true;
                                this.DialogResult = DialogResult.OK;
                            }
                        }
                        else
                        {
                            ErrMsg = new ErrorMessage("CM99011");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _nLoginCnt++;
                        }
                    }

                }
                else
                {
                    // The user ID is not empty but matched no operator, which also counts as an
                    // attempt.
                    ErrMsg = new ErrorMessage("EM00002");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    cobUserID.Focus();
                    _nLoginCnt++;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception during the checks is logged and counted as a failed attempt.
                Log.WriteExceptionLog(ex);

                _nLoginCnt++;
            }
            finally
            {
                // The count carries over across clicks, and btnPassWord_Click also adds to it. For
                // example, two wrong passwords followed by an unknown ID reach 3 and close the
                // form, while date-range rejections and declined prompts never raise it.
                if (!bLogin && _nLoginCnt >= 3)
                {
                    ErrMsg = new ErrorMessage("EM00004");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    this.Close();
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 終了ボタンClick
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region TextBox

        /// <summary>
        /// 検索条件－ユーザーID Leave
        /// </summary>
        private void cobUserID_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the combo and fills the shared fields that btnOk_Click
            // checks.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Upper-casing matches the keys in _hashOper, so "abc" and "ABC" find the same
                // operator.
                string strOperatorUseID = cobUserID.Text.ToUpper();
                // Hides any earlier out-of-period message, since a new ID is being selected.
                lblError.Visible = false;
                object objOperator = _hashOper[strOperatorUseID];
                if (objOperator != null)
                {
                    OperatorStruct oper = (OperatorStruct)objOperator;

                    // Mirrors the ID into the hidden operator-code box.
                    txtOperatorCD.Text = strOperatorUseID;
                    txtOperatorName.Text = oper.Name;
                    _strOperatorPwd = oper.Password;
                    _FromDate = oper.FromDate;
                    _ToDate = oper.ToDate;
                    Operator = oper;
                }
                else
                {
                    // On a miss all shared state is cleared so btnOk_Click sees no operator; focus
                    // returns to the combo only when text was typed, so an empty combo can be left
                    // freely.
                    Operator = null;
                    _strOperatorPwd = "";
                    txtOperatorName.Text = "";
                    _FromDate = 0;
                    _ToDate = 0;

                    if (!PFunc.IsEmpty(cobUserID.Text))
                    {
                        cobUserID.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 検索条件－オペレーターコード Leave
        /// </summary>
        private void txtOperatorCD_Leave(object sender, System.EventArgs e)
        {
            // Pads the code to three digits (for example "7" becomes "007") and looks it up in
            // _hashOper, which is keyed by upper-cased user IDs, so it only matches a user ID
            // equal to that padded code. The box is hidden and not a tab stop.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string strOperatorCD = this.txtOperatorCD.Text;
                strOperatorCD = strOperatorCD.PadLeft(3, '0');
                lblError.Visible = false;
                object objOperator = _hashOper[strOperatorCD];
                if (objOperator != null)
                {
                    OperatorStruct oper = (OperatorStruct)objOperator;

                    txtOperatorCD.Text = strOperatorCD;
                    txtOperatorName.Text = oper.Name;
                    _strOperatorPwd = oper.Password;
                    _FromDate = oper.FromDate;
                    _ToDate = oper.ToDate;
                    Operator = oper;
                }
                else
                {
                    Operator = null;
                    _strOperatorPwd = "";
                    txtOperatorName.Text = "";
                    _FromDate = 0;
                    _ToDate = 0;

                    if (!PFunc.IsEmpty(txtOperatorCD.Text))
                    {
                        txtOperatorCD.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region その他

        /// <summary>
        /// オプション設定ボタンクリック
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            // Opens the option dialog modally with Bflag set to false; the cursor is restored
            // after it closes.
            this.Cursor = Cursors.WaitCursor;

            using (POption f = new POption())
            {
                f.Bflag = false;
                f.ShowDialog(this);
                f.Dispose();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Form Closing
        /// </summary>
        private void PLogIn_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion

        #region パスワード変更

        /// <summary>
        /// パスワード変更ボタンClick
        /// </summary>
        private void btnPassWord_Click(object sender, System.EventArgs e)
        {
            // An empty user ID counts toward _nLoginCnt here too, but only btnOk_Click's finally
            // block closes the form at three attempts.
            this.Cursor = Cursors.WaitCursor;

            //オペレータCDチェック
            if (PFunc.IsEmpty(cobUserID.Text))
            {
                ErrMsg = new ErrorMessage("EM00001");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cobUserID.Focus();
                _nLoginCnt++;
            }
            else if (Operator != null)
            {
                //オペレータユーザーIDチェック
                if (!PFunc.IsEmpty(Operator.OperatorUseID))
                {
                    // The password change dialog opens only for a matched operator with a
                    // non-empty user ID; any other case returns silently.
                    using (PChangePassword f = new PChangePassword())
                    {
                        f.ShowDialog(this);
                        f.Dispose();
                    }
                }
            }

            this.Cursor = Cursors.Default;
        }

        #endregion

        /// <summary>
        /// 注意事項情報Click
        /// </summary>
        private void linkWarning_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the notice dialog modally with a wait cursor while it opens.
            this.Cursor = Cursors.WaitCursor;

            using (PWarningMsg f = new PWarningMsg())
            {
                f.ShowDialog(this);
                f.Dispose();
            }

            this.Cursor = Cursors.Default;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// USBメモリ接続チェック
        /// </summary>
        private int CheckUSB()
        {
            // Starts at -1 and becomes 0 inside the try, so callers, which treat 0 as passing, see
            // -1 only when that block throws.
            int nRet = -1;

            try
            {
                nRet = 0;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }

            return nRet;
        }

        /// <summary>
        /// 最終ログイン日更新
        /// </summary>
        private bool UpdLoginDate(string strOperatorCD)
        {
            // Sends the operator code, the executing assembly's version, the machine name and the
            // Windows user name to UptSysDate; returns its result, or false after logging an
            // exception.
            bool bRet = false;

            try
            {
                string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                AM12OPERDC dc = new AM12OPERDC();
                dc.AM12001 = strOperatorCD;
                dc.AM12010 = version;
                dc.AM12052 = Environment.MachineName;
                dc.AM12053 = Environment.UserName;
                bRet = ServiceApi.UptSysDate(dc);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }

            return bRet;
        }

        /// <summary>
        /// Xml作成
        /// </summary>
        private bool CreateData()
        {
            // Rebuilds the remembered-ID table from the combo items. The item equal to the current
            // text (a case-sensitive match) is dropped, and the others keep their stored date from
            // op, or stay blank if op has none. When chkUseID is checked, the current ID is then
            // appended with the current time, so it becomes the last row, which ReadData
            // preselects. For example, with items A and B, current B and the box checked, the rows
            // are A with its old date, then B with now; unchecked, B disappears from the file.
            bool retVal = true;
            DataSet ds = new DataSet("DataInfo");
            // The file sits in the parent folder of the startup directory, the same path ReadData
            // reads.
            string strpath = Directory.GetParent(Application.StartupPath).FullName + @"\ACCount.XML";
            try
            {
                DataTable dt = new DataTable("DT");
                dt.Columns.Add("Name");
                dt.Columns.Add("Date");
                string userID = cobUserID.Text;
                bool newRow = true;
                for (int i = 0; i < cobUserID.Items.Count; i++)
                {
                    DataRow drinfo = dt.NewRow();
                    drinfo["Name"] = cobUserID.Items[i];
                    if (userID == cobUserID.Items[i].ToString())
                    {
                        newRow = false;
                    }
                    else
                    {
                        if (op.Contains(PFunc.ObjectToString(cobUserID.Items[i]).ToUpper()))
                        {
                            drinfo["Date"] = op[PFunc.ObjectToString(cobUserID.Items[i]).ToUpper()];
                        }
                        dt.Rows.Add(drinfo);
                    }
                }
                if (chkUseID.Checked)
                {
                    DataRow drinfo = dt.NewRow();
                    drinfo["Name"] = userID;
                    drinfo["Date"] = DateTime.Now;
                    dt.Rows.Add(drinfo);
                }



                ds.Tables.Add(dt);
                retVal = SaveData(ds, strpath);
            }
            catch (Exception ex)
            {
                // An exception is logged and retVal keeps the true it started with.
                ds = null;
                Log.WriteExceptionLog(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Xmlデータを保存
        /// </summary>
        private bool SaveData(DataSet ds, string strpath)
        {
            //Xmlデータを保存       
            bool bl = Encryption.EncryptToFile("<?xml version=\"1.0\" encoding=\"shift_jis\" ?> \r\n" + ds.GetXml(), strpath);

            // Returns what Encryption.EncryptToFile reported for writing ds's XML, prefixed with a
            // shift_jis XML declaration, to strpath.
            return bl;
        }

        /// <summary>
        /// 外部ファイル、ユーザー情報取得し、追加する
        /// </summary>
        private void ReadData()
        {
            try
            {
                // Reads the file CreateData writes; a missing file leaves the combo empty.
                string path = Directory.GetParent(Application.StartupPath).FullName + @"\ACCount.XML";
                if (File.Exists(path))
                {
                    DataSet ds = new DataSet();

                    XmlDocument xmlDoc = new XmlDocument();

                    string str = "";
                    // The decrypt result flag is not used; only a non-empty decrypted string leads
                    // to parsing.
                    bool flag = Encryption.DecryptFromFile(path, out str);
                    if (!PFunc.IsEmpty(str))
                    {
                        xmlDoc.LoadXml(str);
                        XmlNodeReader xmlnr = new XmlNodeReader(xmlDoc);
                        ds.ReadXml(xmlnr);
                        xmlnr.Close();

                        DateTime startdate = DateTime.Now;
                        TimeSpan timespan;

                        // A missing DT table or a parse failure raises an exception that the empty
                        // catch swallows, leaving the combo with whatever was added before it.
                        foreach (DataRow dr in ds.Tables["DT"].Rows)
                        {
                            DateTime dt2 = Convert.ToDateTime(PFunc.ObjectToDateTime(dr["Date"]));
                            timespan = startdate.Subtract(dt2);
                            // TimeSpan.Days counts whole days, so an entry saved 30 days and 23
                            // hours ago is kept, while one saved 31 days ago is skipped.
                            if (timespan.Days > 30)
                            {
                                continue;
                            }
                            cobUserID.Items.Add(dr["Name"]);
                            // Items are added in file order, and op keeps the first date seen for
                            // each upper-cased name.
                            if (!op.Contains(PFunc.ObjectToString(dr["Name"]).ToUpper()))
                            {
                                op.Add(PFunc.ObjectToString(dr["Name"]).ToUpper(), dr["Date"]);
                            }
                        }
                        if (cobUserID.Items.Count > 0)
                        {
                            chkUseID.Checked = true;
                            // The last item is the ID CreateData appended for the latest
                            // remembered login, so it is preselected, and the remember box is
                            // ticked because IDs were found.
                            cobUserID.SelectedIndex = cobUserID.Items.Count - 1;
                        }

                        cobUserID.Focus();
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
