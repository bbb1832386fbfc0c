using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    partial class PDataCopyDest
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDataCopyDest));
            this.btnSearch = new System.Windows.Forms.Button();
            this.fgdDataCopyDest = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtTou = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblTou = new System.Windows.Forms.Label();
            this.lblGenba = new System.Windows.Forms.Label();
            this.txtGenba = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblBui = new System.Windows.Forms.Label();
            this.txtKouku = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblKai = new System.Windows.Forms.Label();
            this.lblKouku = new System.Windows.Forms.Label();
            this.lblNyuryokubiFrom = new System.Windows.Forms.Label();
            this.dtpNyuryokubiTo = new System.Windows.Forms.DateTimePicker();
            this.dtpNyuryokubiFrom = new System.Windows.Forms.DateTimePicker();
            this.chkNyuryokubi = new System.Windows.Forms.CheckBox();
            this.lblHannyuubiFrom = new System.Windows.Forms.Label();
            this.dtpHannyuubiTo = new System.Windows.Forms.DateTimePicker();
            this.dtpHannyuubiFrom = new System.Windows.Forms.DateTimePicker();
            this.chkHannyuubi = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtKakouMethod = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtHinsu = new VELMEDOR.NormeVik.TextBoxPlus();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cboKai = new System.Windows.Forms.ComboBox();
            this.cboBui = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.fgdDataCopyDest)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(747, 58);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 100;
            this.btnSearch.Text = "検索(&F)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // fgdDataCopyDest
            // 
            this.fgdDataCopyDest.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdDataCopyDest.AllowEditing = false;
            this.fgdDataCopyDest.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdDataCopyDest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgdDataCopyDest.ColumnInfo = "10,1,0,0,0,80,Columns:";
            this.fgdDataCopyDest.ExtendLastCol = true;
            this.fgdDataCopyDest.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdDataCopyDest.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdDataCopyDest.Location = new System.Drawing.Point(12, 111);
            this.fgdDataCopyDest.Name = "fgdDataCopyDest";
            this.fgdDataCopyDest.Rows.DefaultSize = 18;
            this.fgdDataCopyDest.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgdDataCopyDest.Size = new System.Drawing.Size(810, 424);
            this.fgdDataCopyDest.StyleInfo = resources.GetString("fgdDataCopyDest.StyleInfo");
            this.fgdDataCopyDest.TabIndex = 110;
            this.fgdDataCopyDest.DoubleClick += new System.EventHandler(this.fgdDataCopyDest_DoubleClick);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(747, 549);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 150;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtTou
            // 
            this.txtTou.CausesValidation = false;
            this.txtTou.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtTou.Location = new System.Drawing.Point(379, 12);
            this.txtTou.MaxLength = 24;
            this.txtTou.MaxValue = ((long)(999999999));
            this.txtTou.MinValue = ((long)(0));
            this.txtTou.Name = "txtTou";
            this.txtTou.ReadOnly = true;
            this.txtTou.Size = new System.Drawing.Size(154, 19);
            this.txtTou.TabIndex = 205;
            this.txtTou.TabStop = false;
            this.txtTou.Text = "XXXXXXXXXXXXXXXXXXXXXXXX";
            // 
            // lblTou
            // 
            this.lblTou.AutoSize = true;
            this.lblTou.Location = new System.Drawing.Point(350, 15);
            this.lblTou.Name = "lblTou";
            this.lblTou.Size = new System.Drawing.Size(23, 12);
            this.lblTou.TabIndex = 207;
            this.lblTou.Text = "棟:";
            // 
            // lblGenba
            // 
            this.lblGenba.AutoSize = true;
            this.lblGenba.Location = new System.Drawing.Point(18, 15);
            this.lblGenba.Name = "lblGenba";
            this.lblGenba.Size = new System.Drawing.Size(35, 12);
            this.lblGenba.TabIndex = 206;
            this.lblGenba.Text = "現場:";
            // 
            // txtGenba
            // 
            this.txtGenba.CausesValidation = false;
            this.txtGenba.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtGenba.Location = new System.Drawing.Point(59, 12);
            this.txtGenba.MaxLength = 40;
            this.txtGenba.MaxValue = ((long)(999999999));
            this.txtGenba.MinValue = ((long)(0));
            this.txtGenba.Name = "txtGenba";
            this.txtGenba.ReadOnly = true;
            this.txtGenba.Size = new System.Drawing.Size(248, 19);
            this.txtGenba.TabIndex = 204;
            this.txtGenba.TabStop = false;
            this.txtGenba.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            // 
            // lblBui
            // 
            this.lblBui.AutoSize = true;
            this.lblBui.Location = new System.Drawing.Point(413, 89);
            this.lblBui.Name = "lblBui";
            this.lblBui.Size = new System.Drawing.Size(35, 12);
            this.lblBui.TabIndex = 213;
            this.lblBui.Text = "部位:";
            // 
            // txtKouku
            // 
            this.txtKouku.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtKouku.Location = new System.Drawing.Point(59, 86);
            this.txtKouku.MaxLength = 20;
            this.txtKouku.MaxValue = ((long)(999999999));
            this.txtKouku.MinValue = ((long)(0));
            this.txtKouku.Name = "txtKouku";
            this.txtKouku.Size = new System.Drawing.Size(128, 19);
            this.txtKouku.TabIndex = 70;
            // 
            // lblKai
            // 
            this.lblKai.AutoSize = true;
            this.lblKai.Location = new System.Drawing.Point(229, 89);
            this.lblKai.Name = "lblKai";
            this.lblKai.Size = new System.Drawing.Size(23, 12);
            this.lblKai.TabIndex = 212;
            this.lblKai.Text = "階:";
            // 
            // lblKouku
            // 
            this.lblKouku.AutoSize = true;
            this.lblKouku.Location = new System.Drawing.Point(18, 89);
            this.lblKouku.Name = "lblKouku";
            this.lblKouku.Size = new System.Drawing.Size(35, 12);
            this.lblKouku.TabIndex = 211;
            this.lblKouku.Text = "工区:";
            // 
            // lblNyuryokubiFrom
            // 
            this.lblNyuryokubiFrom.AutoSize = true;
            this.lblNyuryokubiFrom.Location = new System.Drawing.Point(206, 64);
            this.lblNyuryokubiFrom.Name = "lblNyuryokubiFrom";
            this.lblNyuryokubiFrom.Size = new System.Drawing.Size(17, 12);
            this.lblNyuryokubiFrom.TabIndex = 217;
            this.lblNyuryokubiFrom.Text = "～";
            // 
            // dtpNyuryokubiTo
            // 
            this.dtpNyuryokubiTo.Location = new System.Drawing.Point(229, 60);
            this.dtpNyuryokubiTo.Name = "dtpNyuryokubiTo";
            this.dtpNyuryokubiTo.Size = new System.Drawing.Size(108, 19);
            this.dtpNyuryokubiTo.TabIndex = 30;
            // 
            // dtpNyuryokubiFrom
            // 
            this.dtpNyuryokubiFrom.Location = new System.Drawing.Point(92, 60);
            this.dtpNyuryokubiFrom.Name = "dtpNyuryokubiFrom";
            this.dtpNyuryokubiFrom.Size = new System.Drawing.Size(108, 19);
            this.dtpNyuryokubiFrom.TabIndex = 20;
            // 
            // chkNyuryokubi
            // 
            this.chkNyuryokubi.AutoSize = true;
            this.chkNyuryokubi.Location = new System.Drawing.Point(20, 62);
            this.chkNyuryokubi.Name = "chkNyuryokubi";
            this.chkNyuryokubi.Size = new System.Drawing.Size(66, 16);
            this.chkNyuryokubi.TabIndex = 10;
            this.chkNyuryokubi.Text = "入力日:";
            this.chkNyuryokubi.UseVisualStyleBackColor = true;
            this.chkNyuryokubi.CheckedChanged += new System.EventHandler(this.chkNyuryokubi_CheckedChanged);
            // 
            // lblHannyuubiFrom
            // 
            this.lblHannyuubiFrom.AutoSize = true;
            this.lblHannyuubiFrom.Location = new System.Drawing.Point(556, 64);
            this.lblHannyuubiFrom.Name = "lblHannyuubiFrom";
            this.lblHannyuubiFrom.Size = new System.Drawing.Size(17, 12);
            this.lblHannyuubiFrom.TabIndex = 221;
            this.lblHannyuubiFrom.Text = "～";
            // 
            // dtpHannyuubiTo
            // 
            this.dtpHannyuubiTo.Location = new System.Drawing.Point(579, 60);
            this.dtpHannyuubiTo.Name = "dtpHannyuubiTo";
            this.dtpHannyuubiTo.Size = new System.Drawing.Size(108, 19);
            this.dtpHannyuubiTo.TabIndex = 60;
            // 
            // dtpHannyuubiFrom
            // 
            this.dtpHannyuubiFrom.Location = new System.Drawing.Point(442, 60);
            this.dtpHannyuubiFrom.Name = "dtpHannyuubiFrom";
            this.dtpHannyuubiFrom.Size = new System.Drawing.Size(108, 19);
            this.dtpHannyuubiFrom.TabIndex = 50;
            // 
            // chkHannyuubi
            // 
            this.chkHannyuubi.AutoSize = true;
            this.chkHannyuubi.Location = new System.Drawing.Point(370, 62);
            this.chkHannyuubi.Name = "chkHannyuubi";
            this.chkHannyuubi.Size = new System.Drawing.Size(66, 16);
            this.chkHannyuubi.TabIndex = 40;
            this.chkHannyuubi.Text = "搬入日:";
            this.chkHannyuubi.UseVisualStyleBackColor = true;
            this.chkHannyuubi.CheckedChanged += new System.EventHandler(this.chkHannyuubi_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(208, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 223;
            this.label2.Text = "加工方法:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 222;
            this.label1.Text = "品種:";
            // 
            // txtKakouMethod
            // 
            this.txtKakouMethod.CausesValidation = false;
            this.txtKakouMethod.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtKakouMethod.Location = new System.Drawing.Point(273, 36);
            this.txtKakouMethod.MaxLength = 24;
            this.txtKakouMethod.MaxValue = ((long)(999999999));
            this.txtKakouMethod.MinValue = ((long)(0));
            this.txtKakouMethod.Name = "txtKakouMethod";
            this.txtKakouMethod.ReadOnly = true;
            this.txtKakouMethod.Size = new System.Drawing.Size(100, 19);
            this.txtKakouMethod.TabIndex = 205;
            this.txtKakouMethod.TabStop = false;
            // 
            // txtHinsu
            // 
            this.txtHinsu.CausesValidation = false;
            this.txtHinsu.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtHinsu.Location = new System.Drawing.Point(59, 36);
            this.txtHinsu.MaxLength = 24;
            this.txtHinsu.MaxValue = ((long)(999999999));
            this.txtHinsu.MinValue = ((long)(0));
            this.txtHinsu.Name = "txtHinsu";
            this.txtHinsu.ReadOnly = true;
            this.txtHinsu.Size = new System.Drawing.Size(112, 19);
            this.txtHinsu.TabIndex = 205;
            this.txtHinsu.TabStop = false;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(585, 549);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 130;
            this.btnNew.Text = "新規入力";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(666, 549);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 140;
            this.btnAdd.Text = "確定(&O)";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cboKai
            // 
            this.cboKai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKai.FormattingEnabled = true;
            this.cboKai.Location = new System.Drawing.Point(258, 84);
            this.cboKai.Name = "cboKai";
            this.cboKai.Size = new System.Drawing.Size(128, 20);
            this.cboKai.TabIndex = 80;
            // 
            // cboBui
            // 
            this.cboBui.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBui.FormattingEnabled = true;
            this.cboBui.Location = new System.Drawing.Point(454, 84);
            this.cboBui.Name = "cboBui";
            this.cboBui.Size = new System.Drawing.Size(128, 20);
            this.cboBui.TabIndex = 90;
            // 
            // PDataCopyDest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 584);
            this.Controls.Add(this.cboBui);
            this.Controls.Add(this.cboKai);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblHannyuubiFrom);
            this.Controls.Add(this.dtpHannyuubiTo);
            this.Controls.Add(this.dtpHannyuubiFrom);
            this.Controls.Add(this.chkHannyuubi);
            this.Controls.Add(this.lblNyuryokubiFrom);
            this.Controls.Add(this.dtpNyuryokubiTo);
            this.Controls.Add(this.dtpNyuryokubiFrom);
            this.Controls.Add(this.chkNyuryokubi);
            this.Controls.Add(this.lblBui);
            this.Controls.Add(this.txtKouku);
            this.Controls.Add(this.lblKai);
            this.Controls.Add(this.lblKouku);
            this.Controls.Add(this.txtHinsu);
            this.Controls.Add(this.txtKakouMethod);
            this.Controls.Add(this.txtTou);
            this.Controls.Add(this.lblTou);
            this.Controls.Add(this.lblGenba);
            this.Controls.Add(this.txtGenba);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.fgdDataCopyDest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "PDataCopyDest";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "加工帳コピー先";
            this.Load += new System.EventHandler(this.PStockPrint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgdDataCopyDest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSearch;
        private C1.Win.C1FlexGrid.C1FlexGrid fgdDataCopyDest;
        private System.Windows.Forms.Button btnClose;
        private VELMEDOR.NormeVik.TextBoxPlus txtTou;
        private System.Windows.Forms.Label lblTou;
        private System.Windows.Forms.Label lblGenba;
        private VELMEDOR.NormeVik.TextBoxPlus txtGenba;
        private System.Windows.Forms.Label lblBui;
        private VELMEDOR.NormeVik.TextBoxPlus txtKouku;
        private System.Windows.Forms.Label lblKai;
        private System.Windows.Forms.Label lblKouku;
        private System.Windows.Forms.Label lblNyuryokubiFrom;
        private System.Windows.Forms.DateTimePicker dtpNyuryokubiTo;
        private System.Windows.Forms.DateTimePicker dtpNyuryokubiFrom;
        private System.Windows.Forms.CheckBox chkNyuryokubi;
        private System.Windows.Forms.Label lblHannyuubiFrom;
        private System.Windows.Forms.DateTimePicker dtpHannyuubiTo;
        private System.Windows.Forms.DateTimePicker dtpHannyuubiFrom;
        private System.Windows.Forms.CheckBox chkHannyuubi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private VELMEDOR.NormeVik.TextBoxPlus txtKakouMethod;
        private VELMEDOR.NormeVik.TextBoxPlus txtHinsu;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ComboBox cboKai;
        private System.Windows.Forms.ComboBox cboBui;
    }
}
