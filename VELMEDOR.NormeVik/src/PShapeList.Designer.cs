using System;
using System.Net.NetworkInformation;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    public partial class PShapeList : BaseForm
    {
        public bool EditLabel
        {
            get { return _editLabel; }
            set
            {
                _editLabel = value;
                this.btnOK.Visible = !value;
            }
        }
        public string KeijyouCD 
        {
            get { return _keijyouCD; }
            set { _keijyouCD = value; }
        }

        private string _keijyouCD = "";
        private int _nCurrentPage = 1;
        private int _nPageCount = 1;

        private System.Data.DataTable _dtKeijyou = null;
        private bool _bControlKey = false;
        private bool _bShiftKey = false;

        private SortedList<string, string> _lstLabels = new SortedList<string, string>();
        private string _strHinsyuCD = "";
        private string _strKakouMethod = "";
        private bool _bLoading = true;
        private bool _editLabel = false;
        private DataTable _diff = new DataTable();
        private string _comeFrom = "";
        private C1.Win.C1FlexGrid.CellStyle _cs;
        private Color _grayTransparentCol;
        private float _alphaMultiplier = 0.7f; // 0=>0%, 0.5=>50%, 1=>100%

        private const int MAX_COL = 5;
        private const int MAX_ROW = 8;
        private const int PAGE_IMAGES = 40;

        public PShapeList(string strKeijyouCD, string strHinsyuCD, string strKakouMethod, string comeFrom = "")
        {
            InitializeComponent();
            this._keijyouCD = strKeijyouCD;
            this._strHinsyuCD = strHinsyuCD;
            this._strKakouMethod = strKakouMethod;
            this._comeFrom = comeFrom;
        }
        private void PShapeList_Load(object sender, EventArgs e)
        {
            try
            {
                this._grayTransparentCol = Color.FromArgb((int)(255 * _alphaMultiplier), 105, 105, 105); // gray, semi-transparent
                _cs = this.fgdShapeList.Styles.Add("style");
                _cs.BackColor = _grayTransparentCol;
                DisplayLabels(true);
                this.fgdShapeList.Cols.Count = MAX_COL;
                this.fgdShapeList.Rows.Count = MAX_ROW;
                this.fgdShapeList.Rows.DefaultSize = 70;
                GetKeijyouList();
                DisplayKeijyou();
                this._bLoading = false;
            }
            catch (Exception Err)
            {
                Log.WriteExceptionLog(Err);
            }
            finally
            {
            }
        }
        private void cboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this._bLoading == false)
                {
                    GetKeijyouList();
                    DisplayKeijyou();
                }
            }
            catch (Exception Err)
            {
                Log.WriteExceptionLog(Err);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        private void btnAddLabel_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                using (PShapeLabelAdd pForm = new PShapeLabelAdd(this._lstLabels))
                {
                    if (DialogResult.OK == pForm.ShowDialog(this))
                    {
                        this._bLoading = true;
                        this._lstLabels = pForm.Labels;

                        string strFilter1 = this.cboFilter1.Text;
                        string strFilter2 = this.cboFilter2.Text;
                        string strFilter3 = this.cboFilter3.Text;
                        int nCurPage = this._nCurrentPage;

                        DisplayLabels(false, strFilter1, strFilter2, strFilter3);
                        this._bLoading = false;

                        GetKeijyouList();
                        this._nCurrentPage = Math.Min(nCurPage, this._nPageCount);
                        DisplayKeijyou();
                    }
                    pForm.Dispose();
                }
            }
            catch (Exception Err)
            {
                Log.WriteExceptionLog(Err);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        private void btnDelLabel_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                using (PShapeLabelDel pForm = new PShapeLabelDel(this._lstLabels))
                {
                    if (DialogResult.OK == pForm.ShowDialog(this))
                    {
                        this._bLoading = true;
                        this._lstLabels = pForm.Labels;

                        string strFilter1 = this.cboFilter1.Text;
                        string strFilter2 = this.cboFilter2.Text;
                        string strFilter3 = this.cboFilter3.Text;
                        int nCurPage = this._nCurrentPage;

                        DisplayLabels(false, strFilter1, strFilter2, strFilter3);
                        this._bLoading = false;
                        
                        GetKeijyouList();
                        this._nCurrentPage = Math.Min(nCurPage, this._nPageCount);
                        DisplayKeijyou();
                    }
                    pForm.Dispose();
                }
            }
            catch (Exception Err)
            {
                Log.WriteExceptionLog(Err);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        private void btnEditLabel_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string strKeijyouCD = PFunc.ObjectToString(this.fgdShapeList.GetData(this.fgdShapeList.Row, this.fgdShapeList.Col));
                if (PFunc.IsEmpty(strKeijyouCD) == false)
                {
                    using (PShapeLabelEdit pForm = new PShapeLabelEdit(this._lstLabels, strKeijyouCD))
                    {
                        if (DialogResult.OK == pForm.ShowDialog(this))
                        {
                            int nCurPage = this._nCurrentPage;

                            GetKeijyouList();
                            this._nCurrentPage = Math.Min(nCurPage, this._nPageCount);
                            DisplayKeijyou();

                            string strCD = "";
                            bool bDone = false;

                            for (int nRow = 0; nRow < MAX_ROW; nRow++)
                            {
                                for (int nCol = 0; nCol < MAX_COL; nCol++)
                                {
                                    strCD = PFunc.ObjectToString(this.fgdShapeList.GetData(nRow, nCol));
                                    if (PFunc.IsEmpty(strCD))
                                    {
                                        bDone = true;
                                        break;
                                    }
                                    if (strCD == strKeijyouCD)
                                    {
                                        this.fgdShapeList.Select(nRow, nCol);
                                        bDone = true;
                                        break;
                                    }
                                }
                                if (bDone)
                                {
                                    break;
                                }
                            }
                        }
                        pForm.Dispose();
                    }
                }
                else
                {
                    ErrMsg =new VELMEDOR.NCFrameWork.ErrorMessage("CM00408");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception Err)
            {
                Log.WriteExceptionLog(Err);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (this._nCurrentPage > 1)
            {
                this._nCurrentPage--;
                this.lblCurrentPage.Text = this._nCurrentPage.ToString();
            }
            DisplayKeijyou();
            this.Cursor = Cursors.Default;
        }
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (this._nCurrentPage < this._nPageCount)
            {
                this._nCurrentPage++;
                this.lblCurrentPage.Text = this._nCurrentPage.ToString();
            }
            DisplayKeijyou();
            this.Cursor = Cursors.Default;
        }
        private void fgdShapeList_DoubleClick(object sender, System.EventArgs e)
        {
            string strKeijyouCD = PFunc.ObjectToString(this.fgdShapeList.GetData(this.fgdShapeList.Row, fgdShapeList.Col));
            if (_diff.Rows.Count > 0 && _diff.Select("AM33001='" + strKeijyouCD + "'").Length > 0) return;

            if (this._editLabel == false)
            {
                this.btnOK.PerformClick();
            }
            else
            {
                this.btnEditLabel.PerformClick();
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            
            try
            {
                if (this.fgdShapeList.Row >= 0 && this.fgdShapeList.Col >= 0)
                {
                    string strKeijyouCD = PFunc.ObjectToString(this.fgdShapeList.GetData(this.fgdShapeList.Row, this.fgdShapeList.Col));
                    if (PFunc.IsEmpty(strKeijyouCD) == false)
                    {
                        this._keijyouCD = strKeijyouCD;
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception Err)
            {
                Log.WriteExceptionLog(Err);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnNext_Enter(object sender, EventArgs e)
        {
            if (this._bControlKey == false)
            {
                this.SelectNextControl(this.ActiveControl, !this._bShiftKey, true, true, true);
                if (this.ActiveControl is ComboBox)
                {
                    ComboBox combo = (ComboBox)this.ActiveControl;
                    if (combo.DropDownStyle != ComboBoxStyle.Simple)
                    {
                        combo.DroppedDown = true;
                    }
                }
            }
        }
        private void DisplayLabels(bool bFirst, string strFilter1 = "", string strFilter2 = "", string strFilter3 = "")
        {
            try
            {
                if (bFirst)
                {
                    AM36KLBLDC AM36 = new AM36KLBLDC();
                    AM36.AM36001 = "0000";
                    this._lstLabels.Clear();
                    DataSet ds = ServiceApi.GetAM36KLBLList(AM36);
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        string strLabel = "";
                        foreach (DataRow dr in ds.Tables["AM36KLBL"].Rows)
                        {
                            strLabel = PFunc.ObjectToString(dr["AM36002"]);
                            this._lstLabels.Add(strLabel, strLabel);
                        }
                    }
                }

                this.cboFilter1.Items.Clear();
                this.cboFilter2.Items.Clear();
                this.cboFilter3.Items.Clear();

                this.cboFilter1.Items.Add("すべて表示");
                this.cboFilter2.Items.Add("すべて表示");
                this.cboFilter3.Items.Add("すべて表示");

                foreach (KeyValuePair<string, string> pair in this._lstLabels)
                {
                    this.cboFilter1.Items.Add(pair.Key);
                    this.cboFilter2.Items.Add(pair.Key);
                    this.cboFilter3.Items.Add(pair.Key);
                }

                int nIndex1 = 0;
                int nIndex2 = 0;
                int nIndex3 = 0;
                if (!PFunc.IsEmpty(strFilter1))
                {
                    nIndex1 = this.cboFilter1.FindString(strFilter1);
                }
                if (!PFunc.IsEmpty(strFilter2))
                {
                    nIndex2 = this.cboFilter2.FindString(strFilter2);
                }
                if (!PFunc.IsEmpty(strFilter3))
                {
                    nIndex3 = this.cboFilter3.FindString(strFilter3);
                }
                if (nIndex1 == -1)
                {
                    nIndex1 = 0;
                }
                if (nIndex2 == -1)
                {
                    nIndex2 = 0;
                }
                if (nIndex3 == -1)
                {
                    nIndex3 = 0;
                }
                this.cboFilter1.SelectedIndex = nIndex1;
                this.cboFilter2.SelectedIndex = nIndex2;
                this.cboFilter3.SelectedIndex = nIndex3;

            }
            catch (Exception Err)
            {
                Log.WriteExceptionLog(Err);
            }
            finally
            {
            }
        }
        private void DisplayKeijyou()
        {
            string strPath = "";
            string strFilePath = "";
            int nRow = 0;
            int nCol = 0;
            string strKeijyouCD = "";
            try
            {
                this.lblCurrentPage.Text = this._nCurrentPage.ToString();
                if (this._nCurrentPage <= 1)
                {
                    this.btnPrevPage.Enabled = false;
                }
                else
                {
                    this.btnPrevPage.Enabled = true;
                }
                if (this._nCurrentPage == this._nPageCount)
                {
                    this.btnNextPage.Enabled = false;
                }
                else
                {
                    this.btnNextPage.Enabled = true;
                }

                ClearStyle();
              
                this.fgdShapeList.Redraw = false;
                this.fgdShapeList.Clear(C1.Win.C1FlexGrid.ClearFlags.Content);
                if (this._dtKeijyou != null)
                {
                    DirectoryInfo parent = new DirectoryInfo(Application.StartupPath).Parent;
                    for (int i = (this._nCurrentPage - 1) * PAGE_IMAGES, nTo = Math.Min(this._nCurrentPage * PAGE_IMAGES, this._dtKeijyou.Rows.Count); i < nTo; i++)
                    {
                        DataRow dr = this._dtKeijyou.Rows[i];
                        nRow = (i - (this._nCurrentPage - 1) * PAGE_IMAGES) / MAX_COL;
                        nCol = (i - (this._nCurrentPage - 1) * PAGE_IMAGES) % MAX_COL;
                        strKeijyouCD = PFunc.ObjectToString(dr["AM33001"]);
                        this.fgdShapeList.SetData(nRow, nCol, strKeijyouCD);
                        strPath = String.Format("{0}\\Bmp\\Shape\\{1}", parent.FullName, PFunc.ObjectToString(dr["AM33012"]));
                        Bitmap bmp = this.GetImageFormFile(strPath, 150, 68);

                        if (bmp != null)
                        {
                            this.fgdShapeList.SetCellImage(nRow, nCol, bmp);
                        }

                        if (_comeFrom == "FDataInput" && this._diff.Rows.Count > 0 && _diff.Select("AM33001='" + strKeijyouCD + "'").Length > 0)
                        {
                            // grayout the shape
                            if (bmp != null)
                            {
                                this.fgdShapeList.SetCellImage(nRow, nCol, CreateGrayBackgroundBitmapWithAlpha(bmp));
                            }
                            this.fgdShapeList.SetCellStyle(nRow, nCol, this._cs);
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                Log.WriteExceptionLog(Err);
            }
            finally
            {
                this.fgdShapeList.Select(0, 0);
                this.fgdShapeList.Redraw = true;
            }
        }
        private void GetKeijyouList()
        {
            this._nCurrentPage = 1;
            this._nPageCount = 1;
            try
            {
                ArrayList arrFilter = new ArrayList();
                if (this.cboFilter1.SelectedIndex > 0)
                {
                    arrFilter.Add(this.cboFilter1.SelectedItem.ToString());
                }
                if (this.cboFilter2.SelectedIndex > 0)
                {
                    arrFilter.Add(this.cboFilter2.SelectedItem.ToString());
                }
                if (this.cboFilter3.SelectedIndex > 0)
                {
                    arrFilter.Add(this.cboFilter3.SelectedItem.ToString());
                }
                string[] strLabels = (string[])arrFilter.ToArray(typeof(string));

                DINServerObject.AM33KEIJDC AM33 = new DINServerObject.AM33KEIJDC();
                AM33.HinsyuCD = this._strHinsyuCD;
                AM33.ProcessMethod = this._strKakouMethod;
                DataSet ds = _comeFrom == "FDataInput" ? GetDifference(AM33, strLabels) : ServiceApi.GetAM33KEIJList(AM33, strLabels);
                if (ds != null && ds.Tables.Count > 0)
                {
                    this._dtKeijyou = ds.Tables["AM33KEIJ"];
                    this._nPageCount = (int)Math.Max(Math.Ceiling((this._dtKeijyou.Rows.Count * new decimal(10, 0, 0, false, 1)) / new decimal(PAGE_IMAGES)), decimal.One);
                    this.txtShapeCount.Text = this._dtKeijyou.Rows.Count.ToString();
                }
                else
                {
                    this.txtShapeCount.Text = "0";
                }
            }
            catch (Exception Err)
            {
                Log.WriteExceptionLog(Err);
                this.txtShapeCount.Text = "0";
            }
            finally
            {
                this.lblCurrentPage.Text = this._nCurrentPage.ToString();
                this.lblPages.Text = this._nPageCount.ToString();
                this.btnPrevPage.Enabled = false;
                this.btnNextPage.Enabled = false;
            }
        }
        private Bitmap GetImageFormFile(string strFileName, int nWidth, int nHeight)
        {

            Bitmap pretBitmap = null;
            try
            {
                using (Image image = PFunc.GetImageFormFile(strFileName))
                {
                    if (image != null)
                    {
                        pretBitmap = new Bitmap(image, nWidth, nHeight);
                        image.Dispose();
                    }
                }
            }
            catch (Exception Err)
            {
                Log.WriteExceptionLog(Err);
            }
            return pretBitmap;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            this._bControlKey = e.Control;
            this._bShiftKey = e.Shift;
            base.OnKeyDown(e);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            this._bControlKey = e.Control;
            this._bShiftKey = e.Shift;
            base.OnKeyUp(e);

        }

        private void fgdShapeList_SelChange(object sender, EventArgs e)
        {
            if (this._diff.Rows.Count > 0 && this.fgdShapeList.Rows.Count > 0)
            {
                string strKeijyouCD = PFunc.ObjectToString(this.fgdShapeList.GetData(this.fgdShapeList.Row, this.fgdShapeList.Col));
                if (this._diff.Select("AM33001='" + strKeijyouCD + "'").Length > 0)
                {
                    this.btnOK.Enabled = false;
                }
                else
                {
                    this.btnOK.Enabled = true;
                }
            }
        }

        private void ClearStyle()
        {
            for (int rowIndex = 0; rowIndex < this.fgdShapeList.Rows.Count; rowIndex++)
            {
                for (int colIndex = 0; colIndex < this.fgdShapeList.Cols.Count; colIndex++)
                {
                    C1.Win.C1FlexGrid.CellStyle style = null;
                    this.fgdShapeList.SetCellStyle(rowIndex, colIndex, style);
                }
            }
        }

        public Bitmap CreateGrayBackgroundBitmapWithAlpha(Bitmap outputBitmap)
        {
            using (Graphics grap = Graphics.FromImage(outputBitmap))
            {
                grap.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                grap.DrawImage(outputBitmap, new Point(0, 0));
                using (Brush sf = new SolidBrush(_grayTransparentCol))
                {
                    grap.FillRectangle(sf, new Rectangle(-1, -1, outputBitmap.Width + 1, outputBitmap.Height + 1));
                }
            }
            return outputBitmap;
        }

        private DataSet GetDifference(VELMEDOR.DINServerObject.AM33KEIJDC am33DC, string[] strLabels)
        {
            DataSet ds_partial = ServiceApi.GetAM33KEIJList(am33DC, strLabels);
            am33DC.ProcessMethod = "";
            DataSet ds = ServiceApi.GetAM33KEIJList(am33DC, strLabels);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return ds;
            }

            if (ds_partial == null || ds_partial.Tables.Count == 0 || ds_partial.Tables[0].Rows.Count == 0)
            {
                _diff = ds.Tables[0].Copy();
                return ds;
            }

            var notIn = from row in ds.Tables[0].AsEnumerable()
                        where !ds_partial.Tables[0].AsEnumerable().Any(row2 => row.ItemArray.SequenceEqual(row2.ItemArray))
                        select row;

            if (notIn.Any())
            {
                _diff = notIn.CopyToDataTable();
                ds_partial.Tables[0].Merge(_diff);
            }
            else
            {
                _diff.Clear();
            }
            return ds_partial;
        }
    }
}
