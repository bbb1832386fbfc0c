using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;
using GrapeCity.ActiveReports.Viewer;
using GrapeCity.ActiveReports;

namespace VELMEDOR.NormeVik
{
    public partial class PAM33KEIJ_New : BaseForm
    {
        /// <summary>
        /// Designer-built layout; the segment rows ① to ⑮ share CheckedChanged handlers per row, so
        /// keep wiring paired.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PAM33KEIJ_New));
            this.label10 = new System.Windows.Forms.Label();
            this.lblKeijyouCD = new System.Windows.Forms.Label();
            this.lblKeijyouName = new System.Windows.Forms.Label();
            this.lblKeijyouKind = new System.Windows.Forms.Label();
            this.lblKakouMethod = new System.Windows.Forms.Label();
            this.lblHinsyu = new System.Windows.Forms.Label();
            this.lblHanti = new System.Windows.Forms.Label();
            this.lblBandKbn = new System.Windows.Forms.Label();
            this.lblGroupCD = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnReference = new System.Windows.Forms.Button();
            this.gbxProgress = new System.Windows.Forms.GroupBox();
            this.txtEdit1 = new VELMEDOR.NormeVik.TextBoxPlus();
            this.btnAdd = new System.Windows.Forms.Button();
            this.fgdRemnant = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.chkRequired1 = new System.Windows.Forms.CheckBox();
            this.txtFilePath = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtMageKaisu = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtKeiJyouName = new VELMEDOR.NormeVik.TextBoxPlus();
            this.txtKeiJyouCD = new VELMEDOR.NormeVik.TextBoxPlus();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.pnlRequired15 = new System.Windows.Forms.Panel();
            this.chkRequired15 = new System.Windows.Forms.CheckBox();
            this.pnlRequired14 = new System.Windows.Forms.Panel();
            this.chkRequired14 = new System.Windows.Forms.CheckBox();
            this.pnlRequired13 = new System.Windows.Forms.Panel();
            this.chkRequired13 = new System.Windows.Forms.CheckBox();
            this.pnlRequired12 = new System.Windows.Forms.Panel();
            this.chkRequired12 = new System.Windows.Forms.CheckBox();
            this.pnlRequired11 = new System.Windows.Forms.Panel();
            this.chkRequired11 = new System.Windows.Forms.CheckBox();
            this.pnlRequired10 = new System.Windows.Forms.Panel();
            this.chkRequired10 = new System.Windows.Forms.CheckBox();
            this.pnlRequired9 = new System.Windows.Forms.Panel();
            this.chkRequired9 = new System.Windows.Forms.CheckBox();
            this.pnlRequired8 = new System.Windows.Forms.Panel();
            this.chkRequired8 = new System.Windows.Forms.CheckBox();
            this.pnlRequired7 = new System.Windows.Forms.Panel();
            this.chkRequired7 = new System.Windows.Forms.CheckBox();
            this.pnlRequired6 = new System.Windows.Forms.Panel();
            this.chkRequired6 = new System.Windows.Forms.CheckBox();
            this.pnlRequired5 = new System.Windows.Forms.Panel();
            this.chkRequired5 = new System.Windows.Forms.CheckBox();
            this.pnlRequired4 = new System.Windows.Forms.Panel();
            this.chkRequired4 = new System.Windows.Forms.CheckBox();
            this.pnlRequired3 = new System.Windows.Forms.Panel();
            this.chkRequired3 = new System.Windows.Forms.CheckBox();
            this.pnlRequired2 = new System.Windows.Forms.Panel();
            this.chkRequired2 = new System.Windows.Forms.CheckBox();
            this.pnlRequired1 = new System.Windows.Forms.Panel();
            this.pnlRequired = new System.Windows.Forms.Panel();
            this.chkRequired = new System.Windows.Forms.CheckBox();
            this.lblNo = new System.Windows.Forms.Label();
            this.pnlB = new System.Windows.Forms.Panel();
            this.lblB = new System.Windows.Forms.Label();
            this.pnlA = new System.Windows.Forms.Panel();
            this.lblA = new System.Windows.Forms.Label();
            this.pnlB15 = new System.Windows.Forms.Panel();
            this.rdoAngleValue15 = new System.Windows.Forms.RadioButton();
            this.rdoAngle15 = new System.Windows.Forms.RadioButton();
            this.rdoLen15 = new System.Windows.Forms.RadioButton();
            this.pnlA15 = new System.Windows.Forms.Panel();
            this.rdoDoNot15 = new System.Windows.Forms.RadioButton();
            this.rdoDo15 = new System.Windows.Forms.RadioButton();
            this.lblNo15 = new System.Windows.Forms.Label();
            this.lblNo12 = new System.Windows.Forms.Label();
            this.lblNo14 = new System.Windows.Forms.Label();
            this.lblNo13 = new System.Windows.Forms.Label();
            this.lblNo9 = new System.Windows.Forms.Label();
            this.lblNo11 = new System.Windows.Forms.Label();
            this.lblNo10 = new System.Windows.Forms.Label();
            this.lblNo6 = new System.Windows.Forms.Label();
            this.lblNo8 = new System.Windows.Forms.Label();
            this.lblNo7 = new System.Windows.Forms.Label();
            this.lblNo5 = new System.Windows.Forms.Label();
            this.lblNo4 = new System.Windows.Forms.Label();
            this.lblNo3 = new System.Windows.Forms.Label();
            this.pnlB14 = new System.Windows.Forms.Panel();
            this.rdoAngleValue14 = new System.Windows.Forms.RadioButton();
            this.rdoAngle14 = new System.Windows.Forms.RadioButton();
            this.rdoLen14 = new System.Windows.Forms.RadioButton();
            this.pnlA14 = new System.Windows.Forms.Panel();
            this.rdoDoNot14 = new System.Windows.Forms.RadioButton();
            this.rdoDo14 = new System.Windows.Forms.RadioButton();
            this.pnlB13 = new System.Windows.Forms.Panel();
            this.rdoAngleValue13 = new System.Windows.Forms.RadioButton();
            this.rdoAngle13 = new System.Windows.Forms.RadioButton();
            this.rdoLen13 = new System.Windows.Forms.RadioButton();
            this.pnlA13 = new System.Windows.Forms.Panel();
            this.rdoDoNot13 = new System.Windows.Forms.RadioButton();
            this.rdoDo13 = new System.Windows.Forms.RadioButton();
            this.pnlB12 = new System.Windows.Forms.Panel();
            this.rdoAngleValue12 = new System.Windows.Forms.RadioButton();
            this.rdoAngle12 = new System.Windows.Forms.RadioButton();
            this.rdoLen12 = new System.Windows.Forms.RadioButton();
            this.pnlA12 = new System.Windows.Forms.Panel();
            this.rdoDoNot12 = new System.Windows.Forms.RadioButton();
            this.rdoDo12 = new System.Windows.Forms.RadioButton();
            this.pnlB11 = new System.Windows.Forms.Panel();
            this.rdoAngleValue11 = new System.Windows.Forms.RadioButton();
            this.rdoAngle11 = new System.Windows.Forms.RadioButton();
            this.rdoLen11 = new System.Windows.Forms.RadioButton();
            this.pnlA11 = new System.Windows.Forms.Panel();
            this.rdoDoNot11 = new System.Windows.Forms.RadioButton();
            this.rdoDo11 = new System.Windows.Forms.RadioButton();
            this.pnlB10 = new System.Windows.Forms.Panel();
            this.rdoAngleValue10 = new System.Windows.Forms.RadioButton();
            this.rdoAngle10 = new System.Windows.Forms.RadioButton();
            this.rdoLen10 = new System.Windows.Forms.RadioButton();
            this.pnlA10 = new System.Windows.Forms.Panel();
            this.rdoDoNot10 = new System.Windows.Forms.RadioButton();
            this.rdoDo10 = new System.Windows.Forms.RadioButton();
            this.pnlB9 = new System.Windows.Forms.Panel();
            this.rdoAngleValue9 = new System.Windows.Forms.RadioButton();
            this.rdoAngle9 = new System.Windows.Forms.RadioButton();
            this.rdoLen9 = new System.Windows.Forms.RadioButton();
            this.pnlA9 = new System.Windows.Forms.Panel();
            this.rdoDoNot9 = new System.Windows.Forms.RadioButton();
            this.rdoDo9 = new System.Windows.Forms.RadioButton();
            this.pnlB8 = new System.Windows.Forms.Panel();
            this.rdoAngleValue8 = new System.Windows.Forms.RadioButton();
            this.rdoAngle8 = new System.Windows.Forms.RadioButton();
            this.rdoLen8 = new System.Windows.Forms.RadioButton();
            this.pnlA8 = new System.Windows.Forms.Panel();
            this.rdoDoNot8 = new System.Windows.Forms.RadioButton();
            this.rdoDo8 = new System.Windows.Forms.RadioButton();
            this.pnlB7 = new System.Windows.Forms.Panel();
            this.rdoAngleValue7 = new System.Windows.Forms.RadioButton();
            this.rdoAngle7 = new System.Windows.Forms.RadioButton();
            this.rdoLen7 = new System.Windows.Forms.RadioButton();
            this.pnlA7 = new System.Windows.Forms.Panel();
            this.rdoDoNot7 = new System.Windows.Forms.RadioButton();
            this.rdoDo7 = new System.Windows.Forms.RadioButton();
            this.pnlB6 = new System.Windows.Forms.Panel();
            this.rdoAngleValue6 = new System.Windows.Forms.RadioButton();
            this.rdoAngle6 = new System.Windows.Forms.RadioButton();
            this.rdoLen6 = new System.Windows.Forms.RadioButton();
            this.pnlA6 = new System.Windows.Forms.Panel();
            this.rdoDoNot6 = new System.Windows.Forms.RadioButton();
            this.rdoDo6 = new System.Windows.Forms.RadioButton();
            this.pnlB5 = new System.Windows.Forms.Panel();
            this.rdoAngleValue5 = new System.Windows.Forms.RadioButton();
            this.rdoAngle5 = new System.Windows.Forms.RadioButton();
            this.rdoLen5 = new System.Windows.Forms.RadioButton();
            this.pnlA5 = new System.Windows.Forms.Panel();
            this.rdoDoNot5 = new System.Windows.Forms.RadioButton();
            this.rdoDo5 = new System.Windows.Forms.RadioButton();
            this.pnlB4 = new System.Windows.Forms.Panel();
            this.rdoAngleValue4 = new System.Windows.Forms.RadioButton();
            this.rdoAngle4 = new System.Windows.Forms.RadioButton();
            this.rdoLen4 = new System.Windows.Forms.RadioButton();
            this.pnlA4 = new System.Windows.Forms.Panel();
            this.rdoDoNot4 = new System.Windows.Forms.RadioButton();
            this.rdoDo4 = new System.Windows.Forms.RadioButton();
            this.pnlB3 = new System.Windows.Forms.Panel();
            this.rdoAngleValue3 = new System.Windows.Forms.RadioButton();
            this.rdoAngle3 = new System.Windows.Forms.RadioButton();
            this.rdoLen3 = new System.Windows.Forms.RadioButton();
            this.pnlA3 = new System.Windows.Forms.Panel();
            this.rdoDoNot3 = new System.Windows.Forms.RadioButton();
            this.rdoDo3 = new System.Windows.Forms.RadioButton();
            this.pnlB2 = new System.Windows.Forms.Panel();
            this.rdoAngleValue2 = new System.Windows.Forms.RadioButton();
            this.rdoAngle2 = new System.Windows.Forms.RadioButton();
            this.rdoLen2 = new System.Windows.Forms.RadioButton();
            this.pnlA2 = new System.Windows.Forms.Panel();
            this.rdoDoNot2 = new System.Windows.Forms.RadioButton();
            this.rdoDo2 = new System.Windows.Forms.RadioButton();
            this.lblNo2 = new System.Windows.Forms.Label();
            this.pnlB1 = new System.Windows.Forms.Panel();
            this.rdoAngleValue1 = new System.Windows.Forms.RadioButton();
            this.rdoAngle1 = new System.Windows.Forms.RadioButton();
            this.rdoLen1 = new System.Windows.Forms.RadioButton();
            this.pnlA1 = new System.Windows.Forms.Panel();
            this.rdoDoNot1 = new System.Windows.Forms.RadioButton();
            this.rdoDo1 = new System.Windows.Forms.RadioButton();
            this.lblNo1 = new System.Windows.Forms.Label();
            this.txtCalculation = new VELMEDOR.NormeVik.TextBoxPlus();
            this.lblExpression = new System.Windows.Forms.Label();
            this.btnDo = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblXY1 = new System.Windows.Forms.Label();
            this.lblXY2 = new System.Windows.Forms.Label();
            this.lblXY3 = new System.Windows.Forms.Label();
            this.lblXY6 = new System.Windows.Forms.Label();
            this.lblXY5 = new System.Windows.Forms.Label();
            this.lblXY4 = new System.Windows.Forms.Label();
            this.lblXY9 = new System.Windows.Forms.Label();
            this.lblXY8 = new System.Windows.Forms.Label();
            this.lblXY7 = new System.Windows.Forms.Label();
            this.lblXY12 = new System.Windows.Forms.Label();
            this.lblXY11 = new System.Windows.Forms.Label();
            this.lblXY10 = new System.Windows.Forms.Label();
            this.lblXY15 = new System.Windows.Forms.Label();
            this.lblXY14 = new System.Windows.Forms.Label();
            this.lblXY13 = new System.Windows.Forms.Label();
            this.lblBendTimes = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.clbHinsyu = new System.Windows.Forms.CheckedListBox();
            this.txtGroupCD = new VELMEDOR.NormeVik.TextBoxPlus();
            this.pnlKeijyouKind = new System.Windows.Forms.Panel();
            this.rbNomal = new System.Windows.Forms.RadioButton();
            this.rbThreeD = new System.Windows.Forms.RadioButton();
            this.rbBetuZu = new System.Windows.Forms.RadioButton();
            this.rbBand = new System.Windows.Forms.RadioButton();
            this.pnlHanti = new System.Windows.Forms.Panel();
            this.rbHanti2 = new System.Windows.Forms.RadioButton();
            this.rbHanti1 = new System.Windows.Forms.RadioButton();
            this.pnlBandKbn = new System.Windows.Forms.Panel();
            this.rbBand1 = new System.Windows.Forms.RadioButton();
            this.rbBand2 = new System.Windows.Forms.RadioButton();
            this.lblMakingu = new System.Windows.Forms.Label();
            this.pnlMakingu = new System.Windows.Forms.Panel();
            this.rbMakingu1 = new System.Windows.Forms.RadioButton();
            this.rbMakingu2 = new System.Windows.Forms.RadioButton();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.cboKakouMethod = new VELMEDOR.NormeVik.ComboBoxPlus();
            this.btn_CreateImage = new System.Windows.Forms.Button();
            this.rdb_4 = new System.Windows.Forms.RadioButton();
            this.rdb_3 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picKeijyou = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btn_AddDINCAD = new System.Windows.Forms.Button();
            this.btn_OpenComputeSymbol = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picKeijyou2 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbxProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgdRemnant)).BeginInit();
            this.pnlAll.SuspendLayout();
            this.pnlRequired15.SuspendLayout();
            this.pnlRequired14.SuspendLayout();
            this.pnlRequired13.SuspendLayout();
            this.pnlRequired12.SuspendLayout();
            this.pnlRequired11.SuspendLayout();
            this.pnlRequired10.SuspendLayout();
            this.pnlRequired9.SuspendLayout();
            this.pnlRequired8.SuspendLayout();
            this.pnlRequired7.SuspendLayout();
            this.pnlRequired6.SuspendLayout();
            this.pnlRequired5.SuspendLayout();
            this.pnlRequired4.SuspendLayout();
            this.pnlRequired3.SuspendLayout();
            this.pnlRequired2.SuspendLayout();
            this.pnlRequired1.SuspendLayout();
            this.pnlRequired.SuspendLayout();
            this.pnlB.SuspendLayout();
            this.pnlA.SuspendLayout();
            this.pnlB15.SuspendLayout();
            this.pnlA15.SuspendLayout();
            this.pnlB14.SuspendLayout();
            this.pnlA14.SuspendLayout();
            this.pnlB13.SuspendLayout();
            this.pnlA13.SuspendLayout();
            this.pnlB12.SuspendLayout();
            this.pnlA12.SuspendLayout();
            this.pnlB11.SuspendLayout();
            this.pnlA11.SuspendLayout();
            this.pnlB10.SuspendLayout();
            this.pnlA10.SuspendLayout();
            this.pnlB9.SuspendLayout();
            this.pnlA9.SuspendLayout();
            this.pnlB8.SuspendLayout();
            this.pnlA8.SuspendLayout();
            this.pnlB7.SuspendLayout();
            this.pnlA7.SuspendLayout();
            this.pnlB6.SuspendLayout();
            this.pnlA6.SuspendLayout();
            this.pnlB5.SuspendLayout();
            this.pnlA5.SuspendLayout();
            this.pnlB4.SuspendLayout();
            this.pnlA4.SuspendLayout();
            this.pnlB3.SuspendLayout();
            this.pnlA3.SuspendLayout();
            this.pnlB2.SuspendLayout();
            this.pnlA2.SuspendLayout();
            this.pnlB1.SuspendLayout();
            this.pnlA1.SuspendLayout();
            this.pnlKeijyouKind.SuspendLayout();
            this.pnlHanti.SuspendLayout();
            this.pnlBandKbn.SuspendLayout();
            this.pnlMakingu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKeijyou)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKeijyou2)).BeginInit();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Location = new System.Drawing.Point(429, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(1, 670);
            this.label10.TabIndex = 465;
            // 
            // lblKeijyouCD
            // 
            this.lblKeijyouCD.AutoSize = true;
            this.lblKeijyouCD.Location = new System.Drawing.Point(53, 18);
            this.lblKeijyouCD.Name = "lblKeijyouCD";
            this.lblKeijyouCD.Size = new System.Drawing.Size(71, 12);
            this.lblKeijyouCD.TabIndex = 467;
            this.lblKeijyouCD.Text = "形状コード:";
            // 
            // lblKeijyouName
            // 
            this.lblKeijyouName.AutoSize = true;
            this.lblKeijyouName.Location = new System.Drawing.Point(77, 41);
            this.lblKeijyouName.Name = "lblKeijyouName";
            this.lblKeijyouName.Size = new System.Drawing.Size(47, 12);
            this.lblKeijyouName.TabIndex = 471;
            this.lblKeijyouName.Text = "形状名:";
            this.lblKeijyouName.Visible = false;
            // 
            // lblKeijyouKind
            // 
            this.lblKeijyouKind.AutoSize = true;
            this.lblKeijyouKind.Location = new System.Drawing.Point(65, 41);
            this.lblKeijyouKind.Name = "lblKeijyouKind";
            this.lblKeijyouKind.Size = new System.Drawing.Size(59, 12);
            this.lblKeijyouKind.TabIndex = 473;
            this.lblKeijyouKind.Text = "形状種類:";
            // 
            // lblKakouMethod
            // 
            this.lblKakouMethod.AutoSize = true;
            this.lblKakouMethod.Location = new System.Drawing.Point(65, 65);
            this.lblKakouMethod.Name = "lblKakouMethod";
            this.lblKakouMethod.Size = new System.Drawing.Size(59, 12);
            this.lblKakouMethod.TabIndex = 475;
            this.lblKakouMethod.Text = "加工方法:";
            // 
            // lblHinsyu
            // 
            this.lblHinsyu.AutoSize = true;
            this.lblHinsyu.Location = new System.Drawing.Point(89, 89);
            this.lblHinsyu.Name = "lblHinsyu";
            this.lblHinsyu.Size = new System.Drawing.Size(35, 12);
            this.lblHinsyu.TabIndex = 477;
            this.lblHinsyu.Text = "品種:";
            // 
            // lblHanti
            // 
            this.lblHanti.AutoSize = true;
            this.lblHanti.Location = new System.Drawing.Point(53, 113);
            this.lblHanti.Name = "lblHanti";
            this.lblHanti.Size = new System.Drawing.Size(71, 12);
            this.lblHanti.TabIndex = 479;
            this.lblHanti.Text = "ハンチ入力:";
            // 
            // lblBandKbn
            // 
            this.lblBandKbn.AutoSize = true;
            this.lblBandKbn.Location = new System.Drawing.Point(53, 137);
            this.lblBandKbn.Name = "lblBandKbn";
            this.lblBandKbn.Size = new System.Drawing.Size(71, 12);
            this.lblBandKbn.TabIndex = 481;
            this.lblBandKbn.Text = "バンド区分:";
            // 
            // lblGroupCD
            // 
            this.lblGroupCD.AutoSize = true;
            this.lblGroupCD.Location = new System.Drawing.Point(41, 185);
            this.lblGroupCD.Name = "lblGroupCD";
            this.lblGroupCD.Size = new System.Drawing.Size(83, 12);
            this.lblGroupCD.TabIndex = 483;
            this.lblGroupCD.Text = "形状グループ:";
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Location = new System.Drawing.Point(26, 340);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(390, 2);
            this.label13.TabIndex = 490;
            // 
            // btnReference
            // 
            this.btnReference.Location = new System.Drawing.Point(354, 278);
            this.btnReference.Name = "btnReference";
            this.btnReference.Size = new System.Drawing.Size(62, 23);
            this.btnReference.TabIndex = 121;
            this.btnReference.Text = "参照";
            this.btnReference.UseVisualStyleBackColor = true;
            this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
            // 
            // gbxProgress
            // 
            this.gbxProgress.Controls.Add(this.txtEdit1);
            this.gbxProgress.Controls.Add(this.btnAdd);
            this.gbxProgress.Controls.Add(this.fgdRemnant);
            this.gbxProgress.Location = new System.Drawing.Point(26, 349);
            this.gbxProgress.Name = "gbxProgress";
            this.gbxProgress.Size = new System.Drawing.Size(390, 338);
            this.gbxProgress.TabIndex = 140;
            this.gbxProgress.TabStop = false;
            this.gbxProgress.Text = "余長入力";
            // 
            // txtEdit1
            // 
            this.txtEdit1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEdit1.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtEdit1.Location = new System.Drawing.Point(95, 312);
            this.txtEdit1.MaxLength = 6;
            this.txtEdit1.MaxValue = ((long)(99999));
            this.txtEdit1.MinValue = ((long)(-99999));
            this.txtEdit1.Name = "txtEdit1";
            this.txtEdit1.Size = new System.Drawing.Size(95, 19);
            this.txtEdit1.TabIndex = 31;
            this.txtEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEdit1.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(8, 309);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 140;
            this.btnAdd.Text = "一括入力";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // fgdRemnant
            // 
            this.fgdRemnant.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgdRemnant.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.fgdRemnant.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgdRemnant.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgdRemnant.ColumnInfo = "10,1,0,0,0,80,Columns:";
            this.fgdRemnant.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fgdRemnant.ExtendLastCol = true;
            this.fgdRemnant.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgdRemnant.Font = new System.Drawing.Font("ＭＳ 明朝", 9F);
            this.fgdRemnant.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgdRemnant.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.Edit;
            this.fgdRemnant.Location = new System.Drawing.Point(8, 18);
            this.fgdRemnant.Name = "fgdRemnant";
            this.fgdRemnant.Rows.DefaultSize = 18;
            this.fgdRemnant.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.fgdRemnant.Size = new System.Drawing.Size(374, 284);
            this.fgdRemnant.StyleInfo = resources.GetString("fgdRemnant.StyleInfo");
            this.fgdRemnant.TabIndex = 10;
            this.fgdRemnant.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.fgdRemnant_BeforeMouseDown);
            this.fgdRemnant.SelChange += new System.EventHandler(this.fgdRemnant_SelChange);
            this.fgdRemnant.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdRemnant_StartEdit);
            this.fgdRemnant.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgdRemnant_AfterEdit);
            this.fgdRemnant.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.fgdRemnant_OwnerDrawCell);
            this.fgdRemnant.Click += new System.EventHandler(this.fgdRemnant_Click);
            this.fgdRemnant.Enter += new System.EventHandler(this.fgdRemnant_Enter);
            this.fgdRemnant.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fgdRemnant_KeyUp);
            // 
            // chkRequired1
            // 
            this.chkRequired1.AutoSize = true;
            this.chkRequired1.Location = new System.Drawing.Point(6, 3);
            this.chkRequired1.Name = "chkRequired1";
            this.chkRequired1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired1.Size = new System.Drawing.Size(48, 16);
            this.chkRequired1.TabIndex = 10;
            this.chkRequired1.Text = "必須";
            this.chkRequired1.UseVisualStyleBackColor = true;
            // 
            // txtFilePath
            // 
            this.txtFilePath.CausesValidation = false;
            this.txtFilePath.FillZero = true;
            this.txtFilePath.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtFilePath.Location = new System.Drawing.Point(129, 280);
            this.txtFilePath.MaxLength = 128;
            this.txtFilePath.MaxValue = ((long)(999999999));
            this.txtFilePath.MinValue = ((long)(1));
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new System.Drawing.Size(223, 19);
            this.txtFilePath.TabIndex = 120;
            this.txtFilePath.TabStop = false;
            this.txtFilePath.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            // 
            // txtMageKaisu
            // 
            this.txtMageKaisu.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMageKaisu.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtMageKaisu.Location = new System.Drawing.Point(130, 207);
            this.txtMageKaisu.MaxLength = 2;
            this.txtMageKaisu.MaxValue = ((long)(999999999));
            this.txtMageKaisu.MinValue = ((long)(1));
            this.txtMageKaisu.Name = "txtMageKaisu";
            this.txtMageKaisu.Size = new System.Drawing.Size(21, 19);
            this.txtMageKaisu.TabIndex = 100;
            this.txtMageKaisu.Text = "99";
            this.txtMageKaisu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKeiJyouName
            // 
            this.txtKeiJyouName.FillZero = true;
            this.txtKeiJyouName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtKeiJyouName.Location = new System.Drawing.Point(130, 38);
            this.txtKeiJyouName.MaxLength = 36;
            this.txtKeiJyouName.MaxValue = ((long)(999999999));
            this.txtKeiJyouName.MinValue = ((long)(1));
            this.txtKeiJyouName.Name = "txtKeiJyouName";
            this.txtKeiJyouName.Size = new System.Drawing.Size(261, 19);
            this.txtKeiJyouName.TabIndex = 30;
            this.txtKeiJyouName.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            // 
            // txtKeiJyouCD
            // 
            this.txtKeiJyouCD.FillZero = true;
            this.txtKeiJyouCD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtKeiJyouCD.InputType = VELMEDOR.NormeVik.TextBoxPlus.E_InputType.Integer;
            this.txtKeiJyouCD.Location = new System.Drawing.Point(130, 15);
            this.txtKeiJyouCD.MaxLength = 4;
            this.txtKeiJyouCD.MaxValue = ((long)(999999999));
            this.txtKeiJyouCD.MinValue = ((long)(1));
            this.txtKeiJyouCD.Name = "txtKeiJyouCD";
            this.txtKeiJyouCD.Size = new System.Drawing.Size(38, 19);
            this.txtKeiJyouCD.TabIndex = 10;
            this.txtKeiJyouCD.Text = "9999";
            this.txtKeiJyouCD.Leave += new System.EventHandler(this.txtKeiJyouCD_Leave);
            // 
            // pnlAll
            // 
            this.pnlAll.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlAll.Controls.Add(this.pnlRequired15);
            this.pnlAll.Controls.Add(this.pnlRequired14);
            this.pnlAll.Controls.Add(this.pnlRequired13);
            this.pnlAll.Controls.Add(this.pnlRequired12);
            this.pnlAll.Controls.Add(this.pnlRequired11);
            this.pnlAll.Controls.Add(this.pnlRequired10);
            this.pnlAll.Controls.Add(this.pnlRequired9);
            this.pnlAll.Controls.Add(this.pnlRequired8);
            this.pnlAll.Controls.Add(this.pnlRequired7);
            this.pnlAll.Controls.Add(this.pnlRequired6);
            this.pnlAll.Controls.Add(this.pnlRequired5);
            this.pnlAll.Controls.Add(this.pnlRequired4);
            this.pnlAll.Controls.Add(this.pnlRequired3);
            this.pnlAll.Controls.Add(this.pnlRequired2);
            this.pnlAll.Controls.Add(this.pnlRequired1);
            this.pnlAll.Controls.Add(this.pnlRequired);
            this.pnlAll.Controls.Add(this.lblNo);
            this.pnlAll.Controls.Add(this.pnlB);
            this.pnlAll.Controls.Add(this.pnlA);
            this.pnlAll.Controls.Add(this.pnlB15);
            this.pnlAll.Controls.Add(this.pnlA15);
            this.pnlAll.Controls.Add(this.lblNo15);
            this.pnlAll.Controls.Add(this.lblNo12);
            this.pnlAll.Controls.Add(this.lblNo14);
            this.pnlAll.Controls.Add(this.lblNo13);
            this.pnlAll.Controls.Add(this.lblNo9);
            this.pnlAll.Controls.Add(this.lblNo11);
            this.pnlAll.Controls.Add(this.lblNo10);
            this.pnlAll.Controls.Add(this.lblNo6);
            this.pnlAll.Controls.Add(this.lblNo8);
            this.pnlAll.Controls.Add(this.lblNo7);
            this.pnlAll.Controls.Add(this.lblNo5);
            this.pnlAll.Controls.Add(this.lblNo4);
            this.pnlAll.Controls.Add(this.lblNo3);
            this.pnlAll.Controls.Add(this.pnlB14);
            this.pnlAll.Controls.Add(this.pnlA14);
            this.pnlAll.Controls.Add(this.pnlB13);
            this.pnlAll.Controls.Add(this.pnlA13);
            this.pnlAll.Controls.Add(this.pnlB12);
            this.pnlAll.Controls.Add(this.pnlA12);
            this.pnlAll.Controls.Add(this.pnlB11);
            this.pnlAll.Controls.Add(this.pnlA11);
            this.pnlAll.Controls.Add(this.pnlB10);
            this.pnlAll.Controls.Add(this.pnlA10);
            this.pnlAll.Controls.Add(this.pnlB9);
            this.pnlAll.Controls.Add(this.pnlA9);
            this.pnlAll.Controls.Add(this.pnlB8);
            this.pnlAll.Controls.Add(this.pnlA8);
            this.pnlAll.Controls.Add(this.pnlB7);
            this.pnlAll.Controls.Add(this.pnlA7);
            this.pnlAll.Controls.Add(this.pnlB6);
            this.pnlAll.Controls.Add(this.pnlA6);
            this.pnlAll.Controls.Add(this.pnlB5);
            this.pnlAll.Controls.Add(this.pnlA5);
            this.pnlAll.Controls.Add(this.pnlB4);
            this.pnlAll.Controls.Add(this.pnlA4);
            this.pnlAll.Controls.Add(this.pnlB3);
            this.pnlAll.Controls.Add(this.pnlA3);
            this.pnlAll.Controls.Add(this.pnlB2);
            this.pnlAll.Controls.Add(this.pnlA2);
            this.pnlAll.Controls.Add(this.lblNo2);
            this.pnlAll.Controls.Add(this.pnlB1);
            this.pnlAll.Controls.Add(this.pnlA1);
            this.pnlAll.Controls.Add(this.lblNo1);
            this.pnlAll.Location = new System.Drawing.Point(718, 278);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Size = new System.Drawing.Size(416, 354);
            this.pnlAll.TabIndex = 160;
            // 
            // pnlRequired15
            // 
            this.pnlRequired15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired15.Controls.Add(this.chkRequired15);
            this.pnlRequired15.Location = new System.Drawing.Point(351, 328);
            this.pnlRequired15.Name = "pnlRequired15";
            this.pnlRequired15.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired15.TabIndex = 158;
            // 
            // chkRequired15
            // 
            this.chkRequired15.AutoSize = true;
            this.chkRequired15.Location = new System.Drawing.Point(6, 3);
            this.chkRequired15.Name = "chkRequired15";
            this.chkRequired15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired15.Size = new System.Drawing.Size(48, 16);
            this.chkRequired15.TabIndex = 10;
            this.chkRequired15.Text = "必須";
            this.chkRequired15.UseVisualStyleBackColor = true;
            // 
            // pnlRequired14
            // 
            this.pnlRequired14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired14.Controls.Add(this.chkRequired14);
            this.pnlRequired14.Location = new System.Drawing.Point(351, 306);
            this.pnlRequired14.Name = "pnlRequired14";
            this.pnlRequired14.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired14.TabIndex = 148;
            // 
            // chkRequired14
            // 
            this.chkRequired14.AutoSize = true;
            this.chkRequired14.Location = new System.Drawing.Point(6, 3);
            this.chkRequired14.Name = "chkRequired14";
            this.chkRequired14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired14.Size = new System.Drawing.Size(48, 16);
            this.chkRequired14.TabIndex = 10;
            this.chkRequired14.Text = "必須";
            this.chkRequired14.UseVisualStyleBackColor = true;
            // 
            // pnlRequired13
            // 
            this.pnlRequired13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired13.Controls.Add(this.chkRequired13);
            this.pnlRequired13.Location = new System.Drawing.Point(351, 284);
            this.pnlRequired13.Name = "pnlRequired13";
            this.pnlRequired13.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired13.TabIndex = 138;
            // 
            // chkRequired13
            // 
            this.chkRequired13.AutoSize = true;
            this.chkRequired13.Location = new System.Drawing.Point(6, 3);
            this.chkRequired13.Name = "chkRequired13";
            this.chkRequired13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired13.Size = new System.Drawing.Size(48, 16);
            this.chkRequired13.TabIndex = 10;
            this.chkRequired13.Text = "必須";
            this.chkRequired13.UseVisualStyleBackColor = true;
            // 
            // pnlRequired12
            // 
            this.pnlRequired12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired12.Controls.Add(this.chkRequired12);
            this.pnlRequired12.Location = new System.Drawing.Point(351, 262);
            this.pnlRequired12.Name = "pnlRequired12";
            this.pnlRequired12.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired12.TabIndex = 128;
            // 
            // chkRequired12
            // 
            this.chkRequired12.AutoSize = true;
            this.chkRequired12.Location = new System.Drawing.Point(6, 3);
            this.chkRequired12.Name = "chkRequired12";
            this.chkRequired12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired12.Size = new System.Drawing.Size(48, 16);
            this.chkRequired12.TabIndex = 10;
            this.chkRequired12.Text = "必須";
            this.chkRequired12.UseVisualStyleBackColor = true;
            // 
            // pnlRequired11
            // 
            this.pnlRequired11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired11.Controls.Add(this.chkRequired11);
            this.pnlRequired11.Location = new System.Drawing.Point(351, 240);
            this.pnlRequired11.Name = "pnlRequired11";
            this.pnlRequired11.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired11.TabIndex = 118;
            // 
            // chkRequired11
            // 
            this.chkRequired11.AutoSize = true;
            this.chkRequired11.Location = new System.Drawing.Point(6, 3);
            this.chkRequired11.Name = "chkRequired11";
            this.chkRequired11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired11.Size = new System.Drawing.Size(48, 16);
            this.chkRequired11.TabIndex = 10;
            this.chkRequired11.Text = "必須";
            this.chkRequired11.UseVisualStyleBackColor = true;
            // 
            // pnlRequired10
            // 
            this.pnlRequired10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired10.Controls.Add(this.chkRequired10);
            this.pnlRequired10.Location = new System.Drawing.Point(351, 218);
            this.pnlRequired10.Name = "pnlRequired10";
            this.pnlRequired10.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired10.TabIndex = 108;
            // 
            // chkRequired10
            // 
            this.chkRequired10.AutoSize = true;
            this.chkRequired10.Location = new System.Drawing.Point(6, 3);
            this.chkRequired10.Name = "chkRequired10";
            this.chkRequired10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired10.Size = new System.Drawing.Size(48, 16);
            this.chkRequired10.TabIndex = 10;
            this.chkRequired10.Text = "必須";
            this.chkRequired10.UseVisualStyleBackColor = true;
            // 
            // pnlRequired9
            // 
            this.pnlRequired9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired9.Controls.Add(this.chkRequired9);
            this.pnlRequired9.Location = new System.Drawing.Point(351, 196);
            this.pnlRequired9.Name = "pnlRequired9";
            this.pnlRequired9.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired9.TabIndex = 98;
            // 
            // chkRequired9
            // 
            this.chkRequired9.AutoSize = true;
            this.chkRequired9.Location = new System.Drawing.Point(6, 3);
            this.chkRequired9.Name = "chkRequired9";
            this.chkRequired9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired9.Size = new System.Drawing.Size(48, 16);
            this.chkRequired9.TabIndex = 10;
            this.chkRequired9.Text = "必須";
            this.chkRequired9.UseVisualStyleBackColor = true;
            // 
            // pnlRequired8
            // 
            this.pnlRequired8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired8.Controls.Add(this.chkRequired8);
            this.pnlRequired8.Location = new System.Drawing.Point(351, 174);
            this.pnlRequired8.Name = "pnlRequired8";
            this.pnlRequired8.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired8.TabIndex = 88;
            // 
            // chkRequired8
            // 
            this.chkRequired8.AutoSize = true;
            this.chkRequired8.Location = new System.Drawing.Point(6, 3);
            this.chkRequired8.Name = "chkRequired8";
            this.chkRequired8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired8.Size = new System.Drawing.Size(48, 16);
            this.chkRequired8.TabIndex = 10;
            this.chkRequired8.Text = "必須";
            this.chkRequired8.UseVisualStyleBackColor = true;
            // 
            // pnlRequired7
            // 
            this.pnlRequired7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired7.Controls.Add(this.chkRequired7);
            this.pnlRequired7.Location = new System.Drawing.Point(351, 152);
            this.pnlRequired7.Name = "pnlRequired7";
            this.pnlRequired7.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired7.TabIndex = 78;
            // 
            // chkRequired7
            // 
            this.chkRequired7.AutoSize = true;
            this.chkRequired7.Location = new System.Drawing.Point(6, 3);
            this.chkRequired7.Name = "chkRequired7";
            this.chkRequired7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired7.Size = new System.Drawing.Size(48, 16);
            this.chkRequired7.TabIndex = 10;
            this.chkRequired7.Text = "必須";
            this.chkRequired7.UseVisualStyleBackColor = true;
            // 
            // pnlRequired6
            // 
            this.pnlRequired6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired6.Controls.Add(this.chkRequired6);
            this.pnlRequired6.Location = new System.Drawing.Point(351, 130);
            this.pnlRequired6.Name = "pnlRequired6";
            this.pnlRequired6.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired6.TabIndex = 68;
            // 
            // chkRequired6
            // 
            this.chkRequired6.AutoSize = true;
            this.chkRequired6.Location = new System.Drawing.Point(6, 3);
            this.chkRequired6.Name = "chkRequired6";
            this.chkRequired6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired6.Size = new System.Drawing.Size(48, 16);
            this.chkRequired6.TabIndex = 10;
            this.chkRequired6.Text = "必須";
            this.chkRequired6.UseVisualStyleBackColor = true;
            // 
            // pnlRequired5
            // 
            this.pnlRequired5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired5.Controls.Add(this.chkRequired5);
            this.pnlRequired5.Location = new System.Drawing.Point(351, 108);
            this.pnlRequired5.Name = "pnlRequired5";
            this.pnlRequired5.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired5.TabIndex = 58;
            // 
            // chkRequired5
            // 
            this.chkRequired5.AutoSize = true;
            this.chkRequired5.Location = new System.Drawing.Point(6, 3);
            this.chkRequired5.Name = "chkRequired5";
            this.chkRequired5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired5.Size = new System.Drawing.Size(48, 16);
            this.chkRequired5.TabIndex = 10;
            this.chkRequired5.Text = "必須";
            this.chkRequired5.UseVisualStyleBackColor = true;
            // 
            // pnlRequired4
            // 
            this.pnlRequired4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired4.Controls.Add(this.chkRequired4);
            this.pnlRequired4.Location = new System.Drawing.Point(351, 86);
            this.pnlRequired4.Name = "pnlRequired4";
            this.pnlRequired4.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired4.TabIndex = 48;
            // 
            // chkRequired4
            // 
            this.chkRequired4.AutoSize = true;
            this.chkRequired4.Location = new System.Drawing.Point(6, 3);
            this.chkRequired4.Name = "chkRequired4";
            this.chkRequired4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired4.Size = new System.Drawing.Size(48, 16);
            this.chkRequired4.TabIndex = 10;
            this.chkRequired4.Text = "必須";
            this.chkRequired4.UseVisualStyleBackColor = true;
            // 
            // pnlRequired3
            // 
            this.pnlRequired3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired3.Controls.Add(this.chkRequired3);
            this.pnlRequired3.Location = new System.Drawing.Point(351, 64);
            this.pnlRequired3.Name = "pnlRequired3";
            this.pnlRequired3.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired3.TabIndex = 38;
            // 
            // chkRequired3
            // 
            this.chkRequired3.AutoSize = true;
            this.chkRequired3.Location = new System.Drawing.Point(6, 3);
            this.chkRequired3.Name = "chkRequired3";
            this.chkRequired3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired3.Size = new System.Drawing.Size(48, 16);
            this.chkRequired3.TabIndex = 10;
            this.chkRequired3.Text = "必須";
            this.chkRequired3.UseVisualStyleBackColor = true;
            // 
            // pnlRequired2
            // 
            this.pnlRequired2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired2.Controls.Add(this.chkRequired2);
            this.pnlRequired2.Location = new System.Drawing.Point(351, 42);
            this.pnlRequired2.Name = "pnlRequired2";
            this.pnlRequired2.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired2.TabIndex = 28;
            // 
            // chkRequired2
            // 
            this.chkRequired2.AutoSize = true;
            this.chkRequired2.Location = new System.Drawing.Point(6, 3);
            this.chkRequired2.Name = "chkRequired2";
            this.chkRequired2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired2.Size = new System.Drawing.Size(48, 16);
            this.chkRequired2.TabIndex = 10;
            this.chkRequired2.Text = "必須";
            this.chkRequired2.UseVisualStyleBackColor = true;
            // 
            // pnlRequired1
            // 
            this.pnlRequired1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired1.Controls.Add(this.chkRequired1);
            this.pnlRequired1.Location = new System.Drawing.Point(351, 20);
            this.pnlRequired1.Name = "pnlRequired1";
            this.pnlRequired1.Size = new System.Drawing.Size(62, 23);
            this.pnlRequired1.TabIndex = 18;
            // 
            // pnlRequired
            // 
            this.pnlRequired.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRequired.Controls.Add(this.chkRequired);
            this.pnlRequired.Location = new System.Drawing.Point(351, -2);
            this.pnlRequired.Name = "pnlRequired";
            this.pnlRequired.Size = new System.Drawing.Size(62, 22);
            this.pnlRequired.TabIndex = 8;
            // 
            // chkRequired
            // 
            this.chkRequired.AutoSize = true;
            this.chkRequired.Location = new System.Drawing.Point(6, 3);
            this.chkRequired.Name = "chkRequired";
            this.chkRequired.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRequired.Size = new System.Drawing.Size(48, 16);
            this.chkRequired.TabIndex = 10;
            this.chkRequired.Text = "必須";
            this.chkRequired.UseVisualStyleBackColor = true;
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.Location = new System.Drawing.Point(3, 6);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(17, 12);
            this.lblNo.TabIndex = 503;
            this.lblNo.Text = "№";
            // 
            // pnlB
            // 
            this.pnlB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB.Controls.Add(this.lblB);
            this.pnlB.Location = new System.Drawing.Point(146, -2);
            this.pnlB.Name = "pnlB";
            this.pnlB.Size = new System.Drawing.Size(205, 22);
            this.pnlB.TabIndex = 5;
            // 
            // lblB
            // 
            this.lblB.AutoSize = true;
            this.lblB.Location = new System.Drawing.Point(68, 5);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(77, 12);
            this.lblB.TabIndex = 504;
            this.lblB.Text = "長さ角度区分";
            // 
            // pnlA
            // 
            this.pnlA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA.Controls.Add(this.lblA);
            this.pnlA.Location = new System.Drawing.Point(26, -2);
            this.pnlA.Name = "pnlA";
            this.pnlA.Size = new System.Drawing.Size(120, 22);
            this.pnlA.TabIndex = 0;
            // 
            // lblA
            // 
            this.lblA.AutoSize = true;
            this.lblA.Location = new System.Drawing.Point(25, 5);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(53, 12);
            this.lblA.TabIndex = 503;
            this.lblA.Text = "使用区分";
            // 
            // pnlB15
            // 
            this.pnlB15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB15.Controls.Add(this.rdoAngleValue15);
            this.pnlB15.Controls.Add(this.rdoAngle15);
            this.pnlB15.Controls.Add(this.rdoLen15);
            this.pnlB15.Location = new System.Drawing.Point(146, 328);
            this.pnlB15.Name = "pnlB15";
            this.pnlB15.Size = new System.Drawing.Size(205, 23);
            this.pnlB15.TabIndex = 155;
            // 
            // rdoAngleValue15
            // 
            this.rdoAngleValue15.AutoSize = true;
            this.rdoAngleValue15.Location = new System.Drawing.Point(129, 3);
            this.rdoAngleValue15.Name = "rdoAngleValue15";
            this.rdoAngleValue15.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue15.TabIndex = 509;
            this.rdoAngleValue15.TabStop = true;
            this.rdoAngleValue15.Text = "角度(値)";
            this.rdoAngleValue15.UseVisualStyleBackColor = true;
            // 
            // rdoAngle15
            // 
            this.rdoAngle15.AutoSize = true;
            this.rdoAngle15.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle15.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle15.Name = "rdoAngle15";
            this.rdoAngle15.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle15.TabIndex = 508;
            this.rdoAngle15.TabStop = true;
            this.rdoAngle15.Text = "角度(度)";
            this.rdoAngle15.UseVisualStyleBackColor = true;
            this.rdoAngle15.CheckedChanged += new System.EventHandler(this.rdoLen15_CheckedChanged);
            // 
            // rdoLen15
            // 
            this.rdoLen15.AutoSize = true;
            this.rdoLen15.Checked = true;
            this.rdoLen15.Location = new System.Drawing.Point(3, 3);
            this.rdoLen15.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen15.Name = "rdoLen15";
            this.rdoLen15.Size = new System.Drawing.Size(47, 16);
            this.rdoLen15.TabIndex = 507;
            this.rdoLen15.TabStop = true;
            this.rdoLen15.Text = "長さ";
            this.rdoLen15.UseVisualStyleBackColor = true;
            this.rdoLen15.CheckedChanged += new System.EventHandler(this.rdoLen15_CheckedChanged);
            // 
            // pnlA15
            // 
            this.pnlA15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA15.Controls.Add(this.rdoDoNot15);
            this.pnlA15.Controls.Add(this.rdoDo15);
            this.pnlA15.Location = new System.Drawing.Point(26, 328);
            this.pnlA15.Name = "pnlA15";
            this.pnlA15.Size = new System.Drawing.Size(120, 23);
            this.pnlA15.TabIndex = 150;
            // 
            // rdoDoNot15
            // 
            this.rdoDoNot15.AutoSize = true;
            this.rdoDoNot15.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot15.Name = "rdoDoNot15";
            this.rdoDoNot15.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot15.TabIndex = 1;
            this.rdoDoNot15.Text = "しない";
            this.rdoDoNot15.UseVisualStyleBackColor = true;
            // 
            // rdoDo15
            // 
            this.rdoDo15.AutoSize = true;
            this.rdoDo15.Checked = true;
            this.rdoDo15.Location = new System.Drawing.Point(3, 3);
            this.rdoDo15.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo15.Name = "rdoDo15";
            this.rdoDo15.Size = new System.Drawing.Size(47, 16);
            this.rdoDo15.TabIndex = 2;
            this.rdoDo15.TabStop = true;
            this.rdoDo15.Text = "する";
            this.rdoDo15.UseVisualStyleBackColor = true;
            this.rdoDo15.CheckedChanged += new System.EventHandler(this.rdoDo15_CheckedChanged);
            // 
            // lblNo15
            // 
            this.lblNo15.AutoSize = true;
            this.lblNo15.Location = new System.Drawing.Point(3, 335);
            this.lblNo15.Name = "lblNo15";
            this.lblNo15.Size = new System.Drawing.Size(17, 12);
            this.lblNo15.TabIndex = 538;
            this.lblNo15.Text = "⑮";
            // 
            // lblNo12
            // 
            this.lblNo12.AutoSize = true;
            this.lblNo12.Location = new System.Drawing.Point(3, 269);
            this.lblNo12.Name = "lblNo12";
            this.lblNo12.Size = new System.Drawing.Size(17, 12);
            this.lblNo12.TabIndex = 538;
            this.lblNo12.Text = "⑫";
            // 
            // lblNo14
            // 
            this.lblNo14.AutoSize = true;
            this.lblNo14.Location = new System.Drawing.Point(3, 313);
            this.lblNo14.Name = "lblNo14";
            this.lblNo14.Size = new System.Drawing.Size(17, 12);
            this.lblNo14.TabIndex = 537;
            this.lblNo14.Text = "⑭";
            // 
            // lblNo13
            // 
            this.lblNo13.AutoSize = true;
            this.lblNo13.Location = new System.Drawing.Point(3, 291);
            this.lblNo13.Name = "lblNo13";
            this.lblNo13.Size = new System.Drawing.Size(17, 12);
            this.lblNo13.TabIndex = 536;
            this.lblNo13.Text = "⑬";
            // 
            // lblNo9
            // 
            this.lblNo9.AutoSize = true;
            this.lblNo9.Location = new System.Drawing.Point(3, 203);
            this.lblNo9.Name = "lblNo9";
            this.lblNo9.Size = new System.Drawing.Size(17, 12);
            this.lblNo9.TabIndex = 538;
            this.lblNo9.Text = "⑨";
            // 
            // lblNo11
            // 
            this.lblNo11.AutoSize = true;
            this.lblNo11.Location = new System.Drawing.Point(3, 247);
            this.lblNo11.Name = "lblNo11";
            this.lblNo11.Size = new System.Drawing.Size(17, 12);
            this.lblNo11.TabIndex = 537;
            this.lblNo11.Text = "⑪";
            // 
            // lblNo10
            // 
            this.lblNo10.AutoSize = true;
            this.lblNo10.Location = new System.Drawing.Point(3, 225);
            this.lblNo10.Name = "lblNo10";
            this.lblNo10.Size = new System.Drawing.Size(17, 12);
            this.lblNo10.TabIndex = 536;
            this.lblNo10.Text = "⑩";
            // 
            // lblNo6
            // 
            this.lblNo6.AutoSize = true;
            this.lblNo6.Location = new System.Drawing.Point(3, 137);
            this.lblNo6.Name = "lblNo6";
            this.lblNo6.Size = new System.Drawing.Size(17, 12);
            this.lblNo6.TabIndex = 538;
            this.lblNo6.Text = "⑥";
            // 
            // lblNo8
            // 
            this.lblNo8.AutoSize = true;
            this.lblNo8.Location = new System.Drawing.Point(3, 181);
            this.lblNo8.Name = "lblNo8";
            this.lblNo8.Size = new System.Drawing.Size(17, 12);
            this.lblNo8.TabIndex = 537;
            this.lblNo8.Text = "⑧";
            // 
            // lblNo7
            // 
            this.lblNo7.AutoSize = true;
            this.lblNo7.Location = new System.Drawing.Point(3, 159);
            this.lblNo7.Name = "lblNo7";
            this.lblNo7.Size = new System.Drawing.Size(17, 12);
            this.lblNo7.TabIndex = 536;
            this.lblNo7.Text = "⑦";
            // 
            // lblNo5
            // 
            this.lblNo5.AutoSize = true;
            this.lblNo5.Location = new System.Drawing.Point(3, 115);
            this.lblNo5.Name = "lblNo5";
            this.lblNo5.Size = new System.Drawing.Size(17, 12);
            this.lblNo5.TabIndex = 537;
            this.lblNo5.Text = "⑤";
            // 
            // lblNo4
            // 
            this.lblNo4.AutoSize = true;
            this.lblNo4.Location = new System.Drawing.Point(3, 93);
            this.lblNo4.Name = "lblNo4";
            this.lblNo4.Size = new System.Drawing.Size(17, 12);
            this.lblNo4.TabIndex = 536;
            this.lblNo4.Text = "④";
            // 
            // lblNo3
            // 
            this.lblNo3.AutoSize = true;
            this.lblNo3.Location = new System.Drawing.Point(3, 71);
            this.lblNo3.Name = "lblNo3";
            this.lblNo3.Size = new System.Drawing.Size(17, 12);
            this.lblNo3.TabIndex = 535;
            this.lblNo3.Text = "③";
            // 
            // pnlB14
            // 
            this.pnlB14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB14.Controls.Add(this.rdoAngleValue14);
            this.pnlB14.Controls.Add(this.rdoAngle14);
            this.pnlB14.Controls.Add(this.rdoLen14);
            this.pnlB14.Location = new System.Drawing.Point(146, 306);
            this.pnlB14.Name = "pnlB14";
            this.pnlB14.Size = new System.Drawing.Size(205, 23);
            this.pnlB14.TabIndex = 145;
            // 
            // rdoAngleValue14
            // 
            this.rdoAngleValue14.AutoSize = true;
            this.rdoAngleValue14.Location = new System.Drawing.Point(129, 3);
            this.rdoAngleValue14.Name = "rdoAngleValue14";
            this.rdoAngleValue14.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue14.TabIndex = 509;
            this.rdoAngleValue14.TabStop = true;
            this.rdoAngleValue14.Text = "角度(値)";
            this.rdoAngleValue14.UseVisualStyleBackColor = true;
            // 
            // rdoAngle14
            // 
            this.rdoAngle14.AutoSize = true;
            this.rdoAngle14.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle14.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle14.Name = "rdoAngle14";
            this.rdoAngle14.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle14.TabIndex = 508;
            this.rdoAngle14.TabStop = true;
            this.rdoAngle14.Text = "角度(度)";
            this.rdoAngle14.UseVisualStyleBackColor = true;
            this.rdoAngle14.CheckedChanged += new System.EventHandler(this.rdoLen14_CheckedChanged);
            // 
            // rdoLen14
            // 
            this.rdoLen14.AutoSize = true;
            this.rdoLen14.Checked = true;
            this.rdoLen14.Location = new System.Drawing.Point(3, 3);
            this.rdoLen14.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen14.Name = "rdoLen14";
            this.rdoLen14.Size = new System.Drawing.Size(47, 16);
            this.rdoLen14.TabIndex = 507;
            this.rdoLen14.TabStop = true;
            this.rdoLen14.Text = "長さ";
            this.rdoLen14.UseVisualStyleBackColor = true;
            this.rdoLen14.CheckedChanged += new System.EventHandler(this.rdoLen14_CheckedChanged);
            // 
            // pnlA14
            // 
            this.pnlA14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA14.Controls.Add(this.rdoDoNot14);
            this.pnlA14.Controls.Add(this.rdoDo14);
            this.pnlA14.Location = new System.Drawing.Point(26, 306);
            this.pnlA14.Name = "pnlA14";
            this.pnlA14.Size = new System.Drawing.Size(120, 23);
            this.pnlA14.TabIndex = 140;
            // 
            // rdoDoNot14
            // 
            this.rdoDoNot14.AutoSize = true;
            this.rdoDoNot14.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot14.Name = "rdoDoNot14";
            this.rdoDoNot14.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot14.TabIndex = 1;
            this.rdoDoNot14.Text = "しない";
            this.rdoDoNot14.UseVisualStyleBackColor = true;
            // 
            // rdoDo14
            // 
            this.rdoDo14.AutoSize = true;
            this.rdoDo14.Checked = true;
            this.rdoDo14.Location = new System.Drawing.Point(3, 3);
            this.rdoDo14.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo14.Name = "rdoDo14";
            this.rdoDo14.Size = new System.Drawing.Size(47, 16);
            this.rdoDo14.TabIndex = 2;
            this.rdoDo14.TabStop = true;
            this.rdoDo14.Text = "する";
            this.rdoDo14.UseVisualStyleBackColor = true;
            this.rdoDo14.CheckedChanged += new System.EventHandler(this.rdoDo14_CheckedChanged);
            // 
            // pnlB13
            // 
            this.pnlB13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB13.Controls.Add(this.rdoAngleValue13);
            this.pnlB13.Controls.Add(this.rdoAngle13);
            this.pnlB13.Controls.Add(this.rdoLen13);
            this.pnlB13.Location = new System.Drawing.Point(146, 284);
            this.pnlB13.Name = "pnlB13";
            this.pnlB13.Size = new System.Drawing.Size(205, 23);
            this.pnlB13.TabIndex = 135;
            // 
            // rdoAngleValue13
            // 
            this.rdoAngleValue13.AutoSize = true;
            this.rdoAngleValue13.Location = new System.Drawing.Point(129, 4);
            this.rdoAngleValue13.Name = "rdoAngleValue13";
            this.rdoAngleValue13.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue13.TabIndex = 509;
            this.rdoAngleValue13.TabStop = true;
            this.rdoAngleValue13.Text = "角度(値)";
            this.rdoAngleValue13.UseVisualStyleBackColor = true;
            // 
            // rdoAngle13
            // 
            this.rdoAngle13.AutoSize = true;
            this.rdoAngle13.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle13.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle13.Name = "rdoAngle13";
            this.rdoAngle13.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle13.TabIndex = 508;
            this.rdoAngle13.TabStop = true;
            this.rdoAngle13.Text = "角度(度)";
            this.rdoAngle13.UseVisualStyleBackColor = true;
            this.rdoAngle13.CheckedChanged += new System.EventHandler(this.rdoLen13_CheckedChanged);
            // 
            // rdoLen13
            // 
            this.rdoLen13.AutoSize = true;
            this.rdoLen13.Checked = true;
            this.rdoLen13.Location = new System.Drawing.Point(3, 3);
            this.rdoLen13.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen13.Name = "rdoLen13";
            this.rdoLen13.Size = new System.Drawing.Size(47, 16);
            this.rdoLen13.TabIndex = 507;
            this.rdoLen13.TabStop = true;
            this.rdoLen13.Text = "長さ";
            this.rdoLen13.UseVisualStyleBackColor = true;
            this.rdoLen13.CheckedChanged += new System.EventHandler(this.rdoLen13_CheckedChanged);
            // 
            // pnlA13
            // 
            this.pnlA13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA13.Controls.Add(this.rdoDoNot13);
            this.pnlA13.Controls.Add(this.rdoDo13);
            this.pnlA13.Location = new System.Drawing.Point(26, 284);
            this.pnlA13.Name = "pnlA13";
            this.pnlA13.Size = new System.Drawing.Size(120, 23);
            this.pnlA13.TabIndex = 130;
            // 
            // rdoDoNot13
            // 
            this.rdoDoNot13.AutoSize = true;
            this.rdoDoNot13.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot13.Name = "rdoDoNot13";
            this.rdoDoNot13.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot13.TabIndex = 1;
            this.rdoDoNot13.Text = "しない";
            this.rdoDoNot13.UseVisualStyleBackColor = true;
            // 
            // rdoDo13
            // 
            this.rdoDo13.AutoSize = true;
            this.rdoDo13.Checked = true;
            this.rdoDo13.Location = new System.Drawing.Point(3, 3);
            this.rdoDo13.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo13.Name = "rdoDo13";
            this.rdoDo13.Size = new System.Drawing.Size(47, 16);
            this.rdoDo13.TabIndex = 2;
            this.rdoDo13.TabStop = true;
            this.rdoDo13.Text = "する";
            this.rdoDo13.UseVisualStyleBackColor = true;
            this.rdoDo13.CheckedChanged += new System.EventHandler(this.rdoDo13_CheckedChanged);
            // 
            // pnlB12
            // 
            this.pnlB12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB12.Controls.Add(this.rdoAngleValue12);
            this.pnlB12.Controls.Add(this.rdoAngle12);
            this.pnlB12.Controls.Add(this.rdoLen12);
            this.pnlB12.Location = new System.Drawing.Point(146, 262);
            this.pnlB12.Name = "pnlB12";
            this.pnlB12.Size = new System.Drawing.Size(205, 23);
            this.pnlB12.TabIndex = 125;
            // 
            // rdoAngleValue12
            // 
            this.rdoAngleValue12.AutoSize = true;
            this.rdoAngleValue12.Location = new System.Drawing.Point(129, 4);
            this.rdoAngleValue12.Name = "rdoAngleValue12";
            this.rdoAngleValue12.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue12.TabIndex = 509;
            this.rdoAngleValue12.TabStop = true;
            this.rdoAngleValue12.Text = "角度(値)";
            this.rdoAngleValue12.UseVisualStyleBackColor = true;
            // 
            // rdoAngle12
            // 
            this.rdoAngle12.AutoSize = true;
            this.rdoAngle12.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle12.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle12.Name = "rdoAngle12";
            this.rdoAngle12.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle12.TabIndex = 508;
            this.rdoAngle12.TabStop = true;
            this.rdoAngle12.Text = "角度(度)";
            this.rdoAngle12.UseVisualStyleBackColor = true;
            this.rdoAngle12.CheckedChanged += new System.EventHandler(this.rdoLen12_CheckedChanged);
            // 
            // rdoLen12
            // 
            this.rdoLen12.AutoSize = true;
            this.rdoLen12.Checked = true;
            this.rdoLen12.Location = new System.Drawing.Point(3, 3);
            this.rdoLen12.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen12.Name = "rdoLen12";
            this.rdoLen12.Size = new System.Drawing.Size(47, 16);
            this.rdoLen12.TabIndex = 507;
            this.rdoLen12.TabStop = true;
            this.rdoLen12.Text = "長さ";
            this.rdoLen12.UseVisualStyleBackColor = true;
            this.rdoLen12.CheckedChanged += new System.EventHandler(this.rdoLen12_CheckedChanged);
            // 
            // pnlA12
            // 
            this.pnlA12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA12.Controls.Add(this.rdoDoNot12);
            this.pnlA12.Controls.Add(this.rdoDo12);
            this.pnlA12.Location = new System.Drawing.Point(26, 262);
            this.pnlA12.Name = "pnlA12";
            this.pnlA12.Size = new System.Drawing.Size(120, 23);
            this.pnlA12.TabIndex = 120;
            // 
            // rdoDoNot12
            // 
            this.rdoDoNot12.AutoSize = true;
            this.rdoDoNot12.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot12.Name = "rdoDoNot12";
            this.rdoDoNot12.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot12.TabIndex = 1;
            this.rdoDoNot12.Text = "しない";
            this.rdoDoNot12.UseVisualStyleBackColor = true;
            // 
            // rdoDo12
            // 
            this.rdoDo12.AutoSize = true;
            this.rdoDo12.Checked = true;
            this.rdoDo12.Location = new System.Drawing.Point(3, 3);
            this.rdoDo12.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo12.Name = "rdoDo12";
            this.rdoDo12.Size = new System.Drawing.Size(47, 16);
            this.rdoDo12.TabIndex = 2;
            this.rdoDo12.TabStop = true;
            this.rdoDo12.Text = "する";
            this.rdoDo12.UseVisualStyleBackColor = true;
            this.rdoDo12.CheckedChanged += new System.EventHandler(this.rdoDo12_CheckedChanged);
            // 
            // pnlB11
            // 
            this.pnlB11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB11.Controls.Add(this.rdoAngleValue11);
            this.pnlB11.Controls.Add(this.rdoAngle11);
            this.pnlB11.Controls.Add(this.rdoLen11);
            this.pnlB11.Location = new System.Drawing.Point(146, 240);
            this.pnlB11.Name = "pnlB11";
            this.pnlB11.Size = new System.Drawing.Size(205, 23);
            this.pnlB11.TabIndex = 115;
            // 
            // rdoAngleValue11
            // 
            this.rdoAngleValue11.AutoSize = true;
            this.rdoAngleValue11.Location = new System.Drawing.Point(129, 3);
            this.rdoAngleValue11.Name = "rdoAngleValue11";
            this.rdoAngleValue11.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue11.TabIndex = 509;
            this.rdoAngleValue11.TabStop = true;
            this.rdoAngleValue11.Text = "角度(値)";
            this.rdoAngleValue11.UseVisualStyleBackColor = true;
            // 
            // rdoAngle11
            // 
            this.rdoAngle11.AutoSize = true;
            this.rdoAngle11.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle11.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle11.Name = "rdoAngle11";
            this.rdoAngle11.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle11.TabIndex = 508;
            this.rdoAngle11.TabStop = true;
            this.rdoAngle11.Text = "角度(度)";
            this.rdoAngle11.UseVisualStyleBackColor = true;
            this.rdoAngle11.CheckedChanged += new System.EventHandler(this.rdoLen11_CheckedChanged);
            // 
            // rdoLen11
            // 
            this.rdoLen11.AutoSize = true;
            this.rdoLen11.Checked = true;
            this.rdoLen11.Location = new System.Drawing.Point(3, 3);
            this.rdoLen11.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen11.Name = "rdoLen11";
            this.rdoLen11.Size = new System.Drawing.Size(47, 16);
            this.rdoLen11.TabIndex = 507;
            this.rdoLen11.TabStop = true;
            this.rdoLen11.Text = "長さ";
            this.rdoLen11.UseVisualStyleBackColor = true;
            this.rdoLen11.CheckedChanged += new System.EventHandler(this.rdoLen11_CheckedChanged);
            // 
            // pnlA11
            // 
            this.pnlA11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA11.Controls.Add(this.rdoDoNot11);
            this.pnlA11.Controls.Add(this.rdoDo11);
            this.pnlA11.Location = new System.Drawing.Point(26, 240);
            this.pnlA11.Name = "pnlA11";
            this.pnlA11.Size = new System.Drawing.Size(120, 23);
            this.pnlA11.TabIndex = 110;
            // 
            // rdoDoNot11
            // 
            this.rdoDoNot11.AutoSize = true;
            this.rdoDoNot11.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot11.Name = "rdoDoNot11";
            this.rdoDoNot11.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot11.TabIndex = 1;
            this.rdoDoNot11.Text = "しない";
            this.rdoDoNot11.UseVisualStyleBackColor = true;
            // 
            // rdoDo11
            // 
            this.rdoDo11.AutoSize = true;
            this.rdoDo11.Checked = true;
            this.rdoDo11.Location = new System.Drawing.Point(3, 3);
            this.rdoDo11.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo11.Name = "rdoDo11";
            this.rdoDo11.Size = new System.Drawing.Size(47, 16);
            this.rdoDo11.TabIndex = 2;
            this.rdoDo11.TabStop = true;
            this.rdoDo11.Text = "する";
            this.rdoDo11.UseVisualStyleBackColor = true;
            this.rdoDo11.CheckedChanged += new System.EventHandler(this.rdoDo11_CheckedChanged);
            // 
            // pnlB10
            // 
            this.pnlB10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB10.Controls.Add(this.rdoAngleValue10);
            this.pnlB10.Controls.Add(this.rdoAngle10);
            this.pnlB10.Controls.Add(this.rdoLen10);
            this.pnlB10.Location = new System.Drawing.Point(146, 218);
            this.pnlB10.Name = "pnlB10";
            this.pnlB10.Size = new System.Drawing.Size(205, 23);
            this.pnlB10.TabIndex = 105;
            // 
            // rdoAngleValue10
            // 
            this.rdoAngleValue10.AutoSize = true;
            this.rdoAngleValue10.Location = new System.Drawing.Point(129, 3);
            this.rdoAngleValue10.Name = "rdoAngleValue10";
            this.rdoAngleValue10.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue10.TabIndex = 509;
            this.rdoAngleValue10.TabStop = true;
            this.rdoAngleValue10.Text = "角度(値)";
            this.rdoAngleValue10.UseVisualStyleBackColor = true;
            // 
            // rdoAngle10
            // 
            this.rdoAngle10.AutoSize = true;
            this.rdoAngle10.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle10.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle10.Name = "rdoAngle10";
            this.rdoAngle10.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle10.TabIndex = 508;
            this.rdoAngle10.TabStop = true;
            this.rdoAngle10.Text = "角度(度)";
            this.rdoAngle10.UseVisualStyleBackColor = true;
            this.rdoAngle10.CheckedChanged += new System.EventHandler(this.rdoLen10_CheckedChanged);
            // 
            // rdoLen10
            // 
            this.rdoLen10.AutoSize = true;
            this.rdoLen10.Checked = true;
            this.rdoLen10.Location = new System.Drawing.Point(3, 3);
            this.rdoLen10.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen10.Name = "rdoLen10";
            this.rdoLen10.Size = new System.Drawing.Size(47, 16);
            this.rdoLen10.TabIndex = 507;
            this.rdoLen10.TabStop = true;
            this.rdoLen10.Text = "長さ";
            this.rdoLen10.UseVisualStyleBackColor = true;
            this.rdoLen10.CheckedChanged += new System.EventHandler(this.rdoLen10_CheckedChanged);
            // 
            // pnlA10
            // 
            this.pnlA10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA10.Controls.Add(this.rdoDoNot10);
            this.pnlA10.Controls.Add(this.rdoDo10);
            this.pnlA10.Location = new System.Drawing.Point(26, 218);
            this.pnlA10.Name = "pnlA10";
            this.pnlA10.Size = new System.Drawing.Size(120, 23);
            this.pnlA10.TabIndex = 100;
            // 
            // rdoDoNot10
            // 
            this.rdoDoNot10.AutoSize = true;
            this.rdoDoNot10.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot10.Name = "rdoDoNot10";
            this.rdoDoNot10.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot10.TabIndex = 1;
            this.rdoDoNot10.Text = "しない";
            this.rdoDoNot10.UseVisualStyleBackColor = true;
            // 
            // rdoDo10
            // 
            this.rdoDo10.AutoSize = true;
            this.rdoDo10.Checked = true;
            this.rdoDo10.Location = new System.Drawing.Point(3, 3);
            this.rdoDo10.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo10.Name = "rdoDo10";
            this.rdoDo10.Size = new System.Drawing.Size(47, 16);
            this.rdoDo10.TabIndex = 2;
            this.rdoDo10.TabStop = true;
            this.rdoDo10.Text = "する";
            this.rdoDo10.UseVisualStyleBackColor = true;
            this.rdoDo10.CheckedChanged += new System.EventHandler(this.rdoDo10_CheckedChanged);
            // 
            // pnlB9
            // 
            this.pnlB9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB9.Controls.Add(this.rdoAngleValue9);
            this.pnlB9.Controls.Add(this.rdoAngle9);
            this.pnlB9.Controls.Add(this.rdoLen9);
            this.pnlB9.Location = new System.Drawing.Point(146, 196);
            this.pnlB9.Name = "pnlB9";
            this.pnlB9.Size = new System.Drawing.Size(205, 23);
            this.pnlB9.TabIndex = 95;
            // 
            // rdoAngleValue9
            // 
            this.rdoAngleValue9.AutoSize = true;
            this.rdoAngleValue9.Location = new System.Drawing.Point(129, 3);
            this.rdoAngleValue9.Name = "rdoAngleValue9";
            this.rdoAngleValue9.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue9.TabIndex = 509;
            this.rdoAngleValue9.TabStop = true;
            this.rdoAngleValue9.Text = "角度(値)";
            this.rdoAngleValue9.UseVisualStyleBackColor = true;
            // 
            // rdoAngle9
            // 
            this.rdoAngle9.AutoSize = true;
            this.rdoAngle9.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle9.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle9.Name = "rdoAngle9";
            this.rdoAngle9.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle9.TabIndex = 508;
            this.rdoAngle9.TabStop = true;
            this.rdoAngle9.Text = "角度(度)";
            this.rdoAngle9.UseVisualStyleBackColor = true;
            this.rdoAngle9.CheckedChanged += new System.EventHandler(this.rdoLen9_CheckedChanged);
            // 
            // rdoLen9
            // 
            this.rdoLen9.AutoSize = true;
            this.rdoLen9.Checked = true;
            this.rdoLen9.Location = new System.Drawing.Point(3, 3);
            this.rdoLen9.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen9.Name = "rdoLen9";
            this.rdoLen9.Size = new System.Drawing.Size(47, 16);
            this.rdoLen9.TabIndex = 507;
            this.rdoLen9.TabStop = true;
            this.rdoLen9.Text = "長さ";
            this.rdoLen9.UseVisualStyleBackColor = true;
            this.rdoLen9.CheckedChanged += new System.EventHandler(this.rdoLen9_CheckedChanged);
            // 
            // pnlA9
            // 
            this.pnlA9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA9.Controls.Add(this.rdoDoNot9);
            this.pnlA9.Controls.Add(this.rdoDo9);
            this.pnlA9.Location = new System.Drawing.Point(26, 196);
            this.pnlA9.Name = "pnlA9";
            this.pnlA9.Size = new System.Drawing.Size(120, 23);
            this.pnlA9.TabIndex = 90;
            // 
            // rdoDoNot9
            // 
            this.rdoDoNot9.AutoSize = true;
            this.rdoDoNot9.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot9.Name = "rdoDoNot9";
            this.rdoDoNot9.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot9.TabIndex = 1;
            this.rdoDoNot9.Text = "しない";
            this.rdoDoNot9.UseVisualStyleBackColor = true;
            // 
            // rdoDo9
            // 
            this.rdoDo9.AutoSize = true;
            this.rdoDo9.Checked = true;
            this.rdoDo9.Location = new System.Drawing.Point(3, 3);
            this.rdoDo9.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo9.Name = "rdoDo9";
            this.rdoDo9.Size = new System.Drawing.Size(47, 16);
            this.rdoDo9.TabIndex = 2;
            this.rdoDo9.TabStop = true;
            this.rdoDo9.Text = "する";
            this.rdoDo9.UseVisualStyleBackColor = true;
            this.rdoDo9.CheckedChanged += new System.EventHandler(this.rdoDo9_CheckedChanged);
            // 
            // pnlB8
            // 
            this.pnlB8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB8.Controls.Add(this.rdoAngleValue8);
            this.pnlB8.Controls.Add(this.rdoAngle8);
            this.pnlB8.Controls.Add(this.rdoLen8);
            this.pnlB8.Location = new System.Drawing.Point(146, 174);
            this.pnlB8.Name = "pnlB8";
            this.pnlB8.Size = new System.Drawing.Size(205, 23);
            this.pnlB8.TabIndex = 85;
            // 
            // rdoAngleValue8
            // 
            this.rdoAngleValue8.AutoSize = true;
            this.rdoAngleValue8.Location = new System.Drawing.Point(129, 3);
            this.rdoAngleValue8.Name = "rdoAngleValue8";
            this.rdoAngleValue8.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue8.TabIndex = 509;
            this.rdoAngleValue8.TabStop = true;
            this.rdoAngleValue8.Text = "角度(値)";
            this.rdoAngleValue8.UseVisualStyleBackColor = true;
            // 
            // rdoAngle8
            // 
            this.rdoAngle8.AutoSize = true;
            this.rdoAngle8.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle8.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle8.Name = "rdoAngle8";
            this.rdoAngle8.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle8.TabIndex = 508;
            this.rdoAngle8.TabStop = true;
            this.rdoAngle8.Text = "角度(度)";
            this.rdoAngle8.UseVisualStyleBackColor = true;
            this.rdoAngle8.CheckedChanged += new System.EventHandler(this.rdoLen8_CheckedChanged);
            // 
            // rdoLen8
            // 
            this.rdoLen8.AutoSize = true;
            this.rdoLen8.Checked = true;
            this.rdoLen8.Location = new System.Drawing.Point(3, 3);
            this.rdoLen8.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen8.Name = "rdoLen8";
            this.rdoLen8.Size = new System.Drawing.Size(47, 16);
            this.rdoLen8.TabIndex = 507;
            this.rdoLen8.TabStop = true;
            this.rdoLen8.Text = "長さ";
            this.rdoLen8.UseVisualStyleBackColor = true;
            this.rdoLen8.CheckedChanged += new System.EventHandler(this.rdoLen8_CheckedChanged);
            // 
            // pnlA8
            // 
            this.pnlA8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA8.Controls.Add(this.rdoDoNot8);
            this.pnlA8.Controls.Add(this.rdoDo8);
            this.pnlA8.Location = new System.Drawing.Point(26, 174);
            this.pnlA8.Name = "pnlA8";
            this.pnlA8.Size = new System.Drawing.Size(120, 23);
            this.pnlA8.TabIndex = 80;
            // 
            // rdoDoNot8
            // 
            this.rdoDoNot8.AutoSize = true;
            this.rdoDoNot8.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot8.Name = "rdoDoNot8";
            this.rdoDoNot8.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot8.TabIndex = 1;
            this.rdoDoNot8.Text = "しない";
            this.rdoDoNot8.UseVisualStyleBackColor = true;
            // 
            // rdoDo8
            // 
            this.rdoDo8.AutoSize = true;
            this.rdoDo8.Checked = true;
            this.rdoDo8.Location = new System.Drawing.Point(3, 3);
            this.rdoDo8.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo8.Name = "rdoDo8";
            this.rdoDo8.Size = new System.Drawing.Size(47, 16);
            this.rdoDo8.TabIndex = 2;
            this.rdoDo8.TabStop = true;
            this.rdoDo8.Text = "する";
            this.rdoDo8.UseVisualStyleBackColor = true;
            this.rdoDo8.CheckedChanged += new System.EventHandler(this.rdoDo8_CheckedChanged);
            // 
            // pnlB7
            // 
            this.pnlB7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB7.Controls.Add(this.rdoAngleValue7);
            this.pnlB7.Controls.Add(this.rdoAngle7);
            this.pnlB7.Controls.Add(this.rdoLen7);
            this.pnlB7.Location = new System.Drawing.Point(146, 152);
            this.pnlB7.Name = "pnlB7";
            this.pnlB7.Size = new System.Drawing.Size(205, 23);
            this.pnlB7.TabIndex = 75;
            // 
            // rdoAngleValue7
            // 
            this.rdoAngleValue7.AutoSize = true;
            this.rdoAngleValue7.Location = new System.Drawing.Point(129, 4);
            this.rdoAngleValue7.Name = "rdoAngleValue7";
            this.rdoAngleValue7.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue7.TabIndex = 509;
            this.rdoAngleValue7.TabStop = true;
            this.rdoAngleValue7.Text = "角度(値)";
            this.rdoAngleValue7.UseVisualStyleBackColor = true;
            // 
            // rdoAngle7
            // 
            this.rdoAngle7.AutoSize = true;
            this.rdoAngle7.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle7.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle7.Name = "rdoAngle7";
            this.rdoAngle7.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle7.TabIndex = 508;
            this.rdoAngle7.TabStop = true;
            this.rdoAngle7.Text = "角度(度)";
            this.rdoAngle7.UseVisualStyleBackColor = true;
            this.rdoAngle7.CheckedChanged += new System.EventHandler(this.rdoLen7_CheckedChanged);
            // 
            // rdoLen7
            // 
            this.rdoLen7.AutoSize = true;
            this.rdoLen7.Checked = true;
            this.rdoLen7.Location = new System.Drawing.Point(3, 3);
            this.rdoLen7.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen7.Name = "rdoLen7";
            this.rdoLen7.Size = new System.Drawing.Size(47, 16);
            this.rdoLen7.TabIndex = 507;
            this.rdoLen7.TabStop = true;
            this.rdoLen7.Text = "長さ";
            this.rdoLen7.UseVisualStyleBackColor = true;
            this.rdoLen7.CheckedChanged += new System.EventHandler(this.rdoLen7_CheckedChanged);
            // 
            // pnlA7
            // 
            this.pnlA7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA7.Controls.Add(this.rdoDoNot7);
            this.pnlA7.Controls.Add(this.rdoDo7);
            this.pnlA7.Location = new System.Drawing.Point(26, 152);
            this.pnlA7.Name = "pnlA7";
            this.pnlA7.Size = new System.Drawing.Size(120, 23);
            this.pnlA7.TabIndex = 70;
            // 
            // rdoDoNot7
            // 
            this.rdoDoNot7.AutoSize = true;
            this.rdoDoNot7.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot7.Name = "rdoDoNot7";
            this.rdoDoNot7.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot7.TabIndex = 1;
            this.rdoDoNot7.Text = "しない";
            this.rdoDoNot7.UseVisualStyleBackColor = true;
            // 
            // rdoDo7
            // 
            this.rdoDo7.AutoSize = true;
            this.rdoDo7.Checked = true;
            this.rdoDo7.Location = new System.Drawing.Point(3, 3);
            this.rdoDo7.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo7.Name = "rdoDo7";
            this.rdoDo7.Size = new System.Drawing.Size(47, 16);
            this.rdoDo7.TabIndex = 2;
            this.rdoDo7.TabStop = true;
            this.rdoDo7.Text = "する";
            this.rdoDo7.UseVisualStyleBackColor = true;
            this.rdoDo7.CheckedChanged += new System.EventHandler(this.rdoDo7_CheckedChanged);
            // 
            // pnlB6
            // 
            this.pnlB6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB6.Controls.Add(this.rdoAngleValue6);
            this.pnlB6.Controls.Add(this.rdoAngle6);
            this.pnlB6.Controls.Add(this.rdoLen6);
            this.pnlB6.Location = new System.Drawing.Point(146, 130);
            this.pnlB6.Name = "pnlB6";
            this.pnlB6.Size = new System.Drawing.Size(205, 23);
            this.pnlB6.TabIndex = 65;
            // 
            // rdoAngleValue6
            // 
            this.rdoAngleValue6.AutoSize = true;
            this.rdoAngleValue6.Location = new System.Drawing.Point(129, 4);
            this.rdoAngleValue6.Name = "rdoAngleValue6";
            this.rdoAngleValue6.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue6.TabIndex = 509;
            this.rdoAngleValue6.TabStop = true;
            this.rdoAngleValue6.Text = "角度(値)";
            this.rdoAngleValue6.UseVisualStyleBackColor = true;
            // 
            // rdoAngle6
            // 
            this.rdoAngle6.AutoSize = true;
            this.rdoAngle6.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle6.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle6.Name = "rdoAngle6";
            this.rdoAngle6.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle6.TabIndex = 508;
            this.rdoAngle6.TabStop = true;
            this.rdoAngle6.Text = "角度(度)";
            this.rdoAngle6.UseVisualStyleBackColor = true;
            this.rdoAngle6.CheckedChanged += new System.EventHandler(this.rdoLen6_CheckedChanged);
            // 
            // rdoLen6
            // 
            this.rdoLen6.AutoSize = true;
            this.rdoLen6.Checked = true;
            this.rdoLen6.Location = new System.Drawing.Point(3, 3);
            this.rdoLen6.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen6.Name = "rdoLen6";
            this.rdoLen6.Size = new System.Drawing.Size(47, 16);
            this.rdoLen6.TabIndex = 507;
            this.rdoLen6.TabStop = true;
            this.rdoLen6.Text = "長さ";
            this.rdoLen6.UseVisualStyleBackColor = true;
            this.rdoLen6.CheckedChanged += new System.EventHandler(this.rdoLen6_CheckedChanged);
            // 
            // pnlA6
            // 
            this.pnlA6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA6.Controls.Add(this.rdoDoNot6);
            this.pnlA6.Controls.Add(this.rdoDo6);
            this.pnlA6.Location = new System.Drawing.Point(26, 130);
            this.pnlA6.Name = "pnlA6";
            this.pnlA6.Size = new System.Drawing.Size(120, 23);
            this.pnlA6.TabIndex = 60;
            // 
            // rdoDoNot6
            // 
            this.rdoDoNot6.AutoSize = true;
            this.rdoDoNot6.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot6.Name = "rdoDoNot6";
            this.rdoDoNot6.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot6.TabIndex = 1;
            this.rdoDoNot6.Text = "しない";
            this.rdoDoNot6.UseVisualStyleBackColor = true;
            // 
            // rdoDo6
            // 
            this.rdoDo6.AutoSize = true;
            this.rdoDo6.Checked = true;
            this.rdoDo6.Location = new System.Drawing.Point(3, 3);
            this.rdoDo6.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo6.Name = "rdoDo6";
            this.rdoDo6.Size = new System.Drawing.Size(47, 16);
            this.rdoDo6.TabIndex = 2;
            this.rdoDo6.TabStop = true;
            this.rdoDo6.Text = "する";
            this.rdoDo6.UseVisualStyleBackColor = true;
            this.rdoDo6.CheckedChanged += new System.EventHandler(this.rdoDo6_CheckedChanged);
            // 
            // pnlB5
            // 
            this.pnlB5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB5.Controls.Add(this.rdoAngleValue5);
            this.pnlB5.Controls.Add(this.rdoAngle5);
            this.pnlB5.Controls.Add(this.rdoLen5);
            this.pnlB5.Location = new System.Drawing.Point(146, 108);
            this.pnlB5.Name = "pnlB5";
            this.pnlB5.Size = new System.Drawing.Size(205, 23);
            this.pnlB5.TabIndex = 55;
            // 
            // rdoAngleValue5
            // 
            this.rdoAngleValue5.AutoSize = true;
            this.rdoAngleValue5.Location = new System.Drawing.Point(129, 4);
            this.rdoAngleValue5.Name = "rdoAngleValue5";
            this.rdoAngleValue5.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue5.TabIndex = 509;
            this.rdoAngleValue5.TabStop = true;
            this.rdoAngleValue5.Text = "角度(値)";
            this.rdoAngleValue5.UseVisualStyleBackColor = true;
            // 
            // rdoAngle5
            // 
            this.rdoAngle5.AutoSize = true;
            this.rdoAngle5.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle5.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle5.Name = "rdoAngle5";
            this.rdoAngle5.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle5.TabIndex = 508;
            this.rdoAngle5.TabStop = true;
            this.rdoAngle5.Text = "角度(度)";
            this.rdoAngle5.UseVisualStyleBackColor = true;
            this.rdoAngle5.CheckedChanged += new System.EventHandler(this.rdoLen5_CheckedChanged);
            // 
            // rdoLen5
            // 
            this.rdoLen5.AutoSize = true;
            this.rdoLen5.Checked = true;
            this.rdoLen5.Location = new System.Drawing.Point(3, 3);
            this.rdoLen5.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen5.Name = "rdoLen5";
            this.rdoLen5.Size = new System.Drawing.Size(47, 16);
            this.rdoLen5.TabIndex = 507;
            this.rdoLen5.TabStop = true;
            this.rdoLen5.Text = "長さ";
            this.rdoLen5.UseVisualStyleBackColor = true;
            this.rdoLen5.CheckedChanged += new System.EventHandler(this.rdoLen5_CheckedChanged);
            // 
            // pnlA5
            // 
            this.pnlA5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA5.Controls.Add(this.rdoDoNot5);
            this.pnlA5.Controls.Add(this.rdoDo5);
            this.pnlA5.Location = new System.Drawing.Point(26, 108);
            this.pnlA5.Name = "pnlA5";
            this.pnlA5.Size = new System.Drawing.Size(120, 23);
            this.pnlA5.TabIndex = 50;
            // 
            // rdoDoNot5
            // 
            this.rdoDoNot5.AutoSize = true;
            this.rdoDoNot5.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot5.Name = "rdoDoNot5";
            this.rdoDoNot5.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot5.TabIndex = 1;
            this.rdoDoNot5.Text = "しない";
            this.rdoDoNot5.UseVisualStyleBackColor = true;
            // 
            // rdoDo5
            // 
            this.rdoDo5.AutoSize = true;
            this.rdoDo5.Checked = true;
            this.rdoDo5.Location = new System.Drawing.Point(3, 3);
            this.rdoDo5.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo5.Name = "rdoDo5";
            this.rdoDo5.Size = new System.Drawing.Size(47, 16);
            this.rdoDo5.TabIndex = 2;
            this.rdoDo5.TabStop = true;
            this.rdoDo5.Text = "する";
            this.rdoDo5.UseVisualStyleBackColor = true;
            this.rdoDo5.CheckedChanged += new System.EventHandler(this.rdoDo5_CheckedChanged);
            // 
            // pnlB4
            // 
            this.pnlB4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB4.Controls.Add(this.rdoAngleValue4);
            this.pnlB4.Controls.Add(this.rdoAngle4);
            this.pnlB4.Controls.Add(this.rdoLen4);
            this.pnlB4.Location = new System.Drawing.Point(146, 86);
            this.pnlB4.Name = "pnlB4";
            this.pnlB4.Size = new System.Drawing.Size(205, 23);
            this.pnlB4.TabIndex = 45;
            // 
            // rdoAngleValue4
            // 
            this.rdoAngleValue4.AutoSize = true;
            this.rdoAngleValue4.Location = new System.Drawing.Point(129, 4);
            this.rdoAngleValue4.Name = "rdoAngleValue4";
            this.rdoAngleValue4.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue4.TabIndex = 509;
            this.rdoAngleValue4.TabStop = true;
            this.rdoAngleValue4.Text = "角度(値)";
            this.rdoAngleValue4.UseVisualStyleBackColor = true;
            // 
            // rdoAngle4
            // 
            this.rdoAngle4.AutoSize = true;
            this.rdoAngle4.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle4.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle4.Name = "rdoAngle4";
            this.rdoAngle4.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle4.TabIndex = 508;
            this.rdoAngle4.TabStop = true;
            this.rdoAngle4.Text = "角度(度)";
            this.rdoAngle4.UseVisualStyleBackColor = true;
            this.rdoAngle4.CheckedChanged += new System.EventHandler(this.rdoLen4_CheckedChanged);
            // 
            // rdoLen4
            // 
            this.rdoLen4.AutoSize = true;
            this.rdoLen4.Checked = true;
            this.rdoLen4.Location = new System.Drawing.Point(3, 3);
            this.rdoLen4.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen4.Name = "rdoLen4";
            this.rdoLen4.Size = new System.Drawing.Size(47, 16);
            this.rdoLen4.TabIndex = 507;
            this.rdoLen4.TabStop = true;
            this.rdoLen4.Text = "長さ";
            this.rdoLen4.UseVisualStyleBackColor = true;
            this.rdoLen4.CheckedChanged += new System.EventHandler(this.rdoLen4_CheckedChanged);
            // 
            // pnlA4
            // 
            this.pnlA4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA4.Controls.Add(this.rdoDoNot4);
            this.pnlA4.Controls.Add(this.rdoDo4);
            this.pnlA4.Location = new System.Drawing.Point(26, 86);
            this.pnlA4.Name = "pnlA4";
            this.pnlA4.Size = new System.Drawing.Size(120, 23);
            this.pnlA4.TabIndex = 40;
            // 
            // rdoDoNot4
            // 
            this.rdoDoNot4.AutoSize = true;
            this.rdoDoNot4.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot4.Name = "rdoDoNot4";
            this.rdoDoNot4.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot4.TabIndex = 1;
            this.rdoDoNot4.Text = "しない";
            this.rdoDoNot4.UseVisualStyleBackColor = true;
            // 
            // rdoDo4
            // 
            this.rdoDo4.AutoSize = true;
            this.rdoDo4.Checked = true;
            this.rdoDo4.Location = new System.Drawing.Point(3, 3);
            this.rdoDo4.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo4.Name = "rdoDo4";
            this.rdoDo4.Size = new System.Drawing.Size(47, 16);
            this.rdoDo4.TabIndex = 2;
            this.rdoDo4.TabStop = true;
            this.rdoDo4.Text = "する";
            this.rdoDo4.UseVisualStyleBackColor = true;
            this.rdoDo4.CheckedChanged += new System.EventHandler(this.rdoDo4_CheckedChanged);
            // 
            // pnlB3
            // 
            this.pnlB3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB3.Controls.Add(this.rdoAngleValue3);
            this.pnlB3.Controls.Add(this.rdoAngle3);
            this.pnlB3.Controls.Add(this.rdoLen3);
            this.pnlB3.Location = new System.Drawing.Point(146, 64);
            this.pnlB3.Name = "pnlB3";
            this.pnlB3.Size = new System.Drawing.Size(205, 23);
            this.pnlB3.TabIndex = 35;
            // 
            // rdoAngleValue3
            // 
            this.rdoAngleValue3.AutoSize = true;
            this.rdoAngleValue3.Location = new System.Drawing.Point(129, 4);
            this.rdoAngleValue3.Name = "rdoAngleValue3";
            this.rdoAngleValue3.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue3.TabIndex = 509;
            this.rdoAngleValue3.TabStop = true;
            this.rdoAngleValue3.Text = "角度(値)";
            this.rdoAngleValue3.UseVisualStyleBackColor = true;
            // 
            // rdoAngle3
            // 
            this.rdoAngle3.AutoSize = true;
            this.rdoAngle3.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle3.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle3.Name = "rdoAngle3";
            this.rdoAngle3.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle3.TabIndex = 508;
            this.rdoAngle3.TabStop = true;
            this.rdoAngle3.Text = "角度(度)";
            this.rdoAngle3.UseVisualStyleBackColor = true;
            this.rdoAngle3.CheckedChanged += new System.EventHandler(this.rdoLen3_CheckedChanged);
            // 
            // rdoLen3
            // 
            this.rdoLen3.AutoSize = true;
            this.rdoLen3.Checked = true;
            this.rdoLen3.Location = new System.Drawing.Point(3, 3);
            this.rdoLen3.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen3.Name = "rdoLen3";
            this.rdoLen3.Size = new System.Drawing.Size(47, 16);
            this.rdoLen3.TabIndex = 507;
            this.rdoLen3.TabStop = true;
            this.rdoLen3.Text = "長さ";
            this.rdoLen3.UseVisualStyleBackColor = true;
            this.rdoLen3.CheckedChanged += new System.EventHandler(this.rdoLen3_CheckedChanged);
            // 
            // pnlA3
            // 
            this.pnlA3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA3.Controls.Add(this.rdoDoNot3);
            this.pnlA3.Controls.Add(this.rdoDo3);
            this.pnlA3.Location = new System.Drawing.Point(26, 64);
            this.pnlA3.Name = "pnlA3";
            this.pnlA3.Size = new System.Drawing.Size(120, 23);
            this.pnlA3.TabIndex = 30;
            // 
            // rdoDoNot3
            // 
            this.rdoDoNot3.AutoSize = true;
            this.rdoDoNot3.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot3.Name = "rdoDoNot3";
            this.rdoDoNot3.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot3.TabIndex = 1;
            this.rdoDoNot3.Text = "しない";
            this.rdoDoNot3.UseVisualStyleBackColor = true;
            // 
            // rdoDo3
            // 
            this.rdoDo3.AutoSize = true;
            this.rdoDo3.Checked = true;
            this.rdoDo3.Location = new System.Drawing.Point(3, 3);
            this.rdoDo3.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo3.Name = "rdoDo3";
            this.rdoDo3.Size = new System.Drawing.Size(47, 16);
            this.rdoDo3.TabIndex = 1;
            this.rdoDo3.TabStop = true;
            this.rdoDo3.Text = "する";
            this.rdoDo3.UseVisualStyleBackColor = true;
            this.rdoDo3.CheckedChanged += new System.EventHandler(this.rdoDo3_CheckedChanged);
            // 
            // pnlB2
            // 
            this.pnlB2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB2.Controls.Add(this.rdoAngleValue2);
            this.pnlB2.Controls.Add(this.rdoAngle2);
            this.pnlB2.Controls.Add(this.rdoLen2);
            this.pnlB2.Location = new System.Drawing.Point(146, 42);
            this.pnlB2.Name = "pnlB2";
            this.pnlB2.Size = new System.Drawing.Size(205, 23);
            this.pnlB2.TabIndex = 25;
            // 
            // rdoAngleValue2
            // 
            this.rdoAngleValue2.AutoSize = true;
            this.rdoAngleValue2.Location = new System.Drawing.Point(129, 4);
            this.rdoAngleValue2.Name = "rdoAngleValue2";
            this.rdoAngleValue2.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue2.TabIndex = 509;
            this.rdoAngleValue2.TabStop = true;
            this.rdoAngleValue2.Text = "角度(値)";
            this.rdoAngleValue2.UseVisualStyleBackColor = true;
            // 
            // rdoAngle2
            // 
            this.rdoAngle2.AutoSize = true;
            this.rdoAngle2.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle2.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle2.Name = "rdoAngle2";
            this.rdoAngle2.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle2.TabIndex = 508;
            this.rdoAngle2.TabStop = true;
            this.rdoAngle2.Text = "角度(度)";
            this.rdoAngle2.UseVisualStyleBackColor = true;
            this.rdoAngle2.CheckedChanged += new System.EventHandler(this.rdoLen2_CheckedChanged);
            // 
            // rdoLen2
            // 
            this.rdoLen2.AutoSize = true;
            this.rdoLen2.Checked = true;
            this.rdoLen2.Location = new System.Drawing.Point(3, 3);
            this.rdoLen2.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen2.Name = "rdoLen2";
            this.rdoLen2.Size = new System.Drawing.Size(47, 16);
            this.rdoLen2.TabIndex = 507;
            this.rdoLen2.TabStop = true;
            this.rdoLen2.Text = "長さ";
            this.rdoLen2.UseVisualStyleBackColor = true;
            this.rdoLen2.CheckedChanged += new System.EventHandler(this.rdoLen2_CheckedChanged);
            // 
            // pnlA2
            // 
            this.pnlA2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA2.Controls.Add(this.rdoDoNot2);
            this.pnlA2.Controls.Add(this.rdoDo2);
            this.pnlA2.Location = new System.Drawing.Point(26, 42);
            this.pnlA2.Name = "pnlA2";
            this.pnlA2.Size = new System.Drawing.Size(120, 23);
            this.pnlA2.TabIndex = 20;
            // 
            // rdoDoNot2
            // 
            this.rdoDoNot2.AutoSize = true;
            this.rdoDoNot2.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot2.Name = "rdoDoNot2";
            this.rdoDoNot2.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot2.TabIndex = 2;
            this.rdoDoNot2.Text = "しない";
            this.rdoDoNot2.UseVisualStyleBackColor = true;
            // 
            // rdoDo2
            // 
            this.rdoDo2.AutoSize = true;
            this.rdoDo2.Checked = true;
            this.rdoDo2.Location = new System.Drawing.Point(3, 3);
            this.rdoDo2.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo2.Name = "rdoDo2";
            this.rdoDo2.Size = new System.Drawing.Size(47, 16);
            this.rdoDo2.TabIndex = 1;
            this.rdoDo2.TabStop = true;
            this.rdoDo2.Text = "する";
            this.rdoDo2.UseVisualStyleBackColor = true;
            this.rdoDo2.CheckedChanged += new System.EventHandler(this.rdoDo2_CheckedChanged);
            // 
            // lblNo2
            // 
            this.lblNo2.AutoSize = true;
            this.lblNo2.Location = new System.Drawing.Point(3, 49);
            this.lblNo2.Name = "lblNo2";
            this.lblNo2.Size = new System.Drawing.Size(17, 12);
            this.lblNo2.TabIndex = 508;
            this.lblNo2.Text = "②";
            // 
            // pnlB1
            // 
            this.pnlB1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlB1.Controls.Add(this.rdoAngleValue1);
            this.pnlB1.Controls.Add(this.rdoAngle1);
            this.pnlB1.Controls.Add(this.rdoLen1);
            this.pnlB1.Location = new System.Drawing.Point(146, 20);
            this.pnlB1.Name = "pnlB1";
            this.pnlB1.Size = new System.Drawing.Size(205, 23);
            this.pnlB1.TabIndex = 15;
            // 
            // rdoAngleValue1
            // 
            this.rdoAngleValue1.AutoSize = true;
            this.rdoAngleValue1.Location = new System.Drawing.Point(129, 3);
            this.rdoAngleValue1.Name = "rdoAngleValue1";
            this.rdoAngleValue1.Size = new System.Drawing.Size(71, 16);
            this.rdoAngleValue1.TabIndex = 3;
            this.rdoAngleValue1.Text = "角度(値)";
            this.rdoAngleValue1.UseVisualStyleBackColor = true;
            // 
            // rdoAngle1
            // 
            this.rdoAngle1.AutoSize = true;
            this.rdoAngle1.Location = new System.Drawing.Point(54, 3);
            this.rdoAngle1.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoAngle1.Name = "rdoAngle1";
            this.rdoAngle1.Size = new System.Drawing.Size(71, 16);
            this.rdoAngle1.TabIndex = 2;
            this.rdoAngle1.Text = "角度(度)";
            this.rdoAngle1.UseVisualStyleBackColor = true;
            this.rdoAngle1.CheckedChanged += new System.EventHandler(this.rdoLen1_CheckedChanged);
            // 
            // rdoLen1
            // 
            this.rdoLen1.AutoSize = true;
            this.rdoLen1.Checked = true;
            this.rdoLen1.Location = new System.Drawing.Point(3, 3);
            this.rdoLen1.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoLen1.Name = "rdoLen1";
            this.rdoLen1.Size = new System.Drawing.Size(47, 16);
            this.rdoLen1.TabIndex = 1;
            this.rdoLen1.TabStop = true;
            this.rdoLen1.Text = "長さ";
            this.rdoLen1.UseVisualStyleBackColor = true;
            this.rdoLen1.CheckedChanged += new System.EventHandler(this.rdoLen1_CheckedChanged);
            // 
            // pnlA1
            // 
            this.pnlA1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlA1.Controls.Add(this.rdoDoNot1);
            this.pnlA1.Controls.Add(this.rdoDo1);
            this.pnlA1.Location = new System.Drawing.Point(26, 20);
            this.pnlA1.Name = "pnlA1";
            this.pnlA1.Size = new System.Drawing.Size(120, 23);
            this.pnlA1.TabIndex = 10;
            this.pnlA1.TabStop = true;
            // 
            // rdoDoNot1
            // 
            this.rdoDoNot1.AutoSize = true;
            this.rdoDoNot1.Location = new System.Drawing.Point(53, 3);
            this.rdoDoNot1.Name = "rdoDoNot1";
            this.rdoDoNot1.Size = new System.Drawing.Size(59, 16);
            this.rdoDoNot1.TabIndex = 2;
            this.rdoDoNot1.Text = "しない";
            this.rdoDoNot1.UseVisualStyleBackColor = true;
            // 
            // rdoDo1
            // 
            this.rdoDo1.AutoSize = true;
            this.rdoDo1.Checked = true;
            this.rdoDo1.Location = new System.Drawing.Point(3, 3);
            this.rdoDo1.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.rdoDo1.Name = "rdoDo1";
            this.rdoDo1.Size = new System.Drawing.Size(47, 16);
            this.rdoDo1.TabIndex = 1;
            this.rdoDo1.TabStop = true;
            this.rdoDo1.Text = "する";
            this.rdoDo1.UseVisualStyleBackColor = true;
            this.rdoDo1.CheckedChanged += new System.EventHandler(this.rdoDo1_CheckedChanged);
            // 
            // lblNo1
            // 
            this.lblNo1.AutoSize = true;
            this.lblNo1.Location = new System.Drawing.Point(3, 27);
            this.lblNo1.Name = "lblNo1";
            this.lblNo1.Size = new System.Drawing.Size(17, 12);
            this.lblNo1.TabIndex = 505;
            this.lblNo1.Text = "①";
            // 
            // txtCalculation
            // 
            this.txtCalculation.FillZero = true;
            this.txtCalculation.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtCalculation.Location = new System.Drawing.Point(791, 642);
            this.txtCalculation.MaxLength = 64;
            this.txtCalculation.MaxValue = ((long)(999999999));
            this.txtCalculation.MinValue = ((long)(1));
            this.txtCalculation.Name = "txtCalculation";
            this.txtCalculation.Size = new System.Drawing.Size(322, 19);
            this.txtCalculation.TabIndex = 170;
            this.txtCalculation.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            // 
            // lblExpression
            // 
            this.lblExpression.AutoSize = true;
            this.lblExpression.Location = new System.Drawing.Point(714, 645);
            this.lblExpression.Name = "lblExpression";
            this.lblExpression.Size = new System.Drawing.Size(71, 12);
            this.lblExpression.TabIndex = 503;
            this.lblExpression.Text = "切寸計算式:";
            // 
            // btnDo
            // 
            this.btnDo.Location = new System.Drawing.Point(749, 676);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new System.Drawing.Size(75, 23);
            this.btnDo.TabIndex = 180;
            this.btnDo.Text = "実行(&O)";
            this.btnDo.UseVisualStyleBackColor = true;
            this.btnDo.Click += new System.EventHandler(this.btnDo_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1073, 676);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 200;
            this.btnClose.Text = "戻る(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(830, 676);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 190;
            this.btnClear.Text = "クリア(&L)";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblXY1
            // 
            this.lblXY1.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY1.Location = new System.Drawing.Point(720, 20);
            this.lblXY1.Name = "lblXY1";
            this.lblXY1.Size = new System.Drawing.Size(52, 17);
            this.lblXY1.TabIndex = 504;
            this.lblXY1.Text = "①";
            this.lblXY1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY1_MouseDoubleClick);
            this.lblXY1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY2
            // 
            this.lblXY2.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY2.Location = new System.Drawing.Point(720, 36);
            this.lblXY2.Name = "lblXY2";
            this.lblXY2.Size = new System.Drawing.Size(52, 17);
            this.lblXY2.TabIndex = 505;
            this.lblXY2.Text = "②";
            this.lblXY2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY2_MouseDoubleClick);
            this.lblXY2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY3
            // 
            this.lblXY3.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY3.Location = new System.Drawing.Point(720, 52);
            this.lblXY3.Name = "lblXY3";
            this.lblXY3.Size = new System.Drawing.Size(52, 17);
            this.lblXY3.TabIndex = 506;
            this.lblXY3.Text = "③";
            this.lblXY3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY3_MouseDoubleClick);
            this.lblXY3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY6
            // 
            this.lblXY6.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY6.Location = new System.Drawing.Point(720, 100);
            this.lblXY6.Name = "lblXY6";
            this.lblXY6.Size = new System.Drawing.Size(52, 17);
            this.lblXY6.TabIndex = 509;
            this.lblXY6.Text = "⑥";
            this.lblXY6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY6.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY6_MouseDoubleClick);
            this.lblXY6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY5
            // 
            this.lblXY5.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY5.Location = new System.Drawing.Point(720, 84);
            this.lblXY5.Name = "lblXY5";
            this.lblXY5.Size = new System.Drawing.Size(52, 17);
            this.lblXY5.TabIndex = 508;
            this.lblXY5.Text = "⑤";
            this.lblXY5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY5.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY5_MouseDoubleClick);
            this.lblXY5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY4
            // 
            this.lblXY4.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY4.Location = new System.Drawing.Point(720, 68);
            this.lblXY4.Name = "lblXY4";
            this.lblXY4.Size = new System.Drawing.Size(52, 17);
            this.lblXY4.TabIndex = 507;
            this.lblXY4.Text = "④";
            this.lblXY4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY4_MouseDoubleClick);
            this.lblXY4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY9
            // 
            this.lblXY9.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY9.Location = new System.Drawing.Point(720, 148);
            this.lblXY9.Name = "lblXY9";
            this.lblXY9.Size = new System.Drawing.Size(52, 17);
            this.lblXY9.TabIndex = 512;
            this.lblXY9.Text = "⑨";
            this.lblXY9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY9.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY9_MouseDoubleClick);
            this.lblXY9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY8
            // 
            this.lblXY8.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY8.Location = new System.Drawing.Point(720, 132);
            this.lblXY8.Name = "lblXY8";
            this.lblXY8.Size = new System.Drawing.Size(52, 17);
            this.lblXY8.TabIndex = 511;
            this.lblXY8.Text = "⑧";
            this.lblXY8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY8.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY8_MouseDoubleClick);
            this.lblXY8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY7
            // 
            this.lblXY7.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY7.Location = new System.Drawing.Point(720, 116);
            this.lblXY7.Name = "lblXY7";
            this.lblXY7.Size = new System.Drawing.Size(52, 17);
            this.lblXY7.TabIndex = 510;
            this.lblXY7.Text = "⑦";
            this.lblXY7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY7.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY7_MouseDoubleClick);
            this.lblXY7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY12
            // 
            this.lblXY12.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY12.Location = new System.Drawing.Point(720, 196);
            this.lblXY12.Name = "lblXY12";
            this.lblXY12.Size = new System.Drawing.Size(52, 17);
            this.lblXY12.TabIndex = 515;
            this.lblXY12.Text = "⑫";
            this.lblXY12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY12.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY12_MouseDoubleClick);
            this.lblXY12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY11
            // 
            this.lblXY11.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY11.Location = new System.Drawing.Point(720, 180);
            this.lblXY11.Name = "lblXY11";
            this.lblXY11.Size = new System.Drawing.Size(52, 17);
            this.lblXY11.TabIndex = 514;
            this.lblXY11.Text = "⑪";
            this.lblXY11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY11.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY11_MouseDoubleClick);
            this.lblXY11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY10
            // 
            this.lblXY10.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY10.Location = new System.Drawing.Point(720, 164);
            this.lblXY10.Name = "lblXY10";
            this.lblXY10.Size = new System.Drawing.Size(52, 17);
            this.lblXY10.TabIndex = 513;
            this.lblXY10.Text = "⑩";
            this.lblXY10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY10.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY10_MouseDoubleClick);
            this.lblXY10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY15
            // 
            this.lblXY15.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY15.Location = new System.Drawing.Point(720, 244);
            this.lblXY15.Name = "lblXY15";
            this.lblXY15.Size = new System.Drawing.Size(52, 17);
            this.lblXY15.TabIndex = 518;
            this.lblXY15.Text = "⑮";
            this.lblXY15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY15.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY15_MouseDoubleClick);
            this.lblXY15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY15.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY14
            // 
            this.lblXY14.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY14.Location = new System.Drawing.Point(720, 228);
            this.lblXY14.Name = "lblXY14";
            this.lblXY14.Size = new System.Drawing.Size(52, 17);
            this.lblXY14.TabIndex = 517;
            this.lblXY14.Text = "⑭";
            this.lblXY14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY14.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY14_MouseDoubleClick);
            this.lblXY14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY14.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblXY13
            // 
            this.lblXY13.BackColor = System.Drawing.SystemColors.Window;
            this.lblXY13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXY13.Location = new System.Drawing.Point(720, 212);
            this.lblXY13.Name = "lblXY13";
            this.lblXY13.Size = new System.Drawing.Size(52, 17);
            this.lblXY13.TabIndex = 516;
            this.lblXY13.Text = "⑬";
            this.lblXY13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXY13.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblXY13_MouseDoubleClick);
            this.lblXY13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseDown);
            this.lblXY13.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseMove);
            this.lblXY13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblXY01_MouseUp);
            // 
            // lblBendTimes
            // 
            this.lblBendTimes.AutoSize = true;
            this.lblBendTimes.Location = new System.Drawing.Point(65, 210);
            this.lblBendTimes.Name = "lblBendTimes";
            this.lblBendTimes.Size = new System.Drawing.Size(59, 12);
            this.lblBendTimes.TabIndex = 485;
            this.lblBendTimes.Text = "曲げ回数:";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(53, 282);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(71, 12);
            this.lblFileName.TabIndex = 489;
            this.lblFileName.Text = "ファイル名:";
            // 
            // clbHinsyu
            // 
            this.clbHinsyu.BackColor = System.Drawing.SystemColors.Control;
            this.clbHinsyu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbHinsyu.CheckOnClick = true;
            this.clbHinsyu.ColumnWidth = 80;
            this.clbHinsyu.FormattingEnabled = true;
            this.clbHinsyu.Items.AddRange(new object[] {
            "在来",
            "ネジ",
            "高強度"});
            this.clbHinsyu.Location = new System.Drawing.Point(130, 88);
            this.clbHinsyu.MultiColumn = true;
            this.clbHinsyu.Name = "clbHinsyu";
            this.clbHinsyu.Size = new System.Drawing.Size(240, 14);
            this.clbHinsyu.TabIndex = 60;
            this.clbHinsyu.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbHinsyu_ItemCheck);
            // 
            // txtGroupCD
            // 
            this.txtGroupCD.FillZero = true;
            this.txtGroupCD.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtGroupCD.Location = new System.Drawing.Point(130, 182);
            this.txtGroupCD.MaxLength = 4;
            this.txtGroupCD.MaxValue = ((long)(999999999));
            this.txtGroupCD.MinValue = ((long)(1));
            this.txtGroupCD.Name = "txtGroupCD";
            this.txtGroupCD.Size = new System.Drawing.Size(38, 19);
            this.txtGroupCD.TabIndex = 90;
            this.txtGroupCD.Text = "9999";
            // 
            // pnlKeijyouKind
            // 
            this.pnlKeijyouKind.CausesValidation = false;
            this.pnlKeijyouKind.Controls.Add(this.rbNomal);
            this.pnlKeijyouKind.Controls.Add(this.rbThreeD);
            this.pnlKeijyouKind.Controls.Add(this.rbBetuZu);
            this.pnlKeijyouKind.Controls.Add(this.rbBand);
            this.pnlKeijyouKind.Location = new System.Drawing.Point(130, 37);
            this.pnlKeijyouKind.Name = "pnlKeijyouKind";
            this.pnlKeijyouKind.Size = new System.Drawing.Size(297, 20);
            this.pnlKeijyouKind.TabIndex = 40;
            // 
            // rbNomal
            // 
            this.rbNomal.AutoSize = true;
            this.rbNomal.CausesValidation = false;
            this.rbNomal.Checked = true;
            this.rbNomal.Location = new System.Drawing.Point(3, 2);
            this.rbNomal.Name = "rbNomal";
            this.rbNomal.Size = new System.Drawing.Size(47, 16);
            this.rbNomal.TabIndex = 10;
            this.rbNomal.TabStop = true;
            this.rbNomal.Text = "通常";
            this.rbNomal.UseVisualStyleBackColor = true;
            // 
            // rbThreeD
            // 
            this.rbThreeD.AutoSize = true;
            this.rbThreeD.CausesValidation = false;
            this.rbThreeD.Location = new System.Drawing.Point(81, 2);
            this.rbThreeD.Name = "rbThreeD";
            this.rbThreeD.Size = new System.Drawing.Size(47, 16);
            this.rbThreeD.TabIndex = 20;
            this.rbThreeD.Text = "立体";
            this.rbThreeD.UseVisualStyleBackColor = true;
            // 
            // rbBetuZu
            // 
            this.rbBetuZu.AutoSize = true;
            this.rbBetuZu.CausesValidation = false;
            this.rbBetuZu.Location = new System.Drawing.Point(249, 3);
            this.rbBetuZu.Name = "rbBetuZu";
            this.rbBetuZu.Size = new System.Drawing.Size(47, 16);
            this.rbBetuZu.TabIndex = 30;
            this.rbBetuZu.Text = "別図";
            this.rbBetuZu.UseVisualStyleBackColor = true;
            // 
            // rbBand
            // 
            this.rbBand.AutoSize = true;
            this.rbBand.CausesValidation = false;
            this.rbBand.Location = new System.Drawing.Point(161, 2);
            this.rbBand.Name = "rbBand";
            this.rbBand.Size = new System.Drawing.Size(59, 16);
            this.rbBand.TabIndex = 30;
            this.rbBand.Text = "バンド";
            this.rbBand.UseVisualStyleBackColor = true;
            // 
            // pnlHanti
            // 
            this.pnlHanti.CausesValidation = false;
            this.pnlHanti.Controls.Add(this.rbHanti2);
            this.pnlHanti.Controls.Add(this.rbHanti1);
            this.pnlHanti.Location = new System.Drawing.Point(130, 108);
            this.pnlHanti.Name = "pnlHanti";
            this.pnlHanti.Size = new System.Drawing.Size(181, 20);
            this.pnlHanti.TabIndex = 70;
            // 
            // rbHanti2
            // 
            this.rbHanti2.AutoSize = true;
            this.rbHanti2.CausesValidation = false;
            this.rbHanti2.Location = new System.Drawing.Point(100, 2);
            this.rbHanti2.Name = "rbHanti2";
            this.rbHanti2.Size = new System.Drawing.Size(71, 16);
            this.rbHanti2.TabIndex = 20;
            this.rbHanti2.Text = "入力不可";
            this.rbHanti2.UseVisualStyleBackColor = true;
            // 
            // rbHanti1
            // 
            this.rbHanti1.AutoSize = true;
            this.rbHanti1.CausesValidation = false;
            this.rbHanti1.Checked = true;
            this.rbHanti1.Location = new System.Drawing.Point(3, 2);
            this.rbHanti1.Name = "rbHanti1";
            this.rbHanti1.Size = new System.Drawing.Size(59, 16);
            this.rbHanti1.TabIndex = 10;
            this.rbHanti1.TabStop = true;
            this.rbHanti1.Text = "入力可";
            this.rbHanti1.UseVisualStyleBackColor = true;
            // 
            // pnlBandKbn
            // 
            this.pnlBandKbn.CausesValidation = false;
            this.pnlBandKbn.Controls.Add(this.rbBand1);
            this.pnlBandKbn.Controls.Add(this.rbBand2);
            this.pnlBandKbn.Location = new System.Drawing.Point(130, 133);
            this.pnlBandKbn.Name = "pnlBandKbn";
            this.pnlBandKbn.Size = new System.Drawing.Size(182, 20);
            this.pnlBandKbn.TabIndex = 80;
            // 
            // rbBand1
            // 
            this.rbBand1.AutoSize = true;
            this.rbBand1.CausesValidation = false;
            this.rbBand1.Checked = true;
            this.rbBand1.Location = new System.Drawing.Point(3, 2);
            this.rbBand1.Name = "rbBand1";
            this.rbBand1.Size = new System.Drawing.Size(83, 16);
            this.rbBand1.TabIndex = 10;
            this.rbBand1.TabStop = true;
            this.rbBand1.Text = "バンド以外";
            this.rbBand1.UseVisualStyleBackColor = true;
            // 
            // rbBand2
            // 
            this.rbBand2.AutoSize = true;
            this.rbBand2.CausesValidation = false;
            this.rbBand2.Location = new System.Drawing.Point(100, 2);
            this.rbBand2.Name = "rbBand2";
            this.rbBand2.Size = new System.Drawing.Size(59, 16);
            this.rbBand2.TabIndex = 20;
            this.rbBand2.Text = "バンド";
            this.rbBand2.UseVisualStyleBackColor = true;
            // 
            // lblMakingu
            // 
            this.lblMakingu.AutoSize = true;
            this.lblMakingu.Location = new System.Drawing.Point(29, 159);
            this.lblMakingu.Name = "lblMakingu";
            this.lblMakingu.Size = new System.Drawing.Size(95, 12);
            this.lblMakingu.TabIndex = 481;
            this.lblMakingu.Text = "マーキング入力:";
            // 
            // pnlMakingu
            // 
            this.pnlMakingu.CausesValidation = false;
            this.pnlMakingu.Controls.Add(this.rbMakingu1);
            this.pnlMakingu.Controls.Add(this.rbMakingu2);
            this.pnlMakingu.Location = new System.Drawing.Point(130, 156);
            this.pnlMakingu.Name = "pnlMakingu";
            this.pnlMakingu.Size = new System.Drawing.Size(182, 20);
            this.pnlMakingu.TabIndex = 85;
            // 
            // rbMakingu1
            // 
            this.rbMakingu1.AutoSize = true;
            this.rbMakingu1.CausesValidation = false;
            this.rbMakingu1.Checked = true;
            this.rbMakingu1.Location = new System.Drawing.Point(3, 2);
            this.rbMakingu1.Name = "rbMakingu1";
            this.rbMakingu1.Size = new System.Drawing.Size(59, 16);
            this.rbMakingu1.TabIndex = 10;
            this.rbMakingu1.TabStop = true;
            this.rbMakingu1.Text = "入力可";
            this.rbMakingu1.UseVisualStyleBackColor = true;
            // 
            // rbMakingu2
            // 
            this.rbMakingu2.AutoSize = true;
            this.rbMakingu2.CausesValidation = false;
            this.rbMakingu2.Location = new System.Drawing.Point(100, 2);
            this.rbMakingu2.Name = "rbMakingu2";
            this.rbMakingu2.Size = new System.Drawing.Size(71, 16);
            this.rbMakingu2.TabIndex = 20;
            this.rbMakingu2.Text = "入力不可";
            this.rbMakingu2.UseVisualStyleBackColor = true;
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.White;
            this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picImage.Location = new System.Drawing.Point(718, 18);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(416, 251);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImage.TabIndex = 520;
            this.picImage.TabStop = false;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(911, 676);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(75, 23);
            this.btnPrev.TabIndex = 193;
            this.btnPrev.Text = "前へ(&P)";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(992, 676);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 196;
            this.btnNext.Text = "次へ(&N)";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // cboKakouMethod
            // 
            this.cboKakouMethod.CausesValidation = false;
            this.cboKakouMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKakouMethod.FormattingEnabled = true;
            this.cboKakouMethod.Location = new System.Drawing.Point(129, 61);
            this.cboKakouMethod.Name = "cboKakouMethod";
            this.cboKakouMethod.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cboKakouMethod.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cboKakouMethod.Size = new System.Drawing.Size(160, 20);
            this.cboKakouMethod.TabIndex = 50;
            // 
            // btn_CreateImage
            // 
            this.btn_CreateImage.Location = new System.Drawing.Point(341, 251);
            this.btn_CreateImage.Name = "btn_CreateImage";
            this.btn_CreateImage.Size = new System.Drawing.Size(75, 23);
            this.btn_CreateImage.TabIndex = 130;
            this.btn_CreateImage.Text = "形状図作成";
            this.btn_CreateImage.UseVisualStyleBackColor = true;
            this.btn_CreateImage.Click += new System.EventHandler(this.btn_CreateImage_Click);
            // 
            // rdb_4
            // 
            this.rdb_4.AutoSize = true;
            this.rdb_4.Location = new System.Drawing.Point(534, 131);
            this.rdb_4.Name = "rdb_4";
            this.rdb_4.Size = new System.Drawing.Size(41, 16);
            this.rdb_4.TabIndex = 230;
            this.rdb_4.TabStop = true;
            this.rdb_4.Text = "4桁";
            this.rdb_4.UseVisualStyleBackColor = true;
            this.rdb_4.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdb_3
            // 
            this.rdb_3.AutoSize = true;
            this.rdb_3.Checked = true;
            this.rdb_3.Location = new System.Drawing.Point(466, 131);
            this.rdb_3.Name = "rdb_3";
            this.rdb_3.Size = new System.Drawing.Size(41, 16);
            this.rdb_3.TabIndex = 220;
            this.rdb_3.TabStop = true;
            this.rdb_3.Text = "3桁";
            this.rdb_3.UseVisualStyleBackColor = true;
            this.rdb_3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picKeijyou);
            this.panel1.Location = new System.Drawing.Point(454, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 80);
            this.panel1.TabIndex = 527;
            // 
            // picKeijyou
            // 
            this.picKeijyou.BackColor = System.Drawing.Color.White;
            this.picKeijyou.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picKeijyou.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picKeijyou.Location = new System.Drawing.Point(11, 0);
            this.picKeijyou.Name = "picKeijyou";
            this.picKeijyou.Size = new System.Drawing.Size(218, 80);
            this.picKeijyou.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picKeijyou.TabIndex = 0;
            this.picKeijyou.TabStop = false;
            // 
            // btn_AddDINCAD
            // 
            this.btn_AddDINCAD.Location = new System.Drawing.Point(278, 305);
            this.btn_AddDINCAD.Name = "btn_AddDINCAD";
            this.btn_AddDINCAD.Size = new System.Drawing.Size(138, 23);
            this.btn_AddDINCAD.TabIndex = 150;
            this.btn_AddDINCAD.Text = "DINCADへ形状情報追加";
            this.btn_AddDINCAD.UseVisualStyleBackColor = true;
            this.btn_AddDINCAD.Click += new System.EventHandler(this.btn_AddDINCAD_Click);
            // 
            // btn_OpenComputeSymbol
            // 
            this.btn_OpenComputeSymbol.BackgroundImage = global::VELMEDOR.NormeVik.Properties.Resources.calculator;
            this.btn_OpenComputeSymbol.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_OpenComputeSymbol.Location = new System.Drawing.Point(1119, 638);
            this.btn_OpenComputeSymbol.Name = "btn_OpenComputeSymbol";
            this.btn_OpenComputeSymbol.Size = new System.Drawing.Size(26, 31);
            this.btn_OpenComputeSymbol.TabIndex = 210;
            this.btn_OpenComputeSymbol.UseVisualStyleBackColor = true;
            this.btn_OpenComputeSymbol.Click += new System.EventHandler(this.btn_OpenComputeSymbol_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ 明朝", 10F);
            this.label1.Location = new System.Drawing.Point(511, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 14);
            this.label1.TabIndex = 528;
            this.label1.Text = "加工帳プレビュー";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.picKeijyou2);
            this.panel2.Location = new System.Drawing.Point(454, 239);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 131);
            this.panel2.TabIndex = 529;
            // 
            // picKeijyou2
            // 
            this.picKeijyou2.BackColor = System.Drawing.Color.White;
            this.picKeijyou2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picKeijyou2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picKeijyou2.Location = new System.Drawing.Point(11, 0);
            this.picKeijyou2.Name = "picKeijyou2";
            this.picKeijyou2.Size = new System.Drawing.Size(218, 132);
            this.picKeijyou2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picKeijyou2.TabIndex = 0;
            this.picKeijyou2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("ＭＳ 明朝", 10F);
            this.label2.Location = new System.Drawing.Point(511, 215);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 14);
            this.label2.TabIndex = 528;
            this.label2.Text = "絵符プレビュー";
            // 
            // PAM33KEIJ_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1173, 708);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_OpenComputeSymbol);
            this.Controls.Add(this.btn_AddDINCAD);
            this.Controls.Add(this.rdb_4);
            this.Controls.Add(this.rdb_3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_CreateImage);
            this.Controls.Add(this.cboKakouMethod);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.pnlMakingu);
            this.Controls.Add(this.pnlBandKbn);
            this.Controls.Add(this.pnlHanti);
            this.Controls.Add(this.pnlKeijyouKind);
            this.Controls.Add(this.txtGroupCD);
            this.Controls.Add(this.clbHinsyu);
            this.Controls.Add(this.lblXY15);
            this.Controls.Add(this.lblXY14);
            this.Controls.Add(this.lblXY13);
            this.Controls.Add(this.lblXY12);
            this.Controls.Add(this.lblXY11);
            this.Controls.Add(this.lblXY10);
            this.Controls.Add(this.lblXY9);
            this.Controls.Add(this.lblXY8);
            this.Controls.Add(this.lblXY7);
            this.Controls.Add(this.lblXY6);
            this.Controls.Add(this.lblXY5);
            this.Controls.Add(this.lblXY4);
            this.Controls.Add(this.lblXY3);
            this.Controls.Add(this.lblXY2);
            this.Controls.Add(this.lblXY1);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDo);
            this.Controls.Add(this.lblExpression);
            this.Controls.Add(this.txtCalculation);
            this.Controls.Add(this.pnlAll);
            this.Controls.Add(this.gbxProgress);
            this.Controls.Add(this.btnReference);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.txtMageKaisu);
            this.Controls.Add(this.lblBendTimes);
            this.Controls.Add(this.lblGroupCD);
            this.Controls.Add(this.lblMakingu);
            this.Controls.Add(this.lblBandKbn);
            this.Controls.Add(this.lblHanti);
            this.Controls.Add(this.lblHinsyu);
            this.Controls.Add(this.lblKakouMethod);
            this.Controls.Add(this.lblKeijyouKind);
            this.Controls.Add(this.txtKeiJyouName);
            this.Controls.Add(this.lblKeijyouName);
            this.Controls.Add(this.txtKeiJyouCD);
            this.Controls.Add(this.lblKeijyouCD);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.picImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PAM33KEIJ_New";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "形状マスタ";
            this.Load += new System.EventHandler(this.PAM33KEIJ_New_Load);
            this.gbxProgress.ResumeLayout(false);
            this.gbxProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgdRemnant)).EndInit();
            this.pnlAll.ResumeLayout(false);
            this.pnlAll.PerformLayout();
            this.pnlRequired15.ResumeLayout(false);
            this.pnlRequired15.PerformLayout();
            this.pnlRequired14.ResumeLayout(false);
            this.pnlRequired14.PerformLayout();
            this.pnlRequired13.ResumeLayout(false);
            this.pnlRequired13.PerformLayout();
            this.pnlRequired12.ResumeLayout(false);
            this.pnlRequired12.PerformLayout();
            this.pnlRequired11.ResumeLayout(false);
            this.pnlRequired11.PerformLayout();
            this.pnlRequired10.ResumeLayout(false);
            this.pnlRequired10.PerformLayout();
            this.pnlRequired9.ResumeLayout(false);
            this.pnlRequired9.PerformLayout();
            this.pnlRequired8.ResumeLayout(false);
            this.pnlRequired8.PerformLayout();
            this.pnlRequired7.ResumeLayout(false);
            this.pnlRequired7.PerformLayout();
            this.pnlRequired6.ResumeLayout(false);
            this.pnlRequired6.PerformLayout();
            this.pnlRequired5.ResumeLayout(false);
            this.pnlRequired5.PerformLayout();
            this.pnlRequired4.ResumeLayout(false);
            this.pnlRequired4.PerformLayout();
            this.pnlRequired3.ResumeLayout(false);
            this.pnlRequired3.PerformLayout();
            this.pnlRequired2.ResumeLayout(false);
            this.pnlRequired2.PerformLayout();
            this.pnlRequired1.ResumeLayout(false);
            this.pnlRequired1.PerformLayout();
            this.pnlRequired.ResumeLayout(false);
            this.pnlRequired.PerformLayout();
            this.pnlB.ResumeLayout(false);
            this.pnlB.PerformLayout();
            this.pnlA.ResumeLayout(false);
            this.pnlA.PerformLayout();
            this.pnlB15.ResumeLayout(false);
            this.pnlB15.PerformLayout();
            this.pnlA15.ResumeLayout(false);
            this.pnlA15.PerformLayout();
            this.pnlB14.ResumeLayout(false);
            this.pnlB14.PerformLayout();
            this.pnlA14.ResumeLayout(false);
            this.pnlA14.PerformLayout();
            this.pnlB13.ResumeLayout(false);
            this.pnlB13.PerformLayout();
            this.pnlA13.ResumeLayout(false);
            this.pnlA13.PerformLayout();
            this.pnlB12.ResumeLayout(false);
            this.pnlB12.PerformLayout();
            this.pnlA12.ResumeLayout(false);
            this.pnlA12.PerformLayout();
            this.pnlB11.ResumeLayout(false);
            this.pnlB11.PerformLayout();
            this.pnlA11.ResumeLayout(false);
            this.pnlA11.PerformLayout();
            this.pnlB10.ResumeLayout(false);
            this.pnlB10.PerformLayout();
            this.pnlA10.ResumeLayout(false);
            this.pnlA10.PerformLayout();
            this.pnlB9.ResumeLayout(false);
            this.pnlB9.PerformLayout();
            this.pnlA9.ResumeLayout(false);
            this.pnlA9.PerformLayout();
            this.pnlB8.ResumeLayout(false);
            this.pnlB8.PerformLayout();
            this.pnlA8.ResumeLayout(false);
            this.pnlA8.PerformLayout();
            this.pnlB7.ResumeLayout(false);
            this.pnlB7.PerformLayout();
            this.pnlA7.ResumeLayout(false);
            this.pnlA7.PerformLayout();
            this.pnlB6.ResumeLayout(false);
            this.pnlB6.PerformLayout();
            this.pnlA6.ResumeLayout(false);
            this.pnlA6.PerformLayout();
            this.pnlB5.ResumeLayout(false);
            this.pnlB5.PerformLayout();
            this.pnlA5.ResumeLayout(false);
            this.pnlA5.PerformLayout();
            this.pnlB4.ResumeLayout(false);
            this.pnlB4.PerformLayout();
            this.pnlA4.ResumeLayout(false);
            this.pnlA4.PerformLayout();
            this.pnlB3.ResumeLayout(false);
            this.pnlB3.PerformLayout();
            this.pnlA3.ResumeLayout(false);
            this.pnlA3.PerformLayout();
            this.pnlB2.ResumeLayout(false);
            this.pnlB2.PerformLayout();
            this.pnlA2.ResumeLayout(false);
            this.pnlA2.PerformLayout();
            this.pnlB1.ResumeLayout(false);
            this.pnlB1.PerformLayout();
            this.pnlA1.ResumeLayout(false);
            this.pnlA1.PerformLayout();
            this.pnlKeijyouKind.ResumeLayout(false);
            this.pnlKeijyouKind.PerformLayout();
            this.pnlHanti.ResumeLayout(false);
            this.pnlHanti.PerformLayout();
            this.pnlBandKbn.ResumeLayout(false);
            this.pnlBandKbn.PerformLayout();
            this.pnlMakingu.ResumeLayout(false);
            this.pnlMakingu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picKeijyou)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picKeijyou2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
