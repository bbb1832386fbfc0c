/*
 * Runs a modal edit dialog for one record of this master, driven by the AM13DC object the caller
 * sets before showing it. On load, IsNew decides the mode. A new entry gets the kind combo
 * preselected from the caller's Kind. An existing record is fetched through
 * ServiceApi.GetAM13BIKOList, and its kind and code fields are locked. The execute button
 * validates with InputChk, copies the controls into a fresh AM13BIKODC and sends it to
 * ServiceApi.UpdateMasterTable. A successful save, or a record that can no longer be found, sets
 * _isUpdate and closes the form; FormClosing then turns that flag into DialogResult.OK so the
 * caller knows to refresh.
 */
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using System;
using System.Data;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 備考マスタ入力フォーム。
    /// </summary>
    public partial class PAM13BIKO : BaseForm
    {
        #region プライベート変数

        /// <summary>
        /// Caller-supplied record whose IsNew and Kind are read by Load and the click handlers with
        /// no null test, so it must be assigned before the form is shown. Its values are never
        /// written back, since the save builds a new object.
        /// </summary>
        private AM13BIKODC _am13DC;
        /// <summary>
        /// Set only after a successful save or when the record is missing, and read only by
        /// FormClosing.
        /// </summary>
        private bool _isUpdate = false;

        #endregion プライベート変数

        #region コンストラクタ

        /// <summary>
        /// 備考画面クラスのデフォルトコンストラクタ。
        /// </summary>
        public PAM13BIKO()
        {
            InitializeComponent();
        }

        #endregion コンストラクタ

        #region パブリックプロパティ

        /// <summary>
        /// 備考オブジェクトを取得または設定します。
        /// </summary>
        public AM13BIKODC AM13DC
        {
            get
            {
                return this._am13DC;
            }
            set
            {
                this._am13DC = value;
            }
        }

        #endregion パブリックプロパティ

        #region イベント

        /// <summary>
        /// フォームロードイベントを実行する。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void PAM13BIKO_Load(object sender, EventArgs e)
        {
            // Order matters here. DoActionF11 runs while the combo is still empty, so its reset to
            // index 0 is skipped. SetKindList then adds both items before any selection is made.
            // Any exception is logged and swallowed, leaving the form open in whatever state was
            // reached.
            try
            {

                // 初期化時処理。
                this.DoActionF11();

                // コンボボックスデータ取得。
                this.SetKindList();

                // For a new entry, the caller's Kind picks the combo entry: 0 or 3 selects the first
                // item and 4 the second. Any other Kind leaves the selection as it is.
                if (this.AM13DC.IsNew)
                {

                    // Item 0 is code 3 and item 1 is code 4, in the order SetKindList adds them;
                    // Kind 0 also falls back to the first item.
                    if (this.AM13DC.Kind == 0 || this.AM13DC.Kind == 3)
                    {
                        this.cmbBikoKind.SelectedIndex = 0;
                    }
                    else if (this.AM13DC.Kind == 4)
                    {
                        this.cmbBikoKind.SelectedIndex = 1;
                    }
                }
                else
                {

                    // マスタ取得。
                    this.SetMasterDetailData();

                    // With the combo disabled, DoActionF11 no longer resets its selection, so a
                    // later Clear keeps the loaded kind.
                    this.cmbBikoKind.Enabled = false;
                    this.txtBikoCD.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 実行ボタンをクリックしたときにマスタのメンテナンス処理を行います。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void btnDo_Click(object sender, EventArgs e)
        {
            // The finally block restores the cursor even when validation or the server call
            // throws.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (InputChk())
                {

                    // DTO。
                    AM13BIKODC am13DC = new AM13BIKODC();
                    am13DC.IsNew = this.AM13DC.IsNew;
                    // Kind comes from the first character of the combo text: "4    マーキング" gives
                    // "4" and so 4. This relies on every code in SetKindList being one character
                    // long.
                    am13DC.Kind = PFunc.StringToInt(PFunc.SubString(this.cmbBikoKind.Text, 0, 1), 1);
                    am13DC.Code = this.txtBikoCD.Text;
                    am13DC.Name = this.txtBikoName.Text;

                    // サーバー処理。
                    if (ServiceApi.UpdateMasterTable(am13DC))
                    {

                        // メッセージ制御。
                        if (this.AM13DC.IsNew)
                        {

                            // 新規登録。
                            this.SetMessage("CM00602", MSG_CAPTION, null, "cmbBikoKind", "Information");
                        }
                        else
                        {

                            // 修正処理。
                            this.SetMessage("CM00604", MSG_CAPTION, null, "txtBikoName", "Information");
                        }

                        // Set before Close so that FormClosing, which Close raises, sees it and
                        // reports OK.
                        this._isUpdate = true;
                        this.Close();
                    }
                    else
                    {
                        // A failed save leaves the form open with the input intact. Focus goes to
                        // the kind combo for a new entry and to the name for an edit.
                        if (this.AM13DC.IsNew)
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
            catch (Exception ex)
            {
                // Exceptions are only logged; no message is shown and the form stays open.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// クリアボタンをクリックしたときに初期化します。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void btnCls_Click(object sender, EventArgs e)
        {
            // 確認メッセージボックスの表示。
            ErrMsg = new ErrorMessage("CM00117");

            // Button2 makes No the default, so pressing Enter does not clear the form.
            if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg,
                                                    MSG_CAPTION,
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2))
            {

                // クリア処理。
                this.DoActionF11();

                // DoActionF11 has just forced the first item, so for a new entry the caller's Kind
                // is applied again. In edit mode the combo is disabled and keeps its loaded value.
                if (this.AM13DC.IsNew)
                {
                    if (this.AM13DC.Kind == 0 || this.AM13DC.Kind == 3)
                    {
                        this.cmbBikoKind.SelectedIndex = 0;
                    }
                    else if (this.AM13DC.Kind == 4)
                    {
                        this.cmbBikoKind.SelectedIndex = 1;
                    }

                    this.cmbBikoKind.Focus();
                }
            }
        }

        /// <summary>
        /// フォーム閉じクリックしたとき、一覧に遷移する。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void PAM13BIKO_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every way of closing passes here. Without a save the dialog result is left
            // unchanged, so the caller sees OK only after a change or a missing record.
            if (this._isUpdate)
            {
                this.DialogResult = DialogResult.OK;
            }
        }


        /// <summary>
        /// フォームが閉じられる。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // クローズ処理を行う。
            this.Close();
        }

        #endregion イベント

        #region プライベートメソッド

        /// <summary>
        /// マスタ情報取得処理を行います。
        /// DBから取得したマスタ情報をフォームにセットする。
        /// </summary>
        private void SetMasterDetailData()
        {
            // Fetches using the caller's object; only the first row of the "AM13BIKO" table is
            // used.
            DataSet ds = ServiceApi.GetAM13BIKOList(this.AM13DC);

            // A null dataset, no tables or no rows all mean the record is gone. In that case a
            // notice is shown, _isUpdate is set so the caller refreshes, and the form closes.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables["AM13BIKO"].Rows.Count > 0)
            {
                // マスタデータがある場合。

                // マスタ情報。
                DataRow dr = ds.Tables["AM13BIKO"].Rows[0];

                // Maps the stored kind code to a combo index: "3" gives 0, "4" gives 1, and any
                // other value falls back to 0.
                switch (PFunc.ObjectToString(dr["AM13001"]).TrimEnd())
                {
                    case "3":
                        cmbBikoKind.SelectedIndex = 0;
                        break;
                    case "4":
                        cmbBikoKind.SelectedIndex = 1;
                        break;
                    default:
                        cmbBikoKind.SelectedIndex = 0;
                        break;
                }

                // Trailing spaces are trimmed from the code and name before display.
                this.txtBikoCD.Text = PFunc.ObjectToString(dr["AM13002"]).TrimEnd();
                this.txtBikoName.Text = PFunc.ObjectToString(dr["AM13003"]).TrimEnd();
            }
            else
            {
                // マスタデータがない場合。
                this.SetMessage("CM00612", MSG_CAPTION, null, null, "Information");

                // 一覧画面を更新するためにOKボタン押下の処理を行う。
                this._isUpdate = true;

                // 画面を閉じる。
                this.Close();
            }
        }

        /// <summary>
        /// 入力チェック処理。
        /// </summary>
        /// <returns>False:入力エラー/True:入力可。</returns>
        private bool InputChk()
        {
            // 新規登録時にすでに備考コードが存在しないかを確認する処理。(チェックはサーバー処理側にて確認。)

            // 備考コードがブランク。
            if (this.AM13DC.IsNew && PFunc.IsEmpty(this.txtBikoCD.Text.TrimEnd()))
            {
                // Fills the placeholder of message CM00601. SetMessage returns false, so a blank
                // code blocks the save. The test applies only to new entries, because the code box
                // is disabled and filled when editing.
                string[] placeholders = { "備考コード" };
                return this.SetMessage("CM00601", MSG_CAPTION, placeholders, "txtBikoCD", "Information");
            }

            // The base-class check over the whole form must also pass before anything is sent.
            if (!CheckUnicode(this)) return false;

            return true;
        }

        /// <summary>
        /// メッセージを表示するとともにフォーカスをセットする処理を行う
        /// </summary>
        /// <param name="msgId">メッセージID</param>
        /// <param name="caption">キャプション</param>
        /// <param name="msgIndex">置換文字列の配列</param>
        /// <param name="controlName">フォーカスをセットするコントロール名</param>
        /// <param name="msgType">メッセージ表示のタイプ</param>
        /// <returns>必ずfalseが返されます。</returns>
        private bool SetMessage(string msgId, string caption, string[] msgIndex, string controlName, string msgType)
        {
            // Failures while showing the message or moving focus are logged, and false is still
            // returned.
            try
            {
                // メッセージを宣言して取得します。
                if (msgIndex == null)
                {
                    // Without substitutions, the message is built from its ID alone.
                    ErrMsg = new ErrorMessage(msgId);
                }
                else
                {
                    ErrMsg = new ErrorMessage(msgId, msgIndex);
                }

                // メッセージを表示する
                switch (msgType)
                {
                    case "Error":
                        // エラー用
                        MessageBox.Show(ErrMsg.ErrorMsg, caption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case "Information":
                        // 情報用
                        MessageBox.Show(ErrMsg.ErrorMsg, caption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    // Any type other than "Error" gets the information icon, so "Information" and
                    // the default case behave alike.
                    default:
                        // 通常用
                        MessageBox.Show(ErrMsg.ErrorMsg, caption,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }

                // フォーカスを設定する
                if (controlName != null)
                {
                    // The search includes child controls, so fields inside panels are found too,
                    // and the first match is used. A null name, as passed for the missing-record
                    // notice, skips focus entirely.
                    Control[] control = this.Controls.Find(controlName, true);
                    if (control != null && control.Length > 0)
                    {
                        Control setControl = control[0];
                        setControl.Focus();

                        // Selecting the whole text lets the user overwrite the value at once.
                        if (setControl is TextBoxPlus)
                        {
                            ((TextBoxPlus)setControl).SelectAll();
                        }
                        else if (setControl is ComboBoxPlus)
                        {
                            ((ComboBoxPlus)setControl).SelectAll();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            // Returns only false, so validators can write return SetMessage(...) directly.
            return false;
        }


        /// <summary>
        /// コンボボックスに備考区分情報を格納する
        /// </summary>
        private void SetKindList()
        {
            // These are parallel arrays: name i pairs with code i. They produce items such as "3
            // 加工", with four spaces between code and name.
            string[] KindNames = new string[] { "加工", "マーキング" };
            string[] KindCDs = new string[] { "3", "4" };

            for (int i = 0; i < KindNames.Length; i++)
            {
                string KindPairCode = string.Format("{0}    {1}", KindCDs[i], KindNames[i]);
                // Items are appended without clearing first, so a second call would duplicate
                // them; Load calls this once.
                this.cmbBikoKind.Items.Add(KindPairCode);
            }
        }

        /// <summary>
		/// フォームのキーを初期化
		/// WF_INSERT,WF_PRNT,(Form名）_(ﾌｫｰﾑで定義するｺﾝﾛｰﾙをｴﾚﾒﾝﾄ名とする。)
		/// </summary>
		protected override void DoActionF11()
        {
            // An empty combo (the first call from Load) or a disabled one (edit mode) keeps its
            // selection. Otherwise the first item is selected before the base reset runs.
            if (this.cmbBikoKind.Enabled && this.cmbBikoKind.Items.Count > 0)
            {
                this.cmbBikoKind.SelectedIndex = 0;
            }

            // 基底クラスの処理を実行する
            base.DoActionF11();
        }

        #endregion プライベートメソッド
    }
}
