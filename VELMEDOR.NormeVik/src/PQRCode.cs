/*
 * Builds a mail message whose body is the Shift_JIS text of a data file beside the application
 * folder, encodes it as one or more QR code images in a carrier-specific mail format, and shows
 * them one at a time for a phone to scan. Load passes the file through CreateContent and
 * CreateSymbols and keeps the images in _lstSymbols; ShowSymbol draws the chosen one scaled into
 * the picture box and updates the navigation controls. FormClosed disposes the scaled copy and
 * every source image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

using JalvoRia.VBBarCode4;

namespace VELMEDOR.NormeVik
{
    /// <summary>
    /// QRコード画面。加工帳のデータファイル(..\Temp\QR.datx)を本文にしたメールを、携帯電話会社ごとの
    /// メール作成の形式で QR コードにして表示する。携帯電話で読み取ると、送信先(MailTo)宛てのメールができる。
    /// 1つに入らないときは連結 QR コード(最大16)にし、前へ・次へで切り替える。
    /// </summary>
    public partial class PQRCode : BaseForm
    {
        #region 変数
        /// <summary>携帯電話会社(OutputKbnEnum)</summary>
        private OutputKbnEnum _kbn;
        /// <summary>QR コード(連結のときは順番に)</summary>
        private List<Image> _lstSymbols = new List<Image>();
        /// <summary>表示している QR コード</summary>
        private int _nSymbol;
        /// <summary>表示する QR コードの大きさ(ピクセル)</summary>
        private const int SYMBOL_SIZE = 360;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nMobilePhone">携帯電話会社(OutputKbnEnum の値)</param>
        public PQRCode(int nMobilePhone)
        {
            InitializeComponent();
            // The int is cast without a range check; any value other than DocomoQR or AuQR is
            // treated as SoftBank by CreateContent and by the window title.
            _kbn = (OutputKbnEnum)nMobilePhone;
        }

        /// <summary>
        /// 送信先のメールアドレス
        /// </summary>
        public string MailTo { get; set; }

        #region QR コードの内容
        /// <summary>
        /// 携帯電話会社ごとのメール作成の形式にする
        /// (docomo: MATMSG 形式、au: MAILTO/SUBJECT/BODY の行、SoftBank: mailto: URI)
        /// </summary>
        public static string CreateContent(OutputKbnEnum kbn, string strMailTo, string strSubject, string strBody)
        {
            switch (kbn)
            {
                case OutputKbnEnum.DocomoQR:
                    // Each value is backslash-escaped and the record ends with ";;", e.g. subject
                    // "a;b" becomes "SUB:a\;b;".
                    return "MATMSG:TO:" + EscapeMeCard(strMailTo) + ";SUB:" + EscapeMeCard(strSubject) + ";BODY:" + EscapeMeCard(strBody) + ";;";
                case OutputKbnEnum.AuQR:
                    // Values are joined as CRLF-separated lines without escaping; a null argument
                    // concatenates as an empty string.
                    return "MAILTO:" + strMailTo + "\r\nSUBJECT:" + strSubject + "\r\nBODY:" + strBody;
                default:
                    return "mailto:" + strMailTo + "?subject=" + EscapeUri(strSubject) + "&body=" + EscapeUri(strBody);
            }
        }

        /// <summary>URI の値: 英数字と - . _ ~ 以外は UTF-8 の %XX にする(長さの制限なし)</summary>
        private static string EscapeUri(string strValue)
        {
            StringBuilder sb = new StringBuilder();
            // Works on UTF-8 bytes, so each non-ASCII character becomes two or more %XX groups,
            // since a byte of 0x80 or more never falls in the allowed ranges. Example: "a b;"
            // gives "a%20b%3B"; null gives "".
            foreach (byte b in Encoding.UTF8.GetBytes(strValue ?? ""))
            {
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append('%').Append(b.ToString("X2"));
                }
            }
            return sb.ToString();
        }

        /// <summary>MATMSG の値の \ ; : , を \ で逃がす</summary>
        private static string EscapeMeCard(string strValue)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in strValue ?? "")
            {
                if (c == '\\' || c == ';' || c == ':' || c == ',')
                {
                    sb.Append('\\');
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 加工帳のデータファイルを本文にした QR コードの内容(件名はファイル名)
        /// </summary>
        public static string CreateContent(OutputKbnEnum kbn, string strMailTo, string strFilePath)
        {
            // Throws if the file is missing or unreadable; PQRCode_Load catches this. The subject
            // is just the file name, e.g. "QR.datx".
            string strBody = File.ReadAllText(strFilePath, Encoding.GetEncoding("Shift_JIS"));
            return CreateContent(kbn, strMailTo, Path.GetFileName(strFilePath), strBody);
        }

        /// <summary>
        /// 内容(Shift_JIS)の QR コードを作る。1つに入らなければ連結 QR コード(40型、最大16)にする。
        /// 作れないときは空の一覧。
        /// </summary>
        public static List<Image> CreateSymbols(string strContent)
        {
            List<Image> lst = new List<Image>();
            // The whole content, including the percent-escaped URI form, is encoded as Shift_JIS
            // bytes and passed as binary data.
            byte[] data = Encoding.GetEncoding("Shift_JIS").GetBytes(strContent);
            using (BarCode barCode = new BarCode())
            {
                barCode.Type = BarCodeType.QRCode;
                barCode.QRModel = QRModel.Model2;
                barCode.QRLevel = QRLevel.LevelM;
                barCode.BinaryValue = data;
                Image img = barCode.GetBarCodeImage(ImageFormat.Png);
                // The code treats a null image as "does not fit in one symbol" at level M with the
                // version left to the library.
                if (img != null)
                {
                    lst.Add(img);
                    return lst;
                }
                // 連結: 型を決めて、記号の番号を順に変えて作る(番号が記号の数を超えると作れない)
                barCode.QRLevel = QRLevel.LevelL;
                barCode.QRVersion = QRVersion.Version40;
                barCode.QRConnect = QRConnect.AutoConnect;
                // Symbols 0 to 15 are requested in turn with the same data; the loop stops at the
                // first null image, so the list holds 0 to 16 images and is empty only if even the
                // first part fails.
                for (int i = 0; i < 16; i++)
                {
                    barCode.QRSymbolNumber = i;
                    barCode.BinaryValue = data;
                    img = barCode.GetBarCodeImage(ImageFormat.Png);
                    if (img == null)
                    {
                        break;
                    }
                    lst.Add(img);
                }
            }
            return lst;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード(データファイルから QR コードを作って表示する)
        /// </summary>
        private void PQRCode_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = string.Format("QRコード({0})", _kbn == OutputKbnEnum.DocomoQR ? "docomo" : _kbn == OutputKbnEnum.AuQR ? "au" : "SoftBank");
                this.lblMailTo.Text = MailTo;
                // The file sits in Temp under the parent of the startup folder: a startup folder
                // X\bin gives X\Temp\QR.datx.
                string strPath = string.Format(@"{0}\Temp\QR.datx", new DirectoryInfo(Application.StartupPath).Parent.FullName);
                _lstSymbols = CreateSymbols(CreateContent(_kbn, MailTo, strPath));
                if (_lstSymbols.Count == 0)
                {
                    MessageBox.Show("データが大きすぎるため、QRコードを作成できません。", MSG_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.btnOk.Enabled = false;
                }
                // With an empty list ShowSymbol only hides the navigation controls and returns,
                // leaving the picture empty.
                ShowSymbol(0);
            }
            catch (Exception ex)
            {
                // A file or encoding failure is logged without a message box; OK is disabled so
                // the dialog can only be closed with Close or Esc.
                Log.WriteExceptionLog(ex);
                this.btnOk.Enabled = false;
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            ShowSymbol(_nSymbol - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            ShowSymbol(_nSymbol + 1);
        }

        /// <summary>
        /// 送信済ボタン(読み取ってメールを送ったとき)
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void PQRCode_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.picQR.Image != null)
            {
                // The displayed image is a scaled copy separate from the source images, so both
                // must be disposed.
                this.picQR.Image.Dispose();
                this.picQR.Image = null;
            }
            foreach (Image img in _lstSymbols)
            {
                img.Dispose();
            }
            _lstSymbols.Clear();
        }
        #endregion

        /// <summary>
        /// n 番目の QR コードを、モジュールが整数倍の大きさになるように拡大して表示する
        /// </summary>
        private void ShowSymbol(int n)
        {
            bool bConnect = _lstSymbols.Count > 1;
            this.btnPrev.Visible = bConnect;
            this.btnNext.Visible = bConnect;
            this.lblSymbol.Visible = bConnect;
            if (n < 0 || n >= _lstSymbols.Count)
            {
                return;
            }
            _nSymbol = n;
            Image src = _lstSymbols[n];
            // An integer scale keeps every module the same whole number of pixels: a 177-pixel
            // symbol gives 360 / 177 = 2 and is drawn at 354 x 354; a symbol larger than 360 stays
            // at scale 1.
            int nScale = Math.Max(1, SYMBOL_SIZE / Math.Max(src.Width, src.Height));
            Bitmap bmp = new Bitmap(src.Width * nScale, src.Height * nScale);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                // Nearest-neighbour sampling with a half-pixel offset copies each source pixel
                // into an exact nScale block, without blurred or shifted edges.
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.DrawImage(src, 0, 0, bmp.Width, bmp.Height);
            }
            if (this.picQR.Image != null)
            {
                this.picQR.Image.Dispose();
            }
            this.picQR.Image = bmp;
            this.lblSymbol.Text = string.Format("{0} / {1}", n + 1, _lstSymbols.Count);
            this.btnPrev.Enabled = n > 0;
            this.btnNext.Enabled = n < _lstSymbols.Count - 1;
        }
    }
}
