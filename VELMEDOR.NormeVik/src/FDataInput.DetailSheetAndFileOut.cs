/*
 * Produces a printed processing-detail report and an exported archive from the form's current
 * input. Both button handlers run the same validation chain first: ValidateData(false), the two
 * ValidateDataDetail overloads, then HaiCheckM. The print path copies the header controls and
 * every filled detail row into one flat KAKOUDETAIL table. It then shows an options dialog, an
 * optional paint dialog and a preview, and the preview can lead to registration and a mail-status
 * update. The export path registers the data first, then zips a generated data file and any shape
 * images under the name the user picks.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Security.Principal;
using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    public partial class FDataInput : BaseForm
    {
        #region Method

        #region ClickEvents

        #region btnKakouDetail_Click

        /// <summary>
        /// 加工明細ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKakouDetail_Click(System.Object sender, System.EventArgs e)
        {
            // The wait cursor is set before the try so that the finally block restores it on every
            // exit, including the several early returns below.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // ValidateData(false) returning false ends the handler here without any message
                // from this method.
                if (this.ValidateData(false))
                {
                    if (!this.ValidateDataDetail())
                    {
                        return;
                    }

                    int nRecCnt = 0;
                    string sItemNo = "";
                    bool Flag = false;
                    // The ref overload reports where validation failed: nRecCnt is the detail row
                    // and sItemNo the item number. For example, sItemNo "3" builds the control
                    // name "txtKS3", and Detail_RowCellGo moves focus to that cell on row nRecCnt.
                    if (!this.ValidateDataDetail(ref nRecCnt, ref sItemNo))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00144");
                        System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        string sCtrlName = string.Format("txtKS{0}", sItemNo);

                        this.detailInput.Detail_RowCellGo(nRecCnt, sCtrlName);
                        return;
                    }
                    if (!HaiCheckM())
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00148");
                        System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }

                    // Header values are repeated on every output row, so the report reads one flat
                    // table and needs no join. Column names are the keys that the row-filling loop
                    // below and the later header copy read back.
                    DataSet dsTemp = new DataSet();
                    DataTable dtMain = new DataTable("KAKOUDETAIL");

                    dtMain.Columns.Add("AM05005", typeof(string));          //工事番号
                    dtMain.Columns.Add("AM05003", typeof(string));          //得意先ｺｰﾄﾞ
                    dtMain.Columns.Add("AM22002", typeof(string));          //カイ略称
                    dtMain.Columns.Add("AM23003", typeof(string));          //部材略称
                    dtMain.Columns.Add("AD01009", typeof(string));          //部材符号
                    dtMain.Columns.Add("AD01010", typeof(string));          //元動順
                    dtMain.Columns.Add("AD01011", typeof(string));          //担当者TEL
                    dtMain.Columns.Add("AD01013", typeof(string));          //部材数
                    dtMain.Columns.Add("AD01014", typeof(string));          //重量合計
                    dtMain.Columns.Add("AD01015", typeof(string));          //加工合計
                    dtMain.Columns.Add("AD01019", typeof(string));          //物件ｺﾒﾝﾄ
                    dtMain.Columns.Add("AD01020", typeof(string));          //受入工法区分

                    dtMain.Columns.Add("AM30002", typeof(string));          //工場名
                    dtMain.Columns.Add("AD01003", typeof(string));          //搬入日
                    dtMain.Columns.Add("AD01004", typeof(string));          //部材記号
                    dtMain.Columns.Add("AD01005", typeof(string));          //頭
                    dtMain.Columns.Add("AD01006", typeof(string));          //後
                    dtMain.Columns.Add("AD02002", typeof(string));          //行番号
                    dtMain.Columns.Add("AM31002", typeof(string));          //共同組合略称
                    dtMain.Columns.Add("AM32002", typeof(string));          //規格
                    dtMain.Columns.Add("AD02021", typeof(string));          //規格ｺｰﾄﾞ
                    dtMain.Columns.Add("AD02022", typeof(string));          //長さ
                    dtMain.Columns.Add("AD02023", typeof(string));          //本数
                    dtMain.Columns.Add("AD02026", typeof(string));          //備考
                    dtMain.Columns.Add("AD02028", typeof(string));          //備考2
                    dtMain.Columns.Add("AD02029", typeof(string));
                    dtMain.Columns.Add("AD02030", typeof(string));
                    dtMain.Columns.Add("AD02031", typeof(string));
                    dtMain.Columns.Add("AD02003", typeof(string));
                    dtMain.Columns.Add("AD02024", typeof(string));          //重量(kg)
                    dtMain.Columns.Add("AM33012", typeof(string));          //鋼種コード
                    // Adds 15 int columns, one per process step: AD02005 through AD02019 (format
                    // 5+i for i from 0 to 14).
                    for (int i = 0; i < 15; i++)      //工程名
                    {
                        string sColumns = string.Format("AD02{0:000}", 5 + i);
                        dtMain.Columns.Add(sColumns, typeof(int));
                    }
                    // Adds 60 int columns, AM33013 through AM33072, which is four per process
                    // step. The loop below fills them with the pattern i*4+13 to i*4+16.
                    for (int i = 0; i < 15 * 4; i++)    //使用情報
                    {
                        string sColumns = string.Format("AM33{0:000}", i + 13);
                        dtMain.Columns.Add(sColumns, typeof(int));
                    }
                    dtMain.Columns.Add("AD02033", typeof(int));          //反転区分
                    dtMain.Columns.Add("AD02035", typeof(string));          //長さ寸
                    dtMain.Columns.Add("AD02036", typeof(string));          //本数間
                    dtMain.Columns.Add("AD02037", typeof(string));          //重量
                    dtMain.Columns.Add("AD02038", typeof(string));          //重量寸
                    
                    dtMain.Columns.Add("AD01036", typeof(string));
                    dtMain.Columns.Add("AD01037", typeof(string));
                    dtMain.Columns.Add("AD01040", typeof(int));

                    // Rows come back in grid order, and the empty-row check below depends on that
                    // order because it looks at the next row.
                    ArrayList list = this.detailInput.GetDetail();
                    int nRow = list.Count;
                    for (int c = 0; c < nRow; c++)
                    {
                        DataRow drNew = dtMain.NewRow();
                        DetailRow row = (DetailRow)list[c];

                        drNew = dtMain.NewRow();

                        // A row without KeijyouCD is skipped only if the row after it is also
                        // empty, or if it is the last row. If a filled row follows an empty one,
                        // the whole handler returns and nothing is printed. For example, rows [A,
                        // empty, B] return at the second row, while [A, B, empty, empty] print A
                        // and B.
                        if (PFunc.IsEmpty(row.KeijyouCD))
                        {
                            if (c < nRow - 1)
                            {
                                DetailRow rowNext = (DetailRow)list[c + 1];

                                if (PFunc.IsEmpty(rowNext.KeijyouCD))
                                {
                                    continue;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            continue;
                        }

                        DataSet dsOne = null;
                        // These header fields come from _am05DC, _strKakouMethodCD and the form
                        // controls, and they are identical for every row added in this loop.
                        drNew["AM05003"] = this._am05DC.AM05003;
                        drNew["AM05005"] = this._am05DC.AM05005;
                        drNew["AD01020"] = _strKakouMethodCD;

                        // The delivery date is stored as the integer parsed from
                        // PFunc.DateTimeToString with format 0.
                        drNew["AD01003"] = PFunc.ObjectToInt(PFunc.DateTimeToString(this.dtpHannyuuBi.Value, 0));
                        // Each part is left-padded to two characters. For example, Toki "3" and
                        // Bun "5" give "0305". PadLeft does not shorten longer input.
                        drNew["AD01004"] = this.txtToki.Text.PadLeft(2, '0') + this.txtBun.Text.PadLeft(2, '0');
                        // The factory name is taken from the caption of the currently selected tab
                        // page.
                        drNew["AM30002"] = this.tabButton.TabPages[this.tabButton.SelectedIndex].Text;
                        drNew["AD01005"] = this.txtTou.Text;
                        drNew["AD01006"] = this.txtKouku.Text;
                        // Start 7 and length Length-7 select the text after the first seven
                        // characters, which is then trimmed. For example, "ABCDEFG Name" (length
                        // 12) yields "Name". cboBuiDai below works the same way with four
                        // characters.
                        drNew["AM22002"] = PFunc.SubString(this.cboKai.Text, 7, this.cboKai.Text.Length - 7).Trim();
                        drNew["AM23003"] = PFunc.SubString(this.cboBuiDai.Text, 4, this.cboBuiDai.Text.Length - 4).Trim();
                        drNew["AD01009"] = this.txtBuiShou.Text;
                        drNew["AD01010"] = this.cboAM10GBTT.Text;
                        drNew["AD01011"] = this.txtTantoushaTel.Text;
                        // Thousands separators are removed before conversion, so "1,234.5" becomes
                        // 1234.5.
                        drNew["AD01014"] = PFunc.ObjectToDecimal(this.txtTol.Text.Replace(",",""));
                        drNew["AD01015"] = PFunc.ObjectToDecimal(this.txtTotalSadamuShaku.Text.Replace(",", ""));
                        drNew["AD01036"] = PFunc.ObjectToDecimal(this.txtAD01036.Text.Replace(",", ""));
                        drNew["AD01037"] = PFunc.ObjectToDecimal(this.txtAD01037.Text.Replace(",", ""));

                        // Encodes the checkbox and radio pair as one value: 0 when unchecked, 1
                        // when rbAD01040_1 is selected, otherwise 2.
                        drNew["AD01040"] = chkAD01040.Checked == true ? (rbAD01040_1.Checked ? 1 : 2) : 0;

                        drNew["AD01013"] = PFunc.ObjectToInt(this.txtCount.Text.Replace(",", ""));
                        drNew["AD01019"] = this.txtComment.Text;

                        // The code expects every non-empty KeijyouCD to be a key in _htKeijyouMst.
                        // The master row supplies AM33004, AM33012 and the per-step AM33 values.
                        DataRow drKeijyou = (DataRow)this._htKeijyouMst[row.KeijyouCD];
                        // If any printed row's master has AM33004 equal to "4", Flag is set. It is
                        // later passed to the options dialog as Betuzu.
                        if (PFunc.ObjectToString(drKeijyou["AM33004"]).TrimEnd() == "4")
                        {
                            Flag = true;
                        }
                        drNew["AM33012"] = drKeijyou["AM33012"];

                        drNew["AD02002"] = row.RowNo;
                        drNew["AD02021"] = row.KeiCD;

                        // Runs one service lookup per detail row, and only the first returned
                        // record is used. When nothing is found, AM31002 stays DBNull for that
                        // row.
                        AM31KYODDC ddcKyodo = new AM31KYODDC();
                        ddcKyodo.Code = row.KyodoCD;
                        dsOne = ServiceApi.GetAM31KYODList(ddcKyodo);
                        if (dsOne != null && dsOne.Tables.Count > 0 && dsOne.Tables["AM31KYOD"].Rows.Count > 0)
                        {
                            DataRow dr = dsOne.Tables["AM31KYOD"].Rows[0];
                            drNew["AM31002"] = PFunc.ObjectToString(dr["AM31002"]);
                        }

                        // AM32002 is composed of the AM30005 value of the _strHinsyuCD record
                        // followed by the row's AM32002 without its first character. For example,
                        // "A" and "BCD" give "ACD". When KeiCD is not in _htKeiMst, the column
                        // stays DBNull.
                        if (_htKeiMst != null && _htKeiMst[row.KeiCD] != null)
                        {
                            DataRow drKei = (DataRow)_htKeiMst[row.KeiCD];
                            AM30HINSDC dhns = new AM30HINSDC();

                            // The same _strHinsyuCD is looked up again for each row, so every row
                            // gets the same prefix.
                            dhns.Code = _strHinsyuCD;
                            DataSet dsHin = ServiceApi.GetAM30HINSList(dhns);

                            if (dsHin != null && dsHin.Tables.Count > 0)
                            {
                                DataRow drHin = dsHin.Tables["AM30HINS"].Rows[0];

                                drNew["AM32002"] = PFunc.ObjectToString(drHin["AM30005"]) + PFunc.ObjectToString(drKei["AM32002"]).Substring(1);
                            }

                        }
                        drNew["AD02022"] = row.LongLength;
                        drNew["AD02023"] = row.Honsu;

                        drNew["AD02026"] = row.Comment;
                        drNew["AD02028"] = row.Comment2;

                        drNew["AD02029"] = row.LongLengthSadamuShaku;
                        drNew["AD02030"] = row.HonsuSadamuShaku;
                        drNew["AD02031"] = row.WeightSadamuShaku;
                        drNew["AD02003"] = row.HantiNo;
                        drNew["AD02024"] = row.Weight;

                        drNew["AD02033"] = row.InversionKbn;
                        drNew["AD02035"] = PFunc.ObjectToDecimal(row.AD02035);
                        drNew["AD02036"] = PFunc.ObjectToDecimal(row.AD02036);
                        drNew["AD02037"] = PFunc.ObjectToDecimal(row.AD02037);
                        drNew["AD02038"] = PFunc.ObjectToDecimal(row.AD02038);
                        // For step i, the row's cut size goes into AD02{5+i}, and four master
                        // values are copied into AM33{i*4+13} to AM33{i*4+16}. For example, i=2
                        // fills AD02007 and AM33021 to AM33024. UsingInfo therefore needs at least
                        // 15 entries.
                        for (int i = 0; i < 15; i++)
                        {
                            string sColumns = string.Format("AD02{0:000}", 5 + i);
                            drNew[sColumns] = row.UsingInfo[i].CutSize;
                            sColumns = string.Format("AM33{0:000}", i * 4 + 13);
                            drNew[sColumns] = drKeijyou[sColumns];
                            sColumns = string.Format("AM33{0:000}", i * 4 + 14);
                            drNew[sColumns] = drKeijyou[sColumns];
                            sColumns = string.Format("AM33{0:000}", i * 4 + 15);
                            drNew[sColumns] = drKeijyou[sColumns];
                            sColumns = string.Format("AM33{0:000}", i * 4 + 16);
                            drNew[sColumns] = drKeijyou[sColumns];
                        }

                        dtMain.Rows.Add(drNew);
                        
                    }

                    dsTemp.Tables.Add(dtMain);
                    // dsTemp and its table always exist at this point, so in effect this tests
                    // whether the loop added any row.
                    if ((dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables["KAKOUDETAIL"].Rows.Count > 0))
                    {
                        this.DelFile(false);

                        DataSet dsHis = null;

                        // Reportの選択
                        int nReportFlag = 0;
                        int nCutFlag = -2;
                        int lossFlag = -2;

                        // The options dialog returns three choices: Result (report type, where -1
                        // means cancel), CutResult and ResultLoss. The -2 defaults are replaced by
                        // whatever the dialog returns.
                        using (PPrintOption fo = new PPrintOption())
                        {
                            fo.Betuzu = Flag;
                            fo.AM05DC = _am05DC;
                            fo.ShowDialog(this);
                            nReportFlag = fo.Result;
                            nCutFlag = fo.CutResult;
                            lossFlag = fo.ResultLoss;
                            fo.Dispose();
                        }

                        // Result -1 stops before any preview. A value of 2 or more adds a one-row
                        // KAKOUBETUZU header table, and 0 or 1 leaves dsHis null for the preview.
                        if (nReportFlag == -1)
                        {
                            return;
                        }
                        else if (nReportFlag >= 2)
                        {
                            dsHis = new DataSet();
                            DataTable dtMainH = new DataTable("KAKOUBETUZU");

                            dtMainH.Columns.Add("AM05005", typeof(string));          //工事番号
                            dtMainH.Columns.Add("AM05003", typeof(string));          //得意先ｺｰﾄﾞ
                            dtMainH.Columns.Add("AM22002", typeof(string));          //カイ略称
                            dtMainH.Columns.Add("AM23003", typeof(string));          //部材略称
                            dtMainH.Columns.Add("AD01009", typeof(string));          //部材符号
                            dtMainH.Columns.Add("AD01010", typeof(string));          //元動順
                            dtMainH.Columns.Add("AD01011", typeof(string));          //担当者TEL
                            dtMainH.Columns.Add("AD01013", typeof(string));          //部分数
                            dtMainH.Columns.Add("AD01014", typeof(string));          //重量合計
                            dtMainH.Columns.Add("AD01015", typeof(string));          //加工合計
                            dtMainH.Columns.Add("AD01019", typeof(string));          //物件ｺﾒﾝﾄ
                            dtMainH.Columns.Add("AD01020", typeof(string));          //受入工法区分

                            dtMainH.Columns.Add("AM30002", typeof(string));          //工場名
                            dtMainH.Columns.Add("AD01003", typeof(string));          //搬入日
                            dtMainH.Columns.Add("AD01004", typeof(string));          //部材記号
                            dtMainH.Columns.Add("AD01005", typeof(string));          //頭
                            dtMainH.Columns.Add("AD01006", typeof(string));          //後
                            // This table declares AD01040 as string, while KAKOUDETAIL declares it
                            // as int.
                            dtMainH.Columns.Add("AD01040", typeof(string));

                            DataRow drNewH = dtMainH.NewRow();

                            // The header is copied from the first detail row, which is enough
                            // because the loop wrote identical header values into every row.
                            DataRow drM = dsTemp.Tables["KAKOUDETAIL"].Rows[0];

                            //ヘッダー情報セット
                            drNewH["AM05005"] = drM["AM05005"];
                            drNewH["AM05003"] = drM["AM05003"];
                            drNewH["AM22002"] = drM["AM22002"];
                            drNewH["AM23003"] = drM["AM23003"];
                            drNewH["AD01009"] = drM["AD01009"];
                            drNewH["AD01010"] = drM["AD01010"];
                            drNewH["AD01011"] = drM["AD01011"];
                            drNewH["AD01013"] = drM["AD01013"];
                            drNewH["AD01014"] = drM["AD01014"];
                            drNewH["AD01015"] = drM["AD01015"];
                            drNewH["AD01019"] = drM["AD01019"];
                            drNewH["AD01020"] = drM["AD01020"];
                            drNewH["AM30002"] = drM["AM30002"];
                            drNewH["AD01003"] = drM["AD01003"];
                            drNewH["AD01004"] = drM["AD01004"];
                            drNewH["AD01005"] = drM["AD01005"];
                            drNewH["AD01006"] = drM["AD01006"];
                            drNewH["AD01040"] = drM["AD01040"];

                            dtMainH.Rows.Add(drNewH);
                            dsHis.Tables.Add(dtMainH);
                        }


                        // Only for report type 2 or more: when CheckFile returns false, the user
                        // is asked (default button No) whether to open the paint dialog. The
                        // dialog is shown only if GetPaintList returns at least one entry.
                        if (nReportFlag >= 2)
                        {
                            if (!this.CheckFile())
                            {
                                this.ErrMsg = new NCFrameWork.ErrorMessage("CM00186");
                                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2))
                                {
                                    using (PPaint fo = new PPaint())
                                    {
                                        fo.KakouNo = this._nKakouNo;
                                        fo.PaintList = this.GetPaintList();

                                        if (fo.PaintList.Count > 0)
                                        {
                                            fo.ShowDialog(this);
                                        }
                                        fo.Dispose();
                                    }
                                }
                            }

                        }

                        // The preview is opened only when at least one printer is installed;
                        // otherwise message CM90005 is shown.
                        if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0)
                        {
                            AD01KAKHDC dcKakouH = new AD01KAKHDC();
                            // AD01017 is set from GetSumKind now and set again after registration,
                            // so the mail-status update carries the value current at that moment.
                            dcKakouH.AD01017 = this.GetSumKind();


                            // Passes the detail data, the optional header data, the three dialog
                            // results and the grid's digit setting to the preview.
                            PPreview fo = new PPreview
                            {
                                ReportCD = ReportCode.KakouDetail,
                                KakouNo = _nKakouNo,
                                DataSource = dsTemp,
                                DataSourceHis = dsHis,
                                PrintJyuuryou = nReportFlag,
                                PrintCutJyuuryou = nCutFlag,
                                PrintLoss = lossFlag,
                                Digitnumber = detailInput.Digitnumber
                            };
                            fo.ShowDialog(this);
                            // When the preview reports Mailflag and the user answers Yes, the data
                            // is registered first. A positive return becomes AD01001 for
                            // UpdateSendMailStatus, and zero or less shows CM00104 without
                            // updating.
                            if (fo.Mailflag)
                            {
                                this.ErrMsg = new NCFrameWork.ErrorMessage("CM00306");
                                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(this, this.ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                                {
                                    int nKKbn = this.RegisterData(false);
                                    dcKakouH.AD01001 = nKKbn;
                                    dcKakouH.AD01017 = this.GetSumKind();
                                    if (nKKbn > 0)
                                    {
                                        ServiceApi.UpdateSendMailStatus(dcKakouH);
                                    }
                                    else
                                    {
                                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00104");
                                        System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                }
                            }
                            fo.Dispose();
                        }
                        else
                        {
                            this.ErrMsg = new NCFrameWork.ErrorMessage("CM90005");
                            System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception from validation, the service calls or the dialogs is only logged,
                // with no message to the user, and the finally block still resets the cursor.
                Log.WriteExceptionLog(Ex);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region btnFileOut_Click

        /// <summary>
        /// ファイル出力ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileOut_Click(System.Object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // _bClear is reset to false at the start of every export attempt, before
                // validation.
                _bClear = false;
                // Runs the same validation chain and messages as the print handler, so both
                // actions accept exactly the same input.
                if (this.ValidateData(false))
                {
                    if (!this.ValidateDataDetail())
                    {
                        return;
                    }

                    int nRecCnt = 0;
                    string sItemNo = "";
                    if (!this.ValidateDataDetail(ref nRecCnt, ref sItemNo))
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00144");
                        System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        string sCtrlName = string.Format("txtKS{0}", sItemNo);
                        this.detailInput.Detail_RowCellGo(nRecCnt, sCtrlName);
                        return;
                    }
                    if (!HaiCheckM())
                    {
                        this.ErrMsg = new NCFrameWork.ErrorMessage("CM00148");
                        System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }

                    System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                    // The dialog opens in WorkDir, which is set to the chosen folder after a
                    // successful selection, so the next export starts there.
                    saveFileDialog.InitialDirectory = WorkDir;
                    saveFileDialog.Filter = "Dat File(*.dcf)|*.dcf|All File(*.*)|*.*";

                    // The suggested file name concatenates, with no separators, the MMdd delivery
                    // date, txtGenba, txtTou, txtKouku, the cboKai and cboBuiDai remainders (cut
                    // as in the print path), and txtBuiShou. For example, March 5 gives a "0305"
                    // prefix.
                    string tou = this.dtpHannyuuBi.Value.ToString("MMdd");
                    string genbaNo = this.txtGenba.Text.TrimEnd();
                    string genba = this.txtTou.Text.TrimEnd();
                    string kouku = this.txtKouku.Text.TrimEnd();

                    string kai = PFunc.SubString(this.cboKai.Text, 7, this.cboKai.Text.Length - 7).Trim();
                    string buitai = PFunc.SubString(this.cboBuiDai.Text, 4, this.cboBuiDai.Text.Length - 4).Trim();
                    string buisyou = this.txtBuiShou.Text.TrimEnd();

                    string sSaveName = "";
                    sSaveName = string.Format("{0}{1}{2}{3}{4}{5}{6}", tou,genbaNo,genba, kouku, kai, buitai,buisyou);

                    //禁則文字[\/:*?"<>|]置き換え
                    sSaveName = System.Text.RegularExpressions.Regex.Replace(sSaveName, @"[\\/:*?""<>|\t\r\n]", "-");

                    saveFileDialog.FileName = string.Format("{0}.dcf", sSaveName);

                    if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        FileInfo fi = new FileInfo(saveFileDialog.FileName);
                        WorkDir = fi.DirectoryName;

                        // The data is registered before anything is written. Only a positive key
                        // continues, and it selects both the exported data and the shape-image
                        // folder.
                        int nKakou = this.RegisterData(false);
                        if (nKakou > 0)
                        {
                            // CreateData output is saved to the fixed name Dat.datx in WorkDir.
                            // Any existing file of that name is deleted first so the archive never
                            // picks up an older one. A false result from SaveData shows CM00258.
                            DataSet dsOut = CreateData(nKakou);
                            string sOutFile = string.Format("{0}\\Dat.datx", this.WorkDir);

                            if (File.Exists(sOutFile))
                            {
                                File.Delete(sOutFile);
                            }

                            if (SaveData(dsOut, sOutFile))
                            {
                                // DotNetZip opens an existing archive of the same name instead of
                                // creating a new one, so deleting it first gives an archive that
                                // holds only this export's entries.
                                if (File.Exists(saveFileDialog.FileName))
                                {
                                    File.Delete(saveFileDialog.FileName);
                                }
                                // Entry names are encoded in Shift_JIS. UseUnicodeAsNecessary
                                // switches to UTF-8 for any name that Shift_JIS cannot represent.
                                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(saveFileDialog.FileName, System.Text.Encoding.GetEncoding("Shift_JIS")))
                                {
                                    zip.UseUnicodeAsNecessary = true;
                                    // The data file is stored at the archive root, because the
                                    // directory-in-archive argument is an empty string.
                                    zip.AddFile(sOutFile, "");

                                    //図形情報があるか。
                                    string sBmpDir = string.Format("{0}\\Bmp\\CustomShape\\{1}", new DirectoryInfo(System.Windows.Forms.Application.StartupPath).Parent.FullName, nKakou);
                                    if (Directory.Exists(sBmpDir))
                                    {
                                        string[] bmpfiles = Directory.GetFiles(sBmpDir, "*.jpg");
                                        foreach (var bmpfile in bmpfiles)
                                        {
                                            try
                                            {
                                                zip.AddFile(bmpfile, "CustomShape");
                                            }
                                            catch (Exception ex)
                                            {
                                                Log.WriteExceptionLog(ex);
                                            }
                                        }

                                    }
                                    zip.Save();
                                    zip.Dispose();

                                    // The temporary data file is removed only after the archive
                                    // has been saved, and the success message CM00257 follows.
                                    File.Delete(sOutFile);

                                    this.ErrMsg = new NCFrameWork.ErrorMessage("CM00257");
                                    System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                }

                            }
                            else
                            {
                                this.ErrMsg = new NCFrameWork.ErrorMessage("CM00258");
                                System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            this.ErrMsg = new NCFrameWork.ErrorMessage("CM00104");
                            System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                    saveFileDialog.Dispose();

                }
            }
            catch (Exception Ex)
            {
                Log.WriteExceptionLog(Ex);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion
        #endregion

        #region ProcEvents

        #region GetDate

        /// <summary>
        /// PCを起動した日時を返します。
        /// </summary>
        /// <returns></returns>
        private DateTime GetDate()
        {
            // Environment.TickCount gives milliseconds since system start. Integer division drops
            // the fraction, so 123456 ms becomes 123 s and the result is the current time minus
            // 123 seconds.
            int nNow = Environment.TickCount;
            //ミリ秒→秒に変換
            nNow = nNow / 1000;

            return DateTime.Now.AddSeconds(nNow * -1);
        }
        #endregion

        #region IsAdministrator

        /// <summary>
        /// Checks whether the current Windows identity is in the built-in Administrators role.
        /// Under User Account Control, a process that is not elevated reports false even for a
        /// member of that group.
        /// </summary>
        private bool IsAdministrator()
        {
            WindowsPrincipal currentPrincipal =
                new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return currentPrincipal.IsInRole(
                WindowsBuiltInRole.Administrator);
        }
        #endregion
        #endregion

        #endregion
    }
}
