/*
 * Runs a modal edit dialog for one record of this master, driven by the AM22DC object the caller
 * sets before showing it. The record has a code, a name, a short name and a two-way display flag.
 * For an existing record, Load fetches the row through ServiceApi.GetAM22KAIMList and locks only
 * the code field; the name, short name and flag stay editable. The execute button validates,
 * builds a new AM22KAIMDC from the controls and sends it to ServiceApi.UpdateMasterTable. A
 * success sets _isUpdate so that FormClosing returns DialogResult.OK. Text reported by the name
 * box's ImeCompositedHira event is appended to the short-name box, except a lone "?".
 */
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using System;
using System.Data;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 階マスタ入力フォーム。
    /// </summary>
    public partial class PAM22KAIM : BaseForm
    {
        #region プライベート変数

        /// <summary>
        /// Caller-supplied record; its IsNew is read and it is passed whole to GetAM22KAIMList, so
        /// it must be assigned before the form is shown. Its values are never written back.
        /// </summary>
        private AM22KAIMDC _am22DC;
        /// <summary>
        /// Set after a successful save or when the record is missing; FormClosing turns it into
        /// DialogResult.OK.
        /// </summary>
        private bool _isUpdate = false;

        #endregion プライベート変数

        #region コンストラクタ

        /// <summary>
        /// 階マスタ画面クラスのデフォルトコンストラクタ。
        /// </summary>
        public PAM22KAIM()
        {
            InitializeComponent();
        }

        #endregion コンストラクタ

        #region パブリックプロパティ

        /// <summary>
        /// 階マスタオブジェクトを取得または設定します。
        /// </summary>
        public AM22KAIMDC AM22DC
        {
            get
            {
                return this._am22DC;
            }
            set
            {
                this._am22DC = value;
            }
        }

        #endregion パブリックプロパティ

        #region イベント

        /// <summary>
        /// フォームロードイベントを実行する。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void PAM22KAIM_Load(object sender, EventArgs e)
        {
            // Exceptions are logged and swallowed, leaving the form open in whatever state was
            // reached.
            try
            {

                // 初期化時処理。
                this.DoActionF11();

                // New entries keep the designer defaults, in which the second radio button is
                // checked.
                if (!this.AM22DC.IsNew)
                {

                    // マスタ取得。
                    this.SetMasterDetailData();

                    // Only the code is locked when editing; the other fields can still be changed.
                    this.txtKaiCD.Enabled = false;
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
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (InputChk())
                {

                    // DTO。
                    AM22KAIMDC am22DC = new AM22KAIMDC();
                    am22DC.IsNew = this.AM22DC.IsNew;
                    am22DC.Code = this.txtKaiCD.Text;
                    am22DC.Name = this.txtKaiName.Text;
                    am22DC.ShortName = this.txtRyakuName.Text;

                    // Display flag: the first radio button saves 0, and anything else, including
                    // the second button, saves -1.
                    if (rbAM220041.Checked)
                    {
                        am22DC.AM22004 = 0;
                    }
                    else
                    {
                        am22DC.AM22004 = -1;
                    }

                    // サーバー処理。
                    if (ServiceApi.UpdateMasterTable(am22DC))
                    {

                        // メッセージ制御。
                        if (this.AM22DC.IsNew)
                        {

                            // 新規登録。
                            this.SetMessage("CM00602", MSG_CAPTION, null, "txtKaiCD", "Information");
                        }
                        else
                        {

                            // 修正処理。
                            this.SetMessage("CM00604", MSG_CAPTION, null, "txtKaiName", "Information");
                        }

                        // Set before Close so that FormClosing sees it and reports OK.
                        this._isUpdate = true;
                        this.Close();
                    }
                    else
                    {
                        // On failure the form stays open with the input intact. Focus goes to the
                        // code for a new entry and to the name for an edit.
                        if (this.AM22DC.IsNew)
                        {
                            this.SetMessage("CM00603", MSG_CAPTION, null, "txtKaiCD", "Error");
                        }
                        else
                        {
                            this.SetMessage("CM00605", MSG_CAPTION, null, "txtKaiName", "Error");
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

            // No is the default button. On Yes only DoActionF11 runs; this handler sets no focus
            // or radio choice itself.
            if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg,
                                                    MSG_CAPTION,
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2))
            {

                // クリア処理。
                this.DoActionF11();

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

        /// <summary>
        /// フォーム閉じクリックしたとき、一覧に遷移する。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void PAM22KAIM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close passes here, and the result becomes OK only after a save or a missing
            // record.
            if (this._isUpdate)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 階名のキー入力文字確認イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKaiName_ImeCompositedHira(object sender, ImeCompositionEventArgs e)
        {
            // 略称に入力文字を追加
            this.txtRyakuName.Text += e.InputString == "?" ? string.Empty : e.InputString;
        }
        #endregion イベント

        #region プライベートメソッド

        /// <summary>
        /// マスタ情報取得処理を行います。
        /// DBから取得したマスタ情報をフォームにセットする。
        /// </summary>
        private void SetMasterDetailData()
        {
            // Only the first row of the "AM22KAIM" table is read.
            DataSet ds = ServiceApi.GetAM22KAIMList(this.AM22DC);

            // A null dataset, no tables or no rows all mean the record is gone. In that case a
            // notice is shown, _isUpdate is set so the caller refreshes, and the form closes.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables["AM22KAIM"].Rows.Count > 0)
            {
                // マスタデータがある場合。

                // マスタ情報。
                DataRow dr = ds.Tables["AM22KAIM"].Rows[0];

                this.txtKaiCD.Text = PFunc.ObjectToString(dr["AM22001"]).TrimEnd();
                this.txtKaiName.Text = PFunc.ObjectToString(dr["AM22002"]).TrimEnd();
                this.txtRyakuName.Text = PFunc.ObjectToString(dr["AM22003"]).TrimEnd();

                // The stored flag is compared as text. Exactly "False" checks the first button;
                // any other text checks the second.
                if (PFunc.ObjectToString(dr["AM22004"]) == "False")
                {
                    rbAM220041.Checked = true;
                }
                else
                {
                    rbAM220042.Checked = true;
                }
            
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
            // 新規登録時にすでに階コードが存在しないかを確認する処理。(チェックはサーバー処理側にて確認。)

            // 階コードがブランク。
            if (this.AM22DC.IsNew && PFunc.IsEmpty(this.txtKaiCD.Text))
            {
                // Fills the placeholder of CM00601. SetMessage returns false, so a blank code
                // blocks the save of a new entry; edits skip this test because the code is locked.
                string[] placeholders = { "階コード" };
                return this.SetMessage("CM00601", MSG_CAPTION, placeholders, "txtKaiCD", "Information");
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

                    // Any type other than "Error" gets the information icon.
                    default:
                        // 通常用
                        MessageBox.Show(ErrMsg.ErrorMsg, caption,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }

                // フォーカスを設定する
                if (controlName != null)
                {
                    // The search includes child controls, so fields inside panels are found, and
                    // the first match is used. A null name skips focus.
                    Control[] control = this.Controls.Find(controlName, true);
                    if (control != null && control.Length > 0)
                    {
                        Control setControl = control[0];
                        setControl.Focus();

                        // Selecting the whole text lets the user retype the value directly.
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
            // Returns only false, so validators can return the call directly.
            return false;
        }

        #endregion プライベートメソッド
    }
}
