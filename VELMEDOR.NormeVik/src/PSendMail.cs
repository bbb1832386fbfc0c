/*
 * A dialog for composing and sending email, which can also be opened in read-only mode to show a
 * stored sent-message record. On Load it reads the sender, the SMTP account and its flags from
 * MAIL.xml in the Xml folder under the parent of the startup directory. If nothing usable is found
 * it offers a settings dialog, and it then adjusts the controls by mail type and read-only flag.
 * The send button validates the fields and attachments, checks for an OAuth token file for
 * gmail.com and the Outlook SMTP hosts, and runs SendMail inside a PProgressWnd, passing the
 * message as an object array. SendMail builds a MailSend from the fields that GetMailInfo filled,
 * and on success it copies the values MailSend reports into the AD01DC record, which the caller
 * reads back.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Xml;
using VELMEDOR.NCFrameWork;
using VELMEDOR.NetTransport;


namespace VELMEDOR.NormeVik
{
	/// <summary>
	/// Built with a mail type only, so callers must set ReadOnly, AD01DC, MailTo or AttachmentFile
	/// before the form is shown, because Load reads them.
	/// </summary>
	public class PSendMail : BaseForm
	{
		#region プライベート変数定義

    /// <summary>
    /// Read from ACCOUNTNAME and passed as the second element of SendMail's argument array.
    /// </summary>
    private string _strAccountName = "";

    /// <summary>
    /// Read from ACCOUNTID. It is one of two elements whose presence makes GetMailInfo return true.
    /// </summary>
    private string _strUsername = "";
        /// <summary>
        /// Holds the text produced by Encryption.DecryptString, not the stored form.
        /// </summary>
        private string _strPassword = "";
        private string _strServer = "";
        /// <summary>
        /// These defaults stay in force for any element missing from MAIL.xml, and 25 and 300 are
        /// also passed to StringToInt as fallbacks for PORT and TIMEOUT.
        /// </summary>
        private int _nPort = 25;
        private bool _bSSL = false;
        /// <summary>
        /// Given to MailSend.Timeout, and copied into timeOut before an OAuth send when it is
        /// positive.
        /// </summary>
        private int _nTimeout = 300;
        private bool _bIgnoreCA = false;
        private bool _bIgnoreName = false;
        private bool _bIgnoreDate = false;
        private bool _bSTARTTLS = false;
        /// <summary>
        /// Set by SendMail from MailSend.MailError when a send fails and cleared on success;
        /// btnOK_Click writes it to the error log after a failure.
        /// </summary>
        private string _strMailError = "";
        /// <summary>
        /// Value 0 allows attachment editing. Value 1 blocks it and lets GetMailInfo fill CC,
        /// subject and body from the file. Value 2 blocks it and presets the subject, and any other
        /// value leaves the controls as designed.
        /// </summary>
        private int _nMailType;
        /// <summary>
        /// Record shared with the caller: read to fill the form in read-only mode, written with
        /// From/To/CC/Subject/Body on send, and given the values MailSend reports after a
        /// successful send.
        /// </summary>
        private VELMEDOR.DINServerObject.AD01KAKHDC _ad01DC = new VELMEDOR.DINServerObject.AD01KAKHDC();
        private bool _bReadOnly = false;
        /// <summary>
        /// Set from OAUTH. It gates the token-file checks and selects the btnOK_Click branch that
        /// keeps the progress window in the dldg field.
        /// </summary>
        private bool _bOAuth = false;

    #endregion

    #region パブリックプロパティ
    /// <summary>
    /// Writes straight to the To box, and no mail type overwrites that box in Load, so a value set
    /// before showing the form stays.
    /// </summary>
    public string MailTo
    {
      set
      {
        this.txtTo.Text = value;
      }
      get
      {
        return this.txtTo.Text;
      }
    }

    public VELMEDOR.DINServerObject.AD01KAKHDC AD01DC
    {
      set
      {
        _ad01DC = value;
      }
      get
      {
        return _ad01DC;
      }
    }

    public bool ReadOnly
    {
      set
      {
        _bReadOnly = value;
      }
      get
      {
        return _bReadOnly;
      }
    }

    /// <summary>
    /// The setter appends rather than replaces: each path becomes a ListItem of file name and full
    /// path, skipped when the list already contains an equal item, and null changes nothing. The
    /// getter returns the full paths in list order, or an empty array when nothing is attached.
    /// </summary>
    public string[] AttachmentFile
    {
      set
      {
        if (value != null)
        {
          foreach (string file in value)
          {
            // FileInfo only splits the path here and does not require the file to exist, which is
            // why btnOK_Click checks existence again before sending.
            System.IO.FileInfo fi = new FileInfo(file);
            ListItem li = new ListItem(fi.Name,fi.FullName);
            if (!this.lsbAttachment.Items.Contains(li))
            {
              this.lsbAttachment.Items.Add(li);
            }
          }
        }
      }
      get
      {
        ArrayList ar = new ArrayList();
        foreach (ListItem li in this.lsbAttachment.Items)
        {
          ar.Add(li.Value);
        }

        // ToArray with typeof(string) builds a typed array, which is what lets the cast to
        // string[] succeed.
        return (string[])ar.ToArray(typeof(string));
      }
    }
		
		#endregion

    #region コンポーネント デザイナで生成されたコード
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.txtTo = new VELMEDOR.NormeVik.TextBoxPlus();
      this.txtCC = new VELMEDOR.NormeVik.TextBoxPlus();
      this.txtSubject = new VELMEDOR.NormeVik.TextBoxPlus();
      this.lblTo = new System.Windows.Forms.Label();
      this.lblCC = new System.Windows.Forms.Label();
      this.lblSubject = new System.Windows.Forms.Label();
      this.lblAttachment = new System.Windows.Forms.Label();
      this.txtBody = new VELMEDOR.NormeVik.TextBoxPlus();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnClose = new System.Windows.Forms.Button();
      this.lblFrom = new System.Windows.Forms.Label();
      this.txtFrom = new VELMEDOR.NormeVik.TextBoxPlus();
      this.btnAddAttach = new System.Windows.Forms.Button();
      this.btnDeleteAttach = new System.Windows.Forms.Button();
      this.lsbAttachment = new System.Windows.Forms.ListBox();
      this.txtAttachment = new System.Windows.Forms.TextBox();
      this.txtDate = new System.Windows.Forms.TextBox();
      this.lblDate = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // txtTo
      // 
      this.txtTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtTo.CausesValidation = false;
      this.txtTo.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.txtTo.Location = new System.Drawing.Point(87, 37);
      this.txtTo.MaxLength = 64;
      this.txtTo.MaxValue = ((long)(999999999));
      this.txtTo.MinValue = ((long)(0));
      this.txtTo.Name = "txtTo";
      this.txtTo.Size = new System.Drawing.Size(454, 19);
      this.txtTo.TabIndex = 10;
      // 
      // txtCC
      // 
      this.txtCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCC.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.txtCC.Location = new System.Drawing.Point(87, 62);
      this.txtCC.MaxLength = 64;
      this.txtCC.MaxValue = ((long)(999999999));
      this.txtCC.MinValue = ((long)(0));
      this.txtCC.Name = "txtCC";
      this.txtCC.Size = new System.Drawing.Size(454, 19);
      this.txtCC.TabIndex = 20;
      // 
      // txtSubject
      // 
      this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSubject.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
      this.txtSubject.Location = new System.Drawing.Point(87, 87);
      this.txtSubject.MaxLength = 128;
      this.txtSubject.MaxValue = ((long)(999999999));
      this.txtSubject.MinValue = ((long)(0));
      this.txtSubject.Name = "txtSubject";
      this.txtSubject.Size = new System.Drawing.Size(454, 19);
      this.txtSubject.TabIndex = 30;
      // 
      // lblTo
      // 
      this.lblTo.AutoSize = true;
      this.lblTo.Location = new System.Drawing.Point(46, 41);
      this.lblTo.Name = "lblTo";
      this.lblTo.Size = new System.Drawing.Size(35, 12);
      this.lblTo.TabIndex = 4;
      this.lblTo.Text = "宛先:";
      // 
      // lblCC
      // 
      this.lblCC.AutoSize = true;
      this.lblCC.Location = new System.Drawing.Point(58, 65);
      this.lblCC.Name = "lblCC";
      this.lblCC.Size = new System.Drawing.Size(23, 12);
      this.lblCC.TabIndex = 5;
      this.lblCC.Text = "CC:";
      // 
      // lblSubject
      // 
      this.lblSubject.AutoSize = true;
      this.lblSubject.Location = new System.Drawing.Point(46, 90);
      this.lblSubject.Name = "lblSubject";
      this.lblSubject.Size = new System.Drawing.Size(35, 12);
      this.lblSubject.TabIndex = 6;
      this.lblSubject.Text = "件名:";
      // 
      // lblAttachment
      // 
      this.lblAttachment.AutoSize = true;
      this.lblAttachment.Location = new System.Drawing.Point(46, 115);
      this.lblAttachment.Name = "lblAttachment";
      this.lblAttachment.Size = new System.Drawing.Size(35, 12);
      this.lblAttachment.TabIndex = 7;
      this.lblAttachment.Text = "添付:";
      // 
      // txtBody
      // 
      this.txtBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBody.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
      this.txtBody.Location = new System.Drawing.Point(12, 158);
      this.txtBody.MaxLength = 4000;
      this.txtBody.MaxValue = ((long)(999999999));
      this.txtBody.MinValue = ((long)(0));
      this.txtBody.Multiline = true;
      this.txtBody.Name = "txtBody";
      this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.txtBody.Size = new System.Drawing.Size(548, 277);
      this.txtBody.TabIndex = 50;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(404, 451);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 60;
      this.btnOK.Text = "送信(&O)";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnClose
      // 
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClose.Location = new System.Drawing.Point(485, 451);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(75, 23);
      this.btnClose.TabIndex = 70;
      this.btnClose.Text = "閉じる(&C)";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // lblFrom
      // 
      this.lblFrom.AutoSize = true;
      this.lblFrom.Location = new System.Drawing.Point(34, 15);
      this.lblFrom.Name = "lblFrom";
      this.lblFrom.Size = new System.Drawing.Size(47, 12);
      this.lblFrom.TabIndex = 71;
      this.lblFrom.Text = "差出人:";
      // 
      // txtFrom
      // 
      this.txtFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFrom.CausesValidation = false;
      this.txtFrom.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.txtFrom.Location = new System.Drawing.Point(87, 12);
      this.txtFrom.MaxLength = 64;
      this.txtFrom.MaxValue = ((long)(999999999));
      this.txtFrom.MinValue = ((long)(0));
      this.txtFrom.Name = "txtFrom";
      this.txtFrom.ReadOnly = true;
      this.txtFrom.Size = new System.Drawing.Size(454, 19);
      this.txtFrom.TabIndex = 5;
      this.txtFrom.TabStop = false;
      // 
      // btnAddAttach
      // 
      this.btnAddAttach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAddAttach.Location = new System.Drawing.Point(427, 110);
      this.btnAddAttach.Name = "btnAddAttach";
      this.btnAddAttach.Size = new System.Drawing.Size(63, 23);
      this.btnAddAttach.TabIndex = 45;
      this.btnAddAttach.Text = "添付(&B)";
      this.btnAddAttach.UseVisualStyleBackColor = true;
      this.btnAddAttach.Click += new System.EventHandler(this.btnAddAttach_Click);
      // 
      // btnDeleteAttach
      // 
      this.btnDeleteAttach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDeleteAttach.Location = new System.Drawing.Point(497, 110);
      this.btnDeleteAttach.Name = "btnDeleteAttach";
      this.btnDeleteAttach.Size = new System.Drawing.Size(63, 23);
      this.btnDeleteAttach.TabIndex = 48;
      this.btnDeleteAttach.Text = "削除(&D)";
      this.btnDeleteAttach.UseVisualStyleBackColor = true;
      this.btnDeleteAttach.Click += new System.EventHandler(this.btnDeleteAttach_Click);
      // 
      // lsbAttachment
      // 
      this.lsbAttachment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lsbAttachment.FormattingEnabled = true;
      this.lsbAttachment.ItemHeight = 12;
      this.lsbAttachment.Location = new System.Drawing.Point(87, 112);
      this.lsbAttachment.Name = "lsbAttachment";
      this.lsbAttachment.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
      this.lsbAttachment.Size = new System.Drawing.Size(334, 40);
      this.lsbAttachment.TabIndex = 40;
      // 
      // txtAttachment
      // 
      this.txtAttachment.Location = new System.Drawing.Point(87, 113);
      this.txtAttachment.Multiline = true;
      this.txtAttachment.Name = "txtAttachment";
      this.txtAttachment.ReadOnly = true;
      this.txtAttachment.Size = new System.Drawing.Size(334, 40);
      this.txtAttachment.TabIndex = 73;
      this.txtAttachment.TabStop = false;
      this.txtAttachment.Visible = false;
      // 
      // txtDate
      // 
      this.txtDate.Location = new System.Drawing.Point(102, 441);
      this.txtDate.Name = "txtDate";
      this.txtDate.ReadOnly = true;
      this.txtDate.Size = new System.Drawing.Size(123, 19);
      this.txtDate.TabIndex = 75;
      this.txtDate.TabStop = false;
      this.txtDate.Visible = false;
      // 
      // lblDate
      // 
      this.lblDate.AutoSize = true;
      this.lblDate.Location = new System.Drawing.Point(13, 444);
      this.lblDate.Name = "lblDate";
      this.lblDate.Size = new System.Drawing.Size(83, 12);
      this.lblDate.TabIndex = 74;
      this.lblDate.Text = "送信日付時刻:";
      this.lblDate.Visible = false;
      // 
      // PSendMail
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.ClientSize = new System.Drawing.Size(572, 486);
      this.Controls.Add(this.txtDate);
      this.Controls.Add(this.lblDate);
      this.Controls.Add(this.lsbAttachment);
      this.Controls.Add(this.btnDeleteAttach);
      this.Controls.Add(this.btnAddAttach);
      this.Controls.Add(this.lblFrom);
      this.Controls.Add(this.txtFrom);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.txtBody);
      this.Controls.Add(this.lblAttachment);
      this.Controls.Add(this.lblSubject);
      this.Controls.Add(this.lblCC);
      this.Controls.Add(this.lblTo);
      this.Controls.Add(this.txtSubject);
      this.Controls.Add(this.txtCC);
      this.Controls.Add(this.txtTo);
      this.Controls.Add(this.txtAttachment);
      this.MinimumSize = new System.Drawing.Size(580, 520);
      this.Name = "PSendMail";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "メール作成";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PSendMail_FormClosing);
      this.Load += new System.EventHandler(this.PSendMail_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private VELMEDOR.NormeVik.TextBoxPlus txtTo;
    private VELMEDOR.NormeVik.TextBoxPlus txtCC;
    private VELMEDOR.NormeVik.TextBoxPlus txtSubject;
    private System.Windows.Forms.Label lblTo;
    private System.Windows.Forms.Label lblCC;
    private System.Windows.Forms.Label lblSubject;
    private System.Windows.Forms.Label lblAttachment;
    private VELMEDOR.NormeVik.TextBoxPlus txtBody;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Label lblFrom;
    private VELMEDOR.NormeVik.TextBoxPlus txtFrom;
    private System.Windows.Forms.Button btnAddAttach;
    private System.Windows.Forms.Button btnDeleteAttach;
    private System.Windows.Forms.ListBox lsbAttachment;
    /// <summary>
    /// txtAttachment, txtDate and lblDate start hidden and are shown only in read-only mode, where
    /// txtAttachment takes the place of lsbAttachment at almost the same position.
    /// </summary>
    private System.Windows.Forms.TextBox txtAttachment;
    private System.Windows.Forms.TextBox txtDate;
    private System.Windows.Forms.Label lblDate;
    #endregion

    #region パブリック メソッド
    /// <summary>
		/// コンストラクタ
		/// </summary>
    public PSendMail(int mailType)
    {
      InitializeComponent();
      // The type is only stored here, and the controls are adjusted in Load, after the caller has
      // had the chance to set ReadOnly and AD01DC.
      _nMailType = mailType;
    }


		#endregion

    #region プライベート メソッド
    /// <summary>
    /// PSendMail_Load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PSendMail_Load(object sender, System.EventArgs e)
    {
      try
      {
        // GetMailInfo is true only if MAIL or ACCOUNTID was read. Otherwise the user may open
        // PMailSetting, and declining, cancelling or still finding no data closes the form before
        // any control set-up.
        if (!GetMailInfo())
        {
          ErrMsg = new ErrorMessage("CM00301");
          if (DialogResult.Yes == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
          {
            using (PMailSetting pms = new PMailSetting())
            {
              if (DialogResult.OK == pms.ShowDialog(this))
              {
                if (!GetMailInfo())
                {
                  this.Close();
                  return;
                }
              }
              else
              {
                this.Close();
                return;
              }
              pms.Dispose();
            }
          }
          else
          {
            this.Close();
            return;
          }
        }

        // Type 1 has already received CC, subject and body from GetMailInfo, while type 2
        // overwrites the subject with fixed text.
        switch (_nMailType)
        {
          case 0:
            this.btnAddAttach.Enabled = true;
            this.btnDeleteAttach.Enabled = true;
            break;
          case 1:
            this.btnAddAttach.Enabled = false;
            this.btnDeleteAttach.Enabled = false;
            break;
          case 2:
            this.btnAddAttach.Enabled = false;
            this.btnDeleteAttach.Enabled = false;
            this.txtSubject.Text = "eUSBキー更新の申込";
            break;
          default:
            break;
        }

        // Read-only mode turns the dialog into a viewer of the AD01DC record: it hides the send
        // button and swaps the attachment list for a text box of stored names. It runs after the
        // mail-type switch, so it overrides that switch's subject and button states.
        if (_bReadOnly)
        {
          this.Text = "送信履歴";
          this.btnAddAttach.Enabled = false;
          this.btnDeleteAttach.Enabled = false;

          // Replaces the sender that GetMailInfo loaded from MAIL.xml with the stored one.
          this.txtFrom.Text = _ad01DC.AD01025;
          this.txtTo.Text = _ad01DC.AD01026;
          this.txtCC.Text = _ad01DC.AD01027;
          this.txtSubject.Text = _ad01DC.AD01028;
          this.txtBody.Text = _ad01DC.AD01029;
          this.txtDate.Visible = true;
          this.btnOK.Visible =false;
          this.lblAttachment.Visible = true;
          this.lblDate.Visible = true;
          this.txtAttachment.Visible = true;

          // A zero or negative AD01032 leaves the date box empty. For example, 12345678 becomes
          // "1234/5678" and then "1234/56/78", and an AD01033 of 12345 is padded to "012345" and
          // becomes "01:23:45".
          if (_ad01DC.AD01032 > 0)
          {
            this.txtDate.Text = PFunc.ObjectToString(_ad01DC.AD01032).Insert(4, "/");
            this.txtDate.Text = this.txtDate.Text.Insert(7, "/");
            this.txtDate.Text = this.txtDate.Text + " " + PFunc.ObjectToString(_ad01DC.AD01033).PadLeft(6, '0').Insert(2, ":").Insert(5, ":");

          }

          // AD01034 holds comma-separated attachment names, shown one per line; SendMail copies
          // this value from MailSend after a successful send.
          this.txtAttachment.Text = _ad01DC.AD01034.Replace(",", "\r\n");
          this.lsbAttachment.Visible = false;
          this.btnAddAttach.Visible = false;
          this.btnDeleteAttach.Visible = false;
          this.lsbAttachment.Visible = false;
          // _bReadOnly is true inside this branch, so these lines lock every text field.
          this.txtFrom.ReadOnly = _bReadOnly;
          this.txtTo.ReadOnly = _bReadOnly;
          this.txtCC.ReadOnly = _bReadOnly;
          this.txtSubject.ReadOnly = _bReadOnly;
          this.txtBody.ReadOnly = _bReadOnly;
        }

      }
      catch (Exception ex)
      {
        // Any exception during set-up is logged and the form closes rather than opening
        // half-configured.
        Log.WriteExceptionLog(ex);
        this.Close();
      }
    }

    /// <summary>
    /// 添付ボタンクリックイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnAddAttach_Click(object sender, System.EventArgs e)
    {
      // The finally block restores the cursor even if the file dialog throws.
      this.Cursor = Cursors.WaitCursor;

      try
      {
        System.Windows.Forms.OpenFileDialog fileDialog = new OpenFileDialog();
        fileDialog.Multiselect = true;
        // The dialog lists .datx files by default with an option for all files, and several files
        // can be picked at once.
        fileDialog.Filter = "Dat File(*.datx)|*.datx|All File(*.*)|*.*";
        if (DialogResult.OK == fileDialog.ShowDialog(this))
        {
          foreach (string file in fileDialog.FileNames)
          {
            System.IO.FileInfo fi = new FileInfo(file);
            ListItem li = new ListItem(fi.Name, fi.FullName);
            // Same duplicate check as the AttachmentFile setter.
            if (!this.lsbAttachment.Items.Contains(li))
            {
              this.lsbAttachment.Items.Add(li);
            }
          }
        }
        fileDialog.Dispose();
      }
      catch (Exception ex)
      {
        Log.WriteExceptionLog(ex);
      }
      finally
      {
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// 削除ボタンクリックイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnDeleteAttach_Click(object sender, System.EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      try
      {
        // The selection is copied to an array first, because removing from Items while walking
        // SelectedItems would change the collection being enumerated.
        object[] selected = new object[this.lsbAttachment.SelectedItems.Count];
        this.lsbAttachment.SelectedItems.CopyTo(selected, 0);
        foreach (object li in selected)
        {
          this.lsbAttachment.Items.Remove(li);
        }
      }
      catch (Exception ex)
      {
        Log.WriteExceptionLog(ex);
      }
      finally
      {
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// 送信ボタンクリックイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnOK_Click(object sender, System.EventArgs e)
    {
      // Checks run in a fixed order and stop at the first problem, focusing the control concerned:
      // empty To, invalid To, invalid non-empty CC, empty subject, missing attachment file, empty
      // body. The user may proceed past an empty subject or body. The OAuth token checks follow,
      // and sending comes last.
      this.Cursor = Cursors.WaitCursor;

      try
      {
        string to = this.txtTo.Text;
        string cc = this.txtCC.Text;
        string subject = this.txtSubject.Text;
        string body = this.txtBody.Text;

        // The record is written before validation, so a send that stops on a validation message
        // still leaves these values in AD01DC.
        _ad01DC.AD01025 = this.txtFrom.Text;
        _ad01DC.AD01026 = this.txtTo.Text;
        _ad01DC.AD01027 = cc;
        _ad01DC.AD01028 = subject;
        _ad01DC.AD01029 = body;

        if (PFunc.IsEmpty(to))
        {
          ErrMsg = new ErrorMessage("CM00650");
          MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
          this.txtTo.Focus();
          return;
        }

        if (!PFunc.IsValidEmail(to))
        {
          ErrMsg = new ErrorMessage("CM00651");
          MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
          this.txtTo.Focus();
          return;
        }

        if (!PFunc.IsEmpty(cc))
        {
          if (!PFunc.IsValidEmail(cc))
          {
            ErrMsg = new ErrorMessage("CM00638");
            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.txtCC.Focus();
            return;
          }
        }

        if (PFunc.IsEmpty(subject))
        {
          ErrMsg = new ErrorMessage("CM00652");
          // Cancel is the default button, so pressing Enter returns to the subject instead of
          // sending without one.
          if (DialogResult.Cancel == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
          {
            this.txtSubject.Focus();
            return;
          }
        }

        // AttachmentFile is rebuilt from the list box; the first path no longer on disk is named
        // in the message and sending stops.
        foreach (string file in AttachmentFile)
        {
          if (File.Exists(file) == false)
          {
            ErrMsg = new ErrorMessage("CM00656",
                                      new string[] { file });
            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

            // ファイルリストにフォーカスを移す
            this.lsbAttachment.Focus();

            return;
          }
        }

        if (PFunc.IsEmpty(body))
        {
          ErrMsg = new ErrorMessage("CM00653");
          if (DialogResult.Cancel == MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION,
                                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
          {
            this.txtBody.Focus();
            return;
          }
        }

        //Google    Check if Token Response Exists
        String patch = "Google.Apis.Auth.OAuth2.Responses.TokenResponse-user";
        // The token file is looked for in the parent of the startup directory, under the fixed
        // name held in patch.
        String deleteFilePatch = String.Format("{0}", System.IO.Directory.GetParent(Application.StartupPath).FullName);
        // For a server containing gmail.com, sending stops with a PMsg notice unless OAuth is on
        // and the token file exists.
        if (_strServer.ToLower().IndexOf("gmail.com") > 0)
        {
          if (_bOAuth == false || System.IO.File.Exists(deleteFilePatch + "\\" + patch) == false)
          {
            ErrMsg = new ErrorMessage("CM00670", new String[] { "\n", "\n" });
            PMsg msg = new PMsg(ErrMsg, "重要なお知らせ　Gmail仕様変更",
              "http://support.example/docs/GoogleOAuthAuthenticationProcedure.pdf");
            msg.ShowDialog();

            return;
          }
        }

        //Outlook   Check if Token Response Exists
        patch = "Microsoft.Identity.SaslMechanismOAuth2.Responses.TokenResponse-user";
        deleteFilePatch = String.Format("{0}", System.IO.Directory.GetParent(Application.StartupPath).FullName);
        // The same check applies to the two exact Outlook host names, compared case-sensitively
        // and with their own token file name.
        if (_strServer == "smtp-mail.outlook.com" || _strServer == ("smtp.office365.com"))
        {
          if (_bOAuth == false || System.IO.File.Exists(deleteFilePatch + "\\" + patch) == false)
          {
            ErrMsg = new ErrorMessage("CM00672", new String[] { "\n", "\n" });
            PMsg msg = new PMsg(ErrMsg, "重要なお知らせ　Outlook仕様変更",
              "http://support.example/docs/OutlookOAuth2AuthenticationProcedure.pdf");
            msg.ShowDialog();

            return;
          }
        }

        // The OAuth branch takes timeOut from _nTimeout only when it is positive, resets time and
        // flag, and keeps the progress window in the dldg field instead of a using block.
        if (_bOAuth == true)
        {
          if (_nTimeout > 0)
          {
            timeOut = _nTimeout;
          }

          time = 0;
          flag = false;

          VELMEDOR.NetTransport.EmailType emailType;
          // The email type is chosen from the sender address rather than the server name, and any
          // sender without gmail.com is treated as Microsoft.
          if (PFunc.ObjectToString(this.txtFrom.Text).ToLower().IndexOf("gmail.com") > 0)
          {
            emailType = NetTransport.EmailType.Gmail;
          }
          else
          {
            emailType = NetTransport.EmailType.Microsoft;
          }


          // The array order is from, account name, to, cc, subject, body, attachment paths and
          // email type, and SendMail reads these by index in that order.
          dldg = new PProgressWnd(new DoWorkDelegate(SendMail), new object[] {this.txtFrom.Text, _strAccountName, 
																																to,
																																cc,
																																subject,
																																body,
																																this.AttachmentFile,
                                                emailType});

          // Success needs both an OK result from the window and a Result that is the boolean true;
          // anything else counts as failure and logs the _strMailError set by SendMail. Setting
          // DialogResult closes this form when it was opened with ShowDialog.
          if (DialogResult.OK == dldg.ShowDialog(this) && dldg.Result is bool && (bool)dldg.Result)
          {
            flag = true;
            ErrMsg = new ErrorMessage("CM00657");
            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);

            this.DialogResult = DialogResult.OK;
          }
          else
          {
            flag = true;
            Log.WriteErrorLog(_strMailError);
            ErrMsg = new ErrorMessage("CM00667");
            MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          dldg.Dispose();

        }
        else
        {
          VELMEDOR.NetTransport.EmailType emailType;

          // Without OAuth the email type is always Other.
          emailType = NetTransport.EmailType.Other;
          using (PProgressWnd dldg = new PProgressWnd(new DoWorkDelegate(SendMail), new object[] {this.txtFrom.Text, 
                                                                                                this._strAccountName, to,
																																                                        cc,
																																                                        subject,
																																                                        body,
																																                                        this.AttachmentFile,
                                                                                                emailType}))
          {
            if (DialogResult.OK == dldg.ShowDialog(this) && dldg.Result is bool && (bool)dldg.Result)
            {
              ErrMsg = new ErrorMessage("CM00657");
              MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
              this.DialogResult = DialogResult.OK;
            }
            else
            {
              Log.WriteErrorLog(_strMailError);
              ErrMsg = new ErrorMessage("CM00667");
              MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dldg.Dispose();
          }
        }
      }
      catch (Exception ex)
      {
        // An exception anywhere in validation or sending shows the same failure message as a
        // failed send.
        Log.WriteExceptionLog(ex);
        ErrMsg = new ErrorMessage("CM00667");
        MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        this.Cursor = Cursors.Default;
      }
    }


    /// <summary>
    /// 閉じるボタンクリックイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnClose_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }
    private System.Threading.Thread thread;
    private bool flag = false;
    private int time = 0;

    private PProgressWnd dldg = null;
    /// <summary>
    ///フォームを閉じる時のイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PSendMail_FormClosing(object sender, FormClosingEventArgs e)
    {

      // Aborts the thread held in the thread field, if one is set, while the form closes.
      if (thread != null)
        thread.Abort();
    }

    /// <summary>
    /// Streams MAIL.xml element by element into fields and controls. It returns true once MAIL or
    /// ACCOUNTID was read, even if a later parse error is thrown and logged, and returns false when
    /// the file is missing.
    /// </summary>
    private bool GetMailInfo()
    {
      bool ret = false;

      string xmlPath = string.Format("{0}\\Xml\\{1}", new DirectoryInfo(Application.StartupPath).Parent.FullName, "MAIL.xml");
      if (File.Exists(xmlPath))
      {
        XmlTextReader reader = null;
        try
        {
          reader = new XmlTextReader(xmlPath);
          reader.XmlResolver = null;

          bool skipRead = false;
          while (skipRead || reader.Read())
          {
            skipRead = false;
            if (reader.NodeType == XmlNodeType.Element)
            {
              string value = null;


              string EleName = reader.LocalName.ToUpper();
              // Element names are compared in upper case, so tag case in the file does not matter.
              // ReadElementString moves the reader past the element, and the loop continues
              // from the node it stops on without another Read.
              switch (EleName)
              {
                case "MAIL":
                  value = reader.ReadElementString(reader.LocalName);
                  this.txtFrom.Text = value;
                  ret = true;
                  break;
                case "ACCOUNTID":
                  value = reader.ReadElementString(reader.LocalName);
                  this._strUsername = value;
                  ret = true;
                  break;
                case "PASSWORD":
                  value = reader.ReadElementString(reader.LocalName);
                  string strPass = "";
                  Encryption.DecryptString(value, out strPass);
                  this._strPassword = strPass;
                  break;
                case "ACCOUNTNAME":
                  value = reader.ReadElementString(reader.LocalName);
                  this._strAccountName = value;
                  break;
                case "SERVER":
                  value = reader.ReadElementString(reader.LocalName);
                  this._strServer = value;
                  break;
                case "PORT":
                  value = reader.ReadElementString(reader.LocalName);
                  this._nPort = PFunc.StringToInt(value, 25);
                  break;
                case "SSL":
                  value = reader.ReadElementString(reader.LocalName);
                  // A flag is true only for the exact text "1"; any other text gives false.
                  this._bSSL = (value == "1");
                  break;
                case "TIMEOUT":
                  value = reader.ReadElementString(reader.LocalName);
                  this._nTimeout = PFunc.StringToInt(value, 300);
                  break;
                case "IGNORECA":
                  value = reader.ReadElementString(reader.LocalName);
                  this._bIgnoreCA = (value == "1");
                  break;
                case "IGNORENAME":
                  value = reader.ReadElementString(reader.LocalName);
                  this._bIgnoreName = (value == "1");
                  break;
                case "IGNOREDATE":
                  value = reader.ReadElementString(reader.LocalName);
                  this._bIgnoreDate = (value == "1");
                  break;
                case "STARTTLS":
                  value = reader.ReadElementString(reader.LocalName);
                  this._bSTARTTLS = (value == "1");
                  break;
                case "OAUTH":
                  value = reader.ReadElementString(reader.LocalName);
                  this._bOAuth = (value == "1");
                  break;
                case "CC":
                  // For types other than 1, these elements are not read here, so their text never
                  // reaches the form.
                  if (_nMailType == 1)
                  {
                    value = reader.ReadElementString(reader.LocalName);
                    this.txtCC.Text = value;
                  }
                  break;
                case "SUBJECT":
                  if (_nMailType == 1)
                  {
                    value = reader.ReadElementString(reader.LocalName);
                    this.txtSubject.Text = value;
                  }
                  break;
                case "BODY":
                  if (_nMailType == 1)
                  {
                    value = reader.ReadElementString(reader.LocalName);
                    this.txtBody.Text = value;
                  }
                  break;
                default:
                  break;
              }
              // CC, SUBJECT or BODY under another mail type leave value null, so the next Read
              // advances normally into their content.
              skipRead = (value != null);

            }
          }


        }
        catch (Exception ex)
        {
          Log.WriteExceptionLog(ex);
        }
        finally
        {
          if (reader != null)
            reader.Close();
        }
      }

      return ret;
    }

    private void DoSomething()
    {
      do
      {
        System.Threading.Thread.Sleep(1000);
        time++;
      }
      while (time <= timeOut || flag);
      this.BeginInvoke(new ChangeTextBoxValue(displayForm), "XXX");

    }


    delegate void ChangeTextBoxValue(string str);
    /// <summary>
    /// Starts at 60 and is replaced by _nTimeout before an OAuth send when that value is positive.
    /// </summary>
    int timeOut = 60;
    private void displayForm(string para)
    {
      if (dldg != null)
        dldg.Dispose();

      if (thread != null)
        thread.Abort();
    }


    /// <summary>
    /// Runs as the PProgressWnd work delegate and returns a boxed bool. It returns false for short
    /// arguments, a failed send or a logged exception. Connection settings come from the fields
    /// GetMailInfo filled, not from the arguments.
    /// </summary>
    private object SendMail(object[] args)
    {
      bool ret = false;

      try
      {
        if (args != null && args.Length >= 7)
        {
          string from = PFunc.ObjectToString(args[0]);
          string AccountName = PFunc.ObjectToString(args[1]);
          string to = PFunc.ObjectToString(args[2]);
          string cc = PFunc.ObjectToString(args[3]);
          string subject = PFunc.ObjectToString(args[4]);
          string body = PFunc.ObjectToString(args[5]);
          // This element must be a string[]; any other type throws, the exception is caught below,
          // and the result is false.
          string[] attachment = (string[])args[6];
          MailSend ms = new MailSend(false);

          ms.Username = this._strUsername;
          ms.Password = this._strPassword;
          ms.Server = this._strServer;
          // A gmail.com server with SSL on and STARTTLS off is forced onto port 465 whatever PORT
          // says. For example, PORT 587 with SSL=1 and STARTTLS=0 connects on 465, while
          // STARTTLS=1 keeps 587.
          if (this._strServer.ToLower().IndexOf("gmail.com") >= 0 && _bSSL && this._bSTARTTLS == false)
          {
            ms.ServerPort = 465;
          }
          else
          {
            ms.ServerPort = this._nPort;
          }
          ms.UseSSL = this._bSSL;
          ms.Timeout = this._nTimeout;
          ms.IgnoreCA = this._bIgnoreCA;
          ms.IgnoreName = this._bIgnoreName;
          ms.IgnoreDate = this._bIgnoreDate;
          ms.UseStartTls = this._bSTARTTLS;
          ms.UseOAuth = this._bOAuth;


          // The eighth argument is unboxed to EmailType and passed through to MailSend.
          if (!ms.Send(from, AccountName, to, cc, subject, body, attachment, (VELMEDOR.NetTransport.EmailType)args[7]))
          {
            this._strMailError = ms.MailError;
            ret = false;
          }
          else
          {
            // The values go into AD01DC through the property, so the caller sees them, and Load
            // formats them in read-only mode as the date, time and attachment text.
            AD01DC.AD01032 = ms.AD01032;
            AD01DC.AD01033 = ms.AD01033;
            AD01DC.AD01034 = ms.AD01034;
            this._strMailError = "";
            ret = true;
          }
        }
      }
      catch (Exception ex)
      {
        Log.WriteExceptionLog(ex);
      }

      return ret;
    }
    #endregion

	}
}
