/*
 * Runs a modal dialog that adds or edits one maker record made of a code and a name. AM04DC must
 * be assigned by the caller before the form loads, because Load reads its IsNew flag and, for an
 * existing record, uses it to fetch the stored row through ServiceApi. The execute button
 * validates the input, copies both text boxes into a new container and sends it to
 * ServiceApi.UpdateMasterTable. Saving successfully, or finding the record missing on load, sets
 * _isUpdate. FormClosing turns _isUpdate into DialogResult.OK for the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;

using VELMEDOR.NCFrameWork;
using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// メーカーマスタ画面処理実装クラス
    /// </summary>
    public partial class PAM04MAKR : BaseForm
    {
        /// <summary>
        /// メーカー登録データコンテナ
        /// </summary>
        private AM04MAKRDC _am04DC;

        /// <summary>
        /// 登録・更新の有無を判断
        /// </summary>
        private bool _isUpdate;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PAM04MAKR()
        {
            // Only builds the controls and wires the event handlers; AM04DC is still unset at this
            // point.
            InitializeComponent();
        }

        #region 共通項目

        /// <summary>
        /// メーカーデータコンテナプロパティ
        /// </summary>
        public AM04MAKRDC AM04DC
        {
            get { return _am04DC; }
            set { _am04DC = value; }
        }

        #endregion

        #region 初期化処理・終了処理

        /// <summary>
        /// 画面起動イベント
        /// </summary>
        /// <param name="sender">イベントの発生オブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void PAM13BIKO_Load(object sender, EventArgs e)
        {
            // The clear runs before SetMasterDetailData, so values loaded for an existing record
            // are not overwritten by the clear.
            try
            {
                //画面クリア
                this.DoActionF11();

                //登録対象キー情報データセット
                if (!AM04DC.IsNew)
                {
                    // In edit mode the code box is disabled and only the name can be changed;
                    // InputChk skips its empty-code check in this mode for the same reason.
                    this.SetMasterDetailData();
                    //メーカーコードは変更不可
                    txtAM04001.Enabled = false;
                }
            }
            catch (Exception Exp)
            {
                // An exception while loading is logged and the dialog is closed, so it does not
                // open with the screen left cleared.
                Log.WriteExceptionLog(Exp);
                this.Close();
            }
        }

        /// <summary>
        /// 画面FormClosingイベント
        /// </summary>
        /// <param name="sender">イベントの発生オブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void PAM13BIKO_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path comes through here: the close button, the title bar, a successful
            // save or a missing record. DialogResult is forced to OK only when _isUpdate is true.
            if (_isUpdate)
            {
                DialogResult = DialogResult.OK;
            }
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// 実行ボタンクリック
        /// </summary>
        /// <param name="sender">イベントの発生オブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void btnDo_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the try block, so the finally block restores it even
            // when validation or the service call throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //入力チェック
                if (this.InputChk())
                {
                    // A fresh container carries the request, so the caller's AM04DC is not
                    // modified. Only IsNew is copied over, keeping the request in the same new or
                    // edit mode.
                    AM04MAKRDC tmpDC = new AM04MAKRDC();
                    //データマスタ登録処理呼出
                    tmpDC.IsNew = this.AM04DC.IsNew;
                    tmpDC.Code = this.txtAM04001.Text;
                    tmpDC.Name = this.txtAM04002.Text;
                    // On true, a success message is shown (CM00602 for new, CM00604 for edit) and
                    // the dialog closes. On false, a failure message is shown (CM00603 or CM00605)
                    // and the dialog stays open for another attempt.
                    if (ServiceApi.UpdateMasterTable(tmpDC))
                    {
                        //登録/更新成功メッセージ表示
                        if (AM04DC.IsNew)
                        {
                            this.SetMessage("CM00602", MSG_CAPTION, null, "cmbBikoKind", "Information");
                        }
                        else
                        {
                            this.SetMessage("CM00604", MSG_CAPTION, null, "txtBikoName", "Information");
                        }
                        // This must be set before Close, because FormClosing reads it to return
                        // OK.
                        _isUpdate = true;
                        //画面を閉じる
                        Close();
                    }
                    else
                    {
                        //登録/更新失敗メッセージ表示
                        if (AM04DC.IsNew)
                        {
                            this.SetMessage("CM00603", MSG_CAPTION, null, "cmbBikoKind", "Error");
                        }
                        else
                        {
                            this.SetMessage("CM00605", MSG_CAPTION, null, "txtBikoName", "Error");
                        }
                    }
                }
            }
            catch (Exception Exp)
            {
                // AM04DC is null-checked before IsNew is read, so with no container the
                // edit-failure message CM00605 is shown.
                Log.WriteExceptionLog(Exp);
                //登録/更新失敗メッセージ表示
                if (AM04DC != null && AM04DC.IsNew)
                {
                    this.SetMessage("CM00603", MSG_CAPTION, null, "cmbBikoKind", "Error");
                }
                else
                {
                    this.SetMessage("CM00605", MSG_CAPTION, null, "txtBikoName", "Error");
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// クリアボタンクリック時
        /// </summary>
        /// <param name="sender">イベントの発生オブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void btnCls_Click(object sender, System.EventArgs e)
        {
            // The confirmation defaults to No (Button2), so pressing Enter on it leaves the
            // entries as they are.
            ErrMsg = new ErrorMessage("CM00117");
            //クリアメッセージ
            if (System.Windows.Forms.DialogResult.Yes
                == System.Windows.Forms.MessageBox.Show(this.ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                //画面クリア
                this.DoActionF11();
            }
        }

        /// <summary>
        /// 戻るボタンクリック
        /// </summary>
        /// <param name="sender">イベントの発生オブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            //画面を閉じる
            this.Close();
        }


        /// <summary>
        /// [画面制御]メーカー情報の取得
        /// </summary>
        private void SetMasterDetailData()
        {
            // Only the first row of the AM04MAKR table is used. TrimEnd strips trailing spaces
            // before the values are displayed.
            DataSet ds = ServiceApi.GetAM04MAKRList(AM04DC);
            //該当データが存在する場合
            if (ds != null && ds.Tables.Count > 0 && ds.Tables["AM04MAKR"].Rows.Count > 0)
            {
                DataRow dr = ds.Tables["AM04MAKR"].Rows[0];
                txtAM04001.Text = PFunc.ObjectToString(dr["AM04001"]).TrimEnd();
                txtAM04002.Text = PFunc.ObjectToString(dr["AM04002"]).TrimEnd();
            }
            else
            {
                //該当データが存在しない場合
                //該当しないメッセージ
                this.SetMessage("CM00612", MSG_CAPTION, null, null, "Information");
                // With no matching row, the dialog closes with DialogResult.OK even though nothing
                // was saved.
                _isUpdate = true;
                //画面を閉じる
                this.Close();
            }
        }

        #endregion

        #region 入力チェック

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool InputChk()
        {
            //メーカーコードが空
            if (this.AM04DC.IsNew && PFunc.IsEmpty(this.txtAM04001.Text.TrimEnd()))
            {
                // The single string fills the placeholder in message CM00601. SetMessage always
                // returns false, so this one line both reports the problem and fails the check.
                string[] str = { "メーカーコード" };
                return this.SetMessage("CM00601", MSG_CAPTION, str, "txtAM04001", "Information");
            }

            //コントロール配下のコントロールを再帰的に走査し、サロゲートペアを含む文字列があったらエラーとする
            if (!CheckUnicode(this))
            {
                // A false result from CheckUnicode ends validation without showing a further
                // message here.
                return false;
            }

            // Example: a new record with code "   " trims to empty and fails with CM00601. An
            // edited record skips that check and reaches this line once CheckUnicode passes.
            return true;
        }

        #endregion

        #region メッセージ処理

        /// <summary>
        /// 引数で指定したメッセージ番号でメッセージを出力
        /// 指定したコントロールにフォーカスを設定する
        /// </summary>
        /// <param name="msgId">メッセージ番号</param>
        /// <param name="caption">ダイアログメッセージキャプション名</param>
        /// <param name="msgIndex">パラメータで指定したメッセージ変数(nullの場合、設定しない)</param>
        /// <param name="controlName">フォーカスを設定するコントロール名(nullの場合、設定しない)</param>
        /// <param name="msgType">メッセージタイプ</param>
        private bool SetMessage(string msgId, string caption, string[] msgIndex, string controlName, string msgType)
        {
            try
            {
                // A null msgIndex selects the ErrorMessage constructor that takes no placeholder
                // values.
                if (msgIndex == null)
                {
                    ErrMsg = new ErrorMessage(msgId);
                }
                else
                {
                    ErrMsg = new ErrorMessage(msgId, msgIndex);
                }

                //メッセージ設定
                switch (msgType)
                {
                    // Any msgType other than "Error" or "Information" falls to the default branch
                    // and is shown with the information icon.
                    case "Error":
                        MessageBox.Show(this.ErrMsg.ErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case "Information":
                        MessageBox.Show(this.ErrMsg.ErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    default:
                        MessageBox.Show(this.ErrMsg.ErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }

                //controlNameがnullでない場合、controlNameにフォーカスを設定する
                if (controlName != null)
                {
                    // The search includes nested controls such as those in panel1. When no control
                    // has the given name the array is empty, and focus is left where it was.
                    Control[] ctrl = this.Controls.Find(controlName, true);
                    if (ctrl != null)
                    {
                        if (ctrl.Length != 0)
                        {
                            // Only the first match gets focus. Its text is selected for
                            // TextBoxPlus and ComboBoxPlus so that typing replaces the old value.
                            ctrl[0].Focus();
                            if (ctrl[0] is TextBoxPlus)
                            {
                                ((TextBoxPlus)ctrl[0]).SelectAll();
                            }
                            else if (ctrl[0] is ComboBoxPlus)
                            {
                                ((ComboBoxPlus)ctrl[0]).SelectAll();
                            }
                        }
                    }
                }
            }
            catch (Exception Exp)
            {
                // A failure while showing the message or moving focus is logged and swallowed, so
                // the calling handler continues.
                Log.WriteExceptionLog(Exp);
            }

            // The result is always false, which lets InputChk fail a check with "return
            // SetMessage(...)". The button handlers ignore the returned value.
            return false;
        }
        #endregion
    }
}
