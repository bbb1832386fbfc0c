/*
 * Shows the license data of an eUSB key in a display-only dialog. On load it records the form's
 * designed layout, fills the two combo boxes, and maps the bit flags, date ranges and CAD fields
 * of the EUsb object onto the controls. It then hides the groups for features the key lacks,
 * repositions the bottom button panel and form height to close the gaps, disables every input, and
 * deletes a local cert file. Usb must be assigned before the form is shown, because the load
 * handler reads it straight away. OK checks that the attached key matches the shown KeyID, writes
 * the record back, optionally deletes a server cert, and closes with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// eUSB登録情報画面
    /// </summary>
    public partial class PEUsbSettings : BaseForm
    {
        /// <summary>
        /// Key record shown by the form and passed to WriteDataToEUsb on save;
        /// SetNormeVikSystemData also overwrites its StartDate and EndDate when bit 1 is off.
        /// </summary>
        private EUsb _eUsb;
        /// <summary>
        /// Form height, and the positions below, as designed, captured in Load before any group is
        /// hidden or moved; SetBottomPanelLocation and SetFormHeight compute from these snapshots
        /// rather than from the current values.
        /// </summary>
        private int _formHeight;
        private System.Drawing.Point _group_EFUSystem_Location;
        private System.Drawing.Point _group_DINCAD_Location;
        private System.Drawing.Point _panel_Bottom_Location;
        /// <summary>
        /// When true, a successful save is followed by DeleteUsbKeyCertOnWebDavServer, and a
        /// failure there is reported like a failed save.
        /// </summary>
        private bool _certFromServer;

        /// <summary>
        /// USBキー情報クラス
        /// </summary>
        public EUsb Usb { get => _eUsb; set => _eUsb = value; }

        public bool CertFromServer { get => _certFromServer; set => _certFromServer = value; }


        public PEUsbSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面初期化イベンド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PEUsbSettings_Load(object sender, EventArgs e)
        {
            // The snapshots must be taken before ScreenInitialization, which hides groups and
            // moves group_DINCAD and panel_Bottom.
            _formHeight = this.Height;
            _group_EFUSystem_Location = group_EFUSystem.Location;
            _group_DINCAD_Location = group_DINCAD.Location;
            _panel_Bottom_Location = panel_Bottom.Location;

            // The combo boxes need their items before ScreenInitialization sets SelectedIndex,
            // since any index other than -1 on an empty ComboBox throws
            // ArgumentOutOfRangeException.
            InitComboBoxDataSource();
            ScreenInitialization();
            // Runs after the values are filled, so every control shows the key data but none can
            // be edited.
            SetControlReadOnly();
            DeleteCert();
        }

        /// <summary>
        /// COMBOボックス Datasource
        /// </summary>
        private void InitComboBoxDataSource()
        {
            // Index 0 is the blank entry; SetDINCAD maps key code "2", "4" and "6" to indexes 1, 2
            // and 3.
            string[] dincad = { "", "CAD30", "CAD50", "CAD100" };
            cmb_DINCAD.DataSource = dincad;

            // SetCADTarget maps target code n (0 to 4) to index n + 1, for example 2 selects
            // "IJCAD"; any other code selects the blank entry.
            string[] cadTarget = { "", "EXLicense", "AutoCAD", "IJCAD", "BricsCAD", "ZWCAD" };
            cmb_CADTarget.DataSource = cadTarget;
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void ScreenInitialization()
        {
            SetNormeVikSystemData();
            SetDinEFUSystemData();
            SetDINCADSystemData();
        }

        /// <summary>
        /// NormeVikシステムの情報
        /// </summary>
        private void SetNormeVikSystemData()
        {
            lblWarnning.Visible = false;
            // Bit value 1 enables CAD import; the warning is CM99932 when the end date is before
            // the last-use date or before today, otherwise CM99931 when it is within one month.
            // Example: today 10th of a month, EndDate the 30th of that month, which is before the
            // 10th of the next month, so CM99931.
            if ((_eUsb.Functions & 1) > 0)
            {
                check_CAD.Checked = true;
                date_UseStartDay.Value = _eUsb.StartDate;
                date_UseEndDay.Value = _eUsb.EndDate;

                if (_eUsb.EndDate < _eUsb.LastUseDate || _eUsb.EndDate < System.DateTime.Today)
                {
                    lblWarnning.Visible = true;
                    ErrMsg = new ErrorMessage("CM99932");
                    lblWarnning.Text = ErrMsg.ErrorMsg;
                }
                else if (_eUsb.EndDate < System.DateTime.Today.AddMonths(1))
                {
                    lblWarnning.Visible = true;
                    ErrMsg = new ErrorMessage("CM99931");
                    lblWarnning.Text = ErrMsg.ErrorMsg;
                }
            }
            else
            {
                // Without bit 1 the key's dates are reset to today and the date range is hidden,
                // so a later save writes these reset dates.
                check_CAD.Checked = false;
                _eUsb.StartDate = System.DateTime.Today;
                _eUsb.EndDate = System.DateTime.Today;
                date_UseStartDay.Visible = false;
                date_UseEndDay.Visible = false;
                lblTo.Visible = false;
            }

            // Each remaining flag is one bit; for example Functions = 74 (64 + 8 + 2) checks
            // Weight, SpecialCal and SumFile only.
            check_Weight.Checked = ((_eUsb.Functions & 2) > 0);
            check_SpecialCal.Checked = ((_eUsb.Functions & 8) > 0);
            check_HantiInput.Checked = ((_eUsb.Functions & 16) > 0);
            check_RestoreData.Checked = ((_eUsb.Functions & 32) > 0);
            check_SumFile.Checked = ((_eUsb.Functions & 64) > 0);
        }

        /// <summary>
        /// DinEFUSystemの情報
        /// </summary>
        private void SetDinEFUSystemData()
        {
            lblWarnning2.Visible = false;
            // Bit value 128 enables the EFU option; the warning rules match SetNormeVikSystemData
            // but use the Pic dates.
            if ((_eUsb.Functions & 128) > 0)
            {
                check_Pic.Checked = true;
                date_EFUUseStartDay.Value = _eUsb.StartDatePic;
                date_EFUUseEndDay.Value = _eUsb.EndDatePic;
                if (_eUsb.EndDatePic < _eUsb.LastUseDatePic || _eUsb.EndDatePic < System.DateTime.Today)
                {
                    lblWarnning2.Visible = true;
                    ErrMsg = new ErrorMessage("CM99932");
                    lblWarnning2.Text = ErrMsg.ErrorMsg;
                }
                else if (_eUsb.EndDatePic < System.DateTime.Today.AddMonths(1))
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
                // The DINCAD group moves up into the hidden EFU group's slot, so
                // SetBottomPanelLocation then sees the EFU group hidden.
                group_DINCAD.Location = group_EFUSystem.Location;
                SetBottomPanelLocation();
            }
        }

        /// <summary>
        /// DINCAD情報
        /// </summary>
        private void SetDINCADSystemData()
        {
            // Sets the combo in every case, so a blank or unknown code shows the empty entry.
            SetDINCAD(_eUsb.DINCAD);

            // A code of only trailing spaces counts as no DINCAD license, and the whole group is
            // hidden.
            if (!string.IsNullOrEmpty(_eUsb.DINCAD.TrimEnd()))
            {
                SetDINCAD(_eUsb.DINCAD);
                SetCADTarget(_eUsb.CADTarget);
                // CADVersion is held as an offset from 2000, so a stored 24 displays as "2024".
                txt_CADVersion.Text = (_eUsb.CADVersion + 2000).ToString();
                date_CADOPUseEndDay.Value = _eUsb.CADOPUseEndDay;
                SetCADOPFunctions(_eUsb.CADOPFunctions);
                // CADOPFunctions is a string of per-option flags where '1' means on; without any
                // '1' the options box is hidden, which must happen before SetBottomPanelLocation
                // so the group can shrink.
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
                // Unlike the other two warnings, this one compares only with today, with no
                // last-use date.
                if (_eUsb.CADOPUseEndDay < System.DateTime.Today)
                {
                    lblWarnning3.Visible = true;
                    ErrMsg = new ErrorMessage("CM99932");
                    lblWarnning3.Text = ErrMsg.ErrorMsg;
                }
                else if (_eUsb.CADOPUseEndDay < System.DateTime.Today.AddMonths(1))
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
        /// COMBOボックスDINCADの選択
        /// </summary>
        /// <param name="dincad"></param>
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
        /// COMBOボックス対象CADの選択
        /// </summary>
        /// <param name="cadTarget"></param>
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
        /// CADOPオプション情報をセットする
        /// </summary>
        /// <param name="cadopFunctions"></param>
        private void SetCADOPFunctions(string cadopFunctions)
        {
            // Null or empty leaves all ten option boxes as designed, unchecked.
            if (string.IsNullOrEmpty(cadopFunctions))
            {
                return;
            }

            CheckBox[] chks = new CheckBox[] { check_1, check_2, check_3, check_4, check_5, check_6, check_7, check_8, check_9, check_10 };
            // Walks the shorter of the ten boxes and the string; "1010" checks check_1 and
            // check_3, unchecks check_2 and check_4, and leaves check_5 to check_10 untouched,
            // while characters past the tenth are ignored.
            for (int i = 0; i < chks.Length && i < cadopFunctions.Length; i++)
            {
                chks[i].Checked = cadopFunctions[i] == '1';
            }
        }

        /// <summary>
        /// パネルの表示位置を制御する
        /// </summary>
        private void SetBottomPanelLocation()
        {
            // X stays as designed; only Y changes, based on which of the two groups and the
            // options box are visible.
            int x = panel_Bottom.Location.X;
            int y;

            if (group_EFUSystem.Visible && group_DINCAD.Visible)
            {
                if (groupBox2.Visible)
                {
                    y = _panel_Bottom_Location.Y;
                }
                else
                {
                    // Reclaims the hidden options box's space: the group drops from 183 to 77 high
                    // and the panel moves from 379 to 273.
                    group_DINCAD.Height = group_DINCAD.Height - groupBox2.Height;
                    y = _panel_Bottom_Location.Y - groupBox2.Height;
                }
            }
            else if (group_EFUSystem.Visible && !group_DINCAD.Visible)
            {
                // With only the EFU group shown, the panel takes the DINCAD group's designed slot
                // at y 187.
                y = _group_DINCAD_Location.Y;
            }
            else if (!group_EFUSystem.Visible && group_DINCAD.Visible)
            {
                if (groupBox2.Visible)
                {
                    // The panel sits 10 px below the moved DINCAD group; at y 102 with height 183
                    // that gives 295.
                    y = group_DINCAD.Location.Y + group_DINCAD.Height + 10;
                }
                else
                {
                    group_DINCAD.Height = group_DINCAD.Height - groupBox2.Height;           
                    y = group_DINCAD.Location.Y + group_DINCAD.Height + 10;
                }
            }
            else
            {
                // Both groups hidden: the panel takes the EFU group's designed slot at y 102.
                y = _group_EFUSystem_Location.Y;
            }
            panel_Bottom.Location = new System.Drawing.Point(x, y);

            SetFormHeight();
        }

        /// <summary>
        /// フォームの高さを設置
        /// </summary>
        private void SetFormHeight()
        {
            // With both groups visible the designed height is reused, minus the options box when
            // it is hidden; otherwise the height follows the panel, for example 102 + 34 + 50 =
            // 186 when both groups are hidden.
            if (group_DINCAD.Visible && group_EFUSystem.Visible)
            {
                if (groupBox2.Visible)
                {
                    this.Height = _formHeight;
                }
                else
                {
                    this.Height = _formHeight - groupBox2.Height;
                }
            }
            else
            {
                this.Height = panel_Bottom.Location.Y + panel_Bottom.Height + 50;
            }
        }

        /// <summary>
        /// コントロールをすべてReadOnlyに設置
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
        }

        /// <summary>
        /// eUSBキー情報を保存する
        /// </summary>
        private bool Save()
        {

            // Nothing is written unless the attached key passes validation; the result of
            // WriteDataToEUsb is returned as is.
            if (!ValidateBeforeSave())
            {
                return false;
            }

            return WriteDataToEUsb(_eUsb);
        }

        /// <summary>
        /// 保存する前にバリデートする
        /// </summary>
        /// <returns>
        /// true：エラーがない
        /// false：エラーがある
        /// </returns>
        private bool ValidateBeforeSave()
        {
            // An empty key ID gives CM99999 and a key ID that differs from the shown record gives
            // CM99998; each shows its message and blocks the save.
            string keyID = NCFrameWork.NCSecurity.GetEUsbID();
            if (PFunc.IsEmpty(keyID))
            {
                ErrMsg = new ErrorMessage("CM99999");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
            {
                if (keyID != _eUsb.KeyID)
                {
                    ErrMsg = new ErrorMessage("CM99998");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

            }
            return true;
        }

    


/// <summary>
/// eUSBCert削除
/// </summary>
private void DeleteCert()
        {
            // Path is StartupPath\DataInputCert\<EUSBKeyID>.cert; when no such file exists nothing
            // happens.
            string EUsbCertFilePath = Path.Combine(Path.Combine(Application.StartupPath, "DataInputCert"), EUSBKeyID + ".cert");
            if (File.Exists(EUsbCertFilePath))
            {
                File.Delete(EUsbCertFilePath);
            }
        }

        /// <summary>
        /// Okボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The server cert is only deleted after the save succeeds.
            bool bRes = Save();

            if (bRes && _certFromServer)
            {
                bRes = DeleteUsbKeyCertOnWebDavServer();
            }

            // Any failure keeps the dialog open with CM99937; when validation failed, this comes
            // after the validation message.
            if (!bRes)
            {
                ErrMsg = new ErrorMessage("CM99937");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else
            {
                // Setting DialogResult on a modal form closes it and returns OK to the caller.
                DialogResult = DialogResult.OK;

            }
        }

        /// <summary>
        /// Cancelボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Closes the dialog with Cancel without writing anything.
            DialogResult = DialogResult.Cancel;
        }
    }
}
