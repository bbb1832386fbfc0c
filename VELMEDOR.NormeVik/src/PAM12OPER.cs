/*
 * Dialog form that creates or edits one operator record through ServiceApi. The caller sets AM12DC
 * before Load: its IsNew flag picks the mode, and for an edit it is passed to SetMasterDetailData
 * to fetch the row that fills the controls. The execute button runs InputChk and copies the
 * controls into a fresh AM12OPERDC, which it sends to UpdateMasterTable. For a new operator it
 * then copies a logo image into a folder named after the operator code and uploads it by FTP.
 * Feature checkboxes travel as a string of '0'/'1' characters that SetMasterDetailData turns back
 * into bit values, and a successful save sets _bIsUpdate so closing returns DialogResult.OK.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// オペレータ情報登録
    /// </summary>
    public class PAM12OPER : BaseForm
    {
        #region IsUpdate

        /// <summary>
        /// IsUpdate プロパティ
        /// </summary>
        public bool IsUpdate
        {
            get
            {
                // Becomes true only after UpdateMasterTable reports success in btnDo_Click, and
                // nothing resets it for the rest of the form's life.
                return this._bIsUpdate;
            }
        }

        #endregion

        #region サーバ内部変数

        /// <summary>
        /// 更新フラグ
        /// </summary>
        private bool _bIsUpdate = false;

        /// <summary>物件ｺｰﾄﾞ</summary>
        private string _strDINCD = "";

        /// <summary>DIN枝番</summary>
        private int _nDINsub = 0;

        #endregion

        #region プロパティ：AM12DC

        /// <summary>
        /// Record the form works on; btnDo_Click reads only its IsNew from it and saves a separate
        /// object, while SetMasterDetailData passes it to GetAM12OPERList2 and compares its AM12001
        /// with "000".
        /// </summary>
        private VELMEDOR.DINServerObject.AM12OPERDC _am12DC = new DINServerObject.AM12OPERDC();
        /// <summary>
        /// Must be assigned before Load fires, because PEUsbUpdate_Load reads IsNew from it to
        /// choose between new and edit mode.
        /// </summary>
        public DINServerObject.AM12OPERDC AM12DC
        {
            get { return _am12DC; }
            set { _am12DC = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PAM12OPER()
            : base()
        {
            // Builds the controls and wires the Load, FormClosing, click and CheckedChanged
            // handlers; no record data is read until Load fires.
            InitializeComponent();
        }



        #region イベント処理

        /// <summary>
        /// フォームロード時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PEUsbUpdate_Load(object sender, EventArgs e)
        {
            // Any failure while binding or loading the record is logged, shown as message CM99930
            // and closes the form, so the form does not stay open half-filled.
            try
            {
                //現場数
                Dictionary<int, string> dic2 = new Dictionary<int, string>();
                // Keys are the stored site counts and values the display text; with ValueMember
                // "Key", SelectedValue is the int, so choosing " 500現場" makes btnDo_Click save
                // 500, and SetMasterDetailData matches stored values against these same keys.
                dic2.Add(5, " 5現場");
                dic2.Add(20, " 20現場");
                dic2.Add(500, " 500現場");
                dic2.Add(999, " 999現場");
                BindingSource bs2 = new BindingSource();
                bs2.DataSource = dic2;
                this.cboxam12058.DataSource = bs2;
                this.cboxam12058.ValueMember = "Key";
                this.cboxam12058.DisplayMember = "Value";
                // DropDownList limits the choice to the four dictionary entries, so typed text
                // never reaches the int conversion in btnDo_Click.
                this.cboxam12058.DropDownStyle = ComboBoxStyle.DropDownList; //コンボボックスを編集不可にする
                this.cboxam12058.BackColor = Color.White;


                this.txtAM12055.CauseNasa = true;

                if (Config != null)
                {
                    #region 既存
                    string strShowWarnning = PFunc.GetSettingValue(Config.AppSettings.Settings, "ShowWarnning", "0");
                    #endregion

                }

                // New records keep the designer defaults; an edit fills the controls from the
                // stored row and locks the operator code so it cannot be changed.
                if (AM12DC.IsNew == true)
                {
                }
                else
                {
                    SetMasterDetailData();
                    this.txtOperCd.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                ErrMsg = new NCFrameWork.ErrorMessage("CM99930");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// 閉じるボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// フォームをクローズする直前のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PEUsbUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reports success to the ShowDialog caller only after a save succeeded; closing by the
            // close button or the window frame otherwise leaves the default result.
            if (this._bIsUpdate == true)
            {
                this.DialogResult = DialogResult.OK;
            }
        }


        private void lblCtrl_Click(object sender, EventArgs e)
        {
            // "-" means the picture row is expanded, so a click hides the checkbox, date pickers
            // and warning label and shows "+"; a click on "+" reverses this. Hiding does not clear
            // chkPic1, so a hidden but checked option is still saved.
            if (this.lblCtrl.Text.Equals("-"))
            {
                this.chkPic1.Visible = false;
                this.dtStartDatePic.Visible = false;
                this.lblToPic.Visible = false;
                this.dtEndDatePic.Visible = false;
                this.lblWarnning2.Visible = false;

                this.lblCtrl.Text = "+";
            }
            else
            {
                this.chkPic1.Visible = true;
                this.dtStartDatePic.Visible = true;
                this.lblToPic.Visible = true;
                this.dtEndDatePic.Visible = true;
                this.chkPic1.Visible = true;
                this.lblWarnning2.Visible = true;

                this.lblCtrl.Text = "-";
            }
        }

        /// <summary>
        /// 実行ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDo_Click(object sender, EventArgs e)
        {
            // The wait cursor stays on until the finally block restores it, including when
            // validation fails or an exception is caught.
            Cursor = Cursors.WaitCursor;

            try
            {
                #region 更新処理

                // A fresh object is filled rather than AM12DC, so a failed save leaves the
                // caller's object untouched; only IsNew is carried over.
                DINServerObject.AM12OPERDC am12DC = new DINServerObject.AM12OPERDC();
                // InputChk shows its own message and returns false at the first failing check, in
                // which case nothing is sent to the server.
                if (InputChk())
                {
                    am12DC.IsNew = this.AM12DC.IsNew;
                    am12DC.AM12001 = this.txtOperCd.Text;
                    am12DC.AM12002 = this.txtOperName.Text;
                    am12DC.AM12003 = this.txtPassword.Text;
                    // Only the remark is trimmed; the other text boxes are sent as typed.
                    am12DC.AM12055 = this.txtAM12055.Text.Trim();
                    // The logged-in operator's name fills both AM12006 and AM12008 on every save,
                    // new or edit.
                    am12DC.AM12006 = Operator.Name; 
                    am12DC.AM12008 = Operator.Name;

                    // Usage dates are written only while the option is on; otherwise AM12036 and
                    // AM12037 keep the new object's defaults. Each picker date is formatted as an
                    // eight-digit yyyyMMdd string and converted to an int, with 0 as the
                    // StringToInt fallback.
                    if (chkCAD1.Checked)
                    {
                        am12DC.AM12036 = PFunc.StringToInt(this.dtStartDate.Value.ToString("yyyyMMdd"), 0);
                        am12DC.AM12037 = PFunc.StringToInt(this.dtEndDate.Value.ToString("yyyyMMdd"), 0);
                    }

                    // One character per checkbox in a fixed order that SetMasterDetailData relies
                    // on: position 0 CAD, then weight sheet, mobile QR, special calc, hanti input,
                    // restore data, sum file, and position 7 picture. CAD and picture checked
                    // gives "10000001". A new checkbox must be appended, not inserted, or stored
                    // strings would load into the wrong boxes.
                    string bitFlg = "";
                    bitFlg += chkCAD1.Checked ? "1" : "0";
                    bitFlg += chkWeightSheet1.Checked ? "1" : "0";
                    bitFlg += chkMobileQR1.Checked ? "1" : "0";
                    bitFlg += chkSpecialCalc1.Checked ? "1" : "0";
                    bitFlg += chkHantiInput1.Checked ? "1" : "0";
                    bitFlg += chkRestoreData1.Checked ? "1" : "0";
                    bitFlg += chkSumFile1.Checked ? "1" : "0";

                    bitFlg += chkPic1.Checked ? "1" : "0";

                    am12DC.AM12038 = bitFlg;

                    // Same rule as the CAD dates: AM12039 and AM12040 are sent only when chkPic1
                    // is checked.
                    if (chkPic1.Checked)
                    {
                        am12DC.AM12039 = PFunc.StringToInt(this.dtStartDatePic.Value.ToString("yyyyMMdd"), 0);
                        am12DC.AM12040 = PFunc.StringToInt(this.dtEndDatePic.Value.ToString("yyyyMMdd"), 0);
                    }

                    // AM12041 is only ever set to 1 here; when unchecked it keeps the object's
                    // default, and SetMasterDetailData treats anything but 1 as unchecked.
                    if (chkSub.Checked)
                    {
                        am12DC.AM12041 = 1;
                    }

                    // The usage period is sent on every save, whatever the checkboxes say.
                    am12DC.AM12045 = PFunc.StringToInt(this.dtStart.Value.ToString("yyyyMMdd"), 0);
                    am12DC.AM12046 = PFunc.StringToInt(this.dtEnd.Value.ToString("yyyyMMdd"), 0);

                    //ＤＩＮユーザーＩＤ
                    am12DC.AM12047 = this.txtUserID.Text;
                    //在職　退職
                    if (rbZaishoku.Checked == true)
                        am12DC.AM12048 = 0;
                    else
                        am12DC.AM12048 = 1;

                    //専用作成権限
                    if (rbKanou.Checked == true)
                        am12DC.AM12056 = 1;
                    else
                        am12DC.AM12056 = 0;

                    //積算データ取込権限
                    if (rbAM12060_T.Checked == true)
                        am12DC.AM12060 = 1;
                    else
                        am12DC.AM12060 = 0;

                    //登録可能現場数
                    am12DC.AM12058 = PFunc.StringToInt(this.cboxam12058.SelectedValue.ToString(), 0);


                    // A false result shows CM00603 or CM00605 by mode and keeps the form open for
                    // another attempt.
                    bool blnResult = ServiceApi.UpdateMasterTable(am12DC);
                    if (blnResult)
                    {
                        if (this.AM12DC.IsNew)
                        {
                            // The folder name for the logo is taken from the first row
                            // GetAM12OPER_Info returns, and falls back to the code in the form
                            // when the data set is null or has no rows.
                            string newOperCd = am12DC.AM12001;

                            DataSet ds = ServiceApi.GetAM12OPER_Info(am12DC);
                            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                            {
                                newOperCd = ds.Tables[0].Rows[0]["AM12001"].ToString();
                            }

                            SetMessage("CM00602", MSG_CAPTION, null, "txtOperCd", "Information");

                            // The logo in folder "000" under Bmp\Shape, one level above the
                            // startup folder, serves as the template copied to each new operator.
                            string strDirName = "000";
                            string strFileName = "logo.jpg";

                            string strDir = string.Format(@"{0}\{1}\{2}", new DirectoryInfo(Application.StartupPath).Parent.FullName, "Bmp\\Shape", strDirName);
                            string strLocalFileName = strDir + @"\" + strFileName;
                            //ＰＧＩフォルダ下に"000"フォルダがなければサーバから"logo.jpg"ファイルを取得
                            if (!File.Exists(strLocalFileName))
                            {
                                // The FTP image directory is checked, and the file downloaded,
                                // only when the template is missing locally. A failed download is
                                // logged inside DownloadFile and leaves the file missing, which
                                // skips the copy below.
                                if (FindFile(FTPServer.Server, FTPServer.ImageDir + "/" + strDirName, FTPServer.UserID, FTPServer.Password, strFileName) == true)
                                {
                                    DownloadFile(FTPServer.ImageDir + "/" + strDirName, strFileName, strLocalFileName);
                                }
                            }

                            //ＰＧＩフォルダ下に"000"フォルダにある"logo.jpg"ファイルをサーバに送る
                            if (File.Exists(strLocalFileName))
                            {
                                // The template is copied into a sibling folder named after the new
                                // code, overwriting any file already there, and that copy is
                                // uploaded to the FTP folder of the same name.
                                strDir = string.Format(@"{0}\{1}\{2}\", new DirectoryInfo(Application.StartupPath).Parent.FullName, "Bmp\\Shape", newOperCd);
                                if (!Directory.Exists(strDir))
                                {
                                    Directory.CreateDirectory(strDir);
                                }

                                strDir = string.Format(@"{0}\{1}", strDir, strFileName);

                                File.Copy(strLocalFileName, strDir, true);

                                UploadFile(FTPServer.Server, FTPServer.ImageDir + "/" + newOperCd, FTPServer.UserID, FTPServer.Password, strFileName, strDir);
                            }
                        }
                        else
                        {
                            SetMessage("CM00604", MSG_CAPTION, null, "txtOperName", "Information");
                        }

                        // Set before Close so the FormClosing handler sees it and returns
                        // DialogResult.OK.
                        this._bIsUpdate = true;
                        Close();
                    }
                    else
                    {
                        //編集ユーザ登録
                        if (this.AM12DC.IsNew)
                        {
                            SetMessage("CM00603", MSG_CAPTION, null, "txtOperCd", "Error");
                        }
                        else
                        {
                            SetMessage("CM00605", MSG_CAPTION, null, "txtOperName", "Error");
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions from validation, the save or the logo transfer are only logged; no
                // message is shown and the form stays open.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        /// <summary>
        /// Keeps the CAD date pickers usable only while the option is checked; the Checked change
        /// made in SetMasterDetailData fires this as well.
        /// </summary>
        private void chkCAD1_CheckedChanged(object sender, EventArgs e)
        {
            this.dtStartDate.Enabled = this.chkCAD1.Checked;
            this.dtEndDate.Enabled = this.chkCAD1.Checked;
        }

        /// <summary>
        /// Same enabling rule for the picture date pickers, which the designer starts disabled.
        /// </summary>
        private void chkPic1_CheckedChanged(object sender, EventArgs e)
        {
            this.dtStartDatePic.Enabled = this.chkPic1.Checked;
            this.dtEndDatePic.Enabled = this.chkPic1.Checked;
        }

        /// <summary>
        /// Calls the six-argument download with the FTPServer host and credentials and turns any
        /// exception into a logged false result. btnDo_Click ignores this result and checks
        /// File.Exists afterwards instead.
        /// </summary>
        private bool DownloadFile(string strDir, string strFile, string strLocalFileName)
        {
            bool result = false;
            try
            {

                DownloadFile(FTPServer.Server, strDir, FTPServer.UserID, FTPServer.Password, strFile, strLocalFileName);

                result = true;
            }
            catch (Exception ex)
            {

                Log.WriteExceptionLog(ex);
            }

            return result;
        }



        /// <summary>
        /// 入力チェックを行います。
        /// </summary>
        /// <returns></returns>
        private bool InputChk()
        {
            // Checks run in order and stop at the first failure: blank user ID, user ID
            // characters, user ID already used on the server, then password. Every failure returns
            // SetMessage's result, which is always false.
            if (this.txtUserID.Text.TrimEnd() == "")
            {
                string[] msgIndex = {
                                        "ユーザID"
                                    };

                return SetMessage("CM00601", MSG_CAPTION, msgIndex, "txtUserID", "Information");
            }
            else
            {
                // Letters, digits, '.', '-', '@' and '_' only, at least one, anchored at both
                // ends; "a.b-c_1" passes, "a b" fails on the space.
                System.Text.RegularExpressions.Regex regex1 = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9\.\-\@_]+$");
                if (!regex1.IsMatch(this.txtUserID.Text))
                {
                    return SetMessage("CM00664", MSG_CAPTION, null, "txtUserID", "Information");
                }
                else
                {
                    //既に使われているユーザー名
                    DINServerObject.AM12OPERDC am12DC = new DINServerObject.AM12OPERDC(); 
                    // Mode and operator code go to OPERIsExists together with the user ID; a true
                    // result stops the save with CM00665.
                    am12DC.IsNew = AM12DC.IsNew;
                    am12DC.AM12001 = this.txtOperCd.Text;
                    am12DC.AM12047 = this.txtUserID.Text;
                    bool OPERIsExists = ServiceApi.OPERIsExists(am12DC);
                    if (OPERIsExists)
                    {
                        return SetMessage("CM00665", MSG_CAPTION, null, "txtUserID", "Information");
                    }
                    //パスワードの入力内容チェック
                    System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex(@"[^a-zA-Z0-9]");
                    // regex2 rejects any character outside ASCII letters and digits, including the
                    // '_' that \w in regex3 would allow. regex3 needs at least six word
                    // characters, with at least one digit and one letter. So "abc123" passes,
                    // "abcdef" fails for lacking a digit, and "abc_12" fails on the underscore.
                    System.Text.RegularExpressions.Regex regex3 = new System.Text.RegularExpressions.Regex(@"^(?=.*\d)(?=.*[a-zA-Z])\w{6,}$");
                    if (regex2.IsMatch(this.txtPassword.Text) || !regex3.IsMatch(this.txtPassword.Text))
                    {
                        return SetMessage("CM90036", MSG_CAPTION, null, "txtPassword", "Information");
                    }
                    return true;
                }
            }

        }

        /// <summary>
        /// 指定メッセージを表示し制御をコントロールへ戻します。
        /// </summary>
        /// <param name="msgId"></param>
        /// <param name="caption"></param>
        /// <param name="msgIndex"></param>
        /// <param name="controlName"></param>
        /// <param name="msgType"></param>
        /// <returns></returns>
        private bool SetMessage(string msgId, string caption, string[] msgIndex, string controlName, string msgType)
        {
            try
            {
                // Message IDs that have placeholders take msgIndex; the others use the plain
                // constructor.
                if (msgIndex == null)
                {
                    ErrMsg = new NCFrameWork.ErrorMessage(msgId);
                }
                else
                {
                    ErrMsg = new NCFrameWork.ErrorMessage(msgId, msgIndex);
                }

                // Only "Error" gets the error icon; "Information" and any other value show the
                // information icon.
                switch (msgType)
                {
                    case "Error":
                        MessageBox.Show(ErrMsg.ErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case "Information":
                        MessageBox.Show(ErrMsg.ErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    default:
                        MessageBox.Show(ErrMsg.ErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }

                // Controls.Find with true searches nested panels, so "txtUserID" inside pnlEUsb is
                // found. The first match gets focus, and for TextBoxPlus or ComboBoxPlus its text
                // is selected so the user can retype.
                if (controlName != null)
                {
                    //指定コントロールへ制御を戻す。
                    Control[] ctl = this.Controls.Find(controlName, true);
                    if (ctl != null && ctl.Length > 0)
                    {
                        Control cntrlName = ctl[0];
                        cntrlName.Focus();
                        if (cntrlName is TextBoxPlus)
                        {
                            ((TextBoxPlus)cntrlName).SelectAll();
                        }
                        else if (cntrlName is ComboBoxPlus)
                        {
                            ((ComboBoxPlus)cntrlName).SelectAll();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {

            }

            // Always returns false, so a check can fail in one line with return SetMessage(...);
            // exceptions while showing the message are logged and still give false.
            return false;
        }

        /// <summary>
        /// マスタおよび明細部にデータを設定します。
        /// </summary>
        private void SetMasterDetailData()
        {
            // Fills the controls from the first AM12OPER row returned for _am12DC. The feature
            // string is folded into anKeyParam, where a '1' at position i adds 2^i: "10000001"
            // gives 1 + 128 = 129, which checks CAD and picture. Any character other than '1'
            // counts as off.
            int anKeyParam = 0;
            int anSub = 0;

            DataSet ds = ServiceApi.GetAM12OPERList2(_am12DC);

            // Expects an AM12OPER table with at least one row; if it is missing, the exception
            // reaches the Load handler, which shows CM99930 and closes the form.
            DataRow dr = ds.Tables["AM12OPER"].Rows[0];

            this.txtOperCd.Text = PFunc.ObjectToString(dr["AM12001"]).TrimEnd();          // オペレータＣＤ
            this.txtOperName.Text = PFunc.ObjectToString(dr["AM12002"]).TrimEnd();          // オペレータ名
            this.txtPassword.Text = PFunc.ObjectToString(dr["AM12003"]).TrimEnd();          // パスワード
            this.txtAM12055.Text = PFunc.ObjectToString(dr["AM12055"]).TrimEnd();          // 備考

            this.txtUserID.Text = PFunc.ObjectToString(dr["AM12047"]).TrimEnd();          // DINユーザーＩＤ


            string txtItem = "";                                //ﾊﾟﾗﾒｰﾀを引き抜く際に使用
            byte txtHoji = 0;

            //使用可能フラグ
            txtItem = PFunc.ObjectToString(dr["am12036"]);
            // Stored dates are read as strings and parsed with StringToDateTime whatever the flags
            // are, but they reach the pickers only when the matching bit is set.
            DateTime dtCADStart = PFunc.StringToDateTime(txtItem).Date;
            txtItem = PFunc.ObjectToString(dr["am12037"]);
            DateTime dtCADEnd = PFunc.StringToDateTime(txtItem).Date;
            txtItem = PFunc.ObjectToString(dr["am12038"]);
            anKeyParam = 0;
            int idx = 0;
            foreach (char bit in txtItem)
            {
                if (bit == '1')
                {
                    // Math.Pow returns a double, cast back to int; a '1' at index 2, for example,
                    // ORs in 4, the mobile QR bit.
                    anKeyParam = anKeyParam | (int)Math.Pow(2, idx);
                }
                idx++;
            }

            //加工帳画像取り込み使用期限
            txtItem = "";
            txtHoji = 0;
            txtItem = PFunc.ObjectToString(dr["am12039"]);
            DateTime dtPicStart = PFunc.StringToDateTime(txtItem).Date;
            txtItem = PFunc.ObjectToString(dr["am12040"]);
            DateTime dtPicEnd = PFunc.StringToDateTime(txtItem).Date;


            //サブコン判定
            anSub = PFunc.ObjectToInt(dr["am12041"]);


            //加工帳利用期間
            DateTime dtStart = PFunc.StringToDateTime(PFunc.ObjectToString(dr["am12045"])).Date;
            DateTime dtEnd = PFunc.StringToDateTime(PFunc.ObjectToString(dr["am12046"])).Date;


            //CAD情報取込フィールド 
            if ((anKeyParam & 1) > 0)
            {
                // Only checks the box when bit 1 is on; this runs once on a freshly built form, so
                // an off bit leaves the designer's unchecked state.
                this.chkCAD1.Checked = true;
                this.dtStartDate.Value = dtCADStart;
                this.dtEndDate.Value = dtCADEnd;
            }
            //サブコン
            if (anSub == 1)
            {
                this.chkSub.Checked = true;
            }
            else
            {
                this.chkSub.Checked = false;
            }

            //重量表出力機能
            this.chkWeightSheet1.Checked = (anKeyParam & 2) > 0;

            //モバイルＱＲ
            this.chkMobileQR1.Checked = (anKeyParam & 4) > 0;

            //特殊計算チェックボックス
            this.chkSpecialCalc1.Checked = (anKeyParam & 8) > 0;

            //ハンチ入力
            this.chkHantiInput1.Checked = (anKeyParam & 16) > 0;

            //DAT復元
            this.chkRestoreData1.Checked = (anKeyParam & 32) > 0;
            //Sumﾌｧｲﾙ作成
            this.chkSumFile1.Checked = (anKeyParam & 64) > 0;

            //加工帳利用開始終了日付テキストボックス
            this.dtStart.Value = dtStart;
            this.dtEnd.Value = dtEnd;

            //DIN在職　退職
            if (PFunc.ObjectToInt(dr["AM12048"]) == 0)
            {
                this.rbZaishoku.Checked = true;
            }
            else
            {
                this.rbTaishoku.Checked = true;
            }

            //絵符取り込み機能オプションチェックボックス
            if ((anKeyParam & 128) > 0)
            {
                // Bit 128 is position 7, the last character btnDo_Click appends; setting it also
                // shows lblTitle.
                this.chkPic1.Checked = true;
                this.dtStartDatePic.Value = dtPicStart;
                this.dtEndDatePic.Value = dtPicEnd;
                lblTitle.Visible = true;
            }

            //専用作成権限
            if (_am12DC.AM12001 == "000")
            {
                // Both permission panels are disabled when the loaded operator code is "000". The
                // radio values below are still loaded, and btnDo_Click still reads and saves them.
                this.pnlSenyou.Enabled = false;
            }
            else
            {
                this.pnlSenyou.Enabled = true;
            }

            //積算データ取込権限
            if (_am12DC.AM12001 == "000")
            {
                this.pnlAM12060.Enabled = false;
            }
            else
            {
                this.pnlAM12060.Enabled = true;
            }
            //DIN専用作成権限
            if (PFunc.ObjectToInt(dr["AM12056"]) == 1)
            {
                // Only 1 selects rbKanou; any other stored value selects rbFuka.
                this.rbKanou.Checked = true;
            }
            else
            {
                this.rbFuka.Checked = true;
            }
            //積算データ取込権限
            if (PFunc.ObjectToInt(dr["AM12060"]) == 1)
            {
                // Same 1-or-else rule for the AM12060 pair.
                this.rbAM12060_T.Checked = true;
            }
            else
            {
                this.rbAM12060_F.Checked = true;
            }

            //登録可能現場数
            for (int i = 0; i < this.cboxam12058.Items.Count; i++)
            {
                // Compares the stored AM12058 with each item's int key; when no item matches, the
                // selection made by Load's binding is left as it is.
                if (((System.Collections.Generic.KeyValuePair<int, string>)this.cboxam12058.Items[i]).Key.Equals(PFunc.ObjectToInt(dr["AM12058"])))
                {
                    this.cboxam12058.SelectedIndex = i;
                    break;
                }
            }

        }
        #region Dispose

        /// <summary>
        /// リソースが使用されているかどうかに示す値を取得する
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only
            // base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlExtension;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblWarnning;
        private System.Windows.Forms.Panel pnlEUsb;
        private System.Windows.Forms.CheckBox chkRestoreData1;
        private System.Windows.Forms.CheckBox chkHantiInput1;
        private System.Windows.Forms.CheckBox chkSpecialCalc1;
        /// <summary>
        /// Hidden by the designer, but its Checked state still fills position 2 of the feature
        /// string, so a stored mobile QR bit is written back unchanged.
        /// </summary>
        private System.Windows.Forms.CheckBox chkMobileQR1;
        private System.Windows.Forms.CheckBox chkWeightSheet1;
        private System.Windows.Forms.CheckBox chkCAD1;
        private System.Windows.Forms.CheckBox chkSumFile1;
        private System.Windows.Forms.Label lblCtrl;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlExpand;
        private System.Windows.Forms.Label lblAnchor;
        private System.Windows.Forms.CheckBox chkPic1;
        private System.Windows.Forms.Label lblToPic;
        private System.Windows.Forms.Label lblWarnning2;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblOperName;
        private System.Windows.Forms.Label lblOperCD;
        private TextBoxPlus txtOperCd;
        private TextBoxPlus txtPassword;
        private TextBoxPlus txtOperName;
        private System.Windows.Forms.Button btnDo;
        private System.Windows.Forms.CheckBox chkSub;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.DateTimePicker dtStartDatePic;
        private System.Windows.Forms.DateTimePicker dtEndDatePic;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private TextBoxPlus txtUserID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlKind;
        private System.Windows.Forms.RadioButton rbZaishoku;
        private System.Windows.Forms.RadioButton rbTaishoku;
        private System.Windows.Forms.Label lblZaishoku;
        private TextBoxPlus txtAM12055;
        private System.Windows.Forms.Label lblAM12055;
        private System.Windows.Forms.Label lblSenyou;
        private System.Windows.Forms.Panel pnlSenyou;
        private System.Windows.Forms.RadioButton rbKanou;
        private System.Windows.Forms.RadioButton rbFuka;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Bound in PEUsbUpdate_Load to a dictionary, so its Items are KeyValuePair&lt;int,
        /// string&gt;, which the cast in SetMasterDetailData depends on.
        /// </summary>
        private System.Windows.Forms.ComboBox cboxam12058;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlAM12060;
        private System.Windows.Forms.RadioButton rbAM12060_T;
        private System.Windows.Forms.RadioButton rbAM12060_F;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDo = new System.Windows.Forms.Button();
            this.pnlEUsb = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlAM12060 = new System.Windows.Forms.Panel();
            this.rbAM12060_T = new System.Windows.Forms.RadioButton();
            this.rbAM12060_F = new System.Windows.Forms.RadioButton();
            this.cboxam12058 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSenyou = new System.Windows.Forms.Label();
            this.pnlSenyou = new System.Windows.Forms.Panel();
            this.rbKanou = new System.Windows.Forms.RadioButton();
            this.rbFuka = new System.Windows.Forms.RadioButton();
            this.txtAM12055 = new TextBoxPlus();
            this.lblAM12055 = new System.Windows.Forms.Label();
            this.pnlKind = new System.Windows.Forms.Panel();
            this.rbZaishoku = new System.Windows.Forms.RadioButton();
            this.rbTaishoku = new System.Windows.Forms.RadioButton();
            this.lblZaishoku = new System.Windows.Forms.Label();
            this.txtPassword = new TextBoxPlus();
            this.txtUserID = new TextBoxPlus();
            this.txtOperName = new TextBoxPlus();
            this.txtOperCd = new TextBoxPlus();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblOperName = new System.Windows.Forms.Label();
            this.lblOperCD = new System.Windows.Forms.Label();
            this.lblCtrl = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlExpand = new System.Windows.Forms.Panel();
            this.lblWarnning2 = new System.Windows.Forms.Label();
            this.chkPic1 = new System.Windows.Forms.CheckBox();
            this.dtEndDatePic = new System.Windows.Forms.DateTimePicker();
            this.dtStartDatePic = new System.Windows.Forms.DateTimePicker();
            this.lblToPic = new System.Windows.Forms.Label();
            this.lblAnchor = new System.Windows.Forms.Label();
            this.pnlExtension = new System.Windows.Forms.Panel();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.chkSumFile1 = new System.Windows.Forms.CheckBox();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblWarnning = new System.Windows.Forms.Label();
            this.chkRestoreData1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkHantiInput1 = new System.Windows.Forms.CheckBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.chkSpecialCalc1 = new System.Windows.Forms.CheckBox();
            this.chkMobileQR1 = new System.Windows.Forms.CheckBox();
            this.chkSub = new System.Windows.Forms.CheckBox();
            this.chkWeightSheet1 = new System.Windows.Forms.CheckBox();
            this.chkCAD1 = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlEUsb.SuspendLayout();
            this.pnlAM12060.SuspendLayout();
            this.pnlSenyou.SuspendLayout();
            this.pnlKind.SuspendLayout();
            this.pnlExpand.SuspendLayout();
            this.pnlExtension.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDo
            // 
            this.btnDo.Location = new System.Drawing.Point(411, 409);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new System.Drawing.Size(75, 23);
            this.btnDo.TabIndex = 101;
            this.btnDo.Text = "実行(&O)";
            this.btnDo.UseVisualStyleBackColor = true;
            this.btnDo.Click += new System.EventHandler(this.btnDo_Click);
            // 
            // pnlEUsb
            // 
            this.pnlEUsb.Controls.Add(this.label5);
            this.pnlEUsb.Controls.Add(this.pnlAM12060);
            this.pnlEUsb.Controls.Add(this.cboxam12058);
            this.pnlEUsb.Controls.Add(this.label4);
            this.pnlEUsb.Controls.Add(this.lblSenyou);
            this.pnlEUsb.Controls.Add(this.pnlSenyou);
            this.pnlEUsb.Controls.Add(this.txtAM12055);
            this.pnlEUsb.Controls.Add(this.lblAM12055);
            this.pnlEUsb.Controls.Add(this.pnlKind);
            this.pnlEUsb.Controls.Add(this.lblZaishoku);
            this.pnlEUsb.Controls.Add(this.txtPassword);
            this.pnlEUsb.Controls.Add(this.txtUserID);
            this.pnlEUsb.Controls.Add(this.txtOperName);
            this.pnlEUsb.Controls.Add(this.txtOperCd);
            this.pnlEUsb.Controls.Add(this.label3);
            this.pnlEUsb.Controls.Add(this.lblPassword);
            this.pnlEUsb.Controls.Add(this.lblOperName);
            this.pnlEUsb.Controls.Add(this.lblOperCD);
            this.pnlEUsb.Controls.Add(this.lblCtrl);
            this.pnlEUsb.Controls.Add(this.lblTitle);
            this.pnlEUsb.Controls.Add(this.pnlExpand);
            this.pnlEUsb.Controls.Add(this.pnlExtension);
            this.pnlEUsb.Location = new System.Drawing.Point(12, 16);
            this.pnlEUsb.Name = "pnlEUsb";
            this.pnlEUsb.Size = new System.Drawing.Size(557, 387);
            this.pnlEUsb.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 195);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 12);
            this.label5.TabIndex = 184;
            this.label5.Text = "積算データ取込権限：";
            // 
            // pnlAM12060
            // 
            this.pnlAM12060.Controls.Add(this.rbAM12060_T);
            this.pnlAM12060.Controls.Add(this.rbAM12060_F);
            this.pnlAM12060.Location = new System.Drawing.Point(139, 190);
            this.pnlAM12060.Name = "pnlAM12060";
            this.pnlAM12060.Size = new System.Drawing.Size(156, 23);
            this.pnlAM12060.TabIndex = 183;
            // 
            // rbAM12060_T
            // 
            this.rbAM12060_T.AutoSize = true;
            this.rbAM12060_T.Location = new System.Drawing.Point(5, 3);
            this.rbAM12060_T.Name = "rbAM12060_T";
            this.rbAM12060_T.Size = new System.Drawing.Size(47, 16);
            this.rbAM12060_T.TabIndex = 10;
            this.rbAM12060_T.Text = "可能";
            this.rbAM12060_T.UseVisualStyleBackColor = true;
            // 
            // rbAM12060_F
            // 
            this.rbAM12060_F.AutoSize = true;
            this.rbAM12060_F.Checked = true;
            this.rbAM12060_F.Location = new System.Drawing.Point(91, 3);
            this.rbAM12060_F.Name = "rbAM12060_F";
            this.rbAM12060_F.Size = new System.Drawing.Size(47, 16);
            this.rbAM12060_F.TabIndex = 20;
            this.rbAM12060_F.TabStop = true;
            this.rbAM12060_F.Text = "不可";
            this.rbAM12060_F.UseVisualStyleBackColor = true;
            // 
            // cboxam12058
            // 
            this.cboxam12058.FormattingEnabled = true;
            this.cboxam12058.Location = new System.Drawing.Point(138, 219);
            this.cboxam12058.Name = "cboxam12058";
            this.cboxam12058.Size = new System.Drawing.Size(156, 20);
            this.cboxam12058.TabIndex = 182;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 224);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 180;
            this.label4.Text = "登録可能現場数：";
            // 
            // lblSenyou
            // 
            this.lblSenyou.AutoSize = true;
            this.lblSenyou.Location = new System.Drawing.Point(43, 167);
            this.lblSenyou.Name = "lblSenyou";
            this.lblSenyou.Size = new System.Drawing.Size(89, 12);
            this.lblSenyou.TabIndex = 179;
            this.lblSenyou.Text = "専用作成権限：";
            // 
            // pnlSenyou
            // 
            this.pnlSenyou.Controls.Add(this.rbKanou);
            this.pnlSenyou.Controls.Add(this.rbFuka);
            this.pnlSenyou.Location = new System.Drawing.Point(138, 162);
            this.pnlSenyou.Name = "pnlSenyou";
            this.pnlSenyou.Size = new System.Drawing.Size(156, 23);
            this.pnlSenyou.TabIndex = 36;
            // 
            // rbKanou
            // 
            this.rbKanou.AutoSize = true;
            this.rbKanou.Checked = true;
            this.rbKanou.Location = new System.Drawing.Point(5, 3);
            this.rbKanou.Name = "rbKanou";
            this.rbKanou.Size = new System.Drawing.Size(47, 16);
            this.rbKanou.TabIndex = 10;
            this.rbKanou.TabStop = true;
            this.rbKanou.Text = "可能";
            this.rbKanou.UseVisualStyleBackColor = true;
            // 
            // rbFuka
            // 
            this.rbFuka.AutoSize = true;
            this.rbFuka.Location = new System.Drawing.Point(91, 3);
            this.rbFuka.Name = "rbFuka";
            this.rbFuka.Size = new System.Drawing.Size(47, 16);
            this.rbFuka.TabIndex = 20;
            this.rbFuka.Text = "不可";
            this.rbFuka.UseVisualStyleBackColor = true;
            // 
            // txtAM12055
            // 
            this.txtAM12055.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.txtAM12055.Location = new System.Drawing.Point(139, 108);
            this.txtAM12055.MaxLength = 25;
            this.txtAM12055.MaxValue = 999999L;
            this.txtAM12055.MinValue = 0L;
            this.txtAM12055.Name = "txtAM12055";
            this.txtAM12055.Size = new System.Drawing.Size(403, 19);
            this.txtAM12055.TabIndex = 32;
            // 
            // lblAM12055
            // 
            this.lblAM12055.AutoSize = true;
            this.lblAM12055.Location = new System.Drawing.Point(91, 111);
            this.lblAM12055.Name = "lblAM12055";
            this.lblAM12055.Size = new System.Drawing.Size(41, 12);
            this.lblAM12055.TabIndex = 178;
            this.lblAM12055.Text = "備考：";
            // 
            // pnlKind
            // 
            this.pnlKind.Controls.Add(this.rbZaishoku);
            this.pnlKind.Controls.Add(this.rbTaishoku);
            this.pnlKind.Location = new System.Drawing.Point(138, 133);
            this.pnlKind.Name = "pnlKind";
            this.pnlKind.Size = new System.Drawing.Size(156, 23);
            this.pnlKind.TabIndex = 35;
            // 
            // rbZaishoku
            // 
            this.rbZaishoku.AutoSize = true;
            this.rbZaishoku.Checked = true;
            this.rbZaishoku.Location = new System.Drawing.Point(5, 3);
            this.rbZaishoku.Name = "rbZaishoku";
            this.rbZaishoku.Size = new System.Drawing.Size(47, 16);
            this.rbZaishoku.TabIndex = 10;
            this.rbZaishoku.TabStop = true;
            this.rbZaishoku.Text = "在職";
            this.rbZaishoku.UseVisualStyleBackColor = true;
            // 
            // rbTaishoku
            // 
            this.rbTaishoku.AutoSize = true;
            this.rbTaishoku.Location = new System.Drawing.Point(91, 3);
            this.rbTaishoku.Name = "rbTaishoku";
            this.rbTaishoku.Size = new System.Drawing.Size(47, 16);
            this.rbTaishoku.TabIndex = 20;
            this.rbTaishoku.Text = "退職";
            this.rbTaishoku.UseVisualStyleBackColor = true;
            // 
            // lblZaishoku
            // 
            this.lblZaishoku.AutoSize = true;
            this.lblZaishoku.Location = new System.Drawing.Point(55, 138);
            this.lblZaishoku.Name = "lblZaishoku";
            this.lblZaishoku.Size = new System.Drawing.Size(77, 12);
            this.lblZaishoku.TabIndex = 176;
            this.lblZaishoku.Text = "在職／退職：";
            // 
            // txtPassword
            // 
            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point(138, 83);
            this.txtPassword.MaxLength = 10;
            this.txtPassword.MaxValue = 999999L;
            this.txtPassword.MinValue = 0L;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(66, 19);
            this.txtPassword.TabIndex = 30;
            // 
            // txtUserID
            // 
            this.txtUserID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserID.Location = new System.Drawing.Point(138, 33);
            this.txtUserID.MaxLength = 35;
            this.txtUserID.MaxValue = 999L;
            this.txtUserID.MinValue = 1L;
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(223, 19);
            this.txtUserID.TabIndex = 20;
            // 
            // txtOperName
            // 
            this.txtOperName.FillZero = true;
            this.txtOperName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtOperName.Location = new System.Drawing.Point(138, 58);
            this.txtOperName.MaxLength = 20;
            this.txtOperName.MaxValue = 999L;
            this.txtOperName.MinValue = 1L;
            this.txtOperName.Name = "txtOperName";
            this.txtOperName.Size = new System.Drawing.Size(135, 19);
            this.txtOperName.TabIndex = 20;
            // 
            // txtOperCd
            // 
            this.txtOperCd.CausesValidation = false;
            this.txtOperCd.FillZero = true;
            this.txtOperCd.Location = new System.Drawing.Point(138, 8);
            this.txtOperCd.MaxLength = 3;
            this.txtOperCd.MaxValue = 999L;
            this.txtOperCd.MinValue = 1L;
            this.txtOperCd.Name = "txtOperCd";
            this.txtOperCd.ReadOnly = true;
            this.txtOperCd.Size = new System.Drawing.Size(32, 19);
            this.txtOperCd.TabIndex = 10;
            this.txtOperCd.TabStop = false;
            this.txtOperCd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(67, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 95;
            this.label3.Text = "ユーザID：";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(55, 86);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(77, 12);
            this.lblPassword.TabIndex = 96;
            this.lblPassword.Text = "パスワード：";
            // 
            // lblOperName
            // 
            this.lblOperName.AutoSize = true;
            this.lblOperName.Location = new System.Drawing.Point(43, 61);
            this.lblOperName.Name = "lblOperName";
            this.lblOperName.Size = new System.Drawing.Size(89, 12);
            this.lblOperName.TabIndex = 95;
            this.lblOperName.Text = "オペレータ名：";
            // 
            // lblOperCD
            // 
            this.lblOperCD.AutoSize = true;
            this.lblOperCD.Location = new System.Drawing.Point(19, 11);
            this.lblOperCD.Name = "lblOperCD";
            this.lblOperCD.Size = new System.Drawing.Size(113, 12);
            this.lblOperCD.TabIndex = 94;
            this.lblOperCD.Text = "オペレータコード：";
            // 
            // lblCtrl
            // 
            this.lblCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCtrl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCtrl.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblCtrl.Location = new System.Drawing.Point(18, 317);
            this.lblCtrl.Name = "lblCtrl";
            this.lblCtrl.Size = new System.Drawing.Size(15, 15);
            this.lblCtrl.TabIndex = 63;
            this.lblCtrl.Text = "-";
            this.lblCtrl.Click += new System.EventHandler(this.lblCtrl_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(33, 318);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(89, 12);
            this.lblTitle.TabIndex = 62;
            this.lblTitle.Text = "絵符オプション";
            // 
            // pnlExpand
            // 
            this.pnlExpand.AutoSize = true;
            this.pnlExpand.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlExpand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlExpand.Controls.Add(this.lblWarnning2);
            this.pnlExpand.Controls.Add(this.chkPic1);
            this.pnlExpand.Controls.Add(this.dtEndDatePic);
            this.pnlExpand.Controls.Add(this.dtStartDatePic);
            this.pnlExpand.Controls.Add(this.lblToPic);
            this.pnlExpand.Controls.Add(this.lblAnchor);
            this.pnlExpand.Location = new System.Drawing.Point(0, 325);
            this.pnlExpand.Name = "pnlExpand";
            this.pnlExpand.Size = new System.Drawing.Size(542, 56);
            this.pnlExpand.TabIndex = 61;
            // 
            // lblWarnning2
            // 
            this.lblWarnning2.AutoSize = true;
            this.lblWarnning2.ForeColor = System.Drawing.Color.Red;
            this.lblWarnning2.Location = new System.Drawing.Point(7, 42);
            this.lblWarnning2.Name = "lblWarnning2";
            this.lblWarnning2.Size = new System.Drawing.Size(0, 12);
            this.lblWarnning2.TabIndex = 104;
            // 
            // chkPic1
            // 
            this.chkPic1.AutoSize = true;
            this.chkPic1.Location = new System.Drawing.Point(9, 23);
            this.chkPic1.Name = "chkPic1";
            this.chkPic1.Size = new System.Drawing.Size(48, 16);
            this.chkPic1.TabIndex = 10;
            this.chkPic1.Text = "絵符";
            this.chkPic1.UseVisualStyleBackColor = true;
            this.chkPic1.CheckedChanged += new System.EventHandler(this.chkPic1_CheckedChanged);
            // 
            // dtEndDatePic
            // 
            this.dtEndDatePic.Enabled = false;
            this.dtEndDatePic.Location = new System.Drawing.Point(229, 19);
            this.dtEndDatePic.Name = "dtEndDatePic";
            this.dtEndDatePic.Size = new System.Drawing.Size(105, 19);
            this.dtEndDatePic.TabIndex = 98;
            // 
            // dtStartDatePic
            // 
            this.dtStartDatePic.Enabled = false;
            this.dtStartDatePic.Location = new System.Drawing.Point(95, 19);
            this.dtStartDatePic.Name = "dtStartDatePic";
            this.dtStartDatePic.Size = new System.Drawing.Size(105, 19);
            this.dtStartDatePic.TabIndex = 98;
            // 
            // lblToPic
            // 
            this.lblToPic.AutoSize = true;
            this.lblToPic.Location = new System.Drawing.Point(206, 23);
            this.lblToPic.Name = "lblToPic";
            this.lblToPic.Size = new System.Drawing.Size(17, 12);
            this.lblToPic.TabIndex = 33;
            this.lblToPic.Text = "～";
            // 
            // lblAnchor
            // 
            this.lblAnchor.Location = new System.Drawing.Point(3, 7);
            this.lblAnchor.Name = "lblAnchor";
            this.lblAnchor.Size = new System.Drawing.Size(534, 10);
            this.lblAnchor.TabIndex = 0;
            // 
            // pnlExtension
            // 
            this.pnlExtension.Controls.Add(this.dtEnd);
            this.pnlExtension.Controls.Add(this.dtEndDate);
            this.pnlExtension.Controls.Add(this.chkSumFile1);
            this.pnlExtension.Controls.Add(this.dtStart);
            this.pnlExtension.Controls.Add(this.dtStartDate);
            this.pnlExtension.Controls.Add(this.lblWarnning);
            this.pnlExtension.Controls.Add(this.chkRestoreData1);
            this.pnlExtension.Controls.Add(this.label2);
            this.pnlExtension.Controls.Add(this.label1);
            this.pnlExtension.Controls.Add(this.chkHantiInput1);
            this.pnlExtension.Controls.Add(this.lblTo);
            this.pnlExtension.Controls.Add(this.chkSpecialCalc1);
            this.pnlExtension.Controls.Add(this.chkMobileQR1);
            this.pnlExtension.Controls.Add(this.chkSub);
            this.pnlExtension.Controls.Add(this.chkWeightSheet1);
            this.pnlExtension.Controls.Add(this.chkCAD1);
            this.pnlExtension.Location = new System.Drawing.Point(0, 239);
            this.pnlExtension.Name = "pnlExtension";
            this.pnlExtension.Size = new System.Drawing.Size(542, 75);
            this.pnlExtension.TabIndex = 40;
            // 
            // dtEnd
            // 
            this.dtEnd.Location = new System.Drawing.Point(240, 6);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(106, 19);
            this.dtEnd.TabIndex = 30;
            // 
            // dtEndDate
            // 
            this.dtEndDate.Enabled = false;
            this.dtEndDate.Location = new System.Drawing.Point(240, 31);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(106, 19);
            this.dtEndDate.TabIndex = 60;
            // 
            // chkSumFile1
            // 
            this.chkSumFile1.AutoSize = true;
            this.chkSumFile1.Location = new System.Drawing.Point(370, 54);
            this.chkSumFile1.Name = "chkSumFile1";
            this.chkSumFile1.Size = new System.Drawing.Size(90, 16);
            this.chkSumFile1.TabIndex = 140;
            this.chkSumFile1.Text = "Sumﾌｧｲﾙ作成";
            this.chkSumFile1.UseVisualStyleBackColor = true;
            // 
            // dtStart
            // 
            this.dtStart.Location = new System.Drawing.Point(106, 6);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(105, 19);
            this.dtStart.TabIndex = 20;
            // 
            // dtStartDate
            // 
            this.dtStartDate.Enabled = false;
            this.dtStartDate.Location = new System.Drawing.Point(106, 31);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(105, 19);
            this.dtStartDate.TabIndex = 50;
            // 
            // lblWarnning
            // 
            this.lblWarnning.AutoSize = true;
            this.lblWarnning.ForeColor = System.Drawing.Color.Red;
            this.lblWarnning.Location = new System.Drawing.Point(8, 24);
            this.lblWarnning.Name = "lblWarnning";
            this.lblWarnning.Size = new System.Drawing.Size(0, 12);
            this.lblWarnning.TabIndex = 104;
            // 
            // chkRestoreData1
            // 
            this.chkRestoreData1.AutoSize = true;
            this.chkRestoreData1.Location = new System.Drawing.Point(280, 54);
            this.chkRestoreData1.Name = "chkRestoreData1";
            this.chkRestoreData1.Size = new System.Drawing.Size(66, 16);
            this.chkRestoreData1.TabIndex = 130;
            this.chkRestoreData1.Text = "DAT復元";
            this.chkRestoreData1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 33;
            this.label2.Text = "加工帳使用期限";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(217, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 33;
            this.label1.Text = "～";
            // 
            // chkHantiInput1
            // 
            this.chkHantiInput1.AutoSize = true;
            this.chkHantiInput1.Location = new System.Drawing.Point(190, 54);
            this.chkHantiInput1.Name = "chkHantiInput1";
            this.chkHantiInput1.Size = new System.Drawing.Size(84, 16);
            this.chkHantiInput1.TabIndex = 120;
            this.chkHantiInput1.Text = "ハンチ入力";
            this.chkHantiInput1.UseVisualStyleBackColor = true;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(217, 35);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 12);
            this.lblTo.TabIndex = 33;
            this.lblTo.Text = "～";
            // 
            // chkSpecialCalc1
            // 
            this.chkSpecialCalc1.AutoSize = true;
            this.chkSpecialCalc1.Location = new System.Drawing.Point(100, 54);
            this.chkSpecialCalc1.Name = "chkSpecialCalc1";
            this.chkSpecialCalc1.Size = new System.Drawing.Size(72, 16);
            this.chkSpecialCalc1.TabIndex = 100;
            this.chkSpecialCalc1.Text = "特殊計算";
            this.chkSpecialCalc1.UseVisualStyleBackColor = true;
            // 
            // chkMobileQR1
            // 
            this.chkMobileQR1.AutoSize = true;
            this.chkMobileQR1.Location = new System.Drawing.Point(100, 54);
            this.chkMobileQR1.Name = "chkMobileQR1";
            this.chkMobileQR1.Size = new System.Drawing.Size(60, 16);
            this.chkMobileQR1.TabIndex = 90;
            this.chkMobileQR1.Text = "携帯QR";
            this.chkMobileQR1.UseVisualStyleBackColor = true;
            this.chkMobileQR1.Visible = false;
            // 
            // chkSub
            // 
            this.chkSub.AutoSize = true;
            this.chkSub.Location = new System.Drawing.Point(466, 54);
            this.chkSub.Name = "chkSub";
            this.chkSub.Size = new System.Drawing.Size(72, 16);
            this.chkSub.TabIndex = 70;
            this.chkSub.Text = "サブコン";
            this.chkSub.UseVisualStyleBackColor = true;
            // 
            // chkWeightSheet1
            // 
            this.chkWeightSheet1.AutoSize = true;
            this.chkWeightSheet1.Location = new System.Drawing.Point(10, 54);
            this.chkWeightSheet1.Name = "chkWeightSheet1";
            this.chkWeightSheet1.Size = new System.Drawing.Size(60, 16);
            this.chkWeightSheet1.TabIndex = 80;
            this.chkWeightSheet1.Text = "重量表";
            this.chkWeightSheet1.UseVisualStyleBackColor = true;
            // 
            // chkCAD1
            // 
            this.chkCAD1.AutoSize = true;
            this.chkCAD1.Location = new System.Drawing.Point(10, 32);
            this.chkCAD1.Name = "chkCAD1";
            this.chkCAD1.Size = new System.Drawing.Size(90, 16);
            this.chkCAD1.TabIndex = 40;
            this.chkCAD1.Text = "CAD情報取込";
            this.chkCAD1.UseVisualStyleBackColor = true;
            this.chkCAD1.CheckedChanged += new System.EventHandler(this.chkCAD1_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(492, 409);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 100;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PAM12OPER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(579, 444);
            this.Controls.Add(this.btnDo);
            this.Controls.Add(this.pnlEUsb);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PAM12OPER";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "オペレータマスタ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PEUsbUpdate_FormClosing);
            this.Load += new System.EventHandler(this.PEUsbUpdate_Load);
            this.pnlEUsb.ResumeLayout(false);
            this.pnlEUsb.PerformLayout();
            this.pnlAM12060.ResumeLayout(false);
            this.pnlAM12060.PerformLayout();
            this.pnlSenyou.ResumeLayout(false);
            this.pnlSenyou.PerformLayout();
            this.pnlKind.ResumeLayout(false);
            this.pnlKind.PerformLayout();
            this.pnlExpand.ResumeLayout(false);
            this.pnlExpand.PerformLayout();
            this.pnlExtension.ResumeLayout(false);
            this.pnlExtension.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
