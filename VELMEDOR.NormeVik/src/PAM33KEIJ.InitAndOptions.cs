/*
 * Runs the option area of a form built around fifteen numbered items. DoInit resets every control
 * to its default with _fristflag held false, so the change handlers skip their side effects, and
 * InitDataGrid lays out a C1FlexGrid with two fixed header rows. Each item is switched on by an
 * rdoDoN radio button, and the handlers keep the switched-on items as an unbroken run starting at
 * item 1. Each switch shows or hides the matching lblXYN marker on picImage and adds or removes
 * its entry in _hsKeiJOption through SetPicImageXY. rdoLenN changes go through SetChangeKeiJOption
 * on the same table, and GetPreviewInfo turns the current control state into a record for the open
 * preview form, while the clbHinsyu check boxes decide which columns of fgdRemnant can be edited.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


using C1.Win.C1FlexGrid;

using VELMEDOR.DINServerObject;
using DrawKit;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// PAM33KEIJクラスの概要説明です。
    /// </summary>
    public partial class PAM33KEIJ : BaseForm
    {
        /// <summary>
        /// Returns the form to its blank state. _fristflag stays false for the whole reset, so the
        /// rdoLen handlers skip SetChangeKeiJOption and SetPicImageXY skips rebuilding the preview
        /// while dozens of Checked values change; it is set back to true only at the end.
        /// </summary>
        private void DoInit()
        {
            this.SuspendLayout();
            this._fristflag = false;

            // The code box is cleared only for a new record; an existing record keeps its code,
            // which SetPicImageXY and GetPreviewInfo use to build keys and the server image file
            // name.
            if (this._am33DC.IsNew)
            {
                this.txtKeiJyouCD.Text = "";
            }
            this._bImageIsChanged = false;
            // With no local file chosen, GetPreviewInfo falls back to the server file path for an
            // existing record, or to no image.
            this._strLocalFilePath = "";
            this.picImage.Image = null;
            // Clearing picImage.Controls also detaches the fifteen marker labels; they are added
            // back further down.
            this.picImage.Controls.Clear();
            this.txtKeiJyouSign.Text = "";
            this.txtKeiJyouName.Text = "";
            this.rbNomal.Checked = true;
            // Each clbHinsyu item i owns grid column 3 + i, so item 0 maps to column 3 and item 2
            // to column 5; all of these are locked until their item is checked again in
            // clbHinsyu_ItemCheck.
            for (int i = 0; i < this.clbHinsyu.Items.Count; i++)
            {
                this.clbHinsyu.SetItemChecked(i, false);
                this.fgdRemnant.Cols[3 + i].AllowEditing = false;
            }
            this.rbHanti2.Checked = true;
            this.rbBand1.Checked = true;
            this.rbAuto.Checked = true;
            this.txtMageKaisu.Text = "";
            this.txtFilePath.Text = "";
            this.txtGroupCD.Text = "";

            // FindString returns the first entry whose text starts with the value stored under key
            // "Z", or -1 if none does, and -1 leaves the combo with no selection.
            int nIndex = this.cboKakouMethod.FindString(PFunc.ObjectToString(this._hsAM35009_2["Z"]));
            this.cboKakouMethod.SelectedIndex = nIndex;

            // Items are switched off from 15 down to 1 because each rdoDoN handler refuses to turn
            // item N off while item N+1 is still on. Going upward instead, rdoDo1_CheckedChanged
            // would see rdoDo2 still checked and switch item 1 back on.
            this.rdoDoNot15.Checked = true;
            this.rdoDoNot14.Checked = true;
            this.rdoDoNot13.Checked = true;
            this.rdoDoNot12.Checked = true;
            this.rdoDoNot11.Checked = true;
            this.rdoDoNot10.Checked = true;
            this.rdoDoNot9.Checked = true;
            this.rdoDoNot8.Checked = true;
            this.rdoDoNot7.Checked = true;
            this.rdoDoNot6.Checked = true;
            this.rdoDoNot5.Checked = true;
            this.rdoDoNot4.Checked = true;
            this.rdoDoNot3.Checked = true;
            this.rdoDoNot2.Checked = true;
            this.rdoDoNot1.Checked = true;
            // Len is the default choice for each item; GetPreviewInfo maps it to LensAngleKbn 1.
            this.rdoLen1.Checked = true;
            this.rdoLen2.Checked = true;
            this.rdoLen3.Checked = true;
            this.rdoLen4.Checked = true;
            this.rdoLen5.Checked = true;
            this.rdoLen6.Checked = true;
            this.rdoLen7.Checked = true;
            this.rdoLen8.Checked = true;
            this.rdoLen9.Checked = true;
            this.rdoLen10.Checked = true;
            this.rdoLen11.Checked = true;
            this.rdoLen12.Checked = true;
            this.rdoLen13.Checked = true;
            this.rdoLen14.Checked = true;
            this.rdoLen15.Checked = true;

            // The per-item panels start disabled and are enabled only by the rdoDoN handlers when
            // that item is switched on.
            this.pnlB1.Enabled = false;
            this.pnlB2.Enabled = false;
            this.pnlB3.Enabled = false;
            this.pnlB4.Enabled = false;
            this.pnlB5.Enabled = false;
            this.pnlB6.Enabled = false;
            this.pnlB7.Enabled = false;
            this.pnlB8.Enabled = false;
            this.pnlB9.Enabled = false;
            this.pnlB10.Enabled = false;
            this.pnlB11.Enabled = false;
            this.pnlB12.Enabled = false;
            this.pnlB13.Enabled = false;
            this.pnlB14.Enabled = false;
            this.pnlB15.Enabled = false;

            this.pnlRequired1.Enabled = false;
            this.pnlRequired2.Enabled = false;
            this.pnlRequired3.Enabled = false;
            this.pnlRequired4.Enabled = false;
            this.pnlRequired5.Enabled = false;
            this.pnlRequired6.Enabled = false;
            this.pnlRequired7.Enabled = false;
            this.pnlRequired8.Enabled = false;
            this.pnlRequired9.Enabled = false;
            this.pnlRequired10.Enabled = false;
            this.pnlRequired11.Enabled = false;
            this.pnlRequired12.Enabled = false;
            this.pnlRequired13.Enabled = false;
            this.pnlRequired14.Enabled = false;
            this.pnlRequired15.Enabled = false;

            // Markers stay hidden until SetPicImageXY shows them for a switched-on item.
            this.lblXY1.Visible = false;
            this.lblXY2.Visible = false;
            this.lblXY3.Visible = false;
            this.lblXY4.Visible = false;
            this.lblXY5.Visible = false;
            this.lblXY6.Visible = false;
            this.lblXY7.Visible = false;
            this.lblXY8.Visible = false;
            this.lblXY9.Visible = false;
            this.lblXY10.Visible = false;
            this.lblXY11.Visible = false;
            this.lblXY12.Visible = false;
            this.lblXY13.Visible = false;
            this.lblXY14.Visible = false;
            this.lblXY15.Visible = false;

            // The circled digit is each marker's starting caption; when an item is switched off,
            // SetPicImageXY replaces it with _strSunpouName[N].
            this.lblXY1.Text = "①";
            this.lblXY2.Text = "②";
            this.lblXY3.Text = "③";
            this.lblXY4.Text = "④";
            this.lblXY5.Text = "⑤";
            this.lblXY6.Text = "⑥";
            this.lblXY7.Text = "⑦";
            this.lblXY8.Text = "⑧";
            this.lblXY9.Text = "⑨";
            this.lblXY10.Text = "⑩";
            this.lblXY11.Text = "⑪";
            this.lblXY12.Text = "⑫";
            this.lblXY13.Text = "⑬";
            this.lblXY14.Text = "⑭";
            this.lblXY15.Text = "⑮";

            this.picImage.Controls.Add(this.lblXY1);
            this.picImage.Controls.Add(this.lblXY2);
            this.picImage.Controls.Add(this.lblXY3);
            this.picImage.Controls.Add(this.lblXY4);
            this.picImage.Controls.Add(this.lblXY5);
            this.picImage.Controls.Add(this.lblXY6);
            this.picImage.Controls.Add(this.lblXY7);
            this.picImage.Controls.Add(this.lblXY8);
            this.picImage.Controls.Add(this.lblXY9);
            this.picImage.Controls.Add(this.lblXY10);
            this.picImage.Controls.Add(this.lblXY11);
            this.picImage.Controls.Add(this.lblXY12);
            this.picImage.Controls.Add(this.lblXY13);
            this.picImage.Controls.Add(this.lblXY14);
            this.picImage.Controls.Add(this.lblXY15);

            // Markers are stacked at the left edge of the picture, 16 pixels apart, from y = 0 for
            // ① to y = 224 for ⑮. GetPreviewInfo reads these positions back as coordinates.
            this.lblXY1.Location = new System.Drawing.Point(0, 0);
            this.lblXY2.Location = new System.Drawing.Point(0, 16);
            this.lblXY3.Location = new System.Drawing.Point(0, 32);
            this.lblXY4.Location = new System.Drawing.Point(0, 48);
            this.lblXY5.Location = new System.Drawing.Point(0, 64);
            this.lblXY6.Location = new System.Drawing.Point(0, 80);
            this.lblXY7.Location = new System.Drawing.Point(0, 96);
            this.lblXY8.Location = new System.Drawing.Point(0, 112);
            this.lblXY9.Location = new System.Drawing.Point(0, 128);
            this.lblXY10.Location = new System.Drawing.Point(0, 144);
            this.lblXY11.Location = new System.Drawing.Point(0, 160);
            this.lblXY12.Location = new System.Drawing.Point(0, 176);
            this.lblXY13.Location = new System.Drawing.Point(0, 192);
            this.lblXY14.Location = new System.Drawing.Point(0, 208);
            this.lblXY15.Location = new System.Drawing.Point(0, 224);

            this.txtCalculation.Text = "";

            // Keeps only the two fixed header rows that InitDataGrid sets up and drops every data
            // row.
            this.fgdRemnant.Rows.Count = 2;

            this._fristflag = true;
            this.ResumeLayout();
        }
        /// <summary>
        /// Lays out a grid's columns from parallel arrays. The column count comes from strCols, and
        /// nWidths, strNames and alignCols are read at the same index, so each must be at least as
        /// long as strCols; otherwise the IndexOutOfRangeException is logged by the catch and the
        /// grid is left only partly laid out. The first column and two header rows are fixed.
        /// </summary>
        private void InitDataGrid(C1FlexGrid flexGrid, string[] strCols, string[] strNames, int[] nWidths, TextAlignEnum[] alignCols)
        {
            try
            {
                // Redraw is off while the layout changes and is turned back on in finally, so the
                // grid repaints even when setup fails.
                flexGrid.Redraw = false;
                flexGrid.Rows.Count = 2;
                flexGrid.Rows.Fixed = 2;
                flexGrid.Rows.DefaultSize = 20;
                flexGrid.Cols.Fixed = 1;

                int nColLength = strCols.Length;
                flexGrid.Cols.Count = nColLength;

                for (int col = 0; col < nColLength; col++)
                {
                    flexGrid.Cols[col].Width = nWidths[col];
                    // A width of zero or less hides the column, but it still gets its caption,
                    // name and alignment.
                    if (nWidths[col] <= 0)
                    {
                        flexGrid.Cols[col].Visible = false;
                    }
                    flexGrid.Cols[col].Caption = strCols[col];
                    flexGrid.Cols[col].Name = strNames[col];
                    flexGrid.Cols[col].TextAlign = alignCols[col];
                    // TextAlign sets the alignment of the data cells, while header cells are
                    // always centred.
                    flexGrid.Cols[col].TextAlignFixed = TextAlignEnum.CenterCenter;
                }
            }
            catch (Exception exp)
            {
                Log.WriteExceptionLog(exp);
            }
            finally
            {
                flexGrid.Redraw = true;
            }
        }

        /// <summary>座標のオプションを設定する</summary>
        /// <param name="rdo">オプションのラジオボタン</param>
        /// <param name="lblXY">対応するラベル</param>
        /// <param name="nIndex">施法区分</param>
        private void SetPicImageXY(RadioButton rdo, Label lblXY, int nIndex)
        {
            try
            {
                // The option key is the record code followed by the item number; for example, code
                // "A" and item 3 give "A3".
                string strKey = this._am33DC.Code + nIndex.ToString();
                AM37KOPTDC pcKeiJOptDC = new AM37KOPTDC();
                pcKeiJOptDC.AM37001 = this._am33DC.Code;
                pcKeiJOptDC.AM37002 = nIndex;

                // A switched-on item shows its marker and gets an entry holding only the code and
                // item number. An existing entry is kept as it is, so its other values survive
                // repeated CheckedChanged events.
                if (rdo.Checked)
                {
                    lblXY.Visible = true;
                    if (!this._hsKeiJOption.ContainsKey(strKey))
                    {
                        this._hsKeiJOption.Add(strKey, pcKeiJOptDC);
                    }
                }
                else
                {
                    // A switched-off item hides its marker, gets its caption back from
                    // _strSunpouName and loses its table entry.
                    lblXY.Visible = false;
                    lblXY.Text = this._strSunpouName[nIndex];

                    if (this._hsKeiJOption.ContainsKey(strKey))
                    {
                        this._hsKeiJOption.Remove(strKey);
                    }

                    //上下の枠を消すとき、上下の枠線描画枠の点線を更新する
                    int i = 1;
                    // The entry is removed before this loop because changing the table during
                    // foreach would invalidate the enumerator; inside the loop only entry values
                    // change. i counts entries from 1 and is not read from de, so the keys code+1
                    // up to code+count are visited. This matches the table when the switched-on
                    // items form the unbroken run from 1 that the rdoDoN handlers enforce.
                    foreach (DictionaryEntry de in this._hsKeiJOption)
                    {
                        if (i != nIndex)
                        {
                            strKey = this._am33DC.Code + i.ToString();
                            // Any other entry with AM37003 equal to 0 whose AM37004 points at the
                            // removed item has that link reset to 0 and its marker caption
                            // restored.
                            if (((AM37KOPTDC)this._hsKeiJOption[strKey]).AM37003 == 0 && ((AM37KOPTDC)this._hsKeiJOption[strKey]).AM37004 == nIndex)
                            {
                                ((AM37KOPTDC)this._hsKeiJOption[strKey]).AM37004 = 0;
                                string strLblName = "";
                                strLblName = "lblXY" + i.ToString();
                                ((Label)this.Controls.Find(strLblName, true)[0]).Text = this._strSunpouName[i];
                            }
                        }
                        i++;
                    }
                }

                // The preview is rebuilt only after DoInit has finished, and only while a preview
                // form is open and not disposed.
                if (this._fristflag && this._pKeiJPreview != null && !this._pKeiJPreview.IsDisposed)
                {
                    // GetPreviewInfo reads the state of all fifteen items, not only the one that
                    // changed.
                    this._pKeiJPreview.AM33DC = this.GetPreviewInfo();
                }
            }
            catch (Exception exp)
            {
                Log.WriteExceptionLog(exp);
            }
        }

        /// <summary>縦幅横幅を変更する</summary>
        private void SetChangeKeiJOption(Label lblXY, int nIndex)
        {
            // Called from the rdoLenN handlers. Unlike SetPicImageXY it has no try/catch, so any
            // exception reaches the event handler.
            string strKey = this._am33DC.Code + nIndex.ToString();

            AM37KOPTDC pcKeiJOptDC = new AM37KOPTDC();
            pcKeiJOptDC.AM37001 = this._am33DC.Code;
            pcKeiJOptDC.AM37002 = nIndex;

            // For an item already in the table, any AM37004 link it holds is reset to 0 and its
            // caption restored. Every other entry that links to this item is then cleared the same
            // way as in SetPicImageXY, with the same counting of i from 1.
            if (this._hsKeiJOption.ContainsKey(strKey))
            {
                if (((AM37KOPTDC)this._hsKeiJOption[strKey]).AM37004 != 0)
                {
                    ((AM37KOPTDC)this._hsKeiJOption[strKey]).AM37004 = 0;
                    lblXY.Text = this._strSunpouName[nIndex];
                }

                //上下の枠を消すとき、上下の枠線描画枠の点線を更新する
                int i = 1;
                foreach (DictionaryEntry de in this._hsKeiJOption)
                {
                    if (i != nIndex)
                    {
                        strKey = this._am33DC.Code + i.ToString();
                        if (((AM37KOPTDC)this._hsKeiJOption[strKey]).AM37003 == 0 && ((AM37KOPTDC)this._hsKeiJOption[strKey]).AM37004 == nIndex)
                        {
                            ((AM37KOPTDC)this._hsKeiJOption[strKey]).AM37004 = 0;
                            string strLblName = "";
                            strLblName = "lblXY" + i.ToString();
                            ((Label)this.Controls.Find(strLblName, true)[0]).Text = this._strSunpouName[i];
                        }
                    }
                    i++;
                }
            }
            else
            {
                // An item not yet in the table is added with only its code and item number, and no
                // links are touched.
                this._hsKeiJOption.Add(strKey, pcKeiJOptDC);
            }
        }
        #region プレビュー情報取得
        /// <summary>プレビュー情報取得</summary>
        private AM33KEIJDC GetPreviewInfo()
        {
            // Returns null only if constructing the record throws. Any later exception is logged
            // and the partly filled record is returned.
            AM33KEIJDC pcKeiJPreviewDC = null;
            try
            {
                // Image source, in order. A new record uses the locally chosen file, which may be
                // empty. An existing record uses a locally chosen file; otherwise, when
                // txtFilePath is set, the copy under Bmp\Shape in the parent of the startup folder
                // (startup folder C:\App\Bin and code 12 give C:\App\Bmp\Shape\12.jpg); otherwise
                // no image.
                pcKeiJPreviewDC = new AM33KEIJDC();
                //ファイル名
                if (this._am33DC.IsNew)
                {
                    //新規登録
                    pcKeiJPreviewDC.ImageFile = this._strLocalFilePath;
                }
                else
                {
                    //新規登録ではない
                    if (!PFunc.IsEmpty(this._strLocalFilePath))
                    {
                        //選択されているファイルが存在
                        pcKeiJPreviewDC.ImageFile = this._strLocalFilePath;
                    }
                    else
                    {
                        //ファイル無し
                        if (!PFunc.IsEmpty(this.txtFilePath.Text))
                        {
                            //サーバからダウンロード
                            pcKeiJPreviewDC.ImageFile = string.Format(@"{0}\Bmp\Shape\{1}.jpg",
                                new DirectoryInfo(Application.StartupPath).Parent.FullName,
                                AM33DC.Code);
                        }
                        else
                        {
                            pcKeiJPreviewDC.ImageFile = "";
                        }
                    }
                }

                //座標
                pcKeiJPreviewDC.Coordinates = new KEIJCoordinates[15];
                // Each slot i describes item i + 1.
                pcKeiJPreviewDC.Coordinates = new KEIJCoordinates[15];
                string strRdoName = "";
                // Controls are found by building their names: i = 4 looks up rdoDo5, rdoLen5,
                // rdoAngle5, rdoAngleValue5 and lblXY5. Find(..., true)[0] throws when no control
                // has that name, which ends the loop through the catch.
                for (int i = 0; i < 15; i++)
                {
                    strRdoName = "rdoDo" + (i + 1).ToString();
                    RadioButton rdo = (RadioButton)this.pnlAll.Controls.Find(strRdoName, true)[0];
                    if (rdo.Checked)
                    {
                        pcKeiJPreviewDC.Coordinates[i].UsingKbn = 1;

                        strRdoName = "rdoLen" + (i + 1).ToString();
                        RadioButton rdoLens = (RadioButton)this.pnlAll.Controls.Find(strRdoName, true)[0];
                        // LensAngleKbn becomes 1, 2 or 3 for rdoLen, rdoAngle or rdoAngleValue,
                        // tested in that order. If none is checked, the slot keeps the value it
                        // was created with.
                        if (rdoLens.Checked)
                        {
                            pcKeiJPreviewDC.Coordinates[i].LensAngleKbn = 1;
                        }
                        else
                        {
                            strRdoName = "rdoAngle" + (i + 1).ToString();
                            RadioButton rdoAngle = (RadioButton)this.pnlAll.Controls.Find(strRdoName, true)[0];
                            if (rdoAngle.Checked)
                            {
                                pcKeiJPreviewDC.Coordinates[i].LensAngleKbn = 2;
                            }
                            else
                            {
                                strRdoName = "rdoAngleValue" + (i + 1).ToString();
                                RadioButton rdoAngleValue = (RadioButton)this.pnlAll.Controls.Find(strRdoName, true)[0];
                                if (rdoAngleValue.Checked)
                                {
                                    pcKeiJPreviewDC.Coordinates[i].LensAngleKbn = 3;
                                }
                            }
                        }

                        strRdoName = "lblXY" + (i + 1).ToString();
                        Label lblXY = (Label)this.picImage.Controls.Find(strRdoName, true)[0];
                        // The marker's position inside picImage is multiplied by 15: a marker at
                        // Left 20, Top 32 gives X 300 and Y 480.
                        pcKeiJPreviewDC.Coordinates[i].CoordinatesX = lblXY.Left * 15;
                        pcKeiJPreviewDC.Coordinates[i].CoordinatesY = lblXY.Top * 15;
                    }
                    else
                    {
                        // A switched-off item is written with every value 0 except LensAngleKbn,
                        // which gets the default 1.
                        pcKeiJPreviewDC.Coordinates[i].UsingKbn = 0;
                        pcKeiJPreviewDC.Coordinates[i].LensAngleKbn = 1;
                        pcKeiJPreviewDC.Coordinates[i].CoordinatesX = 0;
                        pcKeiJPreviewDC.Coordinates[i].CoordinatesY = 0;
                        pcKeiJPreviewDC.Coordinates[i].Required = 0;
                    }
                }
            }
            catch (Exception exp)
            {
                Log.WriteExceptionLog(exp);
            }
            return pcKeiJPreviewDC;
        }
        #endregion
        /// <summary>
        /// Item 1 has no predecessor, so it can always be switched on, but it can be switched off
        /// only while item 2 is off; otherwise it is forced back on. Setting Checked here raises
        /// CheckedChanged once more, and the nested call sets the same values, which raises no
        /// further event.
        /// </summary>
        private void rdoDo1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdoDo2.Checked)
            {
                this.rdoDo1.Checked = true;
                this.rdoDoNot1.Checked = false;
            }
            else
            {
                if (this.rdoDoNot1.Checked)
                {
                    // Switching an item off resets its Len choice to the default and clears its
                    // required flag before its panels are disabled.
                    this.rdoLen1.Checked = true;
                    this.chkRequired1.Checked = false;
                }
                this.pnlB1.Enabled = this.rdoDo1.Checked;
                this.pnlRequired1.Enabled = this.rdoDo1.Checked;
            }
            // Runs on every change, including forced ones, so the marker and the option table
            // follow the final state.
            this.SetPicImageXY(this.rdoDo1, this.lblXY1, 1);
        }

        /// <summary>
        /// Items 2 to 14 share this pattern. Item N cannot be on while item N-1 is off, and cannot
        /// be turned off while item N+1 is on, so switched-on items stay a run 1..k and only the
        /// last one in the run can be switched off. For example, with items 1 to 3 on, choosing off
        /// for item 2 unchecks rdoDo2; this handler then sees rdoDo3 checked and checks rdoDo2
        /// again.
        /// </summary>
        private void rdoDo2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo1.Checked)
            {
                this.rdoDo2.Checked = false;
                this.rdoDoNot2.Checked = true;
            }
            else if (this.rdoDo3.Checked)
            {
                this.rdoDo2.Checked = true;
                this.rdoDoNot2.Checked = false;
            }
            else
            {
                if (this.rdoDoNot2.Checked)
                {
                    this.rdoLen2.Checked = true;
                    this.chkRequired2.Checked = false;
                }
                this.pnlB2.Enabled = this.rdoDo2.Checked;
                this.pnlRequired2.Enabled = this.rdoDo2.Checked;
            }
            this.SetPicImageXY(this.rdoDo2, this.lblXY2, 2);
        }

        /// <summary>
        /// Same rule as item 2, with items 2 and 4 as the neighbours.
        /// </summary>
        private void rdoDo3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo2.Checked)
            {
                this.rdoDo3.Checked = false;
                this.rdoDoNot3.Checked = true;
            }
            else if (this.rdoDo4.Checked)
            {
                this.rdoDo3.Checked = true;
                this.rdoDoNot3.Checked = false;
            }
            else
            {
                if (this.rdoDoNot3.Checked)
                {
                    this.rdoLen3.Checked = true;
                    this.chkRequired3.Checked = false;
                }
                this.pnlB3.Enabled = this.rdoDo3.Checked;
                this.pnlRequired3.Enabled = this.rdoDo3.Checked;
            }
            this.SetPicImageXY(this.rdoDo3, this.lblXY3, 3);
        }

        private void rdoDo4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo3.Checked)
            {
                this.rdoDo4.Checked = false;
                this.rdoDoNot4.Checked = true;
            }
            else if (this.rdoDo5.Checked)
            {
                this.rdoDo4.Checked = true;
                this.rdoDoNot4.Checked = false;
            }
            else
            {
                if (this.rdoDoNot4.Checked)
                {
                    this.rdoLen4.Checked = true;
                    this.chkRequired4.Checked = false;
                }
                this.pnlB4.Enabled = this.rdoDo4.Checked;
                this.pnlRequired4.Enabled = this.rdoDo4.Checked;
            }
            this.SetPicImageXY(this.rdoDo4, this.lblXY4, 4);
        }

        private void rdoDo5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo4.Checked)
            {
                this.rdoDo5.Checked = false;
                this.rdoDoNot5.Checked = true;
            }
            else if (this.rdoDo6.Checked)
            {
                this.rdoDo5.Checked = true;
                this.rdoDoNot5.Checked = false;
            }
            else
            {
                if (this.rdoDoNot5.Checked)
                {
                    this.rdoLen5.Checked = true;
                    this.chkRequired5.Checked = false;
                }
                this.pnlB5.Enabled = this.rdoDo5.Checked;
                this.pnlRequired5.Enabled = this.rdoDo5.Checked;
            }
            this.SetPicImageXY(this.rdoDo5, this.lblXY5, 5);
        }

        private void rdoDo6_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo5.Checked)
            {
                this.rdoDo6.Checked = false;
                this.rdoDoNot6.Checked = true;
            }
            else if (this.rdoDo7.Checked)
            {
                this.rdoDo6.Checked = true;
                this.rdoDoNot6.Checked = false;
            }
            else
            {
                if (this.rdoDoNot6.Checked)
                {
                    this.rdoLen6.Checked = true;
                    this.chkRequired6.Checked = false;
                }
                this.pnlB6.Enabled = this.rdoDo6.Checked;
                this.pnlRequired6.Enabled = this.rdoDo6.Checked;
            }
            this.SetPicImageXY(this.rdoDo6, this.lblXY6, 6);
        }

        private void rdoDo7_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo6.Checked)
            {
                this.rdoDo7.Checked = false;
                this.rdoDoNot7.Checked = true;
            }
            else if (this.rdoDo8.Checked)
            {
                this.rdoDo7.Checked = true;
                this.rdoDoNot7.Checked = false;
            }
            else
            {
                if (this.rdoDoNot7.Checked)
                {
                    this.rdoLen7.Checked = true;
                    this.chkRequired7.Checked = false;
                }
                this.pnlB7.Enabled = this.rdoDo7.Checked;
                this.pnlRequired7.Enabled = this.rdoDo7.Checked;
            }
            this.SetPicImageXY(this.rdoDo7, this.lblXY7, 7);
        }

        private void rdoDo8_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo7.Checked)
            {
                this.rdoDo8.Checked = false;
                this.rdoDoNot8.Checked = true;
            }
            else if (this.rdoDo9.Checked)
            {
                this.rdoDo8.Checked = true;
                this.rdoDoNot8.Checked = false;
            }
            else
            {
                if (this.rdoDoNot8.Checked)
                {
                    this.rdoLen8.Checked = true;
                    this.chkRequired8.Checked = false;
                }
                this.pnlB8.Enabled = this.rdoDo8.Checked;
                this.pnlRequired8.Enabled = this.rdoDo8.Checked;
            }
            this.SetPicImageXY(this.rdoDo8, this.lblXY8, 8);
        }

        /// <summary>
        /// Same rule, with items 8 and 10 as the neighbours.
        /// </summary>
        private void rdoDo9_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo8.Checked)
            {
                this.rdoDo9.Checked = false;
                this.rdoDoNot9.Checked = true;
            }
            else if (this.rdoDo10.Checked)
            {
                this.rdoDo9.Checked = true;
                this.rdoDoNot9.Checked = false;
            }
            else
            {
                if (this.rdoDoNot9.Checked)
                {
                    this.rdoLen9.Checked = true;
                    this.chkRequired9.Checked = false;
                }
                this.pnlB9.Enabled = this.rdoDo9.Checked;
                this.pnlRequired9.Enabled = this.rdoDo9.Checked;
            }
            this.SetPicImageXY(this.rdoDo9, this.lblXY9, 9);
        }

        private void rdoDo10_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo9.Checked)
            {
                this.rdoDo10.Checked = false;
                this.rdoDoNot10.Checked = true;
            }
            else if (this.rdoDo11.Checked)
            {
                this.rdoDo10.Checked = true;
                this.rdoDoNot10.Checked = false;
            }
            else
            {
                if (this.rdoDoNot10.Checked)
                {
                    this.rdoLen10.Checked = true;
                    this.chkRequired10.Checked = false;
                }
                this.pnlB10.Enabled = this.rdoDo10.Checked;
                this.pnlRequired10.Enabled = this.rdoDo10.Checked;
            }
            this.SetPicImageXY(this.rdoDo10, this.lblXY10, 10);
        }

        private void rdoDo11_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo10.Checked)
            {
                this.rdoDo11.Checked = false;
                this.rdoDoNot11.Checked = true;
            }
            else if (this.rdoDo12.Checked)
            {
                this.rdoDo11.Checked = true;
                this.rdoDoNot11.Checked = false;
            }
            else
            {
                if (this.rdoDoNot11.Checked)
                {
                    this.rdoLen11.Checked = true;
                    this.chkRequired11.Checked = false;
                }
                this.pnlB11.Enabled = this.rdoDo11.Checked;
                this.pnlRequired11.Enabled = this.rdoDo11.Checked;
            }
            this.SetPicImageXY(this.rdoDo11, this.lblXY11, 11);
        }

        private void rdoDo12_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo11.Checked)
            {
                this.rdoDo12.Checked = false;
                this.rdoDoNot12.Checked = true;
            }
            else if (this.rdoDo13.Checked)
            {
                this.rdoDo12.Checked = true;
                this.rdoDoNot12.Checked = false;
            }
            else
            {
                if (this.rdoDoNot12.Checked)
                {
                    this.rdoLen12.Checked = true;
                    this.chkRequired12.Checked = false;
                }
                this.pnlB12.Enabled = this.rdoDo12.Checked;
                this.pnlRequired12.Enabled = this.rdoDo12.Checked;
            }
            this.SetPicImageXY(this.rdoDo12, this.lblXY12, 12);
        }

        private void rdoDo13_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo12.Checked)
            {
                this.rdoDo13.Checked = false;
                this.rdoDoNot13.Checked = true;
            }
            else if (this.rdoDo14.Checked)
            {
                this.rdoDo13.Checked = true;
                this.rdoDoNot13.Checked = false;
            }
            else
            {
                if (this.rdoDoNot13.Checked)
                {
                    this.rdoLen13.Checked = true;
                    this.chkRequired13.Checked = false;
                }
                this.pnlB13.Enabled = this.rdoDo13.Checked;
                this.pnlRequired13.Enabled = this.rdoDo13.Checked;
            }
            this.SetPicImageXY(this.rdoDo13, this.lblXY13, 13);
        }

        /// <summary>
        /// Same rule, with items 13 and 15 as the neighbours.
        /// </summary>
        private void rdoDo14_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo13.Checked)
            {
                this.rdoDo14.Checked = false;
                this.rdoDoNot14.Checked = true;
            }
            else if (this.rdoDo15.Checked)
            {
                this.rdoDo14.Checked = true;
                this.rdoDoNot14.Checked = false;
            }
            else
            {
                if (this.rdoDoNot14.Checked)
                {
                    this.rdoLen14.Checked = true;
                    this.chkRequired14.Checked = false;
                }
                this.pnlB14.Enabled = this.rdoDo14.Checked;
                this.pnlRequired14.Enabled = this.rdoDo14.Checked;
            }
            this.SetPicImageXY(this.rdoDo14, this.lblXY14, 14);
        }

        /// <summary>
        /// The last item has no successor, so the only rule is that it cannot be on while item 14
        /// is off.
        /// </summary>
        private void rdoDo15_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.rdoDo14.Checked)
            {
                this.rdoDo15.Checked = false;
                this.rdoDoNot15.Checked = true;
            }
            else
            {
                if (this.rdoDoNot15.Checked)
                {
                    this.rdoLen15.Checked = true;
                    this.chkRequired15.Checked = false;
                }
                this.pnlB15.Enabled = this.rdoDo15.Checked;
                this.pnlRequired15.Enabled = this.rdoDo15.Checked;
            }
            this.SetPicImageXY(this.rdoDo15, this.lblXY15, 15);
        }

        /// <summary>
        /// Len changes reach the option table only after DoInit has finished; during the reset
        /// _fristflag is false and the call is skipped.
        /// </summary>
        private void rdoLen1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY1, 1);
            }
        }

        private void rdoLen2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY2, 2);
            }
        }

        private void rdoLen3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY3, 3);
            }
        }

        private void rdoLen4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY4, 4);
            }
        }

        private void rdoLen5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY5, 5);
            }
        }

        private void rdoLen6_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY6, 6);
            }
        }

        private void rdoLen7_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY7, 7);
            }
        }

        private void rdoLen8_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY8, 8);
            }
        }

        private void rdoLen9_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY9, 9);
            }
        }

        private void rdoLen10_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY10, 10);
            }
        }

        private void rdoLen11_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY11, 11);
            }
        }

        private void rdoLen12_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY12, 12);
            }
        }

        private void rdoLen13_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY13, 13);
            }
        }

        private void rdoLen14_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY14, 14);
            }
        }

        /// <summary>
        /// Same guard for item 15.
        /// </summary>
        private void rdoLen15_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._fristflag)
            {
                this.SetChangeKeiJOption(this.lblXY15, 15);
            }
        }

        /// <summary>
        /// ItemCheck fires before the check state changes. GetItemChecked still returns the old
        /// state, so "not checked" here means the item is being checked. The column used is the
        /// item being toggled, e.Index, whichever item is selected.
        /// </summary>
        private void clbHinsyu_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index >= 0)
            {
                if (!this.clbHinsyu.GetItemChecked(e.Index))
                {
                    this.fgdRemnant.Cols[3 + e.Index].AllowEditing = true;
                }
                else
                {
                    // Unchecking locks the column and writes 0 into every data row from row 2, the
                    // first row after the two fixed header rows, so no value stays behind for an
                    // unchecked item.
                    this.fgdRemnant.Cols[3 + e.Index].AllowEditing = false;
                    for (int i = 2; i < this.fgdRemnant.Rows.Count; i++)
                    {
                        this.fgdRemnant.SetData(i, 3 + e.Index, 0);
                    }
                }
            }
        }

        /// <summary>
        /// After an edit in columns 3 to 5, the cell value is passed through PFunc.ObjectToInt and
        /// written back, so those cells hold int values instead of the edited text. A null cell is
        /// left as it is, and other columns are not touched.
        /// </summary>
        private void fgdRemnant_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                if (e.Col >= 3 && e.Col <= 5)
                {
                    object objSetValue = this.fgdRemnant.GetData(e.Row, e.Col);
                    if (objSetValue != null)
                    {
                        int nValue = PFunc.ObjectToInt(objSetValue);
                        this.fgdRemnant.SetData(e.Row, e.Col, nValue);
                    }
                }
            }
            catch (Exception exp)
            {
                Log.WriteExceptionLog(exp);
            }
        }

        /// <summary>
        /// Starts editing on a single click. MouseRow and MouseCol give the cell under the mouse:
        /// row &gt; 1 skips the two fixed header rows and col &gt; 2 skips the first three columns.
        /// Only columns whose AllowEditing is true, as set by clbHinsyu_ItemCheck, are opened.
        /// </summary>
        private void fgdRemnant_Click(object sender, System.EventArgs e)
        {
            try
            {

                int row = fgdRemnant.MouseRow;
                int col = fgdRemnant.MouseCol;

                if (row > 1 && col > 2)
                {
                    if (fgdRemnant.Cols[col].AllowEditing)
                    {
                        fgdRemnant.StartEditing(row, col);
                    }
                }
            }
            catch (Exception exp)
            {
                Log.WriteExceptionLog(exp);
            }
        }
    }
}
