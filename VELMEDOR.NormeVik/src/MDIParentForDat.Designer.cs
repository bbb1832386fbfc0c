namespace VELMEDOR.NormeVik
{
    partial class MDIParentForDat
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kakouToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kakouOutPutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kakouInPutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataDelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.masterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dbUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.eusbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnKakou = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.btnKakouOutPut = new System.Windows.Forms.ToolStripButton();
            this.btnKakouInPut = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.SpringToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.DateToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tvZenekonList = new System.Windows.Forms.TreeView();
            this.splZenekon = new System.Windows.Forms.Splitter();
            this.fgdGenbaList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tmrDate = new System.Windows.Forms.Timer(this.components);
            this.appUpdater = new Microsoft.Samples.AppUpdater.AppUpdater();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgdGenbaList)).BeginInit();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpMenuToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip.TabIndex = 0;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kakouToolStripMenuItem,
            this.toolStripSeparator1,
            this.importToolStripMenuItem,
            this.kakouOutPutToolStripMenuItem,
            this.kakouInPutToolStripMenuItem,
            this.toolStripSeparator2,
            this.restoreDataToolStripMenuItem,
            this.dataDelToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "ファイル(&F)";
            this.kakouToolStripMenuItem.Name = "kakouToolStripMenuItem";
            this.kakouToolStripMenuItem.Text = "加工帳一覧(&K)";
            this.kakouToolStripMenuItem.Click += new System.EventHandler(this.kakouToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Text = "現場情報取込(&I)...";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.btnImport_Click);
            this.kakouOutPutToolStripMenuItem.Name = "kakouOutPutToolStripMenuItem";
            this.kakouOutPutToolStripMenuItem.Text = "CSV出力(&O)...";
            this.kakouOutPutToolStripMenuItem.Click += new System.EventHandler(this.kakouOutPutToolStripMenuItem_Click);
            this.kakouInPutToolStripMenuItem.Name = "kakouInPutToolStripMenuItem";
            this.kakouInPutToolStripMenuItem.Text = "CSV取込(&P)...";
            this.kakouInPutToolStripMenuItem.Click += new System.EventHandler(this.kakouInPutToolStripMenuItem_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.restoreDataToolStripMenuItem.Name = "restoreDataToolStripMenuItem";
            this.restoreDataToolStripMenuItem.Text = "データ復元(&R)...";
            this.restoreDataToolStripMenuItem.Click += new System.EventHandler(this.restoreDataToolStripMenuItem_Click);
            this.dataDelToolStripMenuItem.Name = "dataDelToolStripMenuItem";
            this.dataDelToolStripMenuItem.Text = "データ削除(&D)...";
            this.dataDelToolStripMenuItem.Click += new System.EventHandler(this.dataDelToolStripMenuItem_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "終了(&X)";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolsStripMenuItem_Click);
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBarToolStripMenuItem,
            this.statusBarToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "表示(&V)";
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckOnClick = true;
            this.toolBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
            this.toolBarToolStripMenuItem.Text = "ツールバー(&T)";
            this.toolBarToolStripMenuItem.Click += new System.EventHandler(this.ToolBarToolStripMenuItem_Click);
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Text = "ステータスバー(&S)";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.StatusBarToolStripMenuItem_Click);
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.masterToolStripMenuItem,
            this.mailToolStripMenuItem,
            this.dbUpdateToolStripMenuItem,
            this.toolStripSeparator4,
            this.eusbToolStripMenuItem,
            this.toolStripSeparator5,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "ツール(&T)";
            this.masterToolStripMenuItem.Name = "masterToolStripMenuItem";
            this.masterToolStripMenuItem.Text = "マスタ登録(&M)...";
            this.masterToolStripMenuItem.Click += new System.EventHandler(this.masterToolStripMenuItem_Click);
            this.mailToolStripMenuItem.Name = "mailToolStripMenuItem";
            this.mailToolStripMenuItem.Text = "メール設定(&L)...";
            this.mailToolStripMenuItem.Click += new System.EventHandler(this.mailToolStripMenuItem_Click);
            this.dbUpdateToolStripMenuItem.Name = "dbUpdateToolStripMenuItem";
            this.dbUpdateToolStripMenuItem.Text = "DB更新クエリ(&Q)...";
            this.dbUpdateToolStripMenuItem.Click += new System.EventHandler(this.dbUpdateToolStripMenuItem_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.eusbToolStripMenuItem.Name = "eusbToolStripMenuItem";
            this.eusbToolStripMenuItem.Text = "E-USB情報(&E)...";
            this.eusbToolStripMenuItem.Click += new System.EventHandler(this.eusbToolStripMenuItem_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Text = "オプション(&O)...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            this.helpMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.releaseToolStripMenuItem,
            this.toolStripSeparator6,
            this.aboutToolStripMenuItem});
            this.helpMenuToolStripMenuItem.Name = "helpMenuToolStripMenuItem";
            this.helpMenuToolStripMenuItem.Text = "ヘルプ(&H)";
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeyDisplayString = "F1";
            this.helpToolStripMenuItem.Text = "ヘルプ(&H)";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            this.releaseToolStripMenuItem.Name = "releaseToolStripMenuItem";
            this.releaseToolStripMenuItem.Text = "リリースノート(&R)";
            this.releaseToolStripMenuItem.Click += new System.EventHandler(this.releaseToolStripMenuItem_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "バージョン情報(&A)...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnKakou,
            this.toolStripSeparator7,
            this.btnImport,
            this.btnKakouOutPut,
            this.btnKakouInPut});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1008, 25);
            this.toolStrip.TabIndex = 1;
            this.btnKakou.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnKakou.Name = "btnKakou";
            this.btnKakou.Text = "加工帳一覧";
            this.btnKakou.Click += new System.EventHandler(this.btnKakou_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnImport.Name = "btnImport";
            this.btnImport.Text = "現場情報取込";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnKakouOutPut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnKakouOutPut.Name = "btnKakouOutPut";
            this.btnKakouOutPut.Text = "CSV出力";
            this.btnKakouOutPut.Click += new System.EventHandler(this.btnKakouOutPut_Click);
            this.btnKakouInPut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnKakouInPut.Name = "btnKakouInPut";
            this.btnKakouInPut.Text = "CSV取込";
            this.btnKakouInPut.Click += new System.EventHandler(this.btnKakouInPut_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SpringToolStripStatusLabel,
            this.DateToolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 707);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip.TabIndex = 4;
            // 
            // SpringToolStripStatusLabel
            // 
            this.SpringToolStripStatusLabel.Name = "SpringToolStripStatusLabel";
            this.SpringToolStripStatusLabel.Size = new System.Drawing.Size(923, 17);
            this.SpringToolStripStatusLabel.Spring = true;
            this.SpringToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DateToolStripStatusLabel
            // 
            this.DateToolStripStatusLabel.Name = "DateToolStripStatusLabel";
            this.DateToolStripStatusLabel.Size = new System.Drawing.Size(70, 17);
            this.DateToolStripStatusLabel.Text = "yyyy-MM-dd";
            // 
            // tvZenekonList
            // 
            this.tvZenekonList.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvZenekonList.HideSelection = false;
            this.tvZenekonList.Location = new System.Drawing.Point(0, 49);
            this.tvZenekonList.Name = "tvZenekonList";
            this.tvZenekonList.Size = new System.Drawing.Size(220, 658);
            this.tvZenekonList.TabIndex = 2;
            this.tvZenekonList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvZenekonList_AfterSelect);
            // 
            // splZenekon
            // 
            this.splZenekon.Location = new System.Drawing.Point(220, 49);
            this.splZenekon.Name = "splZenekon";
            this.splZenekon.Size = new System.Drawing.Size(3, 658);
            this.splZenekon.TabIndex = 5;
            this.splZenekon.TabStop = false;
            // 
            // fgdGenbaList
            // 
            this.fgdGenbaList.AllowEditing = false;
            this.fgdGenbaList.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"GENBACD\";Caption:\"現場CD\";Visible:False;}\t2{Name:\"AM05002\";Caption:\"現場コード\";Width:150;}\t3{Name:\"GENBA\";Caption:\"現場名\";Width:300;}\t4{Name:\"TOU\";Caption:\"棟名\";Width:200;}\t5{Name:\"AM05007\";Caption:\"担当者\";Width:150;}\t";
            this.fgdGenbaList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgdGenbaList.ExtendLastCol = true;
            this.fgdGenbaList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdGenbaList.Location = new System.Drawing.Point(223, 49);
            this.fgdGenbaList.Name = "fgdGenbaList";
            this.fgdGenbaList.Rows.Count = 1;
            this.fgdGenbaList.Rows.DefaultSize = 20;
            this.fgdGenbaList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgdGenbaList.Size = new System.Drawing.Size(785, 658);
            this.fgdGenbaList.StyleInfo = "Normal{BackColor:Window;ForeColor:WindowText;}\tFixed{BackColor:Control;ForeColor:ControlText;TextAlign:CenterCenter;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tEmptyArea{BackColor:AppWorkspace;}";
            this.fgdGenbaList.TabIndex = 3;
            this.fgdGenbaList.DoubleClick += new System.EventHandler(this.fgdDataList_DoubleClick);
            // 
            // tmrDate
            // 
            this.tmrDate.Enabled = true;
            this.tmrDate.Interval = 60000;
            this.tmrDate.Tick += new System.EventHandler(this.tmrDate_Tick);
            // 
            // appUpdater
            // 
            this.appUpdater.OnUpdateDetected += new System.EventHandler(this.appUpdater_OnUpdateDetected);
            this.appUpdater.OnUpdateComplete += new Microsoft.Samples.AppUpdater.UpdateCompleteEventHandler(this.appUpdater_OnUpdateComplete);
            // 
            // MDIParentForDat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.fgdGenbaList);
            this.Controls.Add(this.splZenekon);
            this.Controls.Add(this.tvZenekonList);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MDIParentForDat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "加工帳入力システム";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MDIParentForDat_FormClosing);
            this.Load += new System.EventHandler(this.MDIParentForDat_Load);
            this.Shown += new System.EventHandler(this.MDIParentForDat_Shown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgdGenbaList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kakouToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kakouOutPutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kakouInPutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem restoreDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataDelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem masterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dbUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem eusbToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem releaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnKakou;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btnImport;
        private System.Windows.Forms.ToolStripButton btnKakouOutPut;
        private System.Windows.Forms.ToolStripButton btnKakouInPut;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel SpringToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel DateToolStripStatusLabel;
        private System.Windows.Forms.TreeView tvZenekonList;
        private System.Windows.Forms.Splitter splZenekon;
        private C1.Win.C1FlexGrid.C1FlexGrid fgdGenbaList;
        private System.Windows.Forms.Timer tmrDate;
        private Microsoft.Samples.AppUpdater.AppUpdater appUpdater;
    }
}
