/*
 * Shows one grid row per floor from dicFlor and lets the user keep or pick each floor name from a
 * per-row combo list built from the master names in dsAM22. Names not found in that master are
 * shown in red and collected in newFlorNameList. The register button rejects blank or duplicate
 * names, writes any missing names to the master in one UpdateMasterTables call, reads the master
 * again, and fills dicFlorCode with each floor key's AM22001 code before closing with OK. dicFlor
 * and dsAM22 must be set before the form loads, because Load builds the grid from them.
 */
using C1.Win.C1FlexGrid;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    public partial class PSelectFlor : VELMEDOR.NormeVik.BaseForm
    {
        public PSelectFlor()
        {
            InitializeComponent();
        }
        
        private void PSelectSite_Load(object sender, EventArgs e)
        {
            InitDataGrid();
        }

        #region イベント

        /// <summary>
        /// Dataグリッド初期化
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                // Redraw stays off while columns and rows are rebuilt; the finally block turns it
                // back on even when an exception has been logged.
                fgProj.Redraw = false;

                // Cutting back to the header row discards the designer's default rows before the
                // real rows are added.
                fgProj.Rows.Count = 1;

                // ヘッダの書式設定
                this.SetDetailTitleFormat(this._strCols, this._strNames, this._nWidths, this._alignCols, this.fgProj);

                // 行数の設定
                this.fgProj.Rows.DefaultSize = 20;
                // A null dicFlor throws here; the exception is only logged, and the grid keeps
                // just its header.
                if (dicFlor.Count > 0)
                {
                    // One data row per floor plus the header row, e.g. 4 floors give 5 rows.
                    fgProj.Rows.Count = dicFlor.Count + 1;

                    int i = 0;
                    foreach (KeyValuePair<string, string> kvp in dicFlor)
                    {
                        // The combo's choices for this row: first the floor's own name if the
                        // master lacks it, otherwise a single space, then every master name.
                        List<string> lstFlorName = new List<string>();

                        // The name is looked up in both its ToSBC and ToDBC forms, so a master
                        // entry matching either form counts as existing.
                        if (dsAM22.Tables[0].Select("AM22002 ='" + EscapeFilterValue(ToSBC(kvp.Value)) + "' or AM22002 ='" + EscapeFilterValue(ToDBC(kvp.Value)) + "'").Count() == 0)
                        {
                            lstFlorName.Add(kvp.Value);
                            newFlorNameList.Add(kvp.Value);
                        }
                        else
                        {
                            lstFlorName.Add(" ");
                        }

                        // Example: floor "1F", absent from a master holding "B1" and "2F", gives
                        // the list "1F|B1|2F" and a red cell.
                        for (int k = 0; k < dsAM22.Tables[0].Rows.Count; k++)
                        {
                            lstFlorName.Add(dsAM22.Tables[0].Rows[k]["AM22002"].ToString().Trim());
                        }

                        i++;
                        fgProj.SetData(i, "num", kvp.Key);
                        fgProj.SetData(i, "florName", kvp.Value);
                        
                        // Each row needs its own named style because the first combo item differs
                        // from row to row; the row index keeps the style names apart.
                        CellStyle fStyle = fgProj.Styles.Add("cboFlorName_" + i.ToString());

                        fStyle.ComboList = string.Join("|", lstFlorName.ToArray());

                        // Column 2 is the floor-name column, the only one SetDetailTitleFormat
                        // leaves editable.
                        fgProj.SetCellStyle(i, 2, fStyle);
                        fgProj.SetData(i, "florName", kvp.Value);
                        if (newFlorNameList.Contains(kvp.Value))
                        {
                            // Red marks a name that the register button will add to the master.
                            fgProj.GetCellStyle(i, 2).ForeColor = Color.Red;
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
                fgProj.Redraw = true;
            }
        }

        /// <summary>
        /// ヘッダの表示書式を設定
        /// </summary>
        /// <param name="strCols"></param>
        /// <param name="strNames"></param>
        /// <param name="nWidths"></param>
        /// <param name="alignCols"></param>
        /// <param name="fg"></param>
        private void SetDetailTitleFormat(string[] strCols, string[] strNames, int[] nWidths, TextAlignEnum[] alignCols, C1FlexGrid fg)
        {
            // The caller passes fgProj itself, so DrawMode and the per-column settings all land on
            // the same grid.
            this.fgProj.DrawMode = DrawModeEnum.Normal;

            // Editing is switched on for the whole grid, overriding the designer setting, and then
            // limited per column below.
            fg.AllowEditing = true;

            // strNames, nWidths and alignCols are indexed alongside strCols, so each must be at
            // least as long.
            fg.Cols.Count = strCols.Length;
            fg.Cols.Frozen = 0;
            for (int i = 0; i < strCols.Length; i++)
            {
                // Only column 2 (florName) stays editable; the zero-width column 0 and the num
                // column 1 are read-only.
                if (i != 2)
                {
                    fg.Cols[i].AllowEditing = false;
                }
                fg.Cols[i].Name = strNames[i];
                fg.Cols[i].Width = nWidths[i];
                fg.Cols[i].Caption = strCols[i];
                fg.Cols[i].TextAlign = alignCols[i];
                fg.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
            }
        }

        /// <summary>
        /// 検索条件の値をエスケープ
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeFilterValue(string value)
        {
            // Single quotes are doubled to suit DataTable.Select filter syntax, e.g. O'B becomes
            // O''B; null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region pro

        /// <summary>
        /// Input map from floor key (shown in the num column) to floor name; its enumeration order
        /// sets the row order.
        /// </summary>
        public Dictionary<string, string> dicFlor { get; set; }
        /// <summary>
        /// Floor master list; only its first table and its AM22002 name column are read here.
        /// </summary>
        public DataSet dsAM22 { get; set; }
        private readonly string[] _strCols = { "", "階", "階名" };
        private readonly string[] _strNames = { "", "num", "florName" };
        private readonly int[] _nWidths = { 0, 60, 240 };
        private TextAlignEnum[] _alignCols = { TextAlignEnum.CenterCenter, TextAlignEnum.LeftCenter, TextAlignEnum.LeftCenter };

        /// <summary>
        /// Output filled by the register button: floor key mapped to the AM22001 code of the
        /// matching master row.
        /// </summary>
        public Dictionary<string, string> dicFlorCode = new Dictionary<string, string>();
        /// <summary>
        /// Names found missing from the master during grid setup; the edit handlers use it to
        /// decide on red text.
        /// </summary>
        public List<string> newFlorNameList = new List<string>();
        #endregion

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // This local collection, built from the grid, shadows the dicFlor property; keys come
            // from num and values are trimmed names.
            Dictionary<string, string> dicFlor = new Dictionary<string, string>();

            for (int i = 1; i < fgProj.Rows.Count; i++)
            {
                string key = PFunc.ObjectToString(fgProj.Rows[i]["num"]);
                string value = PFunc.ObjectToString(fgProj.Rows[i]["florName"]);
                dicFlor.Add(key, value.Trim());
            }

            // Any blank name stops registration with CM00601, including a row left on the
            // single-space combo entry, because values are trimmed.
            if (dicFlor.Where(p => p.Value.Equals("")).Count() > 0)
            {
                ErrMsg = new ErrorMessage("CM00601", new string[] { "階名" });
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Names are grouped by their ToDBC form; fewer groups than entries means two rows
            // share a name, e.g. two rows of 2F give 1 group for 2 entries.
            if (dicFlor.ToList().GroupBy(kvp => (VELMEDOR.NormeVik.BaseForm.ToDBC(kvp.Value.Trim()))).ToList().Count() != dicFlor.Count)
            {
                ErrMsg = new ErrorMessage("CM91507");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<AM22KAIMDC> aM22KAIMDCs = new List<AM22KAIMDC>();

            foreach (KeyValuePair<string, string> TKvp in dicFlor)
            {
                // Same two-form lookup as the grid setup; only names absent from the master become
                // new records.
                if (dsAM22.Tables[0].Select("AM22002 ='" + EscapeFilterValue(ToSBC(TKvp.Value)) + "' or AM22002 ='" + EscapeFilterValue(ToDBC(TKvp.Value)) + "'").Count() == 0)
                {
                    AM22KAIMDC aM22KAIMDC = new AM22KAIMDC();
                    // Each new record gets IsNew, an empty Code and AM22004 of 0, with the name
                    // used for both Name and ShortName.
                    aM22KAIMDC.IsNew = true;

                    aM22KAIMDC.Code = "";

                    aM22KAIMDC.Name = TKvp.Value;

                    aM22KAIMDC.ShortName = TKvp.Value;

                    aM22KAIMDC.AM22004 = 0;
                    aM22KAIMDCs.Add(aM22KAIMDC);
                }
            }
            if (aM22KAIMDCs.Count > 0)
            {
                // A failed update returns without closing, so the dialog stays open and
                // dicFlorCode stays unchanged.
                if (!ServiceApi.UpdateMasterTables(aM22KAIMDCs))
                {
                    return;
                }
            }

            // The master is read again after the update so that newly added names can be matched
            // to their codes.
            DataSet resultDsAM22 = ServiceApi.GetAM22KAIMList(null);

            foreach (KeyValuePair<string, string> TKvp in dicFlor)
            {
                DataRow[] dataRows = resultDsAM22.Tables[0].Select("AM22002 ='" + EscapeFilterValue(ToSBC(TKvp.Value)) + "' or AM22002 ='" + EscapeFilterValue(ToDBC(TKvp.Value)) + "'");

                // When several rows match the two forms, the first one supplies the code.
                dicFlorCode.Add(TKvp.Key, dataRows[0]["AM22001"].ToString());
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // On Cancel, dicFlorCode keeps whatever it held, since only a successful register
            // fills it.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void fgProj_AfterEdit(object sender, RowColEventArgs e)
        {
            string florName = PFunc.ObjectToString(fgProj.Rows[((C1FlexGrid)sender).Row]["florName"]);
            if (newFlorNameList.Contains(florName))
            {
                // After an edit the text turns red again only if the chosen name is not yet in the
                // master; a master name stays black.
                fgProj.GetCellStyle(((C1FlexGrid)sender).Row, ((C1FlexGrid)sender).Col).ForeColor = Color.Red;
            }
        }

        private void fgProj_SetupEditor(object sender, RowColEventArgs e)
        {
            // Text is set black while the editor is open; AfterEdit restores red where needed.
            fgProj.GetCellStyle(((C1FlexGrid)sender).Row, ((C1FlexGrid)sender).Col).ForeColor = Color.Black;
        }
    }
}
