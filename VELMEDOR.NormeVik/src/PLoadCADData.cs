using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    public class PLoadCADData : BaseForm
    {
        private DataTable _dtRet;
        private int _nDCount;
        private int _nNCount;
        private int _nSCount;
        private int _nErrCount;
        private int _nZairaiPrecisionCount;
        private int _nWeldCount;
        private int _nTHeadCount;
        private int _nDBCount;
        private int _nEGCount;
        private int _nFRIPCount;
        private string[] _strCalCount = new string[] { "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮" };
        private string _strGenbaCD = "";
        private string _strProcessingMethod = "";
        private string _strFullPath = "";
        private Hashtable _htData = new Hashtable();
        private DataTable _dtFile;
        private DataTable _dtError;
        private DataTable _dtNezi;
        private DataTable _dtKokyodo;
        private DataTable _dtZairai;
        private DataTable _dtZairaiPrecision;
        private DataTable _dtWeld;
        private DataTable _dtTHead;
        private DataTable _dtDB;
        private DataTable _dtEG;
        private DataTable _dtFRIP;
        private DataSet _dsAM32KEIM = new DataSet();
        private DataSet _dsAM33KEIJ = new DataSet();
        private DataSet _dsAM43GKYO = new DataSet();
        private int _nComment;
        private string _strKIND_D = "001";
        private string _strKIND_N = "002";
        private string _strKIND_S = "011";
        private Hashtable _htYotyouMst;
        private Hashtable _htAM37KOPTMst;
        public bool bflag;
        private System.Collections.ArrayList _lstCADData = new System.Collections.ArrayList();
        private VELMEDOR.NCFrameWork.CalculateExpression _kisnCalc = new VELMEDOR.NCFrameWork.CalculateExpression();
        private int _ncheck;
        private int _nMaxRowCnt = 9999;
        private IContainer components;
        private RadioButton rbZairai;
        private RadioButton rbNezi;
        private RadioButton rbKokyodo;
        private Button btnRead;
        private Button btnClose;
        private GroupBox grpProcessingMethod;
        private RadioButton rbTHead;
        private RadioButton rbWeld;
        private RadioButton rbZairaiPrecision;
        private RadioButton rbError;
        private RadioButton rbComment;
        private RadioButton rbMarking;
        private Panel pnlComment;
        private Label lblWarnning;
        private GroupBox grpData7;
        private Label lblCM00278;
        private Label lblCM00279;
        private RadioButton rbDB;
        private CheckBox chkHIK;
        private CheckBox chkCommentSyori;
        private RadioButton rbEG;
        private RadioButton rbFRIP;

        public PLoadCADData() => this.InitializeComponent();

        public string FullPath
        {
            get => this._strFullPath;
            set => this._strFullPath = value;
        }

        public string GenbaCD
        {
            get => this._strGenbaCD;
            set => this._strGenbaCD = value;
        }

        public DataTable RetDt
        {
            get => this._dtRet;
            set => this._dtRet = value;
        }

        public DataTable RetErrDt
        {
            get => this._dtError;
            set => this._dtError = value;
        }

        public string ProcessingMethod
        {
            get => this._strProcessingMethod;
            set => this._strProcessingMethod = value;
        }

        public ArrayList CADData
        {
            get => this._lstCADData;
            set => this._lstCADData = value;
        }

        public int Comment
        {
            get => this._nComment;
            set => this._nComment = value;
        }

        public int Check
        {
            get => this._ncheck;
            set => this._ncheck = value;
        }

        public DataSet AM33KEIJ
        {
            get => this._dsAM33KEIJ;
            set => this._dsAM33KEIJ = value;
        }

        /// <summary>
        /// Loads the master data before the file is read. This covers the shape options (AM37KOPT)
        /// keyed "shape-n", the allowances (AM34KYOC) keyed "shape-diameter-kind", the kind codes,
        /// diameters, and the site materials for GenbaCD. A duplicate key in either hashtable
        /// throws, and the outer catch then skips everything after it, including the file read.
        /// </summary>
        private void PLoadCADData_Load(object sender, EventArgs e)
        {
            try
            {
                EUsb stEUsb = (EUsb)null;
                if (this.CheckEUsb(out stEUsb))
                {
                    // Within a month of the licence end date, a warning shows the days left,
                    // counted inclusively. For example, ending 10 days after the last use shows
                    // 11.
                    if (stEUsb.EndDate < DateTime.Today.AddMonths(1))
                    {
                        TimeSpan timeSpan = stEUsb.EndDate - stEUsb.LastUseDate;
                        this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM99938", new string[1] { (timeSpan.Days + 1).ToString() });
                        this.lblWarnning.Text = this.ErrMsg.ErrorMsg;
                    }
                }
                this.lblCM00278.Text = "";
                this.lblCM00279.Text = "";
                this._htAM37KOPTMst = new Hashtable();
                DataSet masterList = BaseForm.ServiceApi.GetAM37KOPTList(new AM37KOPTDC());
                if (masterList != null && masterList.Tables.Count > 0)
                {
                    foreach (DataRow row in masterList.Tables["AM37KOPT"].Rows)
                    {
                        string key = string.Format("{0}-{1}", BaseForm.PFunc.ObjectToString(row["AM37001"]), BaseForm.PFunc.ObjectToString(row["AM37002"]));
                        this._htAM37KOPTMst.Add(key, row);
                    }
                }
                this._htYotyouMst = new Hashtable();
                masterList = BaseForm.ServiceApi.GetAM34KYOCList(new AM34KYOCDC());
                if (masterList != null && masterList.Tables.Count > 0)
                {
                    foreach (DataRow row in masterList.Tables["AM34KYOC"].Rows)
                    {
                        string key = string.Format("{0}-{1}-{2}", BaseForm.PFunc.ObjectToString(row["AM34001"]), BaseForm.PFunc.ObjectToString(row["AM34003"]), BaseForm.PFunc.ObjectToString(row["AM34002"]));
                        this._htYotyouMst.Add(key, BaseForm.PFunc.ObjectToInt(row["AM34004"]));
                    }
                }
                masterList = BaseForm.ServiceApi.GetAM30HINSList();
                if (masterList != null && masterList.Tables.Count > 0)
                {
                    // The kind codes default to "001", "002" and "011" and are replaced by any
                    // AM30HINS row whose AM30005 is D, N or S.
                    foreach (DataRow row in masterList.Tables["AM30HINS"].Rows)
                    {
                        string kindCode = BaseForm.PFunc.ObjectToString(row["AM30001"]).Trim();
                        string kindLetter = BaseForm.PFunc.ObjectToString(row["AM30005"]).Trim();
                        if (kindLetter == "D")
                            this._strKIND_D = kindCode;
                        else if (kindLetter == "N")
                            this._strKIND_N = kindCode;
                        else if (kindLetter == "S")
                            this._strKIND_S = kindCode;
                    }
                }
                this._dsAM32KEIM = BaseForm.ServiceApi.GetAM32KEIMList(null);
                if (this._dsAM32KEIM != null && this._dsAM32KEIM.Tables.Count > 0)
                    this._dsAM32KEIM.Tables["AM32KEIM"].CaseSensitive = true;
                AM43GKYODC dc = new AM43GKYODC();
                dc.AM43001 = this._strGenbaCD;
                this._dsAM43GKYO = BaseForm.ServiceApi.GetAM43GKYO(dc);
                if (this._dsAM43GKYO != null && this._dsAM43GKYO.Tables.Count > 0)
                    this._dsAM43GKYO.Tables["AM43GKYO"].CaseSensitive = true;
                // An empty path skips reading but still builds the empty tables and counts.
                // InitForm then reports that there is no data.
                if (!BaseForm.PFunc.IsEmpty(this.FullPath) && !this.ReadFile(this.FullPath))
                {
                    this.grpData7.Enabled = false;
                    this.btnRead.Enabled = false;
                    this.ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM00106");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.PrepareCADData();
                this.InitForm();
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Encodes the remark options into _nComment. Bit 1 means the 働き dimensions are included.
        /// When 備考を処理する is ticked, bit 2 means the plain remark and bit 4 means the marking remark.
        /// The error view is opened with the same flags instead of returning a table.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this._nComment = 0;
                if (this.chkHIK.Checked)
                    this._nComment |= 1;
                if (this.chkCommentSyori.Checked)
                {
                    if (this.rbComment.Checked)
                        this._nComment |= 2;
                    else
                        this._nComment |= 4;
                }
                if (this.rbError.Checked)
                {
                    using (PErrorData perrorData = new PErrorData())
                    {
                        perrorData.AM33KEIJ = this._dsAM33KEIJ;
                        perrorData.FullPath = this._strFullPath;
                        perrorData.DtError = this._dtError;
                        perrorData.Comment = this._nComment;
                        perrorData.ShowDialog(this);
                        perrorData.Dispose();
                        return;
                    }
                }
                else
                {
                    // Sets the processing-method code the caller receives with RetDt: ZS, Y, T, D,
                    // E or F.
                    if (this.rbZairaiPrecision.Checked)
                    {
                        this._dtRet = this._dtZairaiPrecision;
                        this._strProcessingMethod = "ZS";
                    }
                    else if (this.rbWeld.Checked)
                    {
                        this._dtRet = this._dtWeld;
                        this._strProcessingMethod = "Y";
                    }
                    else if (this.rbTHead.Checked)
                    {
                        this._dtRet = this._dtTHead;
                        this._strProcessingMethod = "T";
                    }
                    else if (this.rbDB.Checked)
                    {
                        this._dtRet = this._dtDB;
                        this._strProcessingMethod = "D";
                    }
                    else if (this.rbEG.Checked)
                    {
                        this._dtRet = this._dtEG;
                        this._strProcessingMethod = "E";
                    }
                    else
                    {
                        // With no method selected, the dialog stays open and nothing is returned.
                        if (!this.rbFRIP.Checked)
                            return;
                        this._dtRet = this._dtFRIP;
                        this._strProcessingMethod = "F";
                    }
                    foreach (DataRow row in this._dtRet.Rows)
                    {
                        if ((this._nComment & 1) == 0)
                        {
                            row["HATARAKI7"] = "";
                            row["HATARAKI8"] = "";
                            row["HATARAKI9"] = "";
                            row["HATARAKI10"] = "";
                            row["HATARAKI11"] = "";
                            row["HATARAKI12"] = "";
                            row["HATARAKI13"] = "";
                            row["HATARAKI14"] = "";
                            row["HATARAKI15"] = "";
                        }
                        if ((this._nComment & 2) == 0 && (this._nComment & 4) == 0)
                            row["BIKOU"] = "";
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnClose_Click(object sender, EventArgs e) => this.Close();

        /// <summary>
        /// Rebuilds the method groups for the 在来 kind and shows each count. The first non-empty
        /// group in the order 在来・精密, 溶接, Tヘッド, DBヘッド, EG, FRIP is pre-selected. When more than one
        /// group has rows, the reminder labels are shown.
        /// </summary>
        private void rdoZairai_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender as RadioButton).Checked)
                return;
            this.grpProcessingMethod.Visible = true;
            this.grpProcessingMethod.Text = "在来";
            int filledGroupCount = 0;
            this.InitCount();
            this.GroupSetting(this._strKIND_D);
            this.rbZairaiPrecision.Text = "在来・精密(" + this._nZairaiPrecisionCount.ToString() + "件)";
            if (this._nZairaiPrecisionCount > 0)
            {
                this.rbZairaiPrecision.Checked = true;
                this.rbZairaiPrecision.Enabled = true;
                ++filledGroupCount;
            }
            else
                this.rbZairaiPrecision.Enabled = false;
            this.rbWeld.Text = "溶接(" + this._nWeldCount.ToString() + "件)";
            if (this._nWeldCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount > 0)
                    this.rbWeld.Checked = false;
                else
                    this.rbWeld.Checked = true;
                this.rbWeld.Enabled = true;
            }
            else
                this.rbWeld.Enabled = false;
            this.rbTHead.Text = "Tヘッド(" + this._nTHeadCount.ToString() + "件)";
            if (this._nTHeadCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount == 0 && this._nWeldCount == 0)
                    this.rbTHead.Checked = true;
                else
                    this.rbTHead.Checked = false;
                this.rbTHead.Enabled = true;
            }
            else
                this.rbTHead.Enabled = false;
            this.rbDB.Text = "DBヘッド(" + this._nDBCount.ToString() + "件)";
            if (this._nDBCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount == 0 && this._nWeldCount == 0 && this._nTHeadCount == 0)
                    this.rbDB.Checked = true;
                else
                    this.rbDB.Checked = false;
                this.rbDB.Enabled = true;
            }
            else
                this.rbDB.Enabled = false;
            this.rbEG.Text = "EG定着板(" + this._nEGCount.ToString() + "件)";
            if (this._nEGCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount == 0 && this._nWeldCount == 0 && (this._nTHeadCount == 0 && this._nDBCount == 0))
                    this.rbEG.Checked = true;
                else
                    this.rbEG.Checked = false;
                this.rbEG.Enabled = true;
            }
            else
                this.rbEG.Enabled = false;
            this.rbFRIP.Text = "FRIP(" + this._nFRIPCount.ToString() + "件)";
            if (this._nFRIPCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount == 0 && this._nWeldCount == 0 && (this._nTHeadCount == 0 && this._nDBCount == 0) && this._nEGCount == 0)
                    this.rbFRIP.Checked = true;
                else
                    this.rbFRIP.Checked = false;
                this.rbFRIP.Enabled = true;
            }
            else
                this.rbFRIP.Enabled = false;
            if (filledGroupCount <= 1)
                return;
            VELMEDOR.NCFrameWork.ErrorMessage errorMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00278");
            this.lblCM00278.Text = errorMessage.ErrorMsg;
            errorMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00279");
            this.lblCM00279.Text = errorMessage.ErrorMsg;
        }

        /// <summary>
        /// Does the same as the 在来 handler for the 高強度 kind code.
        /// </summary>
        private void rdoKokyodo_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender as RadioButton).Checked)
                return;
            this.grpProcessingMethod.Visible = true;
            this.grpProcessingMethod.Text = "高強度";
            int filledGroupCount = 0;
            this.InitCount();
            this.GroupSetting(this._strKIND_S);
            this.rbZairaiPrecision.Text = "在来・精密(" + this._nZairaiPrecisionCount.ToString() + "件)";
            if (this._nZairaiPrecisionCount > 0)
            {
                ++filledGroupCount;
                this.rbZairaiPrecision.Checked = true;
                this.rbZairaiPrecision.Enabled = true;
            }
            else
                this.rbZairaiPrecision.Enabled = false;
            this.rbWeld.Text = "溶接(" + this._nWeldCount.ToString() + "件)";
            if (this._nWeldCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount > 0)
                    this.rbWeld.Checked = false;
                else
                    this.rbWeld.Checked = true;
                this.rbWeld.Enabled = true;
            }
            else
                this.rbWeld.Enabled = false;
            this.rbTHead.Text = "Tヘッド(" + this._nTHeadCount.ToString() + "件)";
            if (this._nTHeadCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount == 0 && this._nWeldCount == 0)
                    this.rbTHead.Checked = true;
                else
                    this.rbTHead.Checked = false;
                this.rbTHead.Enabled = true;
            }
            else
                this.rbTHead.Enabled = false;
            this.rbDB.Text = "DBヘッド(" + this._nDBCount.ToString() + "件)";
            if (this._nDBCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount == 0 && this._nWeldCount == 0 && this._nTHeadCount == 0)
                    this.rbDB.Checked = true;
                else
                    this.rbDB.Checked = false;
                this.rbDB.Enabled = true;
            }
            else
                this.rbDB.Enabled = false;
            this.rbEG.Text = "EG定着板(" + this._nEGCount.ToString() + "件)";
            if (this._nEGCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount == 0 && this._nWeldCount == 0 && (this._nTHeadCount == 0 && this._nDBCount == 0))
                    this.rbEG.Checked = true;
                else
                    this.rbEG.Checked = false;
                this.rbEG.Enabled = true;
            }
            else
                this.rbEG.Enabled = false;
            this.rbFRIP.Text = "FRIP(" + this._nFRIPCount.ToString() + "件)";
            if (this._nFRIPCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount == 0 && this._nWeldCount == 0 && (this._nTHeadCount == 0 && this._nDBCount == 0) && this._nEGCount == 0)
                    this.rbFRIP.Checked = true;
                else
                    this.rbFRIP.Checked = false;
                this.rbFRIP.Enabled = true;
            }
            else
                this.rbFRIP.Enabled = false;
            if (filledGroupCount <= 1)
                return;
            VELMEDOR.NCFrameWork.ErrorMessage errorMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00278");
            this.lblCM00278.Text = errorMessage.ErrorMsg;
            errorMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00279");
            this.lblCM00279.Text = errorMessage.ErrorMsg;
        }

        /// <summary>
        /// Does the same as the 在来 handler for the ネジ kind code.
        /// </summary>
        private void rdoNezi_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender as RadioButton).Checked)
                return;
            this.grpProcessingMethod.Visible = true;
            this.grpProcessingMethod.Text = "ネジ";
            int filledGroupCount = 0;
            this.InitCount();
            this.GroupSetting(this._strKIND_N);
            this.rbZairaiPrecision.Text = "在来・精密(" + this._nZairaiPrecisionCount.ToString() + "件)";
            if (this._nZairaiPrecisionCount > 0)
            {
                ++filledGroupCount;
                this.rbZairaiPrecision.Checked = true;
                this.rbZairaiPrecision.Enabled = true;
            }
            else
                this.rbZairaiPrecision.Enabled = false;
            this.rbWeld.Text = "溶接(" + this._nWeldCount.ToString() + "件)";
            if (this._nWeldCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount > 0)
                    this.rbWeld.Checked = false;
                else
                    this.rbWeld.Checked = true;
                this.rbWeld.Enabled = true;
            }
            else
                this.rbWeld.Enabled = false;
            this.rbTHead.Text = "Tヘッド(" + this._nTHeadCount.ToString() + "件)";
            if (this._nTHeadCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount == 0 && this._nWeldCount == 0)
                    this.rbTHead.Checked = true;
                else
                    this.rbTHead.Checked = false;
                this.rbTHead.Enabled = true;
            }
            else
                this.rbTHead.Enabled = false;
            this.rbDB.Text = "DBヘッド(" + this._nDBCount.ToString() + "件)";
            if (this._nDBCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount == 0 && this._nWeldCount == 0 && this._nTHeadCount == 0)
                    this.rbDB.Checked = true;
                else
                    this.rbDB.Checked = false;
                this.rbDB.Enabled = true;
            }
            else
                this.rbDB.Enabled = false;
            this.rbEG.Text = "EG定着板(" + this._nEGCount.ToString() + "件)";
            if (this._nEGCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount == 0 && this._nWeldCount == 0 && (this._nTHeadCount == 0 && this._nDBCount == 0))
                    this.rbEG.Checked = true;
                else
                    this.rbEG.Checked = false;
                this.rbEG.Enabled = true;
            }
            else
                this.rbEG.Enabled = false;
            this.rbFRIP.Text = "FRIP(" + this._nFRIPCount.ToString() + "件)";
            if (this._nFRIPCount > 0)
            {
                ++filledGroupCount;
                if (this._nZairaiPrecisionCount == 0 && this._nWeldCount == 0 && (this._nTHeadCount == 0 && this._nDBCount == 0) && this._nEGCount == 0)
                    this.rbFRIP.Checked = true;
                else
                    this.rbFRIP.Checked = false;
                this.rbFRIP.Enabled = true;
            }
            else
                this.rbFRIP.Enabled = false;
            if (filledGroupCount <= 1)
                return;
            VELMEDOR.NCFrameWork.ErrorMessage errorMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00278");
            this.lblCM00278.Text = errorMessage.ErrorMsg;
            errorMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00279");
            this.lblCM00279.Text = errorMessage.ErrorMsg;
        }

        /// <summary>
        /// The method group is hidden for the error view because errors are not split by method.
        /// </summary>
        private void rdoError_CheckedChanged(object sender, EventArgs e)
        {
            this.grpProcessingMethod.Visible = !this.rbError.Checked;
            this.InitCount();
        }

        private void rbNormal_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbHanchi_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbCommentSyori_CheckedChanged(object sender, EventArgs e) => this.pnlComment.Enabled = this.chkCommentSyori.Checked;

        /// <summary>
        /// Defines the shared column layout. Code elsewhere addresses columns by position: 0 kind,
        /// 1 diameter, 2 cut length, 3 count, 4 shape, 5 to 11 HATARAKI1 to HATARAKI7, 12 material,
        /// 13 error list, 14 method, 15 INDEX, and 17 to 24 HATARAKI8 to HATARAKI15. Adding or
        /// reordering columns shifts those positions.
        /// </summary>
        private void InitTXTData(ref DataTable dtTXTFile)
        {
            try
            {
                dtTXTFile.Columns.Add("HINSHU");
                dtTXTFile.Columns.Add("KEI");
                dtTXTFile.Columns.Add("KIRISUN");
                dtTXTFile.Columns.Add("HONSU");
                dtTXTFile.Columns.Add("KEIJOUCODE");
                dtTXTFile.Columns.Add("HATARAKI1");
                dtTXTFile.Columns.Add("HATARAKI2");
                dtTXTFile.Columns.Add("HATARAKI3");
                dtTXTFile.Columns.Add("HATARAKI4");
                dtTXTFile.Columns.Add("HATARAKI5");
                dtTXTFile.Columns.Add("HATARAKI6");
                dtTXTFile.Columns.Add("HATARAKI7");
                dtTXTFile.Columns.Add("MATERIAL");
                dtTXTFile.Columns.Add("ERRORLIST", typeof(System.Collections.ArrayList));
                dtTXTFile.Columns.Add("PROCESSINGMETHOD");
                dtTXTFile.Columns.Add("INDEX", typeof(int));
                dtTXTFile.Columns.Add("KakouMethod");
                dtTXTFile.Columns.Add("HATARAKI8");
                dtTXTFile.Columns.Add("HATARAKI9");
                dtTXTFile.Columns.Add("HATARAKI10");
                dtTXTFile.Columns.Add("HATARAKI11");
                dtTXTFile.Columns.Add("HATARAKI12");
                dtTXTFile.Columns.Add("HATARAKI13");
                dtTXTFile.Columns.Add("HATARAKI14");
                dtTXTFile.Columns.Add("HATARAKI15");
                dtTXTFile.Columns.Add("HANTI");
                dtTXTFile.Columns.Add("BIKOU");
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// Shows the per-kind counts and pre-selects the first non-empty kind, which fires its
        /// CheckedChanged handler to fill the method groups. Any kind above _nMaxRowCnt (9999) rows
        /// closes the dialog with DialogResult.No.
        /// </summary>
        private void InitForm()
        {
            int filledKindCount = 0;
            this.grpProcessingMethod.Visible = false;
            this.rbZairai.Text = "在来(" + this._nDCount.ToString() + "件)";
            if (this._nDCount == 0)
                this.rbZairai.Enabled = false;
            else if (this._nDCount > this._nMaxRowCnt)
            {
                VELMEDOR.NCFrameWork.ErrorMessage errorMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00251");
                MessageBox.Show(errorMessage.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.No;
                return;
            }
            else
            {
                ++filledKindCount;
                this.rbZairai.Checked = true;
                this.rbZairai.Enabled = true;
            }
            this.rbNezi.Text = "ネジ(" + this._nNCount.ToString() + "件)";
            if (this._nNCount == 0)
                this.rbNezi.Enabled = false;
            else if (this._nNCount > this._nMaxRowCnt)
            {
                VELMEDOR.NCFrameWork.ErrorMessage errorMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00251");
                MessageBox.Show(errorMessage.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.No;
                return;
            }
            else
            {
                ++filledKindCount;
                if (this._nDCount == 0)
                    this.rbNezi.Checked = true;
                this.rbNezi.Enabled = true;
            }
            this.rbKokyodo.Text = "高強度(" + this._nSCount.ToString() + "件)";
            if (this._nSCount == 0)
                this.rbKokyodo.Enabled = false;
            else if (this._nSCount > this._nMaxRowCnt)
            {
                VELMEDOR.NCFrameWork.ErrorMessage errorMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00251");
                MessageBox.Show(errorMessage.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.No;
                return;
            }
            else
            {
                ++filledKindCount;
                if (this._nDCount == 0 && this._nNCount == 0)
                    this.rbKokyodo.Checked = true;
                this.rbKokyodo.Enabled = true;
            }
            this.rbError.Text = "エラー(" + this._nErrCount.ToString() + "件)";
            if (this._nErrCount == 0)
            {
                this.rbError.Enabled = false;
            }
            else
            {
                if (this._nDCount == 0 && this._nNCount == 0 && this._nSCount == 0)
                    this.rbError.Checked = true;
                this.rbError.Enabled = true;
            }
            // With no valid rows and no error rows, import is disabled and a message is shown.
            if (this._nDCount == 0 && this._nNCount == 0 && (this._nSCount == 0 && this._nErrCount == 0))
            {
                this.grpData7.Enabled = false;
                this.btnRead.Enabled = false;
                VELMEDOR.NCFrameWork.ErrorMessage errorMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00051");
                MessageBox.Show(errorMessage.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if ((this._ncheck & 1) > 0)
                this.chkHIK.Checked = true;
            if ((this._ncheck & 2) > 0)
                this.chkCommentSyori.Checked = true;
            if (filledKindCount <= 1)
                return;
            VELMEDOR.NCFrameWork.ErrorMessage reminderMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00278");
            this.lblCM00278.Text = reminderMessage.ErrorMsg;
            reminderMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00279");
            this.lblCM00279.Text = reminderMessage.ErrorMsg;
        }

        /// <summary>
        /// Reads the file as Shift_JIS CSV with quoted fields allowed. Each line is stored as a
        /// string array in _lstCADData. Lines longer than 12 fields are cut to 12, and shorter
        /// lines are kept as they are. Returns false on any read error.
        /// </summary>
        private bool ReadFile(string strFullPath)
        {
            bool isRead = false;
            TextFieldParser textFieldParser = null;
            try
            {
                textFieldParser = new TextFieldParser(strFullPath, System.Text.Encoding.GetEncoding("Shift_JIS"));
                using (textFieldParser)
                {
                    textFieldParser.TextFieldType = FieldType.Delimited;
                    textFieldParser.SetDelimiters(new string[1] { "," });
                    textFieldParser.HasFieldsEnclosedInQuotes = true;
                    while (!textFieldParser.EndOfData)
                    {
                        string[] fields = textFieldParser.ReadFields();
                        if (fields.Length > 12)
                        {
                            string[] firstFields = new string[12];
                            for (int index = 0; index < firstFields.Length; ++index)
                                firstFields[index] = fields[index];
                            fields = firstFields;
                        }
                        this._lstCADData.Add(fields);
                    }
                    isRead = true;
                }
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
            finally
            {
                textFieldParser?.Close();
            }
            return isRead;
        }

        /// <summary>
        /// Parses every file line into _dtFile, validates it through IsErrData, and copies rows of
        /// kind N/NN, S/SS and D/DD into the ネジ, 高強度 and 在来 tables. Rows are counted into _nNCount,
        /// _nSCount and _nDCount. A row that also went into the error table is still placed in its
        /// kind table here.
        /// </summary>
        private void PrepareCADData()
        {
            try
            {
                this._dtFile = new DataTable("datatable");
                this._dtError = new DataTable("datatable");
                this._dtNezi = new DataTable("datatable");
                this._dtKokyodo = new DataTable("datatable");
                this._dtZairai = new DataTable("datatable");
                this.InitTXTData(ref this._dtFile);
                this.InitTXTData(ref this._dtError);
                this.InitTXTData(ref this._dtNezi);
                this.InitTXTData(ref this._dtKokyodo);
                this.InitTXTData(ref this._dtZairai);
                for (int index = 0; index < this._lstCADData.Count; ++index)
                {
                    string[] fields = (string[])this._lstCADData[index];
                    DataRow fileRow = this._dtFile.NewRow();
                    fileRow["INDEX"] = index + 1;
                    for (int columnIndex = 0; columnIndex < fields.Length; ++columnIndex)
                    {
                        // Quotes are stripped. The diameter is padded to 3 digits and the shape
                        // code to 4, so both match the master keys. For example, "13" becomes
                        // "013" and "21" becomes "0021".
                        fileRow[columnIndex] = columnIndex == 1 ? BaseForm.PFunc.ObjectToString(fields[columnIndex].Replace("'", "")).PadLeft(3, '0') : (columnIndex == 4 ? BaseForm.PFunc.ObjectToString(fields[columnIndex].Replace("'", "")).PadLeft(4, '0') : BaseForm.PFunc.ObjectToString(fields[columnIndex].Replace("'", "")));
                        // Only the first 12 file fields (columns 0 to 11) are taken from the file.
                        if (columnIndex == 11)
                            break;
                    }
                    // Must run before the kind copy. It normalises count, cut length, dimensions
                    // and the remark in fileRow, and the copy reads them afterwards.
                    this.IsErrData(fileRow, fields.Length);
                    string filterExpression = string.Format("AM33001 = '{0}'", BaseForm.PFunc.ObjectToString(fileRow["KEIJOUCODE"]));
                    DataRow[] shapeRows = this._dsAM33KEIJ.Tables["AM33KEIJ"].Select(filterExpression);
                    DataRow[] material = this.GetMaterial(BaseForm.PFunc.ObjectToString(fileRow["HINSHU"]), BaseForm.PFunc.ObjectToString(fileRow["KEI"]));
                    switch (BaseForm.PFunc.ObjectToString(BaseForm.PFunc.ObjectToString(fileRow[0]).TrimEnd()))
                    {
                        case "N":
                            DataRow neziRow = this._dtNezi.NewRow();
                            neziRow["INDEX"] = index + 1;
                            neziRow[0] = this._strKIND_N;
                            // The count in column 3 is evaluated as an expression and truncated to
                            // an integer.
                            for (int columnIndex = 1; columnIndex < 12; ++columnIndex)
                                neziRow[columnIndex] = columnIndex == 3 ? BaseForm.PFunc.ObjectToString((int)this._kisnCalc.evaluate(BaseForm.PFunc.ObjectToString(fileRow[columnIndex]))) : BaseForm.PFunc.ObjectToString(fileRow[columnIndex]);
                            // Column 12 holds the material name and column 14 holds the processing
                            // method taken from the shape master AM33005.
                            neziRow[12] = BaseForm.PFunc.ObjectToString(material[0][1]);
                            neziRow[14] = BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33005"]);
                            this.SetData(neziRow, fileRow);
                            ++this._nNCount;
                            this._dtNezi.Rows.Add(neziRow);
                            break;
                        case "S":
                            DataRow kokyodoRow = this._dtKokyodo.NewRow();
                            kokyodoRow["INDEX"] = index + 1;
                            kokyodoRow[0] = this._strKIND_S;
                            for (int columnIndex = 1; columnIndex < 12; ++columnIndex)
                                kokyodoRow[columnIndex] = columnIndex == 3 ? BaseForm.PFunc.ObjectToString((int)this._kisnCalc.evaluate(BaseForm.PFunc.ObjectToString(fileRow[columnIndex]))) : BaseForm.PFunc.ObjectToString(fileRow[columnIndex]);
                            kokyodoRow[12] = BaseForm.PFunc.ObjectToString(material[0][1]);
                            kokyodoRow[14] = BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33005"]);
                            this.SetData(kokyodoRow, fileRow);
                            ++this._nSCount;
                            this._dtKokyodo.Rows.Add(kokyodoRow);
                            break;
                        case "D":
                            DataRow zairaiRow = this._dtZairai.NewRow();
                            zairaiRow["INDEX"] = index + 1;
                            zairaiRow[0] = this._strKIND_D;
                            for (int columnIndex = 1; columnIndex < 12; ++columnIndex)
                                zairaiRow[columnIndex] = columnIndex == 3 ? BaseForm.PFunc.ObjectToString((int)this._kisnCalc.evaluate(BaseForm.PFunc.ObjectToString(fileRow[columnIndex]))) : BaseForm.PFunc.ObjectToString(fileRow[columnIndex]);
                            zairaiRow[12] = BaseForm.PFunc.ObjectToString(material[0][1]);
                            zairaiRow[14] = BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33005"]);
                            this.SetData(zairaiRow, fileRow);
                            ++this._nDCount;
                            this._dtZairai.Rows.Add(zairaiRow);
                            break;
                        case "NN":
                            DataRow doubleNeziRow = this._dtNezi.NewRow();
                            doubleNeziRow["INDEX"] = index + 1;
                            doubleNeziRow[0] = this._strKIND_N;
                            for (int columnIndex = 1; columnIndex < 12; ++columnIndex)
                                doubleNeziRow[columnIndex] = columnIndex == 3 ? BaseForm.PFunc.ObjectToString((int)this._kisnCalc.evaluate(BaseForm.PFunc.ObjectToString(fileRow[columnIndex]))) : BaseForm.PFunc.ObjectToString(fileRow[columnIndex]);
                            // Double-letter kinds use the second material row for the diameter.
                            doubleNeziRow[12] = BaseForm.PFunc.ObjectToString(material[1][1]);
                            doubleNeziRow[14] = BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33005"]);
                            this.SetData(doubleNeziRow, fileRow);
                            ++this._nNCount;
                            this._dtNezi.Rows.Add(doubleNeziRow);
                            break;
                        case "SS":
                            DataRow doubleKokyodoRow = this._dtKokyodo.NewRow();
                            doubleKokyodoRow["INDEX"] = index + 1;
                            doubleKokyodoRow[0] = this._strKIND_S;
                            for (int columnIndex = 1; columnIndex < 12; ++columnIndex)
                                doubleKokyodoRow[columnIndex] = columnIndex == 3 ? BaseForm.PFunc.ObjectToString((int)this._kisnCalc.evaluate(BaseForm.PFunc.ObjectToString(fileRow[columnIndex]))) : BaseForm.PFunc.ObjectToString(fileRow[columnIndex]);
                            doubleKokyodoRow[12] = BaseForm.PFunc.ObjectToString(material[1][1]);
                            doubleKokyodoRow[14] = BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33005"]);
                            this.SetData(doubleKokyodoRow, fileRow);
                            ++this._nSCount;
                            this._dtKokyodo.Rows.Add(doubleKokyodoRow);
                            break;
                        case "DD":
                            DataRow doubleZairaiRow = this._dtZairai.NewRow();
                            doubleZairaiRow["INDEX"] = index + 1;
                            doubleZairaiRow[0] = this._strKIND_D;
                            for (int columnIndex = 1; columnIndex < 12; ++columnIndex)
                                doubleZairaiRow[columnIndex] = columnIndex == 3 ? BaseForm.PFunc.ObjectToString((int)this._kisnCalc.evaluate(BaseForm.PFunc.ObjectToString(fileRow[columnIndex]))) : BaseForm.PFunc.ObjectToString(fileRow[columnIndex]);
                            doubleZairaiRow[12] = BaseForm.PFunc.ObjectToString(material[1][1]);
                            doubleZairaiRow[14] = BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33005"]);
                            this.SetData(doubleZairaiRow, fileRow);
                            ++this._nDCount;
                            this._dtZairai.Rows.Add(doubleZairaiRow);
                            break;
                    }
                    this._dtFile.Rows.Add(fileRow);
                }
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
        }

        private void SetData(DataRow dr, DataRow dr2)
        {
            dr["BIKOU"] = dr2["BIKOU"];
            dr["HATARAKI7"] = dr2["HATARAKI7"];
            dr["HATARAKI8"] = dr2["HATARAKI8"];
            dr["HATARAKI9"] = dr2["HATARAKI9"];
            dr["HATARAKI10"] = dr2["HATARAKI10"];
            dr["HATARAKI11"] = dr2["HATARAKI11"];
            dr["HATARAKI12"] = dr2["HATARAKI12"];
            dr["HATARAKI13"] = dr2["HATARAKI13"];
            dr["HATARAKI14"] = dr2["HATARAKI14"];
            dr["HATARAKI15"] = dr2["HATARAKI15"];
            dr["HANTI"] = dr2["HANTI"];
        }

        /// <summary>
        /// Validates one parsed file row and copies it into the error table when any check fails.
        /// ERRORLIST collects codes: 1 shape, 2 kind, 3 material, 4 diameter, 5 cut length, 6
        /// count, 7 to 12 for dimensions 1 to 6 (column index+2) and 13 to 21 for dimensions 7 to
        /// 15. A code can appear more than once. The method also writes normalised values (count,
        /// cut length, dimensions, remark, HANTI) back into dr.
        /// </summary>
        private bool IsErrData(DataRow dr, int drLenght)
        {
            DataRow errorRow = this._dtError.NewRow();
            // At most 13 columns (0 to 12) are copied. Shorter rows leave the rest empty.
            for (int index = 0; index < drLenght; ++index)
            {
                errorRow[index] = BaseForm.PFunc.ObjectToString(dr[index]);
                if (index == 12)
                    break;
            }
            bool hasError = false;
            System.Collections.ArrayList errorCodes = new System.Collections.ArrayList();
            string filterExpression = "";
            try
            {
                // A row with fewer than five fields cannot hold a shape code and is always an
                // error.
                if (drLenght < 5)
                    hasError = true;
                if (!BaseForm.PFunc.IsInteger(BaseForm.PFunc.ObjectToString(errorRow["KEIJOUCODE"])))
                {
                    hasError = true;
                    errorCodes.Add(1);
                }
                if (this._dsAM33KEIJ != null && this._dsAM33KEIJ.Tables.Count > 0)
                {
                    // A shape code counts as known only if its AM33005 value is non-blank.
                    filterExpression = string.Format("AM33001 = '{0}' AND TRIM(AM33005) <> ''", BaseForm.PFunc.ObjectToString(errorRow["KEIJOUCODE"]));
                    if (this._dsAM33KEIJ.Tables["AM33KEIJ"].Select(filterExpression).Length == 0)
                    {
                        hasError = true;
                        errorCodes.Add(1);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
                hasError = true;
                errorCodes.Add(1);
            }
            try
            {
                if (!BaseForm.PFunc.IsInteger(BaseForm.PFunc.ObjectToString(errorRow["KEI"])))
                {
                    hasError = true;
                    errorCodes.Add(4);
                }
                if (this._dsAM32KEIM != null && this._dsAM32KEIM.Tables.Count > 0)
                {
                    filterExpression = string.Format("AM32001 = '{0}'", BaseForm.PFunc.ObjectToString(errorRow["KEI"]));
                    if (this._dsAM32KEIM.Tables["AM32KEIM"].Select(filterExpression).Length == 0)
                    {
                        hasError = true;
                        errorCodes.Add(4);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
                hasError = true;
                errorCodes.Add(4);
            }
            int pieceCount = 0;
            try
            {
                pieceCount = (int)this._kisnCalc.evaluate(BaseForm.PFunc.ObjectToString(errorRow["HONSU"]));
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
                pieceCount = 0;
            }
            // The count must evaluate to a whole number from 1 to 999999. An expression or text
            // that fails to evaluate counts as 0.
            if (pieceCount <= 0 || pieceCount > 999999)
            {
                hasError = true;
                errorCodes.Add(6);
            }
            else
                dr["HONSU"] = pieceCount;
            try
            {
                string kind = BaseForm.PFunc.ObjectToString(errorRow["HINSHU"]);
                switch (kind)
                {
                    case "N":
                    case "NN":
                    case "D":
                    case "DD":
                    case "S":
                    case "SS":
                        break;
                    // An empty kind also fails the material and diameter checks, because both
                    // depend on the kind.
                    case "":
                        errorCodes.Add(2);
                        errorCodes.Add(3);
                        errorCodes.Add(4);
                        hasError = true;
                        break;
                    default:
                        errorCodes.Add(2);
                        hasError = true;
                        break;
                }
                string kindCode = this.GetKindCode(BaseForm.PFunc.ObjectToString(errorRow["HINSHU"]));
                if (!BaseForm.PFunc.IsEmpty(kindCode))
                {
                    string sort = "AM43003";
                    filterExpression = string.Format("AM43002 = '{0}'", kindCode);
                    // Rows are sorted by diameter (AM43003) so that equal diameters are adjacent
                    // for the duplicate scan below.
                    DataRow[] siteMaterialRows = this._dsAM43GKYO.Tables["AM43GKYO"].Select(filterExpression, sort);
                    if (siteMaterialRows == null || siteMaterialRows.Length < 1)
                    {
                        errorCodes.Add(2);
                        errorCodes.Add(3);
                        errorCodes.Add(4);
                        hasError = true;
                    }
                    else if (BaseForm.PFunc.ObjectToString(errorRow["HINSHU"]).Length > 1)
                    {
                        string diameter = BaseForm.PFunc.ObjectToString(siteMaterialRows[0]["AM43003"]);
                        int sameDiameterCount = 1;
                        for (int index = 1; index < siteMaterialRows.Length; ++index)
                        {
                            if (diameter == BaseForm.PFunc.ObjectToString(siteMaterialRows[index]["AM43003"]))
                            {
                                ++sameDiameterCount;
                                if (sameDiameterCount > 1)
                                    break;
                            }
                            else
                            {
                                diameter = BaseForm.PFunc.ObjectToString(siteMaterialRows[index]["AM43003"]);
                                sameDiameterCount = 1;
                            }
                        }
                        if (sameDiameterCount <= 1)
                        {
                            errorCodes.Add(2);
                            errorCodes.Add(3);
                            errorCodes.Add(4);
                        }
                    }
                }
                DataRow[] material = this.GetMaterial(BaseForm.PFunc.ObjectToString(errorRow["HINSHU"]), BaseForm.PFunc.ObjectToString(errorRow["KEI"]));
                if (material.Length != 0 && BaseForm.PFunc.ObjectToInt(material[0][0]) > 0)
                {
                    // Double-letter kinds take their material from the second AM43GKYO row for the
                    // diameter, and single-letter kinds take it from the first. PrepareCADData
                    // uses the same rule.
                    if (kind == "NN" || kind == "DD" || kind == "SS")
                    {
                        if (material.Length > 1)
                            errorRow[12] = BaseForm.PFunc.ObjectToString(material[1][1]);
                        else
                        {
                            errorRow[12] = "";
                            errorCodes.Add(3);
                            errorCodes.Add(4);
                            hasError = true;
                        }
                    }
                    else
                        errorRow[12] = BaseForm.PFunc.ObjectToString(material[0][1]);
                }
                else
                {
                    errorRow[12] = "";
                    errorCodes.Add(3);
                    errorCodes.Add(4);
                    hasError = true;
                }
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
                hasError = true;
                errorCodes.Add(2);
                errorCodes.Add(3);
                errorCodes.Add(4);
            }
            try
            {
                string valueText = "";
                for (int index = 5; index <= 10; ++index)
                {
                    valueText = BaseForm.PFunc.ObjectToString(dr[index]);
                    if (!BaseForm.PFunc.IsEmpty(valueText))
                    {
                        if (!BaseForm.PFunc.IsInteger(valueText))
                        {
                            hasError = true;
                            errorCodes.Add(index + 2);
                        }
                        else if (BaseForm.PFunc.StringToInt(valueText, 0) < 0 || BaseForm.PFunc.StringToInt(valueText, 0) > 99999)
                        {
                            hasError = true;
                            errorCodes.Add(index + 2);
                        }
                    }
                }
                // HATARAKI7 may carry a dash-separated list instead of a single value. The parts
                // fill HATARAKI7 to HATARAKI15 in order. An empty part still uses up a slot. A
                // leading "Vnn" part sets HANTI. For example, "V5-100--200" gives HANTI=5, H7=100,
                // H8 empty and H9=200.
                string comment = BaseForm.PFunc.ObjectToString(errorRow["HATARAKI7"]);
                int slot = 0;
                bool allowTrailingRemark = false;
                if (!BaseForm.PFunc.IsEmpty(comment))
                {
                    string[] parts = comment.Split('-');
                    // A single integer stays as dimension 7. A single non-numeric text, or more
                    // than 11 parts, is treated entirely as a remark (BIKOU).
                    if (parts.Length > 11 || parts.Length == 1)
                    {
                        if (parts.Length == 1 && BaseForm.PFunc.IsInteger(parts[0]))
                        {
                            errorRow["BIKOU"] = "";
                            errorRow["HATARAKI7"] = parts[0];
                        }
                        else
                        {
                            errorRow["BIKOU"] = comment;
                            errorRow["HATARAKI7"] = "";
                        }
                    }
                    else
                    {
                        // Error codes for the split dimensions are 13 to 21, one per slot from
                        // HATARAKI7 to HATARAKI15.
                        int splitErrorCodeBase = 12;
                        bool hadErrorBeforeSplit = hasError;
                        errorRow["HATARAKI7"] = "";
                        for (int partIndex = 0; partIndex < parts.Length; ++partIndex)
                        {
                            valueText = parts[partIndex];
                            if (!BaseForm.PFunc.IsEmpty(valueText))
                            {
                                if (!BaseForm.PFunc.IsInteger(valueText))
                                {
                                    // The "V" prefix is accepted only in the first part, and only
                                    // with a value from 1 to 99.
                                    if (parts[partIndex].IndexOf("V") == 0 && partIndex == 0)
                                    {
                                        valueText = BaseForm.PFunc.SubString(parts[partIndex], 1, parts[partIndex].Length);
                                        if (BaseForm.PFunc.IsInteger(valueText) && BaseForm.PFunc.StringToInt(valueText, 0) > 0 && BaseForm.PFunc.StringToInt(valueText, 0) <= 99)
                                        {
                                            errorRow["HANTI"] = valueText;
                                            continue;
                                        }
                                        hasError = hadErrorBeforeSplit;
                                        // Falls back to keeping the whole text as a remark, which
                                        // also discards the per-slot errors 13 to 21.
                                        this.SetData(errorRow, comment, errorCodes);
                                        break;
                                    }
                                    if (partIndex == parts.Length - 1 & allowTrailingRemark)
                                    {
                                        errorRow["BIKOU"] = parts[partIndex];
                                        continue;
                                    }
                                    hasError = hadErrorBeforeSplit;
                                    this.SetData(errorRow, comment, errorCodes);
                                    break;
                                }
                                // More than nine numeric slots do not fit HATARAKI7 to HATARAKI15.
                                // In that case the whole text falls back to being a remark.
                                if (slot > 8)
                                {
                                    hasError = hadErrorBeforeSplit;
                                    this.SetData(errorRow, comment, errorCodes);
                                    break;
                                }
                                errorRow["HATARAKI" + (slot + 7)] = parts[partIndex];
                                if (BaseForm.PFunc.StringToInt(valueText, 0) < 0 || BaseForm.PFunc.StringToInt(valueText, 0) > 99999)
                                {
                                    hasError = true;
                                    errorCodes.Add(splitErrorCodeBase + slot + 1);
                                }
                                ++slot;
                            }
                            else
                                ++slot;
                        }
                    }
                }
                dr["BIKOU"] = errorRow["BIKOU"];
                dr["HATARAKI7"] = errorRow["HATARAKI7"];
                dr["HATARAKI8"] = errorRow["HATARAKI8"];
                dr["HATARAKI9"] = errorRow["HATARAKI9"];
                dr["HATARAKI10"] = errorRow["HATARAKI10"];
                dr["HATARAKI11"] = errorRow["HATARAKI11"];
                dr["HATARAKI12"] = errorRow["HATARAKI12"];
                dr["HATARAKI13"] = errorRow["HATARAKI13"];
                dr["HATARAKI14"] = errorRow["HATARAKI14"];
                dr["HATARAKI15"] = errorRow["HATARAKI15"];
                dr["HANTI"] = errorRow["HANTI"];
                // Bit 1 of _ncheck records that some row uses dimensions 7 to 15. InitForm uses it
                // to pre-tick the 働き box.
                if (BaseForm.PFunc.ObjectToInt(dr["HATARAKI7"]) > 0 || BaseForm.PFunc.ObjectToInt(dr["HATARAKI8"]) > 0 || BaseForm.PFunc.ObjectToInt(dr["HATARAKI9"]) > 0 || BaseForm.PFunc.ObjectToInt(dr["HATARAKI10"]) > 0 || BaseForm.PFunc.ObjectToInt(dr["HATARAKI11"]) > 0 || BaseForm.PFunc.ObjectToInt(dr["HATARAKI12"]) > 0 || BaseForm.PFunc.ObjectToInt(dr["HATARAKI13"]) > 0 || BaseForm.PFunc.ObjectToInt(dr["HATARAKI14"]) > 0 || BaseForm.PFunc.ObjectToInt(dr["HATARAKI15"]) > 0)
                    this._ncheck |= 1;
                // Bit 2 of _ncheck records that some row has a remark. InitForm uses it to
                // pre-tick the 備考 box.
                if (!BaseForm.PFunc.IsEmpty(BaseForm.PFunc.ObjectToString(dr["BIKOU"])))
                    this._ncheck |= 2;
                int cutLength = BaseForm.PFunc.ObjectToInt(errorRow["KIRISUN"]);
                filterExpression = string.Format("AM33001 = '{0}'", BaseForm.PFunc.ObjectToString(errorRow["KEIJOUCODE"]));
                DataRow[] shapeRows = this._dsAM33KEIJ.Tables["AM33KEIJ"].Select(filterExpression);
                if (shapeRows.Length != 0)
                {
                    bool kindMatchesShape = false;
                    string kindCode = this.GetKindCode(BaseForm.PFunc.ObjectToString(errorRow["HINSHU"]));
                    if (!BaseForm.PFunc.IsEmpty(kindCode))
                    {
                        if (kindCode == BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33006"]))
                            kindMatchesShape = true;
                        else if (kindCode == BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33089"]))
                            kindMatchesShape = true;
                        else if (kindCode == BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33090"]))
                            kindMatchesShape = true;
                        else
                            kindMatchesShape = false;
                    }
                    if (!kindMatchesShape && (!BaseForm.PFunc.IsEmpty(BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33006"])) || !BaseForm.PFunc.IsEmpty(BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33089"])) || !BaseForm.PFunc.IsEmpty(BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33090"]))) && !BaseForm.PFunc.IsEmpty(kindCode))
                    {
                        errorCodes.Add(1);
                        hasError = true;
                    }
                    for (int index = 5; index <= 11; ++index)
                    {
                        valueText = BaseForm.PFunc.ObjectToString(dr[index]);
                        if (!BaseForm.PFunc.IsEmpty(valueText))
                        {
                            if (!BaseForm.PFunc.IsInteger(valueText))
                            {
                                hasError = true;
                                errorCodes.Add(index + 2);
                            }
                            else if (BaseForm.PFunc.StringToInt(valueText, 0) < 0 || BaseForm.PFunc.StringToInt(valueText, 0) > 99999)
                            {
                                hasError = true;
                                errorCodes.Add(index + 2);
                            }
                        }
                    }
                    // Applies the option defaults from AM37KOPT for the 15 dimensions. The flag
                    // column for dimension n (n = index+1) is AM33 followed by the three-digit
                    // number index*4+13, giving AM33013, AM33017 and so on up to AM33069. Only
                    // dimensions that are still zero are filled.
                    for (int index = 0; index < 15; ++index)
                    {
                        string optionFlagColumn = string.Format("AM33{0:000}", index * 4 + 13);
                        if (BaseForm.PFunc.ObjectToString(shapeRows[0][optionFlagColumn]) == "1" && this._htAM37KOPTMst != null)
                        {
                            object optionEntry = this._htAM37KOPTMst[BaseForm.PFunc.ObjectToString(errorRow["KEIJOUCODE"]) + "-" + (index + 1)];
                            if (optionEntry != null)
                            {
                                DataRow optionRow = (DataRow)optionEntry;
                                // Dimensions 1 to 7 live in columns index+5. Dimensions 8 to 15
                                // live in columns index+10, because columns 12 to 16 sit between
                                // them.
                                if (index <= 6)
                                {
                                    // When AM37003 is 1, AM37004 is taken as a literal value.
                                    if (BaseForm.PFunc.ObjectToInt(optionRow["AM37003"]) == 1)
                                    {
                                        if (BaseForm.PFunc.ObjectToInt(dr[index + 5]) == 0)
                                            dr[index + 5] = BaseForm.PFunc.ObjectToString(optionRow["AM37004"]);
                                    }
                                    else if (BaseForm.PFunc.ObjectToInt(optionRow["AM37004"]) > 0 && BaseForm.PFunc.ObjectToInt(dr[index + 5]) == 0)
                                    {
                                        if (BaseForm.PFunc.ObjectToInt(optionRow["AM37004"]) <= 7)
                                            dr[index + 5] = dr[BaseForm.PFunc.ObjectToInt(optionRow["AM37004"]) + 4];
                                        else
                                            dr[index + 5] = dr[BaseForm.PFunc.ObjectToInt(optionRow["AM37004"]) + 9];
                                    }
                                }
                                else if (BaseForm.PFunc.ObjectToInt(optionRow["AM37003"]) == 1)
                                {
                                    if (BaseForm.PFunc.ObjectToInt(dr[index + 10]) == 0)
                                        dr[index + 10] = BaseForm.PFunc.ObjectToString(optionRow["AM37004"]);
                                }
                                else if (BaseForm.PFunc.ObjectToInt(optionRow["AM37004"]) > 0 && BaseForm.PFunc.ObjectToInt(dr[index + 10]) == 0)
                                {
                                    if (BaseForm.PFunc.ObjectToInt(optionRow["AM37004"]) > 7)
                                        dr[index + 10] = dr[BaseForm.PFunc.ObjectToInt(optionRow["AM37004"]) + 9];
                                    else
                                        dr[index + 10] = dr[BaseForm.PFunc.ObjectToInt(optionRow["AM37004"]) + 4];
                                }
                            }
                        }
                    }
                    valueText = BaseForm.PFunc.ObjectToString(errorRow["KIRISUN"]);
                    // An empty or "0" cut length is calculated from the shape formula. Otherwise
                    // it must be an integer.
                    if (!BaseForm.PFunc.IsEmpty(valueText) && valueText != "0")
                    {
                        if (!BaseForm.PFunc.IsInteger(valueText))
                        {
                            hasError = true;
                            errorCodes.Add(5);
                        }
                        else
                            cutLength = BaseForm.PFunc.StringToInt(valueText, 0);
                    }
                    else
                        cutLength = this.AutoCalcSize(dr);
                }
                // Cut lengths must fall between 1 and 13000. When no shape is found, the value
                // comes from ObjectToInt of the raw text.
                if (cutLength < 1 || cutLength > 13000)
                {
                    hasError = true;
                    errorCodes.Add(5);
                }
                else
                    dr["KIRISUN"] = cutLength;
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
                hasError = true;
                errorCodes.Add(1);
            }
            errorRow[13] = errorCodes;
            if (hasError)
            {
                errorRow["INDEX"] = dr["INDEX"];
                this._dtError.Rows.Add(errorRow);
            }
            return hasError;
        }

        /// <summary>
        /// Puts the raw comment back into BIKOU and clears HATARAKI7 to HATARAKI15. If a "Vnn"
        /// prefix was already taken into HANTI, only the text after the first dash is kept. For
        /// example, "V5-abc" gives BIKOU "abc".
        /// </summary>
        private void SetData(DataRow rowErr, string strComment, System.Collections.ArrayList listErr)
        {
            if (rowErr["HANTI"].ToString() != "")
                rowErr["BIKOU"] = strComment.Substring(strComment.IndexOf("-") + 1, strComment.Length - strComment.IndexOf("-") - 1);
            else
            {
                rowErr["BIKOU"] = strComment;
                rowErr["HANTI"] = "";
            }
            rowErr["HATARAKI7"] = "";
            rowErr["HATARAKI8"] = "";
            rowErr["HATARAKI9"] = "";
            rowErr["HATARAKI10"] = "";
            rowErr["HATARAKI11"] = "";
            rowErr["HATARAKI12"] = "";
            rowErr["HATARAKI13"] = "";
            rowErr["HATARAKI14"] = "";
            rowErr["HATARAKI15"] = "";
            int splitErrorCodeBase = 12;
            // Removes error codes 13 to 21, because the slots they referred to have just been
            // cleared.
            for (int index = 1; index <= 9; ++index)
                listErr.Remove(splitErrorCodeBase + index);
        }

        private bool SupportChk(string strKind, string strShapeCode) => true;

        private int AutoCalcSize(DataRow dr)
        {
            int cutLength = 0;
            string formula;
            if (this._dsAM33KEIJ.Tables["AM33KEIJ"].Rows.Count == 0)
                return cutLength;
            DataRow[] shapeRows = this._dsAM33KEIJ.Tables["AM33KEIJ"].Select(string.Format("AM33001 = '{0}'", BaseForm.PFunc.ObjectToString(dr[4]).PadLeft(4, '0')));
            if (shapeRows.Length != 0)
                formula = BaseForm.PFunc.ObjectToString(shapeRows[0]["AM33011"]).TrimEnd();
            else
                return cutLength;
            Hashtable dimensionBySymbol = new Hashtable();
            // The first seven symbols map to columns index+5, which are HATARAKI1 to HATARAKI7.
            for (int index = 0; index < 7; ++index)
                dimensionBySymbol.Add(this._strCalCount[index], dr[index + 5]);
            // The remaining eight symbols skip the MATERIAL to KakouMethod columns (12 to 16), so
            // index+10 lands on HATARAKI8 to HATARAKI15.
            for (int index = 7; index < 15; ++index)
                dimensionBySymbol.Add(this._strCalCount[index], dr[index + 5 + 5]);
            bool allDimensionsSet = true;
            string symbol = "";
            string expression = formula;
            // Only the first 64 characters of the formula are scanned. Symbols past that point
            // stay in the expression unreplaced.
            for (int index = 0; index < 64; ++index)
            {
                symbol = BaseForm.PFunc.SubString(formula, index, 1);
                object dimension = dimensionBySymbol[symbol];
                if (dimension != null)
                {
                    int dimensionValue = BaseForm.PFunc.ObjectToInt(dimension);
                    // A referenced dimension that is zero or empty stops the calculation. The
                    // method then returns 0, and the caller reports that as a cut length error
                    // (code 5).
                    if (dimensionValue == 0)
                    {
                        allDimensionsSet = false;
                        break;
                    }
                    expression = expression.Replace(symbol, dimensionValue.ToString());
                }
            }
            if (allDimensionsSet)
                cutLength = this.StrCalc(expression, BaseForm.PFunc.ObjectToString(dr["KEIJOUCODE"]), BaseForm.PFunc.ObjectToString(dr["KEI"]), BaseForm.PFunc.ObjectToString(dr["HINSHU"]));
            return cutLength;
        }

        /// <summary>
        /// Evaluates the substituted formula and adds the allowance from AM34KYOC. The lookup key
        /// is shape-diameter-kind. If that key is absent, the generic kind "000" is tried for the
        /// same shape and diameter. If neither exists, no allowance is added.
        /// </summary>
        private int StrCalc(string strExpress, string KeijyouCD, string KeiCD, string strHinsyuCD)
        {
            int cutLength = 0;
            try
            {
                if (!BaseForm.PFunc.IsEmpty(strExpress.Trim()))
                {
                    string kindCode = "";
                    if (strHinsyuCD == "N" || strHinsyuCD == "NN")
                        kindCode = this._strKIND_N;
                    else if (strHinsyuCD == "D" || strHinsyuCD == "DD")
                        kindCode = this._strKIND_D;
                    else if (strHinsyuCD == "S" || strHinsyuCD == "SS")
                        kindCode = this._strKIND_S;
                    cutLength = (int)new VELMEDOR.NCFrameWork.CalculateExpression().evaluate(strExpress);
                    if (this._htYotyouMst != null)
                    {
                        string key = string.Format("{0}-{1}-{2}", KeijyouCD, KeiCD, kindCode);
                        object allowance = this._htYotyouMst[key];
                        if (allowance != null)
                        {
                            cutLength += BaseForm.PFunc.ObjectToInt(allowance);
                        }
                        else
                        {
                            string genericKey = string.Format("{0}-{1}-{2}", KeijyouCD, KeiCD, "000");
                            object genericAllowance = this._htYotyouMst[genericKey];
                            if (genericAllowance != null)
                                cutLength += BaseForm.PFunc.ObjectToInt(genericAllowance);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An expression that cannot be evaluated shows a message and yields 0, which the
                // caller then treats as an out-of-range cut length.
                VELMEDOR.NCFrameWork.ErrorMessage errorMessage = new VELMEDOR.NCFrameWork.ErrorMessage("CM00176");
                MessageBox.Show(errorMessage.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                BaseForm.Log.WriteExceptionLog(ex);
            }
            return cutLength;
        }

        /// <summary>
        /// Looks up the site material rows for a kind and diameter. An unknown kind uses "999", so
        /// it matches only a row registered under that code.
        /// </summary>
        private DataRow[] GetMaterial(string strKind, string strKei)
        {
            string keyCode;
            switch (strKind)
            {
                case "N":
                case "NN":
                    keyCode = this._strKIND_N;
                    break;
                case "D":
                case "DD":
                    keyCode = this._strKIND_D;
                    break;
                case "S":
                case "SS":
                    keyCode = this._strKIND_S;
                    break;
                default:
                    keyCode = "999";
                    break;
            }
            string filterExpression = string.Format("AM43002 = '{0}' AND AM43003 = '{1}'", keyCode, strKei);
            return this._dsAM43GKYO.Tables["AM43GKYO"].Select(filterExpression);
        }

        /// <summary>
        /// Splits the rows of one kind into processing-method tables by PROCESSINGMETHOD, keeping
        /// file order through INDEX. Codes Z, S and ZS all go to the 在来・精密 group. Each later group
        /// is built only while some rows remain unassigned. Groups that are skipped keep the counts
        /// InitCount left at 0.
        /// </summary>
        private void GroupSetting(string strKind)
        {
            this._dtZairaiPrecision = new DataTable("ZairaiPrecision");
            this._dtWeld = new DataTable("Weld");
            this._dtTHead = new DataTable("THead");
            this._dtDB = new DataTable("DB");
            this._dtEG = new DataTable("EG");
            this._dtFRIP = new DataTable("FRIP");
            this.InitTXTData(ref this._dtZairaiPrecision);
            this.InitTXTData(ref this._dtWeld);
            this.InitTXTData(ref this._dtTHead);
            this.InitTXTData(ref this._dtDB);
            this.InitTXTData(ref this._dtEG);
            this.InitTXTData(ref this._dtFRIP);
            string sort = "INDEX";
            // Only one of the three kind codes is handled. Any other value leaves all groups
            // empty.
            if (strKind == this._strKIND_D)
            {
                DataRow[] zairaiPrecisionRows = this._dtZairai.Select("PROCESSINGMETHOD = 'Z' OR PROCESSINGMETHOD = 'S' OR PROCESSINGMETHOD = 'ZS'", sort);
                for (int index = 0; index < zairaiPrecisionRows.Length; ++index)
                {
                    DataRow row = this._dtZairaiPrecision.NewRow();
                    // Copies by column position, which relies on every table being built by
                    // InitTXTData with the same layout.
                    for (int columnIndex = 0; columnIndex < this._dtZairai.Columns.Count; ++columnIndex)
                        row[columnIndex] = zairaiPrecisionRows[index][columnIndex];
                    this._dtZairaiPrecision.Rows.Add(row);
                }
                this._nZairaiPrecisionCount = this._dtZairaiPrecision.Rows.Count;
                if (this._nDCount <= this._nZairaiPrecisionCount)
                    return;
                DataRow[] weldRows = this._dtZairai.Select("PROCESSINGMETHOD = 'Y'", sort);
                for (int index = 0; index < weldRows.Length; ++index)
                {
                    DataRow row = this._dtWeld.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtZairai.Columns.Count; ++columnIndex)
                        row[columnIndex] = weldRows[index][columnIndex];
                    this._dtWeld.Rows.Add(row);
                }
                this._nWeldCount = this._dtWeld.Rows.Count;
                if (this._nDCount <= this._nZairaiPrecisionCount + this._nWeldCount)
                    return;
                DataRow[] tHeadRows = this._dtZairai.Select("PROCESSINGMETHOD = 'T'", sort);
                for (int index = 0; index < tHeadRows.Length; ++index)
                {
                    DataRow row = this._dtTHead.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtZairai.Columns.Count; ++columnIndex)
                        row[columnIndex] = tHeadRows[index][columnIndex];
                    this._dtTHead.Rows.Add(row);
                }
                this._nTHeadCount = this._dtTHead.Rows.Count;
                if (this._nDCount <= this._nZairaiPrecisionCount + this._nWeldCount + this._nTHeadCount)
                    return;
                DataRow[] dbRows = this._dtZairai.Select("PROCESSINGMETHOD = 'D'", sort);
                for (int index = 0; index < dbRows.Length; ++index)
                {
                    DataRow row = this._dtDB.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtZairai.Columns.Count; ++columnIndex)
                        row[columnIndex] = dbRows[index][columnIndex];
                    this._dtDB.Rows.Add(row);
                }
                this._nDBCount = this._dtDB.Rows.Count;
                if (this._nDCount <= this._nZairaiPrecisionCount + this._nWeldCount + this._nTHeadCount + this._nDBCount)
                    return;
                DataRow[] egRows = this._dtZairai.Select("PROCESSINGMETHOD = 'E'", sort);
                for (int index = 0; index < egRows.Length; ++index)
                {
                    DataRow row = this._dtEG.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtZairai.Columns.Count; ++columnIndex)
                        row[columnIndex] = egRows[index][columnIndex];
                    this._dtEG.Rows.Add(row);
                }
                this._nEGCount = this._dtEG.Rows.Count;
                if (this._nDCount <= this._nZairaiPrecisionCount + this._nWeldCount + this._nTHeadCount + this._nDBCount + this._nEGCount)
                    return;
                DataRow[] fripRows = this._dtZairai.Select("PROCESSINGMETHOD = 'F'", sort);
                for (int index = 0; index < fripRows.Length; ++index)
                {
                    DataRow row = this._dtFRIP.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtZairai.Columns.Count; ++columnIndex)
                        row[columnIndex] = fripRows[index][columnIndex];
                    this._dtFRIP.Rows.Add(row);
                }
                this._nFRIPCount = this._dtFRIP.Rows.Count;
            }
            else if (strKind == this._strKIND_N)
            {
                DataRow[] zairaiPrecisionRows = this._dtNezi.Select("PROCESSINGMETHOD = 'Z' OR PROCESSINGMETHOD = 'S' OR PROCESSINGMETHOD = 'ZS'", sort);
                for (int index = 0; index < zairaiPrecisionRows.Length; ++index)
                {
                    DataRow row = this._dtZairaiPrecision.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtNezi.Columns.Count; ++columnIndex)
                        row[columnIndex] = zairaiPrecisionRows[index][columnIndex];
                    this._dtZairaiPrecision.Rows.Add(row);
                }
                this._nZairaiPrecisionCount = this._dtZairaiPrecision.Rows.Count;
                if (this._nNCount <= this._nZairaiPrecisionCount)
                    return;
                DataRow[] weldRows = this._dtNezi.Select("PROCESSINGMETHOD = 'Y'", sort);
                for (int index = 0; index < weldRows.Length; ++index)
                {
                    DataRow row = this._dtWeld.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtNezi.Columns.Count; ++columnIndex)
                        row[columnIndex] = weldRows[index][columnIndex];
                    this._dtWeld.Rows.Add(row);
                }
                this._nWeldCount = this._dtWeld.Rows.Count;
                if (this._nNCount <= this._nZairaiPrecisionCount + this._nWeldCount)
                    return;
                DataRow[] tHeadRows = this._dtNezi.Select("PROCESSINGMETHOD = 'T'", sort);
                for (int index = 0; index < tHeadRows.Length; ++index)
                {
                    DataRow row = this._dtTHead.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtNezi.Columns.Count; ++columnIndex)
                        row[columnIndex] = tHeadRows[index][columnIndex];
                    this._dtTHead.Rows.Add(row);
                }
                this._nTHeadCount = this._dtTHead.Rows.Count;
                if (this._nNCount <= this._nZairaiPrecisionCount + this._nWeldCount + this._nTHeadCount)
                    return;
                DataRow[] dbRows = this._dtNezi.Select("PROCESSINGMETHOD = 'D'", sort);
                for (int index = 0; index < dbRows.Length; ++index)
                {
                    DataRow row = this._dtDB.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtNezi.Columns.Count; ++columnIndex)
                        row[columnIndex] = dbRows[index][columnIndex];
                    this._dtDB.Rows.Add(row);
                }
                this._nDBCount = this._dtDB.Rows.Count;
                if (this._nNCount <= this._nZairaiPrecisionCount + this._nWeldCount + this._nTHeadCount + this._nDBCount)
                    return;
                DataRow[] egRows = this._dtNezi.Select("PROCESSINGMETHOD = 'E'", sort);
                for (int index = 0; index < egRows.Length; ++index)
                {
                    DataRow row = this._dtEG.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtNezi.Columns.Count; ++columnIndex)
                        row[columnIndex] = egRows[index][columnIndex];
                    this._dtEG.Rows.Add(row);
                }
                this._nEGCount = this._dtEG.Rows.Count;
                if (this._nNCount <= this._nZairaiPrecisionCount + this._nWeldCount + this._nTHeadCount + this._nDBCount + this._nEGCount)
                    return;
                DataRow[] fripRows = this._dtNezi.Select("PROCESSINGMETHOD = 'F'", sort);
                for (int index = 0; index < fripRows.Length; ++index)
                {
                    DataRow row = this._dtFRIP.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtNezi.Columns.Count; ++columnIndex)
                        row[columnIndex] = fripRows[index][columnIndex];
                    this._dtFRIP.Rows.Add(row);
                }
                this._nFRIPCount = this._dtFRIP.Rows.Count;
            }
            else
            {
                if (!(strKind == this._strKIND_S))
                    return;
                DataRow[] zairaiPrecisionRows = this._dtKokyodo.Select("PROCESSINGMETHOD = 'Z' OR PROCESSINGMETHOD = 'S' OR PROCESSINGMETHOD = 'ZS'", sort);
                for (int index = 0; index < zairaiPrecisionRows.Length; ++index)
                {
                    DataRow row = this._dtZairaiPrecision.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtKokyodo.Columns.Count; ++columnIndex)
                        row[columnIndex] = zairaiPrecisionRows[index][columnIndex];
                    this._dtZairaiPrecision.Rows.Add(row);
                }
                this._nZairaiPrecisionCount = this._dtZairaiPrecision.Rows.Count;
                if (this._nSCount <= this._nZairaiPrecisionCount)
                    return;
                DataRow[] weldRows = this._dtKokyodo.Select("PROCESSINGMETHOD = 'Y'", sort);
                for (int index = 0; index < weldRows.Length; ++index)
                {
                    DataRow row = this._dtWeld.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtKokyodo.Columns.Count; ++columnIndex)
                        row[columnIndex] = weldRows[index][columnIndex];
                    this._dtWeld.Rows.Add(row);
                }
                this._nWeldCount = this._dtWeld.Rows.Count;
                if (this._nSCount <= this._nZairaiPrecisionCount + this._nWeldCount)
                    return;
                DataRow[] tHeadRows = this._dtKokyodo.Select("PROCESSINGMETHOD = 'T'", sort);
                for (int index = 0; index < tHeadRows.Length; ++index)
                {
                    DataRow row = this._dtTHead.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtKokyodo.Columns.Count; ++columnIndex)
                        row[columnIndex] = tHeadRows[index][columnIndex];
                    this._dtTHead.Rows.Add(row);
                }
                this._nTHeadCount = this._dtTHead.Rows.Count;
                if (this._nSCount <= this._nZairaiPrecisionCount + this._nWeldCount + this._nTHeadCount)
                    return;
                DataRow[] dbRows = this._dtKokyodo.Select("PROCESSINGMETHOD = 'D'", sort);
                for (int index = 0; index < dbRows.Length; ++index)
                {
                    DataRow row = this._dtDB.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtKokyodo.Columns.Count; ++columnIndex)
                        row[columnIndex] = dbRows[index][columnIndex];
                    this._dtDB.Rows.Add(row);
                }
                this._nDBCount = this._dtDB.Rows.Count;
                if (this._nSCount <= this._nZairaiPrecisionCount + this._nWeldCount + this._nTHeadCount + this._nDBCount)
                    return;
                DataRow[] egRows = this._dtKokyodo.Select("PROCESSINGMETHOD = 'E'", sort);
                for (int index = 0; index < egRows.Length; ++index)
                {
                    DataRow row = this._dtEG.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtKokyodo.Columns.Count; ++columnIndex)
                        row[columnIndex] = egRows[index][columnIndex];
                    this._dtEG.Rows.Add(row);
                }
                this._nEGCount = this._dtEG.Rows.Count;
                if (this._nSCount <= this._nZairaiPrecisionCount + this._nWeldCount + this._nTHeadCount + this._nDBCount + this._nEGCount)
                    return;
                DataRow[] fripRows = this._dtKokyodo.Select("PROCESSINGMETHOD = 'F'", sort);
                for (int index = 0; index < fripRows.Length; ++index)
                {
                    DataRow row = this._dtFRIP.NewRow();
                    for (int columnIndex = 0; columnIndex < this._dtKokyodo.Columns.Count; ++columnIndex)
                        row[columnIndex] = fripRows[index][columnIndex];
                    this._dtFRIP.Rows.Add(row);
                }
                this._nFRIPCount = this._dtFRIP.Rows.Count;
            }
        }

        /// <summary>
        /// Maps N/NN, D/DD and S/SS to the master kind codes. Anything else gives an empty string,
        /// which callers treat as "no kind".
        /// </summary>
        private string GetKindCode(string strKind)
        {
            string kindCode = "";
            if (strKind == "N" || strKind == "NN")
                kindCode = this._strKIND_N;
            else if (strKind == "D" || strKind == "DD")
                kindCode = this._strKIND_D;
            else if (strKind == "S" || strKind == "SS")
                kindCode = this._strKIND_S;
            return kindCode;
        }

        /// <summary>
        /// Clears the method-group counts so that a group not rebuilt by GroupSetting shows 0.
        /// </summary>
        private void InitCount()
        {
            this._nZairaiPrecisionCount = 0;
            this._nWeldCount = 0;
            this._nTHeadCount = 0;
            this._nDBCount = 0;
            this._nEGCount = 0;
            this._nFRIPCount = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCM00279 = new Label();
            this.lblCM00278 = new Label();
            this.grpData7 = new GroupBox();
            this.chkCommentSyori = new CheckBox();
            this.chkHIK = new CheckBox();
            this.pnlComment = new Panel();
            this.rbMarking = new RadioButton();
            this.rbComment = new RadioButton();
            this.lblWarnning = new Label();
            this.grpProcessingMethod = new GroupBox();
            this.rbEG = new RadioButton();
            this.rbDB = new RadioButton();
            this.rbTHead = new RadioButton();
            this.rbWeld = new RadioButton();
            this.rbZairaiPrecision = new RadioButton();
            this.btnClose = new Button();
            this.btnRead = new Button();
            this.rbKokyodo = new RadioButton();
            this.rbError = new RadioButton();
            this.rbNezi = new RadioButton();
            this.rbZairai = new RadioButton();
            this.rbFRIP = new RadioButton();
            this.grpData7.SuspendLayout();
            this.pnlComment.SuspendLayout();
            this.grpProcessingMethod.SuspendLayout();
            this.SuspendLayout();
            this.lblCM00279.AutoSize = true;
            this.lblCM00279.ForeColor = System.Drawing.Color.Red;
            this.lblCM00279.Location = new System.Drawing.Point(22, 319);
            this.lblCM00279.Name = "lblCM00279";
            this.lblCM00279.Size = new System.Drawing.Size(233, 12);
            this.lblCM00279.TabIndex = 106;
            this.lblCM00279.Text = "取込み忘れのないようにご注意ください。";
            this.lblCM00278.AutoSize = true;
            this.lblCM00278.ForeColor = System.Drawing.Color.Red;
            this.lblCM00278.Location = new System.Drawing.Point(22, 304);
            this.lblCM00278.Name = "lblCM00278";
            this.lblCM00278.Size = new System.Drawing.Size(329, 12);
            this.lblCM00278.TabIndex = 106;
            this.lblCM00278.Text = "集計したデータには、複数の品種・加工方法が存在します。";
            this.grpData7.Controls.Add(this.chkCommentSyori);
            this.grpData7.Controls.Add(this.chkHIK);
            this.grpData7.Controls.Add(this.pnlComment);
            this.grpData7.Location = new System.Drawing.Point(34, 193);
            this.grpData7.Name = "grpData7";
            this.grpData7.Size = new System.Drawing.Size(290, 103);
            this.grpData7.TabIndex = 60;
            this.grpData7.TabStop = false;
            this.grpData7.Text = "データ7";
            this.chkCommentSyori.AutoSize = true;
            this.chkCommentSyori.Enabled = false;
            this.chkCommentSyori.Location = new System.Drawing.Point(27, 40);
            this.chkCommentSyori.Name = "chkCommentSyori";
            this.chkCommentSyori.Size = new System.Drawing.Size(108, 16);
            this.chkCommentSyori.TabIndex = 20;
            this.chkCommentSyori.Text = "備考を処理する";
            this.chkCommentSyori.UseVisualStyleBackColor = true;
            this.chkCommentSyori.CheckedChanged += new EventHandler(this.rbCommentSyori_CheckedChanged);
            this.chkHIK.AutoSize = true;
            this.chkHIK.Enabled = false;
            this.chkHIK.Location = new System.Drawing.Point(27, 18);
            this.chkHIK.Name = "chkHIK";
            this.chkHIK.Size = new System.Drawing.Size(48, 16);
            this.chkHIK.TabIndex = 10;
            this.chkHIK.Text = "働き";
            this.chkHIK.UseVisualStyleBackColor = true;
            this.pnlComment.Controls.Add(this.rbMarking);
            this.pnlComment.Controls.Add(this.rbComment);
            this.pnlComment.Enabled = false;
            this.pnlComment.Location = new System.Drawing.Point(50, 65);
            this.pnlComment.Name = "pnlComment";
            this.pnlComment.Size = new System.Drawing.Size(221, 22);
            this.pnlComment.TabIndex = 40;
            this.rbMarking.AutoSize = true;
            this.rbMarking.Location = new System.Drawing.Point(110, 4);
            this.rbMarking.Name = "rbMarking";
            this.rbMarking.Size = new System.Drawing.Size(107, 16);
            this.rbMarking.TabIndex = 20;
            this.rbMarking.Text = "マーキング備考";
            this.rbMarking.UseVisualStyleBackColor = true;
            this.rbComment.AutoSize = true;
            this.rbComment.Checked = true;
            this.rbComment.Location = new System.Drawing.Point(3, 4);
            this.rbComment.Name = "rbComment";
            this.rbComment.Size = new System.Drawing.Size(47, 16);
            this.rbComment.TabIndex = 10;
            this.rbComment.TabStop = true;
            this.rbComment.Text = "備考";
            this.rbComment.UseVisualStyleBackColor = true;
            this.lblWarnning.AutoSize = true;
            this.lblWarnning.ForeColor = System.Drawing.Color.Red;
            this.lblWarnning.Location = new System.Drawing.Point(16, 12);
            this.lblWarnning.Name = "lblWarnning";
            this.lblWarnning.Size = new System.Drawing.Size(0, 12);
            this.lblWarnning.TabIndex = 105;
            this.grpProcessingMethod.Controls.Add(this.rbFRIP);
            this.grpProcessingMethod.Controls.Add(this.rbEG);
            this.grpProcessingMethod.Controls.Add(this.rbDB);
            this.grpProcessingMethod.Controls.Add(this.rbTHead);
            this.grpProcessingMethod.Controls.Add(this.rbWeld);
            this.grpProcessingMethod.Controls.Add(this.rbZairaiPrecision);
            this.grpProcessingMethod.Location = new System.Drawing.Point(153, 12);
            this.grpProcessingMethod.Name = "grpProcessingMethod";
            this.grpProcessingMethod.Size = new System.Drawing.Size(166, 175);
            this.grpProcessingMethod.TabIndex = 50;
            this.grpProcessingMethod.TabStop = false;
            this.grpProcessingMethod.Text = "在来";
            this.rbEG.AutoSize = true;
            this.rbEG.Enabled = false;
            this.rbEG.Location = new System.Drawing.Point(24, 122);
            this.rbEG.Name = "rbEG";
            this.rbEG.Size = new System.Drawing.Size(101, 16);
            this.rbEG.TabIndex = 41;
            this.rbEG.Text = "EG定着板(0件)";
            this.rbEG.UseVisualStyleBackColor = true;
            this.rbDB.AutoSize = true;
            this.rbDB.Enabled = false;
            this.rbDB.Location = new System.Drawing.Point(24, 96);
            this.rbDB.Name = "rbDB";
            this.rbDB.Size = new System.Drawing.Size(101, 16);
            this.rbDB.TabIndex = 40;
            this.rbDB.Text = "DBヘッド(0件)";
            this.rbDB.UseVisualStyleBackColor = true;
            this.rbTHead.AutoSize = true;
            this.rbTHead.Enabled = false;
            this.rbTHead.Location = new System.Drawing.Point(24, 70);
            this.rbTHead.Name = "rbTHead";
            this.rbTHead.Size = new System.Drawing.Size(95, 16);
            this.rbTHead.TabIndex = 30;
            this.rbTHead.Text = "Tヘッド(0件)";
            this.rbTHead.UseVisualStyleBackColor = true;
            this.rbWeld.AutoSize = true;
            this.rbWeld.Enabled = false;
            this.rbWeld.Location = new System.Drawing.Point(24, 44);
            this.rbWeld.Name = "rbWeld";
            this.rbWeld.Size = new System.Drawing.Size(77, 16);
            this.rbWeld.TabIndex = 20;
            this.rbWeld.Text = "溶接(0件)";
            this.rbWeld.UseVisualStyleBackColor = true;
            this.rbZairaiPrecision.AutoSize = true;
            this.rbZairaiPrecision.Enabled = false;
            this.rbZairaiPrecision.Location = new System.Drawing.Point(24, 18);
            this.rbZairaiPrecision.Name = "rbZairaiPrecision";
            this.rbZairaiPrecision.Size = new System.Drawing.Size(113, 16);
            this.rbZairaiPrecision.TabIndex = 10;
            this.rbZairaiPrecision.Text = "在来・精密(0件)";
            this.rbZairaiPrecision.UseVisualStyleBackColor = true;
            this.btnClose.Location = new System.Drawing.Point(280, 340);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 90;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnRead.Location = new System.Drawing.Point(199, 340);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 80;
            this.btnRead.Text = "取込(&O)";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            this.rbKokyodo.AutoSize = true;
            this.rbKokyodo.Enabled = false;
            this.rbKokyodo.Location = new System.Drawing.Point(34, 96);
            this.rbKokyodo.Name = "rbKokyodo";
            this.rbKokyodo.Size = new System.Drawing.Size(89, 16);
            this.rbKokyodo.TabIndex = 30;
            this.rbKokyodo.Text = "高強度(0件)";
            this.rbKokyodo.UseVisualStyleBackColor = true;
            this.rbKokyodo.CheckedChanged += new EventHandler(this.rdoKokyodo_CheckedChanged);
            this.rbError.AutoSize = true;
            this.rbError.Enabled = false;
            this.rbError.Location = new System.Drawing.Point(34, 126);
            this.rbError.Name = "rbError";
            this.rbError.Size = new System.Drawing.Size(89, 16);
            this.rbError.TabIndex = 40;
            this.rbError.Text = "エラー(0件)";
            this.rbError.UseVisualStyleBackColor = true;
            this.rbError.Visible = false;
            this.rbError.CheckedChanged += new EventHandler(this.rdoError_CheckedChanged);
            this.rbNezi.AutoSize = true;
            this.rbNezi.Location = new System.Drawing.Point(34, 66);
            this.rbNezi.Name = "rbNezi";
            this.rbNezi.Size = new System.Drawing.Size(77, 16);
            this.rbNezi.TabIndex = 20;
            this.rbNezi.Text = "ネジ(0件)";
            this.rbNezi.UseVisualStyleBackColor = true;
            this.rbNezi.CheckedChanged += new EventHandler(this.rdoNezi_CheckedChanged);
            this.rbZairai.AutoSize = true;
            this.rbZairai.Location = new System.Drawing.Point(34, 36);
            this.rbZairai.Name = "rbZairai";
            this.rbZairai.Size = new System.Drawing.Size(77, 16);
            this.rbZairai.TabIndex = 10;
            this.rbZairai.Text = "在来(0件)";
            this.rbZairai.UseVisualStyleBackColor = true;
            this.rbZairai.CheckedChanged += new EventHandler(this.rdoZairai_CheckedChanged);
            this.rbFRIP.AutoSize = true;
            this.rbFRIP.Enabled = false;
            this.rbFRIP.Location = new System.Drawing.Point(24, 148);
            this.rbFRIP.Name = "rbFRIP";
            this.rbFRIP.Size = new System.Drawing.Size(77, 16);
            this.rbFRIP.TabIndex = 42;
            this.rbFRIP.Text = "FRIP(0件)";
            this.rbFRIP.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 373);
            this.Controls.Add(this.lblCM00279);
            this.Controls.Add(this.lblCM00278);
            this.Controls.Add(this.grpData7);
            this.Controls.Add(this.lblWarnning);
            this.Controls.Add(this.grpProcessingMethod);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.rbKokyodo);
            this.Controls.Add(this.rbError);
            this.Controls.Add(this.rbNezi);
            this.Controls.Add(this.rbZairai);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(PLoadCADData);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CAD情報取込";
            this.Load += new EventHandler(this.PLoadCADData_Load);
            this.grpData7.ResumeLayout(false);
            this.grpData7.PerformLayout();
            this.pnlComment.ResumeLayout(false);
            this.pnlComment.PerformLayout();
            this.grpProcessingMethod.ResumeLayout(false);
            this.grpProcessingMethod.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
