/*
 * Shows the license contents read from an eUSB key in a read-only window and lets the user replace
 * them from a certificate file or an update server. On load, the form records the designer's form
 * height and section positions, fills the two combo boxes, then calls ScreenInitialization. That
 * method reads the key into _eUsb and fills three sections: the base functions, the picture option
 * (group_EFUSystem) and the DINCAD section. Sections the key does not license are hidden, and
 * SetBottomPanelLocation and SetFormHeight close the gap. Both refresh paths call
 * RestoreFormSizeAndControlVisible before ScreenInitialization, because the fill methods only hide
 * and move controls.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Drawing;
using Path = System.IO.Path;
using C1.Win.C1FlexGrid;
using VELMEDOR.NCFrameWork;
using C1.C1Excel;

namespace VELMEDOR.NormeVik
{
    public class PEUsbInfo : BaseForm
    {
        /// <summary>
        /// True once a certificate file has been accepted in the settings dialog; the server update
        /// path does not set it.
        /// </summary>
        public bool IsUpdate { get { return _bIsUpdate; } }

        /// <summary>
        /// Key data that every Set* method reads; ScreenInitialization replaces it on each refresh.
        /// </summary>
        private EUsb _eUsb;
        /// <summary>
        /// Designer values captured in Load before anything is hidden or moved; the layout methods
        /// measure from these.
        /// </summary>
        private int _form_Height;
        private Point _group_EFUSystem_Location;
        private Point _group_DINCAD_Location;
        private Point _panel_Bottom_Location;
        /// <summary>
        /// Full height of group_DINCAD with its option box shown; must match the designer's 183,
        /// because the current Height may already have been shrunk.
        /// </summary>
        private int group_DINCAD_Height = 183;
        private bool _bIsUpdate = false;

        public PEUsbInfo()
        {
            InitializeComponent();
        }

        #region　フォームロードイベント
        private void PEUsbInfo_Load(object sender, EventArgs e)
        {
            if (Config != null)
            {
                string show_warnning = PFunc.GetSettingValue(Config.AppSettings.Settings, "ShowWarnning", "0");
                // The stored value is inverted: "0", and the default when the setting is missing,
                // means the "do not show again" box is checked. FormClosing writes it back the
                // same way.
                chkShowWarnning.Checked = (show_warnning == "0");
            }
            // These captures must come before ScreenInitialization, which moves group_DINCAD and
            // panel_Bottom and changes Height.
            _form_Height = Height;
            _group_EFUSystem_Location = group_EFUSystem.Location;
            _group_DINCAD_Location = group_DINCAD.Location;
            _panel_Bottom_Location = panel_Bottom.Location;
            InitComboBoxDataSource();
            ScreenInitialization();
            SetControlReadOnly();
        }
        #endregion

        /// <summary>
        /// 画面の再表示
        /// </summary>
        private void ScreenInitialization()
        {
            // On failure, the error code carried in _eUsb picks the message and the window closes
            // without filling any section.
            if (!CheckEUsb(out _eUsb))
            {
                ErrMsg = new ErrorMessage(_eUsb.ErrorCode);
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            // This order matters: SetDinEFUSystemData may move group_DINCAD into the picture
            // section's place, and SetDINCADSystemData's layout call then sees the final
            // visibility of both groups.
            SetNormeVikSystemData();
            SetDinEFUSystemData();
            SetDINCADSystemData();
        }

        /// <summary>
        /// 初始化Combobox下拉菜单
        /// </summary>
        private void InitComboBoxDataSource()
        {
            // Index positions are what SetDINCAD and SetCADTarget select by, so entries must not
            // be reordered.
            string[] drpDINCADValue = { "", "CAD30", "CAD50", "CAD100" };
            cmb_DINCAD.DataSource = drpDINCADValue;

            string[] drpCADTargetValue = { "", "EXLicense", "AutoCAD", "IJCAD", "BricsCAD", "ZWCAD" };
            cmb_CADTarget.DataSource = drpCADTargetValue;
        }

        #region　設定 & チェック
        /// <summary>
        /// 图纸解析系统の制限内容を表示する
        /// </summary>
        private void SetNormeVikSystemData()
        {
            txt_KeyID.Text = _eUsb.KeyID;
            lblWarnning.Visible = false;

            // Functions is a bitmask: 1 is CAD import with a date range, 2 weight, 8 special
            // calculation, 16 haunch input, 32 restore, 64 sum file. For example, 67 (1+2+64)
            // checks CAD, weight and sum file.
            if ((_eUsb.Functions & 1) > 0)
            {
                check_CAD.Checked = true;
                date_UseStartDay.Value = _eUsb.StartDate;
                date_UseEndDay.Value = _eUsb.EndDate;

                // Expired if the end date is before the last recorded use or before today;
                // otherwise an end date less than one month ahead gives the near-expiry message
                // instead.
                if (_eUsb.EndDate < _eUsb.LastUseDate || _eUsb.EndDate < DateTime.Today)
                {
                    lblWarnning.Visible = true;
                    ErrMsg = new ErrorMessage("CM99932");
                    lblWarnning.Text = ErrMsg.ErrorMsg;
                }
                else if (_eUsb.EndDate < DateTime.Today.AddMonths(1))
                {
                    lblWarnning.Visible = true;
                    ErrMsg = new ErrorMessage("CM99931");
                    lblWarnning.Text = ErrMsg.ErrorMsg;
                }
            }
            else
            {
                check_CAD.Checked = false;
                // Only the date pickers are hidden; RestoreFormSizeAndControlVisible shows them
                // again before a refresh.
                date_UseStartDay.Visible = false;
                date_UseEndDay.Visible = false;
                lblTo.Visible = false;
            }

            check_Weight.Checked = ((_eUsb.Functions & 2) > 0) ? true : false;
            check_SpecialCal.Checked = ((_eUsb.Functions & 8) > 0) ? true : false;
            check_HantiInput.Checked = ((_eUsb.Functions & 16) > 0) ? true : false;
            check_RestoreData.Checked = ((_eUsb.Functions & 32) > 0) ? true : false;
            check_SumFile.Checked = ((_eUsb.Functions & 64) > 0) ? true : false;
        }

        /// <summary>
        /// 絵符系统の制限内容を表示する
        /// </summary>
        private void SetDinEFUSystemData()
        {
            lblWarnning2.Visible = false;
            // Bit 128 licenses the picture option, with its own dates and the same two-level
            // expiry warning as the CAD range.
            if ((_eUsb.Functions & 128) > 0)
            {
                check_Pic.Checked = true;
                date_EFUUseStartDay.Value = _eUsb.StartDatePic;
                date_EFUUseEndDay.Value = _eUsb.EndDatePic;

                if (_eUsb.EndDatePic < _eUsb.LastUseDatePic || _eUsb.EndDatePic < DateTime.Today)
                {
                    lblWarnning2.Visible = true;
                    ErrMsg = new ErrorMessage("CM99932");
                    lblWarnning2.Text = ErrMsg.ErrorMsg;
                }
                else if (_eUsb.EndDatePic < DateTime.Today.AddMonths(1))
                {
                    lblWarnning2.Visible = true;
                    ErrMsg = new ErrorMessage("CM99931");
                    lblWarnning2.Text = ErrMsg.ErrorMsg;
                }
            }
            else
            {
                check_Pic.Checked = false;
                group_EFUSystem.Visible = false;
                // With the picture section hidden, the DINCAD group takes its place so no empty
                // band remains; SetBottomPanelLocation then places the panel below it.
                group_DINCAD.Location = group_EFUSystem.Location;
                SetBottomPanelLocation();
            }
        }

        /// <summary>
        /// DINCAD系统を表示する
        /// </summary>
        private void SetDINCADSystemData()
        {
            SetDINCAD(_eUsb.DINCAD);
            // A DINCAD value that is empty or only trailing spaces means no DINCAD license, and
            // the whole group is hidden.
            if (!string.IsNullOrEmpty(_eUsb.DINCAD.TrimEnd()))
            {
                SetCADTarget(_eUsb.CADTarget);
                // The key stores the version as an offset from 2000, so 15 is shown as "2015".
                txt_CADVersion.Text = ((int)(2000 + _eUsb.CADVersion)).ToString();
                date_CADOPUseEndDay.Value = _eUsb.CADOPUseEndDay;
                SetCADOPFunctions(_eUsb.CADOPFunctions);
                // The option box is shown only if at least one option flag is '1'.
                // SetBottomPanelLocation reads that visibility, so it must be set before the call.
                if (_eUsb.CADOPFunctions.IndexOf('1') == -1)
                {
                    groupBox2.Visible = false;
                }
                else
                {
                    groupBox2.Visible = true;
                }
                SetBottomPanelLocation();

                lblWarnning3.Visible = false;

                // Unlike the other two sections, only today's date is compared here; no last-use
                // date is checked.
                if (_eUsb.CADOPUseEndDay < DateTime.Today)
                {
                    lblWarnning3.Visible = true;
                    ErrMsg = new ErrorMessage("CM99932");
                    lblWarnning3.Text = ErrMsg.ErrorMsg;
                }
                else if (_eUsb.CADOPUseEndDay < DateTime.Today.AddMonths(1))
                {
                    lblWarnning3.Visible = true;
                    ErrMsg = new ErrorMessage("CM99931");
                    lblWarnning3.Text = ErrMsg.ErrorMsg;
                }
            }
            else
            {
                group_DINCAD.Visible = false;
                SetBottomPanelLocation();
            }
        }

        /// <summary>
        /// Maps the key's code to a combo index: "2", "4" and "6" select CAD30, CAD50 and CAD100.
        /// Any other code selects the blank first entry.
        /// </summary>
        private void SetDINCAD(string dincad)
        {
            switch (dincad)
            {
                case "2":
                    cmb_DINCAD.SelectedIndex = 1;
                    break;
                case "4":
                    cmb_DINCAD.SelectedIndex = 2;
                    break;
                case "6":
                    cmb_DINCAD.SelectedIndex = 3;
                    break;
                default:
                    cmb_DINCAD.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// CAD target codes 0 to 4 map to combo indexes 1 to 5, which are one past the code because
        /// index 0 is blank. Unknown codes select the blank entry.
        /// </summary>
        private void SetCADTarget(int cadTarget)
        {
            switch (cadTarget)
            {
                case 0:
                    cmb_CADTarget.SelectedIndex = 1;
                    break;
                case 1:
                    cmb_CADTarget.SelectedIndex = 2;
                    break;
                case 2:
                    cmb_CADTarget.SelectedIndex = 3;
                    break;
                case 3:
                    cmb_CADTarget.SelectedIndex = 4;
                    break;
                case 4:
                    cmb_CADTarget.SelectedIndex = 5;
                    break;
                default:
                    cmb_CADTarget.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Each character of the string sets one option box in order, with '1' checking it. For
        /// example, "1010" checks check_1 and check_3 and clears check_2 and check_4. Only as many
        /// boxes as there are characters are touched, up to 10.
        /// </summary>
        private void SetCADOPFunctions(string cadopFunctions)
        {
            if (string.IsNullOrEmpty(cadopFunctions)) return;

            CheckBox[] chks = { check_1, check_2, check_3, check_4, check_5, check_6, check_7, check_8, check_9, check_10 };
            int maxLen = (chks.Length < cadopFunctions.Length) ? chks.Length : cadopFunctions.Length;
            for (int i = 0; i < maxLen; i++)
            {
                chks[i].Checked = (cadopFunctions[i] == '1');
            }
        }

        /// <summary>
        /// Places panel_Bottom by which groups are visible, then resizes the form. With both groups
        /// shown and no options, the DINCAD group shrinks by the option box height (183-106=77) and
        /// the panel moves up 106. With only DINCAD, after it moved to y 97, the panel goes to
        /// 97+183+10=290, or 97+77+10=184 without options. With neither group, the panel takes the
        /// picture group's original position.
        /// </summary>
        private void SetBottomPanelLocation()
        {
            int x = panel_Bottom.Location.X;
            int y = panel_Bottom.Location.Y;
            if (group_EFUSystem.Visible && group_DINCAD.Visible)
            {
                if (groupBox2.Visible)
                {
                    group_DINCAD.Height = group_DINCAD_Height;
                    y = _panel_Bottom_Location.Y;
                }
                else
                {
                    group_DINCAD.Height = group_DINCAD_Height - groupBox2.Height;
                    y = _panel_Bottom_Location.Y - groupBox2.Height;
                }
            }
            else if (group_EFUSystem.Visible && !group_DINCAD.Visible)
            {
                // With only the picture group, the panel takes the DINCAD group's original place.
                y = _group_DINCAD_Location.Y;
            }
            else if (!group_EFUSystem.Visible && group_DINCAD.Visible)
            {
                if (groupBox2.Visible)
                {
                    group_DINCAD.Height = group_DINCAD_Height;
                    y = group_DINCAD.Location.Y + group_DINCAD_Height + 10;
                }
                else
                {
                    group_DINCAD.Height = group_DINCAD_Height - groupBox2.Height;
                    y = group_DINCAD.Location.Y + group_DINCAD.Height + 10;
                }
            }
            else
            {
                y = _group_EFUSystem_Location.Y;
            }
            panel_Bottom.Location = new Point(x, y);

            // Form height depends on the panel position just set, so this call must come last.
            SetFormHeight();
        }

        private void SetFormHeight()
        {
            // With both groups, the original height is kept, less the option box height if that
            // box is hidden. Otherwise the form ends 50 pixels below the panel, for example
            // 290+107+50=447.
            if (group_DINCAD.Visible && group_EFUSystem.Visible)
            {
                if (groupBox2.Visible)
                {
                    Height = _form_Height;
                }
                else
                {
                    Height = _form_Height - groupBox2.Height;
                }
            }
            else
            {
                Height = panel_Bottom.Location.Y + panel_Bottom.Height + 50;
            }
        }

        /// <summary>
        /// Every license control is disabled so the window only displays data; changes happen
        /// through the certificate or server buttons.
        /// </summary>
        private void SetControlReadOnly()
        {
            check_CAD.Enabled = false;
            date_UseStartDay.Enabled = false;
            date_UseEndDay.Enabled = false;
            lblTo.Enabled = false;

            check_Weight.Enabled = false;
            check_SpecialCal.Enabled = false;
            check_HantiInput.Enabled = false;
            check_RestoreData.Enabled = false;
            check_SumFile.Enabled = false;

            check_Pic.Enabled = false;
            date_EFUUseStartDay.Enabled = false;
            date_EFUUseEndDay.Enabled = false;

            cmb_DINCAD.Enabled = false;
            cmb_CADTarget.Enabled = false;
            txt_CADVersion.Enabled = false;
            date_CADOPUseEndDay.Enabled = false;

            check_1.Enabled = false;
            check_2.Enabled = false;
            check_3.Enabled = false;
            check_4.Enabled = false;
            check_5.Enabled = false;
            check_6.Enabled = false;
            check_7.Enabled = false;
            check_8.Enabled = false;
            check_9.Enabled = false;
            check_10.Enabled = false;

            txt_EncryptFilePath.Enabled = false;
        }

        /// <summary>
        /// 画面サイズとコントロールの表示を初期状態に戻す
        /// </summary>
        private void RestoreFormSizeAndControlVisible()
        {
            // Undoes what the fill methods hide or move, so a second ScreenInitialization starts
            // from the designer layout. The option box and group heights are set again by
            // SetDINCADSystemData and SetBottomPanelLocation.
            this.Height = _form_Height;
            group_EFUSystem.Visible = true;
            group_EFUSystem.Location = _group_EFUSystem_Location;
            group_DINCAD.Visible = true;
            group_DINCAD.Location = _group_DINCAD_Location;
            panel_Bottom.Location = _panel_Bottom_Location;

            date_UseStartDay.Visible = true;
            date_UseEndDay.Visible = true;
            lblTo.Visible= true;
        }

        #endregion

        #region　参照ボタンクリックイベント

        private void btn_Open_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "認証ファイル(*.cert)|*.cert|All file(*.*)|*.*";

                if (DialogResult.OK == dlg.ShowDialog(this))
                {
                    string failedReason = "";
                    EUsb eUsb = new EUsb();
                    // The certificate is checked against the current key's ID. failedReason
                    // carries a message code when reading fails.
                    if (GetEUsbFromCert(dlg.FileName, _eUsb.KeyID, out failedReason, out eUsb))
                    {
                        PEUsbSettings f = new PEUsbSettings();
                        f.Usb = eUsb;
                        // The new data takes effect on screen only if the settings dialog returns
                        // OK. Cancelling leaves the form and IsUpdate unchanged.
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            _bIsUpdate = true;
                            txt_EncryptFilePath.Text = dlg.FileName;
                            RestoreFormSizeAndControlVisible();
                            ScreenInitialization();

                            ErrMsg = new ErrorMessage("CM99909");
                            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // A failure without a reason code falls back to the generic CM99933
                        // message.
                        if (PFunc.IsEmpty(failedReason))
                        {
                            failedReason = "CM99933";
                        }
                        ErrMsg = new ErrorMessage(failedReason);
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                dlg.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or the certificate read is only logged; the user
                // sees no message.
                Log.WriteExceptionLog(ex);
            }
        }
        #endregion

        #region　このウィンドウ閉じる前イベント
        private void PEUsbInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Config != null)
                {
                    // Written back with the same inverted mapping as Load, so a checked box stores
                    // "0".
                    PFunc.SetSettingValue(Config.AppSettings.Settings, "ShowWarnning", (chkShowWarnning.Checked) ? "0" : "1");
                    Config.Save();
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }
        #endregion

        #region　閉じるボタンクリックイベント
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region　更新サーバ確認ボタンクリックイベント
        private void btn_CheckUsbKeyFromServer_Click(object sender, EventArgs e)
        {
            // A return of 1 means new key data was obtained, so the screen is rebuilt. A return of
            // -1 gives an information message, and any other value shows nothing.
            int ret = UpdateUsbKeyCertFromServer();
            if (ret == 1)
            {
                RestoreFormSizeAndControlVisible();
                ScreenInitialization();
                ErrMsg = new ErrorMessage("CM99909");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (ret == -1)
            {
                ErrMsg = new ErrorMessage("CM99928");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region　デザイナ
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The sizes set here feed the layout methods: group_DINCAD is 183 high, groupBox2 is 106
        /// and panel_Bottom starts at y 379.
        /// </summary>
        private void InitializeComponent()
        {
            this.check_CAD = new CheckBox();
            this.lblTo = new Label();
            this.date_UseStartDay = new DateTimePicker();
            this.date_UseEndDay = new DateTimePicker();
            this.lblWarnning = new Label();
            this.lblWarnning2 = new Label();
            this.check_RestoreData = new CheckBox();
            this.check_HantiInput = new CheckBox();
            this.check_SpecialCal = new CheckBox();
            this.check_Weight = new CheckBox();
            this.check_SumFile = new CheckBox();
            this.group_EFUSystem = new GroupBox();
            this.check_Pic = new CheckBox();
            this.lblToPic = new Label();
            this.date_EFUUseStartDay = new DateTimePicker();
            this.date_EFUUseEndDay = new DateTimePicker();
            this.group_DINCAD = new GroupBox();
            this.txt_CADVersion = new TextBox();
            this.cmb_CADTarget = new ComboBox();
            this.cmb_DINCAD = new ComboBox();
            this.groupBox2 = new GroupBox();
            this.check_10 = new CheckBox();
            this.check_7 = new CheckBox();
            this.check_4 = new CheckBox();
            this.check_9 = new CheckBox();
            this.check_6 = new CheckBox();
            this.check_3 = new CheckBox();
            this.check_8 = new CheckBox();
            this.check_5 = new CheckBox();
            this.check_2 = new CheckBox();
            this.check_1 = new CheckBox();
            this.label4 = new Label();
            this.date_CADOPUseEndDay = new DateTimePicker();
            this.lblWarnning3 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label6 = new Label();
            this.txt_EncryptFilePath = new TextBox();
            this.btn_Open = new Button();
            this.chkShowWarnning = new CheckBox();
            this.label7 = new Label();
            this.btn_close = new Button();
            this.panel_Bottom = new Panel();
            this.txt_KeyID = new TextBoxPlus();
            this.btn_CheckUsbKeyFromServer = new Button();
            this.group_EFUSystem.SuspendLayout();
            this.group_DINCAD.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // check_CAD
            // 
            this.check_CAD.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.check_CAD.AutoSize = true;
            this.check_CAD.Location = new Point(22, 18);
            this.check_CAD.Name = "check_CAD";
            this.check_CAD.Size = new Size(90, 16);
            this.check_CAD.TabIndex = 11;
            this.check_CAD.Text = "CAD情報取込";
            this.check_CAD.UseVisualStyleBackColor = true;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new Point(254, 18);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(17, 12);
            this.lblTo.TabIndex = 36;
            this.lblTo.Text = "～";
            // 
            // date_UseStartDay
            // 
            this.date_UseStartDay.Location = new Point(118, 15);
            this.date_UseStartDay.Name = "date_UseStartDay";
            this.date_UseStartDay.Size = new Size(131, 19);
            this.date_UseStartDay.TabIndex = 37;
            // 
            // date_UseEndDay
            // 
            this.date_UseEndDay.Location = new Point(277, 15);
            this.date_UseEndDay.Name = "date_UseEndDay";
            this.date_UseEndDay.Size = new Size(130, 19);
            this.date_UseEndDay.TabIndex = 37;
            // 
            // lblWarnning
            // 
            this.lblWarnning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblWarnning.AutoSize = true;
            this.lblWarnning.ForeColor = Color.Red;
            this.lblWarnning.Location = new Point(22, 41);
            this.lblWarnning.Name = "lblWarnning";
            this.lblWarnning.Size = new Size(47, 12);
            this.lblWarnning.TabIndex = 105;
            this.lblWarnning.Text = "warning";
            this.lblWarnning.Visible = false;
            // 
            // lblWarnning2
            // 
            this.lblWarnning2.AutoSize = true;
            this.lblWarnning2.ForeColor = Color.Red;
            this.lblWarnning2.Location = new Point(19, 40);
            this.lblWarnning2.Name = "lblWarnning2";
            this.lblWarnning2.Size = new Size(47, 12);
            this.lblWarnning2.TabIndex = 106;
            this.lblWarnning2.Text = "waring2";
            this.lblWarnning2.Visible = false;
            // 
            // check_RestoreData
            // 
            this.check_RestoreData.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.check_RestoreData.AutoSize = true;
            this.check_RestoreData.Location = new Point(274, 61);
            this.check_RestoreData.Name = "check_RestoreData";
            this.check_RestoreData.Size = new Size(66, 16);
            this.check_RestoreData.TabIndex = 110;
            this.check_RestoreData.Text = "DAT復元";
            this.check_RestoreData.UseVisualStyleBackColor = true;
            // 
            // check_HantiInput
            // 
            this.check_HantiInput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.check_HantiInput.AutoSize = true;
            this.check_HantiInput.Location = new Point(180, 61);
            this.check_HantiInput.Name = "check_HantiInput";
            this.check_HantiInput.Size = new Size(84, 16);
            this.check_HantiInput.TabIndex = 109;
            this.check_HantiInput.Text = "ハンチ入力";
            this.check_HantiInput.UseVisualStyleBackColor = true;
            // 
            // check_SpecialCal
            // 
            this.check_SpecialCal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.check_SpecialCal.AutoSize = true;
            this.check_SpecialCal.Location = new Point(96, 61);
            this.check_SpecialCal.Name = "check_SpecialCal";
            this.check_SpecialCal.Size = new Size(72, 16);
            this.check_SpecialCal.TabIndex = 108;
            this.check_SpecialCal.Text = "特殊計算";
            this.check_SpecialCal.UseVisualStyleBackColor = true;
            // 
            // check_Weight
            // 
            this.check_Weight.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.check_Weight.AutoSize = true;
            this.check_Weight.Location = new Point(22, 61);
            this.check_Weight.Name = "check_Weight";
            this.check_Weight.Size = new Size(60, 16);
            this.check_Weight.TabIndex = 107;
            this.check_Weight.Text = "重量表";
            this.check_Weight.UseVisualStyleBackColor = true;
            // 
            // check_SumFile
            // 
            this.check_SumFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.check_SumFile.AutoSize = true;
            this.check_SumFile.Location = new Point(353, 61);
            this.check_SumFile.Name = "check_SumFile";
            this.check_SumFile.Size = new Size(90, 16);
            this.check_SumFile.TabIndex = 111;
            this.check_SumFile.Text = "Sumﾌｧｲﾙ作成";
            this.check_SumFile.UseVisualStyleBackColor = true;
            // 
            // group_EFUSystem
            // 
            this.group_EFUSystem.Controls.Add(this.check_Pic);
            this.group_EFUSystem.Controls.Add(this.lblToPic);
            this.group_EFUSystem.Controls.Add(this.lblWarnning2);
            this.group_EFUSystem.Controls.Add(this.date_EFUUseStartDay);
            this.group_EFUSystem.Controls.Add(this.date_EFUUseEndDay);
            this.group_EFUSystem.Location = new Point(22, 97);
            this.group_EFUSystem.Name = "group_EFUSystem";
            this.group_EFUSystem.Size = new Size(441, 61);
            this.group_EFUSystem.TabIndex = 112;
            this.group_EFUSystem.TabStop = false;
            this.group_EFUSystem.Text = "絵符オプション";
            // 
            // check_Pic
            // 
            this.check_Pic.AutoSize = true;
            this.check_Pic.Location = new Point(19, 18);
            this.check_Pic.Name = "check_Pic";
            this.check_Pic.Size = new Size(48, 16);
            this.check_Pic.TabIndex = 35;
            this.check_Pic.Text = "絵符";
            this.check_Pic.UseVisualStyleBackColor = true;
            // 
            // lblToPic
            // 
            this.lblToPic.AutoSize = true;
            this.lblToPic.Location = new Point(232, 20);
            this.lblToPic.Name = "lblToPic";
            this.lblToPic.Size = new Size(17, 12);
            this.lblToPic.TabIndex = 37;
            this.lblToPic.Text = "～";
            // 
            // date_EFUUseStartDay
            // 
            this.date_EFUUseStartDay.Location = new Point(96, 17);
            this.date_EFUUseStartDay.Name = "date_EFUUseStartDay";
            this.date_EFUUseStartDay.Size = new Size(131, 19);
            this.date_EFUUseStartDay.TabIndex = 37;
            // 
            // date_EFUUseEndDay
            // 
            this.date_EFUUseEndDay.Location = new Point(255, 17);
            this.date_EFUUseEndDay.Name = "date_EFUUseEndDay";
            this.date_EFUUseEndDay.Size = new Size(130, 19);
            this.date_EFUUseEndDay.TabIndex = 37;
            // 
            // group_DINCAD
            // 
            this.group_DINCAD.Controls.Add(this.txt_CADVersion);
            this.group_DINCAD.Controls.Add(this.cmb_CADTarget);
            this.group_DINCAD.Controls.Add(this.cmb_DINCAD);
            this.group_DINCAD.Controls.Add(this.groupBox2);
            this.group_DINCAD.Controls.Add(this.label3);
            this.group_DINCAD.Controls.Add(this.label2);
            this.group_DINCAD.Controls.Add(this.label1);
            this.group_DINCAD.Location = new Point(22, 176);
            this.group_DINCAD.Name = "group_DINCAD";
            this.group_DINCAD.Size = new Size(441, 183);
            this.group_DINCAD.TabIndex = 113;
            this.group_DINCAD.TabStop = false;
            this.group_DINCAD.Text = "DINCAD";
            // 
            // txt_CADVersion
            // 
            this.txt_CADVersion.Location = new Point(253, 33);
            this.txt_CADVersion.Name = "txt_CADVersion";
            this.txt_CADVersion.Size = new Size(89, 19);
            this.txt_CADVersion.TabIndex = 6;
            // 
            // cmb_CADTarget
            // 
            this.cmb_CADTarget.FormattingEnabled = true;
            this.cmb_CADTarget.Location = new Point(138, 33);
            this.cmb_CADTarget.Name = "cmb_CADTarget";
            this.cmb_CADTarget.Size = new Size(89, 20);
            this.cmb_CADTarget.TabIndex = 5;
            // 
            // cmb_DINCAD
            // 
            this.cmb_DINCAD.FormattingEnabled = true;
            this.cmb_DINCAD.Location = new Point(11, 33);
            this.cmb_DINCAD.Name = "cmb_DINCAD";
            this.cmb_DINCAD.Size = new Size(100, 20);
            this.cmb_DINCAD.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.check_10);
            this.groupBox2.Controls.Add(this.check_7);
            this.groupBox2.Controls.Add(this.check_4);
            this.groupBox2.Controls.Add(this.check_9);
            this.groupBox2.Controls.Add(this.check_6);
            this.groupBox2.Controls.Add(this.check_3);
            this.groupBox2.Controls.Add(this.check_8);
            this.groupBox2.Controls.Add(this.check_5);
            this.groupBox2.Controls.Add(this.check_2);
            this.groupBox2.Controls.Add(this.check_1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.date_CADOPUseEndDay);
            this.groupBox2.Controls.Add(this.lblWarnning3);
            this.groupBox2.Location = new Point(11, 67);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(402, 106);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "オプション";
            // 
            // check_10
            // 
            this.check_10.AutoSize = true;
            this.check_10.Location = new Point(335, 83);
            this.check_10.Name = "check_10";
            this.check_10.Size = new Size(36, 16);
            this.check_10.TabIndex = 107;
            this.check_10.Text = "10";
            this.check_10.UseVisualStyleBackColor = true;
            // 
            // check_7
            // 
            this.check_7.AutoSize = true;
            this.check_7.Location = new Point(92, 83);
            this.check_7.Name = "check_7";
            this.check_7.Size = new Size(30, 16);
            this.check_7.TabIndex = 107;
            this.check_7.Text = "7";
            this.check_7.UseVisualStyleBackColor = true;
            // 
            // check_4
            // 
            this.check_4.AutoSize = true;
            this.check_4.Location = new Point(254, 61);
            this.check_4.Name = "check_4";
            this.check_4.Size = new Size(30, 16);
            this.check_4.TabIndex = 107;
            this.check_4.Text = "4";
            this.check_4.UseVisualStyleBackColor = true;
            // 
            // check_9
            // 
            this.check_9.AutoSize = true;
            this.check_9.Location = new Point(254, 83);
            this.check_9.Name = "check_9";
            this.check_9.Size = new Size(30, 16);
            this.check_9.TabIndex = 107;
            this.check_9.Text = "9";
            this.check_9.UseVisualStyleBackColor = true;
            // 
            // check_6
            // 
            this.check_6.AutoSize = true;
            this.check_6.Location = new Point(11, 83);
            this.check_6.Name = "check_6";
            this.check_6.Size = new Size(30, 16);
            this.check_6.TabIndex = 107;
            this.check_6.Text = "6";
            this.check_6.UseVisualStyleBackColor = true;
            // 
            // check_3
            // 
            this.check_3.AutoSize = true;
            this.check_3.Location = new Point(173, 61);
            this.check_3.Name = "check_3";
            this.check_3.Size = new Size(30, 16);
            this.check_3.TabIndex = 107;
            this.check_3.Text = "3";
            this.check_3.UseVisualStyleBackColor = true;
            // 
            // check_8
            // 
            this.check_8.AutoSize = true;
            this.check_8.Location = new Point(173, 83);
            this.check_8.Name = "check_8";
            this.check_8.Size = new Size(30, 16);
            this.check_8.TabIndex = 107;
            this.check_8.Text = "8";
            this.check_8.UseVisualStyleBackColor = true;
            // 
            // check_5
            // 
            this.check_5.AutoSize = true;
            this.check_5.Location = new Point(335, 61);
            this.check_5.Name = "check_5";
            this.check_5.Size = new Size(30, 16);
            this.check_5.TabIndex = 107;
            this.check_5.Text = "5";
            this.check_5.UseVisualStyleBackColor = true;
            // 
            // check_2
            // 
            this.check_2.AutoSize = true;
            this.check_2.Location = new Point(92, 61);
            this.check_2.Name = "check_2";
            this.check_2.Size = new Size(30, 16);
            this.check_2.TabIndex = 107;
            this.check_2.Text = "2";
            this.check_2.UseVisualStyleBackColor = true;
            // 
            // check_1
            // 
            this.check_1.AutoSize = true;
            this.check_1.Location = new Point(11, 61);
            this.check_1.Name = "check_1";
            this.check_1.Size = new Size(78, 16);
            this.check_1.TabIndex = 107;
            this.check_1.Text = "DINCAD EX";
            this.check_1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(9, 25);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "使用終了日";
            // 
            // date_CADOPUseEndDay
            // 
            this.date_CADOPUseEndDay.Location = new Point(75, 19);
            this.date_CADOPUseEndDay.Name = "date_CADOPUseEndDay";
            this.date_CADOPUseEndDay.Size = new Size(120, 19);
            this.date_CADOPUseEndDay.TabIndex = 37;
            // 
            // lblWarnning3
            // 
            this.lblWarnning3.AutoSize = true;
            this.lblWarnning3.ForeColor = Color.Red;
            this.lblWarnning3.Location = new Point(9, 43);
            this.lblWarnning3.Name = "lblWarnning3";
            this.lblWarnning3.Size = new Size(47, 12);
            this.lblWarnning3.TabIndex = 106;
            this.lblWarnning3.Text = "waring3";
            this.lblWarnning3.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(253, 17);
            this.label3.Name = "label3";
            this.label3.Size = new Size(89, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "上限バージョン";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(138, 17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(47, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "対象CAD";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ライセンス";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 10);
            this.label6.Name = "label6";
            this.label6.Size = new Size(185, 12);
            this.label6.TabIndex = 114;
            this.label6.Text = "eUSB認証ファイルからキーを更新";
            // 
            // txt_EncryptFilePath
            // 
            this.txt_EncryptFilePath.Location = new Point(6, 26);
            this.txt_EncryptFilePath.Name = "txt_EncryptFilePath";
            this.txt_EncryptFilePath.Size = new Size(340, 19);
            this.txt_EncryptFilePath.TabIndex = 115;
            // 
            // btn_Open
            // 
            this.btn_Open.Location = new Point(366, 22);
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.Size = new Size(75, 23);
            this.btn_Open.TabIndex = 0;
            this.btn_Open.Text = "参照(B)";
            this.btn_Open.UseVisualStyleBackColor = true;
            this.btn_Open.Click += new EventHandler(this.btn_Open_Click);
            // 
            // chkShowWarnning
            // 
            this.chkShowWarnning.AutoSize = true;
            this.chkShowWarnning.Location = new Point(4, 81);
            this.chkShowWarnning.Name = "chkShowWarnning";
            this.chkShowWarnning.Size = new Size(120, 16);
            this.chkShowWarnning.TabIndex = 1;
            this.chkShowWarnning.Text = "以後表示しない。";
            this.chkShowWarnning.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 57);
            this.label7.Name = "label7";
            this.label7.Size = new Size(47, 12);
            this.label7.TabIndex = 119;
            this.label7.Text = "キーID:";
            // 
            // btn_close
            // 
            this.btn_close.Location = new Point(366, 75);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new Size(75, 23);
            this.btn_close.TabIndex = 2;
            this.btn_close.Text = "閉じる(C)";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new EventHandler(this.btn_close_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.label6);
            this.panel_Bottom.Controls.Add(this.txt_KeyID);
            this.panel_Bottom.Controls.Add(this.txt_EncryptFilePath);
            this.panel_Bottom.Controls.Add(this.label7);
            this.panel_Bottom.Controls.Add(this.btn_Open);
            this.panel_Bottom.Controls.Add(this.chkShowWarnning);
            this.panel_Bottom.Controls.Add(this.btn_CheckUsbKeyFromServer);
            this.panel_Bottom.Controls.Add(this.btn_close);
            this.panel_Bottom.Location = new Point(22, 379);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new Size(453, 107);
            this.panel_Bottom.TabIndex = 120;
            // 
            // txt_KeyID
            // 
            this.txt_KeyID.CausesValidation = false;
            this.txt_KeyID.Location = new Point(61, 54);
            this.txt_KeyID.MaxValue = 999999999L;
            this.txt_KeyID.MinValue = 0L;
            this.txt_KeyID.Name = "txt_KeyID";
            this.txt_KeyID.ReadOnly = true;
            this.txt_KeyID.Size = new Size(114, 19);
            this.txt_KeyID.TabIndex = 118;
            this.txt_KeyID.TabStop = false;
            // 
            // btn_CheckUsbKeyFromServer
            // 
            this.btn_CheckUsbKeyFromServer.Location = new Point(252, 75);
            this.btn_CheckUsbKeyFromServer.Name = "btn_CheckUsbKeyFromServer";
            this.btn_CheckUsbKeyFromServer.Size = new Size(108, 23);
            this.btn_CheckUsbKeyFromServer.TabIndex = 2;
            this.btn_CheckUsbKeyFromServer.Text = "更新サーバ確認";
            this.btn_CheckUsbKeyFromServer.UseVisualStyleBackColor = true;
            this.btn_CheckUsbKeyFromServer.Click += new EventHandler(this.btn_CheckUsbKeyFromServer_Click);
            // 
            // PEUsbInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(487, 500);
            this.Controls.Add(this.lblWarnning);
            this.Controls.Add(this.check_CAD);
            this.Controls.Add(this.group_DINCAD);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.check_SpecialCal);
            this.Controls.Add(this.group_EFUSystem);
            this.Controls.Add(this.check_HantiInput);
            this.Controls.Add(this.date_UseStartDay);
            this.Controls.Add(this.check_Weight);
            this.Controls.Add(this.check_SumFile);
            this.Controls.Add(this.check_RestoreData);
            this.Controls.Add(this.date_UseEndDay);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "PEUsbInfo";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "eUSBキー情報";
            this.FormClosing += new FormClosingEventHandler(this.PEUsbInfo_FormClosing);
            this.Load += new EventHandler(this.PEUsbInfo_Load);
            this.group_EFUSystem.ResumeLayout(false);
            this.group_EFUSystem.PerformLayout();
            this.group_DINCAD.ResumeLayout(false);
            this.group_DINCAD.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CheckBox check_CAD;
        private Label lblTo;
        private DateTimePicker date_UseStartDay;
        private DateTimePicker date_UseEndDay;
        private Label lblWarnning;
        private Label lblWarnning2;
        private CheckBox check_RestoreData;
        private CheckBox check_HantiInput;
        private CheckBox check_SpecialCal;
        private CheckBox check_Weight;
        private CheckBox check_SumFile;
        private GroupBox group_EFUSystem;
        private CheckBox check_Pic;
        private Label lblToPic;
        private DateTimePicker date_EFUUseStartDay;
        private DateTimePicker date_EFUUseEndDay;
        private GroupBox group_DINCAD;
        private Label label1;
        private Label label3;
        private Label label2;
        private GroupBox groupBox2;
        private Label label4;
        private DateTimePicker date_CADOPUseEndDay;
        private Label lblWarnning3;
        /// <summary>
        /// check_1 to check_10 hold option flags 1 to 10 in SetCADOPFunctions's array order, not
        /// the order declared here.
        /// </summary>
        private CheckBox check_1;
        private CheckBox check_2;
        private CheckBox check_3;
        private CheckBox check_4;
        private CheckBox check_10;
        private CheckBox check_7;
        private CheckBox check_9;
        private CheckBox check_6;
        private CheckBox check_8;
        private CheckBox check_5;
        private Label label6;
        private TextBox txt_EncryptFilePath;
        private Button btn_Open;
        private CheckBox chkShowWarnning;
        private TextBoxPlus txt_KeyID;
        private Label label7;
        private Button btn_close;
        private Panel panel_Bottom;
        private ComboBox cmb_DINCAD;
        private ComboBox cmb_CADTarget;
        private TextBox txt_CADVersion;
        private Button btn_CheckUsbKeyFromServer;
        #endregion
    }
}
