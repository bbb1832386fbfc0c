/*
 * A read-only Windows Forms dialog that gets an EUsb record from CheckEUsb and shows which
 * optional features its Functions bit mask enables, along with their validity periods and expiry
 * warnings. When the form loads, it reads the ShowWarnning setting and then takes one of two paths
 * depending on ACCESS. Both paths fill the same feature checkboxes, date boxes and warning labels.
 * The non-ACCESS path also shows a usage period and then disables every feature control. The
 * lblCtrl label folds or unfolds the picture option row. On closing, the state of the "do not show
 * again" checkbox is written back to the configuration and saved.
 */
using System;
using System.Windows.Forms;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// PEUsbUpdateCould の概要の説明です。
    /// </summary>
    public class PEUsbUpdateCould : BaseForm
    {
        #region private  

        /// <summary>EURO UPデータ</summary>
        private EUsb _eUsb;

        #region form controls

        private System.Windows.Forms.Button btnClose;


        /// <summary>
        /// Stores the inverse of the ShowWarnning setting: checked matches "0" and unchecked
        /// matches "1". Load and FormClosing both keep this mapping, so the value survives a round
        /// trip.
        /// </summary>
        private System.Windows.Forms.CheckBox chkShowWarnning;
        private System.Windows.Forms.Panel pnlExtension;
        private System.Windows.Forms.Label lblTo;
        private TextBoxPlus txtStartDate;
        private TextBoxPlus txtEndDate;
        private Label lblWarnning;

        /// <summary>
        /// Holds both feature panels and the fold toggle. Load disables it just before closing the
        /// form when CheckEUsb fails in the ACCESS path.
        /// </summary>
        private Panel pnlEUsb;        
        private CheckBox chkRestoreData1;
        private CheckBox chkHantiInput1;
        private CheckBox chkSpecialCalc1;
        private CheckBox chkMobileQR1;
        private CheckBox chkWeightSheet1;
        private CheckBox chkCAD1;
        private CheckBox chkSumFile1;
        private Label lblCtrl;
        private Label lblTitle;
        /// <summary>
        /// Holds the picture option row. Load hides it, along with lblTitle and lblCtrl, when the
        /// PictureCAD bit is clear.
        /// </summary>
        private Panel pnlExpand;
        private Label lblAnchor;
        private CheckBox chkPic1;
        private Label lblToPic;
        private TextBoxPlus txtStartDatePic;
        private TextBoxPlus txtEndDatePic;
        private Label lblWarnning2;
        /// <summary>
        /// Shows a marker glyph. Load sets its visibility only from DINsubcon == 1, after the CAD
        /// handling has run.
        /// </summary>
        private Label lblCAD1;
        private TextBoxPlus txtUseEndDate;
        private TextBoxPlus txtUseStrDate;
        private Label label2;
        private Label label1;
        private Label lblWarnning3;
        #endregion form controls

        #endregion private  

        #region Public Properties 

        /// <summary>更新の有無を取得する</summary>
        public bool IsUpdate
        {
            get { return _bIsUpdate; }
        }

        #endregion Public Properties 

        #region Private Fields

        /// <summary>設定ファイルに登録されているデフォルトのMailTo取得用</summary>
        private string _strMailTo = "";

        private bool _bIsUpdate = false;

        /// <summary>
        /// Dispose releases this only when it is non-null, and InitializeComponent never assigns
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Private Fields

        #region コンストラクタ・デストラクタ

        /// <summary>コンストラクタ</summary>
        public PEUsbUpdateCould()
        {
            // Creates every control and wires up the Load and FormClosing handlers, so all of the
            // state set in PEUsbUpdate_Load depends on this running first.
            InitializeComponent();
        }

        #endregion コンストラクタ・デストラクタ


        #region Private Methods

        #region イベントメソッド        
        /// <summary>
        /// 権限確認画面イベント(Load)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PEUsbUpdate_Load(object sender, System.EventArgs e)
        {
            // Any exception during loading is logged, shown as message CM99930 and followed by
            // closing the form, so a partly filled dialog is never left open after a failure.
            try
            {
                //AppSettings情報がNullでない場合
                if (Config != null)
                {
                    //設定値取得
                    string chkWarnning = PFunc.GetSettingValue(Config.AppSettings.Settings, "ShowWarnning", "0");
                    // A missing setting defaults to "0", so the checkbox starts checked. Any value
                    // other than "0", such as "1", leaves it unchecked.
                    chkShowWarnning.Checked = (chkWarnning == "0");
                    _strMailTo = PFunc.GetSettingValue(Config.AppSettings.Settings, "MailTo");
                }

                // Both branches call CheckEUsb and fill the same feature controls. Only the else
                // branch shows the usage period and its warning, and only that branch locks every
                // control afterwards.
                if (ACCESS)
                {
                    // CheckEUsb fills _eUsb through the out parameter. On failure, the code reads
                    // _eUsb.ErrorCode to choose the message, so the record is used even in that
                    // case.
                    if (this.CheckEUsb(out _eUsb))
                    {
                        // Functions is a bit mask, and each option is tested by AND-ing it with
                        // its Functions value and checking for a nonzero result. For example, a
                        // mask holding only the CAD and WForm bits checks chkCAD1 and
                        // chkWeightSheet1 and no other checkbox.
                        if ((_eUsb.Functions & (int)Functions.CAD) > 0)
                        {
                            this.chkCAD1.Checked = true;

                            // The format pattern gives a four-digit year and two-digit month and
                            // day, each followed by the Japanese year, month or day marker.
                            this.txtStartDate.Text = _eUsb.StartDate.ToString("yyyy年MM月dd日");
                            this.txtEndDate.Text = _eUsb.EndDate.ToString("yyyy年MM月dd日");
                            // CM99952 is used when the end date falls before the last use date or
                            // before today. Otherwise CM99951 is used when the end date falls
                            // before today plus one month. For example, an end date 20 days from
                            // today is not past, but it is earlier than one month ahead, so
                            // CM99951 is shown.
                            if (_eUsb.EndDate < _eUsb.LastUseDate || _eUsb.EndDate < DateTime.Today)
                            {
                                this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99952");
                                this.lblWarnning.Text = this.ErrMsg.ErrorMsg;
                            }
                            else if (_eUsb.EndDate < DateTime.Today.AddMonths(1))
                            {
                                this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99951");
                                this.lblWarnning.Text = this.ErrMsg.ErrorMsg;
                            }
                        }
                        else
                        {
                            this.chkCAD1.Checked = false;
                            // Without the CAD bit, the in-memory record's CAD period is reset to
                            // today and the date row is hidden and cleared.
                            _eUsb.StartDate = DateTime.Today;
                            _eUsb.EndDate = DateTime.Today;
                            this.txtStartDate.Visible = false;
                            this.txtEndDate.Visible = false;
                            this.lblTo.Visible = false;
                            this.txtStartDate.Text = "";
                            this.txtEndDate.Text = "";
                            // This setting is overwritten right away by the DINsubcon check below,
                            // so the marker can still appear without the CAD bit.
                            this.lblCAD1.Visible = false;
                        }
                        if (_eUsb.DINsubcon == 1)
                        {
                            this.lblCAD1.Visible = true;
                        }
                        else
                        {
                            this.lblCAD1.Visible = false;
                        }
                        // Each remaining checkbox mirrors exactly one bit of the mask, and a set
                        // bit checks the box.
                        chkWeightSheet1.Checked = ((_eUsb.Functions & (int)Functions.WForm) > 0);
                        chkMobileQR1.Checked = ((_eUsb.Functions & (int)Functions.MobileQR) > 0);
                        chkSpecialCalc1.Checked = ((_eUsb.Functions & (int)Functions.SpecialSim) > 0);
                        chkHantiInput1.Checked = ((_eUsb.Functions & (int)Functions.HantiInput) > 0);
                        chkRestoreData1.Checked = ((_eUsb.Functions & (int)Functions.DATRestore) > 0);
                        chkSumFile1.Checked = ((_eUsb.Functions & (int)Functions.SumFileMake) > 0);
                        if ((_eUsb.Functions & (int)Functions.PictureCAD) > 0)
                        {
                            //CAD(絵)
                            chkPic1.Checked = true;
                            // The picture option has its own period and last-use date. They are
                            // checked against the same two thresholds, and the result is written
                            // to lblWarnning2.
                            this.txtStartDatePic.Text = _eUsb.StartDatePic.ToString("yyyy年MM月dd日");
                            this.txtEndDatePic.Text = _eUsb.EndDatePic.ToString("yyyy年MM月dd日");
                            //画面設定
                            if (_eUsb.EndDatePic < _eUsb.LastUseDatePic || _eUsb.EndDatePic < DateTime.Today)
                            {
                                this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99952");
                                this.lblWarnning2.Text = this.ErrMsg.ErrorMsg;
                            }
                            else if (_eUsb.EndDatePic < DateTime.Today.AddMonths(1))
                            {
                                this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99951");
                                this.lblWarnning2.Text = this.ErrMsg.ErrorMsg;
                            }
                            // The title shows only when the picture bit is set. The row keeps the
                            // unfolded state it has from the designer.
                            lblTitle.Visible = true;
                        }
                        else
                        {
                            //CAD(絵)
                            lblCtrl_Click(lblCtrl, null);
                            // The lblCtrl_Click call just above runs while lblCtrl still shows "-"
                            // from the designer, so it collapses the row and sets the text to "+".
                            // Then the whole panel, title and toggle are hidden.
                            chkPic1.Checked = false;
                            _eUsb.StartDatePic = DateTime.Today;
                            _eUsb.EndDatePic = DateTime.Today;
                            this.txtStartDatePic.Visible = false;
                            this.txtEndDatePic.Visible = false;
                            this.lblToPic.Visible = false;
                            this.txtStartDatePic.Text = "";
                            this.txtEndDatePic.Text = "";

                            pnlExpand.Visible = false;
                            lblTitle.Visible = false;
                            lblCtrl.Visible = false;
                        }
                    }
                    else
                    {
                        // The message code comes from the record that the failed check filled in.
                        // Close is called from inside Load, which also raises FormClosing and
                        // saves the setting.
                        this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage(_eUsb.ErrorCode);
                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        this.pnlEUsb.Enabled = false;
                        this.Close();
                    }
                }
                else
                {                    
                    // In this path, a failed check shows no message and does not close the form.
                    // The fields stay empty, and the controls are still disabled below.
                    if (this.CheckEUsb(out _eUsb))
                    {
                        // The usage period uses the same past or within-a-month rule as the
                        // feature periods, with its own end date and the shared last use date. Its
                        // message appears in lblWarnning3.
                        if (_eUsb.EndUseDate < _eUsb.LastUseDate || _eUsb.EndUseDate < DateTime.Today)
                        {
                            this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99952");
                            this.lblWarnning3.Text = this.ErrMsg.ErrorMsg;
                        }
                        else if (_eUsb.EndUseDate < DateTime.Today.AddMonths(1))
                        {
                            this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99951");
                            this.lblWarnning3.Text = this.ErrMsg.ErrorMsg;
                        }

                        if ((_eUsb.Functions & (int)Functions.CAD) > 0)
                        {
                            this.chkCAD1.Checked = true;

                            this.txtStartDate.Text = _eUsb.StartDate.ToString("yyyy年MM月dd日");
                            this.txtEndDate.Text = _eUsb.EndDate.ToString("yyyy年MM月dd日");
                            if (_eUsb.EndDate < _eUsb.LastUseDate || _eUsb.EndDate < DateTime.Today)
                            {
                                this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99952");
                                this.lblWarnning.Text = this.ErrMsg.ErrorMsg;
                            }
                            else if (_eUsb.EndDate < DateTime.Today.AddMonths(1))
                            {
                                this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99951");
                                this.lblWarnning.Text = this.ErrMsg.ErrorMsg;
                            }
                        }
                        else
                        {
                            this.chkCAD1.Checked = false;
                            _eUsb.StartDate = DateTime.Today;
                            _eUsb.EndDate = DateTime.Today;
                            this.txtStartDate.Visible = false;
                            this.txtEndDate.Visible = false;
                            this.lblTo.Visible = false;
                            this.txtStartDate.Text = "";
                            this.txtEndDate.Text = "";
                            this.lblCAD1.Visible = false;
                        }
                        if (_eUsb.DINsubcon == 1)
                        {
                            this.lblCAD1.Visible = true;
                        }
                        else
                        {
                            this.lblCAD1.Visible = false;
                        }
                        // The usage period text boxes are filled only in this branch. In the
                        // ACCESS path they stay empty.
                        this.txtUseStrDate.Text = _eUsb.StartUseDate.ToString("yyyy年MM月dd日");
                        this.txtUseEndDate.Text = _eUsb.EndUseDate.ToString("yyyy年MM月dd日");
                        chkWeightSheet1.Checked = ((_eUsb.Functions & (int)Functions.WForm) > 0);
                        chkMobileQR1.Checked = ((_eUsb.Functions & (int)Functions.MobileQR) > 0);
                        chkSpecialCalc1.Checked = ((_eUsb.Functions & (int)Functions.SpecialSim) > 0);
                        chkHantiInput1.Checked = ((_eUsb.Functions & (int)Functions.HantiInput) > 0);
                        chkRestoreData1.Checked = ((_eUsb.Functions & (int)Functions.DATRestore) > 0);
                        chkSumFile1.Checked = ((_eUsb.Functions & (int)Functions.SumFileMake) > 0);
                        if ((_eUsb.Functions & (int)Functions.PictureCAD) > 0)
                        {
                            //CAD(絵)
                            chkPic1.Checked = true;
                            this.txtStartDatePic.Text = _eUsb.StartDatePic.ToString("yyyy年MM月dd日");
                            this.txtEndDatePic.Text = _eUsb.EndDatePic.ToString("yyyy年MM月dd日");
                            //画面設定
                            if (_eUsb.EndDatePic < _eUsb.LastUseDatePic || _eUsb.EndDatePic < DateTime.Today)
                            {
                                this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99952");
                                this.lblWarnning2.Text = this.ErrMsg.ErrorMsg;
                            }
                            else if (_eUsb.EndDatePic < DateTime.Today.AddMonths(1))
                            {
                                this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99951");
                                this.lblWarnning2.Text = this.ErrMsg.ErrorMsg;
                            }
                            lblTitle.Visible = true;
                        }
                        else
                        {
                            //CAD(絵)
                            lblCtrl_Click(lblCtrl, null);
                            chkPic1.Checked = false;
                            _eUsb.StartDatePic = DateTime.Today;
                            _eUsb.EndDatePic = DateTime.Today;
                            this.txtStartDatePic.Visible = false;
                            this.txtEndDatePic.Visible = false;
                            this.lblToPic.Visible = false;
                            this.txtStartDatePic.Text = "";
                            this.txtEndDatePic.Text = "";
                            pnlExpand.Visible = false;
                            lblTitle.Visible = false;
                            lblCtrl.Visible = false;
                        }
                    }
                    // Every feature checkbox, date box and related label is disabled, whether or
                    // not CheckEUsb succeeded, so this path only displays values.
                    chkCAD1.Enabled = false;
                    chkWeightSheet1.Enabled = false;
                    chkMobileQR1.Enabled = false;
                    chkSpecialCalc1.Enabled = false;
                    chkHantiInput1.Enabled = false;
                    chkRestoreData1.Enabled = false;
                    chkSumFile1.Enabled = false;
                    chkPic1.Enabled = false;
                    label1.Enabled = false;
                    txtUseStrDate.Enabled = false;
                    txtUseEndDate.Enabled = false;
                    txtStartDate.Enabled = false;
                    txtEndDate.Enabled = false;
                    label2.Enabled = false;
                    lblTo.Enabled = false;
                    lblCAD1.Enabled = false;
                    txtStartDatePic.Enabled = false;
                    lblToPic.Enabled = false;
                    txtEndDatePic.Enabled = false;
                }

                
            }
            catch (Exception ex)
            {
                // The catch handles failures from configuration reads, CheckEUsb and control
                // updates alike.
                Log.WriteExceptionLog(ex);

                this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99930");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Close();
            }
        }

        /// <summary>
        /// 終了ボタンクリック時イベント
        /// </summary>
        /// <param name="sender">コントロール自信</param>
        /// <param name="e">イベント詳細情報</param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Closing raises FormClosing, which persists the checkbox state before the form goes
            // away.
            this.Close();
        }
        #endregion イベントメソッド

        #region 入力
        /// <summary>
        /// 権限確認画面イベント(FormClosing)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PEUsbUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Errors while writing or saving the configuration are only logged, so they never stop
            // the form from closing.
            try
            {
                //AppSettings情報がNullでない場合
                if (Config != null)
                {
                    //更新確認確認チェック
                    PFunc.SetSettingValue(Config.AppSettings.Settings, "ShowWarnning", (chkShowWarnning.Checked ? "0" : "1"));
                    //書き込んだ内容をApp.configへ反映
                    Config.Save();
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// The label's text holds the fold state: "-" means unfolded and "+" means folded. Each
        /// call flips the visibility of the picture checkbox, its date boxes, its separator and its
        /// warning, and then flips the text. Load also calls it directly to collapse the row.
        /// </summary>
        private void lblCtrl_Click(object sender, EventArgs e)
        {
            // 表示/非表示
            if (lblCtrl.Text.Equals("-"))
            {
                chkPic1.Visible = false;
                txtStartDatePic.Visible = false;
                lblToPic.Visible = false;
                txtEndDatePic.Visible = false;
                // The picture warning label is folded along with the row, so a warning written
                // during Load stays hidden until the row is unfolded.
                lblWarnning2.Visible = false;
                lblCtrl.Text = "+";
            }
            else
            {
                chkPic1.Visible = true;
                txtStartDatePic.Visible = true;
                lblToPic.Visible = true;
                txtEndDatePic.Visible = true;
                chkPic1.Visible = true;
                lblWarnning2.Visible = true;
                lblCtrl.Text = "-";
            }
        }
        #endregion 入力

        #endregion Private Methods

        #region Dispose

        /// <summary>
        /// Releases the designer container only for an explicit dispose, when disposing is true.
        /// The call runs on finalization too, and then it skips this step.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form's cleanup runs in every case, whatever the value of disposing.
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region 生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlEUsb = new System.Windows.Forms.Panel();
            this.lblCtrl = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlExpand = new System.Windows.Forms.Panel();
            this.lblWarnning2 = new System.Windows.Forms.Label();
            this.chkPic1 = new System.Windows.Forms.CheckBox();
            this.lblToPic = new System.Windows.Forms.Label();
            this.lblAnchor = new System.Windows.Forms.Label();
            this.pnlExtension = new System.Windows.Forms.Panel();
            this.chkSumFile1 = new System.Windows.Forms.CheckBox();
            this.lblWarnning3 = new System.Windows.Forms.Label();
            this.lblWarnning = new System.Windows.Forms.Label();
            this.chkRestoreData1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkHantiInput1 = new System.Windows.Forms.CheckBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.chkSpecialCalc1 = new System.Windows.Forms.CheckBox();
            this.chkMobileQR1 = new System.Windows.Forms.CheckBox();
            this.chkWeightSheet1 = new System.Windows.Forms.CheckBox();
            this.chkCAD1 = new System.Windows.Forms.CheckBox();
            this.lblCAD1 = new System.Windows.Forms.Label();
            this.chkShowWarnning = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtStartDatePic = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtEndDatePic = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtUseEndDate = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtEndDate = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtUseStrDate = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtStartDate = new VELMEDOR.NormeVik.TextBoxPlus();
            this.pnlEUsb.SuspendLayout();
            this.pnlExpand.SuspendLayout();
            this.pnlExtension.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEUsb
            // 
            this.pnlEUsb.Controls.Add(this.lblCtrl);
            this.pnlEUsb.Controls.Add(this.lblTitle);
            this.pnlEUsb.Controls.Add(this.pnlExpand);
            this.pnlEUsb.Controls.Add(this.pnlExtension);
            this.pnlEUsb.Location = new System.Drawing.Point(12, 0);
            this.pnlEUsb.Name = "pnlEUsb";
            this.pnlEUsb.Size = new System.Drawing.Size(487, 181);
            this.pnlEUsb.TabIndex = 20;
            // 
            // lblCtrl
            // 
            this.lblCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCtrl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCtrl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCtrl.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblCtrl.Location = new System.Drawing.Point(37, 111);
            this.lblCtrl.Name = "lblCtrl";
            this.lblCtrl.Size = new System.Drawing.Size(15, 15);
            this.lblCtrl.TabIndex = 63;
            this.lblCtrl.Text = "-";
            this.lblCtrl.Click += new System.EventHandler(this.lblCtrl_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(52, 112);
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
            this.pnlExpand.Controls.Add(this.lblToPic);
            this.pnlExpand.Controls.Add(this.txtStartDatePic);
            this.pnlExpand.Controls.Add(this.txtEndDatePic);
            this.pnlExpand.Controls.Add(this.lblAnchor);
            this.pnlExpand.Location = new System.Drawing.Point(19, 119);
            this.pnlExpand.Name = "pnlExpand";
            this.pnlExpand.Size = new System.Drawing.Size(458, 56);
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
            this.lblAnchor.Size = new System.Drawing.Size(450, 10);
            this.lblAnchor.TabIndex = 0;
            // 
            // pnlExtension
            // 
            this.pnlExtension.Controls.Add(this.chkSumFile1);
            this.pnlExtension.Controls.Add(this.lblWarnning3);
            this.pnlExtension.Controls.Add(this.lblWarnning);
            this.pnlExtension.Controls.Add(this.chkRestoreData1);
            this.pnlExtension.Controls.Add(this.txtUseEndDate);
            this.pnlExtension.Controls.Add(this.txtEndDate);
            this.pnlExtension.Controls.Add(this.txtUseStrDate);
            this.pnlExtension.Controls.Add(this.txtStartDate);
            this.pnlExtension.Controls.Add(this.label1);
            this.pnlExtension.Controls.Add(this.label2);
            this.pnlExtension.Controls.Add(this.chkHantiInput1);
            this.pnlExtension.Controls.Add(this.lblTo);
            this.pnlExtension.Controls.Add(this.chkSpecialCalc1);
            this.pnlExtension.Controls.Add(this.chkMobileQR1);
            this.pnlExtension.Controls.Add(this.chkWeightSheet1);
            this.pnlExtension.Controls.Add(this.chkCAD1);
            this.pnlExtension.Controls.Add(this.lblCAD1);
            this.pnlExtension.Location = new System.Drawing.Point(19, 3);
            this.pnlExtension.Name = "pnlExtension";
            this.pnlExtension.Size = new System.Drawing.Size(459, 105);
            this.pnlExtension.TabIndex = 40;
            // 
            // chkSumFile1
            // 
            this.chkSumFile1.AutoSize = true;
            this.chkSumFile1.Location = new System.Drawing.Point(358, 71);
            this.chkSumFile1.Name = "chkSumFile1";
            this.chkSumFile1.Size = new System.Drawing.Size(90, 16);
            this.chkSumFile1.TabIndex = 90;
            this.chkSumFile1.Text = "Sumﾌｧｲﾙ作成";
            this.chkSumFile1.UseVisualStyleBackColor = true;
            // 
            // lblWarnning3
            // 
            this.lblWarnning3.AutoSize = true;
            this.lblWarnning3.Font = new System.Drawing.Font("ＭＳ 明朝", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblWarnning3.ForeColor = System.Drawing.Color.Red;
            this.lblWarnning3.Location = new System.Drawing.Point(9, 6);
            this.lblWarnning3.Name = "lblWarnning3";
            this.lblWarnning3.Size = new System.Drawing.Size(0, 11);
            this.lblWarnning3.TabIndex = 104;
            // 
            // lblWarnning
            // 
            this.lblWarnning.AutoSize = true;
            this.lblWarnning.Font = new System.Drawing.Font("ＭＳ 明朝", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblWarnning.ForeColor = System.Drawing.Color.Red;
            this.lblWarnning.Location = new System.Drawing.Point(8, 38);
            this.lblWarnning.Name = "lblWarnning";
            this.lblWarnning.Size = new System.Drawing.Size(0, 11);
            this.lblWarnning.TabIndex = 104;
            // 
            // chkRestoreData1
            // 
            this.chkRestoreData1.AutoSize = true;
            this.chkRestoreData1.Location = new System.Drawing.Point(268, 71);
            this.chkRestoreData1.Name = "chkRestoreData1";
            this.chkRestoreData1.Size = new System.Drawing.Size(66, 16);
            this.chkRestoreData1.TabIndex = 80;
            this.chkRestoreData1.Text = "DAT復元";
            this.chkRestoreData1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 33;
            this.label1.Text = "加工帳使用期限";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(207, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 33;
            this.label2.Text = "～";
            // 
            // chkHantiInput1
            // 
            this.chkHantiInput1.AutoSize = true;
            this.chkHantiInput1.Location = new System.Drawing.Point(178, 71);
            this.chkHantiInput1.Name = "chkHantiInput1";
            this.chkHantiInput1.Size = new System.Drawing.Size(84, 16);
            this.chkHantiInput1.TabIndex = 70;
            this.chkHantiInput1.Text = "ハンチ入力";
            this.chkHantiInput1.UseVisualStyleBackColor = true;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(207, 53);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 12);
            this.lblTo.TabIndex = 33;
            this.lblTo.Text = "～";
            // 
            // chkSpecialCalc1
            // 
            this.chkSpecialCalc1.AutoSize = true;
            this.chkSpecialCalc1.Location = new System.Drawing.Point(88, 71);
            this.chkSpecialCalc1.Name = "chkSpecialCalc1";
            this.chkSpecialCalc1.Size = new System.Drawing.Size(72, 16);
            this.chkSpecialCalc1.TabIndex = 60;
            this.chkSpecialCalc1.Text = "特殊計算";
            this.chkSpecialCalc1.UseVisualStyleBackColor = true;
            // 
            // chkMobileQR1
            // 
            this.chkMobileQR1.AutoSize = true;
            this.chkMobileQR1.Location = new System.Drawing.Point(10, 86);
            this.chkMobileQR1.Name = "chkMobileQR1";
            this.chkMobileQR1.Size = new System.Drawing.Size(60, 16);
            this.chkMobileQR1.TabIndex = 50;
            this.chkMobileQR1.Text = "携帯QR";
            this.chkMobileQR1.UseVisualStyleBackColor = true;
            this.chkMobileQR1.Visible = false;
            // 
            // chkWeightSheet1
            // 
            this.chkWeightSheet1.AutoSize = true;
            this.chkWeightSheet1.Location = new System.Drawing.Point(10, 71);
            this.chkWeightSheet1.Name = "chkWeightSheet1";
            this.chkWeightSheet1.Size = new System.Drawing.Size(60, 16);
            this.chkWeightSheet1.TabIndex = 40;
            this.chkWeightSheet1.Text = "重量表";
            this.chkWeightSheet1.UseVisualStyleBackColor = true;
            // 
            // chkCAD1
            // 
            this.chkCAD1.AutoSize = true;
            this.chkCAD1.Location = new System.Drawing.Point(10, 52);
            this.chkCAD1.Name = "chkCAD1";
            this.chkCAD1.Size = new System.Drawing.Size(90, 16);
            this.chkCAD1.TabIndex = 10;
            this.chkCAD1.Text = "CAD情報取込";
            this.chkCAD1.UseVisualStyleBackColor = true;
            // 
            // lblCAD1
            // 
            this.lblCAD1.AutoSize = true;
            this.lblCAD1.Location = new System.Drawing.Point(356, 53);
            this.lblCAD1.Name = "lblCAD1";
            this.lblCAD1.Size = new System.Drawing.Size(17, 12);
            this.lblCAD1.TabIndex = 5;
            this.lblCAD1.Text = "●";
            this.lblCAD1.Visible = false;
            // 
            // chkShowWarnning
            // 
            this.chkShowWarnning.AutoSize = true;
            this.chkShowWarnning.Location = new System.Drawing.Point(11, 187);
            this.chkShowWarnning.Name = "chkShowWarnning";
            this.chkShowWarnning.Size = new System.Drawing.Size(120, 16);
            this.chkShowWarnning.TabIndex = 80;
            this.chkShowWarnning.Text = "今後表示しない。";
            this.chkShowWarnning.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(424, 187);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 100;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtStartDatePic
            // 
            this.txtStartDatePic.CausesValidation = false;
            this.txtStartDatePic.Location = new System.Drawing.Point(110, 20);
            this.txtStartDatePic.MaxValue = ((long)(999999999));
            this.txtStartDatePic.MinValue = ((long)(0));
            this.txtStartDatePic.Name = "txtStartDatePic";
            this.txtStartDatePic.ReadOnly = true;
            this.txtStartDatePic.Size = new System.Drawing.Size(90, 19);
            this.txtStartDatePic.TabIndex = 5;
            this.txtStartDatePic.TabStop = false;
            // 
            // txtEndDatePic
            // 
            this.txtEndDatePic.CausesValidation = false;
            this.txtEndDatePic.Location = new System.Drawing.Point(229, 20);
            this.txtEndDatePic.MaxValue = ((long)(999999999));
            this.txtEndDatePic.MinValue = ((long)(0));
            this.txtEndDatePic.Name = "txtEndDatePic";
            this.txtEndDatePic.ReadOnly = true;
            this.txtEndDatePic.Size = new System.Drawing.Size(90, 19);
            this.txtEndDatePic.TabIndex = 10;
            this.txtEndDatePic.TabStop = false;
            // 
            // txtUseEndDate
            // 
            this.txtUseEndDate.CausesValidation = false;
            this.txtUseEndDate.Location = new System.Drawing.Point(230, 18);
            this.txtUseEndDate.MaxValue = ((long)(999999999));
            this.txtUseEndDate.MinValue = ((long)(0));
            this.txtUseEndDate.Name = "txtUseEndDate";
            this.txtUseEndDate.ReadOnly = true;
            this.txtUseEndDate.Size = new System.Drawing.Size(90, 19);
            this.txtUseEndDate.TabIndex = 10;
            this.txtUseEndDate.TabStop = false;
            // 
            // txtEndDate
            // 
            this.txtEndDate.CausesValidation = false;
            this.txtEndDate.Location = new System.Drawing.Point(230, 50);
            this.txtEndDate.MaxValue = ((long)(999999999));
            this.txtEndDate.MinValue = ((long)(0));
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.ReadOnly = true;
            this.txtEndDate.Size = new System.Drawing.Size(90, 19);
            this.txtEndDate.TabIndex = 10;
            this.txtEndDate.TabStop = false;
            // 
            // txtUseStrDate
            // 
            this.txtUseStrDate.CausesValidation = false;
            this.txtUseStrDate.Location = new System.Drawing.Point(111, 18);
            this.txtUseStrDate.MaxValue = ((long)(999999999));
            this.txtUseStrDate.MinValue = ((long)(0));
            this.txtUseStrDate.Name = "txtUseStrDate";
            this.txtUseStrDate.ReadOnly = true;
            this.txtUseStrDate.Size = new System.Drawing.Size(90, 19);
            this.txtUseStrDate.TabIndex = 5;
            this.txtUseStrDate.TabStop = false;
            // 
            // txtStartDate
            // 
            this.txtStartDate.CausesValidation = false;
            this.txtStartDate.Location = new System.Drawing.Point(111, 50);
            this.txtStartDate.MaxValue = ((long)(999999999));
            this.txtStartDate.MinValue = ((long)(0));
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.ReadOnly = true;
            this.txtStartDate.Size = new System.Drawing.Size(90, 19);
            this.txtStartDate.TabIndex = 5;
            this.txtStartDate.TabStop = false;
            // 
            // PEUsbUpdateCould
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(511, 218);
            this.Controls.Add(this.pnlEUsb);
            this.Controls.Add(this.chkShowWarnning);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PEUsbUpdateCould";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "権限確認画面";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PEUsbUpdate_FormClosing);
            this.Load += new System.EventHandler(this.PEUsbUpdate_Load);
            this.pnlEUsb.ResumeLayout(false);
            this.pnlEUsb.PerformLayout();
            this.pnlExpand.ResumeLayout(false);
            this.pnlExpand.PerformLayout();
            this.pnlExtension.ResumeLayout(false);
            this.pnlExtension.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion 生成されたコード
    }
}
