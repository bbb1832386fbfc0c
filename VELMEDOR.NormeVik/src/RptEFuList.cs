/*
 * Prints one bordered card per row of the dataset's EFULIST table, with a symbol picture and up to
 * fifteen numbered labels placed over it. DataInitialize registers every field name the other
 * handlers use. FetchData copies the row at the _rowCount cursor into Fields, converting color
 * codes to Color values and building the picture path, and raises EOF once the cursor reaches
 * _detailCount. detail_Format then reads those Fields back to color the shapes and labels, reload
 * the picture and position the labels. _detailCount is only set by the EFuDataSet setter, so with
 * no dataset assigned it stays 0 and the first fetch ends the report.
 */
using System;
using System.Data;
using System.Drawing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using System.Management;
using System.IO;

namespace VELMEDOR.NormeVik
{
	/// <summary>
	/// 厚付箋一覧表
	/// </summary>
	public class RptEFuList : GrapeCity.ActiveReports.SectionReport
	{
		/// <summary>
		/// 総レコード件数
		/// </summary>
		private int _rowCount = 0;

		/// <summary>
		/// 明細件数
		/// </summary>
		private int _detailCount = 0;

        /// <summary>
        /// Conversion helper shared by FetchData, detail_Format and the picture loading; its
        /// ObjectToInt, ObjectToString, ObjectToDecimal, ObjectToDateTime and IntToColor calls turn
        /// each raw row value into the type stored in Fields.
        /// </summary>
        private VELMEDOR.NCFrameWork.NCPublicFunction _pFunc = new VELMEDOR.NCFrameWork.NCPublicFunction();

        /// <summary>
        /// データセット
        /// </summary>
        private DataSet _efuDataSet;

        /// <summary>
        /// 付箋の色
        /// </summary>
        private System.Drawing.Color _efuColor = Color.Green;

        /// <summary>
        /// detail_Format divides by the literals 6210 and 3705, which equal standardX and
        /// standardY, rather than by these constants, so changing the constants alone does not
        /// rescale the labels; only the two Half values are referenced, as thresholds.
        /// </summary>
        const int standardX = 6210;
        const int standardY = 3705;
        const int standardXHalf = 3105;
        const int standardYHalf = 1850;
        /// <summary>
        /// Designer-created controls. detail_Format finds lblXY1 through lblXY15 by their Name
        /// strings in Sections["detail"].Controls, so renaming a label breaks the lookup for its
        /// slot.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox3;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtGenba;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtBui;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox2;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picSharp;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtLength;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox1;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox6;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHanti;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHanti;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtBikouDetail;
        private GrapeCity.ActiveReports.SectionReportModel.Shape spBottom;
        private GrapeCity.ActiveReports.SectionReportModel.Shape spLeft;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKai;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKouku;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTou;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox21;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtJyuuryou;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtBikou;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTekiZai;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHonsuu;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHannyuubi;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblKei;
        private GrapeCity.ActiveReports.SectionReportModel.Line line104;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtKyoudo;
        private GrapeCity.ActiveReports.SectionReportModel.Line line2;
        private GrapeCity.ActiveReports.SectionReportModel.Line line4;
        private GrapeCity.ActiveReports.SectionReportModel.Shape spTop;
        private GrapeCity.ActiveReports.SectionReportModel.Line line7;
        private GrapeCity.ActiveReports.SectionReportModel.Shape spRight;
        private GrapeCity.ActiveReports.SectionReportModel.Line line10;
        private GrapeCity.ActiveReports.SectionReportModel.Line line105;
        private GrapeCity.ActiveReports.SectionReportModel.Line line11;
        private GrapeCity.ActiveReports.SectionReportModel.Line line12;
        private GrapeCity.ActiveReports.SectionReportModel.Line line18;
        private GrapeCity.ActiveReports.SectionReportModel.Line line19;
        private GrapeCity.ActiveReports.SectionReportModel.Line line5;
        private GrapeCity.ActiveReports.SectionReportModel.Line line21;
        private GrapeCity.ActiveReports.SectionReportModel.Line line9;
        private GrapeCity.ActiveReports.SectionReportModel.Line line28;
        private GrapeCity.ActiveReports.SectionReportModel.Line line15;
        private GrapeCity.ActiveReports.SectionReportModel.Line line16;
        private GrapeCity.ActiveReports.SectionReportModel.Line line22;
        private GrapeCity.ActiveReports.SectionReportModel.Line line6;
        private GrapeCity.ActiveReports.SectionReportModel.Line line24;
        private GrapeCity.ActiveReports.SectionReportModel.Line line8;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY5;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY4;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY3;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY9;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY7;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY8;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY6;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY10;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY14;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY12;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY13;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY15;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblXY11;
        private GrapeCity.ActiveReports.SectionReportModel.Line line13;
        private GrapeCity.ActiveReports.SectionReportModel.Line line20;
        private GrapeCity.ActiveReports.SectionReportModel.Line line26;
        private GrapeCity.ActiveReports.SectionReportModel.Line line27;
        private GrapeCity.ActiveReports.SectionReportModel.Line line29;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMake;

        /// <summary>
        /// データセット
        /// </summary>
        public System.Data.DataSet EFuDataSet
        {
            // Caches the EFULIST row count that FetchData compares the cursor against. A dataset
            // without an EFULIST table makes the count lookup throw, and assigning null keeps the
            // previous count.
            set
            {
                _efuDataSet = value;
                if (value != null)
                {
                    // _rowCount is not reset here, so a second run of the same instance resumes
                    // from where the cursor stopped.
                    this._detailCount = _efuDataSet.Tables["EFULIST"].Rows.Count;
                }
            }
            get { return _efuDataSet; }
        }

        /// <summary>
        /// 付箋の色
        /// </summary>
        public System.Drawing.Color EFUColor
        {
            // Applied to spLeft, spRight and spBottom on every detail render, and also copied into
            // the EFUCOLOR field on each fetch.
            set
            {
                _efuColor = value;
            }
            get { return _efuColor; }
        }


        public RptEFuList()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

        /// <summary>
        /// Runs for each detail section after FetchData has filled Fields for the row, so every
        /// Fields value read here is the current row's converted value. The whole body is inside a
        /// catch that does nothing, so a failure leaves the controls partly updated for that card
        /// with no error.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            try
            {
                //付箋背景色
                this.spLeft.BackColor = this._efuColor;
                this.spRight.BackColor = this._efuColor;
                this.spBottom.BackColor = this._efuColor;
                this.spLeft.LineColor = this._efuColor;
                this.spRight.LineColor = this._efuColor;
                this.spBottom.LineColor = this._efuColor;

                //ラベル背景色設定
                this.lblKei.ForeColor = (Color)this.Fields["AM32004"].Value;
                this.lblKei.BackColor = (Color)this.Fields["AM32010"].Value;

                //テキストボックス色設定
                this.txtKyoudo.ForeColor = (Color)this.Fields["AM31003"].Value;
                this.txtKyoudo.BackColor = (Color)this.Fields["AM31004"].Value;

                //メーカー材料記号
                if (this.Fields["MAKER"].Value.ToString() != "")
                {
                    this.lblMake.ForeColor = Color.Gray;
                }

                //ハンチある場合
                if (this.Fields["HANTI"].Value.ToString() != "")
                {
                    this.lblHanti.Visible = true;
                }
                else
                {
                    this.lblHanti.Visible = false;
                }

                try
                {
                    // Reloads the picture from the path FetchData stored in AM33012; a missing or
                    // unreadable file leaves the picture blank rather than ending the render.
                    picSharp.Image = new Bitmap(this._pFunc.GetImageFormFile(this.Fields["AM33012"].Value.ToString()));
                }
                catch
                {
                    picSharp.Image = null;
                }

                // Fifteen label slots. i steps 0, 4, …, 56 while j runs 1 to 15, so slot j uses
                // the four columns AM330(13+i) to AM330(16+i): j=1 reads AM33013–AM33016 and j=15
                // reads AM33069–AM33072. Its text comes from AD020(j+4), which gives AD02005 to
                // AD02019.
                int j = 1;
                for (int i = 0; i < (4 * 15); i += 4)
                {
                    string strKubun = "AM330" + System.Convert.ToString(i + 13);

                    // A flag of "1" shows slot j's label; any other value hides it in the else
                    // branch.
                    if (this.Fields[strKubun].Value.ToString() == "1")
                    {
                        string strKanji = "AM330" + System.Convert.ToString(i + 14);
                        string strXAxis = "AM330" + System.Convert.ToString(i + 15);
                        string strYAxis = "AM330" + System.Convert.ToString(i + 16);
                        int intKanji = _pFunc.ObjectToInt(Fields[strKanji].Value);//漢字表記区分
                        // Stored X values are shifted by 630 before scaling, so the same offset is
                        // part of every label position.
                        int intX = _pFunc.ObjectToInt(Fields[strXAxis].Value) + 630;//X座標
                        int intY = _pFunc.ObjectToInt(Fields[strYAxis].Value);//Y座標

                        float dblX;
                        float dblY;
                        // intX times the float Width is float arithmetic, so there is no integer
                        // truncation. For example, a stored X of 2475 becomes 3105, which is not
                        // above 3105, so the 0.44 offset applies: 3105 × 2.75 / 6210 = 1.375, plus
                        // Left 4.366815, minus 0.44, gives about 5.3018.
                        if (intX > VELMEDOR.NormeVik.RptEFuList.standardXHalf)
                        {
                            dblX = intX * this.picSharp.Width / 6210 + this.picSharp.Left - (float)(0.38);
                        }
                        else
                        {
                            dblX = intX * this.picSharp.Width / 6210 + this.picSharp.Left - (float)(0.44);
                        }

                        // Y maps 0–3705 onto the picture height. For example, Y 1850 is not above
                        // 1850, so 1850 × 1.6875 / 3705 ≈ 0.8426, plus Top 0.125, minus 0.06,
                        // gives about 0.9076.
                        if (intY > VELMEDOR.NormeVik.RptEFuList.standardYHalf)
                        {
                            dblY = intY * this.picSharp.Height / 3705 + this.picSharp.Top;
                        }
                        else
                        {
                            dblY = intY * this.picSharp.Height / 3705 + this.picSharp.Top - (float)(0.06);
                        }

                        //ラベル位置（コントロールの左上）

                        string strLabelName = "lblXY" + j.ToString();
                        // If no label with this name exists, the cast or later member access
                        // throws, and the outer catch ends formatting for the rest of the slots.
                        GrapeCity.ActiveReports.SectionReportModel.Label lbl = (GrapeCity.ActiveReports.SectionReportModel.Label)this.Sections["detail"].Controls[strLabelName];
                        // Clamps the label so it stays over the picture. With the designer sizes,
                        // Top is held between 0.125 and 1.7525 and Left between about 4.3268 and
                        // 6.6768. The right limit leaves room for the 0.4375-wide label.
                        if (dblY < this.picSharp.Top)
                        {
                            dblY = this.picSharp.Top;
                        }
                        if (dblY > (this.picSharp.Height + this.picSharp.Top - (float)(0.06)))
                        {
                            dblY = (this.picSharp.Height + this.picSharp.Top - (float)(0.06));
                        }
                        if (dblX < this.picSharp.Left - (float)(0.04))
                        {
                            dblX = this.picSharp.Left - (float)(0.04);
                        }
                        if (dblX > (this.picSharp.Left + this.picSharp.Width - (float)(0.44)))
                        {
                            dblX = (this.picSharp.Left + this.picSharp.Width - (float)(0.44));
                        }

                        // Kanji codes 1, 2 and 3 pick black, red and blue. Any other code leaves
                        // the color the label had from the previous card, because the controls are
                        // reused for every row.
                        if (intKanji == 1)
                        {
                            //漢字表示色
                            lbl.ForeColor = System.Drawing.Color.Black;
                        }
                        else if (intKanji == 2)
                        {
                            //漢字表示色
                            lbl.ForeColor = System.Drawing.Color.Red;
                        }
                        else if (intKanji == 3)
                        {
                            //漢字表示色
                            lbl.ForeColor = System.Drawing.Color.Blue;
                        }
                        lbl.Left = dblX;
                        lbl.Top = dblY;

                        lbl.Visible = true;
                        // FetchData stores these values through ObjectToInt, so a zero shows as an
                        // empty label while the label still counts as visible.
                        string strColumn = "AD020" + (j + 4).ToString("00");
                        if (Fields[strColumn].Value.ToString() == "0")
                        {
                            lbl.Text = "";
                        }
                        else
                        {
                            lbl.Text = this.Fields[strColumn].Value.ToString();
                        }
                    }
                    else
                    {
                        // Hiding is needed on every pass because the same label objects carry
                        // their visibility over from the previous card.
                        string strLabelName = "lblXY" + j.ToString();
                        GrapeCity.ActiveReports.SectionReportModel.Label lbl = (GrapeCity.ActiveReports.SectionReportModel.Label)this.Sections["detail"].Controls[strLabelName];
                        lbl.Visible = false;
                    }
                    j++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Feeds one EFULIST row per call; _rowCount is the cursor and EOF is set once it reaches
        /// _detailCount. A row that throws is skipped and the next row is fetched.
        /// </summary>
        private void RptEFuList_FetchData(object sender, FetchEventArgs eArgs)
        {
            // Any exception in this block, including a zero length passed to GetTekizaiData, goes
            // to the catch, which skips the row.
            try
            {
                //明細件数分繰り返し
                if (_rowCount < _detailCount)
                {
                    //明細用のデータを抽出
                    System.Data.DataRow dr = _efuDataSet.Tables["EFULIST"].Rows[_rowCount];

                    // Each fetch overwrites the previous row's field values; fields not assigned
                    // here keep whatever the last row left in them.
                    this.Fields["EFUCOLOR"].Value = _efuColor;

                    //形
                    this.Fields["KEI"].Value = this._pFunc.ObjectToString(dr["AM32002"]);

                    //材料名
                    this.Fields["MAKER"].Value = this._pFunc.ObjectToString(dr["AM04002"]);

                    // Stored color codes are converted to Color values before being placed in
                    // Fields, because detail_Format casts these fields straight to Color.
                    int iColor04 = this._pFunc.ObjectToInt(dr["AM32004"]);
                    int iColor10 = this._pFunc.ObjectToInt(dr["AM32010"]);
                    System.Drawing.Color colorColor04 = this._pFunc.IntToColor(iColor04);
                    System.Drawing.Color colorColor10 = this._pFunc.IntToColor(iColor10);
                    this.Fields["AM32004"].Value = colorColor04;
                    this.Fields["AM32010"].Value = colorColor10;

                    // Colors are also pushed to the controls here, and detail_Format sets them
                    // again from the same fields, so the two stay in agreement.
                    this.lblKei.ForeColor = (Color)this.Fields["AM32004"].Value;
                    this.lblKei.BackColor = (Color)this.Fields["AM32010"].Value;

                    //鋼種名
                    this.Fields["KYOUDO"].Value = this._pFunc.ObjectToString(dr["AM31002"]);

                    // The same variables are reused for the second color pair, AM31003 and
                    // AM31004, which color txtKyoudo.
                    iColor04 = this._pFunc.ObjectToInt(dr["AM31003"]);
                    iColor10 = this._pFunc.ObjectToInt(dr["AM31004"]);
                    colorColor04 = this._pFunc.IntToColor(iColor04);
                    colorColor10 = this._pFunc.IntToColor(iColor10);
                    this.Fields["AM31003"].Value = colorColor04;
                    this.Fields["AM31004"].Value = colorColor10;
                    //ラベル文字色設定
                    this.txtKyoudo.ForeColor = colorColor04;
                    this.txtKyoudo.BackColor = colorColor10;

                    //搬入日
                    DateTime dtNyuubi = this._pFunc.ObjectToDateTime(dr["AD01003"]);
                    // Formats the date as month and day only, with two-digit numbers followed by 月
                    // and 日, so the year is not shown.
                    this.Fields["HANNYUUBI"].Value = dtNyuubi.ToString("MM月dd日");

                    //サイズ
                    this.Fields["LINENM"].Value = this._pFunc.ObjectToInt(dr["AD02002"]);

                    //定尺
                    this.Fields["LENGTH"].Value = this._pFunc.ObjectToInt(dr["AD02022"]);

                    //本数
                    this.Fields["HONSUU"].Value = this._pFunc.ObjectToInt(dr["AD02023"]);

                    //適材
                    this.Fields["TEKIZAI"].Value = GetTekizaiData(this._pFunc.ObjectToDecimal(dr["AD02029"]), this._pFunc.ObjectToInt(dr["AD02030"]), this._pFunc.ObjectToDecimal(dr["AD02022"]));

                    //現場
                    this.Fields["GENBA"].Value = this._pFunc.ObjectToString(dr["AM05003"]);

                    //担当
                    this.Fields["TANTOU"].Value = this._pFunc.ObjectToString(dr["AD01010"]);

                    //備考
                    this.Fields["BIKOU"].Value = this._pFunc.ObjectToString(dr["AD01019"]);

                    //備考詳細
                    this.Fields["BIKOUDETAIL"].Value = this._pFunc.ObjectToString(dr["AD02026"]);
                    // AD02028 is copied under its own column name because textBox2 binds to that
                    // field name directly.
                    this.Fields["AD02028"].Value = this._pFunc.ObjectToString(dr["AD02028"]);

                    //ハンチ
                    int intHanti = this._pFunc.ObjectToInt(dr["AD02003"]);
                    // HANTI holds either the positive number as text or an empty string;
                    // detail_Format uses that emptiness to set the caption's visibility.
                    if (intHanti > 0)
                    {
                        this.Fields["HANTI"].Value = intHanti.ToString();
                        this.lblHanti.Visible = true;
                    }
                    else
                    {
                        this.Fields["HANTI"].Value = "";
                        this.lblHanti.Visible = false;
                        // Transparent backgrounds and the HANTICOLOR field are set only in this
                        // branch; the positive branch leaves them as they were.
                        this.lblHanti.BackColor = Color.Transparent;
                        this.txtHanti.BackColor = Color.Transparent;
                        this.Fields["HANTICOLOR"].Value = Color.Transparent;
                    }

                    //棟
                    this.Fields["TOU"].Value = this._pFunc.ObjectToString(dr["AD01005"]);

                    //工区
                    this.Fields["KOUKU"].Value = this._pFunc.ObjectToString(dr["AD01006"]);

                    //階
                    this.Fields["KAI"].Value = this._pFunc.ObjectToString(dr["AM22002"]);

                    //部位、工区工番、発注者工番
                    this.Fields["BUI"].Value = this._pFunc.ObjectToString(dr["AM23003"]).Trim() + "-" + this._pFunc.ObjectToString(dr["AD01009"]).Trim();
                    // BUI carries the two values trimmed and joined with "-", while BUI2 keeps the
                    // second value untrimmed.
                    this.Fields["BUI2"].Value = this._pFunc.ObjectToString(dr["AD01009"]);

                    //重量
                    this.Fields["JYUURYOU"].Value = this._pFunc.ObjectToDecimal(dr["AD02024"]);



                    //シンボル図形のファイルパスを取得
                    string filePath = "";
                    //発注者コード
                    int iBuilderCode = this._pFunc.ObjectToInt(dr["AD01001"]);
                    // A type code of "4" first looks for a file under Bmp\CustomShape\<builder
                    // code>\ in the parent of the application's startup folder. If the builder
                    // code is 0 or less, filePath stays empty, File.Exists returns false, and the
                    // path falls back to Bmp\Shape.
                    if (this._pFunc.ObjectToString(dr["AM33004"]).TrimEnd() == "4")
                    {
                        if (iBuilderCode > 0) //発注者コードが無い場合は処理抜け
                        {
                            filePath = string.Format("{0}\\Bmp\\CustomShape\\{1}\\{2}", System.IO.Directory.GetParent(System.Windows.Forms.Application.StartupPath).FullName, iBuilderCode, dr["AM33012"].ToString());
                        }
                        if (!System.IO.File.Exists(filePath))
                        {
                            filePath = string.Format("{0}\\Bmp\\Shape\\{1}", System.IO.Directory.GetParent(System.Windows.Forms.Application.StartupPath).FullName, dr["AM33012"].ToString());
                        }
                    }
                    else
                    {
                        filePath = string.Format("{0}\\Bmp\\Shape\\{1}", System.IO.Directory.GetParent(System.Windows.Forms.Application.StartupPath).FullName, dr["AM33012"].ToString());
                    }

                    // The path is saved in a field because detail_Format loads the picture again
                    // from it.
                    this.Fields["AM33012"].Value = filePath;

                    try
                    {
                        // The picture is loaded here as well as in detail_Format; a failed load
                        // only blanks the picture.
                        picSharp.Image = new Bitmap(this._pFunc.GetImageFormFile(filePath));
                    }
                    catch
                    {
                        picSharp.Image = null;
                    }

                    int j = 1;
                    // Uses the same i and j scheme as detail_Format and DataInitialize to copy 15
                    // slots of five integer fields each, 75 values in total. Every one of these
                    // columns must exist in the row, or the lookup throws and the row is skipped.
                    for (int i = 0; i < (4 * 15); i += 4)
                    {
                        //区分
                        string strKubun = "AM330" + System.Convert.ToString(i + 13);
                        this.Fields[strKubun].Value = this._pFunc.ObjectToInt(dr[strKubun]);

                        //漢字表記区分
                        string strKanji = "AM330" + System.Convert.ToString(i + 14);
                        this.Fields[strKanji].Value = this._pFunc.ObjectToInt(dr[strKanji]);

                        //X座標
                        string strXAxis = "AM330" + System.Convert.ToString(i + 15);
                        this.Fields[strXAxis].Value = this._pFunc.ObjectToInt(dr[strXAxis]);

                        //Y座標
                        string strYAxis = "AM330" + System.Convert.ToString(i + 16);
                        this.Fields[strYAxis].Value = this._pFunc.ObjectToInt(dr[strYAxis]);

                        //Kanji
                        string strKanjiValue = "AD020" + (j + 4).ToString("00");
                        this.Fields[strKanjiValue].Value = this._pFunc.ObjectToInt(dr[strKanjiValue]);

                        j++;
                    }

                    // The cursor advances only after the whole row has been copied; EOF false
                    // tells the report a record is ready.
                    this._rowCount++;
                    eArgs.EOF = false;
                }
                else
                {
                    // Reached when the cursor equals _detailCount, including an empty table or no
                    // dataset, which ends the detail stream.
                    eArgs.EOF = true;
                }
            }
            catch
            {
                // The failing row is skipped and the handler calls itself for the next one. Each
                // consecutive failing row adds one level of recursion, until a row succeeds or the
                // cursor reaches the count and EOF is set.
                this._rowCount++;
                RptEFuList_FetchData(sender, eArgs);
            }
        }

        /// <summary>
        /// Every name read or written through Fields in FetchData and detail_Format must be
        /// registered here first. This adds a fixed list plus 75 slot fields.
        /// </summary>
        private void RptEFuList_DataInitialize(object sender, EventArgs e)
        {
            //有効なフィールドを設定
            this.Fields.Add("KEI");

            this.Fields.Add("KYOUDO");
            this.Fields.Add("MAKER");
            this.Fields.Add("HANNYUUBI");
            this.Fields.Add("LINENM");
            this.Fields.Add("LENGTH");
            this.Fields.Add("HONSUU");
            this.Fields.Add("UNITY");
            this.Fields.Add("TEKIZAI");
            this.Fields.Add("LINE");
            this.Fields.Add("GENBA");
            this.Fields.Add("TOKUI");
            this.Fields.Add("PROCESSNO");
            this.Fields.Add("BACKCOLOR");
            this.Fields.Add("TANTOU");
            this.Fields.Add("EFOVERFLG");

            this.Fields.Add("BIKOU");
            this.Fields.Add("BIKOUDETAIL");
            this.Fields.Add("AD02028");

            this.Fields.Add("HANTI");
            this.Fields.Add("TOU");
            this.Fields.Add("KOUKU");
            this.Fields.Add("KAI");
            this.Fields.Add("BUI");
            this.Fields.Add("BUI2");
            this.Fields.Add("JYUURYOU");

            this.Fields.Add("EFUCOLOR");

            this.Fields.Add("AM32004");
            this.Fields.Add("AM32010");
            this.Fields.Add("AM31003");
            this.Fields.Add("AM31004");

            this.Fields.Add("MAKERCOLOR");
            this.Fields.Add("HANTICOLOR");

            this.Fields.Add("AM05039");

            this.Fields.Add("AM33012");

            // Must produce exactly the names used by the loops in FetchData and detail_Format:
            // AM33013–AM33072 and AD02005–AD02019.
            int j = 1;
            for (int i = 0; i < (4 * 15); i += 4)
            {
                string strKubun = "AM330" + System.Convert.ToString(i + 13);
                this.Fields.Add(strKubun);

                string strKanji = "AM330" + System.Convert.ToString(i + 14);
                this.Fields.Add(strKanji);

                string strXAxis = "AM330" + System.Convert.ToString(i + 15);
                this.Fields.Add(strXAxis);

                string strYAxis = "AM330" + System.Convert.ToString(i + 16);
                this.Fields.Add(strYAxis);

                string strColumn = "AD020" + (j + 4).ToString("00");
                this.Fields.Add(strColumn);
                j++;
            }
        }

        /// <summary>
        /// Builds the suitable-material text from the cut length, the count and the length in use.
        /// For example, 4000, 12 and 1910 give floor(4000 / 1910) = 2 pieces and 4000 / 1000 = 4 m,
        /// so the text reads as 4m/2 times 12. A usedMaterialLength of 0 throws
        /// DivideByZeroException, which makes FetchData skip the row.
        /// </summary>
        private string GetTekizaiData(decimal cutMaterialLenght, int cutMaterialCount, decimal usedMaterialLength)
        {
            decimal cutmetalDB = System.Math.Floor(cutMaterialLenght / usedMaterialLength);
            decimal cutmetal = cutMaterialLenght / 1000.0m;
            return "適材（" + cutmetal + "m/" + cutmetalDB + "）× " + cutMaterialCount + "本";
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // No resources of its own are released; disposal is left to the base report.
            base.Dispose(disposing);
        }

        #region ActiveReports デザイナで生成されたコード
        /// <summary>
        /// Creates every control and positions it in inches on an 8.5 × 11 page, then adds the
        /// controls to the detail section with KeepTogether. It also hooks up FetchData,
        /// DataInitialize and the detail Format handler. picSharp is placed at Left 4.366815, Top
        /// 0.125, with size 2.75 × 1.6875, which sets the numbers the label scaling works from.
        /// Every lblXY label starts hidden with placeholder text.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptEFuList));
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.textBox3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtGenba = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtBui = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.picSharp = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.txtLength = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox6 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblHanti = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtHanti = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtBikouDetail = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.spBottom = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.spLeft = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.txtKai = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtKouku = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTou = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox21 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtJyuuryou = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtBikou = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTekiZai = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHonsuu = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHannyuubi = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblKei = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line104 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtKyoudo = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.spTop = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.line7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.spRight = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.line10 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line105 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line11 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line12 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line18 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line19 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line21 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line9 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line28 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line15 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line16 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line22 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line24 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line8 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.shape = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.lblXY5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY10 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY14 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY12 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY13 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY15 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblXY11 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line13 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line20 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line26 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line27 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line29 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblMake = new GrapeCity.ActiveReports.SectionReportModel.Label();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSharp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHanti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHanti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBikouDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKouku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJyuuryou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBikou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTekiZai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHonsuu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHannyuubi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKyoudo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox3,
            this.txtGenba,
            this.txtBui,
            this.textBox2,
            this.picSharp,
            this.txtLength,
            this.textBox1,
            this.textBox6,
            this.lblHanti,
            this.txtHanti,
            this.txtBikouDetail,
            this.spBottom,
            this.spLeft,
            this.txtKai,
            this.txtKouku,
            this.txtTou,
            this.textBox21,
            this.txtJyuuryou,
            this.txtBikou,
            this.txtTekiZai,
            this.txtHonsuu,
            this.txtHannyuubi,
            this.lblKei,
            this.line104,
            this.txtKyoudo,
            this.line2,
            this.line4,
            this.spTop,
            this.line7,
            this.spRight,
            this.line10,
            this.line105,
            this.line11,
            this.line12,
            this.line18,
            this.line19,
            this.line5,
            this.line21,
            this.line9,
            this.line28,
            this.line15,
            this.line16,
            this.line22,
            this.line6,
            this.line24,
            this.line8,
            this.shape,
            this.lblXY5,
            this.lblXY2,
            this.lblXY4,
            this.lblXY3,
            this.lblXY1,
            this.lblXY9,
            this.lblXY7,
            this.lblXY8,
            this.lblXY6,
            this.lblXY10,
            this.lblXY14,
            this.lblXY12,
            this.lblXY13,
            this.lblXY15,
            this.lblXY11,
            this.line13,
            this.line20,
            this.line26,
            this.line27,
            this.line29,
            this.line1,
            this.lblMake});
            this.detail.Height = 2.3125F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.DataField = "TANTOU";
            this.textBox3.Height = 0.1875F;
            this.textBox3.Left = 2.992322F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: bold; text-align: left; vertical-a" +
    "lign: bottom; white-space: nowrap";
            this.textBox3.Text = null;
            this.textBox3.Top = 1.625197F;
            this.textBox3.Width = 1.229134F;
            // 
            // txtGenba
            // 
            this.txtGenba.CanGrow = false;
            this.txtGenba.DataField = "GENBA";
            this.txtGenba.Height = 0.5625F;
            this.txtGenba.Left = 0.6068897F;
            this.txtGenba.MultiLine = false;
            this.txtGenba.Name = "txtGenba";
            this.txtGenba.Style = "font-family: ＭＳ ゴシック; font-size: 24pt; font-weight: bold; text-align: left; vertica" +
    "l-align: middle; white-space: nowrap; ddo-char-set: 128";
            this.txtGenba.Text = "田中川口天丼遅鈍後者後ビル半地方新築工事";
            this.txtGenba.Top = 0.8224409F;
            this.txtGenba.Width = 3.697245F;
            // 
            // txtBui
            // 
            this.txtBui.CanGrow = false;
            this.txtBui.DataField = "BUI";
            this.txtBui.Height = 0.1875F;
            this.txtBui.Left = 2.835629F;
            this.txtBui.Name = "txtBui";
            this.txtBui.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: bold; text-align: left; vertical-a" +
    "lign: bottom; white-space: nowrap";
            this.txtBui.Text = "壁";
            this.txtBui.Top = 1.437402F;
            this.txtBui.Width = 0.75F;
            // 
            // textBox2
            // 
            this.textBox2.CanGrow = false;
            this.textBox2.DataField = "AD02028";
            this.textBox2.Height = 0.1875F;
            this.textBox2.Left = 4.429313F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: normal; vertical-align: bottom;" +
    " white-space: nowrap";
            this.textBox2.Text = "8：10　ユニック　①";
            this.textBox2.Top = 2F;
            this.textBox2.Width = 2.625F;
            // 
            // picSharp
            // 
            this.picSharp.DataField = "picSharp";
            this.picSharp.Height = 1.6875F;
            this.picSharp.HyperLink = null;
            this.picSharp.ImageData = null;
            this.picSharp.Left = 4.366815F;
            this.picSharp.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.picSharp.Name = "picSharp";
            this.picSharp.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Stretch;
            this.picSharp.Top = 0.125F;
            this.picSharp.Width = 2.75F;
            // 
            // txtLength
            // 
            this.txtLength.CanGrow = false;
            this.txtLength.DataField = "LENGTH";
            this.txtLength.Height = 0.4375F;
            this.txtLength.Left = 2.24183F;
            this.txtLength.Name = "txtLength";
            this.txtLength.OutputFormat = resources.GetString("txtLength.OutputFormat");
            this.txtLength.Style = "font-family: ＭＳ Ｐゴシック; font-size: 20pt; font-weight: bold; text-align: right; verti" +
    "cal-align: middle; white-space: nowrap";
            this.txtLength.Text = "1,910";
            this.txtLength.Top = 0.125F;
            this.txtLength.Width = 0.8125F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.Height = 0.4375F;
            this.textBox1.Left = 3.05433F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: ＭＳ Ｐゴシック; font-size: 14pt; text-align: center; vertical-align: middle; w" +
    "hite-space: nowrap";
            this.textBox1.Text = "mm";
            this.textBox1.Top = 0.125F;
            this.textBox1.Width = 0.375F;
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.Height = 0.4375F;
            this.textBox6.Left = 4.116825F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: ＭＳ Ｐゴシック; font-size: 14pt; text-align: center; vertical-align: middle; w" +
    "hite-space: nowrap";
            this.textBox6.Text = "本";
            this.textBox6.Top = 0.125F;
            this.textBox6.Width = 0.25F;
            // 
            // lblHanti
            // 
            this.lblHanti.Height = 0.1875F;
            this.lblHanti.HyperLink = null;
            this.lblHanti.Left = 4.366815F;
            this.lblHanti.Name = "lblHanti";
            this.lblHanti.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: bold; text-align: center; vertica" +
    "l-align: bottom; white-space: nowrap";
            this.lblHanti.Text = "ハンチ";
            this.lblHanti.Top = 1.8125F;
            this.lblHanti.Width = 0.25F;
            // 
            // txtHanti
            // 
            this.txtHanti.CanGrow = false;
            this.txtHanti.DataField = "HANTI";
            this.txtHanti.Height = 0.1875F;
            this.txtHanti.Left = 4.616813F;
            this.txtHanti.Name = "txtHanti";
            this.txtHanti.OutputFormat = resources.GetString("txtHanti.OutputFormat");
            this.txtHanti.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: bold; text-align: right; vertica" +
    "l-align: bottom; white-space: nowrap";
            this.txtHanti.Text = "22";
            this.txtHanti.Top = 1.8125F;
            this.txtHanti.Width = 0.1875F;
            // 
            // txtBikouDetail
            // 
            this.txtBikouDetail.CanGrow = false;
            this.txtBikouDetail.DataField = "BIKOUDETAIL";
            this.txtBikouDetail.Height = 0.1875F;
            this.txtBikouDetail.Left = 4.804313F;
            this.txtBikouDetail.Name = "txtBikouDetail";
            this.txtBikouDetail.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: normal; vertical-align: bottom" +
    "; white-space: nowrap";
            this.txtBikouDetail.Text = "8：10　ユニック　①";
            this.txtBikouDetail.Top = 1.8125F;
            this.txtBikouDetail.Width = 2.3125F;
            // 
            // spBottom
            // 
            this.spBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.spBottom.Height = 0.125F;
            this.spBottom.Left = 0.4293306F;
            this.spBottom.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.spBottom.Name = "spBottom";
            this.spBottom.RoundingRadius = ((GrapeCity.ActiveReports.Controls.CornersRadius)(9.999999F));
            this.spBottom.Top = 2.0625F;
            this.spBottom.Width = 3.875F;
            // 
            // spLeft
            // 
            this.spLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.spLeft.Height = 1.9375F;
            this.spLeft.Left = 0.4293306F;
            this.spLeft.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.spLeft.Name = "spLeft";
            this.spLeft.RoundingRadius = ((GrapeCity.ActiveReports.Controls.CornersRadius)(9.999999F));
            this.spLeft.Top = 0.125F;
            this.spLeft.Width = 0.125F;
            // 
            // txtKai
            // 
            this.txtKai.CanGrow = false;
            this.txtKai.DataField = "KAI";
            this.txtKai.Height = 0.1875F;
            this.txtKai.Left = 2.179379F;
            this.txtKai.Name = "txtKai";
            this.txtKai.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: bold; text-align: left; vertical" +
    "-align: bottom; white-space: nowrap";
            this.txtKai.Text = "１Ｆ";
            this.txtKai.Top = 1.437402F;
            this.txtKai.Width = 0.625F;
            // 
            // txtKouku
            // 
            this.txtKouku.CanGrow = false;
            this.txtKouku.DataField = "KOUKU";
            this.txtKouku.Height = 0.1875F;
            this.txtKouku.Left = 1.366879F;
            this.txtKouku.Name = "txtKouku";
            this.txtKouku.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: bold; text-align: left; vertical" +
    "-align: bottom; white-space: nowrap";
            this.txtKouku.Text = "１工区";
            this.txtKouku.Top = 1.437402F;
            this.txtKouku.Width = 0.8125F;
            // 
            // txtTou
            // 
            this.txtTou.CanGrow = false;
            this.txtTou.DataField = "TOU";
            this.txtTou.Height = 0.1875F;
            this.txtTou.Left = 0.55438F;
            this.txtTou.Name = "txtTou";
            this.txtTou.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: bold; text-align: left; vertical" +
    "-align: bottom; white-space: nowrap";
            this.txtTou.Text = "棟";
            this.txtTou.Top = 1.437402F;
            this.txtTou.Width = 0.8125F;
            // 
            // textBox21
            // 
            this.textBox21.CanGrow = false;
            this.textBox21.Height = 0.1875F;
            this.textBox21.Left = 3.24193F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: normal; text-align: center; ver" +
    "tical-align: bottom; white-space: nowrap";
            this.textBox21.Text = "kg";
            this.textBox21.Top = 0.5625985F;
            this.textBox21.Width = 0.1875F;
            // 
            // txtJyuuryou
            // 
            this.txtJyuuryou.CanGrow = false;
            this.txtJyuuryou.DataField = "JYUURYOU";
            this.txtJyuuryou.Height = 0.1875F;
            this.txtJyuuryou.Left = 2.616732F;
            this.txtJyuuryou.Name = "txtJyuuryou";
            this.txtJyuuryou.OutputFormat = resources.GetString("txtJyuuryou.OutputFormat");
            this.txtJyuuryou.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: normal; text-align: right; ver" +
    "tical-align: bottom; white-space: nowrap";
            this.txtJyuuryou.Text = "24";
            this.txtJyuuryou.Top = 0.5625985F;
            this.txtJyuuryou.Width = 0.6251969F;
            // 
            // txtBikou
            // 
            this.txtBikou.CanGrow = false;
            this.txtBikou.DataField = "BIKOU";
            this.txtBikou.Height = 0.1875F;
            this.txtBikou.Left = 0.55438F;
            this.txtBikou.Name = "txtBikou";
            this.txtBikou.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: bold; vertical-align: bottom; w" +
    "hite-space: nowrap";
            this.txtBikou.Text = "8：10　ユニック　①";
            this.txtBikou.Top = 1.624902F;
            this.txtBikou.Width = 2.375F;
            // 
            // txtTekiZai
            // 
            this.txtTekiZai.CanGrow = false;
            this.txtTekiZai.DataField = "TEKIZAI";
            this.txtTekiZai.Height = 0.1875F;
            this.txtTekiZai.Left = 1.17933F;
            this.txtTekiZai.Name = "txtTekiZai";
            this.txtTekiZai.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: bold; vertical-align: bottom; w" +
    "hite-space: nowrap";
            this.txtTekiZai.Text = "適材（4m/2）×12本";
            this.txtTekiZai.Top = 0.5625985F;
            this.txtTekiZai.Width = 1.4375F;
            // 
            // txtHonsuu
            // 
            this.txtHonsuu.CanGrow = false;
            this.txtHonsuu.DataField = "HONSUU";
            this.txtHonsuu.Height = 0.4375F;
            this.txtHonsuu.Left = 3.42933F;
            this.txtHonsuu.Name = "txtHonsuu";
            this.txtHonsuu.OutputFormat = resources.GetString("txtHonsuu.OutputFormat");
            this.txtHonsuu.Style = "font-family: ＭＳ Ｐゴシック; font-size: 20pt; font-weight: bold; text-align: right; verti" +
    "cal-align: middle; white-space: nowrap";
            this.txtHonsuu.Text = "1,247";
            this.txtHonsuu.Top = 0.125F;
            this.txtHonsuu.Width = 0.6875F;
            // 
            // txtHannyuubi
            // 
            this.txtHannyuubi.CanGrow = false;
            this.txtHannyuubi.DataField = "HANNYUUBI";
            this.txtHannyuubi.Height = 0.1875F;
            this.txtHannyuubi.Left = 0.5543307F;
            this.txtHannyuubi.Name = "txtHannyuubi";
            this.txtHannyuubi.Style = "font-family: ＭＳ Ｐゴシック; font-size: 10pt; font-weight: bold; text-align: right; vertic" +
    "al-align: bottom; white-space: nowrap";
            this.txtHannyuubi.Text = "10月22日";
            this.txtHannyuubi.Top = 0.5625F;
            this.txtHannyuubi.Width = 0.625F;
            // 
            // lblKei
            // 
            this.lblKei.DataField = "KEI";
            this.lblKei.Height = 0.4375F;
            this.lblKei.HyperLink = null;
            this.lblKei.Left = 0.5543307F;
            this.lblKei.Name = "lblKei";
            this.lblKei.Style = "font-family: ＭＳ Ｐゴシック; font-size: 20pt; font-weight: bold; vertical-align: middle";
            this.lblKei.Text = "D10";
            this.lblKei.Top = 0.125F;
            this.lblKei.Width = 0.625F;
            // 
            // line104
            // 
            this.line104.Height = 0.3125F;
            this.line104.Left = 0.5543307F;
            this.line104.LineWeight = 1F;
            this.line104.Name = "line104";
            this.line104.Top = 0.125F;
            this.line104.Width = 0F;
            this.line104.X1 = 0.5543307F;
            this.line104.X2 = 0.5543307F;
            this.line104.Y1 = 0.4375F;
            this.line104.Y2 = 0.125F;
            // 
            // txtKyoudo
            // 
            this.txtKyoudo.CanGrow = false;
            this.txtKyoudo.DataField = "KYOUDO";
            this.txtKyoudo.Height = 0.4375F;
            this.txtKyoudo.Left = 1.17933F;
            this.txtKyoudo.Name = "txtKyoudo";
            this.txtKyoudo.Style = "font-family: ＭＳ Ｐゴシック; font-size: 20pt; font-weight: bold; vertical-align: middle; w" +
    "hite-space: nowrap";
            this.txtKyoudo.Text = "SD295A";
            this.txtKyoudo.Top = 0.125F;
            this.txtKyoudo.Width = 1.0625F;
            // 
            // line2
            // 
            this.line2.Height = 0.4375F;
            this.line2.Left = 2.24183F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.125F;
            this.line2.Width = 0F;
            this.line2.X1 = 2.24183F;
            this.line2.X2 = 2.24183F;
            this.line2.Y1 = 0.5625F;
            this.line2.Y2 = 0.125F;
            // 
            // line4
            // 
            this.line4.Height = 1.75F;
            this.line4.Left = 4.366815F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.125F;
            this.line4.Width = 0F;
            this.line4.X1 = 4.366815F;
            this.line4.X2 = 4.366815F;
            this.line4.Y1 = 1.875F;
            this.line4.Y2 = 0.125F;
            // 
            // spTop
            // 
            this.spTop.BackColor = System.Drawing.Color.White;
            this.spTop.Height = 0.125F;
            this.spTop.Left = 0.5543307F;
            this.spTop.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.spTop.Name = "spTop";
            this.spTop.RoundingRadius = ((GrapeCity.ActiveReports.Controls.CornersRadius)(9.999999F));
            this.spTop.Top = 0F;
            this.spTop.Width = 6.5625F;
            // 
            // line7
            // 
            this.line7.Height = 1.9375F;
            this.line7.Left = 0.5543307F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.125F;
            this.line7.Width = 0F;
            this.line7.X1 = 0.5543307F;
            this.line7.X2 = 0.5543307F;
            this.line7.Y1 = 2.0625F;
            this.line7.Y2 = 0.125F;
            // 
            // spRight
            // 
            this.spRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.spRight.Height = 2.0625F;
            this.spRight.Left = 7.116715F;
            this.spRight.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.spRight.Name = "spRight";
            this.spRight.RoundingRadius = ((GrapeCity.ActiveReports.Controls.CornersRadius)(9.999999F));
            this.spRight.Top = 0.1248032F;
            this.spRight.Width = 0.125F;
            // 
            // line10
            // 
            this.line10.Height = 2.0625F;
            this.line10.Left = 7.116819F;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0.125F;
            this.line10.Width = 0F;
            this.line10.X1 = 7.116819F;
            this.line10.X2 = 7.116819F;
            this.line10.Y1 = 2.1875F;
            this.line10.Y2 = 0.125F;
            // 
            // line105
            // 
            this.line105.Height = 0.4375F;
            this.line105.Left = 1.17933F;
            this.line105.LineWeight = 1F;
            this.line105.Name = "line105";
            this.line105.Top = 0.125F;
            this.line105.Width = 0F;
            this.line105.X1 = 1.17933F;
            this.line105.X2 = 1.17933F;
            this.line105.Y1 = 0.5625F;
            this.line105.Y2 = 0.125F;
            // 
            // line11
            // 
            this.line11.Height = 0.4375F;
            this.line11.Left = 3.42933F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0.125F;
            this.line11.Width = 0F;
            this.line11.X1 = 3.42933F;
            this.line11.X2 = 3.42933F;
            this.line11.Y1 = 0.5625F;
            this.line11.Y2 = 0.125F;
            // 
            // line12
            // 
            this.line12.Height = 0F;
            this.line12.Left = 0.5543307F;
            this.line12.LineWeight = 1F;
            this.line12.Name = "line12";
            this.line12.Top = 0.75F;
            this.line12.Width = 3.812484F;
            this.line12.X1 = 0.5543307F;
            this.line12.X2 = 4.366815F;
            this.line12.Y1 = 0.75F;
            this.line12.Y2 = 0.75F;
            // 
            // line18
            // 
            this.line18.Height = 0F;
            this.line18.Left = 0.55438F;
            this.line18.LineWeight = 1F;
            this.line18.Name = "line18";
            this.line18.Top = 1.437402F;
            this.line18.Width = 3.812338F;
            this.line18.X1 = 0.55438F;
            this.line18.X2 = 4.366718F;
            this.line18.Y1 = 1.437402F;
            this.line18.Y2 = 1.437402F;
            // 
            // line19
            // 
            this.line19.Height = 9.918213E-05F;
            this.line19.Left = 0.55438F;
            this.line19.LineWeight = 1F;
            this.line19.Name = "line19";
            this.line19.Top = 1.624803F;
            this.line19.Width = 3.812338F;
            this.line19.X1 = 0.55438F;
            this.line19.X2 = 4.366718F;
            this.line19.Y1 = 1.624902F;
            this.line19.Y2 = 1.624803F;
            // 
            // line5
            // 
            this.line5.Height = 0.1875F;
            this.line5.Left = 4.804313F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 1.8125F;
            this.line5.Width = 0F;
            this.line5.X1 = 4.804313F;
            this.line5.X2 = 4.804313F;
            this.line5.Y1 = 2F;
            this.line5.Y2 = 1.8125F;
            // 
            // line21
            // 
            this.line21.Height = 0F;
            this.line21.Left = 0.5541338F;
            this.line21.LineWeight = 1F;
            this.line21.Name = "line21";
            this.line21.Top = 1.812599F;
            this.line21.Width = 3.812484F;
            this.line21.X1 = 0.5541338F;
            this.line21.X2 = 4.366618F;
            this.line21.Y1 = 1.812599F;
            this.line21.Y2 = 1.812599F;
            // 
            // line9
            // 
            this.line9.Height = 0.3125F;
            this.line9.Left = 4.366815F;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 1.875F;
            this.line9.Width = 0F;
            this.line9.X1 = 4.366815F;
            this.line9.X2 = 4.366815F;
            this.line9.Y1 = 2.1875F;
            this.line9.Y2 = 1.875F;
            // 
            // line28
            // 
            this.line28.Height = 0.1875F;
            this.line28.Left = 4.616813F;
            this.line28.LineWeight = 1F;
            this.line28.Name = "line28";
            this.line28.Top = 1.8125F;
            this.line28.Width = 0F;
            this.line28.X1 = 4.616813F;
            this.line28.X2 = 4.616813F;
            this.line28.Y1 = 2F;
            this.line28.Y2 = 1.8125F;
            // 
            // line15
            // 
            this.line15.Height = 0.1875F;
            this.line15.Left = 1.366879F;
            this.line15.LineWeight = 1F;
            this.line15.Name = "line15";
            this.line15.Top = 1.437402F;
            this.line15.Width = 0F;
            this.line15.X1 = 1.366879F;
            this.line15.X2 = 1.366879F;
            this.line15.Y1 = 1.624902F;
            this.line15.Y2 = 1.437402F;
            // 
            // line16
            // 
            this.line16.Height = 0.1875F;
            this.line16.Left = 2.179379F;
            this.line16.LineWeight = 1F;
            this.line16.Name = "line16";
            this.line16.Top = 1.437402F;
            this.line16.Width = 0F;
            this.line16.X1 = 2.179379F;
            this.line16.X2 = 2.179379F;
            this.line16.Y1 = 1.624902F;
            this.line16.Y2 = 1.437402F;
            // 
            // line22
            // 
            this.line22.Height = 0.1875F;
            this.line22.Left = 2.804379F;
            this.line22.LineWeight = 1F;
            this.line22.Name = "line22";
            this.line22.Top = 1.437402F;
            this.line22.Width = 0F;
            this.line22.X1 = 2.804379F;
            this.line22.X2 = 2.804379F;
            this.line22.Y1 = 1.624902F;
            this.line22.Y2 = 1.437402F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 0.5543307F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.5625F;
            this.line6.Width = 3.812484F;
            this.line6.X1 = 0.5543307F;
            this.line6.X2 = 4.366815F;
            this.line6.Y1 = 0.5625F;
            this.line6.Y2 = 0.5625F;
            // 
            // line24
            // 
            this.line24.Height = 0.1875F;
            this.line24.Left = 1.17933F;
            this.line24.LineWeight = 1F;
            this.line24.Name = "line24";
            this.line24.Top = 0.5625F;
            this.line24.Width = 0F;
            this.line24.X1 = 1.17933F;
            this.line24.X2 = 1.17933F;
            this.line24.Y1 = 0.75F;
            this.line24.Y2 = 0.5625F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 0.5543307F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.125F;
            this.line8.Width = 6.562489F;
            this.line8.X1 = 0.5543307F;
            this.line8.X2 = 7.116819F;
            this.line8.Y1 = 0.125F;
            this.line8.Y2 = 0.125F;
            // 
            // shape
            // 
            this.shape.Height = 0.4375F;
            this.shape.Left = 2.24183F;
            this.shape.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.shape.LineWeight = 5F;
            this.shape.Name = "shape";
            this.shape.RoundingRadius = ((GrapeCity.ActiveReports.Controls.CornersRadius)(9.999999F));
            this.shape.Top = 0.125F;
            this.shape.Width = 2.125F;
            // 
            // lblXY5
            // 
            this.lblXY5.Height = 0.1875F;
            this.lblXY5.HyperLink = null;
            this.lblXY5.Left = 4.616813F;
            this.lblXY5.Name = "lblXY5";
            this.lblXY5.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY5.Text = "5";
            this.lblXY5.Top = 1.5F;
            this.lblXY5.Visible = false;
            this.lblXY5.Width = 0.4375F;
            // 
            // lblXY2
            // 
            this.lblXY2.Height = 0.1875F;
            this.lblXY2.HyperLink = null;
            this.lblXY2.Left = 4.616813F;
            this.lblXY2.Name = "lblXY2";
            this.lblXY2.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY2.Text = "2";
            this.lblXY2.Top = 0.9375F;
            this.lblXY2.Visible = false;
            this.lblXY2.Width = 0.4375F;
            // 
            // lblXY4
            // 
            this.lblXY4.Height = 0.1875F;
            this.lblXY4.HyperLink = null;
            this.lblXY4.Left = 4.616813F;
            this.lblXY4.Name = "lblXY4";
            this.lblXY4.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY4.Text = "4";
            this.lblXY4.Top = 1.3125F;
            this.lblXY4.Visible = false;
            this.lblXY4.Width = 0.4375F;
            // 
            // lblXY3
            // 
            this.lblXY3.Height = 0.1875F;
            this.lblXY3.HyperLink = null;
            this.lblXY3.Left = 4.616813F;
            this.lblXY3.Name = "lblXY3";
            this.lblXY3.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY3.Text = "3";
            this.lblXY3.Top = 1.125F;
            this.lblXY3.Visible = false;
            this.lblXY3.Width = 0.4375F;
            // 
            // lblXY1
            // 
            this.lblXY1.Height = 0.1875F;
            this.lblXY1.HyperLink = null;
            this.lblXY1.Left = 4.616813F;
            this.lblXY1.Name = "lblXY1";
            this.lblXY1.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY1.Text = "1";
            this.lblXY1.Top = 0.75F;
            this.lblXY1.Visible = false;
            this.lblXY1.Width = 0.4375F;
            // 
            // lblXY9
            // 
            this.lblXY9.Height = 0.1875F;
            this.lblXY9.HyperLink = null;
            this.lblXY9.Left = 5.304313F;
            this.lblXY9.Name = "lblXY9";
            this.lblXY9.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY9.Text = "9";
            this.lblXY9.Top = 1.3125F;
            this.lblXY9.Visible = false;
            this.lblXY9.Width = 0.4375F;
            // 
            // lblXY7
            // 
            this.lblXY7.Height = 0.1875F;
            this.lblXY7.HyperLink = null;
            this.lblXY7.Left = 5.304313F;
            this.lblXY7.Name = "lblXY7";
            this.lblXY7.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY7.Text = "7";
            this.lblXY7.Top = 0.9375F;
            this.lblXY7.Visible = false;
            this.lblXY7.Width = 0.4375F;
            // 
            // lblXY8
            // 
            this.lblXY8.Height = 0.1875F;
            this.lblXY8.HyperLink = null;
            this.lblXY8.Left = 5.304313F;
            this.lblXY8.Name = "lblXY8";
            this.lblXY8.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY8.Text = "8";
            this.lblXY8.Top = 1.125F;
            this.lblXY8.Visible = false;
            this.lblXY8.Width = 0.4375F;
            // 
            // lblXY6
            // 
            this.lblXY6.Height = 0.1875F;
            this.lblXY6.HyperLink = null;
            this.lblXY6.Left = 5.304313F;
            this.lblXY6.Name = "lblXY6";
            this.lblXY6.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY6.Text = "6";
            this.lblXY6.Top = 0.75F;
            this.lblXY6.Visible = false;
            this.lblXY6.Width = 0.4375F;
            // 
            // lblXY10
            // 
            this.lblXY10.Height = 0.1875F;
            this.lblXY10.HyperLink = null;
            this.lblXY10.Left = 5.304313F;
            this.lblXY10.Name = "lblXY10";
            this.lblXY10.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY10.Text = "10";
            this.lblXY10.Top = 1.5F;
            this.lblXY10.Visible = false;
            this.lblXY10.Width = 0.4375F;
            // 
            // lblXY14
            // 
            this.lblXY14.Height = 0.1875F;
            this.lblXY14.HyperLink = null;
            this.lblXY14.Left = 6.054314F;
            this.lblXY14.Name = "lblXY14";
            this.lblXY14.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY14.Text = "14";
            this.lblXY14.Top = 1.3125F;
            this.lblXY14.Visible = false;
            this.lblXY14.Width = 0.4375F;
            // 
            // lblXY12
            // 
            this.lblXY12.Height = 0.1875F;
            this.lblXY12.HyperLink = null;
            this.lblXY12.Left = 6.054314F;
            this.lblXY12.Name = "lblXY12";
            this.lblXY12.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY12.Text = "12";
            this.lblXY12.Top = 0.9375F;
            this.lblXY12.Visible = false;
            this.lblXY12.Width = 0.4375F;
            // 
            // lblXY13
            // 
            this.lblXY13.Height = 0.1875F;
            this.lblXY13.HyperLink = null;
            this.lblXY13.Left = 6.054314F;
            this.lblXY13.Name = "lblXY13";
            this.lblXY13.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY13.Text = "13";
            this.lblXY13.Top = 1.125F;
            this.lblXY13.Visible = false;
            this.lblXY13.Width = 0.4375F;
            // 
            // lblXY15
            // 
            this.lblXY15.Height = 0.1875F;
            this.lblXY15.HyperLink = null;
            this.lblXY15.Left = 6.054314F;
            this.lblXY15.Name = "lblXY15";
            this.lblXY15.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY15.Text = "15";
            this.lblXY15.Top = 1.5F;
            this.lblXY15.Visible = false;
            this.lblXY15.Width = 0.4375F;
            // 
            // lblXY11
            // 
            this.lblXY11.Height = 0.1875F;
            this.lblXY11.HyperLink = null;
            this.lblXY11.Left = 6.054314F;
            this.lblXY11.Name = "lblXY11";
            this.lblXY11.Style = "font-family: ＭＳ Ｐゴシック; font-size: 11pt; text-align: right; white-space: nowrap";
            this.lblXY11.Text = "11";
            this.lblXY11.Top = 0.75F;
            this.lblXY11.Visible = false;
            this.lblXY11.Width = 0.4375F;
            // 
            // line13
            // 
            this.line13.Height = 0.1874999F;
            this.line13.Left = 2.616732F;
            this.line13.LineWeight = 1F;
            this.line13.Name = "line13";
            this.line13.Top = 0.5625001F;
            this.line13.Width = 0F;
            this.line13.X1 = 2.616732F;
            this.line13.X2 = 2.616732F;
            this.line13.Y1 = 0.75F;
            this.line13.Y2 = 0.5625001F;
            // 
            // line20
            // 
            this.line20.Height = 0.1875F;
            this.line20.Left = 2.92938F;
            this.line20.LineWeight = 1F;
            this.line20.Name = "line20";
            this.line20.Top = 1.624902F;
            this.line20.Width = 0F;
            this.line20.X1 = 2.92938F;
            this.line20.X2 = 2.92938F;
            this.line20.Y1 = 1.812402F;
            this.line20.Y2 = 1.624902F;
            // 
            // line26
            // 
            this.line26.Height = 0F;
            this.line26.Left = 4.366815F;
            this.line26.LineWeight = 1F;
            this.line26.Name = "line26";
            this.line26.Top = 1.8125F;
            this.line26.Width = 2.750005F;
            this.line26.X1 = 4.366815F;
            this.line26.X2 = 7.116819F;
            this.line26.Y1 = 1.8125F;
            this.line26.Y2 = 1.8125F;
            // 
            // line27
            // 
            this.line27.Height = 0F;
            this.line27.Left = 4.366815F;
            this.line27.LineWeight = 1F;
            this.line27.Name = "line27";
            this.line27.Top = 2.1875F;
            this.line27.Width = 2.750005F;
            this.line27.X1 = 4.366815F;
            this.line27.X2 = 7.116819F;
            this.line27.Y1 = 2.1875F;
            this.line27.Y2 = 2.1875F;
            // 
            // line29
            // 
            this.line29.Height = 0F;
            this.line29.Left = 4.366815F;
            this.line29.LineWeight = 1F;
            this.line29.Name = "line29";
            this.line29.Top = 2F;
            this.line29.Width = 2.750005F;
            this.line29.X1 = 4.366815F;
            this.line29.X2 = 7.116819F;
            this.line29.Y1 = 2F;
            this.line29.Y2 = 2F;
            // 
            // line1
            // 
            this.line1.Height = 0.1874999F;
            this.line1.Left = 3.42933F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.5625001F;
            this.line1.Width = 0F;
            this.line1.X1 = 3.42933F;
            this.line1.X2 = 3.42933F;
            this.line1.Y1 = 0.75F;
            this.line1.Y2 = 0.5625001F;
            // 
            // lblMake
            // 
            this.lblMake.DataField = "MAKER";
            this.lblMake.Height = 0.3122047F;
            this.lblMake.HyperLink = null;
            this.lblMake.Left = 4.366536F;
            this.lblMake.Name = "lblMake";
            this.lblMake.Style = "font-family: ＭＳ Ｐゴシック; font-size: 14pt; font-weight: bold; vertical-align: middle";
            this.lblMake.Text = "";
            this.lblMake.Top = 0.1251969F;
            this.lblMake.Width = 1.76063F;
            // 
            // RptEFuList
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.666667F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; colo" +
            "r: Black; font-family: MS UI Gothic; ddo-char-set: 128", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 14pt; font-weight: bold", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new GrapeCity.ActiveReports.SectionReport.FetchEventHandler(this.RptEFuList_FetchData);
            this.DataInitialize += new System.EventHandler(this.RptEFuList_DataInitialize);
            this.detail.Format += new System.EventHandler(this.detail_Format);
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSharp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHanti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHanti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBikouDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKouku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJyuuryou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBikou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTekiZai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHonsuu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHannyuubi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKyoudo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXY11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
