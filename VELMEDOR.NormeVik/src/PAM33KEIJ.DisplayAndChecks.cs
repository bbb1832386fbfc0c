/*
 * Fills a shape master screen from one AM33KEIJ record and its related AM34KYOC and AM37KOPT rows,
 * checks the entered values before they are saved, and edits per-dimension options through the
 * PKeiJOption dialog. Each of the fifteen numbered dimensions has a set of controls named with a
 * suffix 1–15 (lblXY, rdoDo, rdoDoNot, rdoLen, rdoAngle, rdoAngleValue, chkRequired), which
 * DisplayKeiJyouData, CalculationChk and SetKeiJOption find with Controls.Find. Options are shared
 * through _hsKeiJOption, keyed by the shape code followed by the 1-based dimension number.
 * DisplayKeiJyouData rebuilds that table, and SetKeiJOption replaces entries after its dialog is
 * confirmed. SetControlDefaultList has to fill clbHinsyu before DisplayKeiJyouData runs, because
 * the display checks items 0–2 by index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using System.Text;
using System.Text.RegularExpressions;
using System.CodeDom.Compiler;

namespace VELMEDOR.NormeVik
{
    // 計状情報の登録を行う
    /// <summary>計状情報クラス</summary>
    public partial class PAM33KEIJ : BaseForm
    {
        #region 検索

        /// <summary>
        /// Reads the record selected by _am33DC and copies it, with its AM34KYOC lengths and
        /// AM37KOPT options, into the controls. When the call returns null, fewer than two tables
        /// or no AM33KEIJ row, nothing on the form is changed.
        /// </summary>
        private void DisplayKeiJyouData()
        {
            string strData = "";
            // ____共有されているマスター情報から取得します
            DataSet DS = null;
            DS = ServiceApi.GetAM33KEIJList(_am33DC); //マスター検索
            if (DS != null && DS.Tables.Count > 1 && DS.Tables["AM33KEIJ"].Rows.Count > 0)
            {
                // _fristflag is false while the controls are being filled and is set back to true
                // only after the whole load has finished.
                _fristflag = false;

                picImage.Image = null;
                // 計状情報の表示
                DataRow dr = DS.Tables["AM33KEIJ"].Rows[0];
                txtKeiJyouCD.Text = PFunc.ObjectToString(dr["AM33001"]).TrimEnd();
                txtKeiJyouSign.Text = PFunc.ObjectToString(dr["AM33002"]).TrimEnd();
                txtKeiJyouName.Text = PFunc.ObjectToString(dr["AM33003"]).TrimEnd();

                // グループ種別
                strData = PFunc.ObjectToString(dr["AM33004"]).TrimEnd();
                // Any value other than 1, 2 or 3, including an empty one, selects rbBetuZu.
                if (strData == "1")
                {
                    rbNomal.Checked = true;     // 通常グループ
                }
                else if (strData == "2")
                {
                    rbThreeD.Checked = true;    // 3Dグループ
                }
                else if (strData == "3")
                {
                    rbBand.Checked = true;      // バンドソーグループ
                }
                else
                {
                    rbBetuZu.Checked = true;    // 個別図
                }
                

                // 加工方法
                strData = PFunc.ObjectToString(dr["AM33005"]);
                // The stored code is looked up untrimmed in _hsAM35009_2 and its text is searched
                // in the combo. FindString returns -1 when no item starts with that text, and that
                // value clears the selection.
                int nindex = cboKakouMethod.FindString(PFunc.ObjectToString(_hsAM35009_2[strData]));
                cboKakouMethod.SelectedIndex = nindex;

                // 対象品種
                strData = PFunc.ObjectToString(dr["AM33006"]);
                // Items are only checked here and never unchecked, so an item that is already
                // checked, for example by SetControlDefaultList, stays checked. SetItemChecked
                // throws if clbHinsyu holds fewer items than the index used.
                if (strData == "001")
                    clbHinsyu.SetItemChecked(0, true);
                else if (strData == "002")
                    clbHinsyu.SetItemChecked(1, true);
                else if (strData == "011")
                    clbHinsyu.SetItemChecked(2, true);

                
                // AM33089 can add kind 002 or 011, and AM33090 can add only 011. For example,
                // AM33006=001 together with AM33089=011 checks items 0 and 2.
                strData = PFunc.ObjectToString(dr["AM33089"]);
                if (strData == "002")
                    clbHinsyu.SetItemChecked(1, true);
                if (strData == "011")
                    clbHinsyu.SetItemChecked(2, true);
                strData = PFunc.ObjectToString(dr["AM33090"]);
                if (strData == "011")
                    clbHinsyu.SetItemChecked(2, true);

                // 対象品種に応じて長さ列の編集可否を設定
                for (int k = 0; k < clbHinsyu.Items.Count; k++)
                {

                    // Kind item k controls grid column 3 + k, so checking item 1 makes column 4
                    // editable, and each unchecked item locks its column.
                    if (clbHinsyu.GetItemChecked(k))
                    {
                        fgdRemnant.Cols[3 + k].AllowEditing = true;
                    }
                    else
                    {
                        fgdRemnant.Cols[3 + k].AllowEditing = false;
                    }
                }


                // 反切角度のタイプ選択
                strData = PFunc.ObjectToString(dr["AM33007"]);
                // Only the exact value 0 selects rbHanti2; any other value, empty included,
                // selects rbHanti1.
                if (strData == "0")
                {
                    rbHanti2.Checked = true;
                }
                else
                {
                    rbHanti1.Checked = true;
                }

                // バンドソー方向のタイプ選択
                strData = PFunc.ObjectToString(dr["AM33008"]);
                // Same pattern: only 0 selects rbBand1 here, and below only 1 selects rbMakingu1.
                // Every other value selects the second button.
                if (strData == "0")
                {
                    rbBand1.Checked = true;
                }
                else
                {
                    rbBand2.Checked = true;
                }

                strData = PFunc.ObjectToString(dr["AM33098"]);
                if (strData == "1")
                {
                    rbMakingu1.Checked = true;
                }
                else
                {
                    rbMakingu2.Checked = true;
                }


                // グループ分類コード
                txtGroupCD.Text = PFunc.ObjectToString(dr["AM33091"]).TrimEnd();
                
                // マゲ回数
                txtMageKaisu.Text = PFunc.ObjectToString(dr["AM33009"]).TrimEnd();

                // グループ図面の形態
                strData = PFunc.ObjectToString(dr["AM33010"]);
                // Only 1 selects automatic drawing; anything else selects the reference drawing.
                if (strData == "1")
                    rbAuto.Checked = true;       //自動作図
                else
                    rbManual.Checked = true;     //参照図面

                // 図面ファイルパス
                strData = PFunc.ObjectToString(dr["AM33012"]).TrimEnd();

                // The drawing is looked for under Bmp\Shape in the parent of the executable's
                // folder, so a stored name s.bmp resolves to <parent>\Bmp\Shape\s.bmp. txtFilePath
                // shows only the stored name, while the image is loaded from the full path.
                string ZumenPath = string.Format("{0}\\Bmp\\Shape\\{1}", new DirectoryInfo(Application.StartupPath).Parent.FullName, strData);
                this.GetFileName(ZumenPath);
                txtFilePath.Text = strData;
                DataSet wkDS = new DataSet();

                picImage.Image = PFunc.GetImageFormFile(ZumenPath);

                // Work table holding one row per AM32001 code, with the summed length of each of
                // the three kinds 001, 002 and 011 in LENGTH1–LENGTH3.
                DataTable wkTable = new DataTable("REMNANT");
                wkTable.Columns.Add("AM32001", typeof(string));
                wkTable.Columns.Add("AM32002", typeof(string));
                wkTable.Columns.Add("AM340021", typeof(string));
                wkTable.Columns.Add("LENGTH1", typeof(int));
                wkTable.Columns.Add("AM340022", typeof(string));
                wkTable.Columns.Add("LENGTH2", typeof(int));
                wkTable.Columns.Add("AM340023", typeof(string));
                wkTable.Columns.Add("LENGTH3", typeof(int));

                Hashtable hs = new Hashtable();

                //物件/余りの長さを取得します
                DataRow row = wkTable.NewRow();
                // Rows are grouped by AM32001 through hs. The first row for a code creates the
                // work row, later rows add their AM34004 to the LENGTH column of their kind, and
                // kinds other than 001, 002 and 011 add nothing. For example, (K1, 001, 100), (K1,
                // 001, 50) and (K1, 002, 30) give one K1 row with LENGTH1 150 and LENGTH2 30.
                foreach (DataRow dr5 in DS.Tables["AM34KYOC"].Rows)
                {
                    string strCode = PFunc.ObjectToString(dr5["AM32001"]);
                    if (hs.ContainsKey(strCode))
                    {
                        string strSYKCD = PFunc.ObjectToString(dr5["AM34002"]);
                        switch (strSYKCD)
                        {
                            case "001":
                                ((DataRow)hs[strCode])["LENGTH1"] = PFunc.ObjectToInt(((DataRow)hs[strCode])["LENGTH1"]) + PFunc.ObjectToInt(dr5["AM34004"]);
                                break;
                            case "002":
                                ((DataRow)hs[strCode])["LENGTH2"] = PFunc.ObjectToInt(((DataRow)hs[strCode])["LENGTH2"]) + PFunc.ObjectToInt(dr5["AM34004"]);
                                break;
                            case "011":
                                ((DataRow)hs[strCode])["LENGTH3"] = PFunc.ObjectToInt(((DataRow)hs[strCode])["LENGTH3"]) + PFunc.ObjectToInt(dr5["AM34004"]);
                                break;
                        }
                        continue;
                    }

                    // First row for this code: the name, kind code and length come from it, and
                    // the length columns of the other kinds stay empty until a later row adds to
                    // them.
                    row = wkTable.NewRow();
                    row["AM32001"] = PFunc.ObjectToString(dr5["AM32001"]);
                    row["AM32002"] = PFunc.ObjectToString(dr5["AM32002"]);

                    switch (PFunc.ObjectToString(dr5["AM34002"]))
                    {
                        case "001":
                            row["AM340021"] = PFunc.ObjectToString(dr5["AM34002"]);
                            row["LENGTH1"] = PFunc.ObjectToInt(dr5["AM34004"]);
                            break;
                        case "002":
                            row["AM340022"] = PFunc.ObjectToString(dr5["AM34002"]);
                            row["LENGTH2"] = PFunc.ObjectToInt(dr5["AM34004"]);
                            break;
                        case "011":
                            row["AM340023"] = PFunc.ObjectToString(dr5["AM34002"]);
                            row["LENGTH3"] = PFunc.ObjectToInt(dr5["AM34004"]);
                            break;
                    }
                    hs.Add(strCode, row);
                }

                // Hashtable enumeration order is not defined, so rows go into wkTable in an
                // arbitrary order and are sorted by code afterwards.
                foreach (DictionaryEntry de in hs)
                {
                    row = (DataRow)de.Value;
                    wkTable.Rows.Add(row);
                }

                DataTable copyTable = wkTable.Copy();
                DataView view =  wkTable.DefaultView;
                // ToTable keeps the source table name REMNANT, which the lookup by name below
                // depends on. The result is a sorted copy, separate from wkTable.
                view.Sort = "AM32001";
                copyTable = view.ToTable();

                wkDS.Tables.Add(copyTable);

                // Two grid rows are kept ahead of the data. j starts at 1 and is increased before
                // each write, so with three codes the grid has 5 rows and the data goes into rows
                // 2, 3 and 4. ROWNO shows that grid row number, not a count starting at 1.
                fgdRemnant.Rows.Count = wkDS.Tables["REMNANT"].Rows.Count + 2;
                int j = 1;
                foreach (DataRow dr2 in wkDS.Tables["REMNANT"].Rows)
                {
                    j++;
                    fgdRemnant.SetData(j, "ROWNO", j);
                    fgdRemnant.SetData(j, "KEICD", PFunc.ObjectToString(dr2["AM32001"]));
                    fgdRemnant.SetData(j, "KEI", PFunc.ObjectToString(dr2["AM32002"]));
                    fgdRemnant.SetData(j, "LENGTH1", PFunc.ObjectToInt(dr2["LENGTH1"]));
                    fgdRemnant.SetData(j, "LENGTH2", PFunc.ObjectToInt(dr2["LENGTH2"]));
                    fgdRemnant.SetData(j, "LENGTH3", PFunc.ObjectToInt(dr2["LENGTH3"]));
                }

                // Only the value 1 checks the record-level required box.
                if (PFunc.ObjectToInt(dr["AM33073"]) == 1) 
                {
                    chkRequired.Checked = true; 
                }
                else
                {
                    chkRequired.Checked = false;
                }

                DINServerObject.AM37KOPTDC wkDC = null;
                // Rebuilt on every load. The key is AM37001 followed by the dimension number, so
                // code ABC with dimension 7 gives ABC7. When two rows give the same key, the first
                // one is kept.
                _hsKeiJOption = new Hashtable();
                foreach (DataRow dr2 in DS.Tables["AM37KOPT"].Rows)              
                {
                    wkDC = new DINServerObject.AM37KOPTDC();
                    wkDC.AM37001 = PFunc.ObjectToString(dr2["AM37001"]);
                    wkDC.AM37002 = PFunc.ObjectToInt(dr2["AM37002"]);
                    wkDC.AM37003 = PFunc.ObjectToInt(dr2["AM37003"]);
                    wkDC.AM37004 = PFunc.ObjectToInt(dr2["AM37004"]);

                    string key = wkDC.AM37001 + wkDC.AM37002.ToString();

                    if (!_hsKeiJOption.ContainsKey(key))
                    {
                        _hsKeiJOption.Add(key, wkDC);
                    }
                }
                // Each of the fifteen dimensions reads five columns by position: x from
                // AM33(13+4i), y from 14+4i, the label's left and top from 15+4i and 16+4i, and
                // the required flag from AM33(74+i). For i = 2 these are AM33021, AM33022,
                // AM33023, AM33024 and AM33076.
                for (int i = 0; i < 15; i++)
                {
                    strData = string.Format("AM33{0:000}", 13 + i * 4);
                    int x = PFunc.ObjectToInt(dr[strData]);
                    strData = string.Format("AM33{0:000}", 14 + i * 4);
                    int y = PFunc.ObjectToInt(dr[strData]);
                    strData = string.Format("AM33{0:000}", 74 + i);
                    int required = PFunc.ObjectToInt(dr[strData]);
                    
                    strData = "lblXY" + (i + 1).ToString();
                    // Controls are found by their name plus the 1-based dimension number, and
                    // indexing [0] throws when no control of that name exists. lblXY is searched
                    // in the whole form, the others only inside pnlAll.
                    Label lblXY = (Label)this.Controls.Find(strData, true)[0];
                    strData = "rdoDo" + (i + 1).ToString();
                    RadioButton rdoDo = (RadioButton)pnlAll.Controls.Find(strData, true)[0];
                    strData = "rdoDoNot" + (i + 1).ToString();
                    RadioButton rdoDoNot = (RadioButton)pnlAll.Controls.Find(strData, true)[0];
                    strData = "rdoLen" + (i + 1).ToString();
                    RadioButton rdoLen = (RadioButton)pnlAll.Controls.Find(strData, true)[0];
                    strData = "rdoAngle" + (i + 1).ToString();
                    RadioButton rdoAngle = (RadioButton)pnlAll.Controls.Find(strData, true)[0];
                    strData = "rdoAngleValue" + (i + 1).ToString();
                    RadioButton rdoAngleValue = (RadioButton)pnlAll.Controls.Find(strData, true)[0];
                    strData = "chkRequired" + (i + 1).ToString();
                    CheckBox chkRequerd = (CheckBox)pnlAll.Controls.Find(strData, true)[0];
                    
                    //長さ寸法がある場合
                    if (x > 0)
                    {
                        // A positive x marks the dimension as used: the label is placed and shown,
                        // and the type and required flags are applied. Stored coordinates go
                        // through integer division by 15 before they become the label position, so
                        // 1520 becomes 101.
                        strData = string.Format("AM33{0:000}", 15 + i * 4);
                        int left = PFunc.ObjectToInt(dr[strData]) / 15;
                        strData = string.Format("AM33{0:000}", 16 + i * 4);
                        int top = PFunc.ObjectToInt(dr[strData]) / 15;
                        lblXY.Location = new Point(left, top);
                        lblXY.Visible = true;
                        rdoDo.Checked = true;
                        rdoDoNot.Checked = false;
                        chkRequerd.Enabled = true;

                        // A y outside 1–3 leaves the three type buttons as they were.
                        if (y == 1)
                        {
                            rdoLen.Checked = true;
                        }
                        else if (y == 2)
                        {
                            rdoAngle.Checked = true;
                        }
                        else if (y == 3)
                        {
                            rdoAngleValue.Checked = true;                
                        }

                        if (required == 1)
                        {
                            chkRequerd.Checked = true;
                        }
                        else
                        {
                            chkRequerd.Checked = false;
                        }

                        // A default option holding only the code and the dimension number is
                        // stored when none exists yet, so every used dimension has an entry in
                        // _hsKeiJOption after the load.
                        DINServerObject.AM37KOPTDC aWkDC = new DINServerObject.AM37KOPTDC();
                        aWkDC.AM37001 = this._am33DC.Code;
                        aWkDC.AM37002 = i + 1;

                        string key = this._am33DC.Code + (i + 1).ToString();

                        // The key is built from the current _am33DC.Code, so only option rows
                        // whose AM37001 equals that code are matched.
                        if(_hsKeiJOption.ContainsKey(key))
                        {
                            DINServerObject.AM37KOPTDC wDC = (DINServerObject.AM37KOPTDC)_hsKeiJOption[key];

                            // A nonzero AM37004 is appended to the label's current text. When
                            // AM37003 is 0, AM37004 is read as a 1-based index into _strCalCount
                            // and is shown only within 1–15, so 3 shows _strCalCount[2]. Otherwise
                            // the number itself is shown.
                            if (wDC.AM37004 != 0)
                            {
                                if (wDC.AM37003 == 0)
                                {
                                    if (wDC.AM37004 >= 1 && wDC.AM37004 <= 15)
                                    {
                                        lblXY.Text = lblXY.Text + "=" + _strCalCount[wDC.AM37004 - 1];
                                    }
                                }
                                else
                                {
                                    lblXY.Text = lblXY.Text + "=" + wDC.AM37004.ToString();
                                }
                            }
                        }
                        else
                        {
                            _hsKeiJOption.Add(key, aWkDC);
                        }                      
                    }
                    else
                    {
                        // Unused dimension: chkRequerd is unchecked, but its Enabled state is not
                        // changed here.
                        lblXY.Visible = false;
                        rdoDo.Checked = false;
                        rdoDoNot.Checked = true;
                        rdoLen.Checked = true;
                        rdoAngle.Checked = false;
                        rdoAngleValue.Checked = false;
                        chkRequerd.Checked = false;
                    }
                }
                picImage.Refresh();
                // 演算
                txtCalculation.Text = PFunc.ObjectToString(dr["AM33011"]).Trim();
          
                _fristflag = true;
            }

        }
        #endregion

        #region チェック

        /// <summary>
        /// Returns true only when every check passes. Each failing check shows its message, moves
        /// focus to the field concerned and skips the rest. With _bIsValidated false it returns
        /// false without showing any message.
        /// </summary>
        private bool DoChk()
        {
            if (!_bIsValidated)
                return false;

            //計状CDがEmpty
            if (PFunc.IsEmpty(txtKeiJyouCD.Text))
            {
                this.ErrMsg = new ErrorMessage("CM00622");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtKeiJyouCD.Focus();
                txtKeiJyouCD.SelectAll();
                return false;
            }
            // 対象品種
            if (clbHinsyu.CheckedItems.Count <= 0)
            {
                this.ErrMsg = new ErrorMessage("CM00623");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clbHinsyu.Focus();
                return false;
            }

            //図面ファイル
            if (PFunc.IsEmpty(txtFilePath.Text))
            {
                this.ErrMsg = new ErrorMessage("CM00624");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                btnReference.Focus();
                return false;
            }

            // Dimension 1 must be in use.
            if (rdoDoNot1.Checked)
            {
                this.ErrMsg = new ErrorMessage("CM00625");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                rdoDoNot1.Focus();
                return false;
            }

            // CalculationChk shows its own message and sets focus, so nothing more is done here on
            // failure.
            if (!CalculationChk())
            {
                return false;
            }

            // The server existence check runs only for new records, and only after every local
            // check has passed. _am33DC.Code is overwritten with the entered code before the call
            // and keeps that value even when the check fails.
            if (this._am33DC.IsNew)
            {
                //存在チェック
                this._am33DC.Code = txtKeiJyouCD.Text;
                if (ServiceApi.MasterIsExists(this._am33DC))
                {
                    this.ErrMsg = new ErrorMessage("CM00629");
                    MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtKeiJyouCD.Focus();
                    txtKeiJyouCD.SelectAll();
                    return false;
                }

            }

            if (!this.CheckUnicode(this))
                return false;

            return true;
        }

        /// <summary>
        /// An empty formula is accepted. Otherwise the formula is converted to half-width
        /// characters and checked three ways. Every _strCalCount token it contains must belong to a
        /// used dimension of length type. Circled numbers must not touch a digit or another circled
        /// number. With each token replaced by 1, the formula must compile as a C# int expression.
        /// </summary>
        private bool CalculationChk()
        {
            if (PFunc.IsEmpty(txtCalculation.Text.TrimEnd()))
            {
                return true;
            }

            string strCD = "";
            //全角⇒半角

            string strCalCount = Strings.StrConv(txtCalculation.Text.TrimEnd(), VbStrConv.Narrow, 0);
            string strCalculation = strCalCount;

            // strCalculation is the copy in which tokens become 1, while strCalCount stays
            // unchanged for the neighbour check below. Token i belongs to dimension i + 1.
            for (int i = 0; i < _strCalCount.Length; i++)
            {
                if (strCalculation.IndexOf(_strCalCount[i]) >= 0)
                {
                    strCD = "rdoDoNot" + (i+1).ToString();
                    Control[] conts = pnlAll.Controls.Find(strCD, true);
                    strCD = "rdoLen" + (i + 1).ToString();
                    Control[] contLen = pnlAll.Controls.Find(strCD, true);

                    RadioButton rdoDo = (RadioButton)conts[0];
                    RadioButton rdoLen = (RadioButton)contLen[0];
                    // rdoDo holds the rdoDoNot control here, so a checked button means a dimension
                    // referenced in the formula is not used (CM00626). A used dimension of angle
                    // or angle-value type gives CM00627.
                    if (rdoDo.Checked)
                    {
                        this.ErrMsg = new ErrorMessage("CM00626");
                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtCalculation.Focus();
                        txtCalculation.SelectAll();
                        return false;
                    }
                    if (!rdoLen.Checked)
                    {
                        this.ErrMsg = new ErrorMessage("CM00627");
                        MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtCalculation.Focus();
                        txtCalculation.SelectAll();
                        return false;
                    }
                    // Once its checks pass, the token becomes 1, so the compile test below sees
                    // only numbers and operators.
                    strCalculation = strCalculation.Replace(_strCalCount[i], "1");
                }
            }

            string strCircled = "[\\①\\②\\③\\④\\⑤\\⑥\\⑦\\⑧\\⑨\\⑩\\⑪\\⑫\\⑬\\⑭\\⑮]";
            string strNumber = "^[0-9]+$";
            string strCircledNumber = "^[0-9\\①\\②\\③\\④\\⑤\\⑥\\⑦\\⑧\\⑨\\⑩\\⑪\\⑫\\⑬\\⑭\\⑮]+$";

            Regex reCircled = new Regex(strCircled);
            Regex reNumber = new Regex(strNumber);
            Regex reCircledNumber = new Regex(strCircledNumber);

            // Each pair of neighbouring characters of the converted formula is examined. A pair
            // fails with CM00628 when both characters are digits or circled numbers one to fifteen
            // and at least one of them is circled. For example, ①2 and ①② fail, while 12 and ①+2
            // pass. A one-character formula has no pair and passes this step.
            for (int i = 0; i < strCalCount.Length - 1; i++)
            {
                string s1 = PFunc.SubString(strCalCount, i, 2);
                if (reCircledNumber.IsMatch(s1))
                {
                    if (reCircled.IsMatch(s1))
                    {
                        if (!reNumber.IsMatch(s1))
                        {
                            this.ErrMsg = new ErrorMessage("CM00628");
                            MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtCalculation.Focus();
                            txtCalculation.SelectAll();
                            return false;
                        }
                    }
                }
            }

            // The formula is placed inside a static method that returns (int)(formula), so 1+1*2
            // gives return (int)(1+1*2);. It is only compiled in memory, never run. Any compiler
            // error gives CM00628, such as an unbalanced bracket, a leftover name, or a constant
            // division by zero, which C# rejects at compile time.
            StringBuilder stb = new StringBuilder();

            stb.Append(@"
                        public class CalculationClass
                        {
                            public static int EVal()
                            {
                                return (int)(");
            stb.Append(strCalculation);
            stb.Append(@");
                            }
                        }");

            Microsoft.CSharp.CSharpCodeProvider csc = new Microsoft.CSharp.CSharpCodeProvider();//CSharpの場合
            
            System.CodeDom.Compiler.CompilerParameters cp = new System.CodeDom.Compiler.CompilerParameters();
            cp.GenerateInMemory = true;
            CompilerResults cr = csc.CompileAssemblyFromSource(cp, stb.ToString());
            
            if (cr.Errors.Count > 0)
            {
                this.ErrMsg = new ErrorMessage("CM00628");
                MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtCalculation.Focus();
                txtCalculation.SelectAll();
                return false;
            }


            return true;
        }
        #endregion

        /// <summary>
        /// Opens PKeiJOption for dimension nIndex (1-based) only when its label is visible. The
        /// dialog receives the stored option or a new one with the code and index, the dimension's
        /// type (1 length, 2 angle, 3 angle value) and the other used dimensions of the same type.
        /// Exceptions are written to the log and not rethrown, and the default cursor is restored
        /// in every case.
        /// </summary>
        private void SetKeiJOption(RadioButton rdoLen, RadioButton rdoAngle, Label lblXY, int nIndex)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (lblXY.Visible)
                {
                    string key = _am33DC.Code + nIndex.ToString();
                    DINServerObject.AM37KOPTDC wkDC = new DINServerObject.AM37KOPTDC();
                    wkDC.AM37001 = _am33DC.Code;
                    wkDC.AM37002 = nIndex;
                    
                    // Only AM37003 and AM37004 are copied into a new object, so the stored option
                    // stays as it was unless the dialog is confirmed.
                    if (_hsKeiJOption.ContainsKey(key))
                    {
                        wkDC.AM37003 = ((DINServerObject.AM37KOPTDC)_hsKeiJOption[key]).AM37003;
                        wkDC.AM37004 = ((DINServerObject.AM37KOPTDC)_hsKeiJOption[key]).AM37004;
                    }

                    using (PKeiJOption frmCal = new PKeiJOption())
                    {
                        frmCal.OutAM37KOPTDC = wkDC;

                        if (rdoLen.Checked)
                        {
                            frmCal.LensAngleKbn = 1;// 長さを指定
                        }
                        else if (rdoAngle.Checked)
                        {
                            frmCal.LensAngleKbn = 2;// 角度を指定
                        }
                        else
                        {
                            frmCal.LensAngleKbn = 3;// 角度値を指定
                        }
                        KeiJOptionStruct aItem;
                        string strCtlName = "";
                        // Lists every other used dimension whose type matches this one; having
                        // neither length nor angle checked counts as angle value. For example, if
                        // dimension 3 is of length type and dimensions 1 and 5 are used with
                        // length type, ListItems gets Len 1 and Len 5.
                        for (int i = 0; i < 15; i++)
                        {
                            if (i + 1 != nIndex)
                            {
                                aItem = new KeiJOptionStruct();
                                strCtlName = "rdoDo" + (i + 1).ToString();
                                if (((RadioButton)pnlAll.Controls.Find(strCtlName, true)[0]).Checked)
                                {
                                    strCtlName = "rdoLen" + (i + 1).ToString();
                                    RadioButton rdoLen2 = (RadioButton)pnlAll.Controls.Find(strCtlName, true)[0];
                                    strCtlName = "rdoAngle" + (i + 1).ToString();
                                    RadioButton rdoAngle2 = (RadioButton)pnlAll.Controls.Find(strCtlName, true)[0];

                                    if (rdoLen.Checked)
                                    {
                                        if (rdoLen2.Checked)
                                        {
                                            aItem.Len = i + 1;
                                            frmCal.ListItems.Add(aItem);
                                        }
                                    }
                                    else if (rdoAngle.Checked)
                                    {
                                        if (rdoAngle2.Checked)
                                        {
                                            aItem.Angle = i + 1;
                                            frmCal.ListItems.Add(aItem);
                                        }
                                    }
                                    else
                                    {
                                        if (!rdoLen2.Checked && !rdoAngle2.Checked)
                                        {
                                            aItem.AngleValue = i + 1;
                                            frmCal.ListItems.Add(aItem);
                                        }
                                    }
                                }
                            }
                        }

                        // On OK the entry is replaced by the dialog's object, and the label text
                        // is rebuilt from _strSunpouName[AM37002] rather than appended to. With
                        // AM37003 at 0, a positive AM37004 is shown as _strSunpouName[AM37004],
                        // and otherwise as its number. Zero or less shows the name alone.
                        if (DialogResult.OK == frmCal.ShowDialog(this))
                        {
                            if (_hsKeiJOption.ContainsKey(key))
                            {
                                _hsKeiJOption.Remove(key);
                            }
                            wkDC = frmCal.OutAM37KOPTDC;
                            _hsKeiJOption.Add(key, wkDC);

                            if (wkDC.AM37003 == 0)
                            {
                                if (wkDC.AM37004 > 0)
                                {
                                    lblXY.Text = _strSunpouName[wkDC.AM37002] + "=" + _strSunpouName[wkDC.AM37004];
                                }
                                else
                                {
                                    lblXY.Text = _strSunpouName[wkDC.AM37002];
                                }
                            }
                            else
                            {
                                if (wkDC.AM37004 > 0)
                                {
                                    lblXY.Text = _strSunpouName[wkDC.AM37002] + "=" + wkDC.AM37004.ToString();
                                }
                                else
                                {
                                    lblXY.Text = _strSunpouName[wkDC.AM37002];
                                }
                            }
                        }
                        frmCal.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills clbHinsyu with at most the first three names of the AM30HINS list, in the order
        /// returned, matching indexes 0–2 used by DisplayKeiJyouData and grid columns 3–5. For a
        /// new record, an item whose trimmed name equals the literal in the code starts checked.
        /// </summary>
        private void SetControlDefaultList()
        {
            clbHinsyu.Items.Clear();
            DataSet wkDS = ServiceApi.GetAM30HINSList((AM30HINSDC)null);
            if (wkDS != null && wkDS.Tables.Count > 0)
            {
                int count = 0;
                foreach (DataRow dr in wkDS.Tables["AM30HINS"].Rows)
                {
                    if (count >= 3)
                    {
                        break;
                    }
                    clbHinsyu.Items.Add(PFunc.ObjectToString(dr["AM30002"]).Trim());
                    if (_am33DC.IsNew && PFunc.ObjectToString(dr["AM30002"]).Trim() == "在来")
                    {
                        clbHinsyu.SetItemChecked(count, true);
                    }
                    count++;
                }
            }
        }
    }
}
