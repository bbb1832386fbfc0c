/*
 * Shows one barcode object as a resizable Windows Forms control. The control also passes that
 * object's saving, printing and image-export calls through. Each designer-visible property reads
 * and writes the wrapped barcode object. Setters then call PropertyChange, which raises Error for
 * a nonzero error number and usually measures the symbol, resizes the control and invalidates it.
 * The Paint handler draws the symbol and measures it again with GetBarCodeSize2. It then sets Size
 * to that result, and OnSizeChanged repaints whenever the size actually changes. The rePaint flag
 * decides whether property changes resize at once or leave sizing to the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace JalvoRia.VBBarCode4 {
	/// <summary>
	/// ToolboxBitmap names the embedded bitmap resource that the designer toolbox shows for this
	/// control.
	/// </summary>
	[ToolboxBitmap(typeof(BarCodeControl), "BarCodeControl.bmp")]
	public class BarCodeControl : UserControl {
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds every barcode setting, plus the error state and the drawing logic. The control
		/// keeps only the two colours and the rePaint flag itself. Field initializers run before
		/// the constructor body, so this object exists before InitializeComponent assigns
		/// BackColor.
		/// </summary>
		BarCode barCode = new BarCode();
		/// <summary>
		/// Mirrors barCode.BarColor so the getter can answer without reading from barCode. The
		/// BarColor setter updates both values together.
		/// </summary>
		Color barColor = Color.Black;
		/// <summary>
		/// Returned by the overridden BackColor getter instead of the base control's colour. The
		/// setter keeps it equal to barCode.BackColor.
		/// </summary>
		Color backColor = Color.White;
		/// <summary>
		/// Starts true, so PropertyChange calls during construction take the measuring branch. That
		/// branch calls Graphics.FromHwnd(this.Handle), which creates the window handle.
		/// </summary>
		bool rePaint = true;

		public event BarCodeErrorEventHandler Error;
		/// <summary>
		/// Raises Error only when a handler is attached. It is called from SetError with the
		/// barcode's current error number.
		/// </summary>
		protected virtual void OnError(BarCodeErrorEventArgs e) {
			if(Error != null) Error(this, e);
		}

		/// <summary>
		/// InitializeComponent's BackColor assignment goes through the overridden property. That
		/// sets backColor and barCode.BackColor to SystemColors.Window and already triggers one
		/// PropertyChange before the styles below apply.
		/// </summary>
		public BarCodeControl() {
			InitializeComponent();

			// UserPaint, AllPaintingInWmPaint and DoubleBuffer together make Windows Forms paint
			// the whole control from WM_PAINT through an off-screen buffer. This avoids the
			// flicker of a separate background erase.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			// Measures and sizes the control once with the final styles in place, so it matches
			// the default symbol before the first paint.
			PropertyChange();
		}

		[Description("バーコードデータを設定、取得します。(文字列)")]
		[Category("バーコード")]
		[DefaultValue("1234567890")]
		public string Value {
			get { return barCode.Value; }
			// Calls PropertyChange even when the new text equals the old one, so an invalid value
			// raises Error again on every assignment.
			set {
				barCode.Value = value;
				PropertyChange();
			}
		}

		/// <summary>
		/// Read-only pass-through of barCode.InternalValue, with no change notification.
		/// </summary>
		public string InternalValue {
			get { return barCode.InternalValue; }
		}

		[Browsable(false)]
		public byte[] BinaryValue {
			// Write-only; there is no getter, so the designer cannot show or serialize it (it is
			// also marked non-browsable).
			set {
				barCode.BinaryValue = value;
				PropertyChange();
			}
		}

		[Category("属性")]
		[DefaultValue(BarCodeType.JAN13)]
		[Description("バーコードの種類を設定、取得します。")]
		public BarCodeType Type {
			get { return barCode.Type; }
			set {
				// The equality check skips PropertyChange for an unchanged value, so no resize,
				// repaint or repeated Error happens. Setters written this way behave alike.
				if(barCode.Type == value) return;
				barCode.Type = value;
				PropertyChange();
			}
		}

		[DefaultValue(BarCodeType.JAN13)]
		[Description("バーコードの種類を設定、取得します。")]
		[Category("属性")]
		public BarCodeType _Type {
			get { return barCode.Type; }
			set {
				if(barCode.Type == value) return;
				barCode.Type = value;
				PropertyChange();
			}
		}

		[Category("属性")]
		[DefaultValue(JalvoRia.VBBarCode4.Unit.Pixel)]
		[Description("バーコードの生成単位を設定、取得します。")]
		public JalvoRia.VBBarCode4.Unit Unit {
			get { return barCode.Unit; }
			set {
				if(barCode.Unit == value) return;
				barCode.Unit = value;
				PropertyChange();
			}
		}

		[Description("バーコードの生成単位を設定、取得します。")]
		[Category("属性")]
		[DefaultValue(JalvoRia.VBBarCode4.Unit.Pixel)]
		public JalvoRia.VBBarCode4.Unit _Unit {
			get { return barCode.Unit; }
			set {
				if(barCode.Unit == value) return;
				barCode.Unit = value;
				PropertyChange();
			}
		}

		[Category("サイズ")]
		[Description("倍率を設定、取得します。(JAN、UPC、ITF)")]
		[DefaultValue(100)]
		public int Zoom {
			get { return barCode.Zoom; }
			// Has no equality check, unlike Type. Assigning the current zoom still re-measures,
			// resizes and may raise Error. BarHeight, BarWidth, Element, Quiet, CharGap, CharSize
			// and both bar-revision properties act the same way.
			set {
				barCode.Zoom = value;
				PropertyChange();
			}
		}

		[Description("ポイントを設定、取得します。(郵便カスタマバーコード)")]
		[Category("サイズ")]
		[DefaultValue(8.0)]
		public double Point {
			get { return barCode.Point; }
			set {
				barCode.Point = value;
				PropertyChange();
			}
		}

		[Description("バーコードの回転を設定、取得します。")]
		[Category("属性")]
		[DefaultValue(JalvoRia.VBBarCode4.Rotate.Rotate0)]
		public JalvoRia.VBBarCode4.Rotate Rotate {
			get { return barCode.Rotate; }
			set {
				if(barCode.Rotate == value) return;
				barCode.Rotate = value;
				PropertyChange();
			}
		}

		[Category("サイズ")]
		[DefaultValue(96.0)]
		[Description("X 軸方向の解像度を設定、取得します。(ピクセル単位)")]
		public double DpiX {
			get { return barCode.DpiX; }
			set {
				if(barCode.DpiX == value) return;
				barCode.DpiX = value;
				PropertyChange();
			}
		}

		[Category("サイズ")]
		[DefaultValue(96.0)]
		[Description("Y 軸方向の解像度を設定、取得します。(ピクセル単位)")]
		public double DpiY {
			get { return barCode.DpiY; }
			set {
				if(barCode.DpiY == value) return;
				barCode.DpiY = value;
				PropertyChange();
			}
		}

		[Category("サイズ")]
		[DefaultValue(100)]
		[Description("黒バーの太さの比率を設定、取得します。")]
		public int BlackRatio {
			get { return barCode.BlackRatio; }
			set {
				if(barCode.BlackRatio == value) return;
				barCode.BlackRatio = value;
				PropertyChange();
			}
		}

		[Category("サイズ")]
		[DefaultValue(0.0)]
		[Description("バーコードの高さを設定、取得します。")]
		public double BarHeight {
			get { return barCode.BarHeight; }
			set {
				barCode.BarHeight = value;
				PropertyChange();
			}
		}

		[Description("バーコードの幅を設定、取得します。")]
		[Category("サイズ")]
		[DefaultValue(0.0)]
		public double BarWidth {
			get { return barCode.BarWidth; }
			set {
				barCode.BarWidth = value;
				PropertyChange();
			}
		}

		[Category("属性")]
		[DefaultValue(true)]
		[Description("自動でチェックキャラクタを付加するかを設定、取得します。")]
		public bool CheckCharMode {
			get { return barCode.CheckCharMode; }
			set {
				if(barCode.CheckCharMode == value) return;
				barCode.CheckCharMode = value;
				PropertyChange();
			}
		}

		[Description("バーコードシンボルにデータを表示するかを設定、取得します。")]
		[DefaultValue(true)]
		[Category("表示")]
		public bool ShowMessage {
			get { return barCode.ShowMessage; }
			set {
				if(barCode.ShowMessage == value) return;
				barCode.ShowMessage = value;
				PropertyChange();
			}
		}

		[Category("表示")]
		[Description("ガードバーの均等化を設定、取得します。(JAN、UPC)")]
		[DefaultValue(false)]
		public bool FlatHeight {
			get { return barCode.FlatHeight; }
			set {
				if(barCode.FlatHeight == value) return;
				barCode.FlatHeight = value;
				PropertyChange();
			}
		}

		[Description("ベアラバーを表示するかを設定、取得します。(ITF)")]
		[Category("表示")]
		[DefaultValue(true)]
		public bool ShowBearer {
			get { return barCode.ShowBearer; }
			set {
				if(barCode.ShowBearer == value) return;
				barCode.ShowBearer = value;
				PropertyChange();
			}
		}

		[Category("サイズ")]
		[DefaultValue(0.508)]
		[Description("最小エレメント値を設定、取得します。")]
		public double Element {
			get { return barCode.Element; }
			set {
				barCode.Element = value;
				PropertyChange();
			}
		}

		[DefaultValue(0.0)]
		[Description("余白のサイズを設定、取得します。(Codabar、Code39、Code128、GS1-128(旧称：UCC/EAN-128)、QRCode、PDF417、公共料金代理収納 GS1-128)")]
		[Category("サイズ")]
		public double Quiet {
			get { return barCode.Quiet; }
			set {
				barCode.Quiet = value;
				PropertyChange();
			}
		}

		[Description("太バーのエレメント率を設定、取得します。(Codabar、Code39)")]
		[DefaultValue(2.0)]
		[Category("サイズ")]
		public double BarRatio {
			get { return barCode.BarRatio; }
			set {
				if(barCode.BarRatio == value) return;
				barCode.BarRatio = value;
				PropertyChange();
			}
		}

		[Description("キャラクタ間のギャップを設定、取得します。(Code39)")]
		[Category("サイズ")]
		[DefaultValue(0.0)]
		public double CharGap {
			get { return barCode.CharGap; }
			set {
				barCode.CharGap = value;
				PropertyChange();
			}
		}

		[DefaultValue(0.0)]
		[Category("サイズ")]
		[Description("バーコードキャラクタのフォントサイズを設定、取得します。")]
		public double CharSize {
			get { return barCode.CharSize; }
			set {
				barCode.CharSize = value;
				PropertyChange();
			}
		}

		[Description("スタートキャラクタを設定、取得します。(Codabar)")]
		[DefaultValue('a')]
		[Category("属性")]
		public Char StartChar {
			get { return barCode.StartChar; }
			set {
				if(barCode.StartChar == value) return;
				barCode.StartChar = value;
				PropertyChange();
			}
		}

		[Description("ストップキャラクタを設定、取得します。(Codabar)")]
		[DefaultValue('a')]
		[Category("属性")]
		public char StopChar {
			get { return barCode.StopChar; }
			set {
				if(barCode.StopChar == value) return;
				barCode.StopChar = value;
				PropertyChange();
			}
		}

		[Description("チェックデジットの計算方法を設定、取得します。(Codabar)")]
		[DefaultValue(JalvoRia.VBBarCode4.CheckPattern.Modulus16)]
		[Category("属性")]
		public JalvoRia.VBBarCode4.CheckPattern CheckPattern {
			get { return barCode.CheckPattern; }
			set {
				if(barCode.CheckPattern == value) return;
				barCode.CheckPattern = value;
				PropertyChange();
			}
		}

		[Description("スタートコードセットを設定、取得します。(Code128、GS1-128(旧称：UCC/EAN-128)、公共料金代理収納 GS1-128)")]
		[DefaultValue(JalvoRia.VBBarCode4.Codeset.Auto)]
		[Category("属性")]
		public JalvoRia.VBBarCode4.Codeset Codeset {
			get { return barCode.Codeset; }
			set {
				if(barCode.Codeset == value) return;
				barCode.Codeset = value;
				PropertyChange();
			}
		}

		[Category("サイズ")]
		[Description("黒バーのドット補正値を設定、取得します。(Code128、GS1-128(旧称：UCC/EAN-128)、公共料金代理収納 GS1-128)")]
		[DefaultValue(0)]
		public int BlackBarRevision {
			get { return barCode.BlackBarRevision; }
			set {
				barCode.BlackBarRevision = value;
				PropertyChange();
			}
		}

		[Category("サイズ")]
		[Description("白バーのドット補正値を設定、取得します。(Code128、GS1-128(旧称：UCC/EAN-128)、公共料金代理収納 GS1-128)")]
		[DefaultValue(0)]
		public int WhiteBarRevision {
			get { return barCode.WhiteBarRevision; }
			set {
				barCode.WhiteBarRevision = value;
				PropertyChange();
			}
		}

		[Description("QR コードのモデルを設定、取得します。")]
		[DefaultValue(JalvoRia.VBBarCode4.QRModel.Model1)]
		[Category("QR コード")]
		public JalvoRia.VBBarCode4.QRModel QRModel {
			get { return barCode.QRModel; }
			set {
				if(barCode.QRModel == value) return;
				barCode.QRModel = value;
				PropertyChange();
			}
		}

		[Description("QR コードの型番を設定、取得します。")]
		[DefaultValue(JalvoRia.VBBarCode4.QRVersion.VersionAuto)]
		[Category("QR コード")]
		public JalvoRia.VBBarCode4.QRVersion QRVersion {
			get { return barCode.QRVersion; }
			set {
				if(barCode.QRVersion == value) return;
				barCode.QRVersion = value;
				PropertyChange();
			}
		}

		[Browsable(false)]
		public JalvoRia.VBBarCode4.QRVersion InternalQRVersion {
			get { return barCode.InternalQRVersion; }
		}

		[Description("QR コードの誤り訂正レベルを設定、取得します。")]
		[DefaultValue(JalvoRia.VBBarCode4.QRLevel.LevelM)]
		[Category("QR コード")]
		public JalvoRia.VBBarCode4.QRLevel QRLevel {
			get { return barCode.QRLevel; }
			set {
				if(barCode.QRLevel == value) return;
				barCode.QRLevel = value;
				PropertyChange();
			}
		}

		[Description("QR コードのマスクパターンを設定、取得します。")]
		[DefaultValue(JalvoRia.VBBarCode4.QRMask.MaskAuto)]
		[Category("QR コード")]
		public JalvoRia.VBBarCode4.QRMask QRMask {
			get { return barCode.QRMask; }
			set {
				if(barCode.QRMask == value) return;
				barCode.QRMask = value;
				PropertyChange();
			}
		}

		[Description("連結 QR コードを作成するかを設定、取得します。")]
		[DefaultValue(JalvoRia.VBBarCode4.QRConnect.NotConnect)]
		[Category("QR コード")]
		public JalvoRia.VBBarCode4.QRConnect QRConnect {
			get { return barCode.QRConnect; }
			set {
				if(barCode.QRConnect == value) return;
				barCode.QRConnect = value;
				PropertyChange();
			}
		}

		[Description("連結 QR コードで出力するシンボル番号を設定、取得します。")]
		[DefaultValue(0)]
		[Category("QR コード")]
		public int QRSymbolNumber {
			get { return barCode.QRSymbolNumber; }
			set {
				if(barCode.QRSymbolNumber == value) return;
				barCode.QRSymbolNumber = value;
				PropertyChange();
			}
		}

		[Description("QR コードのエスケープコードを設定、取得します。")]
		[DefaultValue(0)]
		[Category("QR コード")]
		public byte QREscapeCode {
			get { return barCode.QREscapeCode; }
			set {
				if(barCode.QREscapeCode == value) return;
				barCode.QREscapeCode = value;
				PropertyChange();
			}
		}

		[Category("PDF417")]
		[DefaultValue(JalvoRia.VBBarCode4.PDFModel.Default)]
		[Description("PDF417 シンボルを設定、取得します。")]
		public JalvoRia.VBBarCode4.PDFModel PDFModel {
			get { return barCode.PDFModel; }
			set {
				if(barCode.PDFModel == value) return;
				barCode.PDFModel = value;
				PropertyChange();
			}
		}

		[Category("PDF417")]
		[DefaultValue(0)]
		[Description("PDF417 の列数を設定、取得します。")]
		public int PDFColumn {
			get { return barCode.PDFColumn; }
			set {
				if(barCode.PDFColumn == value) return;
				barCode.PDFColumn = value;
				PropertyChange();
			}
		}

		[Description("PDF417 の行数を設定、取得します。")]
		[DefaultValue(0)]
		[Category("PDF417")]
		public int PDFRow {
			get { return barCode.PDFRow; }
			set {
				if(barCode.PDFRow == value) return;
				barCode.PDFRow = value;
				PropertyChange();
			}
		}

		[Description("PDF417 のエラー訂正レベルを設定、取得します。")]
		[DefaultValue(0)]
		[Category("PDF417")]
		public int PDFLevel {
			get { return barCode.PDFLevel; }
			set {
				if(barCode.PDFLevel == value) return;
				barCode.PDFLevel = value;
				PropertyChange();
			}
		}

		[DefaultValue(false)]
		[Description("PDF417 の初期化シンボルを設定、取得します。")]
		[Category("PDF417")]
		public bool PDFInitialSymbol {
			get { return barCode.PDFInitialSymbol; }
			set {
				if(barCode.PDFInitialSymbol == value) return;
				barCode.PDFInitialSymbol = value;
				PropertyChange();
			}
		}

		[Category("PDF417")]
		[Description("PDF417 の 1 モジュールの高さを設定、取得します。")]
		[DefaultValue(7.5)]
		public double PDFRatio {
			get { return barCode.PDFRatio; }
			set {
				if(barCode.PDFRatio == value) return;
				barCode.PDFRatio = value;
				PropertyChange();
			}
		}

		[Browsable(false)]
		public ErrorNo ErrorNo {
			get { return barCode.ErrorNo; }
		}

		[Browsable(false)]
		public string ErrorMessage {
			get { return barCode.ErrorMessage; }
		}

		[Browsable(false)]
		public bool RePaint {
			set { rePaint = value; }
		}

		[Category("属性")]
		[Description("バーの色を設定、取得します。")]
		[DefaultValue(typeof(Color), "Black")]
		public Color BarColor {
			get { return barColor; }
			set {
				// Stores the colour in both barColor and barCode so the getter and the drawing
				// code agree.
				if(barColor == value) return;
				barColor = value;
				barCode.BarColor = value;
				PropertyChange();
			}
		}

		[Category("属性")]
		[Description("バーコードシンボルの背景色を設定、取得します。")]
		[DefaultValue(typeof(Color), "White")]
		public override Color BackColor {
			get { return backColor; }
			set {
				if(backColor == value) return;
				backColor = value;
				barCode.BackColor = value;
				PropertyChange();
			}
		}

		[Category("属性")]
		[Description("バーコードキャラクタのフォントを設定、取得します。")]
		public override Font Font {
			// Returns a clone of barCode's font, so a caller that modifies or disposes the
			// returned Font does not affect the font used for drawing.
			get {
				System.Object oFont = barCode.Font.Clone();
				return (Font)oFont;
			}
			// Always re-measures, because a font change can alter the text height and the
			// control's size.
			set {
				barCode.Font = value;
				PropertyChange();
			}
		}

		[Category("属性")]
		[Description("バーコードキャラクタのテキストレンダリングの品質を設定、取得します。")]
		[DefaultValue(System.Drawing.Text.TextRenderingHint.SystemDefault)]
		public System.Drawing.Text.TextRenderingHint TextRenderingHint {
			get { return barCode.TextRenderingHint; }
			set {
				if(barCode.TextRenderingHint == value) return;
				barCode.TextRenderingHint = value;
				PropertyChange();
			}
		}

		[Category("属性")]
		[Description("拡張メタファイル(EMF)に格納されるレコードの品質を設定します。")]
		[DefaultValue(EmfType.EmfPlusDual)]
		public EmfType EmfType {
			get { return barCode.EmfType; }
			// Has no PropertyChange call, so changing the EMF record type neither resizes nor
			// repaints the control.
			set { barCode.EmfType = value; }
		}

		/// <summary>
		/// Overloads without a resolution argument pass false to barCode; this holds for Save as
		/// well.
		/// </summary>
		public Image GetBarCodeImage(ImageFormat format) {
			return barCode.GetBarCodeImage(format, false);
		}

		public Image GetBarCodeImage(ImageFormat format, bool resolution) {
			return barCode.GetBarCodeImage(format, resolution);
		}

		public void Save(string fileName, ImageFormat format) {
			barCode.Save(fileName, format, false);
		}

		public void Save(string fileName, ImageFormat format, bool resolution) {
			barCode.Save(fileName, format, resolution);
		}

		public void Save(System.IO.Stream stream, ImageFormat format) {
			barCode.Save(stream, format, false);
		}

		public void Save(System.IO.Stream stream, ImageFormat format, bool resolution) {
			barCode.Save(stream, format, resolution);
		}

		public BarCodeSizeD GetScaleSize(Unit unit) {
			return barCode.GetScaleSize(unit);
		}

		/// <summary>
		/// The shorter Print overloads fill in position 0,0 and an empty document name. All of them
		/// return barCode.Print's boolean result.
		/// </summary>
		public bool Print() { return barCode.Print(0, 0, ""); }
		public bool Print(double x, double y) { return barCode.Print(x, y, ""); }
		public bool Print(string documentName) { return barCode.Print(0, 0, documentName); }
		public bool Print(double x, double y, string documentName) {
			return barCode.Print(x, y, documentName);
		}

		/// <summary>
		/// Keeps the control's size in step with the barcode after a property change. The error
		/// check runs in both branches.
		/// </summary>
		private void PropertyChange() {
			if(!this.DesignMode && !rePaint) {
				//  印刷 API と GetTextExtentPoint32 では文字列長が異なることがある
				//  このため画面表示を優先させる為描画時にサイズ設定する
				//  デザインモードや何もしない場合はここでエラーチェック
				SetError();
				// The early exit skips both measurement and Invalidate, so in that branch the next
				// repaint comes only from a resize or an external invalidation.
				return;
			}
			// A Graphics made from the control's window handle supplies the screen's real DPI. A
			// symbol 1.5 inches wide then measures 144 pixels at 96 DPI and 180 at 120 DPI.
			Graphics g = Graphics.FromHwnd(this.Handle);
			BarCodeSizeD pSize = barCode.GetBarCodeSize(Unit.Pixel, g.DpiX, g.DpiY);
			// The Graphics is released before SetError, so Error handlers run without this device
			// context still open.
			g.Dispose();
			SetError();
			// The casts truncate the pixel size, so 120.9 becomes 120. Setting Size raises
			// SizeChanged only when the value differs, which leads to OnSizeChanged and another
			// Invalidate.
			this.Size = new Size((int)pSize.Width, (int)pSize.Height);
			// Still needed when the size is unchanged, because then SizeChanged does not fire and
			// nothing else would repaint the new symbol.
			this.Invalidate();
		}

		private void BarCodeControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			// Draws first and measures afterwards with GetBarCodeSize2 on the paint Graphics. The
			// size therefore comes from the same device context as the drawing.
			barCode.Draw(e.Graphics, true);
			//  描画時にサイズ指定
			//  画面表示を優先させる為正確なサイズを設定する
			BarCodeSizeD pSize = barCode.GetBarCodeSize2(Unit.Pixel, e.Graphics.DpiX, e.Graphics.DpiY);
			// Setting Size inside Paint can trigger OnSizeChanged and another paint. The cycle
			// ends once a paint measures the same size it already has, because an unchanged Size
			// raises no event.
			this.Size = new Size((int)pSize.Width, (int)pSize.Height);
		}

		protected override void OnSizeChanged(EventArgs e) {
			//  画面表示するサイズと、実際にバーコードを出力するサイズが異なる場合
			//  バーコード描画サイズから任意にサイズを設定できないため
			//  バーコードが画面サイズより小さい場合は、残りの部分はシンボル背景色で描画する
			base.OnSizeChanged(e);
			// Repaints the whole surface after any resize, because the symbol may now be smaller
			// than the control and the remaining area must be redrawn.
			this.Invalidate();
		}

		private void SetError() {
			// Only a non-NoError ErrorNo raises Error. Returning to NoError raises nothing, so handlers
			// cannot tell from events alone that an error has cleared.
			if(barCode.ErrorNo != ErrorNo.NoError) {
				// Each call builds new event arguments from the current error number, so handlers
				// always see the value at the moment of the change.
				BarCodeErrorEventArgs ee = new BarCodeErrorEventArgs(barCode.ErrorNo);
				OnError(ee);
			}
		}

		protected override void Dispose(bool disposing) {
			// Only the designer's component container is released here; base.Dispose handles the
			// rest of the control.
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナ生成コード

		/// <summary>
		/// The assignments here run through the overridden properties, so the BackColor line also
		/// reaches barCode and PropertyChange. The fixed 150 by 100 size is replaced by the
		/// measured size as soon as PropertyChange runs.
		/// </summary>
		private void InitializeComponent() {
			// BarCodeControl
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
			BackColor = System.Drawing.SystemColors.Window;
			this.Name = "BarCodeControl";
			this.Size = new Size(150, 100);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.BarCodeControl_Paint);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
