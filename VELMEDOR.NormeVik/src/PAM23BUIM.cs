/*
 * Edits one master record of code, name and short name described by AM23DC. On load, DoActionF11
 * runs; for an existing record the fields are then filled from the service and the code box is
 * locked. The execute button validates, copies the text boxes into a new AM23BUIMDC and passes it
 * to ServiceApi.UpdateMasterTable. On success it sets _isUpdate and closes, and FormClosing turns
 * that flag into DialogResult.OK for the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
	public partial class PAM23BUIM : VELMEDOR.NormeVik.BaseForm
	{
		private AM23BUIMDC _am23DC;
		/// <summary>
		/// Set after a successful save or when the record to edit is not found; FormClosing reads
		/// it.
		/// </summary>
		private bool _isUpdate;

		/// <summary>
		/// Must be assigned before the form loads, since Load, InputChk and btnDo_Click read IsNew
		/// from it without a null check.
		/// </summary>
		public AM23BUIMDC AM23DC
		{
			get { return _am23DC; }
			set { _am23DC = value; }
		}

		public PAM23BUIM()
		{
			InitializeComponent();
		}

		#region イベントハンドラ

		private void PAM23BUIM_Load(object sender, EventArgs e)
		{
			try
			{
				// Runs before SetMasterDetailData, so the loaded values are written after it.
				DoActionF11();
				if (!AM23DC.IsNew)
				{
					SetMasterDetailData();

					#region　主キー項目
					// The code is the key of an existing record, so it stays fixed; InputChk
					// requires it only for new records.
					txtBuiCD.Enabled = false;
					#endregion
				}
			}
			catch (Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
		}

		private void PAM23BUIM_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_isUpdate)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		private void btnDo_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				if (InputChk())
				{
					// AM23DC itself is left unchanged; only its IsNew flag is copied into the
					// object sent for saving.
					AM23BUIMDC am23DC = new AM23BUIMDC()
					{
						IsNew = AM23DC.IsNew,
						Code = txtBuiCD.Text,
						Name = txtBuiName.Text,
						ShortName = txtRyakuName.Text
					};
					if (ServiceApi.UpdateMasterTable(am23DC))
					{
						if (AM23DC.IsNew)
						{
							SetMessage("CM00602", MSG_CAPTION, null, "cmbKind", "Information");
						}
						else
						{
							SetMessage("CM00604", MSG_CAPTION, null, "txtBuiName", "Information");
						}
						// Set before Close so FormClosing reports OK.
						_isUpdate = true;
						this.Close();
					}
					else
					{
						if (AM23DC.IsNew)
						{
							SetMessage("CM00603", MSG_CAPTION, null, "cmbKind", "Error");
						}
						else
						{
							SetMessage("CM00605", MSG_CAPTION, null, "txtBuiName", "Error");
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
				Cursor = Cursors.Default;
			}
		}

		private void btnCls_Click(object sender, EventArgs e)
		{
			ErrMsg = new ErrorMessage("CM00117");
			if (DialogResult.Yes == MessageBox.Show(
					ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
			{
				DoActionF11();
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void txtBuiName_ImeCompositedHira(object sender, ImeCompositionEventArgs e)
		{
			// Appends each hiragana composition from the name box to the short name, so composing
			// "ぶい" adds "ぶい"; a "?" result adds nothing.
			txtRyakuName.Text += e.InputString == "?" ? string.Empty : e.InputString;
		}
		#endregion

		private void SetMasterDetailData()
		{
			DataSet ds = ServiceApi.GetAM23BUIMList(AM23DC);

			// Only the first row of the AM23BUIM table is used.
			if (ds != null && ds.Tables.Count > 0 && ds.Tables["AM23BUIM"].Rows.Count > 0)
			{
				DataRow dr = ds.Tables["AM23BUIM"].Rows[0];
				txtBuiCD.Text = PFunc.ObjectToString(dr["AM23002"]).TrimEnd();
				txtBuiName.Text = PFunc.ObjectToString(dr["AM23003"]).TrimEnd();
				txtRyakuName.Text = PFunc.ObjectToString(dr["AM23004"]).TrimEnd();
			}
			else
			{
				// When the record is not found, a message is shown and the form still closes with
				// _isUpdate set.
				SetMessage("CM00612", MSG_CAPTION, null, null, "Information");
				_isUpdate = true;
				this.Close();
			}
		}

		/// <summary>
		/// 画面の入力チェックを行います。
		/// </summary>
		private bool InputChk()
		{
			if (AM23DC.IsNew && PFunc.IsEmpty(txtBuiCD.Text))
			{
				string[] args = { "部位コード" };
				// SetMessage returns false, so this shows CM00601 with the label text substituted
				// and fails the check.
				return SetMessage("CM00601", MSG_CAPTION, args, "txtBuiCD", "Information");
			}

			// Runs only after the code check passes.
			if (!CheckUnicode(this))
			{
				return false;
			}
			return true;
		}

		#region メッセージ制御

		/// <summary>
		/// メッセージ表示を行います。
		/// </summary>
		/// <param name="msgId">メッセージコード</param>
		/// <param name="caption">メッセージキャプション</param>
		/// <param name="msgIndex">%置換文字</param>
		/// <param name="controlName">フォーカスを当てるコントロール名</param>
		/// <param name="msgType">メッセージタイプ</param>
		private bool SetMessage(string msgId, string caption, string[] msgIndex, string controlName, string msgType)
		{
			try
			{
				if (msgIndex == null)
				{
					ErrMsg = new ErrorMessage(msgId);
				}
				else
				{
					ErrMsg = new ErrorMessage(msgId, msgIndex);
				}

				// "Error" shows the hand icon; any other type shows the information icon.
				switch (msgType)
				{
					case "Error":
						MessageBox.Show(ErrMsg.ErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
					case "Information":
						MessageBox.Show(ErrMsg.ErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;
					default:
						MessageBox.Show(ErrMsg.ErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;
				}

				if (controlName != null)
				{
					// Searches nested controls too; the first match gets focus and, for the two
					// Plus types, its text is selected.
					System.Windows.Forms.Control[] ctrl = Controls.Find(controlName, true);
					if (ctrl != null && ctrl.Length > 0)
					{
						System.Windows.Forms.Control _objCtl = ctrl[0];
						_objCtl.Focus();
						if (_objCtl is TextBoxPlus)
						{
							((TextBoxPlus)_objCtl).SelectAll();
						}
						else if (_objCtl is ComboBoxPlus)
						{
							((ComboBoxPlus)_objCtl).SelectAll();
						}

					}
				}

			}
			catch (Exception ex)
			{
				Log.WriteExceptionLog(ex);
			}
			// Always false, so callers can return it directly as a failed check.
			return false;
		}
		#endregion
	}
}
