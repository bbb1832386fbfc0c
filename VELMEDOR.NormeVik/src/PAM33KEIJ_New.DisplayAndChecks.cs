/*
 * Loads one shape master record into the edit form, and validates the form before it is saved.
 * DisplayKeiJyouData takes the service DataSet and fills the form from it: the AM33KEIJ header row
 * sets the input controls, the AM34KYOC rows become per-code length totals in fgdRemnant, and the
 * AM37KOPT rows become _hsKeiJOption, which the 15 numbered point controls use. DoChk runs the
 * save checks in a fixed order and calls CalculationChk, which test-compiles the expression.
 * SetKeiJOption edits one point through the PKeiJOption dialog and writes the result back into
 * _hsKeiJOption and the point's label. SetControlDefaultList must fill clbHinsyu before a load,
 * because the load checks its items by index.
 */
using System;
using System.IO;
using System.Drawing;
using C1.Win.C1FlexGrid;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.CSharp;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using VELMEDOR.NormeVik;

namespace VELMEDOR.NormeVik
{
    public partial class PAM33KEIJ_New : VELMEDOR.NormeVik.BaseForm
    {
        /// <summary>
        /// Copies the record identified by _am33DC from the service into the form controls. If the
        /// service returns nothing usable, the method does nothing and leaves the form as it was.
        /// </summary>
        private void DisplayKeiJyouData()
        {
            string strData = "";

            DataSet ds = null;
            // The result is expected to hold the tables AM33KEIJ (header), AM34KYOC (lengths per
            // code) and AM37KOPT (point options). All of them are read by name below.
            ds = ServiceApi.GetAM33KEIJList(_am33DC);
            // The load only runs when there is more than one table and at least one header row.
            // Only the first header row is used.
            if (ds != null && ds.Tables.Count > 1 && ds.Tables["AM33KEIJ"].Rows.Count > 0)
            {
                // The flag stays false for the whole fill and is set back to true only on the last
                // line. An exception partway through leaves it false.
                _fristflag = false;
                picImage.Image = null;
                DataRow dr = ds.Tables["AM33KEIJ"].Rows[0];
                txtKeiJyouCD.Text = PFunc.ObjectToString(dr["AM33001"]).TrimEnd(null);
                strData = PFunc.ObjectToString(dr["AM33004"]).TrimEnd(null);
                // AM33004 codes "1", "2" and "3" select the first three radio buttons. Any other
                // value, including an empty one, selects rbBetuZu.
                if (strData == "1") { rbNomal.Checked = true; }
                else if (strData == "2") { rbThreeD.Checked = true; }
                else if (strData == "3") { rbBand.Checked = true; }
                else { rbBetuZu.Checked = true; }

                strData = PFunc.ObjectToString(dr["AM33005"]);
                // The stored AM33005 code is turned into display text through _hsAM35009_2, and
                // FindString then does a prefix search for it. If nothing matches, FindString
                // returns -1, and setting SelectedIndex to -1 leaves the combo with no selection.
                int kakouIndex = cboKakouMethod.FindString(PFunc.ObjectToString(_hsAM35009_2[strData]));
                cboKakouMethod.SelectedIndex = kakouIndex;

                strData = PFunc.ObjectToString(dr["AM33006"]);
                // Kind codes "001", "002" and "011" map to check-list items 0, 1 and 2. AM33006,
                // AM33089 and AM33090 can each check items. This method only ever checks items and
                // never unchecks them, so anything checked before the load stays checked.
                if (strData == "001") { clbHinsyu.SetItemChecked(0, true); }
                else if (strData == "002") { clbHinsyu.SetItemChecked(1, true); }
                else if (strData == "011") { clbHinsyu.SetItemChecked(2, true); }

                strData = PFunc.ObjectToString(dr["AM33089"]);
                if (strData == "002") { clbHinsyu.SetItemChecked(1, true); }
                if (strData == "011") { clbHinsyu.SetItemChecked(2, true); }
                strData = PFunc.ObjectToString(dr["AM33090"]);
                if (strData == "011") { clbHinsyu.SetItemChecked(2, true); }

                // Grid columns 3, 4 and 5 line up with check-list items 0, 1 and 2 and with
                // LENGTH1 to LENGTH3. A length column can be edited only when its kind is checked.
                for (int i1 = 0; i1 < clbHinsyu.Items.Count; i1++)
                {
                    if (clbHinsyu.GetItemChecked(i1))
                    {
                        fgdRemnant.Cols[3 + i1].AllowEditing = true;
                    }
                    else
                    {
                        fgdRemnant.Cols[3 + i1].AllowEditing = false;
                    }
                }
                strData = PFunc.ObjectToString(dr["AM33007"]);
                // In each of these pairs, only the exact code named in the test selects the first
                // button. Any other value, including an empty one, selects the other button.
                if (strData == "0") { rbHanti2.Checked = true; }
                else { rbHanti1.Checked = true; }

                strData = PFunc.ObjectToString(dr["AM33008"]);
                if (strData == "0") { rbBand1.Checked = true; }
                else { rbBand2.Checked = true; }

                strData = PFunc.ObjectToString(dr["AM33098"]);
                if (strData == "1") { rbMakingu1.Checked = true; }
                else { rbMakingu2.Checked = true; }

                txtGroupCD.Text = PFunc.ObjectToString(dr["AM33091"]).TrimEnd(null);
                txtMageKaisu.Text = PFunc.ObjectToString(dr["AM33009"]).TrimEnd(null);

                strData = PFunc.ObjectToString(dr["AM33012"]).TrimEnd(null);
                // The file name is resolved against the folder above the startup folder. For
                // example, name "a.bmp" becomes "<parent>\Bmp\Shape\a.bmp". The text box keeps
                // only the bare name.
                string strFilePath = string.Format(@"{0}\Bmp\Shape\{1}", new DirectoryInfo(Application.StartupPath).Parent.FullName, strData);
                txtFilePath.Text = strData;
                _strLocalFilePath = strFilePath;
                _strFileExtension = Path.GetExtension(strData);
                picImage.Image = PFunc.GetImageFormFile(strFilePath);
                // The add button appears only when the image actually loaded and dinCadPathExist
                // is set.
                btn_AddDINCAD.Visible = (picImage.Image != null && dinCadPathExist) ? true : false;
                DataSet Remnant = new DataSet();
                // This scratch table holds one row per AM32001 code, with a code column and a
                // summed length column for each of the three kinds.
                DataTable dt = new DataTable("REMNANT");

                dt.Columns.Add("AM32001", typeof(string));
                dt.Columns.Add("AM32002", typeof(string));
                dt.Columns.Add("AM340021", typeof(string));
                dt.Columns.Add("LENGTH1", typeof(int));
                dt.Columns.Add("AM340022", typeof(string));
                dt.Columns.Add("LENGTH2", typeof(int));
                dt.Columns.Add("AM340023", typeof(string));
                dt.Columns.Add("LENGTH3", typeof(int));

                Hashtable ha = new Hashtable();
                DataRow drRemnant = dt.NewRow();
                // The first row seen for a code creates its REMNANT row. Later rows with the same
                // code add AM34004 to the LENGTH column of their kind. For example, rows (K1, 001,
                // 100) and (K1, 001, 50) give K1 a LENGTH1 of 150. A kind other than the three is
                // summed nowhere.
                foreach (DataRow dtRow in ds.Tables["AM34KYOC"].Rows)
                {
                    string sht = PFunc.ObjectToString(dtRow["AM32001"]);
                    if (ha.ContainsKey(sht) == true)
                    {
                        string idx = PFunc.ObjectToString(dtRow["AM34002"]);
                        switch (idx)
                        {
                            case "001":
                                ((DataRow)ha[sht])["LENGTH1"] = PFunc.ObjectToInt(((DataRow)ha[sht])["LENGTH1"]) + PFunc.ObjectToInt(dtRow["AM34004"]);
                                break;

                            case "002":
                                ((DataRow)ha[sht])["LENGTH2"] = PFunc.ObjectToInt(((DataRow)ha[sht])["LENGTH2"]) + PFunc.ObjectToInt(dtRow["AM34004"]);
                                break;

                            case "011":
                                ((DataRow)ha[sht])["LENGTH3"] = PFunc.ObjectToInt(((DataRow)ha[sht])["LENGTH3"]) + PFunc.ObjectToInt(dtRow["AM34004"]);
                                break;
                        }
                        continue;
                    }
                    drRemnant = dt.NewRow();
                    drRemnant["AM32001"] = PFunc.ObjectToString(dtRow["AM32001"]);
                    drRemnant["AM32002"] = PFunc.ObjectToString(dtRow["AM32002"]);
                    switch (PFunc.ObjectToString(dtRow["AM34002"]))
                    {
                        case "001":
                            drRemnant["AM340021"] = PFunc.ObjectToString(dtRow["AM34002"]);
                            drRemnant["LENGTH1"] = PFunc.ObjectToInt(dtRow["AM34004"]);
                            break;

                        case "002":
                            drRemnant["AM340022"] = PFunc.ObjectToString(dtRow["AM34002"]);
                            drRemnant["LENGTH2"] = PFunc.ObjectToInt(dtRow["AM34004"]);
                            break;

                        case "011":
                            drRemnant["AM340023"] = PFunc.ObjectToString(dtRow["AM34002"]);
                            drRemnant["LENGTH3"] = PFunc.ObjectToInt(dtRow["AM34004"]);
                            break;
                    }
                    // Rows are collected in the Hashtable, keyed by code, and added to the table
                    // only after the loop. Hashtable order is not defined, so the sort below sets
                    // the display order.
                    ha.Add(sht, drRemnant);
                }
                foreach (DictionaryEntry d in ha)
                {
                    drRemnant = (DataRow)d.Value;
                    dt.Rows.Add(drRemnant);
                }
                DataTable copydt = dt.Copy();
                DataView dv = dt.DefaultView;
                // ToTable returns a copy sorted by code and keeps the name "REMNANT", which is
                // what the lookup below expects.
                dv.Sort = "AM32001";
                copydt = dv.ToTable();
                Remnant.Tables.Add(copydt);
                // Grid rows 0 and 1 are not filled here. Because b is incremented before it is
                // used, data starts at row 2, and ROWNO receives that same grid row index.
                fgdRemnant.Rows.Count = Remnant.Tables["REMNANT"].Rows.Count + 2;
                int b = 1;
                foreach (DataRow dr1 in Remnant.Tables["REMNANT"].Rows)
                {
                    b++;
                    fgdRemnant.SetData(b, "ROWNO", b);
                    fgdRemnant.SetData(b, "KEICD", PFunc.ObjectToString(dr1["AM32001"]));
                    fgdRemnant.SetData(b, "KEI", PFunc.ObjectToString(dr1["AM32002"]));
                    fgdRemnant.SetData(b, "LENGTH1", PFunc.ObjectToInt(dr1["LENGTH1"]));
                    fgdRemnant.SetData(b, "LENGTH2", PFunc.ObjectToInt(dr1["LENGTH2"]));
                    fgdRemnant.SetData(b, "LENGTH3", PFunc.ObjectToInt(dr1["LENGTH3"]));
                }

                // Only a stored value of exactly 1 checks the box.
                if (PFunc.ObjectToInt(dr["AM33073"]) == 1)
                    chkRequired.Checked = true;
                else
                    chkRequired.Checked = false;


                //形状オプション
                AM37KOPTDC am37DC = null;
                // The option table is rebuilt on every load. Each key joins the shape code and the
                // point number, for example code "K01" and point 3 give "K013". When keys repeat,
                // the first row wins.
                _hsKeiJOption = new Hashtable();
                foreach (DataRow dtRow in ds.Tables["AM37KOPT"].Rows)
                {
                    am37DC = new AM37KOPTDC();
                    am37DC.AM37001 = PFunc.ObjectToString(dtRow["AM37001"]);
                    am37DC.AM37002 = PFunc.ObjectToInt(dtRow["AM37002"]);
                    am37DC.AM37003 = PFunc.ObjectToInt(dtRow["AM37003"]);
                    am37DC.AM37004 = PFunc.ObjectToInt(dtRow["AM37004"]);
                    string sht = am37DC.AM37001 + am37DC.AM37002.ToString();
                    if (_hsKeiJOption.ContainsKey(sht) == false)
                    {
                        _hsKeiJOption.Add(sht, am37DC);
                    }
                }


                // Each of the 15 points reads its fields by computed name. For zero-based i these
                // are AM33(13+4i) for the in-use value, (14+4i) for the type, (15+4i) for X,
                // (16+4i) for Y and (74+i) for the fill flag. For example, i=2 reads AM33021,
                // AM33022, AM33023, AM33024 and AM33076.
                for (int i = 0; i < 15; i++)
                {
                    strData = "AM33" + (13 + i * 4).ToString("000");
                    int cInt1 = PFunc.ObjectToInt(dr[strData]);

                    strData = "AM33" + (14 + i * 4).ToString("000");
                    int cInt2 = PFunc.ObjectToInt(dr[strData]);

                    strData = "AM33" + (74 + i).ToString("000");
                    int cInt3 = PFunc.ObjectToInt(dr[strData]);


                    strData = "lblXY" + (i + 1);
                    // The controls are found by name with suffix 1 to 15; the label is searched
                    // across the whole form and the others within pnlAll. Indexing the result with
                    // [0] throws if a control with that name is missing.
                    Label ctl = (Label)Controls.Find(strData, true)[0];

                    strData = "rdoDo" + (i + 1);
                    RadioButton rdoDo = (RadioButton)pnlAll.Controls.Find(strData, true)[0];

                    strData = "rdoDoNot" + (i + 1);
                    RadioButton rdoDoNot = (RadioButton)pnlAll.Controls.Find(strData, true)[0];

                    strData = "rdoLen" + (i + 1);
                    RadioButton rdoLen = (RadioButton)pnlAll.Controls.Find(strData, true)[0];

                    strData = "rdoAngle" + (i + 1);
                    RadioButton rdoAngle = (RadioButton)pnlAll.Controls.Find(strData, true)[0];

                    strData = "rdoAngleValue" + (i + 1);
                    RadioButton rdoAngleValue = (RadioButton)pnlAll.Controls.Find(strData, true)[0];

                    strData = "chkRequired" + (i + 1);
                    CheckBox chkFill = (CheckBox)pnlAll.Controls.Find(strData, true)[0];

                    // A positive value in the in-use field means the point is active. It shows the
                    // label at the stored position and sets the radio buttons from the type.
                    if (cInt1 > 0)
                    {
                        strData = "AM33" + (15 + i * 4).ToString("000");
                        // Stored coordinates are divided by 15 with integer division. For example,
                        // both 1500 and 1514 become 100.
                        int cIntX = PFunc.ObjectToInt(dr[strData]) / 15;

                        strData = "AM33" + (16 + i * 4).ToString("000");
                        int cIntY = PFunc.ObjectToInt(dr[strData]) / 15;

                        ctl.Location = new Point(cIntX, cIntY);
                        ctl.Visible = true;

                        rdoDo.Checked = true;
                        rdoDoNot.Checked = false;
                        chkFill.Enabled = true;
                        // Types 1, 2 and 3 select length, angle or angle value. Any other type
                        // leaves these buttons as they were.
                        if (cInt2 == 1) { rdoLen.Checked = true; }
                        else if (cInt2 == 2) { rdoAngle.Checked = true; }
                        else if (cInt2 == 3) { rdoAngleValue.Checked = true; }

                        if (cInt3 == 1) chkFill.Checked = true;
                        else chkFill.Checked = false;

                        am37DC = new AM37KOPTDC();
                        am37DC.AM37001 = _am33DC.Code;
                        am37DC.AM37002 = i + 1;


                        // The key uses the current _am33DC.Code, so only option rows saved under
                        // this shape's code match.
                        string key = _am33DC.Code + (i + 1).ToString();
                        if (_hsKeiJOption.ContainsKey(key))
                        {
                            AM37KOPTDC am37DC1 = (AM37KOPTDC)_hsKeiJOption[key];
                            // An AM37004 of zero appends nothing. When AM37003 is zero, AM37004 is
                            // read as a point number from 1 to 15 and shown through _strCalCount;
                            // for example, 4 appends "=" plus _strCalCount[3]. Otherwise the
                            // number itself is appended, for example "=250". The suffix is added
                            // to the label's existing text.
                            if (am37DC1.AM37004 != 0)
                            {
                                if (am37DC1.AM37003 == 0)
                                {
                                    if (am37DC1.AM37004 >= 1 && am37DC1.AM37004 <= 15)
                                    {
                                        ctl.Text = ctl.Text + "=" + _strCalCount[am37DC1.AM37004 - 1];
                                    }
                                }
                                else
                                {
                                    ctl.Text = ctl.Text + "=" + am37DC1.AM37004.ToString();
                                }
                            }
                        }
                        else
                        {
                            // Every active point gets a default entry here, so SetKeiJOption finds
                            // a key for it after a load.
                            _hsKeiJOption.Add(key, am37DC);
                        }

                    }
                    else
                    {
                        // An inactive point is hidden and reset to "do not" with length selected
                        // and fill cleared.
                        ctl.Visible = false;
                        rdoDo.Checked = false;
                        rdoDoNot.Checked = true;
                        rdoLen.Checked = true;
                        rdoAngle.Checked = false;
                        rdoAngleValue.Checked = false;
                        chkFill.Checked = false;
                    }
                }
                picImage.Refresh();
                // The expression is trimmed on both sides here, while CalculationChk trims only
                // the end.
                txtCalculation.Text = PFunc.ObjectToString(dr["AM33011"]).Trim();

                _fristflag = true;
            }
        }

        /// <summary>
        /// Runs the save checks in order. The first failure shows its message, moves focus to the
        /// related control and returns false. When _bIsValidated is false, it returns false at once
        /// without a message.
        /// </summary>
        private bool DoChk()
        {
            if (_bIsValidated == false)
            {
                return false;
            }

            // 形状コード
            if (PFunc.IsEmpty(txtKeiJyouCD.Text) == true)
            {
                // The shape code must not be empty.
                ErrMsg = new ErrorMessage("CM00622");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtKeiJyouCD.Focus();
                txtKeiJyouCD.SelectAll();
                return false;
            }

            // 形状品種区分
            if (clbHinsyu.CheckedItems.Count <= 0)
            {
                // At least one kind must be checked.
                ErrMsg = new ErrorMessage("CM00623");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clbHinsyu.Focus();
                return false;
            }

            // 部材図ファイル
            if (PFunc.IsEmpty(txtFilePath.Text) == true)
            {
                // A drawing file must have been chosen. Focus goes to the browse button because
                // the path box is filled from there.
                ErrMsg = new ErrorMessage("CM00624");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                btnReference.Focus();
                return false;
            }

            // Point 1 must be active. Other points may stay inactive.
            if (rdoDoNot1.Checked == true)
            {
                ErrMsg = new ErrorMessage("CM00625");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                rdoDoNot1.Focus();
                return false;
            }

            // 計算式チェック
            if (CalculationChk() == false)
            {
                // CalculationChk has already shown its own message and set focus, so this check
                // just stops.
                return false;
            }


            if (this._am33DC.IsNew == true)
            {
                // For a new record, the entered code is copied into _am33DC before the duplicate
                // lookup. The copy stays in place even when the lookup then fails.
                _am33DC.Code = txtKeiJyouCD.Text;
                if (ServiceApi.MasterIsExists(_am33DC))
                {
                    // A new code that already exists on the server is rejected.
                    ErrMsg = new ErrorMessage("CM00629");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtKeiJyouCD.Focus();
                    txtKeiJyouCD.SelectAll();
                    return false;
                }
            }

            // Unicode
            if (CheckUnicode(this) == false)
            {
                // The character check runs last, after the server lookup.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 計算式チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CalculationChk()
        {
            // An empty or blank expression is valid.
            if (PFunc.IsEmpty(txtCalculation.Text.TrimEnd(null)))
            {
                return true;
            }
            string strData = "";
            // StrConv with Narrow turns full-width characters into half-width ones, so full-width
            // digits and operators become ASCII before the checks.
            string strCalculation = Microsoft.VisualBasic.Strings.StrConv(txtCalculation.Text.TrimEnd(null), Microsoft.VisualBasic.VbStrConv.Narrow, 0);
            string strNewCalculation = strCalculation;
            // Each _strCalCount entry found in the expression refers to point i+1. That point must
            // be active and must be a length point. Every occurrence of the entry is then replaced
            // with "1", so the expression can be compiled. For example, with entries M1 and M2,
            // "M1+M2*2" becomes "1+1*2".
            for (int i = 0; i < _strCalCount.Length; i++)
            {
                if (strNewCalculation.IndexOf(_strCalCount[i]) >= 0)
                {
                    strData = "rdoDoNot" + (i + 1).ToString();
                    Control[] ctl1 = pnlAll.Controls.Find(strData, true);

                    strData = "rdoLen" + (i + 1).ToString();
                    Control[] ctl2 = pnlAll.Controls.Find(strData, true);

                    RadioButton rdoDoNot = (RadioButton)ctl1[0];
                    RadioButton rdoLen = (RadioButton)ctl2[0];

                    if (rdoDoNot.Checked == true)
                    {
                        // Using an inactive point in the expression gives CM00626, and using a
                        // point that is not a length point gives CM00627.
                        ErrMsg = new ErrorMessage("CM00626");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtCalculation.Focus();
                        txtCalculation.SelectAll();
                        return false;
                    }
                    else if (rdoLen.Checked == false)
                    {
                        ErrMsg = new ErrorMessage("CM00627");
                        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtCalculation.Focus();
                        txtCalculation.SelectAll();
                        return false;
                    }

                    strNewCalculation = strNewCalculation.Replace(_strCalCount[i], "1");
                }
            }

            // 演算させてみる　
            string format1 = "[\\①\\②\\③\\④\\⑤\\⑥\\⑦\\⑧\\⑨\\⑩\\⑪\\⑫\\⑬\\⑭\\⑮]";
            // format1 matches one circled number from 1 to 15, format3 matches ASCII digits only,
            // and format2 matches a run made only of digits and circled numbers.
            string format3 = "^[0-9]+$";
            string format2 = "^[0-9\\①\\②\\③\\④\\⑤\\⑥\\⑦\\⑧\\⑨\\⑩\\⑪\\⑫\\⑬\\⑭\\⑮]+$";

            Regex reg1 = new Regex(format1);
            Regex reg2 = new Regex(format3);
            Regex regnum = new Regex(format2);
            // Each two-character window of the narrowed, unreplaced expression is checked. A
            // window fails when it holds only digits and circled numbers, at least one circled
            // number, and is not all ASCII digits. For example, "①2" and "②③" fail, while "12" and
            // "①+" pass. An expression of one character skips this loop.
            for (int i = 0; i < strCalculation.Length - 1; i++)
            {
                string substr = PFunc.SubString(strCalculation, i, 2);
                if (regnum.IsMatch(substr) && reg1.IsMatch(substr) && !reg2.IsMatch(substr))
                {
                    ErrMsg = new ErrorMessage("CM00628");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtCalculation.Focus();
                    txtCalculation.SelectAll();
                    return false;
                }
            }

            // The replaced expression is wrapped in a static method that returns it cast to int.
            // Only compilation is tried; the compiled method is never called. An expression that
            // is not valid C#, or "1/0" (constant division by zero), gives compile errors.
            StringBuilder expBuilder = new StringBuilder();
            expBuilder.Append(@"
                        public class CalculationClass
                        {
                            public static int EVal()
                            {
                                return (int)(");
            expBuilder.Append(strNewCalculation);
            expBuilder.Append(@");
                            }
                        }");
            CSharpCodeProvider cp = new CSharpCodeProvider();
            System.CodeDom.Compiler.CompilerParameters cps = new System.CodeDom.Compiler.CompilerParameters();

            // メモリ上で、コンパイルを実行させる
            cps.GenerateInMemory = true;

            // コンパイル
            var results = cp.CompileAssemblyFromSource(cps, expBuilder.ToString());
            // エラーが無いか検証
            if (results.Errors.Count > 0)
            {
                // Any compile error is reported with the same CM00628 message as the adjacency
                // check.
                ErrMsg = new ErrorMessage("CM00628");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtCalculation.Focus();
                txtCalculation.SelectAll();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the option dialog for point nIndex, but only when that point's label is visible.
        /// On OK it replaces the point's entry in _hsKeiJOption and rebuilds the label text. Cancel
        /// leaves both unchanged. Exceptions are logged rather than thrown, and the finally block
        /// always restores the cursor.
        /// </summary>
        private void SetKeiJOption(RadioButton rdoLen, RadioButton rdoAngle, Label lblXY, int nIndex)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (lblXY.Visible == true)
                {
                    string key = _am33DC.Code + nIndex.ToString();

                    AM37KOPTDC am37DC = new AM37KOPTDC();
                    am37DC.AM37001 = _am33DC.Code;
                    am37DC.AM37002 = nIndex;
                    if (_hsKeiJOption.ContainsKey(key))
                    {
                        // A new object is seeded from the stored values, so the dialog starts from
                        // the current settings and the stored entry is not edited directly.
                        am37DC.AM37003 = ((AM37KOPTDC)_hsKeiJOption[key]).AM37003;
                        am37DC.AM37004 = ((AM37KOPTDC)_hsKeiJOption[key]).AM37004;
                    }

                    using (PKeiJOption pKeiJOption = new PKeiJOption())
                    {
                        pKeiJOption.OutAM37KOPTDC = am37DC;
                        if (rdoLen.Checked == true)
                        {
                            // LensAngleKbn is 1 for length, 2 for angle and 3 otherwise. The same
                            // value chooses which other points are listed below.
                            pKeiJOption.LensAngleKbn = 1;
                        }
                        else if (rdoAngle.Checked == true)
                        {
                            pKeiJOption.LensAngleKbn = 2;
                        }
                        else
                        {
                            pKeiJOption.LensAngleKbn = 3;
                        }

                        // 数字印字数個所取得
                        KeiJOptionStruct s;
                        string strCrlName;
                        // The loop lists the other active points whose type matches this point's.
                        // Length points list other length points, angle points list other angle
                        // points, and the third type lists points with neither button checked.
                        // Each listed struct sets only one of Len, Angle or AngleValue.
                        for (int i = 0; i < 15; i++)
                        {
                            if (i + 1 != nIndex)
                            {
                                s = new KeiJOptionStruct();
                                strCrlName = "rdoDo" + (i + 1).ToString();
                                if (((RadioButton)pnlAll.Controls.Find(strCrlName, true)[0]).Checked == true)
                                {
                                    strCrlName = "rdoLen" + (i + 1).ToString();
                                    RadioButton rdoLenCrl = (RadioButton)pnlAll.Controls.Find(strCrlName, true)[0];
                                    strCrlName = "rdoAngle" + (i + 1).ToString();
                                    RadioButton rdoAngleCrl = (RadioButton)pnlAll.Controls.Find(strCrlName, true)[0];
                                    if (rdoLen.Checked == true)
                                    {
                                        if (rdoLenCrl.Checked == true)
                                        {
                                            s.Len = i + 1;
                                            pKeiJOption.ListItems.Add(s);
                                        }
                                    }
                                    else if (rdoAngle.Checked == true)
                                    {
                                        if (rdoAngleCrl.Checked == true)
                                        {
                                            s.Angle = i + 1;
                                            pKeiJOption.ListItems.Add(s);
                                        }
                                    }
                                    else
                                    {
                                        if (rdoLenCrl.Checked == false && rdoAngleCrl.Checked == false)
                                        {
                                            s.AngleValue = i + 1;
                                            pKeiJOption.ListItems.Add(s);
                                        }
                                    }
                                }
                            }
                        }
                        if (DialogResult.OK == pKeiJOption.ShowDialog(this))
                        {
                            // 「＝」の後ろの表示
                            if (_hsKeiJOption.ContainsKey(key))
                            {
                                _hsKeiJOption.Remove(key);
                            }

                            // The dialog's result object replaces the entry under this point's
                            // key.
                            am37DC = pKeiJOption.OutAM37KOPTDC;
                            _hsKeiJOption.Add(key, am37DC);
                            // The label is rebuilt from _strSunpouName indexed by point number, so
                            // it replaces the existing text rather than adding to it. When AM37003
                            // is zero and AM37004 is positive, AM37004 is also looked up in
                            // _strSunpouName; for example, point 3 with value 5 shows
                            // _strSunpouName[3] + "=" + _strSunpouName[5]. Otherwise a positive
                            // AM37004 is shown as a number.
                            if (am37DC.AM37003 == 0)
                            {
                                if (am37DC.AM37004 > 0)
                                {
                                    lblXY.Text = _strSunpouName[am37DC.AM37002] + "=" + _strSunpouName[am37DC.AM37004];
                                }
                                else
                                {
                                    lblXY.Text = _strSunpouName[am37DC.AM37002];
                                }
                            }
                            else
                            {
                                if (am37DC.AM37004 > 0)
                                {
                                    lblXY.Text = _strSunpouName[am37DC.AM37002] + "=" + am37DC.AM37004.ToString();
                                }
                                else
                                {
                                    lblXY.Text = _strSunpouName[am37DC.AM37002];
                                }
                            }
                        }
                        pKeiJOption.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller cannot tell that the dialog
                // failed.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        // 形状品番を初期表示
        private void SetControlDefaultList()
        {
            // Rebuilds the kind list from the first three service rows only. Their positions 0 to
            // 2 are the indexes used by the load and by grid columns 3 to 5. For a new record, the
            // item whose trimmed name equals the literal in the test starts checked. With no data,
            // the list stays empty, and DoChk then stops at the kind check.
            clbHinsyu.Items.Clear();

            DataSet ds = ServiceApi.GetAM30HINSList((AM30HINSDC)null);
            if (ds != null && ds.Tables.Count > 0)
            {
                // i counts the items added so far and doubles as the index to check.
                int i = 0;
                foreach (DataRow dr in ds.Tables["AM30HINS"].Rows)
                {
                    if (i >= 3)
                    {
                        break;
                    }
                    clbHinsyu.Items.Add(PFunc.ObjectToString(dr["AM30002"]).Trim());
                    if (_am33DC.IsNew == true && PFunc.ObjectToString(dr["AM30002"]).Trim() == "在来")
                    {
                        clbHinsyu.SetItemChecked(i, true);
                    }
                    i++;
                }
            }
        }
    }
}
