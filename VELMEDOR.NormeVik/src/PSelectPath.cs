/*
 * Lets the user pick a folder, shows it in a read-only text box, and on OK copies it into
 * productPath and writes it to Config under the AtsSumProductPath key before closing with
 * DialogResult.OK. A caller sets productPath before showing the form so the Load handler can
 * prefill the box. Cancel closes with DialogResult.Cancel and changes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    public class PSelectPath : BaseForm
    {
        private IContainer components;
        private Label label1;
        private TextBox txt_folderPath;
        private Button btn_selectFolder;
        private Button btn_Ok;
        private Button btn_Close;
        private FolderBrowserDialog folderBrowserDialog;

        /// <summary>
        /// Starts empty, so a caller that never sets productPath gets a blank box on load.
        /// </summary>
        private string _productPath = "";

        public string productPath
        {
            get { return _productPath; }
            set { _productPath = value; }
        }

        public PSelectPath()
        {
            InitializeComponent();
        }

        private void btn_selectFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = "現場データの置かれるフォルダを選びます。";
            // Seeding SelectedPath from the box opens the browser at the current choice; since the
            // ShowDialog result is ignored, cancelling copies the unchanged path back.
            folderBrowserDialog.SelectedPath = txt_folderPath.Text;
            folderBrowserDialog.ShowDialog();
            txt_folderPath.Text = folderBrowserDialog.SelectedPath;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            //パスを取得する
            _productPath = txt_folderPath.Text;

            PFunc.SetSettingValue(Config.AppSettings.Settings, "AtsSumProductPath", _productPath);
            Config.Save();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void PInitSetting_Load(object sender, EventArgs e)
        {
            txt_folderPath.Text = _productPath;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txt_folderPath = new TextBox();
            this.btn_selectFolder = new Button();
            this.btn_Ok = new Button();
            this.btn_Close = new Button();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(137, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "積算データ取込フォルダ";
            // 
            // txt_folderPath
            // 
            this.txt_folderPath.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.txt_folderPath.Location = new Point(9, 30);
            this.txt_folderPath.Name = "txt_folderPath";
            this.txt_folderPath.ReadOnly = true;
            this.txt_folderPath.Size = new Size(367, 19);
            this.txt_folderPath.TabIndex = 1;
            // 
            // btn_selectFolder
            // 
            this.btn_selectFolder.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btn_selectFolder.Location = new Point(382, 30);
            this.btn_selectFolder.Name = "btn_selectFolder";
            this.btn_selectFolder.Size = new Size(38, 19);
            this.btn_selectFolder.TabIndex = 2;
            this.btn_selectFolder.Text = "参照";
            this.btn_selectFolder.UseVisualStyleBackColor = true;
            this.btn_selectFolder.Click += new EventHandler(this.btn_selectFolder_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btn_Ok.Location = new Point(257, 62);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(75, 22);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Font = new Font("ＭＳ 明朝", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btn_Close.Location = new Point(345, 62);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(75, 22);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "キャンセル";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            // 
            // PSelectPath
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 94);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_selectFolder);
            this.Controls.Add(this.txt_folderPath);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "PSelectPath";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "初期設定";
            this.Load += new EventHandler(this.PInitSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
