namespace DrawKitAPI
{
    partial class FComputationalSymbol
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnNo1 = new System.Windows.Forms.Button();
            this.btnNo2 = new System.Windows.Forms.Button();
            this.btnNo3 = new System.Windows.Forms.Button();
            this.btnNo4 = new System.Windows.Forms.Button();
            this.btnNo5 = new System.Windows.Forms.Button();
            this.btnNo6 = new System.Windows.Forms.Button();
            this.btnNo7 = new System.Windows.Forms.Button();
            this.btnNo8 = new System.Windows.Forms.Button();
            this.btnNo9 = new System.Windows.Forms.Button();
            this.btnNo10 = new System.Windows.Forms.Button();
            this.btnNo11 = new System.Windows.Forms.Button();
            this.btnNo12 = new System.Windows.Forms.Button();
            this.btnNo13 = new System.Windows.Forms.Button();
            this.btnNo14 = new System.Windows.Forms.Button();
            this.btnNo15 = new System.Windows.Forms.Button();
            this.btnNum7 = new System.Windows.Forms.Button();
            this.btnNum8 = new System.Windows.Forms.Button();
            this.btnNum9 = new System.Windows.Forms.Button();
            this.btnDiv = new System.Windows.Forms.Button();
            this.btnParenOpen = new System.Windows.Forms.Button();
            this.btnNum4 = new System.Windows.Forms.Button();
            this.btnNum5 = new System.Windows.Forms.Button();
            this.btnNum6 = new System.Windows.Forms.Button();
            this.btnMul = new System.Windows.Forms.Button();
            this.btnParenClose = new System.Windows.Forms.Button();
            this.btnNum1 = new System.Windows.Forms.Button();
            this.btnNum2 = new System.Windows.Forms.Button();
            this.btnNum3 = new System.Windows.Forms.Button();
            this.btnSub = new System.Windows.Forms.Button();
            this.btnAC = new System.Windows.Forms.Button();
            this.btnNum0 = new System.Windows.Forms.Button();
            this.btnDot = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnBS = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnNo1
            // 
            this.btnNo1.Location = new System.Drawing.Point(12, 12);
            this.btnNo1.Name = "btnNo1";
            this.btnNo1.Size = new System.Drawing.Size(48, 32);
            this.btnNo1.TabIndex = 0;
            this.btnNo1.TabStop = false;
            this.btnNo1.Text = "①";
            this.btnNo1.UseVisualStyleBackColor = true;
            this.btnNo1.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo2
            // 
            this.btnNo2.Location = new System.Drawing.Point(64, 12);
            this.btnNo2.Name = "btnNo2";
            this.btnNo2.Size = new System.Drawing.Size(48, 32);
            this.btnNo2.TabIndex = 1;
            this.btnNo2.TabStop = false;
            this.btnNo2.Text = "②";
            this.btnNo2.UseVisualStyleBackColor = true;
            this.btnNo2.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo3
            // 
            this.btnNo3.Location = new System.Drawing.Point(116, 12);
            this.btnNo3.Name = "btnNo3";
            this.btnNo3.Size = new System.Drawing.Size(48, 32);
            this.btnNo3.TabIndex = 2;
            this.btnNo3.TabStop = false;
            this.btnNo3.Text = "③";
            this.btnNo3.UseVisualStyleBackColor = true;
            this.btnNo3.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo4
            // 
            this.btnNo4.Location = new System.Drawing.Point(168, 12);
            this.btnNo4.Name = "btnNo4";
            this.btnNo4.Size = new System.Drawing.Size(48, 32);
            this.btnNo4.TabIndex = 3;
            this.btnNo4.TabStop = false;
            this.btnNo4.Text = "④";
            this.btnNo4.UseVisualStyleBackColor = true;
            this.btnNo4.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo5
            // 
            this.btnNo5.Location = new System.Drawing.Point(220, 12);
            this.btnNo5.Name = "btnNo5";
            this.btnNo5.Size = new System.Drawing.Size(48, 32);
            this.btnNo5.TabIndex = 4;
            this.btnNo5.TabStop = false;
            this.btnNo5.Text = "⑤";
            this.btnNo5.UseVisualStyleBackColor = true;
            this.btnNo5.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo6
            // 
            this.btnNo6.Location = new System.Drawing.Point(12, 48);
            this.btnNo6.Name = "btnNo6";
            this.btnNo6.Size = new System.Drawing.Size(48, 32);
            this.btnNo6.TabIndex = 5;
            this.btnNo6.TabStop = false;
            this.btnNo6.Text = "⑥";
            this.btnNo6.UseVisualStyleBackColor = true;
            this.btnNo6.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo7
            // 
            this.btnNo7.Location = new System.Drawing.Point(64, 48);
            this.btnNo7.Name = "btnNo7";
            this.btnNo7.Size = new System.Drawing.Size(48, 32);
            this.btnNo7.TabIndex = 6;
            this.btnNo7.TabStop = false;
            this.btnNo7.Text = "⑦";
            this.btnNo7.UseVisualStyleBackColor = true;
            this.btnNo7.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo8
            // 
            this.btnNo8.Location = new System.Drawing.Point(116, 48);
            this.btnNo8.Name = "btnNo8";
            this.btnNo8.Size = new System.Drawing.Size(48, 32);
            this.btnNo8.TabIndex = 7;
            this.btnNo8.TabStop = false;
            this.btnNo8.Text = "⑧";
            this.btnNo8.UseVisualStyleBackColor = true;
            this.btnNo8.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo9
            // 
            this.btnNo9.Location = new System.Drawing.Point(168, 48);
            this.btnNo9.Name = "btnNo9";
            this.btnNo9.Size = new System.Drawing.Size(48, 32);
            this.btnNo9.TabIndex = 8;
            this.btnNo9.TabStop = false;
            this.btnNo9.Text = "⑨";
            this.btnNo9.UseVisualStyleBackColor = true;
            this.btnNo9.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo10
            // 
            this.btnNo10.Location = new System.Drawing.Point(220, 48);
            this.btnNo10.Name = "btnNo10";
            this.btnNo10.Size = new System.Drawing.Size(48, 32);
            this.btnNo10.TabIndex = 9;
            this.btnNo10.TabStop = false;
            this.btnNo10.Text = "⑩";
            this.btnNo10.UseVisualStyleBackColor = true;
            this.btnNo10.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo11
            // 
            this.btnNo11.Location = new System.Drawing.Point(12, 84);
            this.btnNo11.Name = "btnNo11";
            this.btnNo11.Size = new System.Drawing.Size(48, 32);
            this.btnNo11.TabIndex = 10;
            this.btnNo11.TabStop = false;
            this.btnNo11.Text = "⑪";
            this.btnNo11.UseVisualStyleBackColor = true;
            this.btnNo11.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo12
            // 
            this.btnNo12.Location = new System.Drawing.Point(64, 84);
            this.btnNo12.Name = "btnNo12";
            this.btnNo12.Size = new System.Drawing.Size(48, 32);
            this.btnNo12.TabIndex = 11;
            this.btnNo12.TabStop = false;
            this.btnNo12.Text = "⑫";
            this.btnNo12.UseVisualStyleBackColor = true;
            this.btnNo12.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo13
            // 
            this.btnNo13.Location = new System.Drawing.Point(116, 84);
            this.btnNo13.Name = "btnNo13";
            this.btnNo13.Size = new System.Drawing.Size(48, 32);
            this.btnNo13.TabIndex = 12;
            this.btnNo13.TabStop = false;
            this.btnNo13.Text = "⑬";
            this.btnNo13.UseVisualStyleBackColor = true;
            this.btnNo13.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo14
            // 
            this.btnNo14.Location = new System.Drawing.Point(168, 84);
            this.btnNo14.Name = "btnNo14";
            this.btnNo14.Size = new System.Drawing.Size(48, 32);
            this.btnNo14.TabIndex = 13;
            this.btnNo14.TabStop = false;
            this.btnNo14.Text = "⑭";
            this.btnNo14.UseVisualStyleBackColor = true;
            this.btnNo14.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNo15
            // 
            this.btnNo15.Location = new System.Drawing.Point(220, 84);
            this.btnNo15.Name = "btnNo15";
            this.btnNo15.Size = new System.Drawing.Size(48, 32);
            this.btnNo15.TabIndex = 14;
            this.btnNo15.TabStop = false;
            this.btnNo15.Text = "⑮";
            this.btnNo15.UseVisualStyleBackColor = true;
            this.btnNo15.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNum7
            // 
            this.btnNum7.Location = new System.Drawing.Point(12, 120);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(48, 32);
            this.btnNum7.TabIndex = 15;
            this.btnNum7.TabStop = false;
            this.btnNum7.Text = "7";
            this.btnNum7.UseVisualStyleBackColor = true;
            this.btnNum7.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNum8
            // 
            this.btnNum8.Location = new System.Drawing.Point(64, 120);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(48, 32);
            this.btnNum8.TabIndex = 16;
            this.btnNum8.TabStop = false;
            this.btnNum8.Text = "8";
            this.btnNum8.UseVisualStyleBackColor = true;
            this.btnNum8.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNum9
            // 
            this.btnNum9.Location = new System.Drawing.Point(116, 120);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(48, 32);
            this.btnNum9.TabIndex = 17;
            this.btnNum9.TabStop = false;
            this.btnNum9.Text = "9";
            this.btnNum9.UseVisualStyleBackColor = true;
            this.btnNum9.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnDiv
            // 
            this.btnDiv.Location = new System.Drawing.Point(168, 120);
            this.btnDiv.Name = "btnDiv";
            this.btnDiv.Size = new System.Drawing.Size(48, 32);
            this.btnDiv.TabIndex = 18;
            this.btnDiv.TabStop = false;
            this.btnDiv.Text = "/";
            this.btnDiv.UseVisualStyleBackColor = true;
            this.btnDiv.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnParenOpen
            // 
            this.btnParenOpen.Location = new System.Drawing.Point(220, 120);
            this.btnParenOpen.Name = "btnParenOpen";
            this.btnParenOpen.Size = new System.Drawing.Size(48, 32);
            this.btnParenOpen.TabIndex = 19;
            this.btnParenOpen.TabStop = false;
            this.btnParenOpen.Text = "(";
            this.btnParenOpen.UseVisualStyleBackColor = true;
            this.btnParenOpen.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNum4
            // 
            this.btnNum4.Location = new System.Drawing.Point(12, 156);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(48, 32);
            this.btnNum4.TabIndex = 20;
            this.btnNum4.TabStop = false;
            this.btnNum4.Text = "4";
            this.btnNum4.UseVisualStyleBackColor = true;
            this.btnNum4.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNum5
            // 
            this.btnNum5.Location = new System.Drawing.Point(64, 156);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(48, 32);
            this.btnNum5.TabIndex = 21;
            this.btnNum5.TabStop = false;
            this.btnNum5.Text = "5";
            this.btnNum5.UseVisualStyleBackColor = true;
            this.btnNum5.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNum6
            // 
            this.btnNum6.Location = new System.Drawing.Point(116, 156);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new System.Drawing.Size(48, 32);
            this.btnNum6.TabIndex = 22;
            this.btnNum6.TabStop = false;
            this.btnNum6.Text = "6";
            this.btnNum6.UseVisualStyleBackColor = true;
            this.btnNum6.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnMul
            // 
            this.btnMul.Location = new System.Drawing.Point(168, 156);
            this.btnMul.Name = "btnMul";
            this.btnMul.Size = new System.Drawing.Size(48, 32);
            this.btnMul.TabIndex = 23;
            this.btnMul.TabStop = false;
            this.btnMul.Text = "*";
            this.btnMul.UseVisualStyleBackColor = true;
            this.btnMul.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnClose
            // 
            this.btnParenClose.Location = new System.Drawing.Point(220, 156);
            this.btnParenClose.Name = "btnParenClose";
            this.btnParenClose.Size = new System.Drawing.Size(48, 32);
            this.btnParenClose.TabIndex = 24;
            this.btnParenClose.TabStop = false;
            this.btnParenClose.Text = ")";
            this.btnParenClose.UseVisualStyleBackColor = true;
            this.btnParenClose.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNum1
            // 
            this.btnNum1.Location = new System.Drawing.Point(12, 192);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new System.Drawing.Size(48, 32);
            this.btnNum1.TabIndex = 25;
            this.btnNum1.TabStop = false;
            this.btnNum1.Text = "1";
            this.btnNum1.UseVisualStyleBackColor = true;
            this.btnNum1.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNum2
            // 
            this.btnNum2.Location = new System.Drawing.Point(64, 192);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(48, 32);
            this.btnNum2.TabIndex = 26;
            this.btnNum2.TabStop = false;
            this.btnNum2.Text = "2";
            this.btnNum2.UseVisualStyleBackColor = true;
            this.btnNum2.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnNum3
            // 
            this.btnNum3.Location = new System.Drawing.Point(116, 192);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(48, 32);
            this.btnNum3.TabIndex = 27;
            this.btnNum3.TabStop = false;
            this.btnNum3.Text = "3";
            this.btnNum3.UseVisualStyleBackColor = true;
            this.btnNum3.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnSub
            // 
            this.btnSub.Location = new System.Drawing.Point(168, 192);
            this.btnSub.Name = "btnSub";
            this.btnSub.Size = new System.Drawing.Size(48, 32);
            this.btnSub.TabIndex = 28;
            this.btnSub.TabStop = false;
            this.btnSub.Text = "-";
            this.btnSub.UseVisualStyleBackColor = true;
            this.btnSub.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnAC
            // 
            this.btnAC.Location = new System.Drawing.Point(220, 192);
            this.btnAC.Name = "btnAC";
            this.btnAC.Size = new System.Drawing.Size(48, 32);
            this.btnAC.TabIndex = 29;
            this.btnAC.TabStop = false;
            this.btnAC.Text = "AC";
            this.btnAC.UseVisualStyleBackColor = true;
            this.btnAC.Click += new System.EventHandler(this.btnAC_Click);
            // 
            // btnNum0
            // 
            this.btnNum0.Location = new System.Drawing.Point(12, 228);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(48, 32);
            this.btnNum0.TabIndex = 30;
            this.btnNum0.TabStop = false;
            this.btnNum0.Text = "0";
            this.btnNum0.UseVisualStyleBackColor = true;
            this.btnNum0.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnDot
            // 
            this.btnDot.Location = new System.Drawing.Point(64, 228);
            this.btnDot.Name = "btnDot";
            this.btnDot.Size = new System.Drawing.Size(48, 32);
            this.btnDot.TabIndex = 31;
            this.btnDot.TabStop = false;
            this.btnDot.Text = ".";
            this.btnDot.UseVisualStyleBackColor = true;
            this.btnDot.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(168, 228);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(48, 32);
            this.btnAdd.TabIndex = 32;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "+";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnSymbol_Click);
            // 
            // btnBS
            // 
            this.btnBS.Location = new System.Drawing.Point(220, 228);
            this.btnBS.Name = "btnBS";
            this.btnBS.Size = new System.Drawing.Size(48, 32);
            this.btnBS.TabIndex = 33;
            this.btnBS.TabStop = false;
            this.btnBS.Text = "BS";
            this.btnBS.UseVisualStyleBackColor = true;
            this.btnBS.Click += new System.EventHandler(this.btnBS_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(220, 264);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(48, 32);
            this.btnDel.TabIndex = 34;
            this.btnDel.TabStop = false;
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 268);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 35;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FComputationalSymbol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 300);
            this.Controls.Add(this.btnNo1);
            this.Controls.Add(this.btnNo2);
            this.Controls.Add(this.btnNo3);
            this.Controls.Add(this.btnNo4);
            this.Controls.Add(this.btnNo5);
            this.Controls.Add(this.btnNo6);
            this.Controls.Add(this.btnNo7);
            this.Controls.Add(this.btnNo8);
            this.Controls.Add(this.btnNo9);
            this.Controls.Add(this.btnNo10);
            this.Controls.Add(this.btnNo11);
            this.Controls.Add(this.btnNo12);
            this.Controls.Add(this.btnNo13);
            this.Controls.Add(this.btnNo14);
            this.Controls.Add(this.btnNo15);
            this.Controls.Add(this.btnNum7);
            this.Controls.Add(this.btnNum8);
            this.Controls.Add(this.btnNum9);
            this.Controls.Add(this.btnDiv);
            this.Controls.Add(this.btnParenOpen);
            this.Controls.Add(this.btnNum4);
            this.Controls.Add(this.btnNum5);
            this.Controls.Add(this.btnNum6);
            this.Controls.Add(this.btnMul);
            this.Controls.Add(this.btnParenClose);
            this.Controls.Add(this.btnNum1);
            this.Controls.Add(this.btnNum2);
            this.Controls.Add(this.btnNum3);
            this.Controls.Add(this.btnSub);
            this.Controls.Add(this.btnAC);
            this.Controls.Add(this.btnNum0);
            this.Controls.Add(this.btnDot);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnBS);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FComputationalSymbol";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "計算記号";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnNo1;
        private System.Windows.Forms.Button btnNo2;
        private System.Windows.Forms.Button btnNo3;
        private System.Windows.Forms.Button btnNo4;
        private System.Windows.Forms.Button btnNo5;
        private System.Windows.Forms.Button btnNo6;
        private System.Windows.Forms.Button btnNo7;
        private System.Windows.Forms.Button btnNo8;
        private System.Windows.Forms.Button btnNo9;
        private System.Windows.Forms.Button btnNo10;
        private System.Windows.Forms.Button btnNo11;
        private System.Windows.Forms.Button btnNo12;
        private System.Windows.Forms.Button btnNo13;
        private System.Windows.Forms.Button btnNo14;
        private System.Windows.Forms.Button btnNo15;
        private System.Windows.Forms.Button btnNum7;
        private System.Windows.Forms.Button btnNum8;
        private System.Windows.Forms.Button btnNum9;
        private System.Windows.Forms.Button btnDiv;
        private System.Windows.Forms.Button btnParenOpen;
        private System.Windows.Forms.Button btnNum4;
        private System.Windows.Forms.Button btnNum5;
        private System.Windows.Forms.Button btnNum6;
        private System.Windows.Forms.Button btnMul;
        private System.Windows.Forms.Button btnParenClose;
        private System.Windows.Forms.Button btnNum1;
        private System.Windows.Forms.Button btnNum2;
        private System.Windows.Forms.Button btnNum3;
        private System.Windows.Forms.Button btnSub;
        private System.Windows.Forms.Button btnAC;
        private System.Windows.Forms.Button btnNum0;
        private System.Windows.Forms.Button btnDot;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnBS;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnClose;
    }
}
