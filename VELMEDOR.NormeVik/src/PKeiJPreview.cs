/*
 * Draws the shape image and puts a sample number label at each used dimension position, scaled to
 * the picture box. Each assignment to AM33DC, including the one in the constructor, frees the
 * previous labels and image and rebuilds them through DisplayPreview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VELMEDOR.DINServerObject;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// 形状のプレビュー画面(モードレス)。形状図の上の、使う寸法の位置に、加工帳の印字と同じフォントで
    /// 見本の数値((番号)×100)を置く。寸法の位置は形状図を 6210×3705 とした座標。
    /// </summary>
    public partial class PKeiJPreview : BaseForm
    {
        /// <summary>形状図と寸法の位置</summary>
        private AM33KEIJDC _am33DC;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="am33DC">形状図と寸法の位置</param>
        public PKeiJPreview(AM33KEIJDC am33DC)
        {
            InitializeComponent();
            // Goes through the property, so the preview is drawn as soon as the form is built.
            this.AM33DC = am33DC;
        }

        /// <summary>
        /// 形状図と寸法の位置(設定すると表示し直す)
        /// </summary>
        public AM33KEIJDC AM33DC
        {
            get { return _am33DC; }
            set
            {
                _am33DC = value;
                DisplayPreview();
            }
        }

        /// <summary>
        /// 形状図と見本の数値を表示する
        /// </summary>
        private void DisplayPreview()
        {
            try
            {
                this.picKeijyou.SuspendLayout();
                // Each redraw starts empty: old labels and the old image are disposed first so
                // repeated assignments do not pile up controls or images.
                foreach (Control c in this.picKeijyou.Controls)
                {
                    c.Dispose();
                }
                this.picKeijyou.Controls.Clear();
                if (this.picKeijyou.Image != null)
                {
                    this.picKeijyou.Image.Dispose();
                    this.picKeijyou.Image = null;
                }
                // A null record leaves an empty picture box; the finally block still resumes
                // layout.
                if (_am33DC == null)
                {
                    return;
                }
                this.picKeijyou.Image = PFunc.GetImageFormFile(_am33DC.ImageFile);
                if (_am33DC.Coordinates == null)
                {
                    return;
                }

                string fontName = "ＭＳ 明朝";
                int fontSize = 9;
                FontStyle fontStyle = FontStyle.Regular;
                // Without Config the defaults set above are used.
                if (Config != null)
                {
                    fontName = PFunc.GetSettingValue(Config.AppSettings.Settings, "Font", fontName);
                    fontSize = PFunc.StringToInt(PFunc.GetSettingValue(Config.AppSettings.Settings, "FontSize", "9"), 9);
                    // Any Bold setting other than "0" gives bold text.
                    fontStyle = PFunc.GetSettingValue(Config.AppSettings.Settings, "Bold", "0") == "0" ? FontStyle.Regular : FontStyle.Bold;
                }
                // At most 15 positions are drawn, however long Coordinates is.
                for (int i = 0; i < _am33DC.Coordinates.Length && i < 15; i++)
                {
                    KEIJCoordinates xy = _am33DC.Coordinates[i];
                    if (xy.UsingKbn <= 0)
                    {
                        continue;
                    }
                    Label lbl = new Label();
                    lbl.Name = string.Format("lbl{0}", i);
                    lbl.AutoSize = true;
                    lbl.BackColor = Color.Transparent;
                    lbl.Font = new Font(fontName, fontSize, fontStyle);
                    // The sample value is the one-based position times 100, e.g. index 4 shows
                    // "500".
                    lbl.Text = ((i + 1) * 100).ToString();
                    // 座標は形状図の 6210×3705 の中の位置
                    lbl.Location = new Point(xy.CoordinatesX * this.picKeijyou.Width / 6210, xy.CoordinatesY * this.picKeijyou.Height / 3705);
                    this.picKeijyou.Controls.Add(lbl);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the preview is only logged, so the form stays open
                // with whatever was drawn so far.
                Log.WriteExceptionLog(ex);
            }
            finally
            {
                this.picKeijyou.ResumeLayout();
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
