/*
 * Handles the shape-registration form's mouse, grid and button events, and saves a shape with its
 * image and remnant lengths. Dragging a symbol label inside the picture moves it, and its position
 * is later stored at 15 times its pixel value. The clear, previous and next buttons reset the
 * form, reload the remnant grid and refresh an open preview. Previous and next also move through
 * the sorted code list and load the neighbouring shape. SaveData reads every input control, the 15
 * coordinate rows and the remnant grid into one server update. GetFileName sets the extension that
 * the image copy and the saved image file name both use.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using C1.Win.C1FlexGrid;

using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
	/// <summary>
	/// PAM33KEIJ の概要の説明です。
	/// 形状の登録
	/// </summary>
	public partial class PAM33KEIJ : BaseForm
	{
		private void lblXY8_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // A hidden label is not an active coordinate, so a double-click on it is ignored; the
            // same visibility check guards labels 9 to 15.
            if (lblXY8.Visible)
            {
                // Passes this row's length and angle radio buttons, its label and its number 8 to
                // the shared option handler.
                SetKeiJOption(rdoLen8, rdoAngle8, lblXY8, 8);
            }
		}

        private void lblXY9_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lblXY9.Visible)
            {
                SetKeiJOption(rdoLen9, rdoAngle9, lblXY9, 9);
            }
        }

        private void lblXY10_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lblXY10.Visible)
            {
                SetKeiJOption(rdoLen10, rdoAngle10, lblXY10, 10);
            }
        }

        private void lblXY11_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lblXY11.Visible)
            {
                SetKeiJOption(rdoLen11, rdoAngle11, lblXY11, 11);
            }
        }

        private void lblXY12_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lblXY12.Visible)
            {
                SetKeiJOption(rdoLen12, rdoAngle12, lblXY12, 12);
            }
        }

        private void lblXY13_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lblXY13.Visible)
            {
                SetKeiJOption(rdoLen13, rdoAngle13, lblXY13, 13);
            }
        }

        private void lblXY14_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lblXY14.Visible)
            {
                SetKeiJOption(rdoLen14, rdoAngle14, lblXY14, 14);
            }
        }

        private void lblXY15_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lblXY15.Visible)
            {
                SetKeiJOption(rdoLen15, rdoAngle15, lblXY15, 15);
            }
        }

		//記号座標(01-15)の回転移動開始
		private void lblXY01_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// One handler serves all the coordinate labels, so the label is taken from sender.
			Label lbl = (Label)sender;
			if(lbl.Visible)
			{
				//ドラッグ開始位置を取る
				_nStartX = e.X;
				_nStartY = e.Y;
				//Trueのときだけ移動する
				_bBeginDrag = true;
			}
		}
		//記号座標(01-15)の回転移動終了
		private void lblXY01_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Only a visible label can have started a drag, so only it clears the flag.
            if(((Label)sender).Visible)
            {
                //Trueのときだけ移動する
                _bBeginDrag = false;
            }

            //プレビューが表示中のときは最新の状態に更新する
            if (_pKeiJPreview != null && !_pKeiJPreview.IsDisposed)
            {
                // The preview is refreshed on every mouse-up, even without a drag, so it shows the
                // label's final position.
                _pKeiJPreview.AM33DC = GetPreviewInfo();
            }
        }
		//記号位置座標(01-15)の回転移動
		private void lblXY01_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Label lbl = (Label)sender;
			//Trueのときだけ移動する
			if(lbl.Visible && _bBeginDrag)
			{
				//移動量を計算する
				int nOffsetX = (int)(e.X - _nStartX);
				int nOffsetY = (int)(e.Y - _nStartY);
				// For example, grabbing at (5,5) and moving to (12,3) moves the label 7 right and
				// 2 up.
				int nLeft = lbl.Left;
				int nTop = lbl.Top;
				//移動量を足す
				nLeft += nOffsetX;
				nTop += nOffsetY;

				//移動範囲チェック
				if(nLeft < 0)
				{
					nLeft = 0;
				}
				else if(nLeft > picImage.Width - lbl.Width - 4)
				{
					nLeft = picImage.Width - lbl.Width - 4;
				}
				if(nTop < 0)
				{
					nTop = 0;
				}
				else if(nTop > picImage.Height - lbl.Height - 4)
				{
					nTop = picImage.Height - lbl.Height - 4;
				}
				lbl.Left = nLeft;
				lbl.Top = nTop;
			}
		}
		//------記事----------------------------------------------------
		//一覧の記事を描く
		private void fgdRemnant_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			try
			{
				//行番号
				if(e.Row >= fgdRemnant.Rows.Fixed && e.Col == 0)
				{
					e.Text = (e.Row - 1).ToString();
				}
			}
			catch(Exception ex)
			{
				//例外は破棄
				ex = null;
			}
		}
		//------ボタン群----------------------------------------------------
		//クリア
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				ErrMsg = new ErrorMessage("CM00117");
				// The Yes/No prompt defaults to No (Button2), so pressing Enter does not clear the
				// form.
				if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2))
				{
					// DoInit resets the form and DisplayRemnant rebuilds the remnant grid with all
					// lengths set to zero.
					this.DoInit();
					DisplayRemnant();
                    //プレビューが表示中のときは最新の状態に更新する
                    if (_pKeiJPreview != null && !_pKeiJPreview.IsDisposed)
                    {
                        _pKeiJPreview.AM33DC = GetPreviewInfo();
                    }
				}
			}
			catch(Exception ex)
			{
				BaseForm.Log.WriteExceptionLog(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		//前
		private void btnPrev_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
                if(_lstKeijyouCD != null)
                {
                    // IndexOfKey returns -1 for a code not in the list; together with nCnt >= 1
                    // this means nothing happens on the first entry or on an unknown code.
                    int nCnt = _lstKeijyouCD.IndexOfKey(_am33DC.Code);
                    // For keys A, B, C with B shown, nCnt is 1 and A is loaded; with A shown
                    // nothing changes.
                    if(nCnt >=1 && nCnt < _lstKeijyouCD.Count)
                    {
                        // The index is found before the reset, so the neighbour is taken from the
                        // shape that was being shown, and the new code is set only after the
                        // reset.
                        this.DoInit();
					    DisplayRemnant();
					    _am33DC.Code = _lstKeijyouCD.Keys[nCnt - 1];
					    DisplayKeiJyouData();
                        //プレビューが表示中のときは最新の状態に更新する
                        if (_pKeiJPreview != null && !_pKeiJPreview.IsDisposed)
                        {
                            _pKeiJPreview.AM33DC = GetPreviewInfo();
                        }
                    }
                }
			}
			catch(Exception ex)
			{
				BaseForm.Log.WriteExceptionLog(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		//次
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
                if(_lstKeijyouCD != null)
                {
                    int nCnt = _lstKeijyouCD.IndexOfKey(_am33DC.Code);
                    // The upper bound Count - 1 stops at the last key: with keys A, B, C and C
                    // shown, nCnt is 2 and nothing changes.
                    if(nCnt >=0 && nCnt < _lstKeijyouCD.Count - 1)
                    {
                        this.DoInit();
					    DisplayRemnant();
                        _am33DC.Code = _lstKeijyouCD.Keys[nCnt + 1];
                        DisplayKeiJyouData();
                        //プレビューが表示中のときは最新の状態に更新する
                        if (_pKeiJPreview != null && !_pKeiJPreview.IsDisposed)
                        {
                            _pKeiJPreview.AM33DC = GetPreviewInfo();
                        }
                    }
                }
			}
			catch(Exception ex)
			{
				BaseForm.Log.WriteExceptionLog(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		//閉じる
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        //形状画像イメージを保存
        private bool SaveKeiJyouImage()
        {
            bool bRtn = false;
            try
            {
                // The image is copied only when it has been changed; otherwise the image step
                // counts as done and returns true.
                if (_bImageIsChanged)
                {
                    bRtn = FileCopyLocal();
                }
                else
                {
                    bRtn = true;
                }
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
            // Returns false when the copy fails or an exception is logged.
            return bRtn;
        }
        //端材取得長さ
        private void DisplayRemnant()
        {
            VELMEDOR.DINServerObject.AM32KEIMDC am32DC = new DINServerObject.AM32KEIMDC();
            // The list is requested with a newly created query object.
            DataSet ds = BaseForm.ServiceApi.GetAM32KEIMList(am32DC);
            // Two rows are added to the record count because the data starts at row index 2: with
            // 5 records the grid has 7 rows.
            fgdRemnant.Rows.Count = ds.Tables["AM32KEIM"].Rows.Count + 2;
            // i starts at 1 and is increased before each use, so the first record goes to row 2;
            // SaveData reads from row 2 for the same reason.
            int i = 1;
            foreach (DataRow dr in ds.Tables["AM32KEIM"].Rows)
            {
                i++;
                // ROWNO receives the grid row index, so the first record gets 2.
                fgdRemnant.SetData(i, "ROWNO", i);
                fgdRemnant.SetData(i, "KEICD", PFunc.ObjectToString(dr["AM32001"]));
                fgdRemnant.SetData(i, "KEI", PFunc.ObjectToString(dr["AM32002"]));
                // All three length columns start at zero; SaveData sends only lengths that are not
                // zero.
                fgdRemnant.SetData(i, "LENGTH1", 0);
                fgdRemnant.SetData(i, "LENGTH2", 0);
                fgdRemnant.SetData(i, "LENGTH3", 0);
            }
            ds = null;
        }
        /// <summary>
        /// ファイルのコピー
        /// </summary>
        /// <returns>処理結果</returns>
        private bool FileCopy(string strServer, string strImageDir, string strUserID, string strPassword)
        {
            bool bRtn = false;
            try
            {
                //画像ファイルの保存
                string strOldFileName = _strLocalFilePath;
                // The target is strServer\strImageDir\ followed by the code from the text box and
                // _strFileExtension, so GetFileName must have set the extension first.
                string strFilePath = string.Format("{0}\\{1}", strServer, strImageDir);
                string strNewFileName = string.Format("{0}\\{1}\\{2}{3}", strServer, strImageDir, txtKeiJyouCD.Text, _strFileExtension);
                if(!Directory.Exists(strFilePath))
                {
                    //ディレクトリが無いときは作成する
                    Directory.CreateDirectory(strFilePath);
                }
                // The final argument lets the copy overwrite an existing image of the same name.
                System.IO.File.Copy(strOldFileName, strNewFileName, true);
                bRtn = true;
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
            // Returns true only after the copy succeeds; any exception is logged and gives false.
            return bRtn;
        }

        /// <summary>
        /// ファイルのコピー
        /// </summary>
        /// <returns>処理結果</returns>
        private bool FileCopyLocal()
        {
            // The result starts as true and becomes false only when an exception is caught.
            bool bRtn = true;
            try
            {
                //画像ファイルの保存
                string strOldFileName = _strLocalFilePath;
                // The folder is Bmp\Shape beside the startup folder, not inside it: a program
                // started from X\bin writes to X\Bmp\Shape\<code><extension>.
                string strFilePath = string.Format(@"{0}\Bmp\Shape", new DirectoryInfo(Application.StartupPath).Parent.FullName);
                string strNewFileName = string.Format(@"{0}\Bmp\Shape\{1}{2}", new DirectoryInfo(Application.StartupPath).Parent.FullName, txtKeiJyouCD.Text, _strFileExtension);
                if (!Directory.Exists(strFilePath))
                {
                    //ディレクトリが無いときは作成する
                    Directory.CreateDirectory(strFilePath);
                }
                // When the chosen file already is the target, compared without case, the copy is
                // skipped because a file cannot be copied onto itself.
                if(strOldFileName.ToUpper() != strNewFileName.ToUpper())
                {
                    File.Copy(strOldFileName, strNewFileName, true);
                }
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
                bRtn = false;
            }
            return bRtn;
        }

        /// <summary>
		/// データの登録
		/// </summary>
		/// <returns>処理結果</returns>
		private bool SaveData()
		{
			bool bRtn = true;

			try
			{
                string strName = "";
                //マスターサーバークラス
                VELMEDOR.DINServerObject.AM33KEIJDC am33 = new VELMEDOR.DINServerObject.AM33KEIJDC();
                //新規フラグ
				am33.IsNew = _am33DC.IsNew;

                //項目
                //コード
                am33.Code = txtKeiJyouCD.Text;
                //記号
                am33.Mark = txtKeiJyouSign.Text;
                //形状名
                am33.Name = txtKeiJyouName.Text;
                //区分
                if (rbNomal.Checked)
                {
                    am33.Kind = 1;
                }
                else if (rbThreeD.Checked)
                {
                    am33.Kind = 2;
                }
                else if (rbBand.Checked)
                {
                    am33.Kind = 3;
                }
                else
                {
                    am33.Kind = 4;
                }
                //加工方法
                am33.ProcessMethod = PFunc.ObjectToString(_hsAM35009[cboKakouMethod.Text]).Trim();

                //品種（ハードコーディング　2009/02/18）
                //品種（レ）
                if (clbHinsyu.GetItemChecked(0))
                {
                    am33.HinsyuCD = "001";
                    if (clbHinsyu.GetItemChecked(1))
                    {
                        am33.AM33089 = "002";
                        if (clbHinsyu.GetItemChecked(2))
                        {
                            am33.AM33090 = "011";
                        }
                        else
                        {
                            am33.AM33090 = "000";
                        }
                    }
                    else
                    {
                        if (clbHinsyu.GetItemChecked(2))
                        {
                            am33.AM33089 = "011";
                            am33.AM33090 = "000";
                        }
                        else
                        {
                            am33.AM33089 = "000";
                            am33.AM33090 = "000";
                        }
                    }
                }
                else
                {
                    // For example, with only items 1 and 2 checked, HinsyuCD is "002", AM33089 is
                    // "011" and AM33090 is "000"; with nothing checked all three are "000".
                    if (clbHinsyu.GetItemChecked(1))
                    {
                        am33.HinsyuCD = "002";
                        if (clbHinsyu.GetItemChecked(2))
                        {
                            am33.AM33089 = "011";
                            am33.AM33090 = "000";
                        }
                        else
                        {
                            am33.AM33089 = "000";
                            am33.AM33090 = "000";
                        }
                    }
                    else
                    {
                        if (clbHinsyu.GetItemChecked(2))
                        {
                            am33.HinsyuCD = "011";
                            am33.AM33089 = "000";
                            am33.AM33090 = "000";
                        }
                        else
                        {
                            am33.HinsyuCD = "000";
                            am33.AM33089 = "000";
                            am33.AM33090 = "000";
                        }
                    }
                }

                //反り
                if (rbHanti2.Checked)
                {
                    am33.Hanti = 0;
                }
                else
                {
                    am33.Hanti = 1;
                }
                //帯鋼区分
                if (rbBand1.Checked)
                {
                    am33.BandKbn = 0;
                }
                else
                {
                    am33.BandKbn = 1;
                }
                //メッキ区分
                if (rbMakingu1.Checked)
                {
                    am33.AM33098 = 1;
                }
                else
                {
                    am33.AM33098 = 0;
                }

                //曲げ回数
                am33.BendTimes = PFunc.StringToInt(txtMageKaisu.Text, 0);
                //自動記号
                if (rbAuto.Checked)
                {
                    am33.AutoKbn = 1;
                }
                else
                { 
                    am33.AutoKbn = 2;
                }
                am33.KisnCalculation = txtCalculation.Text.Trim();
                // The stored file name is the code plus the extension, matching the name
                // FileCopyLocal writes.
                am33.ImageFile = string.Format("{0}{1}", txtKeiJyouCD.Text, _strFileExtension);
                if (chkRequired.Checked)
                {
                    am33.HisuNyuryoku = 1;
                }
                else
                {
                    am33.HisuNyuryoku = 0;
                }
                am33.AM33091 = txtGroupCD.Text.TrimEnd();
                
                //チェックがされている座標のみ登録
                am33.Coordinates = new DINServerObject.KEIJCoordinates[15];
                // Each of the 15 rows is read from controls named by row number, for example
                // rdoDo3, rdoLen3 and lblXY3 for row 3; if a named control is missing,
                // Find(...)[0] throws and SaveData returns false.
                for (int i = 0; i < 15; i++)
                {
                    strName = string.Format("rdoDo{0}", i + 1);
                    if (((RadioButton)pnlAll.Controls.Find(strName, true)[0]).Checked)
                    {
                        //使用区分
                        am33.Coordinates[i].UsingKbn = 1;
                        strName = string.Format("rdoLen{0}", i + 1);
                        // Length, angle and angle value are checked in that order and give 1, 2
                        // and 3.
                        if (((RadioButton)pnlAll.Controls.Find(strName, true)[0]).Checked)
                        {
                            //長さ
                            am33.Coordinates[i].LensAngleKbn = 1;
                        }
                        else
                        {
                            strName = string.Format("rdoAngle{0}", i + 1);
                            if (((RadioButton)pnlAll.Controls.Find(strName, true)[0]).Checked)
                            {
                                //角度
                                am33.Coordinates[i].LensAngleKbn = 2;
                            }
                            else
                            {
                                strName = string.Format("rdoAngleValue{0}", i + 1);
                                if (((RadioButton)pnlAll.Controls.Find(strName, true)[0]).Checked)
                                {
                                    //角度値
                                    am33.Coordinates[i].LensAngleKbn = 3;
                                }
                            }
                        }
                        strName = string.Format("chkRequired{0}", i + 1);
                        if (((CheckBox)pnlAll.Controls.Find(strName, true)[0]).Checked)
                        {
                            //入力必須
                            am33.Coordinates[i].Required = 1;
                        }
                        else
                        {
                            am33.Coordinates[i].Required = 0;
                        }
                        strName = string.Format("lblXY{0}", i+1);
                        Label lbl = (Label)picImage.Controls.Find(strName, true)[0];
                        //記号の座標（15倍する）
                        am33.Coordinates[i].CoordinatesX = lbl.Left * 15;
                        am33.Coordinates[i].CoordinatesY = lbl.Top * 15;
                    }
                    else
                    {
                        // An unused row is saved with zero coordinates, not required, and with
                        // LensAngleKbn 1.
                        am33.Coordinates[i].UsingKbn = 0;       //使用区分
                        am33.Coordinates[i].LensAngleKbn = 1;   //長さ角度区分
                        am33.Coordinates[i].CoordinatesX = 0;   //記号X座標
                        am33.Coordinates[i].CoordinatesY = 0;   //記号Y座標
                        am33.Coordinates[i].Required = 0;       //入力必須区分
                    }
                }

                //端材取得長さ（ハッシュテーブル作りなおす）
                ArrayList arrlstCM = new ArrayList();

                // Data rows start at index 2, as DisplayRemnant filled them.
                for (int i = 2; i < fgdRemnant.Rows.Count; i++)
                {
                    DINServerObject.AM34KYOCDC am34 = new DINServerObject.AM34KYOCDC();
                    //長さ１
                    if (PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH1")) != 0)
                    {
                        am34 = new DINServerObject.AM34KYOCDC();
                        // Every record is marked new; the whole list is sent again with the shape.
                        am34.IsNew = true;
                        am34.AM34001 = txtKeiJyouCD.Text;
                        am34.AM34002 = "001";
                        am34.AM34003 = PFunc.ObjectToString(fgdRemnant.GetData(i, "KEICD"));
                        am34.AM34004 = PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH1"));
                        arrlstCM.Add(am34);
                    }
                    if (PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH2")) != 0)
                    {
                        am34 = new DINServerObject.AM34KYOCDC();
                        am34.IsNew = true;
                        am34.AM34001 = txtKeiJyouCD.Text;
                        am34.AM34002 = "002";
                        am34.AM34003 = PFunc.ObjectToString(fgdRemnant.GetData(i, "KEICD"));
                        am34.AM34004 = PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH2"));
                        arrlstCM.Add(am34);
                    }
                    if (PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH3")) != 0)
                    {
                        am34 = new DINServerObject.AM34KYOCDC();
                        am34.IsNew = true;
                        am34.AM34001 = txtKeiJyouCD.Text;
                        am34.AM34002 = "011";
                        am34.AM34003 = PFunc.ObjectToString(fgdRemnant.GetData(i, "KEICD"));
                        am34.AM34004 = PFunc.ObjectToInt(fgdRemnant.GetData(i, "LENGTH3"));
                        arrlstCM.Add(am34);
                    }
                }

                //形状オプション
                am33.HsKeiJOption = this._hsKeiJOption;

                //形状コードと形状情報、処理フラグ、端材取得長さをサービスに渡す
                bRtn = BaseForm.ServiceApi.UpdateKeiJyouInfo(am33, arrlstCM);
			}
			catch(Exception ex)
			{
				bRtn = false;
				BaseForm.Log.WriteExceptionLog(ex);
			}
			return bRtn;
		}

        /// <summary>
        /// ファイル名の取得
        /// </summary>
        private string GetFileName(string strPathName)
        {
            string strRtn = "";
            try
            {
                //ファイルチェック
                var fi = new FileInfo(strPathName);
                // As a side effect this sets _strFileExtension, with its leading dot (for example
                // ".bmp"), which the image copy and SaveData use later.
                _strFileExtension = fi.Extension;
                strRtn = fi.Name;
            }
            catch (Exception ex)
            {
                BaseForm.Log.WriteExceptionLog(ex);
            }
            // Returns the file name with its extension, or an empty string when FileInfo rejects
            // the path.
            return strRtn;
        }
    }
}
