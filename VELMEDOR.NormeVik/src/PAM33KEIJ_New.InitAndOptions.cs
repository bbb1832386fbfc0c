/*
 * Resets and drives a shape-entry form that has fifteen numbered slots, a product checklist and a
 * result grid. DoInit returns every control to its default while _fristflag is held false, so the
 * rdoLen handlers do nothing and no preview is rebuilt until the reset ends. Each slot's use
 * button goes through a handler that keeps the used slots an unbroken run from ①. That handler
 * then calls SetPicImageXY, which adds or removes the slot's entry in _hsKeiJOption and refreshes
 * AM33DCPreview through GetPreviewInfo, which reads the buttons and the marker positions on
 * picImage. Checking a product item unlocks grid column 3 plus its index, and unchecking it locks
 * and zeroes that column.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using C1.Win.C1FlexGrid;
using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// PAM33KEIJ_New の概要の説明です。
    /// </summary>
    public partial class PAM33KEIJ_New : BaseForm
    {
        #region 画面初期化

        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void DoInit()
        {
            // Layout is suspended while dozens of controls change, and ResumeLayout at the end
            // applies all of the changes in one pass.
            this.SuspendLayout();

            // While this is false, the rdoLen handlers skip SetChangeKeiJOption and SetPicImageXY
            // skips rebuilding AM33DCPreview, so the defaults set below do not trigger that work.
            _fristflag = false;

            //Insertの場合、
            if (_am33DC.IsNew)
            {
                // Only a new record clears the code box; an existing record keeps the code it was
                // loaded with.
                txtKeiJyouCD.Text = "";

            }

            _bImageIsChanged = false;

            // An empty local path tells GetPreviewInfo that no new image was picked, so it uses
            // the stored image of an existing record, or no image.
            _strLocalFilePath = "";

            rbNomal.Checked = true;

            //使用品種の初期化
            for (int i = 0; i < clbHinsyu.Items.Count; i++)
            {
                // Item i of clbHinsyu maps to grid column 3 + i, the same mapping
                // clbHinsyu_ItemCheck uses. The column is locked here directly, so it ends locked
                // even when the item was already unchecked.
                clbHinsyu.SetItemChecked(i, false);
                fgdRemnant.Cols[3 + i].AllowEditing = false;
            }

            //圧痕回数の設定
            //設定なし
            rbHanti1.Checked = true;

            //バンド
            rbBand1.Checked = true;
            txtMageKaisu.Text = "";
            txtFilePath.Text = "";
            txtGroupCD.Text = "";

            // FindString returns -1 when no item starts with the stored "Z" text, and a
            // SelectedIndex of -1 leaves the box with nothing selected.
            int nIndex = cboKakouMethod.FindString(BaseForm.PFunc.ObjectToString(_hsAM35009_2["Z"]));
            cboKakouMethod.SelectedIndex = nIndex;



            // ツライチ -△
            // 使用方法
            //①
            rdoDoNot15.Checked = true;

            //② 
            rdoDoNot14.Checked = true;

            //③
            rdoDoNot13.Checked = true;

            //④
            rdoDoNot12.Checked = true;

            //⑤
            rdoDoNot11.Checked = true;

            //⑥
            rdoDoNot10.Checked = true;

            //⑦
            rdoDoNot9.Checked = true;

            //⑧
            rdoDoNot8.Checked = true;

            //⑨
            rdoDoNot7.Checked = true;

            //⑩
            rdoDoNot6.Checked = true;

            //⑪
            rdoDoNot5.Checked = true;

            //⑫
            rdoDoNot4.Checked = true;

            //⑬
            rdoDoNot3.Checked = true;

            //⑭
            rdoDoNot2.Checked = true;

            //⑮
            rdoDoNot1.Checked = true;

            //ﾘﾝｸﾞの半径＋円中心
            rdoLen1.Checked = true;
            // Each rdoLen is set while _fristflag is false, so its handler only checks the flag
            // and returns during this reset.
            rdoLen2.Checked = true;
            rdoLen3.Checked = true;
            rdoLen4.Checked = true;
            rdoLen5.Checked = true;
            rdoLen6.Checked = true;
            rdoLen7.Checked = true;
            rdoLen8.Checked = true;
            rdoLen9.Checked = true;
            rdoLen10.Checked = true;
            rdoLen11.Checked = true;
            rdoLen12.Checked = true;
            rdoLen13.Checked = true;
            rdoLen14.Checked = true;
            rdoLen15.Checked = true;

            // The slot detail panels start disabled; the rdoDo handlers enable them only for a
            // slot that is in use.
            pnlB1.Enabled = false;
            pnlB2.Enabled = false;
            pnlB3.Enabled = false;
            pnlB4.Enabled = false;
            pnlB5.Enabled = false;
            pnlB6.Enabled = false;
            pnlB7.Enabled = false;
            pnlB8.Enabled = false;
            pnlB9.Enabled = false;
            pnlB10.Enabled = false;
            pnlB11.Enabled = false;
            pnlB12.Enabled = false;
            pnlB13.Enabled = false;
            pnlB14.Enabled = false;
            pnlB15.Enabled = false;

            // The required panels follow the same rule as the detail panels, so chkRequired can
            // only be reached for a used slot.
            pnlRequired1.Enabled = false;
            pnlRequired2.Enabled = false;
            pnlRequired3.Enabled = false;
            pnlRequired4.Enabled = false;
            pnlRequired5.Enabled = false;
            pnlRequired6.Enabled = false;
            pnlRequired7.Enabled = false;
            pnlRequired8.Enabled = false;
            pnlRequired9.Enabled = false;
            pnlRequired10.Enabled = false;
            pnlRequired11.Enabled = false;
            pnlRequired12.Enabled = false;
            pnlRequired13.Enabled = false;
            pnlRequired14.Enabled = false;
            pnlRequired15.Enabled = false;

            // Markers start hidden; SetPicImageXY shows a marker once its slot is marked as used.
            lblXY1.Visible = false;
            lblXY2.Visible = false;
            lblXY3.Visible = false;
            lblXY4.Visible = false;
            lblXY5.Visible = false;
            lblXY6.Visible = false;
            lblXY7.Visible = false;
            lblXY8.Visible = false;
            lblXY9.Visible = false;
            lblXY10.Visible = false;
            lblXY11.Visible = false;
            lblXY12.Visible = false;
            lblXY13.Visible = false;
            lblXY14.Visible = false;
            lblXY15.Visible = false;

            // Circled numbers are the default marker text. SetPicImageXY and SetChangeKeiJOption
            // may later replace it with entries from _strSunpouName.
            lblXY1.Text = "①";
            lblXY2.Text = "②";
            lblXY3.Text = "③";
            lblXY4.Text = "④";
            lblXY5.Text = "⑤";
            lblXY6.Text = "⑥";
            lblXY7.Text = "⑦";
            lblXY8.Text = "⑧";
            lblXY9.Text = "⑨";
            lblXY10.Text = "⑩";
            lblXY11.Text = "⑪";
            lblXY12.Text = "⑫";
            lblXY13.Text = "⑬";
            lblXY14.Text = "⑭";
            lblXY15.Text = "⑮";

            // Placing the markers inside picImage makes their Left and Top relative to the
            // picture. GetPreviewInfo reads those values as coordinates and finds the markers by
            // name under picImage.
            picImage.Controls.Add(lblXY1);
            picImage.Controls.Add(lblXY2);
            picImage.Controls.Add(lblXY3);
            picImage.Controls.Add(lblXY4);
            picImage.Controls.Add(lblXY5);
            picImage.Controls.Add(lblXY6);
            picImage.Controls.Add(lblXY7);
            picImage.Controls.Add(lblXY8);
            picImage.Controls.Add(lblXY9);
            picImage.Controls.Add(lblXY10);
            picImage.Controls.Add(lblXY11);
            picImage.Controls.Add(lblXY12);
            picImage.Controls.Add(lblXY13);
            picImage.Controls.Add(lblXY14);
            picImage.Controls.Add(lblXY15);

            // Markers start stacked down the left edge 16 pixels apart, so marker n sits at y = 16
            // × (n − 1): ① at 0 and ⑮ at 224.
            lblXY1.Location = new Point(0, 0);
            lblXY2.Location = new Point(0, 16);
            lblXY3.Location = new Point(0, 32);
            lblXY4.Location = new Point(0, 48);
            lblXY5.Location = new Point(0, 64);
            lblXY6.Location = new Point(0, 80);
            lblXY7.Location = new Point(0, 96);
            lblXY8.Location = new Point(0, 112);
            lblXY9.Location = new Point(0, 128);
            lblXY10.Location = new Point(0, 144);
            lblXY11.Location = new Point(0, 160);
            lblXY12.Location = new Point(0, 176);
            lblXY13.Location = new Point(0, 192);
            lblXY14.Location = new Point(0, 208);
            lblXY15.Location = new Point(0, 224);
            txtCalculation.Text = "";

            //計算結果
            fgdRemnant.Rows.Count = 2;

            // The bookkeeping and preview rebuild are switched back on only after every default is
            // in place.
            _fristflag = true;

            this.ResumeLayout();
        }
        #endregion

        #region InitDataGrid
        /// <summary>
        /// InitDataGrid
        /// </summary>
        private void InitDataGrid(C1.Win.C1FlexGrid.C1FlexGrid flexGrid, string[] strCols, string[] strNames, int[] nWidths, TextAlignEnum[] alignCols)
        {
            // Entry i of strCols, strNames, nWidths and alignCols describes column i, and the
            // column count comes from strCols.Length, so the other arrays must be at least that
            // long. A shorter array throws; the exception is logged and the grid keeps the columns
            // set up before the throw.
            try
            {
                flexGrid.Redraw = false;

                flexGrid.Rows.Count = 2;                // スクロールバー初期化（スクロール幅最小化）
                // Both rows are fixed, so the grid is left with header rows only and no data rows.
                flexGrid.Rows.Fixed = 2;
                flexGrid.Rows.DefaultSize = 20;
                // One fixed column on the left, which forms the row-header area.
                flexGrid.Cols.Fixed = 1;

                int nCols = strCols.Length;
                flexGrid.Cols.Count = nCols;
                for (int i = 0; i < nCols; i++)
                {
                    flexGrid.Cols[i].Width = nWidths[i];
                    // A width of zero or less hides the column but keeps it in the grid with its
                    // name, so other code can still address it.
                    if (nWidths[i] <= 0)
                    {
                        flexGrid.Cols[i].Visible = false;
                    }
                    flexGrid.Cols[i].Caption = strCols[i];
                    flexGrid.Cols[i].Name = strNames[i];
                    flexGrid.Cols[i].TextAlign = alignCols[i];
                    // Header cells are always centred, whatever alignment the data cells are
                    // given.
                    flexGrid.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {

                // This runs on success and on failure, so an exception never leaves the grid with
                // redrawing switched off.
                flexGrid.Redraw = true;
            }
        }
        #endregion

        #region SetPicImageXY

        private void SetPicImageXY(System.Windows.Forms.RadioButton rdo, Label lblXY, int nIndex)
        {
            try
            {
                // The key joins the record code and the slot number as text; for example, code
                // "K1" and slot 3 give "K13".
                string strKey = _am33DC.Code + nIndex.ToString();

                AM37KOPTDC deAM37KOPTDC = new AM37KOPTDC();
                deAM37KOPTDC.AM37001 = _am33DC.Code;
                deAM37KOPTDC.AM37002 = nIndex;

                // For a used slot the marker is shown. A default entry, with only the code and
                // slot number set, is added unless one already exists, so checking the slot again
                // keeps any settings its entry already holds.
                if (rdo.Checked)
                {
                    lblXY.Visible = true;
                    if (!_hsKeiJOption.ContainsKey(strKey))
                    {
                        _hsKeiJOption.Add(strKey, deAM37KOPTDC);
                    }
                }
                else
                {
                    // For an unused slot the marker is hidden, its text is restored from
                    // _strSunpouName and its entry is dropped.
                    lblXY.Visible = false;
                    lblXY.Text = _strSunpouName[nIndex];
                    if (_hsKeiJOption.ContainsKey(strKey))
                    {
                        _hsKeiJOption.Remove(strKey);
                    }
                    //他に設定が同一な場合、設定を解除する
                    int nLoop = 1;
                    // The loop runs once per remaining entry and uses nLoop only as a slot number,
                    // so it checks slots 1 up to the entry count and skips the slot just dropped.
                    // For example, with entries for ①, ② and ③ left after ④ is dropped, it checks
                    // slots 1, 2 and 3.
                    foreach (DictionaryEntry de in _hsKeiJOption)
                    {
                        if (nLoop != nIndex)
                        {
                            strKey = _am33DC.Code + nLoop.ToString();
                            // An entry whose AM37003 is 0 and whose AM37004 points at the dropped
                            // slot loses that link (AM37004 becomes 0). Its marker, found by name
                            // anywhere on the form, gets back its _strSunpouName text.
                            if (((AM37KOPTDC)_hsKeiJOption[strKey]).AM37003 == 0 && ((AM37KOPTDC)_hsKeiJOption[strKey]).AM37004 == nIndex)
                            {
                                ((AM37KOPTDC)_hsKeiJOption[strKey]).AM37004 = 0;

                                string strLblName = "";
                                strLblName = "lblXY" + nLoop.ToString();

                                ((Label)(this.Controls.Find(strLblName, true))[0]).Text = _strSunpouName[nLoop];
                            }

                        }
                        nLoop++;
                    }
                }

                // The preview is rebuilt only for changes made after DoInit has finished.
                if (_fristflag)
                {
                    AM33DCPreview = GetPreviewInfo();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the radio change stands even if the
                // bookkeeping stopped partway.
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// SetChangeKeiJOption
        /// </summary>
        private void SetChangeKeiJOption(Label lblXY, int nIndex)
        {
            // Called by the rdoLen handlers; the key has the same format as in SetPicImageXY.
            string strKey = _am33DC.Code + nIndex.ToString();

            AM37KOPTDC deAM37KOPTDC = new AM37KOPTDC();
            deAM37KOPTDC.AM37001 = _am33DC.Code;
            deAM37KOPTDC.AM37002 = nIndex;

            // An existing entry has any AM37004 link cleared and its marker text restored. Then
            // the scan from SetPicImageXY clears links from other entries that point at this slot.
            // Here the slot's own entry is still in the table, so the scan covers slots 1 up to
            // the full entry count.
            if (_hsKeiJOption.ContainsKey(strKey))
            {
                if (((AM37KOPTDC)_hsKeiJOption[strKey]).AM37004 != 0)
                {
                    ((AM37KOPTDC)_hsKeiJOption[strKey]).AM37004 = 0;
                    lblXY.Text = _strSunpouName[nIndex];
                }

                //他に設定が同一な場合、設定を解除する
                int nLoop = 1;
                foreach (DictionaryEntry de in _hsKeiJOption)
                {
                    if (nLoop != nIndex)
                    {
                        strKey = _am33DC.Code + nLoop.ToString();
                        if (((AM37KOPTDC)_hsKeiJOption[strKey]).AM37003 == 0 && ((AM37KOPTDC)_hsKeiJOption[strKey]).AM37004 == nIndex)
                        {
                            ((AM37KOPTDC)_hsKeiJOption[strKey]).AM37004 = 0;

                            string strLblName = "";
                            strLblName = "lblXY" + nLoop.ToString();

                            ((Label)(this.Controls.Find(strLblName, true))[0]).Text = _strSunpouName[nLoop];
                        }

                    }
                    nLoop++;
                }
            }
            else
            {
                // With no entry yet, a new default entry is added and nothing else changes.
                _hsKeiJOption.Add(strKey, deAM37KOPTDC);
            }
        }

        /// <summary>
        /// Builds a new AM33KEIJDC from the current state of the controls: an image path plus
        /// fifteen coordinate entries. If anything throws, the error is logged and the partly
        /// filled object is returned, or null if construction itself failed.
        /// </summary>
        private AM33KEIJDC GetPreviewInfo()
        {
            AM33KEIJDC deAM33DCPreview = null;
            try
            {
                deAM33DCPreview = new AM33KEIJDC();
                // A new record always takes the locally chosen file, which may be empty.
                if (_am33DC.IsNew)
                {
                    deAM33DCPreview.ImageFile = _strLocalFilePath;
                }
                else
                {
                    // For an existing record, a newly chosen local file wins. Otherwise a
                    // non-empty txtFilePath selects the stored image at Bmp\Shape\<code>.jpg under
                    // the parent of the startup folder, so a startup folder X\bin gives
                    // X\Bmp\Shape\<code>.jpg.
                    if (!BaseForm.PFunc.IsEmpty(_strLocalFilePath))
                    {
                        deAM33DCPreview.ImageFile = _strLocalFilePath;
                    }
                    else
                    {
                        if (!BaseForm.PFunc.IsEmpty(txtFilePath.Text))
                        {
                            deAM33DCPreview.ImageFile = string.Format("{0}\\Bmp\\Shape\\{1}.jpg",
                                new DirectoryInfo(Application.StartupPath).Parent.FullName,
                                AM33DC.Code);
                        }
                        else
                        {
                            deAM33DCPreview.ImageFile = "";
                        }
                    }
                }

                // One entry per slot: index i holds slot i + 1.
                deAM33DCPreview.Coordinates = new KEIJCoordinates[15];

                string strRdoName = "";
                for (int i = 0; i < 15; i++)
                {
                    //使用
                    strRdoName = "rdoDo" + (i + 1).ToString();
                    // Buttons are found by name under pnlAll, searching nested containers too, so
                    // the naming pattern rdoDo/rdoLen/rdoAngle/rdoAngleValue plus the slot number
                    // must hold for every slot.
                    if (((RadioButton)(pnlAll.Controls.Find(strRdoName, true))[0]).Checked)
                    {

                        // LensAngleKbn comes from whichever of the three buttons is checked:
                        // rdoLen gives 1, rdoAngle gives 2 and rdoAngleValue gives 3. If none is
                        // checked, the field keeps its existing value.
                        deAM33DCPreview.Coordinates[i].UsingKbn = 1;

                        //①円の半径 
                        strRdoName = "rdoLen" + (i + 1).ToString();
                        if (((RadioButton)(pnlAll.Controls.Find(strRdoName, true))[0]).Checked)
                        {
                            deAM33DCPreview.Coordinates[i].LensAngleKbn = 1;
                        }
                        else
                        {
                            //①円の弦半径 
                            strRdoName = "rdoAngle" + (i + 1).ToString();
                            if (((RadioButton)(pnlAll.Controls.Find(strRdoName, true))[0]).Checked)
                            {
                                deAM33DCPreview.Coordinates[i].LensAngleKbn = 2;
                            }
                            else
                            {
                                //角度
                                strRdoName = "rdoAngleValue" + (i + 1).ToString();
                                if (((RadioButton)(pnlAll.Controls.Find(strRdoName, true))[0]).Checked)
                                {
                                    deAM33DCPreview.Coordinates[i].LensAngleKbn = 3;
                                }
                            }
                        }

                        //X,Y座標
                        string strlblName = "";
                        strlblName = "lblXY" + (i + 1).ToString();
                        Label lblxy = ((Label)(picImage.Controls.Find(strlblName, true))[0]);

                        // Coordinates are the marker's position inside picImage multiplied by 15;
                        // a marker at Left 16 and Top 32 gives 240 and 480.
                        deAM33DCPreview.Coordinates[i].CoordinatesX = lblxy.Left * 15;
                        deAM33DCPreview.Coordinates[i].CoordinatesY = lblxy.Top * 15;
                    }
                    else
                    {
                        // An unused slot gets fixed values: not used, LensAngleKbn 1, both
                        // coordinates 0 and Required 0.
                        deAM33DCPreview.Coordinates[i].UsingKbn = 0;
                        deAM33DCPreview.Coordinates[i].LensAngleKbn = 1;
                        deAM33DCPreview.Coordinates[i].CoordinatesX = 0;
                        deAM33DCPreview.Coordinates[i].CoordinatesY = 0;
                        deAM33DCPreview.Coordinates[i].Required = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }

            return deAM33DCPreview;
        }

        #endregion

        #region 章形状 ①～⑮

        /// <summary>
        /// Slot ① cannot be switched off while ② is in use; the handler puts it back on. Otherwise,
        /// turning it off resets its choice to rdoLen1 and clears chkRequired1, and its panels
        /// follow its state. Setting Checked here can raise the handler again, but the conditions
        /// are unchanged then, so the re-entry takes the same branch.
        /// </summary>
        private void rdoDo1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoDo2.Checked)
            {
                rdoDo1.Checked = true;
                rdoDoNot1.Checked = false;
            }
            else
            {
                if (rdoDoNot1.Checked)
                {
                    rdoLen1.Checked = true;
                    chkRequired1.Checked = false;
                }
                pnlB1.Enabled = rdoDo1.Checked;
                pnlRequired1.Enabled = rdoDo1.Checked;
            }

            // This runs on every path, including a refused change, so the marker and the option
            // entry follow the final button state.
            SetPicImageXY(rdoDo1, lblXY1, 1);
        }

        /// <summary>
        /// Slots ② to ⑭ share one rule: a slot can be on only if the slot before it is on, and can
        /// be turned off only if the slot after it is off. This keeps the used slots an unbroken
        /// run from ①. For example, with ①②③ on, turning on ⑤ is refused because ④ is off, and
        /// turning off ② is refused because ③ is on. DoInit clears the slots from ⑮ down to ①, so
        /// each slot's successor is already off when its own turn comes.
        /// </summary>
        private void rdoDo2_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo1.Checked)
            {
                rdoDo2.Checked = false;
                rdoDoNot2.Checked = true;
            }
            else
            {
                if (rdoDo3.Checked)
                {
                    rdoDo2.Checked = true;
                    rdoDoNot2.Checked = false;
                }
                else
                {
                    // Turning a slot off resets its choice to rdoLen and clears its required box,
                    // so enabling it again starts from the defaults.
                    if (rdoDoNot2.Checked)
                    {
                        rdoLen2.Checked = true;
                        chkRequired2.Checked = false;
                    }
                    pnlB2.Enabled = rdoDo2.Checked;
                    pnlRequired2.Enabled = rdoDo2.Checked;
                }
            }

            SetPicImageXY(rdoDo2, lblXY2, 2);
        }

        /// <summary>
        /// Same rule as slot ②, here bounded by ② before and ④ after.
        /// </summary>
        private void rdoDo3_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo2.Checked)
            {
                rdoDo3.Checked = false;
                rdoDoNot3.Checked = true;
            }
            else
            {
                if (rdoDo4.Checked)
                {
                    rdoDo3.Checked = true;
                    rdoDoNot3.Checked = false;
                }
                else
                {
                    if (rdoDoNot3.Checked)
                    {
                        rdoLen3.Checked = true;
                        chkRequired3.Checked = false;
                    }
                    pnlB3.Enabled = rdoDo3.Checked;
                    pnlRequired3.Enabled = rdoDo3.Checked;
                }
            }

            SetPicImageXY(rdoDo3, lblXY3, 3);
        }

        /// <summary>
        /// Same rule, bounded by ③ and ⑤.
        /// </summary>
        private void rdoDo4_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo3.Checked)
            {
                rdoDo4.Checked = false;
                rdoDoNot4.Checked = true;
            }
            else
            {
                if (rdoDo5.Checked)
                {
                    rdoDo4.Checked = true;
                    rdoDoNot4.Checked = false;
                }
                else
                {
                    if (rdoDoNot4.Checked)
                    {
                        rdoLen4.Checked = true;
                        chkRequired4.Checked = false;
                    }
                    pnlB4.Enabled = rdoDo4.Checked;
                    pnlRequired4.Enabled = rdoDo4.Checked;
                }
            }

            SetPicImageXY(rdoDo4, lblXY4, 4);
        }

        /// <summary>
        /// Same rule, bounded by ④ and ⑥.
        /// </summary>
        private void rdoDo5_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo4.Checked)
            {
                rdoDo5.Checked = false;
                rdoDoNot5.Checked = true;
            }
            else
            {
                if (rdoDo6.Checked)
                {
                    rdoDo5.Checked = true;
                    rdoDoNot5.Checked = false;
                }
                else
                {
                    if (rdoDoNot5.Checked)
                    {
                        rdoLen5.Checked = true;
                        chkRequired5.Checked = false;
                    }
                    pnlB5.Enabled = rdoDo5.Checked;
                    pnlRequired5.Enabled = rdoDo5.Checked;
                }
            }

            SetPicImageXY(rdoDo5, lblXY5, 5);
        }

        /// <summary>
        /// Same rule, bounded by ⑤ and ⑦.
        /// </summary>
        private void rdoDo6_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo5.Checked)
            {
                rdoDo6.Checked = false;
                rdoDoNot6.Checked = true;
            }
            else
            {
                if (rdoDo7.Checked)
                {
                    rdoDo6.Checked = true;
                    rdoDoNot6.Checked = false;
                }
                else
                {
                    if (rdoDoNot6.Checked)
                    {
                        rdoLen6.Checked = true;
                        chkRequired6.Checked = false;
                    }
                    pnlB6.Enabled = rdoDo6.Checked;
                    pnlRequired6.Enabled = rdoDo6.Checked;
                }
            }

            SetPicImageXY(rdoDo6, lblXY6, 6);
        }

        /// <summary>
        /// Same rule, bounded by ⑥ and ⑧.
        /// </summary>
        private void rdoDo7_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo6.Checked)
            {
                rdoDo7.Checked = false;
                rdoDoNot7.Checked = true;
            }
            else
            {
                if (rdoDo8.Checked)
                {
                    rdoDo7.Checked = true;
                    rdoDoNot7.Checked = false;
                }
                else
                {
                    if (rdoDoNot7.Checked)
                    {
                        rdoLen7.Checked = true;
                        chkRequired7.Checked = false;
                    }
                    pnlB7.Enabled = rdoDo7.Checked;
                    pnlRequired7.Enabled = rdoDo7.Checked;
                }
            }
            SetPicImageXY(rdoDo7, lblXY7, 7);
        }

        /// <summary>
        /// Same rule, bounded by ⑦ and ⑨.
        /// </summary>
        private void rdoDo8_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo7.Checked)
            {
                rdoDo8.Checked = false;
                rdoDoNot8.Checked = true;
            }
            else
            {
                if (rdoDo9.Checked)
                {
                    rdoDo8.Checked = true;
                    rdoDoNot8.Checked = false;
                }
                else
                {
                    if (rdoDoNot8.Checked)
                    {
                        rdoLen8.Checked = true;
                        chkRequired8.Checked = false;
                    }
                    pnlB8.Enabled = rdoDo8.Checked;
                    pnlRequired8.Enabled = rdoDo8.Checked;
                }
            }

            SetPicImageXY(rdoDo8, lblXY8, 8);
        }

        /// <summary>
        /// Same rule, bounded by ⑧ and ⑩.
        /// </summary>
        private void rdoDo9_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo8.Checked)
            {
                rdoDo9.Checked = false;
                rdoDoNot9.Checked = true;
            }
            else
            {
                if (rdoDo10.Checked)
                {
                    rdoDo9.Checked = true;
                    rdoDoNot9.Checked = false;
                }
                else
                {
                    if (rdoDoNot9.Checked)
                    {
                        rdoLen9.Checked = true;
                        chkRequired9.Checked = false;
                    }
                    pnlB9.Enabled = rdoDo9.Checked;
                    pnlRequired9.Enabled = rdoDo9.Checked;
                }
            }

            SetPicImageXY(rdoDo9, lblXY9, 9);
        }

        /// <summary>
        /// Same rule, bounded by ⑨ and ⑪.
        /// </summary>
        private void rdoDo10_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo9.Checked)
            {
                rdoDo10.Checked = false;
                rdoDoNot10.Checked = true;
            }
            else
            {
                if (rdoDo11.Checked)
                {
                    rdoDo10.Checked = true;
                    rdoDoNot10.Checked = false;
                }
                else
                {
                    if (rdoDoNot10.Checked)
                    {
                        rdoLen10.Checked = true;
                        chkRequired10.Checked = false;
                    }
                    pnlB10.Enabled = rdoDo10.Checked;
                    pnlRequired10.Enabled = rdoDo10.Checked;
                }
            }

            SetPicImageXY(rdoDo10, lblXY10, 10);
        }

        /// <summary>
        /// Same rule, bounded by ⑩ and ⑫.
        /// </summary>
        private void rdoDo11_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo10.Checked)
            {
                rdoDo11.Checked = false;
                rdoDoNot11.Checked = true;
            }
            else
            {
                if (rdoDo12.Checked)
                {
                    rdoDo11.Checked = true;
                    rdoDoNot11.Checked = false;
                }
                else
                {
                    if (rdoDoNot11.Checked)
                    {
                        rdoLen11.Checked = true;
                        chkRequired11.Checked = false;
                    }
                    pnlB11.Enabled = rdoDo11.Checked;
                    pnlRequired11.Enabled = rdoDo11.Checked;
                }
            }

            SetPicImageXY(rdoDo11, lblXY11, 11);
        }

        /// <summary>
        /// Same rule, bounded by ⑪ and ⑬.
        /// </summary>
        private void rdoDo12_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo11.Checked)
            {
                rdoDo12.Checked = false;
                rdoDoNot12.Checked = true;
            }
            else
            {
                if (rdoDo13.Checked)
                {
                    rdoDo12.Checked = true;
                    rdoDoNot12.Checked = false;
                }
                else
                {
                    if (rdoDoNot12.Checked)
                    {
                        rdoLen12.Checked = true;
                        chkRequired12.Checked = false;
                    }
                    pnlB12.Enabled = rdoDo12.Checked;
                    pnlRequired12.Enabled = rdoDo12.Checked;
                }
            }

            SetPicImageXY(rdoDo12, lblXY12, 12);
        }

        /// <summary>
        /// Same rule, bounded by ⑫ and ⑭.
        /// </summary>
        private void rdoDo13_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo12.Checked)
            {
                rdoDo13.Checked = false;
                rdoDoNot13.Checked = true;
            }
            else
            {
                if (rdoDo14.Checked)
                {
                    rdoDo13.Checked = true;
                    rdoDoNot13.Checked = false;
                }
                else
                {
                    if (rdoDoNot13.Checked)
                    {
                        rdoLen13.Checked = true;
                        chkRequired13.Checked = false;
                    }
                    pnlB13.Enabled = rdoDo13.Checked;
                    pnlRequired13.Enabled = rdoDo13.Checked;
                }
            }

            SetPicImageXY(rdoDo13, lblXY13, 13);
        }

        /// <summary>
        /// Same rule, bounded by ⑬ and ⑮.
        /// </summary>
        private void rdoDo14_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo13.Checked)
            {
                rdoDo14.Checked = false;
                rdoDoNot14.Checked = true;
            }
            else
            {
                if (rdoDo15.Checked)
                {
                    rdoDo14.Checked = true;
                    rdoDoNot14.Checked = false;
                }
                else
                {
                    if (rdoDoNot14.Checked)
                    {
                        rdoLen14.Checked = true;
                        chkRequired14.Checked = false;
                    }
                    pnlB14.Enabled = rdoDo14.Checked;
                    pnlRequired14.Enabled = rdoDo14.Checked;
                }
            }

            SetPicImageXY(rdoDo14, lblXY14, 14);
        }

        /// <summary>
        /// The last slot only needs ⑭ to be on; no slot follows it, so nothing blocks turning it
        /// off.
        /// </summary>
        private void rdoDo15_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoDo14.Checked)
            {
                rdoDo15.Checked = false;
                rdoDoNot15.Checked = true;
            }
            else
            {
                if (rdoDoNot15.Checked)
                {
                    rdoLen15.Checked = true;
                    chkRequired15.Checked = false;
                }
                pnlB15.Enabled = rdoDo15.Checked;
                pnlRequired15.Enabled = rdoDo15.Checked;

            }

            SetPicImageXY(rdoDo15, lblXY15, 15);
        }

        #endregion

        # region ① ～ ⑮

        #region ①

        /// <summary>
        /// Runs whenever this button's checked state changes, whether it gains or loses the check.
        /// While DoInit is running the flag is false and nothing happens.
        /// </summary>
        private void rdoLen1_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY1, 1);
            }
        }
        #endregion

        #region ②

        /// <summary>
        /// Same as slot ①, for slot ② and lblXY2; the other slots below follow the same pattern
        /// with their own number.
        /// </summary>
        private void rdoLen2_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY2, 2);
            }
        }

        #endregion

        #region ③

        private void rdoLen3_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY3, 3);
            }
        }

        #endregion

        #region ④

        private void rdoLen4_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY4, 4);
            }
        }

        #endregion

        #region ⑤

        private void rdoLen5_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY5, 5);
            }
        }

        #endregion

        #region ⑥

        private void rdoLen6_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY6, 6);
            }
        }

        #endregion

        #region ⑦

        private void rdoLen7_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY7, 7);
            }
        }

        #endregion

        #region ⑧

        private void rdoLen8_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY8, 8);
            }
        }

        #endregion

        #region ⑨

        private void rdoLen9_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY9, 9);
            }
        }

        #endregion

        #region ⑩

        private void rdoLen10_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY10, 10);
            }
        }

        #endregion

        #region ⑪

        private void rdoLen11_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY11, 11);
            }
        }

        #endregion

        #region ⑫

        private void rdoLen12_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY12, 12);
            }
        }

        #endregion

        #region ⑬

        private void rdoLen13_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY13, 13);
            }
        }

        #endregion

        #region ⑭

        private void rdoLen14_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY14, 14);
            }
        }

        #endregion

        #region ⑮

        /// <summary>
        /// The last slot follows the same pattern, with lblXY15 and slot number 15.
        /// </summary>
        private void rdoLen15_CheckedChanged(object sender, EventArgs e)
        {
            if (_fristflag)
            {
                SetChangeKeiJOption(lblXY15, 15);
            }
        }

        #region clbHinsyu_ItemCheck

        /// <summary>
        /// ItemCheck fires before the check state changes, so GetItemChecked still returns the old
        /// state. An item that was not checked is becoming checked. The handler uses e.Index, the
        /// item being toggled, whichever item is selected.
        /// </summary>
        private void clbHinsyu_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index >= 0)
            {
                if (!clbHinsyu.GetItemChecked(e.Index))
                {
                    // An item that is becoming checked unlocks its column for entry.
                    fgdRemnant.Cols[3 + e.Index].AllowEditing = true;
                }
                else
                {
                    fgdRemnant.Cols[3 + e.Index].AllowEditing = false;
                    // An item that is becoming unchecked locks its column and writes 0 into every
                    // row from 2 on, the same rows fgdRemnant_Click allows editing in, so an
                    // unchecked product keeps no entered values.
                    for (int i = 2; i < fgdRemnant.Rows.Count; i++)
                    {
                        fgdRemnant.SetData(i, 3 + e.Index, 0);
                    }
                }
            }
        }

        #endregion

        #endregion

        #endregion

        #region 計算結果

        private void fgdRemnant_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // Only columns 3 to 5 are normalised; these are the columns of clbHinsyu items 0
                // to 2 under the 3 + index mapping. Edits in other columns are left as typed.
                switch (e.Col)
                {
                    case 3:
                    case 4:
                    case 5:
                        object objValue = fgdRemnant.GetData(e.Row, e.Col);
                        if (objValue != null)
                        {
                            // The typed value is replaced with the result of PFunc.ObjectToInt, so
                            // the cell holds an int. An empty cell, read as null, is left alone.
                            int nValue = BaseForm.PFunc.ObjectToInt(objValue);
                            fgdRemnant.SetData(e.Row, e.Col, nValue);
                        }
                        break;

                }
                
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        private void fgdRemnant_Click(object sender, EventArgs e)
        {
            try
            {
                int nRow = fgdRemnant.MouseRow;
                int nCol = fgdRemnant.MouseCol;
                // A single click starts editing only in rows from 2 and columns from 3 that are
                // currently editable, which are the product columns unlocked through
                // clbHinsyu_ItemCheck. Clicks on the header rows, the first three columns or a
                // negative position do nothing.
                if (nRow > 1 && nCol > 2 && fgdRemnant.Cols[nCol].AllowEditing)
                {
                    fgdRemnant.StartEditing(nRow, nCol);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        #endregion

        
    
    }
}
