/*
 * Fills the FDataInput screen when it opens: Init loads the combo lists and the master tables into
 * Hashtables, builds one tab per Hinsyu code that has a record for the current Genba, and sets the
 * default date. InitNewHenkou and InitHenkou then fill the detail input, either from rows held in
 * _lstProcessDetailCopy or from stored headers and detail rows, of which several records can be
 * merged into one list. Every path reloads _htKeijyouMst for the Hinsyu code it settles on before
 * it builds any DetailRow, because each row's UsingKbn values come from that table. Each path ends
 * with DetailChange(true) and a tab switch. Failures are logged, not rethrown, except in
 * InitNewHenkou.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using VELMEDOR.DINServerObject;
using System.Drawing.Printing;

//*****************************************************************************
/// <summary>
///     入力画面作成予定プロンプトクラス</summary>
/// <remarks>
///     入力画面作成予定プロンプトクラス</remarks>
//*****************************************************************************
namespace VELMEDOR.NormeVik
{
    public partial class FDataInput : BaseForm
    {
        #region - Method -

        //****************************************************************************
        /// <summary>
        ///       画面初期表示</summary>
        /// <param name="Nothing">
        ///       なし</param>
        /// <returns>
        ///       Nothing</returns>
        /// <remarks>
        /// </remarks>
        //****************************************************************************
        private void Init()
        {
            // The whole load runs in one try block. An exception, including the ArgumentException
            // that Hashtable.Add throws on a duplicate key, is logged and swallowed. The masters
            // after the failing step are then not loaded.
            try
            {
                //入荷日の初期表示値
                dtpHannyuuBi.Value = AddDays(_nHannyubiAddDays, _bIncludeWeekend);

                // Only direct children of the form are visited, not controls nested inside panels
                // or tab pages, so only top-level TextBoxPlus controls get CausesValidation turned
                // on here.
                foreach (Control control in this.Controls)
                {
                    // A plain TextBox that is not a TextBoxPlus keeps whatever CausesValidation
                    // the designer gave it.
                    if (control is TextBoxPlus)
                    {
                        ((TextBoxPlus)control).CausesValidation = true;
                    }
                }

                // コンボボックス（級アイテムの表示）
                AM22KAIMDC amG022 = new AM22KAIMDC();
                // Items are only added to cboKai and never cleared, so calling Init a second time
                // would list every entry twice.
                DataSet ds = ServiceApi.GetAM22KEIMList(amG022);
                // A null DataSet or one with no tables leaves the combo empty without an error. A
                // missing "AM22KEIM" table inside a non-empty DataSet throws, though, and is
                // caught below.
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables["AM22KEIM"].Rows)
                    {
                        // Each item starts with the code followed by four spaces and the trimmed
                        // name. InitHenkou depends on this code-first layout, because it selects
                        // items with FindString on the code alone.
                        string strItem = string.Format("{0}    {1}", PFunc.ObjectToString(dr["AM22001"]), PFunc.ObjectToString(dr["AM22002"]).TrimEnd());
                        cboKai.Items.Add(strItem);
                    }
                }

                // コンボボックス（部材項のアイテムの表示）
                AM23BUIMDC amG023 = new AM23BUIMDC();
                // Kind = 1 is sent as a filter with the request for the cboBuiDai list.
                amG023.Kind = 1;
                // The AM23 list comes back in a table named "AM23BUIM", although the method is
                // called GetAM23KEIMList.
                ds = ServiceApi.GetAM23KEIMList(amG023);
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables["AM23BUIM"].Rows)
                    {
                        string strItem = string.Format("{0}    {1}", PFunc.ObjectToString(dr["AM23002"]), PFunc.ObjectToString(dr["AM23003"]).TrimEnd());
                        cboBuiDai.Items.Add(strItem);
                    }
                }

                //備考マスタ取得
                AM13BIKODC ccAM13 = null;
                // ccAM13 is still null when it is passed, so no filter object goes with the AM13
                // request.
                ds = ServiceApi.GetAM13BIKOList(ccAM13);
                if ((ds != null) && (ds.Tables.Count > 0))
                {
                    foreach (DataRow row in ds.Tables["AM13BIKO"].Rows)
                    {
                        // The key joins two columns with a hyphen, for example "A-01", and the
                        // whole DataRow is stored under it. _htBikouMst is added to here but not
                        // created, so it must already exist before Init runs.
                        string key = string.Format("{0}-{1}", PFunc.ObjectToString(row["AM13001"]), PFunc.ObjectToString(row["AM13002"]));
                        _htBikouMst.Add(key, row);
                    }
                }

                // 形Cdと重量のマスタ保存
                _htKeiMst = new Hashtable();
                // The AM32 rows are keyed by AM32001 alone. InitHenkou later finds a detail row's
                // KeiCD in this table and reads AM32005 to recompute the weight.
                ds = ServiceApi.GetAM32KEIMList(null);
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow row in ds.Tables["AM32KEIM"].Rows)
                    {
                        string keyCode = PFunc.ObjectToString(row["AM32001"]);
                        _htKeiMst.Add(keyCode, row);
                    }
                }

                // 品種マスタの表示
                _htHinsyuMst = new Hashtable();
                // _htHinsyuMst keeps every AM30 row, but a tab is only made for the codes that
                // pass the AM43 existence check below.
                AM30HINSDC amG030 = new AM30HINSDC();
                ds = ServiceApi.GetAM30HINSList(amG030);
                if (ds != null && ds.Tables.Count > 0)
                {
                    // i counts only the Hinsyu codes that pass the check, so the first qualifying
                    // code takes over the designer's TabPages[0] even if rows before it were
                    // skipped.
                    int i = 1;
                    foreach (DataRow dr in ds.Tables["AM30HINS"].Rows)
                    {
                        string strKeyCode = PFunc.ObjectToString(dr["AM30001"]);
                        _htHinsyuMst.Add(strKeyCode, dr);

                        AM43GKYODC amG043 = new AM43GKYODC();
                        // The AM43 check pairs the current _strGenbaCD with this Hinsyu code, so
                        // _strGenbaCD must be set before Init runs for the tabs to match the
                        // Genba.
                        amG043.AM43001 = _strGenbaCD;
                        amG043.AM43002 = PFunc.ObjectToString(dr["AM30001"]).Trim();

                        // Rows that fail this check still stay in _htHinsyuMst. They just get no
                        // tab.
                        bool bData = ServiceApi.GetAM43GKYOIsExit(amG043);
                        if (bData)
                        {
                            //1番目品種CD設定　Tabページ作成
                            if (i == 1)
                            {
                                // The existing first tab is renamed, not recreated. Its Name holds
                                // the Hinsyu code, so the later tab-switch code can call SelectTab
                                // with a code and compare it against TabPages[0].Name.
                                tabButton.TabPages[0].Name = PFunc.ObjectToString(dr["AM30001"]).Trim();
                                tabButton.TabPages[0].Text = PFunc.ObjectToString(dr["AM30002"]).Trim();
                                // _strHinsyuCD becomes the first qualifying code, which decides
                                // the shape master loaded just below. If no code qualifies,
                                // _strHinsyuCD keeps its earlier value and TabPages[0] keeps its
                                // designer name.
                                _strHinsyuCD = PFunc.ObjectToString(dr["AM30001"]).Trim();
                            }
                            else
                            {
                                TabPage tabPage = new TabPage();
                                tabPage.Name = PFunc.ObjectToString(dr["AM30001"]).Trim();
                                tabPage.Text = PFunc.ObjectToString(dr["AM30002"]).Trim();
                                tabPage.UseVisualStyleBackColor = true;
                                // Tabs added here do not cause validation when they are entered,
                                // unlike the TextBoxPlus controls switched on above.
                                tabPage.CausesValidation = false;
                                tabButton.TabPages.Add(tabPage);
                            }
                            i++;
                        }
                    }
                }

                // 形状マスタの表示
                _htKeijyouMst = new Hashtable();
                AM33KEIJDC amG033 = new AM33KEIJDC();
                // The shape master is filtered by _strHinsyuCD, so it only covers the first tab's
                // Hinsyu. Any later path that switches Hinsyu loads it again.
                amG033.HinsyuCD = _strHinsyuCD;
                ds = ServiceApi.GetAM33KEIJList(amG033);
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables["AM33KEIJ"].Rows)
                    {
                        string strKeyCode = PFunc.ObjectToString(dr["AM33001"]);
                        _htKeijyouMst.Add(strKeyCode, dr);
                    }
                }

                // 用鋼マスタの表示
                _htYotyouMst = new Hashtable();
                AM34KYOCDC amG034 = new AM34KYOCDC();
                ds = ServiceApi.GetAM34KYOCList(amG034);
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables["AM34KYOC"].Rows)
                    {
                        // The key puts AM34003 before AM34002, for example "1-3-2". Anything
                        // reading _htYotyouMst has to build its key in the same order.
                        string strKeyCode = string.Format("{0}-{1}-{2}", PFunc.ObjectToString(dr["AM34001"]), PFunc.ObjectToString(dr["AM34003"]), PFunc.ObjectToString(dr["AM34002"]));
                        // Only the AM34004 value is stored as an int, not the whole row as in the
                        // other master tables.
                        _htYotyouMst.Add(strKeyCode, PFunc.ObjectToInt(dr["AM34004"]));
                    }
                }
            }
            catch (Exception ex)
            {
                // Nothing is rethrown, so the form still opens with whatever was loaded before the
                // error.
                Log.WriteExceptionLog(ex);
            }
        }

        //****************************************************************************
        /// <summary>
        ///       加算日数の値を取得</summary>
        /// <param name="nDays">加算日数</param>
        /// <param name="bIncludeWeekend">土日含むかどうか</param>
        /// <returns>DateTime</returns>
        /// <remarks>
        /// </remarks>
        //****************************************************************************
        private DateTime AddDays(int nDays, bool bIncludeWeekend)
        {
            // 土日含む場合、単純に[今日+加算日数]
            if (bIncludeWeekend)
            {
                // With weekends counted this is plain calendar arithmetic. A negative nDays moves
                // the date backwards.
                return DateTime.Today.AddDays(nDays);
            }
            // 土日含まない場合、平日を加算
            else
            {
                // The count starts from today, and today itself is never counted, even if it is a
                // weekday.
                DateTime dtResult = DateTime.Today;
                int nCounter = nDays;
                // If nDays is zero or negative the loop does not run, and today is returned
                // unchanged, even if today falls on a weekend.
                while (nCounter > 0)
                {
                    dtResult = dtResult.AddDays(1);

                    // DayOfWeek runs from Sunday = 0 to Saturday = 6, so this test is true only
                    // for Monday to Friday. For example, from a Friday with nDays = 2: Saturday
                    // and Sunday are stepped over, Monday counts 1 and Tuesday counts 2, so
                    // Tuesday is returned.
                    if (dtResult.DayOfWeek > DayOfWeek.Sunday && dtResult.DayOfWeek < DayOfWeek.Saturday)
                    {
                        nCounter--;
                    }
                }
                // The result is always a weekday when nDays is greater than zero, because the loop
                // can only stop right after counting a weekday.
                return dtResult;
            }
        }

        //****************************************************************************
        /// <summary>
        ///       追加時データ初期表示</summary>
        /// <param name="Nothing">
        ///       なし</param>
        /// <returns>
        ///       なし</returns>
        /// <remarks>
        /// </remarks>
        //****************************************************************************
        private void InitNewHenkou()
        {
            // This only does something when _lstProcessDetailCopy already holds rows. It has no
            // try block, so its exceptions reach the caller.
            if (_lstProcessDetailCopy.Count > 0)
            {
                // The Hinsyu code and the Kakou method both come from _am05DC.Comment1 and
                // Comment2, not from a stored header.
                _strHinsyuCD = _am05DC.Comment1;

                string strWork = _am05DC.Comment2;

                // Known Comment2 labels are turned into short codes, such as "在来" into "Z" and
                // "在来・精密" into "ZS". Any other text, including an empty string, is kept as it is
                // and becomes the Kakou method code.
                if (strWork == "在来")
                {
                    strWork = "Z";
                }
                else if (strWork == "精密")
                {
                    strWork = "S";
                }
                else if (strWork == "溶接")
                {
                    strWork = "Y";
                }
                else if (strWork == "Tヘッド")
                {
                    strWork = "T";
                }
                else if (strWork == "在来・精密")
                {
                    strWork = "ZS";
                }
                else if (strWork == "DBヘッド")
                {
                    strWork = "D";
                }
                else if (strWork == "EG定着板")
                {
                    strWork = "E";
                }
                else if (strWork == "FRIP")
                {
                    strWork = "F";
                }

                // _strKakouMethodCD must be set before SetKakouMethod runs, and
                // detailInput.KakouHouhou is read only after that call.
                _strKakouMethodCD = strWork;
                SetKakouMethod();

                detailInput.KakouHouhou = _strKakouMethodCD;

                // 形状マスタの表示
                _htKeijyouMst = new Hashtable();
                // The shape master is loaded again for this Hinsyu code, because Init loaded it
                // for the first tab's code, which can differ.
                AM33KEIJDC amG033 = new AM33KEIJDC();
                amG033.HinsyuCD = _strHinsyuCD;
                DataSet ds = ServiceApi.GetAM33KEIJList(amG033);
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables["AM33KEIJ"].Rows)
                    {
                        string strKeyCode = PFunc.ObjectToString(dr["AM33001"]);
                        _htKeijyouMst.Add(strKeyCode, dr);
                    }
                }

                // The rows are moved into a new ArrayList, so detailInput gets its own list and
                // not _lstProcessDetailCopy itself.
                var temp = new ArrayList();

                DetailRow[] array = new DetailRow[_lstProcessDetailCopy.Count];
                _lstProcessDetailCopy.CopyTo(array);
                temp.AddRange(array);
                // _lstProcessDetailCopy is then replaced with an empty list, so the same rows
                // cannot be taken over a second time.
                _lstProcessDetailCopy = new ArrayList();

                // IsNew is false only while DetailChange builds the grid from the copied rows, and
                // it is set back to true below, so the screen still counts as a new entry.
                detailInput.IsNew = false;
                detailInput.LstProcessDetailDataOld = temp;
                detailInput.GenbaCD = _strGenbaCD;
                // DetailChange is called after LstProcessDetailDataOld and GenbaCD are set, so it
                // works with the copied rows and the current Genba.
                DetailChange(true);
                // _bIsMasage is cleared only when the target tab is not the first one. It is set
                // before SelectTab, so anything that reacts to the tab change already sees the new
                // value.
                if (this.tabButton.TabPages[0].Name != _strHinsyuCD)
                {
                    _bIsMasage = false;
                }
                // SelectTab finds the tab by its Name, which Init set to the Hinsyu code. If no
                // tab has that name, TabControl.SelectTab throws ArgumentException, and here
                // nothing catches it.
                this.tabButton.SelectTab(_strHinsyuCD);
                // IsNew is set back to true only after the tab switch, so the switch itself still
                // runs with IsNew false.
                detailInput.IsNew = true;
            }
        }

        //****************************************************************************
        /// <summary>
        ///       変更時データ初期表示</summary>
        /// <param name="Nothing">
        ///       なし</param>
        /// <returns>
        ///       なし</returns>
        /// <remarks>
        /// </remarks>
        //****************************************************************************
        private void InitHenkou()
        {
            // _bIsMerge chooses between loading one record, _nKakouNo, and merging every number in
            // _arrKakouNo into one detail list.
            try
            {
                // 一件の場合
                if (this._bIsMerge == false)
                {
                    // ヘッダーデータの表示
                    AD01KAKHDC hh = new AD01KAKHDC();
                    // The same hh object is used below for the detail query, so the header and the
                    // detail rows always belong to the same number.
                    hh.AD01001 = this._nKakouNo;

                    DataSet ds = ServiceApi.GetKakoutoData(hh);
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        // With no header row the method returns before DetailChange, so the detail
                        // area and the tab selection are left as Init set them.
                        if (ds.Tables["KAKOUTO"].Rows.Count <= 0)
                        {
                            return;
                        }

                        DataRow dr = ds.Tables["KAKOUTO"].Rows[0];

                        // The stored Genba replaces the current one, so the detail input below
                        // works with the Genba of the loaded record.
                        _strGenbaCD = PFunc.ObjectToString(dr["AD01002"]);

                        // When copying, the stored date is skipped, and the default date from Init
                        // stays.
                        if (IsCopy == false)
                        {
                            dtpHannyuuBi.Value = PFunc.ObjectToDateTime(dr["AD01003"]);
                        }
                        // The stored number is padded to four digits so it splits cleanly at
                        // position 2. For example, 305 becomes "0305", which gives "03" for
                        // txtToki and "05" for txtBun.
                        string strRecNo = PFunc.ObjectToString(dr["AD01004"]).PadLeft(4, '0');
                        txtToki.Text = PFunc.SubString(strRecNo, 0, 2);
                        txtBun.Text = PFunc.SubString(strRecNo, 2, 2);

                        // AD01040 sets two controls. "0" clears the check box and picks the first
                        // radio button, "1" checks the box with the first radio button, and "2"
                        // checks the box with the second radio button. Any other value leaves both
                        // controls as they were.
                        if (PFunc.ObjectToString(dr["AD01040"]) == "0")
                        {
                            this.chkAD01040.Checked = false;
                            this.rbAD01040_1.Checked = true;
                        }
                        else if (PFunc.ObjectToString(dr["AD01040"]) == "1")
                        {
                            this.chkAD01040.Checked = true;
                            this.rbAD01040_1.Checked = true;
                        }
                        else if (PFunc.ObjectToString(dr["AD01040"]) == "2")
                        {
                            this.chkAD01040.Checked = true;
                            this.rbAD01040_2.Checked = true;
                        }

                        txtTou.Text = PFunc.ObjectToString(dr["AD01005"]).TrimEnd();
                        txtKouku.Text = PFunc.ObjectToString(dr["AD01006"]).TrimEnd();
                        // FindString selects the first item that starts with the stored code, and
                        // the combo items were built code-first in Init. If no item matches it
                        // returns -1, and the combo is left with no selection.
                        cboKai.SelectedIndex = cboKai.FindString(PFunc.ObjectToString(dr["AD01007"]));
                        cboBuiDai.SelectedIndex = cboBuiDai.FindString(PFunc.ObjectToString(dr["AD01008"]));
                        txtBuiShou.Text = PFunc.ObjectToString(dr["AD01009"]).TrimEnd();

                        // The code is trimmed and made upper case before SetKakouMethod runs, so
                        // it is written the same way as the codes set in InitNewHenkou.
                        _strKakouMethodCD = PFunc.ObjectToString(dr["AD01020"]).TrimEnd().ToUpper();
                        SetKakouMethod();
                        detailInput.KakouHouhou = _strKakouMethodCD;

                        cboAM10GBTT.Text = PFunc.ObjectToString(dr["AD01010"]).TrimEnd();
                        txtTantoushaTel.Text = PFunc.ObjectToString(dr["AD01011"]).TrimEnd();
                        // AD01012 decides which shape master is loaded below and which tab is
                        // selected at the end.
                        _strHinsyuCD = PFunc.ObjectToString(dr["AD01012"]);

                        txtCount.Text = PFunc.ObjectToString(dr["AD01013"]);
                        txtTol.Text = PFunc.ObjectToString(dr["AD01014"]);
                        txtTotalSadamuShaku.Text = PFunc.ObjectToString(dr["AD01015"]);
                        txtAD01036.Text = PFunc.ObjectToString(dr["AD01036"]);
                        txtAD01037.Text = PFunc.ObjectToString(dr["AD01037"]);

                        txtCommentCD.Text = PFunc.ObjectToString(dr["AD01018"]).TrimEnd();
                        // The comment code is kept both in the text box and in _strCommentCD.
                        _strCommentCD = PFunc.ObjectToString(dr["AD01018"]).TrimEnd();
                        txtComment.Text = PFunc.ObjectToString(dr["AD01019"]).TrimEnd();

                        // The shape master is rebuilt for the record's Hinsyu before the detail
                        // loop, because each detail row's UsingKbn values are looked up in it by
                        // KeijyouCD.
                        _htKeijyouMst = new Hashtable();

                        // 形状マスタの表示
                        AM33KEIJDC am33 = new AM33KEIJDC();
                        am33.HinsyuCD = _strHinsyuCD;
                        ds = ServiceApi.GetAM33KEIJList(am33);
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            foreach (DataRow dr2 in ds.Tables["AM33KEIJ"].Rows)
                            {
                                string strKeyCode = PFunc.ObjectToString(dr2["AM33001"]);
                                _htKeijyouMst.Add(strKeyCode, dr2);
                            }
                        }

                        // Detail rows are requested with the same hh as the header, so they share
                        // the number in AD01001.
                        ds = ServiceApi.GetKakoutoMeisaiData(hh);
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            ArrayList temp = new ArrayList();
                            // Row numbers start at 1 and follow the order the rows come back in.
                            // They are not read from the stored rows.
                            int nRowNo = 0;
                            foreach (DataRow row in ds.Tables["KAKOUTOMEISAI"].Rows)
                            {
                                DetailRow rowData = new DetailRow();
                                nRowNo++;

                                rowData.RowNo = nRowNo;
                                // The HantiNo value is padded to two digits, so "5" becomes "05".
                                rowData.HantiNo = PFunc.ObjectToString(row["AD02003"]).PadLeft(2, '0');
                                rowData.KeijyouCD = PFunc.ObjectToString(row["AD02004"]);

                                // Each row gets 15 slots. Slot n takes its CutSize from column
                                // AD02005 + n, so slot 0 reads AD02005 and slot 14 reads AD02019.
                                rowData.UsingInfo = new USINGINFO[15];
                                rowData.UsingInfo[0].CutSize = PFunc.ObjectToInt(row["AD02005"]);
                                rowData.UsingInfo[1].CutSize = PFunc.ObjectToInt(row["AD02006"]);
                                rowData.UsingInfo[2].CutSize = PFunc.ObjectToInt(row["AD02007"]);
                                rowData.UsingInfo[3].CutSize = PFunc.ObjectToInt(row["AD02008"]);
                                rowData.UsingInfo[4].CutSize = PFunc.ObjectToInt(row["AD02009"]);
                                rowData.UsingInfo[5].CutSize = PFunc.ObjectToInt(row["AD02010"]);
                                rowData.UsingInfo[6].CutSize = PFunc.ObjectToInt(row["AD02011"]);
                                rowData.UsingInfo[7].CutSize = PFunc.ObjectToInt(row["AD02012"]);
                                rowData.UsingInfo[8].CutSize = PFunc.ObjectToInt(row["AD02013"]);
                                rowData.UsingInfo[9].CutSize = PFunc.ObjectToInt(row["AD02014"]);
                                rowData.UsingInfo[10].CutSize = PFunc.ObjectToInt(row["AD02015"]);
                                rowData.UsingInfo[11].CutSize = PFunc.ObjectToInt(row["AD02016"]);
                                rowData.UsingInfo[12].CutSize = PFunc.ObjectToInt(row["AD02017"]);
                                rowData.UsingInfo[13].CutSize = PFunc.ObjectToInt(row["AD02018"]);
                                rowData.UsingInfo[14].CutSize = PFunc.ObjectToInt(row["AD02019"]);

                                // 形状マスタに依て、使用情報を設定する。
                                object obj = _htKeijyouMst[rowData.KeijyouCD];
                                // If the row's KeijyouCD is not in the shape master for this
                                // Hinsyu, UsingKbn is not set for any of the 15 slots.
                                if (obj != null)
                                {
                                    DataRow dRow = (DataRow)obj;
                                    for (int j = 0; j < 15; j++)
                                    {
                                        string fieldName;
                                        // The column name for slot j is AM33 followed by j*4+13
                                        // written with three digits. So j = 0 reads AM33013, j = 1
                                        // reads AM33017, and j = 14 reads AM33069, which takes
                                        // every fourth column of the shape row.
                                        fieldName = string.Format("{0}{1:000}", "AM33", j * 4 + 13);
                                        rowData.UsingInfo[j].UsingKbn = PFunc.ObjectToInt(dRow[fieldName]);
                                    }
                                }

                                rowData.KyodoCD = PFunc.ObjectToString(row["AD02020"]);
                                rowData.KeiCD = PFunc.ObjectToString(row["AD02021"]);
                                rowData.LongLength = PFunc.ObjectToString(row["AD02022"]);
                                rowData.Honsu = PFunc.ObjectToString(row["AD02023"]);

                                // The weight is worked out again from the Kei master (AM32005,
                                // LongLength and Honsu), not read from the detail row. If KeiCD is
                                // not in _htKeiMst, Weight is not set.
                                if (_htKeiMst != null)
                                {
                                    if (_htKeiMst[rowData.KeiCD] != null)
                                    {
                                        DataRow drKeiInfo = (DataRow)_htKeiMst[rowData.KeiCD];
                                        // The weight is passed on as text made by
                                        // decimal.ToString, which follows the current culture's
                                        // format.
                                        decimal dJyuryo = BaseForm.CalcJyuuryou(PFunc.ObjectToDecimal(drKeiInfo["AM32005"]), rowData.LongLength, rowData.Honsu);
                                        rowData.Weight = dJyuryo.ToString();
                                    }
                                }

                                rowData.CommentCD = PFunc.ObjectToString(row["AD02025"]).Trim();
                                rowData.Comment = PFunc.ObjectToString(row["AD02026"]).Trim();
                                rowData.CommentCD2 = PFunc.ObjectToString(row["AD02027"]).Trim();
                                rowData.Comment2 = PFunc.ObjectToString(row["AD02028"]).Trim();

                                rowData.LongLengthSadamuShaku = PFunc.ObjectToString(row["AD02029"]);
                                rowData.HonsuSadamuShaku = PFunc.ObjectToString(row["AD02030"]);
                                rowData.WeightSadamuShaku = PFunc.ObjectToString(row["AD02031"]);
                                rowData.CutBendkubun = PFunc.ObjectToString(row["AD02032"]);
                                rowData.InversionKbn = PFunc.ObjectToInt(row["AD02033"]);

                                rowData.AD02035 = PFunc.ObjectToString(row["AD02035"]);
                                rowData.AD02036 = PFunc.ObjectToString(row["AD02036"]);
                                rowData.AD02037 = PFunc.ObjectToString(row["AD02037"]);
                                rowData.AD02038 = PFunc.ObjectToString(row["AD02038"]);

                                temp.Add(rowData);
                            }

                            // Rows waiting in _lstProcessDetailCopy are added after the stored
                            // rows and keep their own RowNo values.
                            if (_lstProcessDetailCopy.Count > 0)
                            {
                                DetailRow[] array = new DetailRow[_lstProcessDetailCopy.Count];
                                _lstProcessDetailCopy.CopyTo(array);
                                temp.AddRange(array);

                                // The waiting rows are then dropped from _lstProcessDetailCopy, so
                                // they are only added once.
                                _lstProcessDetailCopy = new ArrayList();

                            }

                            // LstProcessDetailDataOld is set only when the detail query returned
                            // tables. Otherwise detailInput keeps whatever list it had before.
                            detailInput.IsNew = IsNew;
                            detailInput.LstProcessDetailDataOld = temp;
                        }

                        // GenbaCD is passed on and DetailChange is run even when the detail query
                        // returned nothing, as long as a header row was found.
                        detailInput.GenbaCD = this._strGenbaCD;
                        DetailChange(true);
                        // _bIsMasage is cleared before switching to any tab other than the first,
                        // the same way as in InitNewHenkou.
                        if (this.tabButton.TabPages[0].Name != this._strHinsyuCD)
                        {
                            this._bIsMasage = false;
                        }
                        this.tabButton.SelectTab(this._strHinsyuCD);
                    }
                }
                // 複数件の場合
                else
                {
                    // Rows from every merged record are collected into this one list, in the order
                    // of _arrKakouNo.
                    var lstKakouAD02 = new ArrayList();

                    AD01KAKHDC ch = new AD01KAKHDC();
                    // nRowNo is declared outside the loop, so numbering carries on across records.
                    // For example, if the first record has 3 rows, the second record's rows start
                    // at 4.
                    int nRowNo = 0;
                    DataSet ds = null;
                    // The first header's AD01036 and AD01037 values start these totals, and each
                    // later header adds its own.
                    decimal dTou = 0;
                    decimal dKaku = 0;

                    // The same ch object is reused and only gets a new AD01001 on each pass.
                    for (int i = 0; i < this._arrKakouNo.Count; i++)
                    {
                        ch.AD01001 = (int)this._arrKakouNo[i];

                        // CopyTempFile is called for each record number before its data is read.
                        CopyTempFile(ch.AD01001, false, "");

                        // 一条目
                        if (i == 0)
                        {
                            // Only the first record supplies the Genba, the Hinsyu and the shape
                            // master. Its Hinsyu is used for the rows of every merged record.
                            ds = ServiceApi.GetKakoutoData(ch);
                            if (ds != null && ds.Tables.Count > 0)
                            {
                                if (ds.Tables["KAKOUTO"].Rows.Count <= 0)
                                {
                                    // A missing header on any record returns at once. The rows
                                    // collected so far are never passed to detailInput, and the
                                    // form keeps its previous detail state.
                                    return;
                                }
                                DataRow dr = ds.Tables["KAKOUTO"].Rows[0];

                                this._strGenbaCD = PFunc.ObjectToString(dr["AD01002"]);
                                // In the merged case _strKakouMethodCD is not read from the header
                                // before SetKakouMethod runs, so it keeps its current value.
                                SetKakouMethod();
                                detailInput.KakouHouhou = _strKakouMethodCD;

                                // 品種CDの値に対するタブページを選択する。
                                this._strHinsyuCD = PFunc.ObjectToString(dr["AD01012"]);

                                // 形状マスタの表示
                                this._htKeijyouMst = new Hashtable();
                                // The shape master is loaded once from the first record's Hinsyu,
                                // and all later records' rows are looked up in it.
                                AM33KEIJDC am33 = new AM33KEIJDC();
                                am33.HinsyuCD = _strHinsyuCD;
                                DataSet dsKei = ServiceApi.GetAM33KEIJList(am33);
                                if (dsKei != null && dsKei.Tables.Count > 0)
                                {
                                    foreach (DataRow drKei in dsKei.Tables["AM33KEIJ"].Rows)
                                    {
                                        string strKeyCode = PFunc.ObjectToString(drKei["AM33001"]);
                                        this._htKeijyouMst.Add(strKeyCode, drKei);
                                    }
                                }

                                // These assignments only run for the first record, i == 0. Later
                                // records add to the totals in the else branch.
                                dTou = PFunc.ObjectToDecimal(dr["AD01036"]);
                                dKaku = PFunc.ObjectToDecimal(dr["AD01037"]);
                            }
                        }
                        else
                        {
                            // ヘッダーデータの表示
                            ds = ServiceApi.GetKakoutoData(ch);
                            if (ds != null && ds.Tables.Count > 0)
                            {
                                if (ds.Tables["KAKOUTO"].Rows.Count <= 0)
                                {
                                    return;
                                }
                                DataRow dr = ds.Tables["KAKOUTO"].Rows[0];

                                // The totals go through ObjectToDecimal and are added, so a record
                                // with an empty value adds whatever that conversion returns for
                                // it.
                                dTou = dTou + PFunc.ObjectToDecimal(dr["AD01036"]);
                                dKaku = dKaku + PFunc.ObjectToDecimal(dr["AD01037"]);
                            }
                        }

                        // 明細
                        ds = ServiceApi.GetKakoutoMeisaiData(ch);
                        // A record whose detail query returns no tables adds no rows, but the loop
                        // goes on with the next record.
                        if (ds != null && ds.Tables.Count > 0)
                        {

                            foreach (DataRow row in ds.Tables["KAKOUTOMEISAI"].Rows)
                            {
                                DetailRow rowData = new DetailRow();
                                // Rows are built the same way as in the single-record branch,
                                // except that numbering continues across records.
                                nRowNo++;

                                rowData.RowNo = nRowNo;
                                rowData.HantiNo = PFunc.ObjectToString(row["AD02003"]).PadLeft(2, '0');
                                rowData.KeijyouCD = PFunc.ObjectToString(row["AD02004"]);

                                rowData.UsingInfo = new USINGINFO[15];
                                rowData.UsingInfo[0].CutSize = PFunc.ObjectToInt(row["AD02005"]);
                                rowData.UsingInfo[1].CutSize = PFunc.ObjectToInt(row["AD02006"]);
                                rowData.UsingInfo[2].CutSize = PFunc.ObjectToInt(row["AD02007"]);
                                rowData.UsingInfo[3].CutSize = PFunc.ObjectToInt(row["AD02008"]);
                                rowData.UsingInfo[4].CutSize = PFunc.ObjectToInt(row["AD02009"]);
                                rowData.UsingInfo[5].CutSize = PFunc.ObjectToInt(row["AD02010"]);
                                rowData.UsingInfo[6].CutSize = PFunc.ObjectToInt(row["AD02011"]);
                                rowData.UsingInfo[7].CutSize = PFunc.ObjectToInt(row["AD02012"]);
                                rowData.UsingInfo[8].CutSize = PFunc.ObjectToInt(row["AD02013"]);
                                rowData.UsingInfo[9].CutSize = PFunc.ObjectToInt(row["AD02014"]);
                                rowData.UsingInfo[10].CutSize = PFunc.ObjectToInt(row["AD02015"]);
                                rowData.UsingInfo[11].CutSize = PFunc.ObjectToInt(row["AD02016"]);
                                rowData.UsingInfo[12].CutSize = PFunc.ObjectToInt(row["AD02017"]);
                                rowData.UsingInfo[13].CutSize = PFunc.ObjectToInt(row["AD02018"]);
                                rowData.UsingInfo[14].CutSize = PFunc.ObjectToInt(row["AD02019"]);

                                // 形状マスタに依て、使用情報を設定する。
                                object obj = _htKeijyouMst[rowData.KeijyouCD];
                                // A KeijyouCD that is missing from the first record's shape master
                                // leaves UsingKbn unset for that row.
                                if (obj != null)
                                {
                                    DataRow dRow = (DataRow)obj;
                                    for (int j = 0; j < 15; j++)
                                    {
                                        string fieldName;
                                        // The column name follows the same pattern as above, AM33
                                        // plus j*4+13, so the slots read columns 013 to 069 in
                                        // steps of 4.
                                        fieldName = string.Format("{0}{1:000}", "AM33", j * 4 + 13);
                                        rowData.UsingInfo[j].UsingKbn = PFunc.ObjectToInt(dRow[fieldName]);
                                    }
                                }

                                rowData.KyodoCD = PFunc.ObjectToString(row["AD02020"]);
                                rowData.KeiCD = PFunc.ObjectToString(row["AD02021"]);
                                rowData.LongLength = PFunc.ObjectToString(row["AD02022"]);
                                rowData.Honsu = PFunc.ObjectToString(row["AD02023"]);

                                if (_htKeiMst != null)
                                {
                                    if (_htKeiMst[rowData.KeiCD] != null)
                                    {
                                        DataRow drKeiInfo = (DataRow)_htKeiMst[rowData.KeiCD];
                                        // The weight is worked out again from AM32005 of the row's
                                        // KeiCD. Rows whose KeiCD is not in _htKeiMst get no
                                        // Weight.
                                        decimal dJyuryo = CalcJyuuryou(PFunc.ObjectToDecimal(drKeiInfo["AM32005"]), rowData.LongLength, rowData.Honsu);
                                        rowData.Weight = dJyuryo.ToString();
                                    }
                                }

                                rowData.CommentCD = PFunc.ObjectToString(row["AD02025"]).Trim();
                                rowData.Comment = PFunc.ObjectToString(row["AD02026"]).Trim();
                                rowData.CommentCD2 = PFunc.ObjectToString(row["AD02027"]).Trim();
                                rowData.Comment2 = PFunc.ObjectToString(row["AD02028"]).Trim();

                                rowData.LongLengthSadamuShaku = PFunc.ObjectToString(row["AD02029"]);
                                rowData.HonsuSadamuShaku = PFunc.ObjectToString(row["AD02030"]);
                                rowData.WeightSadamuShaku = PFunc.ObjectToString(row["AD02031"]);
                                rowData.CutBendkubun = PFunc.ObjectToString(row["AD02032"]);
                                rowData.InversionKbn = PFunc.ObjectToInt(row["AD02033"]);

                                rowData.AD02035 = PFunc.ObjectToString(row["AD02035"]);
                                rowData.AD02036 = PFunc.ObjectToString(row["AD02036"]);
                                rowData.AD02037 = PFunc.ObjectToString(row["AD02037"]);
                                rowData.AD02038 = PFunc.ObjectToString(row["AD02038"]);

                                // The limit below is checked after each row is added, so it counts
                                // the rows already merged plus this one.
                                lstKakouAD02.Add(rowData);

                                // Reaching _nMaxRowCnt rows counts as too many. For example, with
                                // a limit of 100, the 100th row triggers the message, even if it
                                // is the last row.
                                if (lstKakouAD02.Count >= _nMaxRowCnt)
                                {
                                    ErrMsg = new NCFrameWork.ErrorMessage("CM00162");
                                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    // _bMError is set before Close, so code that runs while the
                                    // form closes can already see it.
                                    _bMError = true;
                                    // The form is closed and the method returns without giving any
                                    // of the collected rows to detailInput.
                                    this.Close();
                                    return;
                                }
                            }
                        }
                    }

                    // A merged record has no single stored date, so the date check box is cleared.
                    chkHannyuuBi.Checked = false;
                    detailInput.IsNew = IsNew;
                    // detailInput gets the merged list directly. _lstProcessDetailCopy is not used
                    // on this path.
                    detailInput.LstProcessDetailDataOld = lstKakouAD02;
                    detailInput.GenbaCD = this._strGenbaCD;
                    DetailChange(true);
                    // The tab switch works as in the single-record branch, using the first
                    // record's Hinsyu.
                    if (this.tabButton.TabPages[0].Name != this._strHinsyuCD)
                    {
                        this._bIsMasage = false;
                    }
                    this.tabButton.SelectTab(this._strHinsyuCD);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        //****************************************************************************
        /// <summary>
        ///       現場ごとに納入先情報を取得する</summary>
        /// <param name="Nothing">
        ///       なし</param>
        /// <returns>
        ///       なし</returns>
        /// <remarks>
        /// </remarks>
        //****************************************************************************
        private void GetGenbaInfo()
        {
            try
            {
                // The Genba code is turned into an int for the lookup, so it must hold a number
                // for a match to be found.
                AM05GENBDC amG05 = new AM05GENBDC();
                amG05.AM05001 = PFunc.ObjectToInt(_strGenbaCD);

                DataSet ds = ServiceApi.GetAM05GENBDCList(amG05);
                // The result table is named "GETAM05GENBDCLIST". If there are no rows, _am05DC and
                // the controls are left unchanged.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables["GETAM05GENBDCLIST"].Rows.Count > 0)
                {
                    DataRow row = ds.Tables["GETAM05GENBDCLIST"].Rows[0];
                    // The contact person and phone number are only copied into the controls and
                    // into _am05DC for a new or merged entry. When a single record is loaded, the
                    // values it stored stay on screen.
                    if (IsNew || IsMerge)
                    {
                        txtTantoushaTel.Text = PFunc.ObjectToString(row["AM05008"]);
                        cboAM10GBTT.Text = PFunc.ObjectToString(row["AM05007"]);
                        _am05DC.AM05007 = PFunc.ObjectToString(row["AM05007"]);
                        _am05DC.AM05008 = PFunc.ObjectToString(row["AM05008"]);
                    }
                    // These three fields are always copied, trimmed, whatever the entry mode.
                    _am05DC.AM05002 = PFunc.ObjectToString(row["AM05002"]).Trim();
                    _am05DC.AM05009 = PFunc.ObjectToString(row["AM05009"]).Trim();
                    _am05DC.AM05010 = PFunc.ObjectToString(row["AM05010"]).Trim();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so _am05DC can end up only partly updated.
                Log.WriteExceptionLog(ex);
            }
        }

        //****************************************************************************
        /// <summary>
        ///       現場の鋼度情報を取得する</summary>
        /// <param name="Nothing">
        ///       なし</param>
        /// <returns>
        ///       なし</returns>
        /// <remarks>
        /// </remarks>
        //****************************************************************************
        private void InitGenbaKyodo()
        {
            // Returns the first tab, in tab order, for which DetailChange(true) succeeds, and
            // selects it.
            bool bFlg = false;
            foreach (TabPage tp in this.tabButton.TabPages)
            {
                // _strHinsyuCD must be set to the tab's code before DetailChange runs, because
                // DetailChange is called for each tab in turn until one returns true.
                this._strHinsyuCD = tp.Name;
                // DetailChange also runs for the tabs that fail, one after another, before the
                // loop reaches a tab that succeeds.
                bFlg = DetailChange(true);
                if (bFlg)
                {
                    // _bIsMasage is cleared before switching to any tab other than the first, as
                    // in the other load paths.
                    if (this.tabButton.TabPages[0].Name != this._strHinsyuCD)
                    {
                        this._bIsMasage = false;
                    }
                    this.tabButton.SelectTab(tp.Name);
                    break;
                }
            }
            // If no tab succeeds, the first tab is used. _strHinsyuCD is reset to match it,
            // because the loop left it set to the last tab's code.
            if (!bFlg)
            {
                // The flag is cleared only when the selection is really going to change, that is,
                // when the first tab is not already selected.
                if (this.tabButton.SelectedIndex != 0)
                {
                    this._bIsMasage = false;
                }
                this.tabButton.SelectedIndex = 0;
                // _strHinsyuCD is set after the selection changes, so anything that reacts to the
                // selection still sees the last tab's code at that point.
                this._strHinsyuCD = this.tabButton.TabPages[0].Name;
            }
        }

        //****************************************************************************
        /// <summary>
        ///       加工表更新用のデータの整合性を確認する</summary>
        /// <param name="bOkFlag">
        ///       OKフラグ</param>
        /// <returns>
        ///       チェック結果</returns>
        /// <remarks>
        /// </remarks>
        //****************************************************************************
        private bool ValidateData(bool bOkFlag)
        {
            // The check is passed straight on to ValidateData2, with its second argument always
            // false.
            return ValidateData2(bOkFlag, false);
        }

        #endregion
    }
}
