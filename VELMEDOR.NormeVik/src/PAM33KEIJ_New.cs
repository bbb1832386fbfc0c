/*
 * A Windows Forms editor for one AM33KEIJDC record, assigned through AM33DC before the form loads.
 * On Load it reads or stores the DinCadPath setting and builds the remnant-length grid with two
 * merged header rows. It then fills the processing-method combo box from ServiceApi data and calls
 * DoInit. Records with IsNew false are then shown and snapshotted, while new records disable the
 * Prev/Next buttons. The AM33DCPreview setter redraws the shape image in two picture boxes and
 * overlays numbered labels at scaled coordinates. The reference button loads a JPG, marks the
 * image as changed and reassigns that preview.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    public partial class PAM33KEIJ_New : BaseForm
    {
        //引数セット情報
        private DINServerObject.AM33KEIJDC _am33DC;

        private int _nStartX;
        private int _nStartY;
        private bool _bBeginDrag;
        private bool _bShift;

        /// <summary>
        /// Must be set before the form loads, because the Load handler reads its IsNew flag to
        /// choose between edit and new mode; if it is still null there, the resulting exception is
        /// logged and the rest of Load is skipped.
        /// </summary>
        public DINServerObject.AM33KEIJDC AM33DC
        {
            set
            {
                _am33DC = value;
            }
            get
            {
                return _am33DC;
            }
        }

        //継手コードのリスト
        public SortedList<string, string> KeijyouCDList
        {
            // Replaces the list reference itself; the backing field starts as an empty SortedList,
            // so the getter returns null only after a caller assigns null.
            set
            {
                _lstKeijyouCD = value;
            }
            get { return _lstKeijyouCD; }
        }

        /// <summary>
        /// 画面タイプ
        /// </summary>
        public int Type
        {
            get;
            set;
        }

        //検証中かを識別
        private bool _bIsValidated = true;
        /// <summary>
        /// Fifteen circled numbers, so index 0 holds the mark for 1 and index 14 the mark for 15.
        /// </summary>
        private string[] _strCalCount = new string[] { "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮" };
        /// <summary>
        /// Same marks shifted by one with an empty first entry, so index n holds the mark for n
        /// (index 3 gives ③) and index 0 gives an empty string.
        /// </summary>
        private string[] _strSunpouName = new string[] { "", "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮" };

        //最初始まる
        private bool _bFirstSelected = true;

        /// <summary>
        /// Full path of the image chosen through the reference button; the text box shows only the
        /// name returned by GetFileName.
        /// </summary>
        private string _strLocalFilePath = "";   //アバウン画像パス
        private String _strFileExtension = "";

        private System.Collections.Hashtable _hsKeiJOption = new System.Collections.Hashtable();

        private SortedList<String, String> _lstKeijyouCD = new SortedList<string, string>();
        /// <summary>
        /// Set to true when a new record is opened or a file is picked in the reference dialog.
        /// </summary>
        private bool _bImageIsChanged = false; //画像データが更新されたかどうか

        private bool _fristflag = true;                //初回フラグ

        FormDataSnapshot _originalDataSnapshot;       //画面データスナップショット

        #region 加工方法連動変数
        /// <summary>
        /// Filled in Load: this table maps a method name (AM35002) to its code (AM35003), and the
        /// _2 table maps code back to name; the "指定なし" entry pairs with a single space in both.
        /// </summary>
        Hashtable _hsAM35009 = new Hashtable();
        Hashtable _hsAM35009_2 = new Hashtable();
        #endregion

        /// <summary>
        /// Fallback used by Load when the DinCadPath setting is empty; Load also writes it back to
        /// the config.
        /// </summary>
        private string dinCadDefaultPath = "C:\\DORMETIA\\DINCAD2\\Application";
        /// <summary>
        /// Starts true but Load overwrites it with whether the configured folder exists; the
        /// reference button shows btn_AddDINCAD only when this is true and an image loaded.
        /// </summary>
        private bool dinCadPathExist = true;

        #region 余長グリッド定義
        /// <summary>
        /// Parallel arrays for the remnant grid: entry i of each (header, column name, width,
        /// alignment) describes the same column, so all four must keep six entries in the same
        /// order; Load looks up LENGTH1..3 by name.
        /// </summary>
        private string[] _strCols = new string[] { "", "径", "", "余長", "", "" };
        private string[] _strNames = new string[] { "ROWNO", "KEICD", "KEI", "LENGTH1", "LENGTH2", "LENGTH3" };
        private int[] _nWidths = new int[] { 30, 50, 50, 80, 80, 80 };
        private C1.Win.C1FlexGrid.TextAlignEnum[] _alignCols = new C1.Win.C1FlexGrid.TextAlignEnum[] {
            C1.Win.C1FlexGrid.TextAlignEnum.RightCenter,
            C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter,
            C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter,
            C1.Win.C1FlexGrid.TextAlignEnum.RightCenter,
            C1.Win.C1FlexGrid.TextAlignEnum.RightCenter,
            C1.Win.C1FlexGrid.TextAlignEnum.RightCenter };
        #endregion

        #region コントロール
        private System.ComponentModel.IContainer components;
        private Label label10;
        private TextBoxPlus txtKeiJyouCD;
        private Label lblKeijyouCD;
        private TextBoxPlus txtKeiJyouName;
        private Label lblKeijyouName;
        private Label lblKeijyouKind;
        private Label lblKakouMethod;
        private Label lblHinsyu;
        private Label lblHanti;
        private Label lblBandKbn;
        private Label lblGroupCD;
        private TextBoxPlus txtFilePath;
        private TextBoxPlus txtMageKaisu;
        private Label label13;
        private Button btnReference;
        private GroupBox gbxProgress;
        private CheckBox chkRequired1;
        private Panel pnlAll;
        private Label lblA;
        private Label lblNo1;
        private Panel pnlA1;
        private RadioButton rdoDoNot1;
        private RadioButton rdoDo1;
        private Panel pnlB1;
        private RadioButton rdoAngleValue1;
        private RadioButton rdoAngle1;
        private RadioButton rdoLen1;
        private Panel pnlB2;
        private RadioButton rdoAngleValue2;
        private RadioButton rdoAngle2;
        private RadioButton rdoLen2;
        private Panel pnlA2;
        private RadioButton rdoDoNot2;
        private RadioButton rdoDo2;
        private Label lblNo2;
        private Panel pnlB8;
        private RadioButton rdoAngleValue8;
        private RadioButton rdoAngle8;
        private RadioButton rdoLen8;
        private Panel pnlA8;
        private RadioButton rdoDoNot8;
        private RadioButton rdoDo8;
        private Panel pnlB7;
        private RadioButton rdoAngleValue7;
        private RadioButton rdoAngle7;
        private RadioButton rdoLen7;
        private Panel pnlA7;
        private RadioButton rdoDoNot7;
        private RadioButton rdoDo7;
        private Panel pnlB6;
        private RadioButton rdoAngleValue6;
        private RadioButton rdoAngle6;
        private RadioButton rdoLen6;
        private Panel pnlA6;
        private RadioButton rdoDoNot6;
        private RadioButton rdoDo6;
        private Panel pnlB5;
        private RadioButton rdoAngleValue5;
        private RadioButton rdoAngle5;
        private RadioButton rdoLen5;
        private Panel pnlA5;
        private RadioButton rdoDoNot5;
        private RadioButton rdoDo5;
        private Panel pnlB4;
        private RadioButton rdoAngleValue4;
        private RadioButton rdoAngle4;
        private RadioButton rdoLen4;
        private Panel pnlA4;
        private RadioButton rdoDoNot4;
        private RadioButton rdoDo4;
        private Panel pnlB3;
        private RadioButton rdoAngleValue3;
        private RadioButton rdoAngle3;
        private RadioButton rdoLen3;
        private Panel pnlA3;
        private RadioButton rdoDoNot3;
        private RadioButton rdoDo3;
        private Panel pnlB14;
        private RadioButton rdoAngleValue14;
        private RadioButton rdoAngle14;
        private RadioButton rdoLen14;
        private Panel pnlA14;
        private RadioButton rdoDoNot14;
        private RadioButton rdoDo14;
        private Panel pnlB13;
        private RadioButton rdoAngleValue13;
        private RadioButton rdoAngle13;
        private RadioButton rdoLen13;
        private Panel pnlA13;
        private RadioButton rdoDoNot13;
        private RadioButton rdoDo13;
        private Panel pnlB12;
        private RadioButton rdoAngleValue12;
        private RadioButton rdoAngle12;
        private RadioButton rdoLen12;
        private Panel pnlA12;
        private RadioButton rdoDoNot12;
        private RadioButton rdoDo12;
        private Panel pnlB11;
        private RadioButton rdoAngleValue11;
        private RadioButton rdoAngle11;
        private RadioButton rdoLen11;
        private Panel pnlA11;
        private RadioButton rdoDoNot11;
        private RadioButton rdoDo11;
        private Panel pnlB10;
        private RadioButton rdoAngleValue10;
        private RadioButton rdoAngle10;
        private RadioButton rdoLen10;
        private Panel pnlA10;
        private RadioButton rdoDoNot10;
        private RadioButton rdoDo10;
        private Panel pnlB9;
        private RadioButton rdoAngleValue9;
        private RadioButton rdoAngle9;
        private RadioButton rdoLen9;
        private Panel pnlA9;
        private RadioButton rdoDoNot9;
        private RadioButton rdoDo9;
        private Label lblNo15;
        private Label lblNo12;
        private Label lblNo14;
        private Label lblNo13;
        private Label lblNo9;
        private Label lblNo11;
        private Label lblNo10;
        private Label lblNo6;
        private Label lblNo8;
        private Label lblNo7;
        private Label lblNo5;
        private Label lblNo4;
        private Label lblNo3;
        private Panel pnlB15;
        private RadioButton rdoAngleValue15;
        private RadioButton rdoAngle15;
        private RadioButton rdoLen15;
        private Panel pnlA15;
        private RadioButton rdoDoNot15;
        private RadioButton rdoDo15;
        private TextBoxPlus txtCalculation;
        private Label lblExpression;
        private Button btnDo;
        private Button btnClose;
        private Button btnClear;
        private C1.Win.C1FlexGrid.C1FlexGrid fgdRemnant;
        private Panel pnlA;
        private Label lblNo;
        private Button btnAdd;
        private Label lblXY1;
        private Label lblXY2;
        private Label lblXY3;
        private Label lblXY6;
        private Label lblXY5;
        private Label lblXY4;
        private Label lblXY9;
        private Label lblXY8;
        private Label lblXY7;
        private Label lblXY12;
        private Label lblXY11;
        private Label lblXY10;
        private Label lblXY15;
        private Label lblXY14;
        private Label lblXY13;
        private PictureBox picImage;
        private Panel pnlRequired;
        private Panel pnlRequired3;
        private CheckBox chkRequired3;
        private Panel pnlRequired5;
        private CheckBox chkRequired5;
        private Panel pnlRequired4;
        private Panel pnlRequired13;
        private Panel pnlRequired14;
        private Panel pnlRequired15;
        private Panel pnlRequired6;
        private Panel pnlRequired7;
        private Panel pnlRequired8;
        private Panel pnlRequired9;
        private Panel pnlRequired10;
        private Panel pnlRequired11;
        private Panel pnlRequired12;
        private CheckBox chkRequired12;
        private CheckBox chkRequired11;
        private CheckBox chkRequired10;
        private CheckBox chkRequired9;
        private CheckBox chkRequired8;
        private CheckBox chkRequired7;
        private CheckBox chkRequired6;
        private CheckBox chkRequired15;
        private CheckBox chkRequired14;
        private CheckBox chkRequired13;
        private CheckBox chkRequired4;
        private Panel pnlRequired2;
        private CheckBox chkRequired2;
        private Panel pnlRequired1;
        private Label lblBendTimes;
        private Label lblFileName;
        private CheckedListBox clbHinsyu;
        private TextBoxPlus txtGroupCD;
        private Panel pnlKeijyouKind;
        private RadioButton rbNomal;
        private RadioButton rbThreeD;
        private RadioButton rbBand;
        private Panel pnlHanti;
        private RadioButton rbHanti2;
        private RadioButton rbHanti1;
        private Panel pnlBandKbn;
        private RadioButton rbBand1;
        private RadioButton rbBand2;
        private CheckBox chkRequired;
        private TextBoxPlus txtEdit1;
        private Panel pnlB;
        private Label lblB;
        private Label lblMakingu;
        private Panel pnlMakingu;
        private RadioButton rbMakingu1;
        private RadioButton rbMakingu2;
        private Button btnPrev;
        private Button btnNext;
        private RadioButton rbBetuZu;
        private ComboBoxPlus cboKakouMethod;
        private Button btn_CreateImage;
        private RadioButton rdb_4;
        private RadioButton rdb_3;
        private Panel panel1;
        private PictureBox picKeijyou;
        private ToolTip toolTip;
        private Button btn_AddDINCAD;
        private Button btn_OpenComputeSymbol;
        private Label label1;
        private Panel panel2;
        private PictureBox picKeijyou2;
        private Label label2;
        #endregion

        // マルチイメージ画面共通処理 S
        private DINServerObject.AM33KEIJDC _am33DCPreview;

        /// <summary>
        /// Assigning a record rebuilds both picture boxes from its ImageFile and coordinates;
        /// assigning null leaves them as they are. Any exception is logged and swallowed, and
        /// layout is resumed in the finally block.
        /// </summary>
        public DINServerObject.AM33KEIJDC AM33DCPreview
        {
            get { return _am33DCPreview; }
            set
            {
                try
                {
                _am33DCPreview = value;

                //回次情報を上書く
                if (_am33DCPreview != null)
                {
                    // Font name, size and bold flag for the first picture box come from app
                    // settings, with fallbacks when a key is absent; a FontSize value that
                    // StringToInt cannot convert falls back to 9.
                    String fontName = PFunc.GetSettingValue(Config.AppSettings.Settings, "Font", "ＭＳ 明朝");
                    int fontSize = PFunc.StringToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, "FontSize", "9"), 9);
                    FontStyle fontStyle = PFunc.GetSettingValue(Config.AppSettings.Settings, "Bold", "0") == "0" ? FontStyle.Regular : FontStyle.Bold;
                    // Clearing the child controls first removes the labels of a previous preview,
                    // so repeated assignments do not stack labels.
                    picKeijyou.SuspendLayout();
                    picKeijyou.Controls.Clear();
                    picKeijyou.Image = PFunc.GetImageFormFile(_am33DCPreview.ImageFile);
                    picKeijyou2.SuspendLayout();
                    picKeijyou2.Controls.Clear();
                    picKeijyou2.Image = PFunc.GetImageFormFile(_am33DCPreview.ImageFile);

                    // Reads exactly 15 coordinate entries; a Coordinates collection with fewer
                    // entries throws, and the exception is logged by the catch below.
                    for (int i = 0; i < 15; i++)
                    {
                        // Only positions with UsingKbn above zero get labels; other indices leave
                        // gaps, so label text still follows the index, not a running count.
                        if (_am33DCPreview.Coordinates[i].UsingKbn > 0)
                        {
                            //数量フォント
                            Label lblKaisu = new Label();
                            lblKaisu.Name = String.Format("lbl{0}", i);
                            lblKaisu.BackColor = Color.Transparent;
                            lblKaisu.ForeColor = SystemColors.ControlText;
                            lblKaisu.AutoSize = false;
                            lblKaisu.Visible = true;
                            lblKaisu.Font = new Font(fontName, fontSize, fontStyle);
                            lblKaisu.TextAlign = ContentAlignment.TopRight;
                            lblKaisu.TabIndex = i;
                            // Label text is (index+1) times 100 when rdb_3 is checked, otherwise
                            // times 1000: index 2 shows "300" or "3000". The label size is
                            // measured from the base value "100" or "1000" in that label's font.
                            int intText = rdb_3.Checked ? 100 : 1000;
                            Size size = TextRenderer.MeasureText(intText.ToString(), lblKaisu.Font);
                            lblKaisu.Size = size;
                            lblKaisu.Text = ((i + 1) * intText).ToString();

                            //数値フォント
                            Label lblKaisu2 = new Label();
                            // The second label repeats the first but always uses a fixed 9-point
                            // font, giving the same numbers on picKeijyou2 at a different font.
                            lblKaisu2.Name = String.Format("lbl{0}", i);
                            lblKaisu2.BackColor = Color.Transparent;
                            lblKaisu2.ForeColor = SystemColors.ControlText;
                            lblKaisu2.AutoSize = false;
                            lblKaisu2.Visible = true;
                            lblKaisu2.Font = new Font("ＭＳ 明朝", 9);
                            size = TextRenderer.MeasureText(intText.ToString(), lblKaisu2.Font);
                            lblKaisu2.Size = size;
                            lblKaisu2.TextAlign = ContentAlignment.TopRight;
                            lblKaisu2.TabIndex = i;
                            lblKaisu2.Text = ((i + 1) * intText).ToString();

                            //X座標、Y座標
                            int x = _am33DCPreview.Coordinates[i].CoordinatesX + 600;
                            int y = _am33DCPreview.Coordinates[i].CoordinatesY;
                            int x2 = _am33DCPreview.Coordinates[i].CoordinatesX + 600;
                            int y2 = _am33DCPreview.Coordinates[i].CoordinatesY;
                            float fX;
                            // The record's X (shifted by 600) is scaled from a 6210-unit-wide
                            // space to the box width, minus 24 on the right half (above 3105) or
                            // 28 on the left. Example with Width 310, Left 10 and CoordinatesX
                            // 2600: x is 3200, 3200*310/6210 is 159 in integer arithmetic, and
                            // 159+10-24 gives 145.
                            if (x > 3105)
                            {
                                // The right side is computed entirely in int before the float
                                // assignment, so the division drops the fraction (159.74 becomes
                                // 159).
                                fX = x * picKeijyou.Width / 6210 + picKeijyou.Left - 24;
                            }
                            else
                            {
                                fX = x * picKeijyou.Width / 6210 + picKeijyou.Left - 28;
                            }
                            //数値フォント
                            float fX2;
                            if (x2 > 3105)
                            {
                                fX2 = x2 * picKeijyou2.Width / 6210 + picKeijyou2.Left - 24;
                            }
                            else
                            {
                                fX2 = x2 * picKeijyou2.Width / 6210 + picKeijyou2.Left - 28;
                            }
                            float fY;
                            // Y is scaled from a 3705-unit height, minus 2 on the lower half
                            // (above 1850) or 8 on the upper: y 2000 with Height 185 gives
                            // 2000*185/3705 = 99, then 97.
                            if (y > 1850)
                            {
                                fY = y * picKeijyou.Height / 3705 - 2;
                            }
                            else
                            {
                                fY = y * picKeijyou.Height / 3705 - 8;
                            }
                            //数値フォント
                            float fY2;
                            if (y2 > 1850)
                            {
                                fY2 = y2 * picKeijyou2.Height / 3705 - 2;
                            }
                            else
                            {
                                fY2 = y2 * picKeijyou2.Height / 3705 - 8;
                            }
                            // Clamp Y to the range 0 through Height-16 so the label stays within
                            // the box vertically.
                            if (fY < 0)
                            {
                                fY = 0;
                            }
                            //数値フォント
                            if (fY2 < 0)
                            {
                                fY2 = 0;
                            }

                            if (fY > picKeijyou.Height - 16)
                            {
                                fY = picKeijyou.Height - 16;
                            }
                            //数値フォント
                            if (fY2 > picKeijyou2.Height - 16)
                            {
                                fY2 = picKeijyou2.Height - 16;
                            }

                            // Clamp X between Left-1 and Left+Width-37 so the label stays inside
                            // the box horizontally; with Left 10 and Width 310 the range is 9 to
                            // 283.
                            if (fX < picKeijyou.Left - 1)
                            {
                                fX = picKeijyou.Left - 1;
                            }
                            //数値フォント
                            if (fX2 < picKeijyou2.Left - 1)
                            {
                                fX2 = picKeijyou2.Left - 1;
                            }

                            if (fX > picKeijyou.Left + picKeijyou.Width - 37)
                            {
                                fX = picKeijyou.Left + picKeijyou.Width - 37;
                            }
                            //数値フォント
                            if (fX2 > picKeijyou2.Left + picKeijyou2.Width - 37)
                            {
                                fX2 = picKeijyou2.Left + picKeijyou2.Width - 37;
                            }
                            // Child locations are relative to the picture box, so its Left and Top
                            // are subtracted; the X example above (145 with Left 10) lands at 135.
                            lblKaisu.Location = new Point((int)fX - picKeijyou.Left, (int)fY - picKeijyou.Top);
                            picKeijyou.Controls.Add(lblKaisu);

                            lblKaisu2.Location = new Point((int)fX2 - picKeijyou2.Left, (int)fY2 - picKeijyou2.Top);
                            picKeijyou2.Controls.Add(lblKaisu2);
                        }
                    }
                }
                }
                catch (Exception ex)
                {
                    Log.WriteExceptionLog(ex);
                }
                finally
                {
                    // Resumes layout on both boxes whether or not the rebuild succeeded.
                    picKeijyou.ResumeLayout();
                    picKeijyou2.ResumeLayout();
                }
            }
        }
        // マルチイメージ画面共通処理 E

        public PAM33KEIJ_New()
        {
            InitializeComponent();
            // Clicking Close does not trigger validation of the focused control, so the form can
            // be left while a field holds an invalid value.
            btnClose.CausesValidation = false;
        }

        #region フォーム イベント

        /// <summary>
        /// 軸征画面 Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PAM33KEIJ_New_Load(object sender, EventArgs e)
        {
            try
            {
                // An empty DinCadPath setting is replaced by the default and saved, so later loads
                // read the stored value instead.
                String dinCadPath=PFunc.GetSettingValue(Config.AppSettings.Settings, "DinCadPath");
                if (PFunc.IsEmpty(dinCadPath))
                {
                    dinCadPath = dinCadDefaultPath;
                    PFunc.SetSettingValue(Config.AppSettings.Settings, "DinCadPath", dinCadDefaultPath);
                    Config.Save();
                }
                dinCadPathExist = Directory.Exists(dinCadPath);
                SetControlDefaultList();

                // Builds the grid from the four parallel column arrays; the steps below address
                // columns both by name and by index 0–5 from that layout.
                InitDataGrid(fgdRemnant, _strCols, _strNames, _nWidths, _alignCols);

                fgdRemnant.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;

                // Thousands separator with no decimals: 12345 shows as "12,345".
                fgdRemnant.Cols["LENGTH1"].Format = "#,##0";
                fgdRemnant.Cols["LENGTH2"].Format = "#,##0";
                fgdRemnant.Cols["LENGTH3"].Format = "#,##0";


                //入力不可
                fgdRemnant.Cols["ROWNO"].AllowEditing = false;
                fgdRemnant.Cols["KEICD"].AllowEditing = false;
                fgdRemnant.Cols["KEI"].AllowEditing = false;

                //余長ヘッダ結合
                C1.Win.C1FlexGrid.CellRange rg;
                // Rows 0 and 1 form a two-row header: ROWNO spans both rows, KEICD and KEI share
                // "径" across both rows, and row 0 spans the three length columns under "余長".
                rg = fgdRemnant.GetCellRange(0, 0, 1, 0);
                fgdRemnant.MergedRanges.Add(rg);
                rg = fgdRemnant.GetCellRange(0, 1, 1, 2);
                fgdRemnant.MergedRanges.Add(rg);
                rg = fgdRemnant.GetCellRange(0, 3, 0, 5);
                fgdRemnant.MergedRanges.Add(rg);

                // Row 1 labels the three length columns beneath the merged "余長" header.
                fgdRemnant.SetData(1, 3, "在来");
                fgdRemnant.SetData(1, 4, "ネジ");
                fgdRemnant.SetData(1, 5, "高強度");

                //加工方法を表示
                DataSet dsAM35KAKO;
                // A null DataSet or one with no tables leaves the combo box empty, with no "指定なし"
                // entry either.
                dsAM35KAKO = ServiceApi.GetAM35KAKOList(null);
                String strStyle = "";
                if (dsAM35KAKO != null)
                {
                    if (dsAM35KAKO.Tables.Count > 0)
                    {
                        // "指定なし" is always the first item and maps to a single space, so it sits
                        // apart from real method codes.
                        strStyle = string.Format("{0}", "指定なし");
                        _hsAM35009.Add(strStyle, " ");
                        _hsAM35009_2.Add(" ", strStyle);
                        cboKakouMethod.Items.Add(strStyle);

                        foreach (DataRow rTable in dsAM35KAKO.Tables["AM35KAKO"].Rows)
                        {
                            // Rows with code "ZS" are left out of both the combo box and the
                            // name/code tables.
                            if (PFunc.ObjectToString(rTable["AM35003"]).Trim() != "ZS")
                            {
                                strStyle = string.Format("{0}", PFunc.ObjectToString(rTable["AM35002"]).Trim());
                                // Hashtable.Add throws on a repeated key, so two rows with the
                                // same name or code stop the loop; the exception is logged by the
                                // outer catch and the remaining Load steps (DoInit, display, event
                                // hookup) do not run.
                                _hsAM35009.Add(PFunc.ObjectToString(rTable["AM35002"]).Trim(), PFunc.ObjectToString(rTable["AM35003"]).Trim());
                                _hsAM35009_2.Add(PFunc.ObjectToString(rTable["AM35003"]).Trim(), PFunc.ObjectToString(rTable["AM35002"]).Trim());
                                cboKakouMethod.Items.Add(strStyle);
                            }
                        }
                    }
                }

                //データを画面にセットする
                DoInit();

                // Requires _am33DC to have been assigned through AM33DC before Load.
                if (!_am33DC.IsNew)
                {
                    DisplayKeiJyouData();
                    txtKeiJyouCD.Enabled = false;
                    // The snapshot is taken only after existing data is shown, so it records the
                    // values as first displayed; new records get no snapshot.
                    _originalDataSnapshot = CreateDataSnapshot();
                }
                else
                {
                    // Prev/Next are disabled for a new record, and DisplayRemnant fills the
                    // remnant grid instead of DisplayKeiJyouData.
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                    DisplayRemnant();
                    // A new record counts its image as changed from the start, and btn_AddDINCAD
                    // stays hidden until an image is chosen.
                    _bImageIsChanged = true;
                    btn_AddDINCAD.Visible = false;
                }


                // マルチイメージ画面共通処理 S
                AM33DCPreview = GetPreviewInfo();
                // マルチイメージ画面共通処理 E

                txtKeiJyouCD.GotFocus += new EventHandler(txtKeijyouCD_GotFocus);
                // Focus handlers are attached only at the end of Load, so they are missing
                // whenever an earlier step threw and the catch ran.
                txtKeiJyouCD.LostFocus += new EventHandler(txtKeijyouCD_LostFocus);
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        
        }

        #endregion

        #region フォーム コントロール内部 イベント

        /// <summary>
        /// 参照ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReference_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the dialog opens and restored in the finally block,
            // even when loading the image fails.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //OpenFileDialog クラスのインスタンスを作成
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    // Only *.JPG files are listed in the dialog.
                    ofd.Filter = "イメージファイル(*.JPG)|*.JPG";

                    // The dialog starts in the process's current working directory, which is not
                    // necessarily the program folder.
                    ofd.InitialDirectory = System.IO.Directory.GetCurrentDirectory();

                    if (ofd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        //既にロードされた画像を解除
                        picImage.Image = null;

                        // Marked as changed as soon as a file is confirmed, before the image is
                        // loaded, so a file that fails to load still leaves the flag set.
                        _bImageIsChanged = true;

                        // The full path is kept in the field, while the text box shows only what
                        // GetFileName returns.
                        _strLocalFilePath = ofd.FileName.ToString();
                        txtFilePath.Text = GetFileName(ofd.FileName.ToString());
                        picImage.Image = PFunc.GetImageFormFile(ofd.FileName.ToString());

                        // The button is shown only when the chosen file produced an image and the
                        // configured folder existed when the form loaded.
                        btn_AddDINCAD.Visible = picImage.Image != null && dinCadPathExist;

                        // マルチイメージ画面共通処理 S
                        AM33DCPreview = GetPreviewInfo();
                        // マルチイメージ画面共通処理 E
                    }
                    ofd.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                // Runs after a cancelled dialog as well, so the cursor always returns to default.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
    }
}
