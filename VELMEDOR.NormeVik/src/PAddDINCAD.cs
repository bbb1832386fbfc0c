/*
 * Builds a 320×192 shape picture with dimension labels drawn over it, plus the matching section of
 * calculation lines, and shows both for confirmation. On Add, it writes them into the DinCadPath
 * folder. The caller sets labels, keijyouImagePath, Code, AmCalItem, DataChanged and DinCadPath
 * before showing the form. Load reads all of them except DinCadPath, which only Add uses. Load
 * renders the picture into picImage and the section into txtSection. Add saves that same bitmap as
 * a JPEG and rebuilds the section from AmCalItem to replace its old copy in Calculation.ini. The
 * bitmap belongs to the form and is disposed when it closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

using VELMEDOR.NCFrameWork;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// DINCADへ形状情報追加画面。形状図に寸法記号を重ねた図(320×192)と計算式を確認し、
    /// DINCAD のフォルダ(DinCadPath)へ、図を Shape\形状コード.jpg に、計算式・余長・寸法の既定値を
    /// Calculation.ini の形状コードの節(形状マスタのCADファイル出力と同じ書式)に書く。
    /// </summary>
    public partial class PAddDINCAD : BaseForm
    {
        /// <summary>図の大きさ(寸法記号の位置はこの大きさに合わせてある)</summary>
        private static readonly Size IMAGE_SIZE = new Size(320, 192);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PAddDINCAD()
        {
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>寸法記号(文字・位置・フォント・色。位置は 320×192 の図の上)</summary>
        public List<Label> labels { get; set; }

        /// <summary>形状図のファイル</summary>
        public string keijyouImagePath { get; set; }

        /// <summary>形状コード</summary>
        public string Code { get; set; }

        /// <summary>計算式・余長・寸法の既定値</summary>
        public AMCalculationItem AmCalItem { get; set; }

        /// <summary>形状マスタ画面に登録していない変更がある</summary>
        public bool DataChanged { get; set; }

        /// <summary>DINCAD のフォルダ</summary>
        public string DinCadPath { get; set; }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード(図と計算式を表示する。未登録の変更があれば追加できない)
        /// </summary>
        private void PAddDINCAD_Load(object sender, EventArgs e)
        {
            // Any failure here is only logged, so the form can stay open with fields partly filled
            // and picImage.Image still null; Add then fails at Save and shows its error message.
            try
            {
                this.lblCodeValue.Text = Code;
                this.lblExprValue.Text = AmCalItem == null ? "" : AmCalItem.Expr;
                this.txtSection.Text = string.Join("\r\n", CreateSection(AmCalItem).ToArray());
                this.picImage.Image = CreateImage(keijyouImagePath, labels);
                // With unsaved changes on the shape master screen the form becomes view-only: the
                // message is shown and Add stays disabled for the life of this form.
                if (DataChanged)
                {
                    ErrMsg = new ErrorMessage("CM00675");
                    MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.btnAdd.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
            }
        }

        /// <summary>
        /// 追加ボタン(DINCAD のフォルダに図と計算式を書く)
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string strShapeDir = Path.Combine(DinCadPath, "Shape");
                if (!Directory.Exists(strShapeDir))
                {
                    Directory.CreateDirectory(strShapeDir);
                }
                // The JPEG name comes from Code as given, while the ini header is built from
                // AmCalItem.Code trimmed, so the two only line up when those values agree.
                this.picImage.Image.Save(Path.Combine(strShapeDir, Code + ".jpg"), ImageFormat.Jpeg);
                // If this throws, the JPEG from the line above is already on disk; the catch shows
                // the error message and the dialog stays open.
                WriteSection(Path.Combine(DinCadPath, "Calculation.ini"), CreateSection(AmCalItem));

                ErrMsg = new ErrorMessage("CM00618");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // On a modal dialog, setting DialogResult closes it and hands OK back to the
                // caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex);
                ErrMsg = new ErrorMessage("CM00619");
                MessageBox.Show(ErrMsg.ErrorMsg, MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PAddDINCAD_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the bitmap CreateImage made for picImage; clearing the reference keeps the
            // PictureBox from painting a disposed image.
            if (this.picImage.Image != null)
            {
                this.picImage.Image.Dispose();
                this.picImage.Image = null;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 形状図(なければ白紙)を 320×192 にして、寸法記号を重ねた図を作る
        /// </summary>
        private static Bitmap CreateImage(string strImagePath, List<Label> lstLabels)
        {
            // The result is a new bitmap the caller owns; its fixed size matters because label
            // positions are measured on a 320×192 picture.
            Bitmap bmp = new Bitmap(IMAGE_SIZE.Width, IMAGE_SIZE.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                Image img = PFunc.GetImageFormFile(strImagePath);
                // A null result from GetImageFormFile leaves the picture plain white.
                if (img != null)
                {
                    using (img)
                    {
                        // The source image is stretched to fill the whole area, so its aspect
                        // ratio is not kept.
                        g.DrawImage(img, new Rectangle(Point.Empty, IMAGE_SIZE));
                    }
                }
                // Each label's text is drawn inside that label's own rectangle with its font and
                // fore color, right-aligned by StringAlignment.Far; a null list draws no labels.
                foreach (Label lbl in lstLabels ?? new List<Label>())
                {
                    using (Brush brush = new SolidBrush(lbl.ForeColor))
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.Alignment = StringAlignment.Far;
                        g.DrawString(lbl.Text, lbl.Font, brush, new RectangleF(lbl.Location, lbl.Size), sf);
                    }
                }
            }
            return bmp;
        }

        /// <summary>
        /// Calculation.ini の形状の節: [形状コード]、EXPR=計算式、D=/N=/S=品種ごとの余長(径の順)、寸法=既定値
        /// </summary>
        public static List<string> CreateSection(AMCalculationItem item)
        {
            List<string> lst = new List<string>();
            // A null item gives an empty list, which shows as an empty txtSection.
            if (item == null)
            {
                return lst;
            }
            // Code and Expr must be non-null because they are trimmed. Example: Code " K01 ", Expr
            // "A+B", D = {10, 20}, N and S null, calDic {L: 500} gives [K01], EXPR=A+B, D=10,20,
            // L=500.
            lst.Add("[" + item.Code.Trim() + "]");
            lst.Add("EXPR=" + item.Expr.Trim());
            // A null array produces no line, while an empty one still gives "D=" with nothing
            // after it.
            if (item.D != null) lst.Add("D=" + string.Join(",", item.D));
            if (item.N != null) lst.Add("N=" + string.Join(",", item.N));
            if (item.S != null) lst.Add("S=" + string.Join(",", item.S));
            // Entries follow the dictionary's enumeration order, one Key=Value line each, with
            // neither part trimmed.
            foreach (KeyValuePair<string, string> pair in item.calDic ?? new Dictionary<string, string>())
            {
                lst.Add(pair.Key + "=" + pair.Value);
            }
            return lst;
        }

        /// <summary>
        /// Calculation.ini(Shift_JIS)の同じ形状コードの節を置き換える(なければ最後に加える)
        /// </summary>
        public static void WriteSection(string strFilePath, List<string> lstSection)
        {
            Encoding enc = Encoding.GetEncoding("shift_jis");
            List<string> lstLines = new List<string>();
            if (File.Exists(strFilePath))
            {
                // bSkip is reset at every header: it is true only for a header equal to
                // lstSection[0] after trimming. That header and every line up to the next header
                // are dropped, and lines before the first header are always kept. Matching is
                // exact and case-sensitive, and a header with leading spaces is not seen as a
                // header.
                bool bSkip = false;
                foreach (string line in File.ReadAllLines(strFilePath, enc))
                {
                    if (line.StartsWith("[") && line.TrimEnd().EndsWith("]"))
                    {
                        // lstSection must be non-empty once any header is read, since its first
                        // entry is the header compared against.
                        bSkip = line.Trim() == lstSection[0];
                    }
                    if (!bSkip)
                    {
                        lstLines.Add(line);
                    }
                }
            }
            // The new section always goes at the end, so a replaced section moves there. Example:
            // [A] EXPR=x [K01] EXPR=old [B] with section [K01] EXPR=new becomes [A] EXPR=x [B]
            // [K01] EXPR=new.
            lstLines.AddRange(lstSection);
            // Lines are rejoined with CRLF and a final CRLF is added, so every written line ends
            // with CRLF whatever endings the file had before.
            File.WriteAllText(strFilePath, string.Join("\r\n", lstLines.ToArray()) + "\r\n", enc);
        }
        #endregion
    }
}
