namespace VELMEDOR.NormeVik
{
    partial class RptUseAmountDetail
    {
        #region ActiveReports デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.groupHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.groupFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.txtTitle = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblCreateDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtCreateDate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblPage = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtPageNo = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblGenba = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtGenba = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblZenekon = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtZenekon = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblHinsyu = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtHinsyu = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtCompany = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHome = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTel = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblKeiHeader = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL3500 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL4000 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL4500 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL5000 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL5500 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL6000 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL6500 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL7000 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL7500 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL8000 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL8500 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL9000 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL9500 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL10000 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL10500 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL11000 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL11500 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL12000 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL12500 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblL13000 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTotalHeader = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtKei = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblHS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblJR = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtHS3500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR3500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS4000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR4000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS4500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR4500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS5000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR5000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS5500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR5500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS6000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR6000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS6500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR6500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS7000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR7000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS7500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR7500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS8000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR8000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS8500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR8500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS9000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR9000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS9500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR9500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS10000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR10000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS10500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR10500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS11000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR11000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS11500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR11500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS12000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR12000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS12500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR12500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHS13000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJR13000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHSTotal = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJRTotal = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblTotal = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTotalHS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTotalJR = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtTotalHS3500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR3500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS4000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR4000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS4500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR4500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS5000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR5000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS5500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR5500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS6000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR6000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS6500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR6500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS7000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR7000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS7500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR7500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS8000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR8000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS8500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR8500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS9000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR9000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS9500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR9500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS10000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR10000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS10500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR10500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS11000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR11000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS11500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR11500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS12000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR12000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS12500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR12500 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS13000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR13000 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalHS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalJR = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblZituAmount = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtZituAmount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lineHeadTop = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadBottom = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV0 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV8 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV9 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV10 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV11 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV12 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV13 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV14 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV15 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV16 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV17 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV18 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV19 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV20 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV21 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV22 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineHeadV23 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailBottom = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailMiddle = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV0 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV8 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV9 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV10 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV11 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV12 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV13 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV14 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV15 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV16 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV17 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV18 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV19 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV20 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV21 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV22 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineDetailV23 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalTop = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalBottom = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalMiddle = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV0 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV8 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV9 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV10 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV11 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV12 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV13 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV14 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV15 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV16 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV17 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV18 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV19 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV20 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV21 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV22 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineTotalV23 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineAmount = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lineZituAmount = new GrapeCity.ActiveReports.SectionReportModel.Line();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZenekon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZenekon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHinsyu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHinsyu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKeiHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL3500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL4000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL4500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL5000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL5500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL6000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL6500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL7000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL7500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL8000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL8500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL9000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL9500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL10000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL10500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL11000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL11500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL12000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL12500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL13000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblJR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS3500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR3500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS4000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR4000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS4500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR4500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS5000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR5000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS5500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR5500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS6000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR6000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS6500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR6500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS7000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR7000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS7500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR7500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS8000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR8000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS8500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR8500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS9000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR9000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS9500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR9500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS10000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR10000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS10500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR10500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS11000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR11000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS11500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR11500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS12000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR12000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS12500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR12500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS13000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR13000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHSTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJRTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalHS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalJR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS3500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR3500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS4000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR4000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS4500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR4500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS5000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR5000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS5500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR5500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS6000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR6000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS6500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR6500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS7000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR7000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS7500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR7500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS8000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR8000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS8500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR8500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS9000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR9000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS9500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR9500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS10000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR10000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS10500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR10500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS11000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR11000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS11500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR11500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS12000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR12000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS12500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR12500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS13000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR13000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZituAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZituAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtTitle,
            this.lblCreateDate,
            this.txtCreateDate,
            this.lblPage,
            this.txtPageNo,
            this.lblGenba,
            this.txtGenba,
            this.lblZenekon,
            this.txtZenekon,
            this.lblHinsyu,
            this.txtHinsyu,
            this.txtCompany,
            this.txtHome,
            this.txtTel,
            this.lblKeiHeader,
            this.lblL3500,
            this.lblL4000,
            this.lblL4500,
            this.lblL5000,
            this.lblL5500,
            this.lblL6000,
            this.lblL6500,
            this.lblL7000,
            this.lblL7500,
            this.lblL8000,
            this.lblL8500,
            this.lblL9000,
            this.lblL9500,
            this.lblL10000,
            this.lblL10500,
            this.lblL11000,
            this.lblL11500,
            this.lblL12000,
            this.lblL12500,
            this.lblL13000,
            this.lblTotalHeader,
            this.lineHeadTop,
            this.lineHeadBottom,
            this.lineHeadV0,
            this.lineHeadV2,
            this.lineHeadV3,
            this.lineHeadV4,
            this.lineHeadV5,
            this.lineHeadV6,
            this.lineHeadV7,
            this.lineHeadV8,
            this.lineHeadV9,
            this.lineHeadV10,
            this.lineHeadV11,
            this.lineHeadV12,
            this.lineHeadV13,
            this.lineHeadV14,
            this.lineHeadV15,
            this.lineHeadV16,
            this.lineHeadV17,
            this.lineHeadV18,
            this.lineHeadV19,
            this.lineHeadV20,
            this.lineHeadV21,
            this.lineHeadV22,
            this.lineHeadV23});
            this.pageHeader.Height = 1.15F;
            this.pageHeader.Name = "pageHeader";
            // 
            // groupHeader
            // 
            this.groupHeader.Height = 0.0F;
            this.groupHeader.Name = "groupHeader";
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtKei,
            this.lblHS,
            this.lblJR,
            this.txtHS3500,
            this.txtJR3500,
            this.txtHS4000,
            this.txtJR4000,
            this.txtHS4500,
            this.txtJR4500,
            this.txtHS5000,
            this.txtJR5000,
            this.txtHS5500,
            this.txtJR5500,
            this.txtHS6000,
            this.txtJR6000,
            this.txtHS6500,
            this.txtJR6500,
            this.txtHS7000,
            this.txtJR7000,
            this.txtHS7500,
            this.txtJR7500,
            this.txtHS8000,
            this.txtJR8000,
            this.txtHS8500,
            this.txtJR8500,
            this.txtHS9000,
            this.txtJR9000,
            this.txtHS9500,
            this.txtJR9500,
            this.txtHS10000,
            this.txtJR10000,
            this.txtHS10500,
            this.txtJR10500,
            this.txtHS11000,
            this.txtJR11000,
            this.txtHS11500,
            this.txtJR11500,
            this.txtHS12000,
            this.txtJR12000,
            this.txtHS12500,
            this.txtJR12500,
            this.txtHS13000,
            this.txtJR13000,
            this.txtHSTotal,
            this.txtJRTotal,
            this.lineDetailBottom,
            this.lineDetailMiddle,
            this.lineDetailV0,
            this.lineDetailV1,
            this.lineDetailV2,
            this.lineDetailV3,
            this.lineDetailV4,
            this.lineDetailV5,
            this.lineDetailV6,
            this.lineDetailV7,
            this.lineDetailV8,
            this.lineDetailV9,
            this.lineDetailV10,
            this.lineDetailV11,
            this.lineDetailV12,
            this.lineDetailV13,
            this.lineDetailV14,
            this.lineDetailV15,
            this.lineDetailV16,
            this.lineDetailV17,
            this.lineDetailV18,
            this.lineDetailV19,
            this.lineDetailV20,
            this.lineDetailV21,
            this.lineDetailV22,
            this.lineDetailV23});
            this.detail.Height = 0.4F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // groupFooter
            // 
            this.groupFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblTotal,
            this.lblTotalHS,
            this.lblTotalJR,
            this.txtTotalHS3500,
            this.txtTotalJR3500,
            this.txtTotalHS4000,
            this.txtTotalJR4000,
            this.txtTotalHS4500,
            this.txtTotalJR4500,
            this.txtTotalHS5000,
            this.txtTotalJR5000,
            this.txtTotalHS5500,
            this.txtTotalJR5500,
            this.txtTotalHS6000,
            this.txtTotalJR6000,
            this.txtTotalHS6500,
            this.txtTotalJR6500,
            this.txtTotalHS7000,
            this.txtTotalJR7000,
            this.txtTotalHS7500,
            this.txtTotalJR7500,
            this.txtTotalHS8000,
            this.txtTotalJR8000,
            this.txtTotalHS8500,
            this.txtTotalJR8500,
            this.txtTotalHS9000,
            this.txtTotalJR9000,
            this.txtTotalHS9500,
            this.txtTotalJR9500,
            this.txtTotalHS10000,
            this.txtTotalJR10000,
            this.txtTotalHS10500,
            this.txtTotalJR10500,
            this.txtTotalHS11000,
            this.txtTotalJR11000,
            this.txtTotalHS11500,
            this.txtTotalJR11500,
            this.txtTotalHS12000,
            this.txtTotalJR12000,
            this.txtTotalHS12500,
            this.txtTotalJR12500,
            this.txtTotalHS13000,
            this.txtTotalJR13000,
            this.txtTotalHS,
            this.txtTotalJR,
            this.lblAmount,
            this.txtAmount,
            this.lblZituAmount,
            this.txtZituAmount,
            this.lineTotalTop,
            this.lineTotalBottom,
            this.lineTotalMiddle,
            this.lineTotalV0,
            this.lineTotalV1,
            this.lineTotalV2,
            this.lineTotalV3,
            this.lineTotalV4,
            this.lineTotalV5,
            this.lineTotalV6,
            this.lineTotalV7,
            this.lineTotalV8,
            this.lineTotalV9,
            this.lineTotalV10,
            this.lineTotalV11,
            this.lineTotalV12,
            this.lineTotalV13,
            this.lineTotalV14,
            this.lineTotalV15,
            this.lineTotalV16,
            this.lineTotalV17,
            this.lineTotalV18,
            this.lineTotalV19,
            this.lineTotalV20,
            this.lineTotalV21,
            this.lineTotalV22,
            this.lineTotalV23,
            this.lineAmount,
            this.lineZituAmount});
            this.groupFooter.Height = 1.0F;
            this.groupFooter.Name = "groupFooter";
            this.groupFooter.Format += new System.EventHandler(this.groupFooter_Format);
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // txtTitle
            // 
            this.txtTitle.CanGrow = false;
            this.txtTitle.Height = 0.3F;
            this.txtTitle.Left = 3.45F;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Style = "text-align: center; font-size: 16pt; font-weight: bold; font-family: ＭＳ 明朝; ";
            this.txtTitle.Text = "鉄筋使用数量明細書";
            this.txtTitle.Top = 0.0F;
            this.txtTitle.Width = 4.0F;
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.Height = 0.18F;
            this.lblCreateDate.HyperLink = null;
            this.lblCreateDate.Left = 8.9F;
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Style = "text-align: right; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblCreateDate.Text = "作成日：";
            this.lblCreateDate.Top = 0.0F;
            this.lblCreateDate.Width = 0.8F;
            // 
            // txtCreateDate
            // 
            this.txtCreateDate.CanGrow = false;
            this.txtCreateDate.Height = 0.18F;
            this.txtCreateDate.Left = 9.7F;
            this.txtCreateDate.Name = "txtCreateDate";
            this.txtCreateDate.Style = "font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.txtCreateDate.Text = null;
            this.txtCreateDate.Top = 0.0F;
            this.txtCreateDate.Width = 1.2F;
            // 
            // lblPage
            // 
            this.lblPage.Height = 0.18F;
            this.lblPage.HyperLink = null;
            this.lblPage.Left = 8.9F;
            this.lblPage.Name = "lblPage";
            this.lblPage.Style = "text-align: right; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.lblPage.Text = "ページ：";
            this.lblPage.Top = 0.18F;
            this.lblPage.Width = 0.8F;
            // 
            // txtPageNo
            // 
            this.txtPageNo.CanGrow = false;
            this.txtPageNo.Height = 0.18F;
            this.txtPageNo.Left = 9.7F;
            this.txtPageNo.Name = "txtPageNo";
            this.txtPageNo.Style = "font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.txtPageNo.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.txtPageNo.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.txtPageNo.Text = null;
            this.txtPageNo.Top = 0.18F;
            this.txtPageNo.Width = 1.2F;
            // 
            // lblGenba
            // 
            this.lblGenba.Height = 0.2F;
            this.lblGenba.HyperLink = null;
            this.lblGenba.Left = 0.0F;
            this.lblGenba.Name = "lblGenba";
            this.lblGenba.Style = "font-size: 10pt; font-family: ＭＳ 明朝; ";
            this.lblGenba.Text = "現場名：";
            this.lblGenba.Top = 0.4F;
            this.lblGenba.Width = 0.9F;
            // 
            // txtGenba
            // 
            this.txtGenba.CanGrow = false;
            this.txtGenba.DataField = "AM05003";
            this.txtGenba.Height = 0.2F;
            this.txtGenba.Left = 0.9F;
            this.txtGenba.Name = "txtGenba";
            this.txtGenba.Style = "font-size: 10pt; font-family: ＭＳ 明朝; ";
            this.txtGenba.Text = null;
            this.txtGenba.Top = 0.4F;
            this.txtGenba.Width = 5.0F;
            // 
            // lblZenekon
            // 
            this.lblZenekon.Height = 0.2F;
            this.lblZenekon.HyperLink = null;
            this.lblZenekon.Left = 0.0F;
            this.lblZenekon.Name = "lblZenekon";
            this.lblZenekon.Style = "font-size: 10pt; font-family: ＭＳ 明朝; ";
            this.lblZenekon.Text = "ゼネコン：";
            this.lblZenekon.Top = 0.6F;
            this.lblZenekon.Width = 0.9F;
            // 
            // txtZenekon
            // 
            this.txtZenekon.CanGrow = false;
            this.txtZenekon.DataField = "AM05005";
            this.txtZenekon.Height = 0.2F;
            this.txtZenekon.Left = 0.9F;
            this.txtZenekon.Name = "txtZenekon";
            this.txtZenekon.Style = "font-size: 10pt; font-family: ＭＳ 明朝; ";
            this.txtZenekon.Text = null;
            this.txtZenekon.Top = 0.6F;
            this.txtZenekon.Width = 5.0F;
            // 
            // lblHinsyu
            // 
            this.lblHinsyu.Height = 0.2F;
            this.lblHinsyu.HyperLink = null;
            this.lblHinsyu.Left = 6.0F;
            this.lblHinsyu.Name = "lblHinsyu";
            this.lblHinsyu.Style = "font-size: 10pt; font-family: ＭＳ 明朝; ";
            this.lblHinsyu.Text = "品種：";
            this.lblHinsyu.Top = 0.6F;
            this.lblHinsyu.Width = 0.6F;
            // 
            // txtHinsyu
            // 
            this.txtHinsyu.CanGrow = false;
            this.txtHinsyu.DataField = "AM30002";
            this.txtHinsyu.Height = 0.2F;
            this.txtHinsyu.Left = 6.6F;
            this.txtHinsyu.Name = "txtHinsyu";
            this.txtHinsyu.Style = "font-size: 10pt; font-family: ＭＳ 明朝; ";
            this.txtHinsyu.Text = null;
            this.txtHinsyu.Top = 0.6F;
            this.txtHinsyu.Width = 1.0F;
            // 
            // txtCompany
            // 
            this.txtCompany.CanGrow = false;
            this.txtCompany.Height = 0.18F;
            this.txtCompany.Left = 7.7F;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Style = "text-align: right; font-size: 9pt; font-family: ＭＳ 明朝; ";
            this.txtCompany.Text = null;
            this.txtCompany.Top = 0.4F;
            this.txtCompany.Width = 3.2F;
            // 
            // txtHome
            // 
            this.txtHome.CanGrow = false;
            this.txtHome.Height = 0.18F;
            this.txtHome.Left = 7.7F;
            this.txtHome.Name = "txtHome";
            this.txtHome.Style = "text-align: right; font-size: 8pt; font-family: ＭＳ 明朝; ";
            this.txtHome.Text = null;
            this.txtHome.Top = 0.58F;
            this.txtHome.Width = 3.2F;
            // 
            // txtTel
            // 
            this.txtTel.CanGrow = false;
            this.txtTel.Height = 0.18F;
            this.txtTel.Left = 7.7F;
            this.txtTel.Name = "txtTel";
            this.txtTel.Style = "text-align: right; font-size: 8pt; font-family: ＭＳ 明朝; ";
            this.txtTel.Text = null;
            this.txtTel.Top = 0.76F;
            this.txtTel.Width = 3.2F;
            // 
            // lblKeiHeader
            // 
            this.lblKeiHeader.Height = 0.2F;
            this.lblKeiHeader.HyperLink = null;
            this.lblKeiHeader.Left = 0.0F;
            this.lblKeiHeader.Name = "lblKeiHeader";
            this.lblKeiHeader.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblKeiHeader.Text = "径(材質)";
            this.lblKeiHeader.Top = 0.95F;
            this.lblKeiHeader.Width = 1.65F;
            // 
            // lblL3500
            // 
            this.lblL3500.Height = 0.2F;
            this.lblL3500.HyperLink = null;
            this.lblL3500.Left = 1.65F;
            this.lblL3500.Name = "lblL3500";
            this.lblL3500.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL3500.Text = "3.5m";
            this.lblL3500.Top = 0.95F;
            this.lblL3500.Width = 0.42F;
            // 
            // lblL4000
            // 
            this.lblL4000.Height = 0.2F;
            this.lblL4000.HyperLink = null;
            this.lblL4000.Left = 2.07F;
            this.lblL4000.Name = "lblL4000";
            this.lblL4000.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL4000.Text = "4.0m";
            this.lblL4000.Top = 0.95F;
            this.lblL4000.Width = 0.42F;
            // 
            // lblL4500
            // 
            this.lblL4500.Height = 0.2F;
            this.lblL4500.HyperLink = null;
            this.lblL4500.Left = 2.49F;
            this.lblL4500.Name = "lblL4500";
            this.lblL4500.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL4500.Text = "4.5m";
            this.lblL4500.Top = 0.95F;
            this.lblL4500.Width = 0.42F;
            // 
            // lblL5000
            // 
            this.lblL5000.Height = 0.2F;
            this.lblL5000.HyperLink = null;
            this.lblL5000.Left = 2.91F;
            this.lblL5000.Name = "lblL5000";
            this.lblL5000.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL5000.Text = "5.0m";
            this.lblL5000.Top = 0.95F;
            this.lblL5000.Width = 0.42F;
            // 
            // lblL5500
            // 
            this.lblL5500.Height = 0.2F;
            this.lblL5500.HyperLink = null;
            this.lblL5500.Left = 3.33F;
            this.lblL5500.Name = "lblL5500";
            this.lblL5500.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL5500.Text = "5.5m";
            this.lblL5500.Top = 0.95F;
            this.lblL5500.Width = 0.42F;
            // 
            // lblL6000
            // 
            this.lblL6000.Height = 0.2F;
            this.lblL6000.HyperLink = null;
            this.lblL6000.Left = 3.75F;
            this.lblL6000.Name = "lblL6000";
            this.lblL6000.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL6000.Text = "6.0m";
            this.lblL6000.Top = 0.95F;
            this.lblL6000.Width = 0.42F;
            // 
            // lblL6500
            // 
            this.lblL6500.Height = 0.2F;
            this.lblL6500.HyperLink = null;
            this.lblL6500.Left = 4.17F;
            this.lblL6500.Name = "lblL6500";
            this.lblL6500.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL6500.Text = "6.5m";
            this.lblL6500.Top = 0.95F;
            this.lblL6500.Width = 0.42F;
            // 
            // lblL7000
            // 
            this.lblL7000.Height = 0.2F;
            this.lblL7000.HyperLink = null;
            this.lblL7000.Left = 4.59F;
            this.lblL7000.Name = "lblL7000";
            this.lblL7000.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL7000.Text = "7.0m";
            this.lblL7000.Top = 0.95F;
            this.lblL7000.Width = 0.42F;
            // 
            // lblL7500
            // 
            this.lblL7500.Height = 0.2F;
            this.lblL7500.HyperLink = null;
            this.lblL7500.Left = 5.01F;
            this.lblL7500.Name = "lblL7500";
            this.lblL7500.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL7500.Text = "7.5m";
            this.lblL7500.Top = 0.95F;
            this.lblL7500.Width = 0.42F;
            // 
            // lblL8000
            // 
            this.lblL8000.Height = 0.2F;
            this.lblL8000.HyperLink = null;
            this.lblL8000.Left = 5.43F;
            this.lblL8000.Name = "lblL8000";
            this.lblL8000.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL8000.Text = "8.0m";
            this.lblL8000.Top = 0.95F;
            this.lblL8000.Width = 0.42F;
            // 
            // lblL8500
            // 
            this.lblL8500.Height = 0.2F;
            this.lblL8500.HyperLink = null;
            this.lblL8500.Left = 5.85F;
            this.lblL8500.Name = "lblL8500";
            this.lblL8500.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL8500.Text = "8.5m";
            this.lblL8500.Top = 0.95F;
            this.lblL8500.Width = 0.42F;
            // 
            // lblL9000
            // 
            this.lblL9000.Height = 0.2F;
            this.lblL9000.HyperLink = null;
            this.lblL9000.Left = 6.27F;
            this.lblL9000.Name = "lblL9000";
            this.lblL9000.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL9000.Text = "9.0m";
            this.lblL9000.Top = 0.95F;
            this.lblL9000.Width = 0.42F;
            // 
            // lblL9500
            // 
            this.lblL9500.Height = 0.2F;
            this.lblL9500.HyperLink = null;
            this.lblL9500.Left = 6.69F;
            this.lblL9500.Name = "lblL9500";
            this.lblL9500.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL9500.Text = "9.5m";
            this.lblL9500.Top = 0.95F;
            this.lblL9500.Width = 0.42F;
            // 
            // lblL10000
            // 
            this.lblL10000.Height = 0.2F;
            this.lblL10000.HyperLink = null;
            this.lblL10000.Left = 7.11F;
            this.lblL10000.Name = "lblL10000";
            this.lblL10000.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL10000.Text = "10.0m";
            this.lblL10000.Top = 0.95F;
            this.lblL10000.Width = 0.42F;
            // 
            // lblL10500
            // 
            this.lblL10500.Height = 0.2F;
            this.lblL10500.HyperLink = null;
            this.lblL10500.Left = 7.53F;
            this.lblL10500.Name = "lblL10500";
            this.lblL10500.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL10500.Text = "10.5m";
            this.lblL10500.Top = 0.95F;
            this.lblL10500.Width = 0.42F;
            // 
            // lblL11000
            // 
            this.lblL11000.Height = 0.2F;
            this.lblL11000.HyperLink = null;
            this.lblL11000.Left = 7.95F;
            this.lblL11000.Name = "lblL11000";
            this.lblL11000.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL11000.Text = "11.0m";
            this.lblL11000.Top = 0.95F;
            this.lblL11000.Width = 0.42F;
            // 
            // lblL11500
            // 
            this.lblL11500.Height = 0.2F;
            this.lblL11500.HyperLink = null;
            this.lblL11500.Left = 8.37F;
            this.lblL11500.Name = "lblL11500";
            this.lblL11500.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL11500.Text = "11.5m";
            this.lblL11500.Top = 0.95F;
            this.lblL11500.Width = 0.42F;
            // 
            // lblL12000
            // 
            this.lblL12000.Height = 0.2F;
            this.lblL12000.HyperLink = null;
            this.lblL12000.Left = 8.79F;
            this.lblL12000.Name = "lblL12000";
            this.lblL12000.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL12000.Text = "12.0m";
            this.lblL12000.Top = 0.95F;
            this.lblL12000.Width = 0.42F;
            // 
            // lblL12500
            // 
            this.lblL12500.Height = 0.2F;
            this.lblL12500.HyperLink = null;
            this.lblL12500.Left = 9.21F;
            this.lblL12500.Name = "lblL12500";
            this.lblL12500.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL12500.Text = "12.5m";
            this.lblL12500.Top = 0.95F;
            this.lblL12500.Width = 0.42F;
            // 
            // lblL13000
            // 
            this.lblL13000.Height = 0.2F;
            this.lblL13000.HyperLink = null;
            this.lblL13000.Left = 9.63F;
            this.lblL13000.Name = "lblL13000";
            this.lblL13000.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblL13000.Text = "13.0m";
            this.lblL13000.Top = 0.95F;
            this.lblL13000.Width = 0.42F;
            // 
            // lblTotalHeader
            // 
            this.lblTotalHeader.Height = 0.2F;
            this.lblTotalHeader.HyperLink = null;
            this.lblTotalHeader.Left = 10.05F;
            this.lblTotalHeader.Name = "lblTotalHeader";
            this.lblTotalHeader.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblTotalHeader.Text = "合計";
            this.lblTotalHeader.Top = 0.95F;
            this.lblTotalHeader.Width = 0.85F;
            // 
            // txtKei
            // 
            this.txtKei.CanGrow = false;
            this.txtKei.Height = 0.4F;
            this.txtKei.Left = 0.03F;
            this.txtKei.Name = "txtKei";
            this.txtKei.Style = "text-align: left; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtKei.Text = null;
            this.txtKei.Top = 0.0F;
            this.txtKei.Width = 1.07F;
            // 
            // lblHS
            // 
            this.lblHS.Height = 0.2F;
            this.lblHS.HyperLink = null;
            this.lblHS.Left = 1.1F;
            this.lblHS.Name = "lblHS";
            this.lblHS.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblHS.Text = "本数";
            this.lblHS.Top = 0.0F;
            this.lblHS.Width = 0.55F;
            // 
            // lblJR
            // 
            this.lblJR.Height = 0.2F;
            this.lblJR.HyperLink = null;
            this.lblJR.Left = 1.1F;
            this.lblJR.Name = "lblJR";
            this.lblJR.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblJR.Text = "重量";
            this.lblJR.Top = 0.2F;
            this.lblJR.Width = 0.55F;
            // 
            // txtHS3500
            // 
            this.txtHS3500.CanGrow = false;
            this.txtHS3500.Height = 0.2F;
            this.txtHS3500.Left = 1.65F;
            this.txtHS3500.Name = "txtHS3500";
            this.txtHS3500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS3500.Text = null;
            this.txtHS3500.Top = 0.0F;
            this.txtHS3500.Width = 0.39F;
            // 
            // txtJR3500
            // 
            this.txtJR3500.CanGrow = false;
            this.txtJR3500.Height = 0.2F;
            this.txtJR3500.Left = 1.65F;
            this.txtJR3500.Name = "txtJR3500";
            this.txtJR3500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR3500.Text = null;
            this.txtJR3500.Top = 0.2F;
            this.txtJR3500.Width = 0.39F;
            // 
            // txtHS4000
            // 
            this.txtHS4000.CanGrow = false;
            this.txtHS4000.Height = 0.2F;
            this.txtHS4000.Left = 2.07F;
            this.txtHS4000.Name = "txtHS4000";
            this.txtHS4000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS4000.Text = null;
            this.txtHS4000.Top = 0.0F;
            this.txtHS4000.Width = 0.39F;
            // 
            // txtJR4000
            // 
            this.txtJR4000.CanGrow = false;
            this.txtJR4000.Height = 0.2F;
            this.txtJR4000.Left = 2.07F;
            this.txtJR4000.Name = "txtJR4000";
            this.txtJR4000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR4000.Text = null;
            this.txtJR4000.Top = 0.2F;
            this.txtJR4000.Width = 0.39F;
            // 
            // txtHS4500
            // 
            this.txtHS4500.CanGrow = false;
            this.txtHS4500.Height = 0.2F;
            this.txtHS4500.Left = 2.49F;
            this.txtHS4500.Name = "txtHS4500";
            this.txtHS4500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS4500.Text = null;
            this.txtHS4500.Top = 0.0F;
            this.txtHS4500.Width = 0.39F;
            // 
            // txtJR4500
            // 
            this.txtJR4500.CanGrow = false;
            this.txtJR4500.Height = 0.2F;
            this.txtJR4500.Left = 2.49F;
            this.txtJR4500.Name = "txtJR4500";
            this.txtJR4500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR4500.Text = null;
            this.txtJR4500.Top = 0.2F;
            this.txtJR4500.Width = 0.39F;
            // 
            // txtHS5000
            // 
            this.txtHS5000.CanGrow = false;
            this.txtHS5000.Height = 0.2F;
            this.txtHS5000.Left = 2.91F;
            this.txtHS5000.Name = "txtHS5000";
            this.txtHS5000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS5000.Text = null;
            this.txtHS5000.Top = 0.0F;
            this.txtHS5000.Width = 0.39F;
            // 
            // txtJR5000
            // 
            this.txtJR5000.CanGrow = false;
            this.txtJR5000.Height = 0.2F;
            this.txtJR5000.Left = 2.91F;
            this.txtJR5000.Name = "txtJR5000";
            this.txtJR5000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR5000.Text = null;
            this.txtJR5000.Top = 0.2F;
            this.txtJR5000.Width = 0.39F;
            // 
            // txtHS5500
            // 
            this.txtHS5500.CanGrow = false;
            this.txtHS5500.Height = 0.2F;
            this.txtHS5500.Left = 3.33F;
            this.txtHS5500.Name = "txtHS5500";
            this.txtHS5500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS5500.Text = null;
            this.txtHS5500.Top = 0.0F;
            this.txtHS5500.Width = 0.39F;
            // 
            // txtJR5500
            // 
            this.txtJR5500.CanGrow = false;
            this.txtJR5500.Height = 0.2F;
            this.txtJR5500.Left = 3.33F;
            this.txtJR5500.Name = "txtJR5500";
            this.txtJR5500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR5500.Text = null;
            this.txtJR5500.Top = 0.2F;
            this.txtJR5500.Width = 0.39F;
            // 
            // txtHS6000
            // 
            this.txtHS6000.CanGrow = false;
            this.txtHS6000.Height = 0.2F;
            this.txtHS6000.Left = 3.75F;
            this.txtHS6000.Name = "txtHS6000";
            this.txtHS6000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS6000.Text = null;
            this.txtHS6000.Top = 0.0F;
            this.txtHS6000.Width = 0.39F;
            // 
            // txtJR6000
            // 
            this.txtJR6000.CanGrow = false;
            this.txtJR6000.Height = 0.2F;
            this.txtJR6000.Left = 3.75F;
            this.txtJR6000.Name = "txtJR6000";
            this.txtJR6000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR6000.Text = null;
            this.txtJR6000.Top = 0.2F;
            this.txtJR6000.Width = 0.39F;
            // 
            // txtHS6500
            // 
            this.txtHS6500.CanGrow = false;
            this.txtHS6500.Height = 0.2F;
            this.txtHS6500.Left = 4.17F;
            this.txtHS6500.Name = "txtHS6500";
            this.txtHS6500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS6500.Text = null;
            this.txtHS6500.Top = 0.0F;
            this.txtHS6500.Width = 0.39F;
            // 
            // txtJR6500
            // 
            this.txtJR6500.CanGrow = false;
            this.txtJR6500.Height = 0.2F;
            this.txtJR6500.Left = 4.17F;
            this.txtJR6500.Name = "txtJR6500";
            this.txtJR6500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR6500.Text = null;
            this.txtJR6500.Top = 0.2F;
            this.txtJR6500.Width = 0.39F;
            // 
            // txtHS7000
            // 
            this.txtHS7000.CanGrow = false;
            this.txtHS7000.Height = 0.2F;
            this.txtHS7000.Left = 4.59F;
            this.txtHS7000.Name = "txtHS7000";
            this.txtHS7000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS7000.Text = null;
            this.txtHS7000.Top = 0.0F;
            this.txtHS7000.Width = 0.39F;
            // 
            // txtJR7000
            // 
            this.txtJR7000.CanGrow = false;
            this.txtJR7000.Height = 0.2F;
            this.txtJR7000.Left = 4.59F;
            this.txtJR7000.Name = "txtJR7000";
            this.txtJR7000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR7000.Text = null;
            this.txtJR7000.Top = 0.2F;
            this.txtJR7000.Width = 0.39F;
            // 
            // txtHS7500
            // 
            this.txtHS7500.CanGrow = false;
            this.txtHS7500.Height = 0.2F;
            this.txtHS7500.Left = 5.01F;
            this.txtHS7500.Name = "txtHS7500";
            this.txtHS7500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS7500.Text = null;
            this.txtHS7500.Top = 0.0F;
            this.txtHS7500.Width = 0.39F;
            // 
            // txtJR7500
            // 
            this.txtJR7500.CanGrow = false;
            this.txtJR7500.Height = 0.2F;
            this.txtJR7500.Left = 5.01F;
            this.txtJR7500.Name = "txtJR7500";
            this.txtJR7500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR7500.Text = null;
            this.txtJR7500.Top = 0.2F;
            this.txtJR7500.Width = 0.39F;
            // 
            // txtHS8000
            // 
            this.txtHS8000.CanGrow = false;
            this.txtHS8000.Height = 0.2F;
            this.txtHS8000.Left = 5.43F;
            this.txtHS8000.Name = "txtHS8000";
            this.txtHS8000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS8000.Text = null;
            this.txtHS8000.Top = 0.0F;
            this.txtHS8000.Width = 0.39F;
            // 
            // txtJR8000
            // 
            this.txtJR8000.CanGrow = false;
            this.txtJR8000.Height = 0.2F;
            this.txtJR8000.Left = 5.43F;
            this.txtJR8000.Name = "txtJR8000";
            this.txtJR8000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR8000.Text = null;
            this.txtJR8000.Top = 0.2F;
            this.txtJR8000.Width = 0.39F;
            // 
            // txtHS8500
            // 
            this.txtHS8500.CanGrow = false;
            this.txtHS8500.Height = 0.2F;
            this.txtHS8500.Left = 5.85F;
            this.txtHS8500.Name = "txtHS8500";
            this.txtHS8500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS8500.Text = null;
            this.txtHS8500.Top = 0.0F;
            this.txtHS8500.Width = 0.39F;
            // 
            // txtJR8500
            // 
            this.txtJR8500.CanGrow = false;
            this.txtJR8500.Height = 0.2F;
            this.txtJR8500.Left = 5.85F;
            this.txtJR8500.Name = "txtJR8500";
            this.txtJR8500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR8500.Text = null;
            this.txtJR8500.Top = 0.2F;
            this.txtJR8500.Width = 0.39F;
            // 
            // txtHS9000
            // 
            this.txtHS9000.CanGrow = false;
            this.txtHS9000.Height = 0.2F;
            this.txtHS9000.Left = 6.27F;
            this.txtHS9000.Name = "txtHS9000";
            this.txtHS9000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS9000.Text = null;
            this.txtHS9000.Top = 0.0F;
            this.txtHS9000.Width = 0.39F;
            // 
            // txtJR9000
            // 
            this.txtJR9000.CanGrow = false;
            this.txtJR9000.Height = 0.2F;
            this.txtJR9000.Left = 6.27F;
            this.txtJR9000.Name = "txtJR9000";
            this.txtJR9000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR9000.Text = null;
            this.txtJR9000.Top = 0.2F;
            this.txtJR9000.Width = 0.39F;
            // 
            // txtHS9500
            // 
            this.txtHS9500.CanGrow = false;
            this.txtHS9500.Height = 0.2F;
            this.txtHS9500.Left = 6.69F;
            this.txtHS9500.Name = "txtHS9500";
            this.txtHS9500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS9500.Text = null;
            this.txtHS9500.Top = 0.0F;
            this.txtHS9500.Width = 0.39F;
            // 
            // txtJR9500
            // 
            this.txtJR9500.CanGrow = false;
            this.txtJR9500.Height = 0.2F;
            this.txtJR9500.Left = 6.69F;
            this.txtJR9500.Name = "txtJR9500";
            this.txtJR9500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR9500.Text = null;
            this.txtJR9500.Top = 0.2F;
            this.txtJR9500.Width = 0.39F;
            // 
            // txtHS10000
            // 
            this.txtHS10000.CanGrow = false;
            this.txtHS10000.Height = 0.2F;
            this.txtHS10000.Left = 7.11F;
            this.txtHS10000.Name = "txtHS10000";
            this.txtHS10000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS10000.Text = null;
            this.txtHS10000.Top = 0.0F;
            this.txtHS10000.Width = 0.39F;
            // 
            // txtJR10000
            // 
            this.txtJR10000.CanGrow = false;
            this.txtJR10000.Height = 0.2F;
            this.txtJR10000.Left = 7.11F;
            this.txtJR10000.Name = "txtJR10000";
            this.txtJR10000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR10000.Text = null;
            this.txtJR10000.Top = 0.2F;
            this.txtJR10000.Width = 0.39F;
            // 
            // txtHS10500
            // 
            this.txtHS10500.CanGrow = false;
            this.txtHS10500.Height = 0.2F;
            this.txtHS10500.Left = 7.53F;
            this.txtHS10500.Name = "txtHS10500";
            this.txtHS10500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS10500.Text = null;
            this.txtHS10500.Top = 0.0F;
            this.txtHS10500.Width = 0.39F;
            // 
            // txtJR10500
            // 
            this.txtJR10500.CanGrow = false;
            this.txtJR10500.Height = 0.2F;
            this.txtJR10500.Left = 7.53F;
            this.txtJR10500.Name = "txtJR10500";
            this.txtJR10500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR10500.Text = null;
            this.txtJR10500.Top = 0.2F;
            this.txtJR10500.Width = 0.39F;
            // 
            // txtHS11000
            // 
            this.txtHS11000.CanGrow = false;
            this.txtHS11000.Height = 0.2F;
            this.txtHS11000.Left = 7.95F;
            this.txtHS11000.Name = "txtHS11000";
            this.txtHS11000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS11000.Text = null;
            this.txtHS11000.Top = 0.0F;
            this.txtHS11000.Width = 0.39F;
            // 
            // txtJR11000
            // 
            this.txtJR11000.CanGrow = false;
            this.txtJR11000.Height = 0.2F;
            this.txtJR11000.Left = 7.95F;
            this.txtJR11000.Name = "txtJR11000";
            this.txtJR11000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR11000.Text = null;
            this.txtJR11000.Top = 0.2F;
            this.txtJR11000.Width = 0.39F;
            // 
            // txtHS11500
            // 
            this.txtHS11500.CanGrow = false;
            this.txtHS11500.Height = 0.2F;
            this.txtHS11500.Left = 8.37F;
            this.txtHS11500.Name = "txtHS11500";
            this.txtHS11500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS11500.Text = null;
            this.txtHS11500.Top = 0.0F;
            this.txtHS11500.Width = 0.39F;
            // 
            // txtJR11500
            // 
            this.txtJR11500.CanGrow = false;
            this.txtJR11500.Height = 0.2F;
            this.txtJR11500.Left = 8.37F;
            this.txtJR11500.Name = "txtJR11500";
            this.txtJR11500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR11500.Text = null;
            this.txtJR11500.Top = 0.2F;
            this.txtJR11500.Width = 0.39F;
            // 
            // txtHS12000
            // 
            this.txtHS12000.CanGrow = false;
            this.txtHS12000.Height = 0.2F;
            this.txtHS12000.Left = 8.79F;
            this.txtHS12000.Name = "txtHS12000";
            this.txtHS12000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS12000.Text = null;
            this.txtHS12000.Top = 0.0F;
            this.txtHS12000.Width = 0.39F;
            // 
            // txtJR12000
            // 
            this.txtJR12000.CanGrow = false;
            this.txtJR12000.Height = 0.2F;
            this.txtJR12000.Left = 8.79F;
            this.txtJR12000.Name = "txtJR12000";
            this.txtJR12000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR12000.Text = null;
            this.txtJR12000.Top = 0.2F;
            this.txtJR12000.Width = 0.39F;
            // 
            // txtHS12500
            // 
            this.txtHS12500.CanGrow = false;
            this.txtHS12500.Height = 0.2F;
            this.txtHS12500.Left = 9.21F;
            this.txtHS12500.Name = "txtHS12500";
            this.txtHS12500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS12500.Text = null;
            this.txtHS12500.Top = 0.0F;
            this.txtHS12500.Width = 0.39F;
            // 
            // txtJR12500
            // 
            this.txtJR12500.CanGrow = false;
            this.txtJR12500.Height = 0.2F;
            this.txtJR12500.Left = 9.21F;
            this.txtJR12500.Name = "txtJR12500";
            this.txtJR12500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR12500.Text = null;
            this.txtJR12500.Top = 0.2F;
            this.txtJR12500.Width = 0.39F;
            // 
            // txtHS13000
            // 
            this.txtHS13000.CanGrow = false;
            this.txtHS13000.Height = 0.2F;
            this.txtHS13000.Left = 9.63F;
            this.txtHS13000.Name = "txtHS13000";
            this.txtHS13000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHS13000.Text = null;
            this.txtHS13000.Top = 0.0F;
            this.txtHS13000.Width = 0.39F;
            // 
            // txtJR13000
            // 
            this.txtJR13000.CanGrow = false;
            this.txtJR13000.Height = 0.2F;
            this.txtJR13000.Left = 9.63F;
            this.txtJR13000.Name = "txtJR13000";
            this.txtJR13000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJR13000.Text = null;
            this.txtJR13000.Top = 0.2F;
            this.txtJR13000.Width = 0.39F;
            // 
            // txtHSTotal
            // 
            this.txtHSTotal.CanGrow = false;
            this.txtHSTotal.Height = 0.2F;
            this.txtHSTotal.Left = 10.05F;
            this.txtHSTotal.Name = "txtHSTotal";
            this.txtHSTotal.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtHSTotal.Text = null;
            this.txtHSTotal.Top = 0.0F;
            this.txtHSTotal.Width = 0.82F;
            // 
            // txtJRTotal
            // 
            this.txtJRTotal.CanGrow = false;
            this.txtJRTotal.Height = 0.2F;
            this.txtJRTotal.Left = 10.05F;
            this.txtJRTotal.Name = "txtJRTotal";
            this.txtJRTotal.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtJRTotal.Text = null;
            this.txtJRTotal.Top = 0.2F;
            this.txtJRTotal.Width = 0.82F;
            // 
            // lblTotal
            // 
            this.lblTotal.Height = 0.4F;
            this.lblTotal.HyperLink = null;
            this.lblTotal.Left = 0.0F;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblTotal.Text = "合計";
            this.lblTotal.Top = 0.0F;
            this.lblTotal.Width = 1.1F;
            // 
            // lblTotalHS
            // 
            this.lblTotalHS.Height = 0.2F;
            this.lblTotalHS.HyperLink = null;
            this.lblTotalHS.Left = 1.1F;
            this.lblTotalHS.Name = "lblTotalHS";
            this.lblTotalHS.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblTotalHS.Text = "本数";
            this.lblTotalHS.Top = 0.0F;
            this.lblTotalHS.Width = 0.55F;
            // 
            // lblTotalJR
            // 
            this.lblTotalJR.Height = 0.2F;
            this.lblTotalJR.HyperLink = null;
            this.lblTotalJR.Left = 1.1F;
            this.lblTotalJR.Name = "lblTotalJR";
            this.lblTotalJR.Style = "text-align: center; font-size: 8pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblTotalJR.Text = "重量";
            this.lblTotalJR.Top = 0.2F;
            this.lblTotalJR.Width = 0.55F;
            // 
            // txtTotalHS3500
            // 
            this.txtTotalHS3500.CanGrow = false;
            this.txtTotalHS3500.Height = 0.2F;
            this.txtTotalHS3500.Left = 1.65F;
            this.txtTotalHS3500.Name = "txtTotalHS3500";
            this.txtTotalHS3500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS3500.Text = null;
            this.txtTotalHS3500.Top = 0.0F;
            this.txtTotalHS3500.Width = 0.39F;
            // 
            // txtTotalJR3500
            // 
            this.txtTotalJR3500.CanGrow = false;
            this.txtTotalJR3500.Height = 0.2F;
            this.txtTotalJR3500.Left = 1.65F;
            this.txtTotalJR3500.Name = "txtTotalJR3500";
            this.txtTotalJR3500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR3500.Text = null;
            this.txtTotalJR3500.Top = 0.2F;
            this.txtTotalJR3500.Width = 0.39F;
            // 
            // txtTotalHS4000
            // 
            this.txtTotalHS4000.CanGrow = false;
            this.txtTotalHS4000.Height = 0.2F;
            this.txtTotalHS4000.Left = 2.07F;
            this.txtTotalHS4000.Name = "txtTotalHS4000";
            this.txtTotalHS4000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS4000.Text = null;
            this.txtTotalHS4000.Top = 0.0F;
            this.txtTotalHS4000.Width = 0.39F;
            // 
            // txtTotalJR4000
            // 
            this.txtTotalJR4000.CanGrow = false;
            this.txtTotalJR4000.Height = 0.2F;
            this.txtTotalJR4000.Left = 2.07F;
            this.txtTotalJR4000.Name = "txtTotalJR4000";
            this.txtTotalJR4000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR4000.Text = null;
            this.txtTotalJR4000.Top = 0.2F;
            this.txtTotalJR4000.Width = 0.39F;
            // 
            // txtTotalHS4500
            // 
            this.txtTotalHS4500.CanGrow = false;
            this.txtTotalHS4500.Height = 0.2F;
            this.txtTotalHS4500.Left = 2.49F;
            this.txtTotalHS4500.Name = "txtTotalHS4500";
            this.txtTotalHS4500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS4500.Text = null;
            this.txtTotalHS4500.Top = 0.0F;
            this.txtTotalHS4500.Width = 0.39F;
            // 
            // txtTotalJR4500
            // 
            this.txtTotalJR4500.CanGrow = false;
            this.txtTotalJR4500.Height = 0.2F;
            this.txtTotalJR4500.Left = 2.49F;
            this.txtTotalJR4500.Name = "txtTotalJR4500";
            this.txtTotalJR4500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR4500.Text = null;
            this.txtTotalJR4500.Top = 0.2F;
            this.txtTotalJR4500.Width = 0.39F;
            // 
            // txtTotalHS5000
            // 
            this.txtTotalHS5000.CanGrow = false;
            this.txtTotalHS5000.Height = 0.2F;
            this.txtTotalHS5000.Left = 2.91F;
            this.txtTotalHS5000.Name = "txtTotalHS5000";
            this.txtTotalHS5000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS5000.Text = null;
            this.txtTotalHS5000.Top = 0.0F;
            this.txtTotalHS5000.Width = 0.39F;
            // 
            // txtTotalJR5000
            // 
            this.txtTotalJR5000.CanGrow = false;
            this.txtTotalJR5000.Height = 0.2F;
            this.txtTotalJR5000.Left = 2.91F;
            this.txtTotalJR5000.Name = "txtTotalJR5000";
            this.txtTotalJR5000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR5000.Text = null;
            this.txtTotalJR5000.Top = 0.2F;
            this.txtTotalJR5000.Width = 0.39F;
            // 
            // txtTotalHS5500
            // 
            this.txtTotalHS5500.CanGrow = false;
            this.txtTotalHS5500.Height = 0.2F;
            this.txtTotalHS5500.Left = 3.33F;
            this.txtTotalHS5500.Name = "txtTotalHS5500";
            this.txtTotalHS5500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS5500.Text = null;
            this.txtTotalHS5500.Top = 0.0F;
            this.txtTotalHS5500.Width = 0.39F;
            // 
            // txtTotalJR5500
            // 
            this.txtTotalJR5500.CanGrow = false;
            this.txtTotalJR5500.Height = 0.2F;
            this.txtTotalJR5500.Left = 3.33F;
            this.txtTotalJR5500.Name = "txtTotalJR5500";
            this.txtTotalJR5500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR5500.Text = null;
            this.txtTotalJR5500.Top = 0.2F;
            this.txtTotalJR5500.Width = 0.39F;
            // 
            // txtTotalHS6000
            // 
            this.txtTotalHS6000.CanGrow = false;
            this.txtTotalHS6000.Height = 0.2F;
            this.txtTotalHS6000.Left = 3.75F;
            this.txtTotalHS6000.Name = "txtTotalHS6000";
            this.txtTotalHS6000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS6000.Text = null;
            this.txtTotalHS6000.Top = 0.0F;
            this.txtTotalHS6000.Width = 0.39F;
            // 
            // txtTotalJR6000
            // 
            this.txtTotalJR6000.CanGrow = false;
            this.txtTotalJR6000.Height = 0.2F;
            this.txtTotalJR6000.Left = 3.75F;
            this.txtTotalJR6000.Name = "txtTotalJR6000";
            this.txtTotalJR6000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR6000.Text = null;
            this.txtTotalJR6000.Top = 0.2F;
            this.txtTotalJR6000.Width = 0.39F;
            // 
            // txtTotalHS6500
            // 
            this.txtTotalHS6500.CanGrow = false;
            this.txtTotalHS6500.Height = 0.2F;
            this.txtTotalHS6500.Left = 4.17F;
            this.txtTotalHS6500.Name = "txtTotalHS6500";
            this.txtTotalHS6500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS6500.Text = null;
            this.txtTotalHS6500.Top = 0.0F;
            this.txtTotalHS6500.Width = 0.39F;
            // 
            // txtTotalJR6500
            // 
            this.txtTotalJR6500.CanGrow = false;
            this.txtTotalJR6500.Height = 0.2F;
            this.txtTotalJR6500.Left = 4.17F;
            this.txtTotalJR6500.Name = "txtTotalJR6500";
            this.txtTotalJR6500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR6500.Text = null;
            this.txtTotalJR6500.Top = 0.2F;
            this.txtTotalJR6500.Width = 0.39F;
            // 
            // txtTotalHS7000
            // 
            this.txtTotalHS7000.CanGrow = false;
            this.txtTotalHS7000.Height = 0.2F;
            this.txtTotalHS7000.Left = 4.59F;
            this.txtTotalHS7000.Name = "txtTotalHS7000";
            this.txtTotalHS7000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS7000.Text = null;
            this.txtTotalHS7000.Top = 0.0F;
            this.txtTotalHS7000.Width = 0.39F;
            // 
            // txtTotalJR7000
            // 
            this.txtTotalJR7000.CanGrow = false;
            this.txtTotalJR7000.Height = 0.2F;
            this.txtTotalJR7000.Left = 4.59F;
            this.txtTotalJR7000.Name = "txtTotalJR7000";
            this.txtTotalJR7000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR7000.Text = null;
            this.txtTotalJR7000.Top = 0.2F;
            this.txtTotalJR7000.Width = 0.39F;
            // 
            // txtTotalHS7500
            // 
            this.txtTotalHS7500.CanGrow = false;
            this.txtTotalHS7500.Height = 0.2F;
            this.txtTotalHS7500.Left = 5.01F;
            this.txtTotalHS7500.Name = "txtTotalHS7500";
            this.txtTotalHS7500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS7500.Text = null;
            this.txtTotalHS7500.Top = 0.0F;
            this.txtTotalHS7500.Width = 0.39F;
            // 
            // txtTotalJR7500
            // 
            this.txtTotalJR7500.CanGrow = false;
            this.txtTotalJR7500.Height = 0.2F;
            this.txtTotalJR7500.Left = 5.01F;
            this.txtTotalJR7500.Name = "txtTotalJR7500";
            this.txtTotalJR7500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR7500.Text = null;
            this.txtTotalJR7500.Top = 0.2F;
            this.txtTotalJR7500.Width = 0.39F;
            // 
            // txtTotalHS8000
            // 
            this.txtTotalHS8000.CanGrow = false;
            this.txtTotalHS8000.Height = 0.2F;
            this.txtTotalHS8000.Left = 5.43F;
            this.txtTotalHS8000.Name = "txtTotalHS8000";
            this.txtTotalHS8000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS8000.Text = null;
            this.txtTotalHS8000.Top = 0.0F;
            this.txtTotalHS8000.Width = 0.39F;
            // 
            // txtTotalJR8000
            // 
            this.txtTotalJR8000.CanGrow = false;
            this.txtTotalJR8000.Height = 0.2F;
            this.txtTotalJR8000.Left = 5.43F;
            this.txtTotalJR8000.Name = "txtTotalJR8000";
            this.txtTotalJR8000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR8000.Text = null;
            this.txtTotalJR8000.Top = 0.2F;
            this.txtTotalJR8000.Width = 0.39F;
            // 
            // txtTotalHS8500
            // 
            this.txtTotalHS8500.CanGrow = false;
            this.txtTotalHS8500.Height = 0.2F;
            this.txtTotalHS8500.Left = 5.85F;
            this.txtTotalHS8500.Name = "txtTotalHS8500";
            this.txtTotalHS8500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS8500.Text = null;
            this.txtTotalHS8500.Top = 0.0F;
            this.txtTotalHS8500.Width = 0.39F;
            // 
            // txtTotalJR8500
            // 
            this.txtTotalJR8500.CanGrow = false;
            this.txtTotalJR8500.Height = 0.2F;
            this.txtTotalJR8500.Left = 5.85F;
            this.txtTotalJR8500.Name = "txtTotalJR8500";
            this.txtTotalJR8500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR8500.Text = null;
            this.txtTotalJR8500.Top = 0.2F;
            this.txtTotalJR8500.Width = 0.39F;
            // 
            // txtTotalHS9000
            // 
            this.txtTotalHS9000.CanGrow = false;
            this.txtTotalHS9000.Height = 0.2F;
            this.txtTotalHS9000.Left = 6.27F;
            this.txtTotalHS9000.Name = "txtTotalHS9000";
            this.txtTotalHS9000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS9000.Text = null;
            this.txtTotalHS9000.Top = 0.0F;
            this.txtTotalHS9000.Width = 0.39F;
            // 
            // txtTotalJR9000
            // 
            this.txtTotalJR9000.CanGrow = false;
            this.txtTotalJR9000.Height = 0.2F;
            this.txtTotalJR9000.Left = 6.27F;
            this.txtTotalJR9000.Name = "txtTotalJR9000";
            this.txtTotalJR9000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR9000.Text = null;
            this.txtTotalJR9000.Top = 0.2F;
            this.txtTotalJR9000.Width = 0.39F;
            // 
            // txtTotalHS9500
            // 
            this.txtTotalHS9500.CanGrow = false;
            this.txtTotalHS9500.Height = 0.2F;
            this.txtTotalHS9500.Left = 6.69F;
            this.txtTotalHS9500.Name = "txtTotalHS9500";
            this.txtTotalHS9500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS9500.Text = null;
            this.txtTotalHS9500.Top = 0.0F;
            this.txtTotalHS9500.Width = 0.39F;
            // 
            // txtTotalJR9500
            // 
            this.txtTotalJR9500.CanGrow = false;
            this.txtTotalJR9500.Height = 0.2F;
            this.txtTotalJR9500.Left = 6.69F;
            this.txtTotalJR9500.Name = "txtTotalJR9500";
            this.txtTotalJR9500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR9500.Text = null;
            this.txtTotalJR9500.Top = 0.2F;
            this.txtTotalJR9500.Width = 0.39F;
            // 
            // txtTotalHS10000
            // 
            this.txtTotalHS10000.CanGrow = false;
            this.txtTotalHS10000.Height = 0.2F;
            this.txtTotalHS10000.Left = 7.11F;
            this.txtTotalHS10000.Name = "txtTotalHS10000";
            this.txtTotalHS10000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS10000.Text = null;
            this.txtTotalHS10000.Top = 0.0F;
            this.txtTotalHS10000.Width = 0.39F;
            // 
            // txtTotalJR10000
            // 
            this.txtTotalJR10000.CanGrow = false;
            this.txtTotalJR10000.Height = 0.2F;
            this.txtTotalJR10000.Left = 7.11F;
            this.txtTotalJR10000.Name = "txtTotalJR10000";
            this.txtTotalJR10000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR10000.Text = null;
            this.txtTotalJR10000.Top = 0.2F;
            this.txtTotalJR10000.Width = 0.39F;
            // 
            // txtTotalHS10500
            // 
            this.txtTotalHS10500.CanGrow = false;
            this.txtTotalHS10500.Height = 0.2F;
            this.txtTotalHS10500.Left = 7.53F;
            this.txtTotalHS10500.Name = "txtTotalHS10500";
            this.txtTotalHS10500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS10500.Text = null;
            this.txtTotalHS10500.Top = 0.0F;
            this.txtTotalHS10500.Width = 0.39F;
            // 
            // txtTotalJR10500
            // 
            this.txtTotalJR10500.CanGrow = false;
            this.txtTotalJR10500.Height = 0.2F;
            this.txtTotalJR10500.Left = 7.53F;
            this.txtTotalJR10500.Name = "txtTotalJR10500";
            this.txtTotalJR10500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR10500.Text = null;
            this.txtTotalJR10500.Top = 0.2F;
            this.txtTotalJR10500.Width = 0.39F;
            // 
            // txtTotalHS11000
            // 
            this.txtTotalHS11000.CanGrow = false;
            this.txtTotalHS11000.Height = 0.2F;
            this.txtTotalHS11000.Left = 7.95F;
            this.txtTotalHS11000.Name = "txtTotalHS11000";
            this.txtTotalHS11000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS11000.Text = null;
            this.txtTotalHS11000.Top = 0.0F;
            this.txtTotalHS11000.Width = 0.39F;
            // 
            // txtTotalJR11000
            // 
            this.txtTotalJR11000.CanGrow = false;
            this.txtTotalJR11000.Height = 0.2F;
            this.txtTotalJR11000.Left = 7.95F;
            this.txtTotalJR11000.Name = "txtTotalJR11000";
            this.txtTotalJR11000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR11000.Text = null;
            this.txtTotalJR11000.Top = 0.2F;
            this.txtTotalJR11000.Width = 0.39F;
            // 
            // txtTotalHS11500
            // 
            this.txtTotalHS11500.CanGrow = false;
            this.txtTotalHS11500.Height = 0.2F;
            this.txtTotalHS11500.Left = 8.37F;
            this.txtTotalHS11500.Name = "txtTotalHS11500";
            this.txtTotalHS11500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS11500.Text = null;
            this.txtTotalHS11500.Top = 0.0F;
            this.txtTotalHS11500.Width = 0.39F;
            // 
            // txtTotalJR11500
            // 
            this.txtTotalJR11500.CanGrow = false;
            this.txtTotalJR11500.Height = 0.2F;
            this.txtTotalJR11500.Left = 8.37F;
            this.txtTotalJR11500.Name = "txtTotalJR11500";
            this.txtTotalJR11500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR11500.Text = null;
            this.txtTotalJR11500.Top = 0.2F;
            this.txtTotalJR11500.Width = 0.39F;
            // 
            // txtTotalHS12000
            // 
            this.txtTotalHS12000.CanGrow = false;
            this.txtTotalHS12000.Height = 0.2F;
            this.txtTotalHS12000.Left = 8.79F;
            this.txtTotalHS12000.Name = "txtTotalHS12000";
            this.txtTotalHS12000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS12000.Text = null;
            this.txtTotalHS12000.Top = 0.0F;
            this.txtTotalHS12000.Width = 0.39F;
            // 
            // txtTotalJR12000
            // 
            this.txtTotalJR12000.CanGrow = false;
            this.txtTotalJR12000.Height = 0.2F;
            this.txtTotalJR12000.Left = 8.79F;
            this.txtTotalJR12000.Name = "txtTotalJR12000";
            this.txtTotalJR12000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR12000.Text = null;
            this.txtTotalJR12000.Top = 0.2F;
            this.txtTotalJR12000.Width = 0.39F;
            // 
            // txtTotalHS12500
            // 
            this.txtTotalHS12500.CanGrow = false;
            this.txtTotalHS12500.Height = 0.2F;
            this.txtTotalHS12500.Left = 9.21F;
            this.txtTotalHS12500.Name = "txtTotalHS12500";
            this.txtTotalHS12500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS12500.Text = null;
            this.txtTotalHS12500.Top = 0.0F;
            this.txtTotalHS12500.Width = 0.39F;
            // 
            // txtTotalJR12500
            // 
            this.txtTotalJR12500.CanGrow = false;
            this.txtTotalJR12500.Height = 0.2F;
            this.txtTotalJR12500.Left = 9.21F;
            this.txtTotalJR12500.Name = "txtTotalJR12500";
            this.txtTotalJR12500.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR12500.Text = null;
            this.txtTotalJR12500.Top = 0.2F;
            this.txtTotalJR12500.Width = 0.39F;
            // 
            // txtTotalHS13000
            // 
            this.txtTotalHS13000.CanGrow = false;
            this.txtTotalHS13000.Height = 0.2F;
            this.txtTotalHS13000.Left = 9.63F;
            this.txtTotalHS13000.Name = "txtTotalHS13000";
            this.txtTotalHS13000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS13000.Text = null;
            this.txtTotalHS13000.Top = 0.0F;
            this.txtTotalHS13000.Width = 0.39F;
            // 
            // txtTotalJR13000
            // 
            this.txtTotalJR13000.CanGrow = false;
            this.txtTotalJR13000.Height = 0.2F;
            this.txtTotalJR13000.Left = 9.63F;
            this.txtTotalJR13000.Name = "txtTotalJR13000";
            this.txtTotalJR13000.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR13000.Text = null;
            this.txtTotalJR13000.Top = 0.2F;
            this.txtTotalJR13000.Width = 0.39F;
            // 
            // txtTotalHS
            // 
            this.txtTotalHS.CanGrow = false;
            this.txtTotalHS.Height = 0.2F;
            this.txtTotalHS.Left = 10.05F;
            this.txtTotalHS.Name = "txtTotalHS";
            this.txtTotalHS.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalHS.Text = null;
            this.txtTotalHS.Top = 0.0F;
            this.txtTotalHS.Width = 0.82F;
            // 
            // txtTotalJR
            // 
            this.txtTotalJR.CanGrow = false;
            this.txtTotalJR.Height = 0.2F;
            this.txtTotalJR.Left = 10.05F;
            this.txtTotalJR.Name = "txtTotalJR";
            this.txtTotalJR.Style = "text-align: right; font-size: 7pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtTotalJR.Text = null;
            this.txtTotalJR.Top = 0.2F;
            this.txtTotalJR.Width = 0.82F;
            // 
            // lblAmount
            // 
            this.lblAmount.Height = 0.22F;
            this.lblAmount.HyperLink = null;
            this.lblAmount.Left = 7.65F;
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Style = "text-align: center; font-size: 10pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblAmount.Text = "総重量(kg)";
            this.lblAmount.Top = 0.55F;
            this.lblAmount.Width = 1.4F;
            // 
            // txtAmount
            // 
            this.txtAmount.CanGrow = false;
            this.txtAmount.Height = 0.22F;
            this.txtAmount.Left = 9.05F;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Style = "text-align: right; font-size: 10pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtAmount.Text = null;
            this.txtAmount.Top = 0.55F;
            this.txtAmount.Width = 1.8F;
            // 
            // lblZituAmount
            // 
            this.lblZituAmount.Height = 0.22F;
            this.lblZituAmount.HyperLink = null;
            this.lblZituAmount.Left = 7.65F;
            this.lblZituAmount.Name = "lblZituAmount";
            this.lblZituAmount.Style = "text-align: center; font-size: 10pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.lblZituAmount.Text = "実重量(kg)";
            this.lblZituAmount.Top = 0.77F;
            this.lblZituAmount.Width = 1.4F;
            // 
            // txtZituAmount
            // 
            this.txtZituAmount.CanGrow = false;
            this.txtZituAmount.Height = 0.22F;
            this.txtZituAmount.Left = 9.05F;
            this.txtZituAmount.Name = "txtZituAmount";
            this.txtZituAmount.Style = "text-align: right; font-size: 10pt; vertical-align: middle; font-family: ＭＳ 明朝; ";
            this.txtZituAmount.Text = null;
            this.txtZituAmount.Top = 0.77F;
            this.txtZituAmount.Width = 1.8F;
            // 
            // lineHeadTop
            // 
            this.lineHeadTop.Height = 0.0F;
            this.lineHeadTop.Left = 0.0F;
            this.lineHeadTop.LineWeight = 1.0F;
            this.lineHeadTop.Name = "lineHeadTop";
            this.lineHeadTop.Top = 0.95F;
            this.lineHeadTop.Width = 10.9F;
            this.lineHeadTop.X1 = 0.0F;
            this.lineHeadTop.X2 = 10.9F;
            this.lineHeadTop.Y1 = 0.95F;
            this.lineHeadTop.Y2 = 0.95F;
            // 
            // lineHeadBottom
            // 
            this.lineHeadBottom.Height = 0.0F;
            this.lineHeadBottom.Left = 0.0F;
            this.lineHeadBottom.LineWeight = 1.0F;
            this.lineHeadBottom.Name = "lineHeadBottom";
            this.lineHeadBottom.Top = 1.15F;
            this.lineHeadBottom.Width = 10.9F;
            this.lineHeadBottom.X1 = 0.0F;
            this.lineHeadBottom.X2 = 10.9F;
            this.lineHeadBottom.Y1 = 1.15F;
            this.lineHeadBottom.Y2 = 1.15F;
            // 
            // lineHeadV0
            // 
            this.lineHeadV0.Height = 0.2F;
            this.lineHeadV0.Left = 0.0F;
            this.lineHeadV0.LineWeight = 1.0F;
            this.lineHeadV0.Name = "lineHeadV0";
            this.lineHeadV0.Top = 0.95F;
            this.lineHeadV0.Width = 0.0F;
            this.lineHeadV0.X1 = 0.0F;
            this.lineHeadV0.X2 = 0.0F;
            this.lineHeadV0.Y1 = 0.95F;
            this.lineHeadV0.Y2 = 1.15F;
            // 
            // lineHeadV2
            // 
            this.lineHeadV2.Height = 0.2F;
            this.lineHeadV2.Left = 1.65F;
            this.lineHeadV2.LineWeight = 1.0F;
            this.lineHeadV2.Name = "lineHeadV2";
            this.lineHeadV2.Top = 0.95F;
            this.lineHeadV2.Width = 0.0F;
            this.lineHeadV2.X1 = 1.65F;
            this.lineHeadV2.X2 = 1.65F;
            this.lineHeadV2.Y1 = 0.95F;
            this.lineHeadV2.Y2 = 1.15F;
            // 
            // lineHeadV3
            // 
            this.lineHeadV3.Height = 0.2F;
            this.lineHeadV3.Left = 2.07F;
            this.lineHeadV3.LineWeight = 1.0F;
            this.lineHeadV3.Name = "lineHeadV3";
            this.lineHeadV3.Top = 0.95F;
            this.lineHeadV3.Width = 0.0F;
            this.lineHeadV3.X1 = 2.07F;
            this.lineHeadV3.X2 = 2.07F;
            this.lineHeadV3.Y1 = 0.95F;
            this.lineHeadV3.Y2 = 1.15F;
            // 
            // lineHeadV4
            // 
            this.lineHeadV4.Height = 0.2F;
            this.lineHeadV4.Left = 2.49F;
            this.lineHeadV4.LineWeight = 1.0F;
            this.lineHeadV4.Name = "lineHeadV4";
            this.lineHeadV4.Top = 0.95F;
            this.lineHeadV4.Width = 0.0F;
            this.lineHeadV4.X1 = 2.49F;
            this.lineHeadV4.X2 = 2.49F;
            this.lineHeadV4.Y1 = 0.95F;
            this.lineHeadV4.Y2 = 1.15F;
            // 
            // lineHeadV5
            // 
            this.lineHeadV5.Height = 0.2F;
            this.lineHeadV5.Left = 2.91F;
            this.lineHeadV5.LineWeight = 1.0F;
            this.lineHeadV5.Name = "lineHeadV5";
            this.lineHeadV5.Top = 0.95F;
            this.lineHeadV5.Width = 0.0F;
            this.lineHeadV5.X1 = 2.91F;
            this.lineHeadV5.X2 = 2.91F;
            this.lineHeadV5.Y1 = 0.95F;
            this.lineHeadV5.Y2 = 1.15F;
            // 
            // lineHeadV6
            // 
            this.lineHeadV6.Height = 0.2F;
            this.lineHeadV6.Left = 3.33F;
            this.lineHeadV6.LineWeight = 1.0F;
            this.lineHeadV6.Name = "lineHeadV6";
            this.lineHeadV6.Top = 0.95F;
            this.lineHeadV6.Width = 0.0F;
            this.lineHeadV6.X1 = 3.33F;
            this.lineHeadV6.X2 = 3.33F;
            this.lineHeadV6.Y1 = 0.95F;
            this.lineHeadV6.Y2 = 1.15F;
            // 
            // lineHeadV7
            // 
            this.lineHeadV7.Height = 0.2F;
            this.lineHeadV7.Left = 3.75F;
            this.lineHeadV7.LineWeight = 1.0F;
            this.lineHeadV7.Name = "lineHeadV7";
            this.lineHeadV7.Top = 0.95F;
            this.lineHeadV7.Width = 0.0F;
            this.lineHeadV7.X1 = 3.75F;
            this.lineHeadV7.X2 = 3.75F;
            this.lineHeadV7.Y1 = 0.95F;
            this.lineHeadV7.Y2 = 1.15F;
            // 
            // lineHeadV8
            // 
            this.lineHeadV8.Height = 0.2F;
            this.lineHeadV8.Left = 4.17F;
            this.lineHeadV8.LineWeight = 1.0F;
            this.lineHeadV8.Name = "lineHeadV8";
            this.lineHeadV8.Top = 0.95F;
            this.lineHeadV8.Width = 0.0F;
            this.lineHeadV8.X1 = 4.17F;
            this.lineHeadV8.X2 = 4.17F;
            this.lineHeadV8.Y1 = 0.95F;
            this.lineHeadV8.Y2 = 1.15F;
            // 
            // lineHeadV9
            // 
            this.lineHeadV9.Height = 0.2F;
            this.lineHeadV9.Left = 4.59F;
            this.lineHeadV9.LineWeight = 1.0F;
            this.lineHeadV9.Name = "lineHeadV9";
            this.lineHeadV9.Top = 0.95F;
            this.lineHeadV9.Width = 0.0F;
            this.lineHeadV9.X1 = 4.59F;
            this.lineHeadV9.X2 = 4.59F;
            this.lineHeadV9.Y1 = 0.95F;
            this.lineHeadV9.Y2 = 1.15F;
            // 
            // lineHeadV10
            // 
            this.lineHeadV10.Height = 0.2F;
            this.lineHeadV10.Left = 5.01F;
            this.lineHeadV10.LineWeight = 1.0F;
            this.lineHeadV10.Name = "lineHeadV10";
            this.lineHeadV10.Top = 0.95F;
            this.lineHeadV10.Width = 0.0F;
            this.lineHeadV10.X1 = 5.01F;
            this.lineHeadV10.X2 = 5.01F;
            this.lineHeadV10.Y1 = 0.95F;
            this.lineHeadV10.Y2 = 1.15F;
            // 
            // lineHeadV11
            // 
            this.lineHeadV11.Height = 0.2F;
            this.lineHeadV11.Left = 5.43F;
            this.lineHeadV11.LineWeight = 1.0F;
            this.lineHeadV11.Name = "lineHeadV11";
            this.lineHeadV11.Top = 0.95F;
            this.lineHeadV11.Width = 0.0F;
            this.lineHeadV11.X1 = 5.43F;
            this.lineHeadV11.X2 = 5.43F;
            this.lineHeadV11.Y1 = 0.95F;
            this.lineHeadV11.Y2 = 1.15F;
            // 
            // lineHeadV12
            // 
            this.lineHeadV12.Height = 0.2F;
            this.lineHeadV12.Left = 5.85F;
            this.lineHeadV12.LineWeight = 1.0F;
            this.lineHeadV12.Name = "lineHeadV12";
            this.lineHeadV12.Top = 0.95F;
            this.lineHeadV12.Width = 0.0F;
            this.lineHeadV12.X1 = 5.85F;
            this.lineHeadV12.X2 = 5.85F;
            this.lineHeadV12.Y1 = 0.95F;
            this.lineHeadV12.Y2 = 1.15F;
            // 
            // lineHeadV13
            // 
            this.lineHeadV13.Height = 0.2F;
            this.lineHeadV13.Left = 6.27F;
            this.lineHeadV13.LineWeight = 1.0F;
            this.lineHeadV13.Name = "lineHeadV13";
            this.lineHeadV13.Top = 0.95F;
            this.lineHeadV13.Width = 0.0F;
            this.lineHeadV13.X1 = 6.27F;
            this.lineHeadV13.X2 = 6.27F;
            this.lineHeadV13.Y1 = 0.95F;
            this.lineHeadV13.Y2 = 1.15F;
            // 
            // lineHeadV14
            // 
            this.lineHeadV14.Height = 0.2F;
            this.lineHeadV14.Left = 6.69F;
            this.lineHeadV14.LineWeight = 1.0F;
            this.lineHeadV14.Name = "lineHeadV14";
            this.lineHeadV14.Top = 0.95F;
            this.lineHeadV14.Width = 0.0F;
            this.lineHeadV14.X1 = 6.69F;
            this.lineHeadV14.X2 = 6.69F;
            this.lineHeadV14.Y1 = 0.95F;
            this.lineHeadV14.Y2 = 1.15F;
            // 
            // lineHeadV15
            // 
            this.lineHeadV15.Height = 0.2F;
            this.lineHeadV15.Left = 7.11F;
            this.lineHeadV15.LineWeight = 1.0F;
            this.lineHeadV15.Name = "lineHeadV15";
            this.lineHeadV15.Top = 0.95F;
            this.lineHeadV15.Width = 0.0F;
            this.lineHeadV15.X1 = 7.11F;
            this.lineHeadV15.X2 = 7.11F;
            this.lineHeadV15.Y1 = 0.95F;
            this.lineHeadV15.Y2 = 1.15F;
            // 
            // lineHeadV16
            // 
            this.lineHeadV16.Height = 0.2F;
            this.lineHeadV16.Left = 7.53F;
            this.lineHeadV16.LineWeight = 1.0F;
            this.lineHeadV16.Name = "lineHeadV16";
            this.lineHeadV16.Top = 0.95F;
            this.lineHeadV16.Width = 0.0F;
            this.lineHeadV16.X1 = 7.53F;
            this.lineHeadV16.X2 = 7.53F;
            this.lineHeadV16.Y1 = 0.95F;
            this.lineHeadV16.Y2 = 1.15F;
            // 
            // lineHeadV17
            // 
            this.lineHeadV17.Height = 0.2F;
            this.lineHeadV17.Left = 7.95F;
            this.lineHeadV17.LineWeight = 1.0F;
            this.lineHeadV17.Name = "lineHeadV17";
            this.lineHeadV17.Top = 0.95F;
            this.lineHeadV17.Width = 0.0F;
            this.lineHeadV17.X1 = 7.95F;
            this.lineHeadV17.X2 = 7.95F;
            this.lineHeadV17.Y1 = 0.95F;
            this.lineHeadV17.Y2 = 1.15F;
            // 
            // lineHeadV18
            // 
            this.lineHeadV18.Height = 0.2F;
            this.lineHeadV18.Left = 8.37F;
            this.lineHeadV18.LineWeight = 1.0F;
            this.lineHeadV18.Name = "lineHeadV18";
            this.lineHeadV18.Top = 0.95F;
            this.lineHeadV18.Width = 0.0F;
            this.lineHeadV18.X1 = 8.37F;
            this.lineHeadV18.X2 = 8.37F;
            this.lineHeadV18.Y1 = 0.95F;
            this.lineHeadV18.Y2 = 1.15F;
            // 
            // lineHeadV19
            // 
            this.lineHeadV19.Height = 0.2F;
            this.lineHeadV19.Left = 8.79F;
            this.lineHeadV19.LineWeight = 1.0F;
            this.lineHeadV19.Name = "lineHeadV19";
            this.lineHeadV19.Top = 0.95F;
            this.lineHeadV19.Width = 0.0F;
            this.lineHeadV19.X1 = 8.79F;
            this.lineHeadV19.X2 = 8.79F;
            this.lineHeadV19.Y1 = 0.95F;
            this.lineHeadV19.Y2 = 1.15F;
            // 
            // lineHeadV20
            // 
            this.lineHeadV20.Height = 0.2F;
            this.lineHeadV20.Left = 9.21F;
            this.lineHeadV20.LineWeight = 1.0F;
            this.lineHeadV20.Name = "lineHeadV20";
            this.lineHeadV20.Top = 0.95F;
            this.lineHeadV20.Width = 0.0F;
            this.lineHeadV20.X1 = 9.21F;
            this.lineHeadV20.X2 = 9.21F;
            this.lineHeadV20.Y1 = 0.95F;
            this.lineHeadV20.Y2 = 1.15F;
            // 
            // lineHeadV21
            // 
            this.lineHeadV21.Height = 0.2F;
            this.lineHeadV21.Left = 9.63F;
            this.lineHeadV21.LineWeight = 1.0F;
            this.lineHeadV21.Name = "lineHeadV21";
            this.lineHeadV21.Top = 0.95F;
            this.lineHeadV21.Width = 0.0F;
            this.lineHeadV21.X1 = 9.63F;
            this.lineHeadV21.X2 = 9.63F;
            this.lineHeadV21.Y1 = 0.95F;
            this.lineHeadV21.Y2 = 1.15F;
            // 
            // lineHeadV22
            // 
            this.lineHeadV22.Height = 0.2F;
            this.lineHeadV22.Left = 10.05F;
            this.lineHeadV22.LineWeight = 1.0F;
            this.lineHeadV22.Name = "lineHeadV22";
            this.lineHeadV22.Top = 0.95F;
            this.lineHeadV22.Width = 0.0F;
            this.lineHeadV22.X1 = 10.05F;
            this.lineHeadV22.X2 = 10.05F;
            this.lineHeadV22.Y1 = 0.95F;
            this.lineHeadV22.Y2 = 1.15F;
            // 
            // lineHeadV23
            // 
            this.lineHeadV23.Height = 0.2F;
            this.lineHeadV23.Left = 10.9F;
            this.lineHeadV23.LineWeight = 1.0F;
            this.lineHeadV23.Name = "lineHeadV23";
            this.lineHeadV23.Top = 0.95F;
            this.lineHeadV23.Width = 0.0F;
            this.lineHeadV23.X1 = 10.9F;
            this.lineHeadV23.X2 = 10.9F;
            this.lineHeadV23.Y1 = 0.95F;
            this.lineHeadV23.Y2 = 1.15F;
            // 
            // lineDetailBottom
            // 
            this.lineDetailBottom.Height = 0.0F;
            this.lineDetailBottom.Left = 0.0F;
            this.lineDetailBottom.LineWeight = 1.0F;
            this.lineDetailBottom.Name = "lineDetailBottom";
            this.lineDetailBottom.Top = 0.4F;
            this.lineDetailBottom.Width = 10.9F;
            this.lineDetailBottom.X1 = 0.0F;
            this.lineDetailBottom.X2 = 10.9F;
            this.lineDetailBottom.Y1 = 0.4F;
            this.lineDetailBottom.Y2 = 0.4F;
            // 
            // lineDetailMiddle
            // 
            this.lineDetailMiddle.Height = 0.0F;
            this.lineDetailMiddle.Left = 1.1F;
            this.lineDetailMiddle.LineWeight = 0.5F;
            this.lineDetailMiddle.Name = "lineDetailMiddle";
            this.lineDetailMiddle.Top = 0.2F;
            this.lineDetailMiddle.Width = 9.8F;
            this.lineDetailMiddle.X1 = 1.1F;
            this.lineDetailMiddle.X2 = 10.9F;
            this.lineDetailMiddle.Y1 = 0.2F;
            this.lineDetailMiddle.Y2 = 0.2F;
            // 
            // lineDetailV0
            // 
            this.lineDetailV0.Height = 0.4F;
            this.lineDetailV0.Left = 0.0F;
            this.lineDetailV0.LineWeight = 1.0F;
            this.lineDetailV0.Name = "lineDetailV0";
            this.lineDetailV0.Top = 0.0F;
            this.lineDetailV0.Width = 0.0F;
            this.lineDetailV0.X1 = 0.0F;
            this.lineDetailV0.X2 = 0.0F;
            this.lineDetailV0.Y1 = 0.0F;
            this.lineDetailV0.Y2 = 0.4F;
            // 
            // lineDetailV1
            // 
            this.lineDetailV1.Height = 0.4F;
            this.lineDetailV1.Left = 1.1F;
            this.lineDetailV1.LineWeight = 1.0F;
            this.lineDetailV1.Name = "lineDetailV1";
            this.lineDetailV1.Top = 0.0F;
            this.lineDetailV1.Width = 0.0F;
            this.lineDetailV1.X1 = 1.1F;
            this.lineDetailV1.X2 = 1.1F;
            this.lineDetailV1.Y1 = 0.0F;
            this.lineDetailV1.Y2 = 0.4F;
            // 
            // lineDetailV2
            // 
            this.lineDetailV2.Height = 0.4F;
            this.lineDetailV2.Left = 1.65F;
            this.lineDetailV2.LineWeight = 1.0F;
            this.lineDetailV2.Name = "lineDetailV2";
            this.lineDetailV2.Top = 0.0F;
            this.lineDetailV2.Width = 0.0F;
            this.lineDetailV2.X1 = 1.65F;
            this.lineDetailV2.X2 = 1.65F;
            this.lineDetailV2.Y1 = 0.0F;
            this.lineDetailV2.Y2 = 0.4F;
            // 
            // lineDetailV3
            // 
            this.lineDetailV3.Height = 0.4F;
            this.lineDetailV3.Left = 2.07F;
            this.lineDetailV3.LineWeight = 1.0F;
            this.lineDetailV3.Name = "lineDetailV3";
            this.lineDetailV3.Top = 0.0F;
            this.lineDetailV3.Width = 0.0F;
            this.lineDetailV3.X1 = 2.07F;
            this.lineDetailV3.X2 = 2.07F;
            this.lineDetailV3.Y1 = 0.0F;
            this.lineDetailV3.Y2 = 0.4F;
            // 
            // lineDetailV4
            // 
            this.lineDetailV4.Height = 0.4F;
            this.lineDetailV4.Left = 2.49F;
            this.lineDetailV4.LineWeight = 1.0F;
            this.lineDetailV4.Name = "lineDetailV4";
            this.lineDetailV4.Top = 0.0F;
            this.lineDetailV4.Width = 0.0F;
            this.lineDetailV4.X1 = 2.49F;
            this.lineDetailV4.X2 = 2.49F;
            this.lineDetailV4.Y1 = 0.0F;
            this.lineDetailV4.Y2 = 0.4F;
            // 
            // lineDetailV5
            // 
            this.lineDetailV5.Height = 0.4F;
            this.lineDetailV5.Left = 2.91F;
            this.lineDetailV5.LineWeight = 1.0F;
            this.lineDetailV5.Name = "lineDetailV5";
            this.lineDetailV5.Top = 0.0F;
            this.lineDetailV5.Width = 0.0F;
            this.lineDetailV5.X1 = 2.91F;
            this.lineDetailV5.X2 = 2.91F;
            this.lineDetailV5.Y1 = 0.0F;
            this.lineDetailV5.Y2 = 0.4F;
            // 
            // lineDetailV6
            // 
            this.lineDetailV6.Height = 0.4F;
            this.lineDetailV6.Left = 3.33F;
            this.lineDetailV6.LineWeight = 1.0F;
            this.lineDetailV6.Name = "lineDetailV6";
            this.lineDetailV6.Top = 0.0F;
            this.lineDetailV6.Width = 0.0F;
            this.lineDetailV6.X1 = 3.33F;
            this.lineDetailV6.X2 = 3.33F;
            this.lineDetailV6.Y1 = 0.0F;
            this.lineDetailV6.Y2 = 0.4F;
            // 
            // lineDetailV7
            // 
            this.lineDetailV7.Height = 0.4F;
            this.lineDetailV7.Left = 3.75F;
            this.lineDetailV7.LineWeight = 1.0F;
            this.lineDetailV7.Name = "lineDetailV7";
            this.lineDetailV7.Top = 0.0F;
            this.lineDetailV7.Width = 0.0F;
            this.lineDetailV7.X1 = 3.75F;
            this.lineDetailV7.X2 = 3.75F;
            this.lineDetailV7.Y1 = 0.0F;
            this.lineDetailV7.Y2 = 0.4F;
            // 
            // lineDetailV8
            // 
            this.lineDetailV8.Height = 0.4F;
            this.lineDetailV8.Left = 4.17F;
            this.lineDetailV8.LineWeight = 1.0F;
            this.lineDetailV8.Name = "lineDetailV8";
            this.lineDetailV8.Top = 0.0F;
            this.lineDetailV8.Width = 0.0F;
            this.lineDetailV8.X1 = 4.17F;
            this.lineDetailV8.X2 = 4.17F;
            this.lineDetailV8.Y1 = 0.0F;
            this.lineDetailV8.Y2 = 0.4F;
            // 
            // lineDetailV9
            // 
            this.lineDetailV9.Height = 0.4F;
            this.lineDetailV9.Left = 4.59F;
            this.lineDetailV9.LineWeight = 1.0F;
            this.lineDetailV9.Name = "lineDetailV9";
            this.lineDetailV9.Top = 0.0F;
            this.lineDetailV9.Width = 0.0F;
            this.lineDetailV9.X1 = 4.59F;
            this.lineDetailV9.X2 = 4.59F;
            this.lineDetailV9.Y1 = 0.0F;
            this.lineDetailV9.Y2 = 0.4F;
            // 
            // lineDetailV10
            // 
            this.lineDetailV10.Height = 0.4F;
            this.lineDetailV10.Left = 5.01F;
            this.lineDetailV10.LineWeight = 1.0F;
            this.lineDetailV10.Name = "lineDetailV10";
            this.lineDetailV10.Top = 0.0F;
            this.lineDetailV10.Width = 0.0F;
            this.lineDetailV10.X1 = 5.01F;
            this.lineDetailV10.X2 = 5.01F;
            this.lineDetailV10.Y1 = 0.0F;
            this.lineDetailV10.Y2 = 0.4F;
            // 
            // lineDetailV11
            // 
            this.lineDetailV11.Height = 0.4F;
            this.lineDetailV11.Left = 5.43F;
            this.lineDetailV11.LineWeight = 1.0F;
            this.lineDetailV11.Name = "lineDetailV11";
            this.lineDetailV11.Top = 0.0F;
            this.lineDetailV11.Width = 0.0F;
            this.lineDetailV11.X1 = 5.43F;
            this.lineDetailV11.X2 = 5.43F;
            this.lineDetailV11.Y1 = 0.0F;
            this.lineDetailV11.Y2 = 0.4F;
            // 
            // lineDetailV12
            // 
            this.lineDetailV12.Height = 0.4F;
            this.lineDetailV12.Left = 5.85F;
            this.lineDetailV12.LineWeight = 1.0F;
            this.lineDetailV12.Name = "lineDetailV12";
            this.lineDetailV12.Top = 0.0F;
            this.lineDetailV12.Width = 0.0F;
            this.lineDetailV12.X1 = 5.85F;
            this.lineDetailV12.X2 = 5.85F;
            this.lineDetailV12.Y1 = 0.0F;
            this.lineDetailV12.Y2 = 0.4F;
            // 
            // lineDetailV13
            // 
            this.lineDetailV13.Height = 0.4F;
            this.lineDetailV13.Left = 6.27F;
            this.lineDetailV13.LineWeight = 1.0F;
            this.lineDetailV13.Name = "lineDetailV13";
            this.lineDetailV13.Top = 0.0F;
            this.lineDetailV13.Width = 0.0F;
            this.lineDetailV13.X1 = 6.27F;
            this.lineDetailV13.X2 = 6.27F;
            this.lineDetailV13.Y1 = 0.0F;
            this.lineDetailV13.Y2 = 0.4F;
            // 
            // lineDetailV14
            // 
            this.lineDetailV14.Height = 0.4F;
            this.lineDetailV14.Left = 6.69F;
            this.lineDetailV14.LineWeight = 1.0F;
            this.lineDetailV14.Name = "lineDetailV14";
            this.lineDetailV14.Top = 0.0F;
            this.lineDetailV14.Width = 0.0F;
            this.lineDetailV14.X1 = 6.69F;
            this.lineDetailV14.X2 = 6.69F;
            this.lineDetailV14.Y1 = 0.0F;
            this.lineDetailV14.Y2 = 0.4F;
            // 
            // lineDetailV15
            // 
            this.lineDetailV15.Height = 0.4F;
            this.lineDetailV15.Left = 7.11F;
            this.lineDetailV15.LineWeight = 1.0F;
            this.lineDetailV15.Name = "lineDetailV15";
            this.lineDetailV15.Top = 0.0F;
            this.lineDetailV15.Width = 0.0F;
            this.lineDetailV15.X1 = 7.11F;
            this.lineDetailV15.X2 = 7.11F;
            this.lineDetailV15.Y1 = 0.0F;
            this.lineDetailV15.Y2 = 0.4F;
            // 
            // lineDetailV16
            // 
            this.lineDetailV16.Height = 0.4F;
            this.lineDetailV16.Left = 7.53F;
            this.lineDetailV16.LineWeight = 1.0F;
            this.lineDetailV16.Name = "lineDetailV16";
            this.lineDetailV16.Top = 0.0F;
            this.lineDetailV16.Width = 0.0F;
            this.lineDetailV16.X1 = 7.53F;
            this.lineDetailV16.X2 = 7.53F;
            this.lineDetailV16.Y1 = 0.0F;
            this.lineDetailV16.Y2 = 0.4F;
            // 
            // lineDetailV17
            // 
            this.lineDetailV17.Height = 0.4F;
            this.lineDetailV17.Left = 7.95F;
            this.lineDetailV17.LineWeight = 1.0F;
            this.lineDetailV17.Name = "lineDetailV17";
            this.lineDetailV17.Top = 0.0F;
            this.lineDetailV17.Width = 0.0F;
            this.lineDetailV17.X1 = 7.95F;
            this.lineDetailV17.X2 = 7.95F;
            this.lineDetailV17.Y1 = 0.0F;
            this.lineDetailV17.Y2 = 0.4F;
            // 
            // lineDetailV18
            // 
            this.lineDetailV18.Height = 0.4F;
            this.lineDetailV18.Left = 8.37F;
            this.lineDetailV18.LineWeight = 1.0F;
            this.lineDetailV18.Name = "lineDetailV18";
            this.lineDetailV18.Top = 0.0F;
            this.lineDetailV18.Width = 0.0F;
            this.lineDetailV18.X1 = 8.37F;
            this.lineDetailV18.X2 = 8.37F;
            this.lineDetailV18.Y1 = 0.0F;
            this.lineDetailV18.Y2 = 0.4F;
            // 
            // lineDetailV19
            // 
            this.lineDetailV19.Height = 0.4F;
            this.lineDetailV19.Left = 8.79F;
            this.lineDetailV19.LineWeight = 1.0F;
            this.lineDetailV19.Name = "lineDetailV19";
            this.lineDetailV19.Top = 0.0F;
            this.lineDetailV19.Width = 0.0F;
            this.lineDetailV19.X1 = 8.79F;
            this.lineDetailV19.X2 = 8.79F;
            this.lineDetailV19.Y1 = 0.0F;
            this.lineDetailV19.Y2 = 0.4F;
            // 
            // lineDetailV20
            // 
            this.lineDetailV20.Height = 0.4F;
            this.lineDetailV20.Left = 9.21F;
            this.lineDetailV20.LineWeight = 1.0F;
            this.lineDetailV20.Name = "lineDetailV20";
            this.lineDetailV20.Top = 0.0F;
            this.lineDetailV20.Width = 0.0F;
            this.lineDetailV20.X1 = 9.21F;
            this.lineDetailV20.X2 = 9.21F;
            this.lineDetailV20.Y1 = 0.0F;
            this.lineDetailV20.Y2 = 0.4F;
            // 
            // lineDetailV21
            // 
            this.lineDetailV21.Height = 0.4F;
            this.lineDetailV21.Left = 9.63F;
            this.lineDetailV21.LineWeight = 1.0F;
            this.lineDetailV21.Name = "lineDetailV21";
            this.lineDetailV21.Top = 0.0F;
            this.lineDetailV21.Width = 0.0F;
            this.lineDetailV21.X1 = 9.63F;
            this.lineDetailV21.X2 = 9.63F;
            this.lineDetailV21.Y1 = 0.0F;
            this.lineDetailV21.Y2 = 0.4F;
            // 
            // lineDetailV22
            // 
            this.lineDetailV22.Height = 0.4F;
            this.lineDetailV22.Left = 10.05F;
            this.lineDetailV22.LineWeight = 1.0F;
            this.lineDetailV22.Name = "lineDetailV22";
            this.lineDetailV22.Top = 0.0F;
            this.lineDetailV22.Width = 0.0F;
            this.lineDetailV22.X1 = 10.05F;
            this.lineDetailV22.X2 = 10.05F;
            this.lineDetailV22.Y1 = 0.0F;
            this.lineDetailV22.Y2 = 0.4F;
            // 
            // lineDetailV23
            // 
            this.lineDetailV23.Height = 0.4F;
            this.lineDetailV23.Left = 10.9F;
            this.lineDetailV23.LineWeight = 1.0F;
            this.lineDetailV23.Name = "lineDetailV23";
            this.lineDetailV23.Top = 0.0F;
            this.lineDetailV23.Width = 0.0F;
            this.lineDetailV23.X1 = 10.9F;
            this.lineDetailV23.X2 = 10.9F;
            this.lineDetailV23.Y1 = 0.0F;
            this.lineDetailV23.Y2 = 0.4F;
            // 
            // lineTotalTop
            // 
            this.lineTotalTop.Height = 0.0F;
            this.lineTotalTop.Left = 0.0F;
            this.lineTotalTop.LineWeight = 1.0F;
            this.lineTotalTop.Name = "lineTotalTop";
            this.lineTotalTop.Top = 0.0F;
            this.lineTotalTop.Width = 10.9F;
            this.lineTotalTop.X1 = 0.0F;
            this.lineTotalTop.X2 = 10.9F;
            this.lineTotalTop.Y1 = 0.0F;
            this.lineTotalTop.Y2 = 0.0F;
            // 
            // lineTotalBottom
            // 
            this.lineTotalBottom.Height = 0.0F;
            this.lineTotalBottom.Left = 0.0F;
            this.lineTotalBottom.LineWeight = 1.0F;
            this.lineTotalBottom.Name = "lineTotalBottom";
            this.lineTotalBottom.Top = 0.4F;
            this.lineTotalBottom.Width = 10.9F;
            this.lineTotalBottom.X1 = 0.0F;
            this.lineTotalBottom.X2 = 10.9F;
            this.lineTotalBottom.Y1 = 0.4F;
            this.lineTotalBottom.Y2 = 0.4F;
            // 
            // lineTotalMiddle
            // 
            this.lineTotalMiddle.Height = 0.0F;
            this.lineTotalMiddle.Left = 1.1F;
            this.lineTotalMiddle.LineWeight = 0.5F;
            this.lineTotalMiddle.Name = "lineTotalMiddle";
            this.lineTotalMiddle.Top = 0.2F;
            this.lineTotalMiddle.Width = 9.8F;
            this.lineTotalMiddle.X1 = 1.1F;
            this.lineTotalMiddle.X2 = 10.9F;
            this.lineTotalMiddle.Y1 = 0.2F;
            this.lineTotalMiddle.Y2 = 0.2F;
            // 
            // lineTotalV0
            // 
            this.lineTotalV0.Height = 0.4F;
            this.lineTotalV0.Left = 0.0F;
            this.lineTotalV0.LineWeight = 1.0F;
            this.lineTotalV0.Name = "lineTotalV0";
            this.lineTotalV0.Top = 0.0F;
            this.lineTotalV0.Width = 0.0F;
            this.lineTotalV0.X1 = 0.0F;
            this.lineTotalV0.X2 = 0.0F;
            this.lineTotalV0.Y1 = 0.0F;
            this.lineTotalV0.Y2 = 0.4F;
            // 
            // lineTotalV1
            // 
            this.lineTotalV1.Height = 0.4F;
            this.lineTotalV1.Left = 1.1F;
            this.lineTotalV1.LineWeight = 1.0F;
            this.lineTotalV1.Name = "lineTotalV1";
            this.lineTotalV1.Top = 0.0F;
            this.lineTotalV1.Width = 0.0F;
            this.lineTotalV1.X1 = 1.1F;
            this.lineTotalV1.X2 = 1.1F;
            this.lineTotalV1.Y1 = 0.0F;
            this.lineTotalV1.Y2 = 0.4F;
            // 
            // lineTotalV2
            // 
            this.lineTotalV2.Height = 0.4F;
            this.lineTotalV2.Left = 1.65F;
            this.lineTotalV2.LineWeight = 1.0F;
            this.lineTotalV2.Name = "lineTotalV2";
            this.lineTotalV2.Top = 0.0F;
            this.lineTotalV2.Width = 0.0F;
            this.lineTotalV2.X1 = 1.65F;
            this.lineTotalV2.X2 = 1.65F;
            this.lineTotalV2.Y1 = 0.0F;
            this.lineTotalV2.Y2 = 0.4F;
            // 
            // lineTotalV3
            // 
            this.lineTotalV3.Height = 0.4F;
            this.lineTotalV3.Left = 2.07F;
            this.lineTotalV3.LineWeight = 1.0F;
            this.lineTotalV3.Name = "lineTotalV3";
            this.lineTotalV3.Top = 0.0F;
            this.lineTotalV3.Width = 0.0F;
            this.lineTotalV3.X1 = 2.07F;
            this.lineTotalV3.X2 = 2.07F;
            this.lineTotalV3.Y1 = 0.0F;
            this.lineTotalV3.Y2 = 0.4F;
            // 
            // lineTotalV4
            // 
            this.lineTotalV4.Height = 0.4F;
            this.lineTotalV4.Left = 2.49F;
            this.lineTotalV4.LineWeight = 1.0F;
            this.lineTotalV4.Name = "lineTotalV4";
            this.lineTotalV4.Top = 0.0F;
            this.lineTotalV4.Width = 0.0F;
            this.lineTotalV4.X1 = 2.49F;
            this.lineTotalV4.X2 = 2.49F;
            this.lineTotalV4.Y1 = 0.0F;
            this.lineTotalV4.Y2 = 0.4F;
            // 
            // lineTotalV5
            // 
            this.lineTotalV5.Height = 0.4F;
            this.lineTotalV5.Left = 2.91F;
            this.lineTotalV5.LineWeight = 1.0F;
            this.lineTotalV5.Name = "lineTotalV5";
            this.lineTotalV5.Top = 0.0F;
            this.lineTotalV5.Width = 0.0F;
            this.lineTotalV5.X1 = 2.91F;
            this.lineTotalV5.X2 = 2.91F;
            this.lineTotalV5.Y1 = 0.0F;
            this.lineTotalV5.Y2 = 0.4F;
            // 
            // lineTotalV6
            // 
            this.lineTotalV6.Height = 0.4F;
            this.lineTotalV6.Left = 3.33F;
            this.lineTotalV6.LineWeight = 1.0F;
            this.lineTotalV6.Name = "lineTotalV6";
            this.lineTotalV6.Top = 0.0F;
            this.lineTotalV6.Width = 0.0F;
            this.lineTotalV6.X1 = 3.33F;
            this.lineTotalV6.X2 = 3.33F;
            this.lineTotalV6.Y1 = 0.0F;
            this.lineTotalV6.Y2 = 0.4F;
            // 
            // lineTotalV7
            // 
            this.lineTotalV7.Height = 0.4F;
            this.lineTotalV7.Left = 3.75F;
            this.lineTotalV7.LineWeight = 1.0F;
            this.lineTotalV7.Name = "lineTotalV7";
            this.lineTotalV7.Top = 0.0F;
            this.lineTotalV7.Width = 0.0F;
            this.lineTotalV7.X1 = 3.75F;
            this.lineTotalV7.X2 = 3.75F;
            this.lineTotalV7.Y1 = 0.0F;
            this.lineTotalV7.Y2 = 0.4F;
            // 
            // lineTotalV8
            // 
            this.lineTotalV8.Height = 0.4F;
            this.lineTotalV8.Left = 4.17F;
            this.lineTotalV8.LineWeight = 1.0F;
            this.lineTotalV8.Name = "lineTotalV8";
            this.lineTotalV8.Top = 0.0F;
            this.lineTotalV8.Width = 0.0F;
            this.lineTotalV8.X1 = 4.17F;
            this.lineTotalV8.X2 = 4.17F;
            this.lineTotalV8.Y1 = 0.0F;
            this.lineTotalV8.Y2 = 0.4F;
            // 
            // lineTotalV9
            // 
            this.lineTotalV9.Height = 0.4F;
            this.lineTotalV9.Left = 4.59F;
            this.lineTotalV9.LineWeight = 1.0F;
            this.lineTotalV9.Name = "lineTotalV9";
            this.lineTotalV9.Top = 0.0F;
            this.lineTotalV9.Width = 0.0F;
            this.lineTotalV9.X1 = 4.59F;
            this.lineTotalV9.X2 = 4.59F;
            this.lineTotalV9.Y1 = 0.0F;
            this.lineTotalV9.Y2 = 0.4F;
            // 
            // lineTotalV10
            // 
            this.lineTotalV10.Height = 0.4F;
            this.lineTotalV10.Left = 5.01F;
            this.lineTotalV10.LineWeight = 1.0F;
            this.lineTotalV10.Name = "lineTotalV10";
            this.lineTotalV10.Top = 0.0F;
            this.lineTotalV10.Width = 0.0F;
            this.lineTotalV10.X1 = 5.01F;
            this.lineTotalV10.X2 = 5.01F;
            this.lineTotalV10.Y1 = 0.0F;
            this.lineTotalV10.Y2 = 0.4F;
            // 
            // lineTotalV11
            // 
            this.lineTotalV11.Height = 0.4F;
            this.lineTotalV11.Left = 5.43F;
            this.lineTotalV11.LineWeight = 1.0F;
            this.lineTotalV11.Name = "lineTotalV11";
            this.lineTotalV11.Top = 0.0F;
            this.lineTotalV11.Width = 0.0F;
            this.lineTotalV11.X1 = 5.43F;
            this.lineTotalV11.X2 = 5.43F;
            this.lineTotalV11.Y1 = 0.0F;
            this.lineTotalV11.Y2 = 0.4F;
            // 
            // lineTotalV12
            // 
            this.lineTotalV12.Height = 0.4F;
            this.lineTotalV12.Left = 5.85F;
            this.lineTotalV12.LineWeight = 1.0F;
            this.lineTotalV12.Name = "lineTotalV12";
            this.lineTotalV12.Top = 0.0F;
            this.lineTotalV12.Width = 0.0F;
            this.lineTotalV12.X1 = 5.85F;
            this.lineTotalV12.X2 = 5.85F;
            this.lineTotalV12.Y1 = 0.0F;
            this.lineTotalV12.Y2 = 0.4F;
            // 
            // lineTotalV13
            // 
            this.lineTotalV13.Height = 0.4F;
            this.lineTotalV13.Left = 6.27F;
            this.lineTotalV13.LineWeight = 1.0F;
            this.lineTotalV13.Name = "lineTotalV13";
            this.lineTotalV13.Top = 0.0F;
            this.lineTotalV13.Width = 0.0F;
            this.lineTotalV13.X1 = 6.27F;
            this.lineTotalV13.X2 = 6.27F;
            this.lineTotalV13.Y1 = 0.0F;
            this.lineTotalV13.Y2 = 0.4F;
            // 
            // lineTotalV14
            // 
            this.lineTotalV14.Height = 0.4F;
            this.lineTotalV14.Left = 6.69F;
            this.lineTotalV14.LineWeight = 1.0F;
            this.lineTotalV14.Name = "lineTotalV14";
            this.lineTotalV14.Top = 0.0F;
            this.lineTotalV14.Width = 0.0F;
            this.lineTotalV14.X1 = 6.69F;
            this.lineTotalV14.X2 = 6.69F;
            this.lineTotalV14.Y1 = 0.0F;
            this.lineTotalV14.Y2 = 0.4F;
            // 
            // lineTotalV15
            // 
            this.lineTotalV15.Height = 0.4F;
            this.lineTotalV15.Left = 7.11F;
            this.lineTotalV15.LineWeight = 1.0F;
            this.lineTotalV15.Name = "lineTotalV15";
            this.lineTotalV15.Top = 0.0F;
            this.lineTotalV15.Width = 0.0F;
            this.lineTotalV15.X1 = 7.11F;
            this.lineTotalV15.X2 = 7.11F;
            this.lineTotalV15.Y1 = 0.0F;
            this.lineTotalV15.Y2 = 0.4F;
            // 
            // lineTotalV16
            // 
            this.lineTotalV16.Height = 0.4F;
            this.lineTotalV16.Left = 7.53F;
            this.lineTotalV16.LineWeight = 1.0F;
            this.lineTotalV16.Name = "lineTotalV16";
            this.lineTotalV16.Top = 0.0F;
            this.lineTotalV16.Width = 0.0F;
            this.lineTotalV16.X1 = 7.53F;
            this.lineTotalV16.X2 = 7.53F;
            this.lineTotalV16.Y1 = 0.0F;
            this.lineTotalV16.Y2 = 0.4F;
            // 
            // lineTotalV17
            // 
            this.lineTotalV17.Height = 0.4F;
            this.lineTotalV17.Left = 7.95F;
            this.lineTotalV17.LineWeight = 1.0F;
            this.lineTotalV17.Name = "lineTotalV17";
            this.lineTotalV17.Top = 0.0F;
            this.lineTotalV17.Width = 0.0F;
            this.lineTotalV17.X1 = 7.95F;
            this.lineTotalV17.X2 = 7.95F;
            this.lineTotalV17.Y1 = 0.0F;
            this.lineTotalV17.Y2 = 0.4F;
            // 
            // lineTotalV18
            // 
            this.lineTotalV18.Height = 0.4F;
            this.lineTotalV18.Left = 8.37F;
            this.lineTotalV18.LineWeight = 1.0F;
            this.lineTotalV18.Name = "lineTotalV18";
            this.lineTotalV18.Top = 0.0F;
            this.lineTotalV18.Width = 0.0F;
            this.lineTotalV18.X1 = 8.37F;
            this.lineTotalV18.X2 = 8.37F;
            this.lineTotalV18.Y1 = 0.0F;
            this.lineTotalV18.Y2 = 0.4F;
            // 
            // lineTotalV19
            // 
            this.lineTotalV19.Height = 0.4F;
            this.lineTotalV19.Left = 8.79F;
            this.lineTotalV19.LineWeight = 1.0F;
            this.lineTotalV19.Name = "lineTotalV19";
            this.lineTotalV19.Top = 0.0F;
            this.lineTotalV19.Width = 0.0F;
            this.lineTotalV19.X1 = 8.79F;
            this.lineTotalV19.X2 = 8.79F;
            this.lineTotalV19.Y1 = 0.0F;
            this.lineTotalV19.Y2 = 0.4F;
            // 
            // lineTotalV20
            // 
            this.lineTotalV20.Height = 0.4F;
            this.lineTotalV20.Left = 9.21F;
            this.lineTotalV20.LineWeight = 1.0F;
            this.lineTotalV20.Name = "lineTotalV20";
            this.lineTotalV20.Top = 0.0F;
            this.lineTotalV20.Width = 0.0F;
            this.lineTotalV20.X1 = 9.21F;
            this.lineTotalV20.X2 = 9.21F;
            this.lineTotalV20.Y1 = 0.0F;
            this.lineTotalV20.Y2 = 0.4F;
            // 
            // lineTotalV21
            // 
            this.lineTotalV21.Height = 0.4F;
            this.lineTotalV21.Left = 9.63F;
            this.lineTotalV21.LineWeight = 1.0F;
            this.lineTotalV21.Name = "lineTotalV21";
            this.lineTotalV21.Top = 0.0F;
            this.lineTotalV21.Width = 0.0F;
            this.lineTotalV21.X1 = 9.63F;
            this.lineTotalV21.X2 = 9.63F;
            this.lineTotalV21.Y1 = 0.0F;
            this.lineTotalV21.Y2 = 0.4F;
            // 
            // lineTotalV22
            // 
            this.lineTotalV22.Height = 0.4F;
            this.lineTotalV22.Left = 10.05F;
            this.lineTotalV22.LineWeight = 1.0F;
            this.lineTotalV22.Name = "lineTotalV22";
            this.lineTotalV22.Top = 0.0F;
            this.lineTotalV22.Width = 0.0F;
            this.lineTotalV22.X1 = 10.05F;
            this.lineTotalV22.X2 = 10.05F;
            this.lineTotalV22.Y1 = 0.0F;
            this.lineTotalV22.Y2 = 0.4F;
            // 
            // lineTotalV23
            // 
            this.lineTotalV23.Height = 0.4F;
            this.lineTotalV23.Left = 10.9F;
            this.lineTotalV23.LineWeight = 1.0F;
            this.lineTotalV23.Name = "lineTotalV23";
            this.lineTotalV23.Top = 0.0F;
            this.lineTotalV23.Width = 0.0F;
            this.lineTotalV23.X1 = 10.9F;
            this.lineTotalV23.X2 = 10.9F;
            this.lineTotalV23.Y1 = 0.0F;
            this.lineTotalV23.Y2 = 0.4F;
            // 
            // lineAmount
            // 
            this.lineAmount.Height = 0.0F;
            this.lineAmount.Left = 7.65F;
            this.lineAmount.LineWeight = 0.5F;
            this.lineAmount.Name = "lineAmount";
            this.lineAmount.Top = 0.77F;
            this.lineAmount.Width = 3.2F;
            this.lineAmount.X1 = 7.65F;
            this.lineAmount.X2 = 10.85F;
            this.lineAmount.Y1 = 0.77F;
            this.lineAmount.Y2 = 0.77F;
            // 
            // lineZituAmount
            // 
            this.lineZituAmount.Height = 0.0F;
            this.lineZituAmount.Left = 7.65F;
            this.lineZituAmount.LineWeight = 0.5F;
            this.lineZituAmount.Name = "lineZituAmount";
            this.lineZituAmount.Top = 0.99F;
            this.lineZituAmount.Width = 3.2F;
            this.lineZituAmount.X1 = 7.65F;
            this.lineZituAmount.X2 = 10.85F;
            this.lineZituAmount.Y1 = 0.99F;
            this.lineZituAmount.Y2 = 0.99F;
            // 
            // RptUseAmountDetail
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 10.9F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: ＭＳ 明朝; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.ReportStart += new System.EventHandler(this.RptUseAmountDetail_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZenekon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZenekon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHinsyu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHinsyu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKeiHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL3500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL4000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL4500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL5000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL5500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL6000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL6500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL7000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL7500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL8000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL8500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL9000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL9500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL10000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL10500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL11000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL11500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL12000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL12500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblL13000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblJR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS3500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR3500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS4000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR4000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS4500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR4500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS5000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR5000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS5500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR5500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS6000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR6000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS6500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR6500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS7000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR7000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS7500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR7500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS8000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR8000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS8500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR8500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS9000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR9000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS9500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR9500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS10000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR10000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS10500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR10500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS11000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR11000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS11500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR11500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS12000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR12000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS12500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR12500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHS13000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJR13000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHSTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJRTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalHS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalJR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS3500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR3500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS4000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR4000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS4500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR4500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS5000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR5000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS5500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR5500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS6000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR6000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS6500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR6500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS7000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR7000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS7500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR7500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS8000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR8000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS8500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR8500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS9000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR9000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS9500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR9500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS10000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR10000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS10500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR10500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS11000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR11000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS11500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR11500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS12000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR12000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS12500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR12500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS13000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR13000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZituAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZituAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCreateDate;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCreateDate;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPage;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPageNo;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblGenba;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtGenba;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblZenekon;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtZenekon;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHinsyu;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHinsyu;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCompany;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHome;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTel;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKeiHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL3500;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL4000;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL4500;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL5000;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL5500;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL6000;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL6500;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL7000;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL7500;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL8000;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL8500;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL9000;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL9500;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL10000;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL10500;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL11000;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL11500;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL12000;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL12500;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblL13000;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTotalHeader;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKei;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHS;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblJR;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS3500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR3500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS4000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR4000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS4500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR4500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS5000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR5000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS5500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR5500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS6000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR6000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS6500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR6500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS7000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR7000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS7500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR7500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS8000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR8000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS8500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR8500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS9000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR9000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS9500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR9500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS10000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR10000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS10500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR10500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS11000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR11000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS11500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR11500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS12000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR12000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS12500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR12500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHS13000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJR13000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHSTotal;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJRTotal;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTotal;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTotalHS;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTotalJR;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS3500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR3500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS4000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR4000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS4500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR4500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS5000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR5000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS5500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR5500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS6000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR6000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS6500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR6500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS7000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR7000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS7500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR7500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS8000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR8000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS8500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR8500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS9000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR9000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS9500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR9500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS10000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR10000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS10500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR10500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS11000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR11000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS11500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR11500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS12000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR12000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS12500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR12500;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS13000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR13000;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalHS;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalJR;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAmount;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblZituAmount;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtZituAmount;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadTop;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadBottom;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV0;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV2;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV3;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV4;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV5;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV6;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV7;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV8;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV9;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV10;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV11;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV12;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV13;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV14;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV15;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV16;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV17;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV18;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV19;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV20;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV21;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV22;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineHeadV23;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailBottom;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailMiddle;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV0;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV1;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV2;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV3;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV4;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV5;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV6;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV7;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV8;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV9;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV10;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV11;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV12;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV13;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV14;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV15;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV16;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV17;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV18;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV19;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV20;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV21;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV22;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineDetailV23;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalTop;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalBottom;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalMiddle;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV0;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV1;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV2;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV3;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV4;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV5;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV6;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV7;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV8;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV9;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV10;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV11;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV12;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV13;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV14;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV15;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV16;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV17;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV18;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV19;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV20;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV21;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV22;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineTotalV23;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineAmount;
        private GrapeCity.ActiveReports.SectionReportModel.Line lineZituAmount;
    }
}
