/*
 * Collects one batch value for the rows a caller passes in: a hant number, a comment code with
 * text, or a marking comment code with text. The caller supplies InputArrayList of DetailRow
 * objects, the shape master HtKeijyouMst and the comment master HtBikouMst. After an OK result the
 * caller can read SelectKind, Checkflag and the matching Hant, CommentCD/Comment or
 * CommentCD2/Comment2 properties. The radio buttons drive SetReadOnly, which unlocks only the
 * chosen kind's boxes. Codes are checked against the comment master on Validating, the Decimal key
 * or F2 opens the PComment picker, and btnOK_Click asks for confirmation before setting the dialog
 * result.
 */
using System;
using System.Collections;

using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik {
	public class PBatchInput : BaseForm {
		#region 変数
		/// <summary>
		/// Shape master keyed by KeijyouCD, each value a DataRow whose AM33007 column btnOK_Click
		/// reads as an int; when null, the hant check finds no shapes and never blocks.
		/// </summary>
		private Hashtable _htKeijyouMst;
		/// <summary>
		/// btnOK_Click casts every element to DetailRow, so a null list or another element type
		/// throws inside its try block; the error is only logged and the dialog stays open.
		/// </summary>
		private ArrayList _inputArrayList;
		/// <summary>
		/// 1 for hant, 2 for comment, 3 for marking comment, assigned only in btnOK_Click.
		/// </summary>
		private int _nSelect;
		/// <summary>
		/// True when at least one row with a non-empty KeijyouCD is checked, telling the caller to
		/// apply the input to checked rows only.
		/// </summary>
		private bool _bflag;
		/// <summary>
		/// Last code accepted by txtCommentCD_Validating, padded to three digits; btnOK_Click
		/// overwrites it with the unpadded box text and SetReadOnly clears it.
		/// </summary>
		private string _strCommentCD = "";
        private string _strCommentCD2 = "";
        private string _strComment = "";
        private string _strComment2 = "";
		private string _strHant = "";
		#endregion

		#region プロパティ
		/// <summary>
		/// Declared with new, so it hides a BaseForm member of the same name and is reached only
		/// through a PBatchInput-typed reference; the same holds for the five properties below.
		/// </summary>
		new public bool Checkflag {
			get { return _bflag; }
			set { _bflag = value; }
		}
        new public string Hant {
            get { return _strHant; }
            set { _strHant = value; }
        }
        new public string Comment2 {
		    get { return _strComment2; }
		    set { _strComment2 = value; }
		}
        new public string Comment {
            get { return _strComment; }
            set { _strComment = value; }
        }
        new public string CommentCD {
            get { return _strCommentCD; }
            set { _strCommentCD = value; }
        }
        new public string CommentCD2
        {
            get { return _strCommentCD2; }
            set { _strCommentCD2 = value; }
        }
        public Hashtable HtBikouMst {
            get { return _htBikouMst; }
            set { _htBikouMst = value; }
        }
        public Hashtable HtKeijyouMst {
			get { return _htKeijyouMst; }
			set { _htKeijyouMst = value; }
		}
		public ArrayList InputArrayList {
			get { return _inputArrayList; }
			set { _inputArrayList = value; }
		}
		public int SelectKind {
			get { return _nSelect; }
			set { _nSelect = value; }
		}
		#endregion

		#region コンストラクタ
		public PBatchInput() {
			InitializeComponent();
		}
		#endregion

        #region イベント処理
        private void PBatchInput_Load(object sender, System.EventArgs e) {
			SetReadOnly();
		}
		// 備考コード入力時
		private void txtCommentCD_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// Looks up "3-" plus the code padded to three digits; an unknown code cancels the
			// event so focus stays in the box, and a known one fills txtComment from AM13003 with
			// trailing spaces removed.
			try {
				if (_htBikouMst != null) {
					// An empty box is accepted and the remembered code is kept.
					if (PFunc.IsEmpty(txtCommentCD.Text)) {
						return;
					}
					// Padding both sides makes "7" and "007" equal, so a code already accepted is
					// not looked up again and edited comment text is kept.
					if (_strCommentCD.PadLeft(3,'0') == txtCommentCD.Text.PadLeft(3,'0')) {
						return;
					}
					string tmpCommentCD = txtCommentCD.Text.PadLeft(3, '0');
                    object obj = _htBikouMst["3-" + tmpCommentCD];
					if (obj == null) {
						//登録されてない場合はエラー
						if (!PFunc.IsEmpty(tmpCommentCD)) { 
							e.Cancel = true;
						}
					} else {
						DataRow dr = (DataRow)obj;
						// マスターに登録されている場合は備考を表示する
						txtComment.Text = (PFunc.ObjectToString(dr["AM13003"]).TrimEnd());
						_strCommentCD = tmpCommentCD;
					}
				}
			}
			catch(Exception ex) {
				Log.WriteExceptionLog(ex);
			}
		}
        // マーキング備考コード入力時
        private void txtCommentCD2_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Same lookup for the marking code, with key prefix "4-" and filling txtComment2.
            try {
                if (_htBikouMst != null) {
                    if (PFunc.IsEmpty(txtCommentCD2.Text)) {
                        // Unlike the comment-code handler, clearing this box forgets the
                        // remembered code, so typing it again triggers a fresh lookup.
                        _strCommentCD2 = "";
                        return;
                    }
                    if (_strCommentCD2.PadLeft(3, '0') == txtCommentCD2.Text.PadLeft(3, '0')) {
                        return;
                    }
                    string tmpCommentCD = txtCommentCD2.Text.PadLeft(3, '0');
                    object obj = _htBikouMst["4-" + tmpCommentCD];
                    if (obj == null) {
                        //登録されてない場合はエラー
                        if (!PFunc.IsEmpty(tmpCommentCD)) {
                            e.Cancel = true;
                        }
                    } else {
                        DataRow dr = (DataRow)obj;
                        // マスターに登録されている場合は備考を表示する
                        txtComment2.Text = (PFunc.ObjectToString(dr["AM13003"]).TrimEnd());
                        _strCommentCD2 = tmpCommentCD;
                    }
                }
            } catch (Exception ex) {
                Log.WriteExceptionLog(ex);
            }
        }
        private void rdoComment2_CheckedChanged(object sender, System.EventArgs e) {
			SetReadOnly();
		}
		private void rdoComment_CheckedChanged(object sender, System.EventArgs e) {
			SetReadOnly();
		}
		private void rdoHant_CheckedChanged(object sender, System.EventArgs e) {
			SetReadOnly();
		}
		/// <summary>
		/// Stores the chosen kind and values first, then asks for confirmation; only Yes sets
		/// DialogResult to OK and closes the dialog, and No returns focus to the first box of the
		/// chosen kind.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e) {
			Cursor = Cursors.WaitCursor;

			try {
				string str = "";
				if (rdoHant.Checked) {
					str = "ハンチ";
					_nSelect = 1;
					_strHant = txtHant.Text;
				}
				else if (rdoComment.Checked) {
					str = "備考";
					_nSelect = 2;
					_strCommentCD = txtCommentCD.Text;
					_strComment = txtComment.Text;
				}
                else if (rdoComment2.Checked)
                {
                    str = "マーキング備考";
                    _nSelect = 3;
                    _strCommentCD2 = txtCommentCD2.Text;
                    _strComment2 = txtComment2.Text;
                }
                int nInputLength = _inputArrayList.Count;
				//部材が最低1つチェックされているか
				//チェックされていない時は全て
				//チェックされている時は、チェックされた部材のみ
				bool flag = false;
				// Rows without a shape code never count, even when checked.
				for (int k = 0; k < nInputLength; k++) {
					DetailRow drow = (DetailRow)_inputArrayList[k];
					if (!PFunc.IsEmpty(drow.KeijyouCD) && drow.Check) {
						flag = true;
					}
				}
				_bflag = flag;
				// Input counts as empty when the hant box is blank or, for either comment kind,
				// both code and text are blank; the user may still confirm, with No as the default
				// button.
				if ((rdoHant.Checked && PFunc.IsEmpty(txtHant.Text)) || (rdoComment.Checked && PFunc.IsEmpty(txtCommentCD.Text) && PFunc.IsEmpty(txtComment.Text)) || (rdoComment2.Checked && PFunc.IsEmpty(txtCommentCD2.Text) && PFunc.IsEmpty(txtComment2.Text))) {
					ErrMsg = new ErrorMessage("CM00202", new String[] { str });
					//メッセージ表示(Yes or No? Yes)
					if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2)) {
						DialogResult = System.Windows.Forms.DialogResult.OK;
					}
					else {
						//入力フォームフォーカス移動
						if (rdoHant.Checked) {
							txtHant.SelectAll();
							txtHant.Focus();
						}
						else if (rdoComment.Checked) {
							txtCommentCD.SelectAll();
							txtCommentCD.Focus();
						}
						else {
                            txtCommentCD2.SelectAll();
                            txtCommentCD2.Focus();
						}
						//フォーカス移動のみ
						return;
					}
				}
				else {
					// ハンチの場合は、複数の形鋼を詳細でチェックしている場合に一括入力を行うとエラー
					// ハンチの場合のみの処理
					if (rdoHant.Checked) {
						// Collects distinct shape codes whose AM33007 value is nonzero, from
						// checked rows when any are checked, otherwise from all rows. Example: A
						// checked with 5, B checked with 0, C unchecked with 3 give only A, so it
						// passes; with nothing checked, A and C give two codes and message CM00203
						// refuses the input.
						Hashtable tmpKeijyouHashTable = new Hashtable();
						for (int j = 0; j < nInputLength; j++) {
							string strKeijyouCD = "";
							DetailRow drow = (DetailRow)_inputArrayList[j];
							if (!PFunc.IsEmpty(drow.KeijyouCD) && _htKeijyouMst != null) {
								object obj = _htKeijyouMst[drow.KeijyouCD];
								if (obj != null) {
									DataRow dr = (DataRow)obj;
									int val = PFunc.ObjectToInt(dr["AM33007"]);
									if (flag) {
										if (drow.Check) {
											strKeijyouCD = drow.KeijyouCD;
											if (!tmpKeijyouHashTable.Contains(strKeijyouCD) && val != 0) {
												tmpKeijyouHashTable.Add(strKeijyouCD, 1);
											}
										}
									} else {
										strKeijyouCD = drow.KeijyouCD;
										if (!tmpKeijyouHashTable.Contains(strKeijyouCD) && val != 0) {
											tmpKeijyouHashTable.Add(strKeijyouCD, 1);
										}
									}
								}
							}
						}
						if (tmpKeijyouHashTable.Count > 1) {
							ErrMsg = new VELMEDOR.NCFrameWork.ErrorMessage("CM00203");
							MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
							txtHant.SelectAll();
							txtHant.Focus();
							return;
						}
					}
					//メッセージ表示(Yes or No? Yes)
					ErrMsg = new ErrorMessage("CM00146", new String[] { str });
					if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2)) {
						DialogResult = System.Windows.Forms.DialogResult.OK;
					}
					else {
						//入力フォームフォーカス移動
						if (rdoHant.Checked) {
							txtHant.SelectAll();
							txtHant.Focus();
						}
						else if (rdoComment.Checked) {
							txtCommentCD.SelectAll();
							txtCommentCD.Focus();
						}
						else
						{
							txtCommentCD2.SelectAll();
							txtCommentCD2.Focus();
						}
						//フォーカス移動のみ
						return;
					}
				}
			}
			catch(Exception ex){
				// Exceptions are logged and swallowed, leaving the dialog open; the finally block
				// restores the cursor on every path, including the early returns.
				Log.WriteExceptionLog(ex);
			}
			finally {
				Cursor = Cursors.Default;
			}
		}
		private void btnClose_Click(object sender, System.EventArgs e) {
			Close();
		}
		#endregion

		#region メソッド
		//入力コントロールのロック設定
		private void SetReadOnly() {
			// Runs at load and from all three CheckedChanged handlers; it reads only the current
			// Checked states, so repeated calls during one switch give the same result.
			txtCommentCD2.ReadOnly = !rdoComment2.Checked;
			txtComment2.ReadOnly = !rdoComment2.Checked;
            txtHant.ReadOnly = !rdoHant.Checked;
			txtCommentCD.ReadOnly = !rdoComment.Checked;
			txtComment.ReadOnly = !rdoComment.Checked;
			txtCommentCD2.TabStop = rdoComment2.Checked;
			txtComment2.TabStop = rdoComment2.Checked;
			txtHant.TabStop = rdoHant.Checked;
			txtCommentCD.TabStop = rdoComment.Checked;
			txtComment.TabStop = rdoComment.Checked;
			// With CausesValidation on for every box, moving focus between them raises Validating
			// on the box being left.
			txtCommentCD2.CausesValidation = true;
			txtComment2.CausesValidation = true;
			txtHant.CausesValidation = true;
			txtCommentCD.CausesValidation = true;
			txtComment.CausesValidation = true;

			// Switching to hant empties both comment kinds and forgets both remembered codes, so a
			// code entered afterwards is looked up again.
			if (rdoHant.Checked) { 
				txtCommentCD2.Text = "";
				txtComment2.Text = "";
				txtCommentCD.Text = "";
				txtComment.Text = "";
				_strCommentCD = "";
				_strCommentCD2 = "";
				txtHant.Focus();
			}
			else if (rdoComment.Checked) {
				txtCommentCD2.Text = "";
				txtComment2.Text = "";
				txtHant.Text = "";
				_strCommentCD2 = "";
				txtCommentCD.Focus();
			}
			else if (rdoComment2.Checked) {
				txtHant.Text = "";
				txtCommentCD.Text = "";
				txtComment.Text = "";
				_strCommentCD = "";
				txtCommentCD2.Focus();
			}
		}
		#endregion

		#region イベント処理(共通)
		//各コントロールでのキー押下処理
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// The Decimal key is always consumed, so it never reaches any box; on an editable
			// comment or marking box it opens PComment with 3 or 4, the numbers used as comment
			// master key prefixes, and on OK fills code and text.
			KeyEventArgs e = new KeyEventArgs(keyData);

			if (e.KeyCode == Keys.Decimal) {
				if (ActiveControl is TextBoxPlus) {
					TextBoxPlus txt = (TextBoxPlus)ActiveControl;
					if (txt.ReadOnly) {
						return true;
					}
					if (txt.Name == "txtCommentCD" || txt.Name == "txtCommentCD2" || txt.Name == "txtComment" || txt.Name == "txtComment2") {
						int sw = 0;
						if (txt.Name == "txtCommentCD" || txt.Name == "txtComment") {
							sw = 3;
						}	
						else {
							sw = 4;
						}
						using (PComment frmComment = new PComment(sw)) {
							//入力フォームの表示 Return:OKボタン
							if (DialogResult.OK == frmComment.ShowDialog(this)) {
								if (sw == 3) {
									txtCommentCD.Text = frmComment.CommentCD;
									txtComment.Text = frmComment.Comment;
								}
								else {
									txtCommentCD2.Text = frmComment.CommentCD;
									txtComment2.Text = frmComment.Comment;
								}
								//フォーカス移動
								this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
							}
							frmComment.Dispose();
						}
					}
				}
				return true;
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}
		//各コントロールでのキー押下処理(フォーム内のみ)
		protected override void DoActionF2() {
			// Same picker flow as the Decimal key, but focus always moves forward afterwards.
			if (ActiveControl is TextBoxPlus) {
				TextBoxPlus txt = (TextBoxPlus)ActiveControl;
				if (txt.ReadOnly) {
					return;
				}
				if (txt.Name == "txtCommentCD" || txt.Name == "txtCommentCD2" || txt.Name == "txtComment" || txt.Name == "txtComment2") {
					int sw = 0;
					if (txt.Name == "txtCommentCD" || txt.Name == "txtComment") {
						sw = 3;
					}	
					else {
						sw = 4;
					}
					using (PComment frmComment = new PComment(sw)) {
						//入力フォームの表示 Return:OKボタン
						if (DialogResult.OK == frmComment.ShowDialog(this)) {
							if (sw == 3) {
								txtCommentCD.Text = frmComment.CommentCD;
								txtComment.Text = frmComment.Comment;
							}
							else {
								txtCommentCD2.Text = frmComment.CommentCD;
								txtComment2.Text = frmComment.Comment;
							}
							//フォーカス移動
							this.SelectNextControl(this.ActiveControl, true, true, true, true);
						}
						frmComment.Dispose();
					}
				}
			}
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.RadioButton rdoHant;
		private System.Windows.Forms.RadioButton rdoComment;
		private System.Windows.Forms.RadioButton rdoComment2;
		private VELMEDOR.NormeVik.TextBoxPlus txtComment2;
		private VELMEDOR.NormeVik.TextBoxPlus txtCommentCD2;
		private VELMEDOR.NormeVik.TextBoxPlus txtHant;
		private VELMEDOR.NormeVik.TextBoxPlus txtCommentCD;
		private VELMEDOR.NormeVik.TextBoxPlus txtComment;
		private System.Windows.Forms.Panel pnlOption;
        /// <summary>
        /// Keyed by "3-" or "4-" plus a three-digit code, each value a DataRow with text in
        /// AM13003. It starts empty, so every code is rejected until the caller assigns a table; if
        /// set to null, codes pass without lookup.
        /// </summary>
        private Hashtable _htBikouMst = new Hashtable();

		//デザイナ対応メソッド
		private void InitializeComponent() {
			btnOK = new Button();
			btnClose = new Button();
			rdoHant = new RadioButton();
			rdoComment = new RadioButton();
			rdoComment2 = new RadioButton();
			txtCommentCD = new TextBoxPlus();
			txtComment = new TextBoxPlus();
			txtHant = new TextBoxPlus();
			txtCommentCD2 = new TextBoxPlus();
			txtComment2 = new TextBoxPlus();
			pnlOption = new Panel();
			pnlOption.SuspendLayout();
			SuspendLayout();
			// 
			// btnOK
			// 
			btnOK.Location = new System.Drawing.Point(216, 106);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 90;
			btnOK.Text = "確定(&O)";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new System.EventHandler(btnOK_Click);
			// 
			// btnClose
			// 
			btnClose.CausesValidation = false;
			btnClose.Location = new System.Drawing.Point(297, 106);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(75, 23);
			btnClose.TabIndex = 100;
			btnClose.Text = "閉じる(&C)";
			btnClose.UseVisualStyleBackColor = true;
			btnClose.Click += new System.EventHandler(btnClose_Click);
			// 
			// rdoHant
			// 
			rdoHant.AutoSize = true;
			rdoHant.Checked = true;
			rdoHant.Location = new System.Drawing.Point(3, 5);
			rdoHant.Name = "rdoHant";
			rdoHant.Size = new System.Drawing.Size(59, 16);
			rdoHant.TabIndex = 10;
			rdoHant.TabStop = true;
			rdoHant.Text = "ハンチ";
			rdoHant.UseVisualStyleBackColor = true;
            rdoHant.CheckedChanged += new System.EventHandler(rdoHant_CheckedChanged);
			// 
			// rdoComment
			// 
			rdoComment.AutoSize = true;
			rdoComment.Location = new System.Drawing.Point(3, 30);
			rdoComment.Name = "rdoComment";
			rdoComment.Size = new System.Drawing.Size(47, 16);
			rdoComment.TabIndex = 30;
			rdoComment.Text = "備考";
			rdoComment.UseVisualStyleBackColor = true;
            rdoComment.CheckedChanged += new System.EventHandler(rdoComment_CheckedChanged);
			// 
			// rdoComment2
			// 
			rdoComment2.AutoSize = true;
			rdoComment2.Location = new System.Drawing.Point(3, 55);
			rdoComment2.Name = "rdoComment2";
			rdoComment2.Size = new System.Drawing.Size(83, 16);
			rdoComment2.TabIndex = 60;
			rdoComment2.Text = "マーキング";
			rdoComment2.UseVisualStyleBackColor = true;
            rdoComment2.CheckedChanged += new System.EventHandler(rdoComment2_CheckedChanged);
			// 
			// txtCommentCD
			// 
			txtCommentCD.CausesValidation = false;
			txtCommentCD.FillZero = true;
			txtCommentCD.ImeMode = ImeMode.Disable;
			txtCommentCD.InputType = TextBoxPlus.E_InputType.Integer;
			txtCommentCD.Location = new System.Drawing.Point(106, 41);
			txtCommentCD.MaxLength = 3;
			txtCommentCD.MaxValue = 999L;
			txtCommentCD.MinValue = 0L;
			txtCommentCD.Name = "txtCommentCD";
			txtCommentCD.ReadOnly = true;
			txtCommentCD.Size = new System.Drawing.Size(30, 19);
			txtCommentCD.TabIndex = 40;
            txtCommentCD.Validating += new CancelEventHandler(txtCommentCD_Validating);
            // 
			// txtComment
			// 
			txtComment.CausesValidation = false;
			txtComment.ImeMode = ImeMode.Hiragana;
			txtComment.Location = new System.Drawing.Point(142, 41);
			txtComment.MaxLength = 36;
			txtComment.MaxValue = 999999999L;
			txtComment.MinValue = 0L;
			txtComment.Name = "txtComment";
			txtComment.ReadOnly = true;
			txtComment.Size = new System.Drawing.Size(224, 19);
			txtComment.TabIndex = 50;
			// 
			// txtHant
			// 
			txtHant.FillZero = true;
			txtHant.ImeMode = ImeMode.Disable;
			txtHant.InputType = TextBoxPlus.E_InputType.Integer;
			txtHant.Location = new System.Drawing.Point(106, 16);
			txtHant.MaxLength = 2;
			txtHant.MaxValue = 99L;
			txtHant.MinValue = 0L;
			txtHant.Name = "txtHant";
			txtHant.Size = new System.Drawing.Size(30, 19);
			txtHant.TabIndex = 20;
			txtHant.TextAlign = HorizontalAlignment.Right;
			// 
			// txtCommentCD2
			// 
			txtCommentCD2.CausesValidation = false;
			txtCommentCD2.FillZero = true;
			txtCommentCD2.ImeMode = ImeMode.Disable;
			txtCommentCD2.InputType = TextBoxPlus.E_InputType.Integer;
			txtCommentCD2.Location = new System.Drawing.Point(106, 66);
			txtCommentCD2.MaxLength = 3;
			txtCommentCD2.MaxValue = 999L;
			txtCommentCD2.MinValue = 0L;
			txtCommentCD2.Name = "txtCommentCD2";
			txtCommentCD2.ReadOnly = true;
			txtCommentCD2.Size = new System.Drawing.Size(30, 19);
			txtCommentCD2.TabIndex = 70;
            txtCommentCD2.Validating += new CancelEventHandler(txtCommentCD2_Validating);
			// 
			// txtComment2
			// 
			txtComment2.CausesValidation = false;
			txtComment2.ImeMode = ImeMode.Hiragana;
			txtComment2.Location = new System.Drawing.Point(142, 66);
			txtComment2.MaxLength = 36;
			txtComment2.MaxValue = 999999999L;
			txtComment2.MinValue = 0L;
			txtComment2.Name = "txtComment2";
			txtComment2.ReadOnly = true;
			txtComment2.Size = new System.Drawing.Size(224, 19);
			txtComment2.TabIndex = 80;
			// 
			// pnlOption
			// 
			pnlOption.Controls.Add(rdoComment2);
			pnlOption.Controls.Add(rdoHant);
			pnlOption.Controls.Add(rdoComment);
			pnlOption.Location = new System.Drawing.Point(12, 12);
			pnlOption.Name = "pnlOption";
			pnlOption.Size = new System.Drawing.Size(89, 84);
			pnlOption.TabIndex = 10;
			// 
			// PBatchInput
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(384, 141);
			Controls.Add(pnlOption);
			Controls.Add(txtCommentCD);
			Controls.Add(txtComment);
			Controls.Add(txtHant);
			Controls.Add(txtCommentCD2);
			Controls.Add(txtComment2);
			Controls.Add(btnClose);
			Controls.Add(btnOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "PBatchInput";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "一括入力";
			Load += new EventHandler(PBatchInput_Load);
			pnlOption.ResumeLayout(false);
			pnlOption.PerformLayout();
			ResumeLayout(false);
			PerformLayout();

		}
		//リソースの破棄
		protected override void Dispose(bool disposing)
		{
                    if (disposing) {
                        if (components != null) {
                            components.Dispose();
                        }
                    }
                    base.Dispose(disposing);
		}
		#endregion
	}
}
