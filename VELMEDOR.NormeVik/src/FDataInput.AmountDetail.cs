/*
 * Builds a per-group weight summary from the detail grid and shows it in a modal PWeightTable
 * dialog when the amount-detail button is clicked. The handler first runs the form's validation
 * methods and stops with a message or focus move if any fails. It then walks the rows returned by
 * detailInput.GetDetail(), grouping them in a Hashtable by KeiCD concatenated with KyodoCD. The
 * first row of a group becomes a new DataRow filled from form controls, two service lookups and
 * the _htKeiMst cache; later rows of the same group add their weight and count into the column
 * pair chosen by their length. The grouped rows are sorted, wrapped in a DataSet and passed with
 * _am05DC to the dialog, while a wait cursor is shown and exceptions are only logged.
 */
namespace VELMEDOR.NormeVik
{
    using VELMEDOR.DINServerObject;
    using VELMEDOR.NCFrameWork;
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;

    public partial class FDataInput : BaseForm
    {
        /// <summary>
        /// Click handler that runs validation, aggregation and the dialog in one pass. Nothing is
        /// written back to the form or the service here; the only output is what the PWeightTable
        /// dialog receives.
        /// </summary>
        private void btnAmountDetail_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the try so that the finally block can always reset it.
            // That includes the early returns further down, because a return inside try still runs
            // finally.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Because && short-circuits, ValidateDataDetail() runs only when
                // ValidateData(false) passes. If either returns false, this handler shows no
                // message of its own and simply ends.
                if (this.ValidateData(false) && this.ValidateDataDetail())
                {
                    // These are filled by the ref overload of ValidateDataDetail to locate the
                    // offending cell. They are read only when that check fails.
                    int outCol = 0;
                    string outColNm = "";
                    if (!this.ValidateDataDetail(ref outCol, ref outColNm))
                    {
                        // CM00144 is shown first, then focus moves to the failing cell, and the
                        // handler ends without building anything.
                        this.ErrMsg = new ErrorMessage("CM00144");
                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The target control name is "txtKS" followed by the returned column name,
                        // so an outColNm of "01" gives "txtKS01". Detail_RowCellGo then uses it
                        // together with the row index outCol.
                        string objectName = string.Format("txtKS{0}", outColNm);
                        this.detailInput.Detail_RowCellGo(outCol, objectName);
                        return;
                    }
                    // HaiCheckM is the last gate. On failure only CM00148 is shown, with no focus
                    // move, and nothing is built.
                    if (!this.HaiCheckM())
                    {
                        this.ErrMsg = new ErrorMessage("CM00148");
                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The DataSet ends up holding exactly one table, the sorted copy added near
                    // the end. That table is what the dialog receives.
                    System.Data.DataSet dataSet = new System.Data.DataSet();
                    // The schema starts with 15 header columns and then 20 JR/HS pairs, one pair
                    // per length from 3500 to 13000 in steps of 500, for 55 columns in all. Both
                    // switch statements below write only to these JR/HS names. A new length
                    // therefore needs a column pair here and a case in each switch, or its values
                    // are silently dropped.
                    System.Data.DataTable dataTable = new System.Data.DataTable("USEAMOUNTDETAIL");
                    dataTable.Columns.Add("AD01003", typeof(int));
                    dataTable.Columns.Add("WEIGHT", typeof(Decimal));
                    dataTable.Columns.Add("ZITUWEIGHT", typeof(Decimal));
                    dataTable.Columns.Add("AD02021", typeof(string));
                    dataTable.Columns.Add("AD02020", typeof(string));
                    dataTable.Columns.Add("AM30002", typeof(string));
                    dataTable.Columns.Add("AM22002", typeof(string));
                    dataTable.Columns.Add("AM23003", typeof(string));
                    dataTable.Columns.Add("AD01009", typeof(string));
                    dataTable.Columns.Add("AM05003", typeof(string));
                    dataTable.Columns.Add("AM05005", typeof(string));
                    dataTable.Columns.Add("AM05006", typeof(string));
                    dataTable.Columns.Add("AM05018", typeof(string));
                    dataTable.Columns.Add("AM31002", typeof(string));
                    dataTable.Columns.Add("AM32002", typeof(string));
                    // From here on, each length has a JR column for summed weight and an HS column
                    // for summed count, both Decimal.
                    dataTable.Columns.Add("JR3500", typeof(Decimal));
                    dataTable.Columns.Add("HS3500", typeof(Decimal));
                    dataTable.Columns.Add("JR4000", typeof(Decimal));
                    dataTable.Columns.Add("HS4000", typeof(Decimal));
                    dataTable.Columns.Add("JR4500", typeof(Decimal));
                    dataTable.Columns.Add("HS4500", typeof(Decimal));
                    dataTable.Columns.Add("JR5000", typeof(Decimal));
                    dataTable.Columns.Add("HS5000", typeof(Decimal));
                    dataTable.Columns.Add("JR5500", typeof(Decimal));
                    dataTable.Columns.Add("HS5500", typeof(Decimal));
                    dataTable.Columns.Add("JR6000", typeof(Decimal));
                    dataTable.Columns.Add("HS6000", typeof(Decimal));
                    dataTable.Columns.Add("JR6500", typeof(Decimal));
                    dataTable.Columns.Add("HS6500", typeof(Decimal));
                    dataTable.Columns.Add("JR7000", typeof(Decimal));
                    dataTable.Columns.Add("HS7000", typeof(Decimal));
                    dataTable.Columns.Add("JR7500", typeof(Decimal));
                    dataTable.Columns.Add("HS7500", typeof(Decimal));
                    dataTable.Columns.Add("JR8000", typeof(Decimal));
                    dataTable.Columns.Add("HS8000", typeof(Decimal));
                    dataTable.Columns.Add("JR8500", typeof(Decimal));
                    dataTable.Columns.Add("HS8500", typeof(Decimal));
                    dataTable.Columns.Add("JR9000", typeof(Decimal));
                    dataTable.Columns.Add("HS9000", typeof(Decimal));
                    dataTable.Columns.Add("JR9500", typeof(Decimal));
                    dataTable.Columns.Add("HS9500", typeof(Decimal));
                    dataTable.Columns.Add("JR10000", typeof(Decimal));
                    dataTable.Columns.Add("HS10000", typeof(Decimal));
                    dataTable.Columns.Add("JR10500", typeof(Decimal));
                    dataTable.Columns.Add("HS10500", typeof(Decimal));
                    dataTable.Columns.Add("JR11000", typeof(Decimal));
                    dataTable.Columns.Add("HS11000", typeof(Decimal));
                    dataTable.Columns.Add("JR11500", typeof(Decimal));
                    dataTable.Columns.Add("HS11500", typeof(Decimal));
                    dataTable.Columns.Add("JR12000", typeof(Decimal));
                    dataTable.Columns.Add("HS12000", typeof(Decimal));
                    dataTable.Columns.Add("JR12500", typeof(Decimal));
                    dataTable.Columns.Add("HS12500", typeof(Decimal));
                    dataTable.Columns.Add("JR13000", typeof(Decimal));
                    dataTable.Columns.Add("HS13000", typeof(Decimal));
                    // Maps each group key to the detached DataRow that accumulates that group.
                    // Rows stay outside dataTable until the loop after aggregation adds them.
                    Hashtable hashtable = new Hashtable();
                    System.Data.DataRow row1 = dataTable.NewRow();
                    // GetDetail returns an untyped ArrayList. Each element is cast to DetailRow
                    // inside the loop, so any other element type would throw and end up in the
                    // catch block.
                    ArrayList detail = this.detailInput.GetDetail();
                    int count = detail.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        DetailRow detailRow = (DetailRow)detail[index];
                        AD02KAKMDC ad02KakmDc = new AD02KAKMDC();
                        // A fresh row is created on every pass, but it is kept only when its key
                        // is new. For an existing key it is simply discarded.
                        System.Data.DataRow row2 = dataTable.NewRow();
                        // A row with an empty KeijyouCD is skipped only if it is the last row or
                        // the next row is also empty. An empty row followed by a filled one makes
                        // the whole handler return, with no dialog and no message. For example,
                        // rows [A, empty, B] return at index 1, while [A, B, empty, empty] skip
                        // the two trailing rows and go on to the dialog.
                        if (PFunc.IsEmpty((object)detailRow.KeijyouCD))
                        {
                            if (index >= count - 1 || PFunc.IsEmpty((object)((DetailRow)detail[index + 1]).KeijyouCD))
                                continue;
                            return;
                        }
                        // The group key is the plain concatenation of KeiCD and KyodoCD. All
                        // detail rows sharing that pair fold into a single summary row, whatever
                        // their length.
                        string str = detailRow.KeiCD + detailRow.KyodoCD;
                        // An existing key means a row for this group is already in the hashtable.
                        // This row only adds its weight and count to the matching length pair, and
                        // none of the header columns are touched.
                        if (hashtable.ContainsKey((object)str))
                        {
                            // The length text is parsed to an int to pick the column pair. Each
                            // case ends with continue, so the else branch below never runs for an
                            // existing key.
                            switch (PFunc.StringToInt(detailRow.LongLengthSadamuShaku))
                            {
                                case 3500:
                                    System.Data.DataRow row3 = (System.Data.DataRow)hashtable[(object)str];
                                    // This is a read-modify-write on the stored row. The column
                                    // may still be DBNull if no earlier row of this group had this
                                    // length, and the sum goes through PFunc.ObjectToDecimal. For
                                    // example, rows with key K102, length 4000 and weights 1.5
                                    // then 2.0 leave JR4000 at 3.5; counts of 3 then 2 leave
                                    // HS4000 at 5.
                                    row3["JR3500"] = (object)(PFunc.ObjectToDecimal(row3["JR3500"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS3500"] = (object)(PFunc.ObjectToDecimal(row3["HS3500"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 4000:
                                    // Every case below repeats the same pattern for its own
                                    // length. Each one re-fetches the stored row and adds into its
                                    // own JR/HS pair.
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR4000"] = (object)(PFunc.ObjectToDecimal(row3["JR4000"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS4000"] = (object)(PFunc.ObjectToDecimal(row3["HS4000"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 4500:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR4500"] = (object)(PFunc.ObjectToDecimal(row3["JR4500"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS4500"] = (object)(PFunc.ObjectToDecimal(row3["HS4500"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 5000:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR5000"] = (object)(PFunc.ObjectToDecimal(row3["JR5000"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS5000"] = (object)(PFunc.ObjectToDecimal(row3["HS5000"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 5500:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR5500"] = (object)(PFunc.ObjectToDecimal(row3["JR5500"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS5500"] = (object)(PFunc.ObjectToDecimal(row3["HS5500"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 6000:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR6000"] = (object)(PFunc.ObjectToDecimal(row3["JR6000"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS6000"] = (object)(PFunc.ObjectToDecimal(row3["HS6000"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 6500:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR6500"] = (object)(PFunc.ObjectToDecimal(row3["JR6500"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS6500"] = (object)(PFunc.ObjectToDecimal(row3["HS6500"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 7000:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR7000"] = (object)(PFunc.ObjectToDecimal(row3["JR7000"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS7000"] = (object)(PFunc.ObjectToDecimal(row3["HS7000"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 7500:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR7500"] = (object)(PFunc.ObjectToDecimal(row3["JR7500"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS7500"] = (object)(PFunc.ObjectToDecimal(row3["HS7500"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 8000:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR8000"] = (object)(PFunc.ObjectToDecimal(row3["JR8000"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS8000"] = (object)(PFunc.ObjectToDecimal(row3["HS8000"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 8500:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR8500"] = (object)(PFunc.ObjectToDecimal(row3["JR8500"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS8500"] = (object)(PFunc.ObjectToDecimal(row3["HS8500"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 9000:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR9000"] = (object)(PFunc.ObjectToDecimal(row3["JR9000"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS9000"] = (object)(PFunc.ObjectToDecimal(row3["HS9000"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 9500:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR9500"] = (object)(PFunc.ObjectToDecimal(row3["JR9500"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS9500"] = (object)(PFunc.ObjectToDecimal(row3["HS9500"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 10000:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR10000"] = (object)(PFunc.ObjectToDecimal(row3["JR10000"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS10000"] = (object)(PFunc.ObjectToDecimal(row3["HS10000"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 10500:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR10500"] = (object)(PFunc.ObjectToDecimal(row3["JR10500"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS10500"] = (object)(PFunc.ObjectToDecimal(row3["HS10500"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 11000:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR11000"] = (object)(PFunc.ObjectToDecimal(row3["JR11000"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS11000"] = (object)(PFunc.ObjectToDecimal(row3["HS11000"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 11500:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR11500"] = (object)(PFunc.ObjectToDecimal(row3["JR11500"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS11500"] = (object)(PFunc.ObjectToDecimal(row3["HS11500"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 12000:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR12000"] = (object)(PFunc.ObjectToDecimal(row3["JR12000"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS12000"] = (object)(PFunc.ObjectToDecimal(row3["HS12000"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 12500:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR12500"] = (object)(PFunc.ObjectToDecimal(row3["JR12500"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS12500"] = (object)(PFunc.ObjectToDecimal(row3["HS12500"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                case 13000:
                                    row3 = (System.Data.DataRow)hashtable[(object)str];
                                    row3["JR13000"] = (object)(PFunc.ObjectToDecimal(row3["JR13000"]) + PFunc.StringToDecimal(detailRow.WeightSadamuShaku));
                                    row3["HS13000"] = (object)(PFunc.ObjectToDecimal(row3["HS13000"]) + PFunc.StringToDecimal(detailRow.HonsuSadamuShaku));
                                    continue;
                                // A length outside 3500 to 13000, or one not on a 500 step, adds
                                // nothing to the group and the row is dropped.
                                default:
                                    continue;
                            }
                        }
                        else
                        {
                            // The key for this lookup comes only from _am05DC.AM05001, not from
                            // the detail row, so every new group gets the same four AM05 values.
                            // Only the first row of GETAM05GENBDCLIST is used; if none come back,
                            // those columns stay DBNull.
                            AM05GENBDC am05GenbdcDc1 = new AM05GENBDC();
                            am05GenbdcDc1.AM05001 = this._am05DC.AM05001;
                            DataSet amGenbDcList = BaseForm.ServiceApi.GetAM05GENBDCList(am05GenbdcDc1);
                            if (amGenbDcList != null && amGenbDcList.Tables.Count > 0 && amGenbDcList.Tables["GETAM05GENBDCLIST"].Rows.Count > 0)
                            {
                                System.Data.DataRow dataRow = amGenbDcList.Tables["GETAM05GENBDCLIST"].Rows[0];
                                row2["AM05003"] = (object)PFunc.ObjectToString(dataRow["AM05003"]);
                                row2["AM05005"] = (object)PFunc.ObjectToString(dataRow["AM05005"]);
                                row2["AM05006"] = (object)PFunc.ObjectToString(dataRow["AM05006"]);
                                // Empty or "0" becomes an empty string; any other value is
                                // left-padded with zeros to six characters. For example, "123"
                                // becomes "000123".
                                row2["AM05018"] = PFunc.ObjectToString(dataRow["AM05018"]) == "" || PFunc.ObjectToString(dataRow["AM05018"]) == "0" ? (object)"" : (object)PFunc.ObjectToString(dataRow["AM05018"]).PadLeft(6, '0');
                            }
                            // The selected date is formatted by PFunc.DateTimeToString and the
                            // result is converted to an int for AD01003.
                            row2["AD01003"] = (object)PFunc.ObjectToInt(PFunc.DateTimeToString(this.dtpHannyuuBi.Value));
                            // Calls PFunc.SubString with start 7 and length Text.Length - 7, which
                            // is the part of the combo text past its first seven characters,
                            // trimmed.
                            row2["AM22002"] = (object)PFunc.SubString(this.cboKai.Text, 7, this.cboKai.Text.Length - 7).Trim();
                            // Uses the same pattern as the line above, here dropping the first
                            // four characters of cboBuiDai.Text.
                            row2["AM23003"] = (object)PFunc.SubString(this.cboBuiDai.Text, 4, this.cboBuiDai.Text.Length - 4).Trim();
                            row2["AD01009"] = (object)this.txtBuiShou.Text;
                            // Thousands separators are stripped before conversion, so "1,234.5" is
                            // passed on as "1234.5". Both totals come from form text boxes, so
                            // every summary row carries the same two values.
                            row2["WEIGHT"] = (object)PFunc.ObjectToDecimal((object)this.txtTotalSadamuShaku.Text.Replace(",", ""));
                            row2["ZITUWEIGHT"] = (object)PFunc.ObjectToDecimal((object)this.txtTol.Text.Replace(",", ""));
                            // AM30002 takes the caption of the currently selected tab page.
                            row2["AM30002"] = (object)this.tabButton.TabPages[this.tabButton.SelectedIndex].Text;
                            // These two columns hold the two halves of the group key and are also
                            // the sort columns used later.
                            row2["AD02021"] = (object)detailRow.KeiCD;
                            row2["AD02020"] = (object)detailRow.KyodoCD;
                            // Looks up the KyodoCD through the service and copies AM31002 from the
                            // first returned row. If nothing is found, AM31002 stays DBNull.
                            AM31KYODDC am31KyoddcDc1 = new AM31KYODDC();
                            am31KyoddcDc1.Code = detailRow.KyodoCD;
                            DataSet am31KyodList = BaseForm.ServiceApi.GetAM31KYODList(am31KyoddcDc1);
                            if (am31KyodList != null && am31KyodList.Tables.Count > 0 && am31KyodList.Tables["AM31KYOD"].Rows.Count > 0)
                            {
                                System.Data.DataRow dr = am31KyodList.Tables["AM31KYOD"].Rows[0];
                                row2["AM31002"] = (object)PFunc.ObjectToString(dr["AM31002"]);
                            }
                            // AM32002 comes from the in-memory _htKeiMst cache keyed by KeiCD, not
                            // from a service call. It is left DBNull when the cache is null or has
                            // no entry for that code.
                            if (this._htKeiMst != null && this._htKeiMst[(object)detailRow.KeiCD] != null)
                            {
                                System.Data.DataRow row3 = (System.Data.DataRow)this._htKeiMst[(object)detailRow.KeiCD];
                                row2["AM32002"] = (object)PFunc.ObjectToString(row3["AM32002"]);
                            }
                            // The first row of a group sets its length pair directly rather than
                            // adding to it. Here the count is parsed with StringToInt and stored
                            // into the Decimal HS column. Unmatched lengths leave every pair
                            // DBNull, and the row is still stored.
                            switch (PFunc.StringToInt(detailRow.LongLengthSadamuShaku))
                            {
                                case 3500:
                                    row2["JR3500"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS3500"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 4000:
                                    row2["JR4000"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS4000"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 4500:
                                    row2["JR4500"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS4500"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 5000:
                                    row2["JR5000"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS5000"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 5500:
                                    row2["JR5500"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS5500"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 6000:
                                    row2["JR6000"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS6000"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 6500:
                                    row2["JR6500"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS6500"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 7000:
                                    row2["JR7000"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS7000"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 7500:
                                    row2["JR7500"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS7500"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 8000:
                                    row2["JR8000"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS8000"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 8500:
                                    row2["JR8500"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS8500"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 9000:
                                    row2["JR9000"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS9000"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 9500:
                                    row2["JR9500"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS9500"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 10000:
                                    row2["JR10000"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS10000"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 10500:
                                    row2["JR10500"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS10500"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 11000:
                                    row2["JR11000"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS11000"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 11500:
                                    row2["JR11500"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS11500"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 12000:
                                    row2["JR12000"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS12000"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 12500:
                                    row2["JR12500"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS12500"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                                case 13000:
                                    row2["JR13000"] = (object)PFunc.StringToDecimal(detailRow.WeightSadamuShaku);
                                    row2["HS13000"] = (object)PFunc.StringToInt(detailRow.HonsuSadamuShaku);
                                    break;
                            }
                            // The row is stored only after it is fully filled. Add cannot meet a
                            // duplicate key because this branch runs only when ContainsKey was
                            // false.
                            hashtable.Add((object)str, (object)row2);
                        }
                    }
                    // Hashtable enumeration order is not defined, so rows enter dataTable in an
                    // arbitrary order. The sort below is what gives the dialog a stable order.
                    foreach (DictionaryEntry entry in hashtable)
                    {
                        row1 = (System.Data.DataRow)entry.Value;
                        dataTable.Rows.Add(row1);
                    }
                    System.Data.DataTable table = dataTable.Copy();
                    DataView defaultView = dataTable.DefaultView;
                    // The view sorts by AD02021 then AD02020, that is KeiCD then KyodoCD. ToTable
                    // materialises that order into a new table, and that table is what goes into
                    // the DataSet.
                    defaultView.Sort = "AD02021, AD02020";
                    System.Data.DataTable dataTable1 = defaultView.ToTable();
                    dataSet.Tables.Add(dataTable1);
                    // The dialog gets the sorted data and the header object _am05DC, then
                    // ShowDialog(this) blocks until the user closes it. The using block disposes
                    // the dialog afterwards.
                    using (PWeightTable pweightTable = new PWeightTable())
                    {
                        pweightTable.DsKakouDetail = dataSet;
                        pweightTable.AM05DC = this._am05DC;
                        pweightTable.ShowDialog(this);
                        pweightTable.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from validation, the service calls or the dialog is written to the
                // log only. The user sees no error, and the finally block still resets the cursor.
                BaseForm.Log.WriteExceptionLog(ex);
            }
            finally
            {
                // Runs on every path: a normal finish, an early return or a caught exception.
                this.Cursor = Cursors.Default;
            }
        }
    }
}
