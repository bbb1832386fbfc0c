/*
 * Edits the mail-sending settings kept in one XML file and manages the saved OAuth token file. On
 * load, each child element of the root is matched by its upper-cased name to a control, and the
 * password is decrypted. Registering checks the address and server, encrypts the password and
 * rewrites the whole file under the same element names, so the values load back unchanged.
 * GetEmailType and GetTokenFile choose which token file to check or delete from the address
 * currently in txtMail, and SetOAuthButtons shows either the sign-in button or the reset button
 * depending on whether that file exists.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using VELMEDOR.NCFrameWork;
using VELMEDOR.NetTransport;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// メール設定画面：メール送信(PSendMail)が読む設定を Xml\MAIL.xml に登録する
    /// </summary>
    public partial class PMailSetting : BaseForm
    {
        /// <summary>Gmail の OAuth 認証情報(アプリケーションフォルダの親に置かれる)</summary>
        private const string GOOGLE_TOKEN = "Google.Apis.Auth.OAuth2.Responses.TokenResponse-user";

        /// <summary>Outlook の OAuth 認証情報</summary>
        private const string OUTLOOK_TOKEN = "Microsoft.Identity.SaslMechanismOAuth2.Responses.TokenResponse-user";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PMailSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 設定ファイル(アプリケーションフォルダの親の Xml\MAIL.xml)
        /// </summary>
        private static string MailXmlPath
        {
            // Recomputed from CurrentDir on every access, so load and save use the same path;
            // btnOK_Click creates its folder part before writing.
            get { return Path.Combine(Path.Combine(CurrentDir, "Xml"), CmConst.XMLFORMATER); }
        }

        /// <summary>
        /// 画面表示：登録済みの設定を表示する
        /// </summary>
        private void PMailSetting_Load(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(MailXmlPath))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, the document loads without fetching any external DTD or
                    // entity the file may reference.
                    doc.XmlResolver = null;
                    doc.Load(MailXmlPath);
                    // Only direct children of the root are read and the root's own name is not
                    // checked; a missing element leaves its control at the designer value.
                    foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                    {
                        if (node.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }
                        string value = node.InnerText;
                        // Upper-casing makes the match case-insensitive, so Mail and MAIL both
                        // fill txtMail; names not in the switch are ignored.
                        switch (node.LocalName.ToUpper())
                        {
                            case "MAIL": this.txtMail.Text = value; break;
                            case "ACCOUNTNAME": this.txtAccountName.Text = value; break;
                            case "ACCOUNTID": this.txtAccountID.Text = value; break;
                            case "PASSWORD":
                                string strPass;
                                Encryption.DecryptString(value, out strPass);
                                this.txtPassword.Text = strPass;
                                break;
                            case "SERVER": this.txtServer.Text = value; break;
                            case "PORT": this.txtPort.Text = value; break;
                            case "TIMEOUT": this.txtTimeout.Text = value; break;
                            // Flags are true only for exactly "1", as btnOK_Click writes them;
                            // "true", " 1" or an empty element leave the box unchecked.
                            case "SSL": this.chkSSL.Checked = value == "1"; break;
                            case "STARTTLS": this.chkStartTls.Checked = value == "1"; break;
                            case "IGNORECA": this.chkIgnoreCA.Checked = value == "1"; break;
                            case "IGNORENAME": this.chkIgnoreName.Checked = value == "1"; break;
                            case "IGNOREDATE": this.chkIgnoreDate.Checked = value == "1"; break;
                            case "OAUTH": this.chkOAuth.Checked = value == "1"; break;
                            case "CC": this.txtCC.Text = value; break;
                            case "SUBJECT": this.txtSubject.Text = value; break;
                            case "BODY": this.txtBody.Text = value; break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //xmlログに書き込みます
                Log.WriteExceptionLog(ex);
            }
            // Runs after the try block, so the OAuth buttons are set even when the file is absent
            // or fails to parse; controls filled before an exception keep their values.
            SetOAuthButtons();
        }

        /// <summary>
        /// OAuth認証のボタン：認証情報があれば解除ボタン、なければ認証ボタンを表示する
        /// </summary>
        private void SetOAuthButtons()
        {
            // Exactly one of the two buttons is visible: when the token file exists only the reset
            // button shows, and otherwise only the sign-in button shows.
            bool bToken = File.Exists(Path.Combine(CurrentDir, GetTokenFile()));
            this.btnOAuth.Visible = !bToken;
            this.btnOAuthReset.Visible = bToken;
            // Visibility follows the file, but both buttons are usable only while OAuth is
            // checked, so unchecking it disables whichever one is showing.
            this.btnOAuth.Enabled = this.chkOAuth.Checked;
            this.btnOAuthReset.Enabled = this.chkOAuth.Checked;
        }

        /// <summary>
        /// 送信元アドレスの認証の種類(gmail.com なら Gmail、それ以外は Microsoft)。メール送信と同じ判定
        /// </summary>
        private EmailType GetEmailType()
        {
            // The index must be greater than zero: an address ending in @gmail.com gives a
            // positive index and so Gmail, and text without gmail.com gives -1 and so Microsoft.
            // Text that starts with gmail.com gives 0 and also falls to Microsoft.
            return this.txtMail.Text.ToLower().IndexOf("gmail.com") > 0 ? EmailType.Gmail : EmailType.Microsoft;
        }

        /// <summary>
        /// 認証の種類の認証情報ファイル名
        /// </summary>
        private string GetTokenFile()
        {
            // The file name depends on the address typed at the moment of the call, so changing
            // txtMail switches which file SetOAuthButtons checks and btnOAuthReset_Click deletes.
            return GetEmailType() == EmailType.Gmail ? GOOGLE_TOKEN : OUTLOOK_TOKEN;
        }

        /// <summary>
        /// OAuth認証チェックを変更した場合
        /// </summary>
        private void chkOAuth_CheckedChanged(object sender, EventArgs e)
        {
            SetOAuthButtons();
        }

        /// <summary>
        /// OAuth認証ボタンをクリックした場合：ブラウザで認証し、認証情報を保存する
        /// </summary>
        private void btnOAuth_Click(object sender, EventArgs e)
        {
            try
            {
                MailSend ms = new MailSend();
                // The typed address is passed on as the login hint, and both buttons and the email
                // type are handed to GetGoogleWebAuth.
                ms.OutlookLoginHint = this.txtMail.Text;
                ms.GetGoogleWebAuth(this.btnOAuth, this.btnOAuthReset, GetEmailType());
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM99023");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 認証解除ボタンをクリックした場合：保存した認証情報を削除する
        /// </summary>
        private void btnOAuthReset_Click(object sender, EventArgs e)
        {
            try
            {
                string deleteFilePatch = Path.Combine(CurrentDir, GetTokenFile());
                if (File.Exists(deleteFilePatch))
                {
                    File.Delete(deleteFilePatch);
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            // Called whether or not the delete succeeded; if File.Delete threw, the file still
            // exists and the reset button stays visible.
            SetOAuthButtons();
        }

        /// <summary>
        /// 登録ボタンをクリックした場合
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //必須入力チェック
            if (!CheckRequired(this.txtMail, this.lblMail.Text) || !CheckRequired(this.txtServer, this.lblServer.Text))
            {
                // The || short-circuits, so a missing address is reported first and the server is
                // checked only once the address passes; nothing is written in either case.
                return;
            }
            try
            {
                string strPass;
                // The password is encrypted before the file is opened, and PMailSetting_Load
                // reverses it with Encryption.DecryptString.
                Encryption.EncryptString(this.txtPassword.Text, out strPass);
                Directory.CreateDirectory(Path.GetDirectoryName(MailXmlPath));
                // The writer creates the file or overwrites an existing one, so every save
                // replaces all settings rather than merging them.
                using (XmlTextWriter writer = new XmlTextWriter(MailXmlPath, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();
                    // Element names must stay equal to the cases in PMailSetting_Load's switch, or
                    // the value will not be shown on the next load.
                    writer.WriteStartElement("MAILSETTING");
                    writer.WriteElementString("MAIL", this.txtMail.Text.Trim());
                    // The account name, password, subject and body are written untrimmed, so their
                    // spaces are kept; the other text fields are trimmed.
                    writer.WriteElementString("ACCOUNTNAME", this.txtAccountName.Text);
                    writer.WriteElementString("ACCOUNTID", this.txtAccountID.Text.Trim());
                    writer.WriteElementString("PASSWORD", strPass);
                    writer.WriteElementString("SERVER", this.txtServer.Text.Trim());
                    // Port and timeout pass through PFunc.StringToInt with 25 and 300 as the
                    // second argument, and the resulting int is stored, not the raw text.
                    writer.WriteElementString("PORT", PFunc.StringToInt(this.txtPort.Text, 25).ToString());
                    writer.WriteElementString("TIMEOUT", PFunc.StringToInt(this.txtTimeout.Text, 300).ToString());
                    writer.WriteElementString("SSL", this.chkSSL.Checked ? "1" : "0");
                    writer.WriteElementString("STARTTLS", this.chkStartTls.Checked ? "1" : "0");
                    writer.WriteElementString("IGNORECA", this.chkIgnoreCA.Checked ? "1" : "0");
                    writer.WriteElementString("IGNORENAME", this.chkIgnoreName.Checked ? "1" : "0");
                    writer.WriteElementString("IGNOREDATE", this.chkIgnoreDate.Checked ? "1" : "0");
                    writer.WriteElementString("OAUTH", this.chkOAuth.Checked ? "1" : "0");
                    writer.WriteElementString("CC", this.txtCC.Text.Trim());
                    writer.WriteElementString("SUBJECT", this.txtSubject.Text);
                    writer.WriteElementString("BODY", this.txtBody.Text);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
                ErrMsg = new ErrorMessage("CM00602");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult closes a form shown with ShowDialog; the success message
                // CM00602 appears first.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00603");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 必須入力チェック(未入力ならメッセージを出してフォーカスを移す)
        /// </summary>
        private bool CheckRequired(TextBox textBox, string name)
        {
            // The text is tested after trimming, so spaces alone count as no input.
            if (PFunc.IsEmpty(textBox.Text.Trim()))
            {
                // The label text goes into message CM00601 so the message names the missing field;
                // focus then moves to that box.
                ErrMsg = new ErrorMessage("CM00601", name);
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 閉じるボタンをクリックした場合
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
