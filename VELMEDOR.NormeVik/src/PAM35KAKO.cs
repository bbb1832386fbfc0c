/*
 * A fixed dialog for adding or editing one master record: a code of up to two digits, a name, and
 * a one-letter kind chosen with radio buttons. The caller must set AM35DC before the form loads.
 * Load runs DoActionF11, the same step the clear button uses. When the record is not new, Load
 * then fetches it through ServiceApi.GetAM35KAKOList, fills the controls and locks the code field.
 * The execute button validates, copies the controls into a fresh DC and passes it to
 * ServiceApi.UpdateMasterTable. _isUpdate records that the dialog should close with
 * DialogResult.OK, which FormClosing applies; SetMessage shows messages by ID and moves focus.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    public class PAM35KAKO : BaseForm
    {
        // マスタDC
        private AM35KAKODC _am35DC;
        // 機能実行Ｆｌａｇ
        private bool _isUpdate;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCls;
        private System.Windows.Forms.Button btnDo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Integer-only and zero-filled, at most two characters, minimum 1; it is disabled while an
        /// existing record is edited.
        /// </summary>
        private TextBoxPlus txtProcessCD;
        private TextBoxPlus txtProcessName;
        private System.Windows.Forms.Label lblProcessName;
        private System.Windows.Forms.Label lblProcessCD;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdoTHead;
        private System.Windows.Forms.RadioButton rdoWelding;
        private System.Windows.Forms.RadioButton rdoPrecision;
        private System.Windows.Forms.RadioButton rdoConventional;
        private System.Windows.Forms.RadioButton rdoNone;
        private System.Windows.Forms.Label ｌｂｌKind;

        /// <summary>
        /// ＤＣプロパティ
        /// </summary>
        public AM35KAKODC AM35DC
        {
            get
            {
                return _am35DC;
            }
            set
            {
                _am35DC = value;
            }
        }

        #region コンストラクタ

        public PAM35KAKO()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PAM35KAKO_Load(object sender, EventArgs e)
        {

            try
            {
                //画面初期化
                DoActionF11();

                // AM35DC must be set before Load; a null value throws here and the catch below
                // logs it, shows the error and closes the form.
                if (!AM35DC.IsNew)
                {
                    //更新の場合データセットする
                    this.SetMasterDetailData();
                    // The code identifies the record, so it is locked when editing; for a new
                    // record it stays editable, and InputChk requires it only then.
                    this.txtProcessCD.Enabled = false;
                }



            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                MessageBox.Show(ex.Message, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing here still raises FormClosing, but _isUpdate is false, so DialogResult
                // is not set to OK.
                this.Close();
            }
        }

        /// <summary>
        /// FormClosingイベント(DialogResult設定用)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PAM35KAKO_FormClosing(object sender, FormClosingEventArgs e)
        {
            // _isUpdate is set after a successful save and also when the record to edit was not
            // found, so in both cases the caller receives OK.
            if (_isUpdate)
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 実行ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDo_Click(object sender, EventArgs e)
        {
            //ウエイトカーソルに設定
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The finally block restores the cursor on every path, including the early return when
            // InputChk fails.
            try
            {
                //入力チェック
                if (!this.InputChk()) return;

                //ＤＣにセット
                AM35KAKODC tmpAM35DC = new AM35KAKODC();
                // A new DC is filled instead of AM35DC, so this method leaves the caller's object
                // unchanged; only IsNew is copied over from it.
                tmpAM35DC.IsNew = this.AM35DC.IsNew;
                tmpAM35DC.AM35001 = this.txtProcessCD.Text.ToString();
                tmpAM35DC.AM35002 = this.txtProcessName.Text.ToString();
                // Kind letters are a single space for none, Z conventional, S precision, Y welding
                // and T for T-head. SetMasterDetailData maps the same letters back to the buttons,
                // and any other stored value shows as none.
                string strKind = " ";
                if (this.rdoNone.Checked)
                { strKind = " "; }
                else if (this.rdoConventional.Checked)
                { strKind = "Z"; }
                else if (this.rdoPrecision.Checked)
                { strKind = "S"; }
                else if (this.rdoWelding.Checked)
                { strKind = "Y"; }
                else if (this.rdoTHead.Checked)
                { strKind = "T"; }
                tmpAM35DC.AM35003 = strKind;


                // Any exception from the service lands in the catch, which logs it and shows the
                // failure message; the dialog stays open.
                if (ServiceApi.UpdateMasterTable(tmpAM35DC))
                {
                    //更新成功の場合

                    if (this.AM35DC.IsNew)
                        this.SetMessage("CM00602", MSG_CAPTION, null, "txtProcessCD", "Information");
                    else
                        this.SetMessage("CM00604", MSG_CAPTION, null, "txtProcessName", "Information");
                    //更新済みフラグを立てて画面を閉じる
                    _isUpdate = true;
                    // Close raises FormClosing, which turns the _isUpdate just set into
                    // DialogResult.OK.
                    this.Close();
                }
                else
                {
                    //更新失敗の場合
                    if (this.AM35DC.IsNew)
                        this.SetMessage("CM00603", MSG_CAPTION, null, "txtProcessCD", "Error");
                    else
                        this.SetMessage("CM00605", MSG_CAPTION, null, "txtProcessName", "Error");
                }
            }
            catch (Exception ex)
            {
                // The messages match the false branch, so a thrown error and a rejected update
                // look the same to the user, and the dialog stays open.
                Log.WriteExceptionLog(ex);
                if (this.AM35DC.IsNew)
                    this.SetMessage("CM00603", MSG_CAPTION, null, "txtProcessCD", "Error");
                else
                    this.SetMessage("CM00605", MSG_CAPTION, null, "txtProcessName", "Error");
            }
            finally
            {
                //カーソルを元に戻す
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// クリアボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCls_Click(object sender, EventArgs e)
        {
            //クリア確認ＭＳＧ表示
            ErrMsg = new ErrorMessage("CM00159");//※クリアしますか？
            // Only Yes clears; No or closing the box leaves the inputs as they are.
            if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION
                                                              , MessageBoxButtons.YesNo
                                                              , MessageBoxIcon.Question
                                                              , MessageBoxDefaultButton.Button2)) //アクティブボタンは2番目※いいえ
                //クリア処理
                DoActionF11();
        }

        /// <summary>
        /// 戻るボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // _isUpdate is not touched, so FormClosing leaves DialogResult as it was.
            this.Close();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// マスタデータセット
        /// </summary>
        private void SetMasterDetailData()
        {
            // The query uses the caller's AM35DC. Only the first row of the table named AM35KAKO
            // is read.
            DataSet ds = ServiceApi.GetAM35KAKOList(AM35DC);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables["AM35KAKO"].Rows.Count > 0)
            {
                DataRow dr = ds.Tables["AM35KAKO"].Rows[0];
                // TrimEnd removes trailing spaces. For the kind, a stored single space trims to ""
                // and falls to the default case, which checks rdoNone.
                this.txtProcessCD.Text = PFunc.ObjectToString(dr["AM35001"]).TrimEnd();
                this.txtProcessName.Text = PFunc.ObjectToString(dr["AM35002"]).TrimEnd();
                string strKind = PFunc.ObjectToString(dr["AM35003"]).TrimEnd();

                switch (strKind)
                {
                    case "Z":
                    {
                        this.rdoConventional.Checked = true;
                        break;
                    }
                    case "S":
                    {
                        this.rdoPrecision.Checked = true;
                        break;
                    }
                    case "Y":
                    {
                        this.rdoWelding.Checked = true;
                        break;
                    }
                    case "T":
                    {
                        this.rdoTHead.Checked = true;
                        break;
                    }
                    default:
                    {
                        this.rdoNone.Checked = true;
                        break;
                    }
                }
            }
            else
            {
                //該当データ無しのメッセージ後画面を閉じる
                SetMessage("CM00612", MSG_CAPTION, null, null, "Information");
                // The flag makes FormClosing return OK even though nothing was saved. This Close
                // runs from inside Load.
                _isUpdate = true;
                this.Close();
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>True:入力ＯＫ </returns>
        private bool InputChk()
        {
            //加工方法コード
            if ((AM35DC.IsNew) && (txtProcessCD.Text == ""))
            {
                string[] strMsgIndex = { "加工方法コード" };
                // SetMessage always returns false, so this line both shows the message and fails
                // the check. The one-element array fills the message's replacement slot with the
                // field label.
                return SetMessage("CM00601", MSG_CAPTION, strMsgIndex, "txtProcessCD", "Information");
            }

            // An existing record skips the code check because the field is locked; the name and
            // kind are never checked.
            return true;
        }

        /// <summary>
        /// メッセージセットコントロールフォーカスセット
        /// </summary>
        /// <param name="msgId">メッセージＩＤ </param>
        /// <param name="caption">メッセージキャプション </param>
        /// <param name="msgIndex">メッセージ置換え文字位置 </param>
        /// <param name="controlName">コントロール名称 </param>
        /// <param name="msgType">メッセージタイプ </param>
        /// <returns>true:OK,false:NG </returns>
        private bool SetMessage(string msgId, string caption, string[] msgIndex, string controlName, string msgType)
        {
            try
            {
                if (msgIndex == null)
                    ErrMsg = new ErrorMessage(msgId);
                else
                    ErrMsg = new ErrorMessage(msgId, msgIndex);

                // Any type other than Error, including null, shows with the information icon, just
                // like Information.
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

                if (controlName != null)
                {
                    // Passing true makes Find search nested containers too. Only the first control
                    // with that Name is used, and when nothing matches, focusing is skipped.
                    Control[] ctrlArray = this.Controls.Find(controlName, true);
                    if (ctrlArray != null && ctrlArray.Length > 0)
                    {
                        Control ctrl = ctrlArray[0];
                        ctrl.Focus();

                        // Selecting the whole text lets the user type over the value straight
                        // away.
                        if (ctrl is TextBoxPlus)
                            ((TextBoxPlus)ctrl).SelectAll();
                        else if (ctrl is ComboBoxPlus)
                            ((ComboBoxPlus)ctrl).SelectAll();
                    }

                }
            }
            catch (Exception ex)
            {
                // A failure while showing the message or focusing is only logged, and the method
                // still returns false.
                Log.WriteExceptionLog(ex);
            }
            // Always false, which lets InputChk return this call directly as a failed check.
            return false;
        }



        #endregion

        #region デザイナ

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires Load, FormClosing and the three button Click
        /// handlers. The kind radio buttons share panel2, so at most one is checked, and rdoNone
        /// starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCls = new System.Windows.Forms.Button();
            this.btnDo = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtProcessCD = new TextBoxPlus();
            this.txtProcessName = new TextBoxPlus();
            this.lblProcessName = new System.Windows.Forms.Label();
            this.lblProcessCD = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoTHead = new System.Windows.Forms.RadioButton();
            this.rdoWelding = new System.Windows.Forms.RadioButton();
            this.rdoPrecision = new System.Windows.Forms.RadioButton();
            this.rdoConventional = new System.Windows.Forms.RadioButton();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.ｌｂｌKind = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCls
            // 
            this.btnCls.Location = new System.Drawing.Point(160, 13);
            this.btnCls.Name = "btnCls";
            this.btnCls.Size = new System.Drawing.Size(75, 23);
            this.btnCls.TabIndex = 2;
            this.btnCls.Text = "クリア(&L)";
            this.btnCls.UseVisualStyleBackColor = true;
            this.btnCls.Click += new System.EventHandler(this.btnCls_Click);
            // 
            // btnDo
            // 
            this.btnDo.Location = new System.Drawing.Point(25, 13);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new System.Drawing.Size(75, 23);
            this.btnDo.TabIndex = 1;
            this.btnDo.Text = "実行(&O)";
            this.btnDo.UseVisualStyleBackColor = true;
            this.btnDo.Click += new System.EventHandler(this.btnDo_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCls);
            this.panel1.Controls.Add(this.btnDo);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new System.Drawing.Point(22, 96);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(402, 48);
            this.panel1.TabIndex = 50;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(295, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "戻る(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtProcessCD
            // 
            this.txtProcessCD.FillZero = true;
            this.txtProcessCD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtProcessCD.InputType = TextBoxPlus.E_InputType.Integer;
            this.txtProcessCD.Location = new System.Drawing.Point(142, 15);
            this.txtProcessCD.MaxLength = 2;
            this.txtProcessCD.MaxValue = 999999999L;
            this.txtProcessCD.MinValue = 1L;
            this.txtProcessCD.Name = "txtProcessCD";
            this.txtProcessCD.Size = new System.Drawing.Size(25, 19);
            this.txtProcessCD.TabIndex = 10;
            this.txtProcessCD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtProcessName
            // 
            this.txtProcessName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtProcessName.Location = new System.Drawing.Point(142, 40);
            this.txtProcessName.MaxLength = 20;
            this.txtProcessName.MaxValue = 999999999L;
            this.txtProcessName.MinValue = 0L;
            this.txtProcessName.Name = "txtProcessName";
            this.txtProcessName.Size = new System.Drawing.Size(131, 19);
            this.txtProcessName.TabIndex = 20;
            this.txtProcessName.Text = "xxxxxxxxxxxxxxxxxxxx";
            // 
            // lblProcessName
            // 
            this.lblProcessName.AutoSize = true;
            this.lblProcessName.Location = new System.Drawing.Point(59, 43);
            this.lblProcessName.Name = "lblProcessName";
            this.lblProcessName.Size = new System.Drawing.Size(77, 12);
            this.lblProcessName.TabIndex = 54;
            this.lblProcessName.Text = "加工方法名：";
            // 
            // lblProcessCD
            // 
            this.lblProcessCD.AutoSize = true;
            this.lblProcessCD.Location = new System.Drawing.Point(35, 18);
            this.lblProcessCD.Name = "lblProcessCD";
            this.lblProcessCD.Size = new System.Drawing.Size(101, 12);
            this.lblProcessCD.TabIndex = 53;
            this.lblProcessCD.Text = "加工方法コード：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdoTHead);
            this.panel2.Controls.Add(this.rdoWelding);
            this.panel2.Controls.Add(this.rdoPrecision);
            this.panel2.Controls.Add(this.rdoConventional);
            this.panel2.Controls.Add(this.rdoNone);
            this.panel2.Location = new System.Drawing.Point(142, 65);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(338, 29);
            this.panel2.TabIndex = 45;
            // 
            // rdoTHead
            // 
            this.rdoTHead.AutoSize = true;
            this.rdoTHead.Location = new System.Drawing.Point(253, 5);
            this.rdoTHead.Name = "rdoTHead";
            this.rdoTHead.Size = new System.Drawing.Size(65, 16);
            this.rdoTHead.TabIndex = 4;
            this.rdoTHead.Text = "Tへッド";
            this.rdoTHead.UseVisualStyleBackColor = true;
            // 
            // rdoWelding
            // 
            this.rdoWelding.AutoSize = true;
            this.rdoWelding.Location = new System.Drawing.Point(190, 5);
            this.rdoWelding.Name = "rdoWelding";
            this.rdoWelding.Size = new System.Drawing.Size(47, 16);
            this.rdoWelding.TabIndex = 3;
            this.rdoWelding.Text = "溶接";
            this.rdoWelding.UseVisualStyleBackColor = true;
            // 
            // rdoPrecision
            // 
            this.rdoPrecision.AutoSize = true;
            this.rdoPrecision.Location = new System.Drawing.Point(137, 5);
            this.rdoPrecision.Name = "rdoPrecision";
            this.rdoPrecision.Size = new System.Drawing.Size(47, 16);
            this.rdoPrecision.TabIndex = 2;
            this.rdoPrecision.Text = "精密";
            this.rdoPrecision.UseVisualStyleBackColor = true;
            // 
            // rdoConventional
            // 
            this.rdoConventional.AutoSize = true;
            this.rdoConventional.Location = new System.Drawing.Point(84, 5);
            this.rdoConventional.Name = "rdoConventional";
            this.rdoConventional.Size = new System.Drawing.Size(47, 16);
            this.rdoConventional.TabIndex = 1;
            this.rdoConventional.Text = "在来";
            this.rdoConventional.UseVisualStyleBackColor = true;
            // 
            // rdoNone
            // 
            this.rdoNone.AutoSize = true;
            this.rdoNone.Checked = true;
            this.rdoNone.Location = new System.Drawing.Point(12, 5);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(71, 16);
            this.rdoNone.TabIndex = 0;
            this.rdoNone.TabStop = true;
            this.rdoNone.Text = "指定なし";
            this.rdoNone.UseVisualStyleBackColor = true;
            // 
            // ｌｂｌKind
            // 
            this.ｌｂｌKind.AutoSize = true;
            this.ｌｂｌKind.Location = new System.Drawing.Point(71, 74);
            this.ｌｂｌKind.Name = "ｌｂｌKind";
            this.ｌｂｌKind.Size = new System.Drawing.Size(65, 12);
            this.ｌｂｌKind.TabIndex = 58;
            this.ｌｂｌKind.Text = "加工種別：";
            // 
            // PAM35KAKO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 144);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ｌｂｌKind);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtProcessCD);
            this.Controls.Add(this.txtProcessName);
            this.Controls.Add(this.lblProcessName);
            this.Controls.Add(this.lblProcessCD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PAM35KAKO";
            this.ShowInTaskbar = false;
            this.Text = "加工方法マスタ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PAM35KAKO_FormClosing);
            this.Load += new System.EventHandler(this.PAM35KAKO_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
