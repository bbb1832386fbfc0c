/*
 * Edits the start-up settings (database, and whether a password is asked at login) and the weight
 * settings, all held in Config.AppSettings. POption_Load copies the stored values into the
 * controls, and btnOk_Click writes them back and then calls Config.Save. Bflag decides whether the
 * weight values may change: when it is false the weight group is disabled on load and its values
 * are not written.
 */
using System;
using System.Windows.Forms;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 初期設定画面：起動時に読む設定(接続先、パスワード入力)と重量の設定を変更して保存する。
    /// 変更はアプリケーションを起動し直すと有効になる。
    /// </summary>
    public class POption : BaseForm
    {
        private Label lblDB;
        private TextBox txtDB;
        private CheckBox chkNeedPassword;
        private GroupBox grpWeight;
        private Label lblWeightPrecision;
        private NumericUpDown numWeightPrecision;
        private CheckBox chkWeightRound;
        private Button btnOk;
        private Button btnClose;
        private System.ComponentModel.IContainer components = null;

        /// <summary>メイン画面から開いた(false:ログイン画面から。重量の設定は変更しない)</summary>
        private bool _bFlag = true;

        public POption()
        {
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>
        /// true:メイン画面から開いた　false:ログイン画面から開いた
        /// </summary>
        public bool Bflag
        {
            // Read in POption_Load and btnOk_Click, so it must be set before the form is shown; it
            // defaults to true.
            get { return _bFlag; }
            set { _bFlag = value; }
        }
        #endregion

        #region イベント
        private void POption_Load(object sender, EventArgs e)
        {
            try
            {
                txtDB.Text = PFunc.GetSettingValue(Config.AppSettings.Settings, "DBBASE");
                chkNeedPassword.Checked = PFunc.GetSettingValue(Config.AppSettings.Settings, "NeedPassword", "1") == "1";
                // The stored precision is clamped to 0..3, the NumericUpDown's range, because
                // assigning a Value outside Minimum..Maximum throws: "5" becomes Min(3, 5) = 3 and
                // "-2" becomes Max(0, -2) = 0.
                numWeightPrecision.Value = Math.Max(0, Math.Min(3, PFunc.StringToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, "WeightPrecision"), 0)));
                chkWeightRound.Checked = PFunc.GetSettingValue(Config.AppSettings.Settings, "WeightRound", "1") == "1";
                grpWeight.Enabled = _bFlag;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 確定ボタン：設定を保存する
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                PFunc.SetSettingValue(Config.AppSettings.Settings, "DBBASE", txtDB.Text.Trim());
                PFunc.SetSettingValue(Config.AppSettings.Settings, "NeedPassword", chkNeedPassword.Checked ? "1" : "0");
                // The weight values are saved only when Bflag is true; otherwise the stored ones
                // are left as they were.
                if (_bFlag)
                {
                    PFunc.SetSettingValue(Config.AppSettings.Settings, "WeightPrecision", numWeightPrecision.Value.ToString());
                    PFunc.SetSettingValue(Config.AppSettings.Settings, "WeightRound", chkWeightRound.Checked ? "1" : "0");
                }
                // Config.Save runs only after every value is set; setting DialogResult then closes
                // the form when it is shown with ShowDialog.
                Config.Save();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                // If saving throws, error CM99004 is shown and the form stays open.
                ErrMsg = new ErrorMessage("CM99004");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// リソースをクリーンアップする。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// Sets numWeightPrecision's Maximum to 3, which the clamp in POption_Load matches, and
        /// wires Load and both button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            lblDB = new Label();
            txtDB = new TextBox();
            chkNeedPassword = new CheckBox();
            grpWeight = new GroupBox();
            lblWeightPrecision = new Label();
            numWeightPrecision = new NumericUpDown();
            chkWeightRound = new CheckBox();
            btnOk = new Button();
            btnClose = new Button();
            grpWeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numWeightPrecision)).BeginInit();
            SuspendLayout();
            // 
            // lblDB
            // 
            lblDB.AutoSize = true;
            lblDB.Location = new System.Drawing.Point(12, 15);
            lblDB.Name = "lblDB";
            lblDB.Size = new System.Drawing.Size(89, 12);
            lblDB.TabIndex = 0;
            lblDB.Text = "データベース：";
            // 
            // txtDB
            // 
            txtDB.Location = new System.Drawing.Point(107, 12);
            txtDB.Name = "txtDB";
            txtDB.Size = new System.Drawing.Size(325, 19);
            txtDB.TabIndex = 10;
            // 
            // chkNeedPassword
            // 
            chkNeedPassword.AutoSize = true;
            chkNeedPassword.Location = new System.Drawing.Point(107, 41);
            chkNeedPassword.Name = "chkNeedPassword";
            chkNeedPassword.Size = new System.Drawing.Size(180, 16);
            chkNeedPassword.TabIndex = 20;
            chkNeedPassword.Text = "ログイン時にパスワードを入力する";
            chkNeedPassword.UseVisualStyleBackColor = true;
            // 
            // grpWeight
            // 
            grpWeight.Controls.Add(chkWeightRound);
            grpWeight.Controls.Add(numWeightPrecision);
            grpWeight.Controls.Add(lblWeightPrecision);
            grpWeight.Location = new System.Drawing.Point(12, 67);
            grpWeight.Name = "grpWeight";
            grpWeight.Size = new System.Drawing.Size(420, 76);
            grpWeight.TabIndex = 30;
            grpWeight.TabStop = false;
            grpWeight.Text = "重量";
            // 
            // lblWeightPrecision
            // 
            lblWeightPrecision.AutoSize = true;
            lblWeightPrecision.Location = new System.Drawing.Point(12, 24);
            lblWeightPrecision.Name = "lblWeightPrecision";
            lblWeightPrecision.Size = new System.Drawing.Size(101, 12);
            lblWeightPrecision.TabIndex = 0;
            lblWeightPrecision.Text = "小数点以下の桁数：";
            // 
            // numWeightPrecision
            // 
            numWeightPrecision.Location = new System.Drawing.Point(125, 21);
            numWeightPrecision.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numWeightPrecision.Name = "numWeightPrecision";
            numWeightPrecision.Size = new System.Drawing.Size(50, 19);
            numWeightPrecision.TabIndex = 10;
            // 
            // chkWeightRound
            // 
            chkWeightRound.AutoSize = true;
            chkWeightRound.Location = new System.Drawing.Point(14, 50);
            chkWeightRound.Name = "chkWeightRound";
            chkWeightRound.Size = new System.Drawing.Size(196, 16);
            chkWeightRound.TabIndex = 20;
            chkWeightRound.Text = "1本あたりの重量を丸めてから計算する";
            chkWeightRound.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(276, 153);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 40;
            btnOk.Text = "確定(&O)";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(357, 153);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 50;
            btnClose.Text = "閉じる(&C)";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // POption
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            ClientSize = new System.Drawing.Size(444, 188);
            Controls.Add(btnClose);
            Controls.Add(btnOk);
            Controls.Add(grpWeight);
            Controls.Add(chkNeedPassword);
            Controls.Add(txtDB);
            Controls.Add(lblDB);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "POption";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "初期設定";
            Load += new System.EventHandler(POption_Load);
            grpWeight.ResumeLayout(false);
            grpWeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numWeightPrecision)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
