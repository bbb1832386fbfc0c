namespace VELMEDOR.NormeVik
{
    public partial class RptKakouDetailBetuzu
    {
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail Detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Line line22;
        private GrapeCity.ActiveReports.SectionReportModel.Line line23;
        private GrapeCity.ActiveReports.SectionReportModel.Line line24;
        private GrapeCity.ActiveReports.SectionReportModel.Line line25;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblReception;
        private GrapeCity.ActiveReports.SectionReportModel.Line line8;
        private GrapeCity.ActiveReports.SectionReportModel.Line line9;
        private GrapeCity.ActiveReports.SectionReportModel.Line line10;
        private GrapeCity.ActiveReports.SectionReportModel.Line line11;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblContents;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblInput;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblInputChk;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblChk;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblRevisedProof;
        private GrapeCity.ActiveReports.SectionReportModel.Line line12;
        private GrapeCity.ActiveReports.SectionReportModel.Line line13;
        private GrapeCity.ActiveReports.SectionReportModel.Line line19;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtVar;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picLogo;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupKakouNoHeader;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPageAll;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPageCount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKAKOU;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHinsu;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTeiJyuuryou;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKeiJyuuryou;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKensu;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTeiJyuuryou;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblWeightOff;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblNumber;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTantou;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKai;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTelName;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBuiBig;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblRegion;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblInstallationDate;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHinsuName;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHannyuuBi;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKakou;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFieldName;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtZenekon;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblContractorName;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBuiSmall;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblComment;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFloor;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTou;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Line line72;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblGenba;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFieldPersonnel;
        private GrapeCity.ActiveReports.SectionReportModel.Line line73;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBuilding;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblIndustrialDistrict;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKouku;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCommentName;
        private GrapeCity.ActiveReports.SectionReportModel.Line line7;
        private GrapeCity.ActiveReports.SectionReportModel.Line line58;
        private GrapeCity.ActiveReports.SectionReportModel.Line line14;
        private GrapeCity.ActiveReports.SectionReportModel.Line line17;
        private GrapeCity.ActiveReports.SectionReportModel.Line line18;
        private GrapeCity.ActiveReports.SectionReportModel.Line line4;
        private GrapeCity.ActiveReports.SectionReportModel.Line line5;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTel;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHannyuuTime;
        private GrapeCity.ActiveReports.SectionReportModel.Line line20;
        private GrapeCity.ActiveReports.SectionReportModel.Line line6;
        private GrapeCity.ActiveReports.SectionReportModel.Line line3;
        private GrapeCity.ActiveReports.SectionReportModel.Line line33;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupKakouNoFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Line line54;
        private GrapeCity.ActiveReports.SectionReportModel.Line line21;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.Line line2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.Line line15;
        private GrapeCity.ActiveReports.SectionReportModel.Line line16;
        private GrapeCity.ActiveReports.SectionReportModel.Line line26;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        private GrapeCity.ActiveReports.SectionReportModel.Label label6;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picShape1;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picShape2;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picShape3;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picShape4;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picShape5;
        private GrapeCity.ActiveReports.SectionReportModel.Label label7;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Label label8;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label9;
        private GrapeCity.ActiveReports.SectionReportModel.Label label10;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptKakouDetailBetuzu));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.picLogo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.lblRevisedProof = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblChk = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblInputChk = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblInput = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblContents = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblReception = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line22 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line23 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line24 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line25 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line8 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line9 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line10 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line11 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line12 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line13 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line19 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtVar = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.groupKakouNoHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.txtPageAll = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtPageCount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKAKOU = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblHinsu = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtTeiJyuuryou = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKeiJyuuryou = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKensu = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblTeiJyuuryou = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblWeightOff = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblNumber = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTantou = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblKai = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTelName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblBuiBig = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblRegion = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblInstallationDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHinsuName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHannyuuBi = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblKakou = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblFieldName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtZenekon = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblContractorName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblBuiSmall = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblComment = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblFloor = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTou = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line72 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblGenba = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblFieldPersonnel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line73 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblBuilding = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblIndustrialDistrict = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblKouku = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblCommentName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line58 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line14 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line17 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line18 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblTel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtHannyuuTime = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line20 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line33 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line54 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line21 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line15 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line16 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line26 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.picShape1 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.picShape2 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.picShape3 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.picShape4 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.picShape5 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.groupKakouNoFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label10 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRevisedProof)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInputChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReception)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKAKOU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHinsu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTeiJyuuryou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeiJyuuryou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKensu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTeiJyuuryou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeightOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTantou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTelName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuiBig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInstallationDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHinsuName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHannyuuBi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKakou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZenekon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContractorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuiSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFloor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldPersonnel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuilding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIndustrialDistrict)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKouku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommentName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHannyuuTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShape1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShape2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShape3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShape4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShape5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.CanGrow = false;
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // line1
            // 
            this.line1.Height = 8.225F;
            this.line1.Left = 7.8125F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 1.625F;
            this.line1.Width = 0F;
            this.line1.X1 = 7.8125F;
            this.line1.X2 = 7.8125F;
            this.line1.Y1 = 1.625F;
            this.line1.Y2 = 9.85F;
            // 
            // Detail
            // 
            this.Detail.CanGrow = false;
            this.Detail.Height = 0F;
            this.Detail.Name = "Detail";
            // 
            // pageFooter
            // 
            this.pageFooter.CanGrow = false;
            this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.picLogo,
            this.lblRevisedProof,
            this.lblChk,
            this.lblInputChk,
            this.lblInput,
            this.lblContents,
            this.lblReception,
            this.line22,
            this.line23,
            this.line24,
            this.line25,
            this.line8,
            this.line9,
            this.line10,
            this.line11,
            this.line12,
            this.line13,
            this.line19,
            this.txtVar});
            this.pageFooter.Height = 0.9791667F;
            this.pageFooter.Name = "pageFooter";
            // 
            // picLogo
            // 
            this.picLogo.Height = 0.6875F;
            this.picLogo.ImageData = null;
            this.picLogo.Left = 3.8125F;
            this.picLogo.Name = "picLogo";
            this.picLogo.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Stretch;
            this.picLogo.Top = 0F;
            this.picLogo.Width = 4F;
            // 
            // lblRevisedProof
            // 
            this.lblRevisedProof.Height = 0.1875F;
            this.lblRevisedProof.HyperLink = null;
            this.lblRevisedProof.Left = 3.1875F;
            this.lblRevisedProof.Name = "lblRevisedProof";
            this.lblRevisedProof.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblRevisedProof.Text = "訂正";
            this.lblRevisedProof.Top = 0F;
            this.lblRevisedProof.Width = 0.625F;
            // 
            // lblChk
            // 
            this.lblChk.Height = 0.1875F;
            this.lblChk.HyperLink = null;
            this.lblChk.Left = 2.5625F;
            this.lblChk.Name = "lblChk";
            this.lblChk.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblChk.Text = "ﾁｪｯｸ2回目";
            this.lblChk.Top = 0F;
            this.lblChk.Width = 0.625F;
            // 
            // lblInputChk
            // 
            this.lblInputChk.Height = 0.1875F;
            this.lblInputChk.HyperLink = null;
            this.lblInputChk.Left = 1.9375F;
            this.lblInputChk.Name = "lblInputChk";
            this.lblInputChk.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblInputChk.Text = "入力ﾁｪｯｸ";
            this.lblInputChk.Top = 0F;
            this.lblInputChk.Width = 0.625F;
            // 
            // lblInput
            // 
            this.lblInput.Height = 0.1875F;
            this.lblInput.HyperLink = null;
            this.lblInput.Left = 1.3125F;
            this.lblInput.Name = "lblInput";
            this.lblInput.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblInput.Text = "入力";
            this.lblInput.Top = 0F;
            this.lblInput.Width = 0.625F;
            // 
            // lblContents
            // 
            this.lblContents.Height = 0.1875F;
            this.lblContents.HyperLink = null;
            this.lblContents.Left = 0.6875F;
            this.lblContents.Name = "lblContents";
            this.lblContents.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblContents.Text = "内容確認";
            this.lblContents.Top = 0F;
            this.lblContents.Width = 0.625F;
            // 
            // lblReception
            // 
            this.lblReception.Height = 0.1875F;
            this.lblReception.HyperLink = null;
            this.lblReception.Left = 0.0625F;
            this.lblReception.Name = "lblReception";
            this.lblReception.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: center; vertical-align: bottom; ddo-char-set: 128";
            this.lblReception.Text = "受付";
            this.lblReception.Top = 0F;
            this.lblReception.Width = 0.625F;
            // 
            // line22
            // 
            this.line22.Height = 0.6875F;
            this.line22.Left = 3.8125F;
            this.line22.LineWeight = 1F;
            this.line22.Name = "line22";
            this.line22.Top = 0F;
            this.line22.Width = 0F;
            this.line22.X1 = 3.8125F;
            this.line22.X2 = 3.8125F;
            this.line22.Y1 = 0F;
            this.line22.Y2 = 0.6875F;
            // 
            // line23
            // 
            this.line23.Height = 0.6875F;
            this.line23.Left = 0.0625F;
            this.line23.LineWeight = 1F;
            this.line23.Name = "line23";
            this.line23.Top = 0F;
            this.line23.Width = 0F;
            this.line23.X1 = 0.0625F;
            this.line23.X2 = 0.0625F;
            this.line23.Y1 = 0F;
            this.line23.Y2 = 0.6875F;
            // 
            // line24
            // 
            this.line24.Height = 0.6875F;
            this.line24.Left = 7.8125F;
            this.line24.LineWeight = 1F;
            this.line24.Name = "line24";
            this.line24.Top = 0F;
            this.line24.Width = 0F;
            this.line24.X1 = 7.8125F;
            this.line24.X2 = 7.8125F;
            this.line24.Y1 = 0F;
            this.line24.Y2 = 0.6875F;
            // 
            // line25
            // 
            this.line25.Height = 0F;
            this.line25.Left = 0.0625F;
            this.line25.LineWeight = 1F;
            this.line25.Name = "line25";
            this.line25.Top = 0.6875F;
            this.line25.Width = 7.75F;
            this.line25.X1 = 0.0625F;
            this.line25.X2 = 7.8125F;
            this.line25.Y1 = 0.6875F;
            this.line25.Y2 = 0.6875F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 0.0625F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0F;
            this.line8.Width = 7.75F;
            this.line8.X1 = 0.0625F;
            this.line8.X2 = 7.8125F;
            this.line8.Y1 = 0F;
            this.line8.Y2 = 0F;
            // 
            // line9
            // 
            this.line9.Height = 0F;
            this.line9.Left = 0.0625F;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0.1875F;
            this.line9.Width = 3.75F;
            this.line9.X1 = 0.0625F;
            this.line9.X2 = 3.8125F;
            this.line9.Y1 = 0.1875F;
            this.line9.Y2 = 0.1875F;
            // 
            // line10
            // 
            this.line10.Height = 0.6875F;
            this.line10.Left = 0.6875F;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0F;
            this.line10.Width = 0F;
            this.line10.X1 = 0.6875F;
            this.line10.X2 = 0.6875F;
            this.line10.Y1 = 0F;
            this.line10.Y2 = 0.6875F;
            // 
            // line11
            // 
            this.line11.Height = 0.6875F;
            this.line11.Left = 1.3125F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0F;
            this.line11.Width = 0F;
            this.line11.X1 = 1.3125F;
            this.line11.X2 = 1.3125F;
            this.line11.Y1 = 0F;
            this.line11.Y2 = 0.6875F;
            // 
            // line12
            // 
            this.line12.Height = 0.6875F;
            this.line12.Left = 1.9375F;
            this.line12.LineWeight = 1F;
            this.line12.Name = "line12";
            this.line12.Top = 0F;
            this.line12.Width = 0F;
            this.line12.X1 = 1.9375F;
            this.line12.X2 = 1.9375F;
            this.line12.Y1 = 0F;
            this.line12.Y2 = 0.6875F;
            // 
            // line13
            // 
            this.line13.Height = 0.6875F;
            this.line13.Left = 2.5625F;
            this.line13.LineWeight = 1F;
            this.line13.Name = "line13";
            this.line13.Top = 0F;
            this.line13.Width = 0F;
            this.line13.X1 = 2.5625F;
            this.line13.X2 = 2.5625F;
            this.line13.Y1 = 0F;
            this.line13.Y2 = 0.6875F;
            // 
            // line19
            // 
            this.line19.Height = 0.6875F;
            this.line19.Left = 3.1875F;
            this.line19.LineWeight = 1F;
            this.line19.Name = "line19";
            this.line19.Top = 0F;
            this.line19.Width = 0F;
            this.line19.X1 = 3.1875F;
            this.line19.X2 = 3.1875F;
            this.line19.Y1 = 0F;
            this.line19.Y2 = 0.6875F;
            // 
            // txtVar
            // 
            this.txtVar.CanGrow = false;
            this.txtVar.DataField = "Ver";
            this.txtVar.Height = 0.1875F;
            this.txtVar.Left = 6.6875F;
            this.txtVar.Name = "txtVar";
            this.txtVar.OutputFormat = resources.GetString("txtVar.OutputFormat");
            this.txtVar.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.txtVar.Text = null;
            this.txtVar.Top = 0.75F;
            this.txtVar.Width = 1.0625F;
            // 
            // groupKakouNoHeader
            // 
            this.groupKakouNoHeader.CanGrow = false;
            this.groupKakouNoHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtPageAll,
            this.txtPageCount,
            this.txtKAKOU,
            this.lblHinsu,
            this.txtTeiJyuuryou,
            this.txtKeiJyuuryou,
            this.txtKensu,
            this.lblTeiJyuuryou,
            this.lblWeightOff,
            this.lblNumber,
            this.lblTantou,
            this.lblKai,
            this.lblTelName,
            this.lblBuiBig,
            this.lblRegion,
            this.lblInstallationDate,
            this.lblHinsuName,
            this.lblHannyuuBi,
            this.lblKakou,
            this.lblFieldName,
            this.txtZenekon,
            this.lblContractorName,
            this.lblBuiSmall,
            this.lblComment,
            this.lblFloor,
            this.lblTou,
            this.lblTitle,
            this.line72,
            this.lblGenba,
            this.lblFieldPersonnel,
            this.line73,
            this.lblBuilding,
            this.lblIndustrialDistrict,
            this.lblKouku,
            this.lblCommentName,
            this.line7,
            this.line58,
            this.line14,
            this.line17,
            this.line18,
            this.line4,
            this.line5,
            this.lblTel,
            this.txtHannyuuTime,
            this.line20,
            this.line6,
            this.line3,
            this.line33,
            this.label1,
            this.line1,
            this.line54,
            this.line21,
            this.label2,
            this.line2,
            this.label3,
            this.line15,
            this.line16,
            this.line26,
            this.label4,
            this.label5,
            this.label6,
            this.picShape1,
            this.picShape2,
            this.picShape3,
            this.picShape4,
            this.picShape5,
            this.label7,
            this.shape1,
            this.label8,
            this.shape2,
            this.label9,
            this.label10});
            this.groupKakouNoHeader.DataField = "AD01001";
            this.groupKakouNoHeader.Height = 9.885417F;
            this.groupKakouNoHeader.KeepTogether = true;
            this.groupKakouNoHeader.Name = "groupKakouNoHeader";
            this.groupKakouNoHeader.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.Before;
            // 
            // txtPageAll
            // 
            this.txtPageAll.CanGrow = false;
            this.txtPageAll.DataField = "ADA01004";
            this.txtPageAll.Height = 0.25F;
            this.txtPageAll.Left = 7.5F;
            this.txtPageAll.Name = "txtPageAll";
            this.txtPageAll.OutputFormat = resources.GetString("txtPageAll.OutputFormat");
            this.txtPageAll.Style = "font-family: ＭＳ 明朝; font-size: 16pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.txtPageAll.Text = null;
            this.txtPageAll.Top = 0F;
            this.txtPageAll.Width = 0.3125F;
            // 
            // txtPageCount
            // 
            this.txtPageCount.CanGrow = false;
            this.txtPageCount.Height = 0.25F;
            this.txtPageCount.Left = 7F;
            this.txtPageCount.Name = "txtPageCount";
            this.txtPageCount.OutputFormat = resources.GetString("txtPageCount.OutputFormat");
            this.txtPageCount.Style = "font-family: ＭＳ 明朝; font-size: 16pt; text-align: right; vertical-align: top; ddo-char-set: 1";
            this.txtPageCount.Text = null;
            this.txtPageCount.Top = 0F;
            this.txtPageCount.Width = 0.375F;
            // 
            // txtKAKOU
            // 
            this.txtKAKOU.CanGrow = false;
            this.txtKAKOU.DataField = "KAKOU";
            this.txtKAKOU.Height = 0.1875F;
            this.txtKAKOU.Left = 6.1875F;
            this.txtKAKOU.Name = "txtKAKOU";
            this.txtKAKOU.OutputFormat = resources.GetString("txtKAKOU.OutputFormat");
            this.txtKAKOU.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.txtKAKOU.Text = null;
            this.txtKAKOU.Top = 0.0625F;
            this.txtKAKOU.Width = 0.8125F;
            // 
            // lblHinsu
            // 
            this.lblHinsu.DataField = "AM30002";
            this.lblHinsu.Height = 0.1875F;
            this.lblHinsu.HyperLink = null;
            this.lblHinsu.Left = 4.5625F;
            this.lblHinsu.Name = "lblHinsu";
            this.lblHinsu.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblHinsu.Text = "";
            this.lblHinsu.Top = 0.0625F;
            this.lblHinsu.Width = 0.9375F;
            // 
            // txtTeiJyuuryou
            // 
            this.txtTeiJyuuryou.CanGrow = false;
            this.txtTeiJyuuryou.DataField = "AD01015";
            this.txtTeiJyuuryou.Height = 0.1968504F;
            this.txtTeiJyuuryou.Left = 3.346457F;
            this.txtTeiJyuuryou.Name = "txtTeiJyuuryou";
            this.txtTeiJyuuryou.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.txtTeiJyuuryou.Text = null;
            this.txtTeiJyuuryou.Top = 1.299213F;
            this.txtTeiJyuuryou.Width = 1.023622F;
            // 
            // txtKeiJyuuryou
            // 
            this.txtKeiJyuuryou.CanGrow = false;
            this.txtKeiJyuuryou.DataField = "AD01014";
            this.txtKeiJyuuryou.Height = 0.1968504F;
            this.txtKeiJyuuryou.Left = 1.732283F;
            this.txtKeiJyuuryou.Name = "txtKeiJyuuryou";
            this.txtKeiJyuuryou.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.txtKeiJyuuryou.Text = null;
            this.txtKeiJyuuryou.Top = 1.299213F;
            this.txtKeiJyuuryou.Width = 1.023622F;
            // 
            // txtKensu
            // 
            this.txtKensu.CanGrow = false;
            this.txtKensu.DataField = "AD01013";
            this.txtKensu.Height = 0.188F;
            this.txtKensu.Left = 0.7964567F;
            this.txtKensu.Name = "txtKensu";
            this.txtKensu.OutputFormat = resources.GetString("txtKensu.OutputFormat");
            this.txtKensu.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.txtKensu.Text = null;
            this.txtKensu.Top = 1.312598F;
            this.txtKensu.Width = 0.438F;
            // 
            // lblTeiJyuuryou
            // 
            this.lblTeiJyuuryou.Height = 0.1875F;
            this.lblTeiJyuuryou.HyperLink = null;
            this.lblTeiJyuuryou.Left = 2.795276F;
            this.lblTeiJyuuryou.Name = "lblTeiJyuuryou";
            this.lblTeiJyuuryou.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblTeiJyuuryou.Text = "定尺重:";
            this.lblTeiJyuuryou.Top = 1.299213F;
            this.lblTeiJyuuryou.Width = 0.5F;
            // 
            // lblWeightOff
            // 
            this.lblWeightOff.Height = 0.188F;
            this.lblWeightOff.HyperLink = null;
            this.lblWeightOff.Left = 1.299213F;
            this.lblWeightOff.Name = "lblWeightOff";
            this.lblWeightOff.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblWeightOff.Text = "切重:";
            this.lblWeightOff.Top = 1.299213F;
            this.lblWeightOff.Width = 0.375F;
            // 
            // lblNumber
            // 
            this.lblNumber.Height = 0.1875F;
            this.lblNumber.HyperLink = null;
            this.lblNumber.Left = 0.2964567F;
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblNumber.Text = "件数:";
            this.lblNumber.Top = 1.312598F;
            this.lblNumber.Width = 0.4375F;
            // 
            // lblTantou
            // 
            this.lblTantou.DataField = "AD01010";
            this.lblTantou.Height = 0.1875F;
            this.lblTantou.HyperLink = null;
            this.lblTantou.Left = 0.875F;
            this.lblTantou.Name = "lblTantou";
            this.lblTantou.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblTantou.Text = "";
            this.lblTantou.Top = 1.0625F;
            this.lblTantou.Width = 1.625F;
            // 
            // lblKai
            // 
            this.lblKai.DataField = "AM22002";
            this.lblKai.Height = 0.1875F;
            this.lblKai.HyperLink = null;
            this.lblKai.Left = 0.875F;
            this.lblKai.Name = "lblKai";
            this.lblKai.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblKai.Text = "";
            this.lblKai.Top = 0.8125F;
            this.lblKai.Width = 0.8125F;
            // 
            // lblTelName
            // 
            this.lblTelName.Height = 0.1875F;
            this.lblTelName.HyperLink = null;
            this.lblTelName.Left = 2.5F;
            this.lblTelName.Name = "lblTelName";
            this.lblTelName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblTelName.Text = "TEL:";
            this.lblTelName.Top = 1.0625F;
            this.lblTelName.Width = 0.3125F;
            // 
            // lblBuiBig
            // 
            this.lblBuiBig.DataField = "AM23003";
            this.lblBuiBig.Height = 0.1875F;
            this.lblBuiBig.HyperLink = null;
            this.lblBuiBig.Left = 2.875F;
            this.lblBuiBig.Name = "lblBuiBig";
            this.lblBuiBig.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblBuiBig.Text = "";
            this.lblBuiBig.Top = 0.8125F;
            this.lblBuiBig.Width = 1.6875F;
            // 
            // lblRegion
            // 
            this.lblRegion.Height = 0.1875F;
            this.lblRegion.HyperLink = null;
            this.lblRegion.Left = 2.25F;
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblRegion.Text = "部 位:";
            this.lblRegion.Top = 0.8125F;
            this.lblRegion.Width = 0.5625F;
            // 
            // lblInstallationDate
            // 
            this.lblInstallationDate.Height = 0.1875F;
            this.lblInstallationDate.HyperLink = null;
            this.lblInstallationDate.Left = 4F;
            this.lblInstallationDate.Name = "lblInstallationDate";
            this.lblInstallationDate.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblInstallationDate.Text = "搬入日:";
            this.lblInstallationDate.Top = 0.3125F;
            this.lblInstallationDate.Width = 0.5F;
            // 
            // lblHinsuName
            // 
            this.lblHinsuName.Height = 0.1875F;
            this.lblHinsuName.HyperLink = null;
            this.lblHinsuName.Left = 4F;
            this.lblHinsuName.Name = "lblHinsuName";
            this.lblHinsuName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblHinsuName.Text = "品種:";
            this.lblHinsuName.Top = 0.0625F;
            this.lblHinsuName.Width = 0.5F;
            // 
            // lblHannyuuBi
            // 
            this.lblHannyuuBi.DataField = "AD01003";
            this.lblHannyuuBi.Height = 0.1875F;
            this.lblHannyuuBi.HyperLink = null;
            this.lblHannyuuBi.Left = 4.5625F;
            this.lblHannyuuBi.Name = "lblHannyuuBi";
            this.lblHannyuuBi.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblHannyuuBi.Text = "";
            this.lblHannyuuBi.Top = 0.3125F;
            this.lblHannyuuBi.Width = 1.0625F;
            // 
            // lblKakou
            // 
            this.lblKakou.Height = 0.1875F;
            this.lblKakou.HyperLink = null;
            this.lblKakou.Left = 5.5F;
            this.lblKakou.Name = "lblKakou";
            this.lblKakou.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblKakou.Text = "加工方法:";
            this.lblKakou.Top = 0.0625F;
            this.lblKakou.Width = 0.625F;
            // 
            // lblFieldName
            // 
            this.lblFieldName.Height = 0.1875F;
            this.lblFieldName.HyperLink = null;
            this.lblFieldName.Left = 0.0625F;
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblFieldName.Text = "現 場 名:";
            this.lblFieldName.Top = 0.5625F;
            this.lblFieldName.Width = 0.75F;
            // 
            // txtZenekon
            // 
            this.txtZenekon.CanGrow = false;
            this.txtZenekon.DataField = "AM05005";
            this.txtZenekon.Height = 0.1875F;
            this.txtZenekon.Left = 0.875F;
            this.txtZenekon.Name = "txtZenekon";
            this.txtZenekon.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.txtZenekon.Text = null;
            this.txtZenekon.Top = 0.3125F;
            this.txtZenekon.Width = 2.75F;
            // 
            // lblContractorName
            // 
            this.lblContractorName.Height = 0.1875F;
            this.lblContractorName.HyperLink = null;
            this.lblContractorName.Left = 0.0625F;
            this.lblContractorName.Name = "lblContractorName";
            this.lblContractorName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblContractorName.Text = "ゼネコン名:";
            this.lblContractorName.Top = 0.3125F;
            this.lblContractorName.Width = 0.75F;
            // 
            // lblBuiSmall
            // 
            this.lblBuiSmall.DataField = "AD01009";
            this.lblBuiSmall.Height = 0.1875F;
            this.lblBuiSmall.HyperLink = null;
            this.lblBuiSmall.Left = 4.75F;
            this.lblBuiSmall.Name = "lblBuiSmall";
            this.lblBuiSmall.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblBuiSmall.Text = "";
            this.lblBuiSmall.Top = 0.8125F;
            this.lblBuiSmall.Width = 2.125F;
            // 
            // lblComment
            // 
            this.lblComment.DataField = "AD01019";
            this.lblComment.Height = 0.1968504F;
            this.lblComment.HyperLink = null;
            this.lblComment.Left = 4.861057F;
            this.lblComment.Name = "lblComment";
            this.lblComment.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblComment.Text = "";
            this.lblComment.Top = 1.299213F;
            this.lblComment.Width = 2.913386F;
            // 
            // lblFloor
            // 
            this.lblFloor.Height = 0.1875F;
            this.lblFloor.HyperLink = null;
            this.lblFloor.Left = 0.25F;
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblFloor.Text = "階:";
            this.lblFloor.Top = 0.8125F;
            this.lblFloor.Width = 0.5625F;
            // 
            // lblTou
            // 
            this.lblTou.DataField = "AD01005";
            this.lblTou.Height = 0.1875F;
            this.lblTou.HyperLink = null;
            this.lblTou.Left = 4.5625F;
            this.lblTou.Name = "lblTou";
            this.lblTou.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblTou.Text = "";
            this.lblTou.Top = 0.5625F;
            this.lblTou.Width = 1.5625F;
            // 
            // lblTitle
            // 
            this.lblTitle.Height = 0.25F;
            this.lblTitle.HyperLink = null;
            this.lblTitle.Left = 0.0625F;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Style = "font-family: ＭＳ Ｐ明朝; font-size: 16pt; font-weight: bold; text-align: left; ddo-char-set: 128";
            this.lblTitle.Text = "加工明細書";
            this.lblTitle.Top = 0F;
            this.lblTitle.Width = 1.25F;
            // 
            // line72
            // 
            this.line72.Height = 0F;
            this.line72.Left = 4F;
            this.line72.LineWeight = 1F;
            this.line72.Name = "line72";
            this.line72.Top = 0.25F;
            this.line72.Width = 3.8125F;
            this.line72.X1 = 4F;
            this.line72.X2 = 7.8125F;
            this.line72.Y1 = 0.25F;
            this.line72.Y2 = 0.25F;
            // 
            // lblGenba
            // 
            this.lblGenba.DataField = "AM05003";
            this.lblGenba.Height = 0.1875F;
            this.lblGenba.HyperLink = null;
            this.lblGenba.Left = 0.875F;
            this.lblGenba.Name = "lblGenba";
            this.lblGenba.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblGenba.Text = "";
            this.lblGenba.Top = 0.5625F;
            this.lblGenba.Width = 2.875F;
            // 
            // lblFieldPersonnel
            // 
            this.lblFieldPersonnel.Height = 0.1875F;
            this.lblFieldPersonnel.HyperLink = null;
            this.lblFieldPersonnel.Left = 0.0625F;
            this.lblFieldPersonnel.Name = "lblFieldPersonnel";
            this.lblFieldPersonnel.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblFieldPersonnel.Text = "現場担当者:";
            this.lblFieldPersonnel.Top = 1.0625F;
            this.lblFieldPersonnel.Width = 0.75F;
            // 
            // line73
            // 
            this.line73.Height = 0F;
            this.line73.Left = 0.0625F;
            this.line73.LineWeight = 1F;
            this.line73.Name = "line73";
            this.line73.Top = 1F;
            this.line73.Width = 7.75F;
            this.line73.X1 = 0.0625F;
            this.line73.X2 = 7.8125F;
            this.line73.Y1 = 1F;
            this.line73.Y2 = 1F;
            // 
            // lblBuilding
            // 
            this.lblBuilding.Height = 0.1875F;
            this.lblBuilding.HyperLink = null;
            this.lblBuilding.Left = 4F;
            this.lblBuilding.Name = "lblBuilding";
            this.lblBuilding.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 128";
            this.lblBuilding.Text = "棟:";
            this.lblBuilding.Top = 0.5625F;
            this.lblBuilding.Width = 0.5F;
            // 
            // lblIndustrialDistrict
            // 
            this.lblIndustrialDistrict.Height = 0.1875F;
            this.lblIndustrialDistrict.HyperLink = null;
            this.lblIndustrialDistrict.Left = 6.125F;
            this.lblIndustrialDistrict.Name = "lblIndustrialDistrict";
            this.lblIndustrialDistrict.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblIndustrialDistrict.Text = "工区:";
            this.lblIndustrialDistrict.Top = 0.5625F;
            this.lblIndustrialDistrict.Width = 0.375F;
            // 
            // lblKouku
            // 
            this.lblKouku.DataField = "AD01006";
            this.lblKouku.Height = 0.1875F;
            this.lblKouku.HyperLink = null;
            this.lblKouku.Left = 6.5625F;
            this.lblKouku.Name = "lblKouku";
            this.lblKouku.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblKouku.Text = "";
            this.lblKouku.Top = 0.5625F;
            this.lblKouku.Width = 1.25F;
            // 
            // lblCommentName
            // 
            this.lblCommentName.Height = 0.1968504F;
            this.lblCommentName.HyperLink = null;
            this.lblCommentName.Left = 4.409449F;
            this.lblCommentName.Name = "lblCommentName";
            this.lblCommentName.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.lblCommentName.Text = "備考:";
            this.lblCommentName.Top = 1.299213F;
            this.lblCommentName.Width = 0.3937009F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 0.0625F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 1.5F;
            this.line7.Width = 7.75F;
            this.line7.X1 = 0.0625F;
            this.line7.X2 = 7.8125F;
            this.line7.Y1 = 1.5F;
            this.line7.Y2 = 1.5F;
            // 
            // line58
            // 
            this.line58.Height = 0F;
            this.line58.Left = 0.0625F;
            this.line58.LineWeight = 1F;
            this.line58.Name = "line58";
            this.line58.Top = 0.5F;
            this.line58.Width = 3.6875F;
            this.line58.X1 = 0.0625F;
            this.line58.X2 = 3.75F;
            this.line58.Y1 = 0.5F;
            this.line58.Y2 = 0.5F;
            // 
            // line14
            // 
            this.line14.Height = 8.225F;
            this.line14.Left = 0.0625F;
            this.line14.LineWeight = 1F;
            this.line14.Name = "line14";
            this.line14.Top = 1.625F;
            this.line14.Width = 0F;
            this.line14.X1 = 0.0625F;
            this.line14.X2 = 0.0625F;
            this.line14.Y1 = 1.625F;
            this.line14.Y2 = 9.85F;
            // 
            // line17
            // 
            this.line17.Height = 0F;
            this.line17.Left = 0.0625F;
            this.line17.LineWeight = 1F;
            this.line17.Name = "line17";
            this.line17.Top = 1.625F;
            this.line17.Width = 7.75F;
            this.line17.X1 = 0.0625F;
            this.line17.X2 = 7.8125F;
            this.line17.Y1 = 1.625F;
            this.line17.Y2 = 1.625F;
            // 
            // line18
            // 
            this.line18.Height = 0F;
            this.line18.Left = 0.0625F;
            this.line18.LineWeight = 1F;
            this.line18.Name = "line18";
            this.line18.Top = 2F;
            this.line18.Width = 7.75F;
            this.line18.X1 = 0.0625F;
            this.line18.X2 = 7.8125F;
            this.line18.Y1 = 2F;
            this.line18.Y2 = 2F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 0.0625F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.75F;
            this.line4.Width = 3.6875F;
            this.line4.X1 = 0.0625F;
            this.line4.X2 = 3.75F;
            this.line4.Y1 = 0.75F;
            this.line4.Y2 = 0.75F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 4F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.75F;
            this.line5.Width = 3.8125F;
            this.line5.X1 = 4F;
            this.line5.X2 = 7.8125F;
            this.line5.Y1 = 0.75F;
            this.line5.Y2 = 0.75F;
            // 
            // lblTel
            // 
            this.lblTel.DataField = "AD01011";
            this.lblTel.Height = 0.1875F;
            this.lblTel.HyperLink = null;
            this.lblTel.Left = 2.875F;
            this.lblTel.Name = "lblTel";
            this.lblTel.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.lblTel.Text = "";
            this.lblTel.Top = 1.0625F;
            this.lblTel.Width = 1.375F;
            // 
            // txtHannyuuTime
            // 
            this.txtHannyuuTime.CanGrow = false;
            this.txtHannyuuTime.DataField = "AD01004";
            this.txtHannyuuTime.Height = 0.1875F;
            this.txtHannyuuTime.Left = 5.875F;
            this.txtHannyuuTime.Name = "txtHannyuuTime";
            this.txtHannyuuTime.OutputFormat = resources.GetString("txtHannyuuTime.OutputFormat");
            this.txtHannyuuTime.Style = "font-family: ＭＳ 明朝; font-size: 11pt; text-align: left; vertical-align: bottom; white-space: nowrap; ddo-char-set: 1";
            this.txtHannyuuTime.Text = null;
            this.txtHannyuuTime.Top = 0.3125F;
            this.txtHannyuuTime.Width = 0.8125F;
            // 
            // line20
            // 
            this.line20.Height = 0.1875F;
            this.line20.Left = 7.375F;
            this.line20.LineWeight = 2F;
            this.line20.Name = "line20";
            this.line20.Top = 0F;
            this.line20.Width = 0.125F;
            this.line20.X1 = 7.5F;
            this.line20.X2 = 7.375F;
            this.line20.Y1 = 0F;
            this.line20.Y2 = 0.1875F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 0.0625F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 1.25F;
            this.line6.Width = 7.75F;
            this.line6.X1 = 0.0625F;
            this.line6.X2 = 7.8125F;
            this.line6.Y1 = 1.25F;
            this.line6.Y2 = 1.25F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 4F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.5F;
            this.line3.Width = 3.8125F;
            this.line3.X1 = 4F;
            this.line3.X2 = 7.8125F;
            this.line3.Y1 = 0.5F;
            this.line3.Y2 = 0.5F;
            // 
            // line33
            // 
            this.line33.Height = 0.1875F;
            this.line33.Left = 4.5625F;
            this.line33.LineWeight = 2F;
            this.line33.Name = "line33";
            this.line33.Top = 0.8125F;
            this.line33.Width = 0.125F;
            this.line33.X1 = 4.6875F;
            this.line33.X2 = 4.5625F;
            this.line33.Y1 = 0.8125F;
            this.line33.Y2 = 1F;
            // 
            // label1
            // 
            this.label1.Height = 0.25F;
            this.label1.HyperLink = null;
            this.label1.Left = 1.8125F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: ＭＳ 明朝; font-size: 12pt; text-align: left; vertical-align: bottom; ddo-char-set: 128";
            this.label1.Text = "（別図\u3000詳細図）";
            this.label1.Top = 0F;
            this.label1.Width = 1.375F;
            // 
            // line54
            // 
            this.line54.Height = 0F;
            this.line54.Left = 0.0625F;
            this.line54.LineWeight = 1F;
            this.line54.Name = "line54";
            this.line54.Top = 3.57F;
            this.line54.Width = 7.75F;
            this.line54.X1 = 0.0625F;
            this.line54.X2 = 7.8125F;
            this.line54.Y1 = 3.57F;
            this.line54.Y2 = 3.57F;
            // 
            // line21
            // 
            this.line21.Height = 7.85F;
            this.line21.Left = 0.4375F;
            this.line21.LineWeight = 1F;
            this.line21.Name = "line21";
            this.line21.Top = 2F;
            this.line21.Width = 0F;
            this.line21.X1 = 0.4375F;
            this.line21.X2 = 0.4375F;
            this.line21.Y1 = 2F;
            this.line21.Y2 = 9.85F;
            // 
            // label2
            // 
            this.label2.Height = 0.5625F;
            this.label2.HyperLink = null;
            this.label2.Left = 0.1875F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: ＭＳ 明朝; font-size: 11.25pt; vertical-align: bottom";
            this.label2.Text = "別図①";
            this.label2.Top = 2.4375F;
            this.label2.Width = 0.1875F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0.0625F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 9.85F;
            this.line2.Width = 7.75F;
            this.line2.X1 = 0.0625F;
            this.line2.X2 = 7.8125F;
            this.line2.Y1 = 9.85F;
            this.line2.Y2 = 9.85F;
            // 
            // label3
            // 
            this.label3.Height = 0.5625F;
            this.label3.HyperLink = null;
            this.label3.Left = 0.1875F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: ＭＳ 明朝; font-size: 11.25pt; vertical-align: bottom";
            this.label3.Text = "別図②";
            this.label3.Top = 4F;
            this.label3.Width = 0.1875F;
            // 
            // line15
            // 
            this.line15.Height = 0F;
            this.line15.Left = 0.0625F;
            this.line15.LineWeight = 1F;
            this.line15.Name = "line15";
            this.line15.Top = 5.14F;
            this.line15.Width = 7.75F;
            this.line15.X1 = 0.0625F;
            this.line15.X2 = 7.8125F;
            this.line15.Y1 = 5.14F;
            this.line15.Y2 = 5.14F;
            // 
            // line16
            // 
            this.line16.Height = 0F;
            this.line16.Left = 0.0625F;
            this.line16.LineWeight = 1F;
            this.line16.Name = "line16";
            this.line16.Top = 6.71F;
            this.line16.Width = 7.75F;
            this.line16.X1 = 0.0625F;
            this.line16.X2 = 7.8125F;
            this.line16.Y1 = 6.71F;
            this.line16.Y2 = 6.71F;
            // 
            // line26
            // 
            this.line26.Height = 0F;
            this.line26.Left = 0.0625F;
            this.line26.LineWeight = 1F;
            this.line26.Name = "line26";
            this.line26.Top = 8.28F;
            this.line26.Width = 7.75F;
            this.line26.X1 = 0.0625F;
            this.line26.X2 = 7.8125F;
            this.line26.Y1 = 8.28F;
            this.line26.Y2 = 8.28F;
            // 
            // label4
            // 
            this.label4.Height = 0.5625F;
            this.label4.HyperLink = null;
            this.label4.Left = 0.1875F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: ＭＳ 明朝; font-size: 11.25pt; vertical-align: bottom";
            this.label4.Text = "別図③";
            this.label4.Top = 5.5625F;
            this.label4.Width = 0.1875F;
            // 
            // label5
            // 
            this.label5.Height = 0.5625F;
            this.label5.HyperLink = null;
            this.label5.Left = 0.1875F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: ＭＳ 明朝; font-size: 11.25pt; vertical-align: bottom";
            this.label5.Text = "別図④";
            this.label5.Top = 7.125F;
            this.label5.Width = 0.1875F;
            // 
            // label6
            // 
            this.label6.Height = 0.5625F;
            this.label6.HyperLink = null;
            this.label6.Left = 0.1875F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: ＭＳ 明朝; font-size: 11.25pt; vertical-align: bottom";
            this.label6.Text = "別図⑤";
            this.label6.Top = 8.6875F;
            this.label6.Width = 0.1875F;
            // 
            // picShape1
            // 
            this.picShape1.Height = 1.5F;
            this.picShape1.ImageData = null;
            this.picShape1.Left = 0.5F;
            this.picShape1.Name = "picShape1";
            this.picShape1.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.picShape1.Top = 2.03125F;
            this.picShape1.Width = 7.1875F;
            // 
            // picShape2
            // 
            this.picShape2.Height = 1.5F;
            this.picShape2.ImageData = null;
            this.picShape2.Left = 0.5F;
            this.picShape2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.picShape2.Name = "picShape2";
            this.picShape2.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.picShape2.Top = 3.625F;
            this.picShape2.Width = 7.1875F;
            // 
            // picShape3
            // 
            this.picShape3.Height = 1.5F;
            this.picShape3.ImageData = null;
            this.picShape3.Left = 0.5F;
            this.picShape3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.picShape3.Name = "picShape3";
            this.picShape3.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.picShape3.Top = 5.15625F;
            this.picShape3.Width = 7.1875F;
            // 
            // picShape4
            // 
            this.picShape4.Height = 1.5F;
            this.picShape4.ImageData = null;
            this.picShape4.Left = 0.5F;
            this.picShape4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.picShape4.Name = "picShape4";
            this.picShape4.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.picShape4.Top = 6.75F;
            this.picShape4.Width = 7.1875F;
            // 
            // picShape5
            // 
            this.picShape5.Height = 1.5F;
            this.picShape5.ImageData = null;
            this.picShape5.Left = 0.5F;
            this.picShape5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.picShape5.Name = "picShape5";
            this.picShape5.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.picShape5.Top = 8.3125F;
            this.picShape5.Width = 7.1875F;
            // 
            // groupKakouNoFooter
            // 
            this.groupKakouNoFooter.Height = 0F;
            this.groupKakouNoFooter.Name = "groupKakouNoFooter";
            // 
            // label7
            // 
            this.label7.Height = 0.1874016F;
            this.label7.HyperLink = null;
            this.label7.Left = 4.392914F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: inherit; ddo-char-set: 128; ddo-wrap-mode: inherit";
            this.label7.Text = "ユニック指定:";
            this.label7.Top = 1.054724F;
            this.label7.Width = 0.8625986F;
            // 
            // shape1
            // 
            this.shape1.Height = 0.1870079F;
            this.shape1.Left = 5.335828F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.Ellipse;
            this.shape1.Tag = "";
            this.shape1.Top = 1.055118F;
            this.shape1.Width = 0.1874012F;
            // 
            // label8
            // 
            this.label8.Height = 0.1875F;
            this.label8.HyperLink = null;
            this.label8.Left = 5.353937F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.label8.Text = "無";
            this.label8.Top = 1.055118F;
            this.label8.Width = 0.1458664F;
            // 
            // shape2
            // 
            this.shape2.Height = 0.1870079F;
            this.shape2.Left = 5.79252F;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.Ellipse;
            this.shape2.Tag = "";
            this.shape2.Top = 1.055118F;
            this.shape2.Width = 0.1874012F;
            // 
            // label9
            // 
            this.label9.Height = 0.1875F;
            this.label9.HyperLink = null;
            this.label9.Left = 5.804726F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128";
            this.label9.Text = "有";
            this.label9.Top = 1.055118F;
            this.label9.Width = 0.1561022F;
            // 
            // label10
            // 
            this.label10.Height = 0.1875F;
            this.label10.HyperLink = null;
            this.label10.Left = 5.608269F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: ＭＳ 明朝; font-size: 9pt; text-align: right; vertical-align: bottom; white-space: nowrap; ddo-char-set: 128; ddo-font-vertical: none";
            this.label10.Text = "•";
            this.label10.Top = 1.055118F;
            this.label10.Width = 0.09350396F;
            // 
            // RptKakouDetailBetuzu
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.833333F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupKakouNoHeader);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.groupKakouNoFooter);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; font-family: MS UI Gothic; ddo-char-set: 128", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 14pt; font-weight: bold", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new GrapeCity.ActiveReports.SectionReport.FetchEventHandler(this.RptKakouDetailBetuzu_FetchData);
            this.ReportStart += new System.EventHandler(this.RptKakouDetailBetuzu_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRevisedProof)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInputChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReception)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKAKOU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHinsu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTeiJyuuryou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeiJyuuryou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKensu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTeiJyuuryou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeightOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTantou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTelName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuiBig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInstallationDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHinsuName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHannyuuBi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKakou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZenekon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContractorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuiSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFloor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldPersonnel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuilding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIndustrialDistrict)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKouku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommentName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHannyuuTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShape1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShape2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShape3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShape4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShape5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
