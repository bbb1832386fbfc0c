/*
 * Exposes barcode generation as a designer component. Every setting lives in one BarCodeProperties
 * object, and the public properties forward to it; most of them then copy its ErrorNo into this
 * component through SetError. Nothing is built when a property changes. Each output path
 * (GetBarCodeImage, Save, Print, GetScaleSize, Draw) first calls CreateBarCode, which picks a
 * symbology class from Type, feeds it the string or byte data and has it compute its size. It then
 * hands that instance to a Draw or GetScaleSize dispatcher that casts it by the same Type. Errors
 * found anywhere go through SetError, which records the code and raises Error.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Text;
using System.ComponentModel;
using JalvoRia.VBBarCode4.Properties;

namespace JalvoRia.VBBarCode4
{
    /// <summary>
    /// Points the designer toolbox at an embedded bitmap named BarCode.bmp, resolved relative to
    /// the BarCode type; it has no effect at run time.
    /// </summary>
    [ToolboxBitmap(typeof(BarCode), "BarCode.bmp")]
    public class BarCode : Component
    {
        /// <summary>
        /// Raised from SetError whenever a property setter or CreateBarCode reports a code other
        /// than ErrorNo.NoError. Handlers run synchronously inside the setter or output call that
        /// found the error.
        /// </summary>
        public event BarCodeErrorEventHandler Error;

        /// <summary>
        /// Invokes the Error handlers with this component as sender. With no subscribers the code
        /// is only kept in errorNo and nothing else happens.
        /// </summary>
        protected virtual void OnError(BarCodeErrorEventArgs e)
        {
            if (Error != null)
                Error(this, e);
        }

        /// <summary>
        /// Holds every barcode setting and is passed to each symbology instance CreateBarCode
        /// builds, so every built instance works from this same settings object.
        /// </summary>
        private BarCodeProperties barCodeProp = new BarCodeProperties();
        /// <summary>
        /// Holds the last code given to SetError. A setter that reports NoError clears it, while
        /// setters that skip SetError and successful CreateBarCode builds leave it unchanged.
        /// </summary>
        private ErrorNo errorNo;
        /// <summary>
        /// Rewritten on every read of ErrorMessage, so it keeps nothing between reads.
        /// </summary>
        private String errorMessage = "";
        /// <summary>
        /// barColor and backColor mirror the values also written into barCodeProp, so the getters
        /// return exactly what was last set.
        /// </summary>
        private Color barColor = Color.Black;
        private Color backColor = Color.White;
        /// <summary>
        /// Chooses the QR and PDF417 input in CreateBarCode. It becomes true after BinaryValue is
        /// set and false after Value is set, so whichever was written last wins.
        /// </summary>
        private bool isBinaryValue = false;
        /// <summary>
        /// Kept only here, not in barCodeProp, and read only when GetMetafile or SaveMetafile
        /// construct a Metafile.
        /// </summary>
        private EmfType emfType = EmfType.EmfPlusDual;
        /// <summary>
        /// Designer container for child components; it is created in InitializeComponent and
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public BarCode()
        {
            InitializeComponent();
        }

        public BarCode(System.ComponentModel.IContainer container)
        {
            // Registers this component with the container, so it is disposed together with the
            // container that owns it.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// バーコードに格納するデータを設定、取得します。
        /// </summary>
        [Description("バーコードデータを設定、取得します。(文字列)")]
        [DefaultValue("1234567890")]
        [Category("バーコード")]
        public String Value
        {
            set
            {
                // barCodeProp takes the string and sets its own ErrorNo, which SetError then
                // copies and, on failure, raises as an event.
                barCodeProp.Value = value;
                SetError(barCodeProp.ErrorNo);
                // Cleared only after SetError, so an Error handler running during this set still
                // sees the previous input mode. From here on, QR and PDF417 encode this string
                // rather than any earlier byte array.
                isBinaryValue = false;
            }
            get
            {
                return barCodeProp.Value;
            }
        }

        /// <summary>
        /// バーコードに格納された実際のデータを取得します。
        /// </summary>
        public String InternalValue
        {
            get
            {
                // Returns barCodeProp.InternalValue directly; this component does no processing of
                // its own on the way out.
                return barCodeProp.InternalValue;
            }
        }

        /// <summary>
        /// バーコードに格納するデータを設定します。(１バイト単位の配列)
        /// </summary>
        [Browsable(false)]
        public byte[] BinaryValue
        {
            // Write-only, since there is no getter. CreateBarCode reads the array back from
            // barCodeProp.BinaryValue when building QR or PDF417.
            set
            {
                barCodeProp.BinaryValue = value;
                SetError(barCodeProp.ErrorNo);
                // Set after SetError and regardless of its result, so the next QR or PDF417 build
                // uses the byte array even when barCodeProp reported an error for it.
                isBinaryValue = true;
            }
        }

        /// <summary>
        /// バーコードの種類を設定、取得します。
        /// </summary>
        [Description("バーコードの種類を設定、取得します。")]
        [Category("属性")]
        [DefaultValue(BarCodeType.JAN13)]
        public BarCodeType Type
        {
            set
            {
                // Type decides which class CreateBarCode builds and how Draw and GetScaleSize cast
                // it. All three switch on this same value, so they stay in step as long as Type is
                // not changed between building and drawing.
                barCodeProp.Type = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.Type;
            }
        }

        /// <summary>
        /// バーコードの種類を設定、取得します。
        /// </summary>
        [Description("バーコードの種類を設定、取得します。")]
        [Category("属性")]
        [DefaultValue(BarCodeType.JAN13)]
        public BarCodeType _Type
        {
            // Same backing value as Type, with the same error reporting; both names read and write
            // barCodeProp.Type.
            set
            {
                barCodeProp.Type = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.Type;
            }
        }

        /// <summary>
        /// バーコードの生成単位を設定、取得します。
        /// </summary>
        [Description("バーコードの生成単位を設定、取得します。")]
        [Category("属性")]
        [DefaultValue(Unit.Pixel)]
        public Unit Unit
        {
            set
            {
                // Unit decides the sizing path. Pixel makes the image paths convert with DpiX and
                // DpiY, while any other unit makes them convert at a fixed 96 dpi and makes
                // printing switch to millimeter page units.
                barCodeProp.Unit = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.Unit;
            }
        }

        /// <summary>
        /// バーコードの生成単位を設定、取得します。
        /// </summary>
        [Description("バーコードの生成単位を設定、取得します。")]
        [Category("属性")]
        [DefaultValue(Unit.Pixel)]
        public Unit _Unit
        {
            set
            {
                // Alias of Unit over barCodeProp.Unit, with the same error reporting.
                barCodeProp.Unit = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.Unit;
            }
        }

        /// <summary>
        /// 倍率を設定、取得します。(JAN、UPC、ITF)
        /// </summary>
        [Description("倍率を設定、取得します。(JAN、UPC、ITF)")]
        [Category("サイズ")]
        [DefaultValue(100)]
        public int Zoom
        {
            set
            {
                // Zoom skips SetError, so any error from an earlier setter stays in ErrorNo after
                // this assignment. CreateBarCode applies it through CalcZoom only for JAN, UPC,
                // ITF and customer barcodes.
                barCodeProp.Zoom = value;
            }
            get
            {
                return barCodeProp.Zoom;
            }
        }

        /// <summary>
        /// ポイントを設定、取得します。(郵便カスタマバーコード)
        /// </summary>
        [Description("ポイントを設定、取得します。(郵便カスタマバーコード)")]
        [Category("サイズ")]
        [DefaultValue(8d)]
        public double Point
        {
            set
            {
                // Like Zoom, Point does not call SetError, so errorNo keeps its previous value.
                barCodeProp.Point = value;
            }
            get
            {
                return barCodeProp.Point;
            }
        }

        /// <summary>
        /// バーコードの回転を設定、取得します。
        /// </summary>
        [Description("バーコードの回転を設定、取得します。")]
        [Category("属性")]
        [DefaultValue(Rotate.Rotate0)]
        public Rotate Rotate
        {
            set
            {
                // Reported through SetError like the size settings; this class applies no rotation
                // itself and only passes the value on through barCodeProp.
                barCodeProp.Rotate = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.Rotate;
            }
        }

        /// <summary>
        /// X 軸方向の解像度を設定、取得します。(ピクセル単位)
        /// </summary>
        [Description("X 軸方向の解像度を設定、取得します。(ピクセル単位)")]
        [Category("サイズ")]
        [DefaultValue(96d)]
        public double DpiX
        {
            set
            {
                // DpiX and DpiY only shape images when Unit is Pixel. With any other unit,
                // GetBitmap and the metafile paths ignore them and use 96, while GetScaleSize
                // still converts with them.
                barCodeProp.DpiX = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.DpiX;
            }
        }

        /// <summary>
        /// Y 軸方向の解像度を設定、取得します。(ピクセル単位)
        /// </summary>
        [Description("Y 軸方向の解像度を設定、取得します。(ピクセル単位)")]
        [Category("サイズ")]
        [DefaultValue(96d)]
        public double DpiY
        {
            set
            {
                barCodeProp.DpiY = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.DpiY;
            }
        }

        /// <summary>
        /// 黒バーの太さの比率を設定、取得します。
        /// </summary>
        [Description("黒バーの太さの比率を設定、取得します。")]
        [Category("サイズ")]
        [DefaultValue(100)]
        public int BlackRatio
        {
            set
            {
                barCodeProp.BlackRatio = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.BlackRatio;
            }
        }

        /// <summary>
        /// バーコードの高さを設定、取得します。
        /// </summary>
        [Description("バーコードの高さを設定、取得します。")]
        [Category("サイズ")]
        [DefaultValue(0d)]
        public double BarHeight
        {
            set
            {
                barCodeProp.BarHeight = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.BarHeight;
            }
        }

        /// <summary>
        /// バーコードの幅を設定、取得します。
        /// </summary>
        [Description("バーコードの幅を設定、取得します。")]
        [Category("サイズ")]
        [DefaultValue(0d)]
        public double BarWidth
        {
            set
            {
                barCodeProp.BarWidth = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.BarWidth;
            }
        }

        /// <summary>
        /// 自動でチェックキャラクタを付加するかを設定、取得します。
        /// </summary>
        [Description("自動でチェックキャラクタを付加するかを設定、取得します。")]
        [Category("属性")]
        [DefaultValue(true)]
        public bool CheckCharMode
        {
            set
            {
                // CheckCharMode, ShowMessage, FlatHeight and ShowBearer are stored without error
                // reporting. Their effect appears only on the next build and draw.
                barCodeProp.CheckCharMode = value;
            }
            get
            {
                return barCodeProp.CheckCharMode;
            }
        }

        /// <summary>
        /// バーコードシンボルにデータを表示するかを設定、取得します。
        /// </summary>
        [Description("バーコードシンボルにデータを表示するかを設定、取得します。")]
        [Category("表示")]
        [DefaultValue(true)]
        public bool ShowMessage
        {
            set
            {
                barCodeProp.ShowMessage = value;
            }
            get
            {
                return barCodeProp.ShowMessage;
            }
        }

        /// <summary>
        /// ガードバーの均等化を設定、取得します。(JAN、UPC)
        /// </summary>
        [Description("ガードバーの均等化を設定、取得します。(JAN、UPC)")]
        [Category("表示")]
        [DefaultValue(false)]
        public bool FlatHeight
        {
            set
            {
                barCodeProp.FlatHeight = value;
            }
            get
            {
                return barCodeProp.FlatHeight;
            }
        }

        /// <summary>
        /// ベアラバーを表示するかを設定、取得します。(ITF)
        /// </summary>
        [Description("ベアラバーを表示するかを設定、取得します。(ITF)")]
        [Category("表示")]
        [DefaultValue(true)]
        public bool ShowBearer
        {
            set
            {
                barCodeProp.ShowBearer = value;
            }
            get
            {
                return barCodeProp.ShowBearer;
            }
        }

        /// <summary>
        /// 最小エレメント値を設定、取得します。
        /// </summary>
        [Description("最小エレメント値を設定、取得します。")]
        [Category("サイズ")]
        [DefaultValue(0.508)]
        public double Element
        {
            set
            {
                barCodeProp.Element = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.Element;
            }
        }

        /// <summary>
        /// 余白のサイズを設定、取得します。
        /// (Codabar、Code39、Code128、GS1-128(旧称：UCC/EAN-128)、QRCode、PDF417、公共料金代理収納 GS1-128)
        /// </summary>
        [Description("余白のサイズを設定、取得します。(Codabar、Code39、Code128、GS1-128(旧称：UCC/EAN-128)、QRCode、PDF417、公共料金代理収納 GS1-128)")]
        [Category("サイズ")]
        [DefaultValue(0d)]
        public double Quiet
        {
            set
            {
                barCodeProp.Quiet = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.Quiet;
            }
        }

        /// <summary>
        /// 太バーのエレメント率を設定、取得します。(Codabar、Code39)
        /// </summary>
        [Description("太バーのエレメント率を設定、取得します。(Codabar、Code39)")]
        [Category("サイズ")]
        [DefaultValue(2.0)]
        public double BarRatio
        {
            set
            {
                barCodeProp.BarRatio = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.BarRatio;
            }
        }

        /// <summary>
        /// キャラクタ間のギャップを設定、取得します。(Code39)
        /// </summary>
        [Description("キャラクタ間のギャップを設定、取得します。(Code39)")]
        [Category("サイズ")]
        [DefaultValue(0d)]
        public double CharGap
        {
            set
            {
                barCodeProp.CharGap = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.CharGap;
            }
        }

        /// <summary>
        /// バーコードキャラクタのフォントサイズを設定、取得します。
        /// </summary>
        [Description("バーコードキャラクタのフォントサイズを設定、取得します。")]
        [Category("サイズ")]
        [DefaultValue(0d)]
        public double CharSize
        {
            set
            {
                barCodeProp.CharSize = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.CharSize;
            }
        }

        /// <summary>
        /// スタートキャラクタを設定、取得します。(Codabar)
        /// </summary>
        [Description("スタートキャラクタを設定、取得します。(Codabar)")]
        [Category("属性")]
        [DefaultValue('a')]
        public char StartChar
        {
            set
            {
                // StartChar and StopChar are stored without SetError, so these setters themselves
                // never raise Error.
                barCodeProp.StartChar = value;
            }
            get
            {
                return barCodeProp.StartChar;
            }
        }

        /// <summary>
        /// ストップキャラクタを設定、取得します。(Codabar)
        /// </summary>
        [Description("ストップキャラクタを設定、取得します。(Codabar)")]
        [Category("属性")]
        [DefaultValue('a')]
        public char StopChar
        {
            set
            {
                barCodeProp.StopChar = value;
            }
            get
            {
                return barCodeProp.StopChar;
            }
        }

        /// <summary>
        /// チェックデジットの計算方法を設定、取得します。(Codabar)
        /// </summary>
        [Description("チェックデジットの計算方法を設定、取得します。(Codabar)")]
        [Category("属性")]
        [DefaultValue(CheckPattern.Modulus16)]
        public CheckPattern CheckPattern
        {
            set
            {
                barCodeProp.CheckPattern = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.CheckPattern;
            }
        }

        /// <summary>
        /// スタートコードセットを設定、取得します。
        /// (Code128、GS1-128(旧称：UCC/EAN-128)、公共料金代理収納 GS1-128)
        /// </summary>
        [Description("スタートコードセットを設定、取得します。(Code128、GS1-128(旧称：UCC/EAN-128)、公共料金代理収納 GS1-128)")]
        [Category("属性")]
        [DefaultValue(Codeset.Auto)]
        public Codeset Codeset
        {
            set
            {
                barCodeProp.Codeset = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.Codeset;
            }
        }

        /// <summary>
        /// 黒バーのドット補正値を設定、取得します。
        /// (Code128、GS1-128(旧称：UCC/EAN-128)、公共料金代理収納 GS1-128)
        /// </summary>
        [Description("黒バーのドット補正値を設定、取得します。(Code128、GS1-128(旧称：UCC/EAN-128)、公共料金代理収納 GS1-128)")]
        [Category("サイズ")]
        [DefaultValue(0)]
        public int BlackBarRevision
        {
            set
            {
                // BlackBarRevision and WhiteBarRevision are likewise stored without any error
                // reporting.
                barCodeProp.BlackBarRevision = value;
            }
            get
            {
                return barCodeProp.BlackBarRevision;
            }
        }

        /// <summary>
        /// 白バーのドット補正値を設定、取得します。
        /// (Code128、GS1-128(旧称：UCC/EAN-128)、公共料金代理収納 GS1-128)
        /// </summary>
        [Description("白バーのドット補正値を設定、取得します。(Code128、GS1-128(旧称：UCC/EAN-128)、公共料金代理収納 GS1-128)")]
        [Category("サイズ")]
        [DefaultValue(0)]
        public int WhiteBarRevision
        {
            set
            {
                barCodeProp.WhiteBarRevision = value;
            }
            get
            {
                return barCodeProp.WhiteBarRevision;
            }
        }

        /// <summary>
        /// QR コードのモデルを設定、取得します。
        /// </summary>
        [Description("QR コードのモデルを設定、取得します。")]
        [Category("QR コード")]
        [DefaultValue(QRModel.Model1)]
        public QRModel QRModel
        {
            set
            {
                // Every QR setter except QREscapeCode copies barCodeProp's ErrorNo right after the
                // assignment, so whatever code barCodeProp holds then is reported at once rather
                // than at build time.
                barCodeProp.QRModel = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.QRModel;
            }
        }

        /// <summary>
        /// QR コードの型番を設定、取得します。
        /// </summary>
        [Description("QR コードの型番を設定、取得します。")]
        [Category("QR コード")]
        [DefaultValue(QRVersion.VersionAuto)]
        public QRVersion QRVersion
        {
            set
            {
                barCodeProp.QRVersion = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.QRVersion;
            }
        }

        /// <summary>
        /// バーコードで内部的に使用している QR コードの型番を取得します。
        /// </summary>
        [Browsable(false)]
        public QRVersion InternalQRVersion
        {
            get
            {
                // Hidden from the property grid; it returns barCodeProp.InternalQRVersion with no
                // conversion.
                return barCodeProp.InternalQRVersion;
            }
        }

        /// <summary>
        /// QR コードの誤り訂正レベルを設定、取得します。
        /// </summary>
        [Description("QR コードの誤り訂正レベルを設定、取得します。")]
        [Category("QR コード")]
        [DefaultValue(QRLevel.LevelM)]
        public QRLevel QRLevel
        {
            set
            {
                barCodeProp.QRLevel = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.QRLevel;
            }
        }

        /// <summary>
        /// QR コードのマスクパターンを設定、取得します。
        /// </summary>
        [Description("QR コードのマスクパターンを設定、取得します。")]
        [Category("QR コード")]
        [DefaultValue(QRMask.MaskAuto)]
        public QRMask QRMask
        {
            set
            {
                barCodeProp.QRMask = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.QRMask;
            }
        }

        /// <summary>
        /// 連結 QR コードを作成するかを設定、取得します。
        /// </summary>
        [Description("連結 QR コードを作成するかを設定、取得します。")]
        [Category("QR コード")]
        [DefaultValue(QRConnect.NotConnect)]
        public QRConnect QRConnect
        {
            set
            {
                barCodeProp.QRConnect = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.QRConnect;
            }
        }

        /// <summary>
        /// 連結 QR コードで出力するシンボル番号を設定、取得します。
        /// </summary>
        [Description("連結 QR コードで出力するシンボル番号を設定、取得します。")]
        [Category("QR コード")]
        [DefaultValue(0)]
        public int QRSymbolNumber
        {
            set
            {
                barCodeProp.QRSymbolNumber = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.QRSymbolNumber;
            }
        }

        /// <summary>
        /// QR コードのエスケープコードを設定、取得します。
        /// </summary>
        [Description("QR コードのエスケープコードを設定、取得します。")]
        [Category("QR コード")]
        [DefaultValue(0)]
        public byte QREscapeCode
        {
            set
            {
                barCodeProp.QREscapeCode = value;
            }
            get
            {
                return barCodeProp.QREscapeCode;
            }
        }

        /// <summary>
        /// PDF417 シンボルを設定、取得します。
        /// </summary>
        [Description("PDF417 シンボルを設定、取得します。")]
        [Category("PDF417")]
        [DefaultValue(PDFModel.Default)]
        public PDFModel PDFModel
        {
            set
            {
                // Every PDF417 setter except PDFInitialSymbol copies barCodeProp's ErrorNo right
                // after the assignment.
                barCodeProp.PDFModel = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.PDFModel;
            }
        }

        /// <summary>
        /// PDF417 の列数を設定、取得します。
        /// </summary>
        [Description("PDF417 の列数を設定、取得します。")]
        [Category("PDF417")]
        [DefaultValue(0)]
        public int PDFColumn
        {
            set
            {
                barCodeProp.PDFColumn = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.PDFColumn;
            }
        }

        /// <summary>
        /// PDF417 の行数を設定、取得します。
        /// </summary>
        [Description("PDF417 の行数を設定、取得します。")]
        [Category("PDF417")]
        [DefaultValue(0)]
        public int PDFRow
        {
            set
            {
                barCodeProp.PDFRow = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.PDFRow;
            }
        }

        /// <summary>
        /// PDF417 のエラー訂正レベルを設定、取得します。
        /// </summary>
        [Description("PDF417 のエラー訂正レベルを設定、取得します。")]
        [Category("PDF417")]
        [DefaultValue(0)]
        public int PDFLevel
        {
            set
            {
                barCodeProp.PDFLevel = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.PDFLevel;
            }
        }

        /// <summary>
        /// PDF417 の初期化シンボルを設定、取得します。
        /// </summary>
        [Description("PDF417 の初期化シンボルを設定、取得します。")]
        [Category("PDF417")]
        [DefaultValue(false)]
        public bool PDFInitialSymbol
        {
            set
            {
                barCodeProp.PDFInitialSymbol = value;
            }
            get
            {
                return barCodeProp.PDFInitialSymbol;
            }
        }

        /// <summary>
        /// PDF417 の 1 モジュールの高さを設定、取得します。
        /// </summary>
        [Description("PDF417 の 1 モジュールの高さを設定、取得します。")]
        [Category("PDF417")]
        [DefaultValue(7.5)]
        public double PDFRatio
        {
            set
            {
                barCodeProp.PDFRatio = value;
                SetError(barCodeProp.ErrorNo);
            }
            get
            {
                return barCodeProp.PDFRatio;
            }
        }

        [Browsable(false)]
        public ErrorNo ErrorNo
        {
            get
            {
                // Returns the last code passed to SetError, whether it came from a setter or from
                // the most recent CreateBarCode; it is not recomputed on read.
                return errorNo;
            }
        }

        [Browsable(false)]
        public String ErrorMessage
        {
            get
            {
                // Maps the stored code to a localized string from Resources and also writes the
                // result into errorMessage.
                switch (errorNo)
                {
                    case ErrorNo.Type:
                        errorMessage = Resources.Type;
                        break;
                    case ErrorNo.Unit:
                        errorMessage = Resources.Unit;
                        break;
                    case ErrorNo.Zoom:
                        errorMessage = Resources.Zoom;
                        break;
                    case ErrorNo.Point:
                        errorMessage = Resources.Point;
                        break;
                    case ErrorNo.Rotate:
                        errorMessage = Resources.Rotate;
                        break;
                    case ErrorNo.DpiX:
                        errorMessage = Resources.DpiX;
                        break;
                    case ErrorNo.DpiY:
                        errorMessage = Resources.DpiY;
                        break;
                    case ErrorNo.BlackRatio:
                        errorMessage = Resources.BlackRatio;
                        break;
                    case ErrorNo.BarHeight:
                        errorMessage = Resources.BarHeight;
                        break;
                    case ErrorNo.BarWidth:
                        errorMessage = Resources.BarWidth;
                        break;
                    case ErrorNo.Element:
                        errorMessage = Resources.Element;
                        break;
                    case ErrorNo.Quiet:
                        errorMessage = Resources.Quiet;
                        break;
                    case ErrorNo.BarRatio:
                        errorMessage = Resources.BarRatio;
                        break;
                    case ErrorNo.CharGap:
                        errorMessage = Resources.CharGap;
                        break;
                    case ErrorNo.CharSize:
                        errorMessage = Resources.CharSize;
                        break;
                    case ErrorNo.CheckPattern:
                        errorMessage = Resources.CheckPattern;
                        break;
                    case ErrorNo.CodeSet:
                        errorMessage = Resources.Codeset;
                        break;
                    case ErrorNo.Value:
                        errorMessage = Resources.Value;
                        break;
                    case ErrorNo.CheckDigit:
                        errorMessage = Resources.CheckDigit;
                        break;
                    case ErrorNo.QRModel:
                        errorMessage = Resources.QRModel;
                        break;
                    case ErrorNo.QRVersion:
                        errorMessage = Resources.QRVersion;
                        break;
                    case ErrorNo.QRLevel:
                        errorMessage = Resources.QRLevel;
                        break;
                    case ErrorNo.QRConnectAct:
                        errorMessage = Resources.QRConnectAct;
                        break;
                    case ErrorNo.QRConnect:
                        errorMessage = Resources.QRConnect;
                        break;
                    case ErrorNo.QRSourceIsEmpty:
                        errorMessage = Resources.QRSourceIsEmpty;
                        break;
                    case ErrorNo.QRSourceIsLarge:
                        errorMessage = Resources.QRSourceIsLarge;
                        break;
                    case ErrorNo.QRConnectPos:
                        errorMessage = Resources.QRConnectPos;
                        break;
                    case ErrorNo.QREscSeq:
                        errorMessage = Resources.QREscSeq;
                        break;
                    case ErrorNo.QRECIAssin:
                        errorMessage = Resources.QRECIAssin;
                        break;
                    case ErrorNo.QRKanji:
                        errorMessage = Resources.QRKanji;
                        break;
                    case ErrorNo.QRNumChar:
                        errorMessage = Resources.QRNumChar;
                        break;
                    case ErrorNo.QRAnkChar:
                        errorMessage = Resources.QRAnkChar;
                        break;
                    case ErrorNo.QRByteChar:
                        errorMessage = Resources.QRByteChar;
                        break;
                    case ErrorNo.QRKanjiChar:
                        errorMessage = Resources.QRKanjiChar;
                        break;
                    case ErrorNo.QRSymbolOver:
                        errorMessage = Resources.QRSymbolOver;
                        break;
                    case ErrorNo.QRConnectMode:
                        errorMessage = Resources.QRConnectMode;
                        break;
                    case ErrorNo.QRTooManySymbol:
                        errorMessage = Resources.QRTooManySymbol;
                        break;
                    case ErrorNo.QRMask:
                        errorMessage = Resources.QRMask;
                        break;
                    case ErrorNo.PDFModel:
                        errorMessage = Resources.PDFModel;
                        break;
                    case ErrorNo.PDFColumn:
                        errorMessage = Resources.PDFColumn;
                        break;
                    case ErrorNo.PDFRow:
                        errorMessage = Resources.PDFRow;
                        break;
                    case ErrorNo.PDFLevel:
                        errorMessage = Resources.PDFLevel;
                        break;
                    case ErrorNo.PDFAspectRatio:
                        errorMessage = Resources.PDFAspectRatio;
                        break;
                    case ErrorNo.PDFSourceIsEmpty:
                        errorMessage = Resources.PDFSourceIsEmpty;
                        break;
                    case ErrorNo.PDFSourceIsLarge:
                        errorMessage = Resources.PDFSourceIsLarge;
                        break;
                    case ErrorNo.PDFGLIValue:
                        errorMessage = Resources.PDFGLIValue;
                        break;
                    case ErrorNo.PDFNumChar:
                        errorMessage = Resources.PDFNumChar;
                        break;
                    case ErrorNo.PDFTextChar:
                        errorMessage = Resources.PDFTextChar;
                        break;
                    case ErrorNo.PDFByteChar:
                        errorMessage = Resources.PDFByteChar;
                        break;
                    case ErrorNo.PDFSymbolOver:
                        errorMessage = Resources.PDFSymbolOver;
                        break;
                    // NoError and any code without a case above give an empty string.
                    default:
                        errorMessage = "";
                        break;
                }
                return errorMessage;
            }
        }

        /// <summary>
        /// バーの色を設定、取得します。
        /// </summary>
        [Description("バーの色を設定、取得します。")]
        [Category("属性")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BarColor
        {
            set
            {
                // Stored locally for the getter and also copied into barCodeProp, so later builds
                // see it.
                barColor = value;
                barCodeProp.BarColor = barColor;
            }
            get
            {
                return barColor;
            }
        }

        /// <summary>
        /// バーコードシンボルの背景色を設定、取得します。
        /// </summary>
        [Description("バーコードシンボルの背景色を設定、取得します。")]
        [Category("属性")]
        [DefaultValue(typeof(Color), "White")]
        public Color BackColor
        {
            set
            {
                // The image paths clear their canvas with barCodeProp.BackColor, so this copy
                // decides the background of bitmaps and metafiles.
                backColor = value;
                barCodeProp.BackColor = value;
            }
            get
            {
                return backColor;
            }
        }

        /// <summary>
        /// バーコードキャラクタのフォントを設定、取得します。
        /// </summary>
        [Description("バーコードキャラクタのフォントを設定、取得します。")]
        [Category("属性")]
        public Font Font
        {
            set
            {
                barCodeProp.Font = value;
            }
            get
            {
                // Returns a clone, so a caller that disposes or keeps the returned Font does not
                // affect the one stored in barCodeProp.
                return (Font)barCodeProp.Font.Clone();
            }
        }

        /// <summary>
        /// バーコードキャラクタのテキストレンダリングの品質を設定、取得します。
        /// </summary>
        [Description("バーコードキャラクタのテキストレンダリングの品質を設定、取得します。")]
        [Category("属性")]
        [DefaultValue(TextRenderingHint.SystemDefault)]
        public TextRenderingHint TextRenderingHint
        {
            set
            {
                barCodeProp.TextRenderingHint = value;
            }
            get
            {
                return barCodeProp.TextRenderingHint;
            }
        }

        /// <summary>
        /// 拡張メタファイル(EMF)に格納されるレコードの品質を設定します。
        /// </summary>
        [Description("拡張メタファイル(EMF)に格納されるレコードの品質を設定します。")]
        [Category("属性")]
        [DefaultValue(EmfType.EmfPlusDual)]
        public EmfType EmfType
        {
            // Takes effect on the next GetMetafile or SaveMetafile call; bitmap output ignores it.
            set { emfType = value; }
            get { return emfType; }
        }

        /// <summary>
        /// 画像を取得します(解像度変更機能無し)。
        /// </summary>
        /// <param name="format">
        /// バーコード画像の種類を指定します。
        /// </param>
        /// <returns>
        /// バーコード画像。
        /// </returns>
        public Image GetBarCodeImage(ImageFormat format)
        {
            // Delegates with resolution false, so the bitmap keeps the resolution the Bitmap
            // constructor gave it.
            return GetBarCodeImage(format, false);
        }

        /// <summary>
        /// 画像を取得します(解像度変更機能有り)。
        /// </summary>
        /// <param name="format">
        /// バーコード画像の種類を指定します。
        /// </param>
        /// <param name="resolution">
        /// 解像度を変更するかを指定します。
        /// </param>
        /// <returns>
        /// バーコード画像。
        /// </returns>
        public Image GetBarCodeImage(ImageFormat format, bool resolution)
        {
            // ImageFormat has no == overload, so this is a reference test against the
            // ImageFormat.Emf instance. Every other format returns the same in-memory Bitmap,
            // because the format is not passed on: Png and Jpeg requests give identical images.
            // The resolution flag is ignored for the metafile.
            if (format == ImageFormat.Emf)
            {
                return GetMetafile();
            }
            else
            {
                return GetBitmap(resolution);
            }
        }

        /// <summary>
        /// 拡張メタファイル画像を取得します。
        /// </summary>
        /// <returns>
        /// 拡張メタファイル画像。
        /// </returns>
        private Metafile GetMetafile()
        {
            Metafile bar;
            IntPtr gdc;
            double dpiX, dpiY = 0;

            // A device context for the whole screen (GetDC with a null window) serves as the
            // reference device the Metafile constructor needs. It has to be released on every
            // exit, which is why ReleaseDC also runs before the early return.
            gdc = GetDC(IntPtr.Zero);
            // CreateBarCode has already raised Error through SetError if building failed; here the
            // failure only turns into a null image.
            BarCodeBase barCode = CreateBarCode();
            if (barCode.ErrorNo != ErrorNo.NoError)
            {
                ReleaseDC(IntPtr.Zero, gdc);
                return null;
            }
            // For example, Unit Millimeter with DpiX 300 still converts at 96, because only the
            // Pixel unit uses the configured resolution.
            if (barCodeProp.Unit != Unit.Pixel)
            {
                dpiX = dpiY = 96;
            }
            else
            {
                dpiX = barCodeProp.DpiX;
                dpiY = barCodeProp.DpiY;
            }

            // The frame is barCodeProp.BarCodeSize, held in millimeters and converted to pixels at
            // the chosen dpi. CreateBarCode has already run CalcBarCodeSize before this size is
            // read.
            RectangleF rect = new RectangleF(0, 0,
                (float)ConvertUnits.ConvertUnit(Unit.Millimeter, Unit.Pixel, barCodeProp.BarCodeSize.Width, dpiX),
                (float)ConvertUnits.ConvertUnit(Unit.Millimeter, Unit.Pixel, barCodeProp.BarCodeSize.Height, dpiY));
            bar = new Metafile(gdc, rect, MetafileFrameUnit.Pixel, emfType);
            // Released once the Metafile exists; the Graphics below records into the metafile, not
            // onto the screen DC.
            ReleaseDC(IntPtr.Zero, gdc);

            Graphics g = Graphics.FromImage(bar);
            // Painting the whole frame with the background first means areas the symbology leaves
            // untouched show BackColor instead of staying unpainted.
            g.Clear(barCodeProp.BackColor);

            // Every output path here passes display false; only the internal Draw(Graphics, bool)
            // overload lets a caller choose true.
            Draw(g, barCode, false);

            // Disposing the Graphics ends recording, so the metafile is only cloned after this
            // point.
            g.Dispose();

            return (Metafile)bar.Clone();
        }

        /// <summary>
        /// ビットマップ画像を取得します(解像度変更機能無し)。
        /// </summary>
        /// <returns>
        /// ビットマップ画像。
        /// </returns>
        private Bitmap GetBitmap()
        {
            return GetBitmap(false);
        }

        /// <summary>
        /// ビットマップ画像を取得します(解像度変更機能有り)。
        /// </summary>
        /// <param name="resolution">
        /// 解像度を変更するかを指定します。
        /// </param>
        /// <returns>
        /// ビットマップ画像。
        /// </returns>
        private Bitmap GetBitmap(bool resolution)
        {
            double dpiX;
            double dpiY = 0;

            // A null result here makes the bar.Save call in Save throw inside its try, which ends
            // as false. GetBarCodeImage passes the null straight to its caller.
            BarCodeBase barCode = CreateBarCode();
            if (barCode.ErrorNo != ErrorNo.NoError)
            {
                return null;
            }
            if (barCodeProp.Unit != Unit.Pixel)
            {
                // Same dpi rule as GetMetafile: 96 unless Unit is Pixel.
                dpiY = dpiX = 96;
            }
            else
            {
                dpiX = barCodeProp.DpiX;
                dpiY = barCodeProp.DpiY;
            }

            // The millimeter size becomes a fractional pixel count that the Bitmap constructor
            // truncates, so 123.9 becomes a 123-pixel-wide image. A size under one pixel gives a
            // zero dimension, which the Bitmap constructor rejects with an exception.
            double imgWidth = ConvertUnits.ConvertUnit(Unit.Millimeter, Unit.Pixel, barCodeProp.BarCodeSize.Width, dpiX);
            double imgHeight = ConvertUnits.ConvertUnit(Unit.Millimeter, Unit.Pixel, barCodeProp.BarCodeSize.Height, dpiY);
            Bitmap bar = new Bitmap((int)imgWidth, (int)imgHeight);

            Graphics g = Graphics.FromImage(bar);
            // Clear and FillRectangle both paint the background. The fill uses the untruncated
            // float size, so in the example above it covers 123.9 pixels and the bitmap edge clips
            // the overhang.
            g.Clear(barCodeProp.BackColor);
            g.FillRectangle(barCodeProp.BackColorBrush, 0f, 0f, (float)imgWidth, (float)imgHeight);

            Draw(g, barCode, false);

            g.Dispose();

            // Resolution metadata is written only when requested and the unit is Pixel, since only
            // then are dpiX and dpiY the configured values. For example, DpiX 300 with resolution
            // true makes a saved PNG report 300 dpi, while the pixel dimensions stay the same.
            if (resolution && barCodeProp.Unit == Unit.Pixel)
            {
                bar.SetResolution((float)dpiX, (float)dpiY);
            }

            // The clone is returned and the drawn bitmap disposed, so the caller receives an
            // independent Bitmap and is responsible for disposing it.
            Bitmap result = (Bitmap)bar.Clone();
            bar.Dispose();
            return result;
        }

        /// <summary>
        /// 画像を保存します(解像度変更機能無し)。
        /// </summary>
        /// <param name="fileName">
        /// バーコード画像を保存するファイル名を絶対パスで指定します。
        /// </param>
        /// <param name="format">
        /// バーコード画像の種類
        /// </param>
        /// <returns>
        /// 処理終了ステータス。
        /// true   -> 正常終了
        /// false  -> エラー
        /// </returns>
        public bool Save(String fileName, ImageFormat format)
        {
            return Save(fileName, format, false);
        }

        /// <summary>
        /// 画像を保存します(解像度変更機能有り)。
        /// </summary>
        /// <param name="fileName">
        /// バーコード画像を保存するファイル名を絶対パスで指定します。
        /// </param>
        /// <param name="format">
        /// バーコード画像の種類
        /// </param>
        /// <param name="resolution">
        /// 解像度を変更するかを指定します。
        /// </param>
        /// <returns>
        /// 処理終了ステータス。
        /// true   -> 正常終了
        /// false  -> エラー
        /// </returns>
        public bool Save(String fileName, ImageFormat format, bool resolution)
        {
            // EMF goes to SaveMetafile, which records straight into the file instead of going
            // through a Bitmap; the resolution flag has no effect there.
            if (format == System.Drawing.Imaging.ImageFormat.Emf)
            {
                return SaveMetafile(fileName);
            }
            try
            {
                // A build error (null bitmap), an invalid path, an unsupported encoder and an I/O
                // failure all throw inside this try, so each of them ends as false with no
                // exception reaching the caller.
                Image bar = GetBitmap(resolution);
                bar.Save(fileName, format);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 画像をストリームに保存します(解像度変更機能無し)。
        /// </summary>
        /// <param name="stream">
        /// バーコード画像を保存するストリーム。
        /// </param>
        /// <param name="format">
        /// バーコード画像の種類を指定します。
        /// </param>
        /// <returns>
        /// 処理終了ステータス。
        /// true   -> 正常終了
        /// false  -> エラー
        /// </returns>
        public bool Save(System.IO.Stream stream, ImageFormat format)
        {
            return Save(stream, format, false);
        }

        /// <summary>
        /// 画像をストリームに保存します(解像度変更機能有り)。
        /// </summary>
        /// <param name="stream">
        /// バーコード画像を保存するストリーム。
        /// </param>
        /// <param name="format">
        /// バーコード画像の種類を指定します。
        /// </param>
        /// <param name="resolution">
        /// 解像度を変更するかを指定します。
        /// </param>
        /// <returns>
        /// 処理終了ステータス。
        /// true   -> 正常終了
        /// false  -> エラー
        /// </returns>
        public bool Save(System.IO.Stream stream, ImageFormat format, bool resolution)
        {
            // Same routing as the file overload. This method does not close the stream; the caller
            // keeps ownership of it.
            if (format == ImageFormat.Emf)
            {
                return SaveMetafile(stream);
            }
            try
            {
                // Any exception, including the one a null bitmap causes after a build error,
                // becomes false.
                Image bar = GetBitmap(resolution);
                bar.Save(stream, format);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 拡張メタファイル画像を保存します。
        /// </summary>
        /// <param name="fileName">
        /// バーコード画像を保存するファイル名を指定します。
        /// </param>
        /// <returns>
        /// 処理終了ステータス。
        /// true   -> 正常終了
        /// false  -> エラー
        /// </returns>
        private bool SaveMetafile(String fileName)
        {
            System.IO.FileStream stm;
            try
            {
                // FileMode.Create truncates an existing file or creates a new one. Failing to open
                // it, for a bad path or no access, returns false before any drawing.
                stm = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
            }
            catch
            {
                return false;
            }

            // The stream overload does the recording and this overload only owns the FileStream,
            // closing it whatever the result. A false result still leaves the file created,
            // possibly empty.
            bool ret = SaveMetafile(stm);

            stm.Close();

            return ret;
        }

        /// <summary>
        /// 拡張メタファイル画像をストリームに保存します。
        /// </summary>
        /// <param name="stream">
        /// バーコード画像を保存するストリーム
        /// </param>
        /// <returns>
        /// 処理終了ステータス。
        /// true   -> 正常終了
        /// false  -> エラー
        /// </returns>
        private bool SaveMetafile(System.IO.Stream stream)
        {
            try
            {
                Metafile bar;
                double dpiX, dpiY;
                IntPtr gdc;

                // The screen DC serves as the reference device; it is released on the early-return
                // path and again right after the Metafile is created.
                gdc = GetDC(IntPtr.Zero);
                dpiY = 0;
                BarCodeBase barCode = CreateBarCode();
                if (barCode.ErrorNo != ErrorNo.NoError)
                {
                    ReleaseDC(IntPtr.Zero, gdc);
                    return false;
                }
                if (barCodeProp.Unit != Unit.Pixel)
                {
                    dpiX = dpiY = 96;
                }
                else
                {
                    dpiX = barCodeProp.DpiX;
                    dpiY = barCodeProp.DpiY;
                }

                RectangleF rect = new RectangleF(0, 0,
                    (float)ConvertUnits.ConvertUnit(Unit.Millimeter, Unit.Pixel, barCodeProp.BarCodeSize.Width, dpiX),
                    (float)ConvertUnits.ConvertUnit(Unit.Millimeter, Unit.Pixel, barCodeProp.BarCodeSize.Height, dpiY));
                // This Metafile constructor records the EMF into the given stream, with the frame
                // in pixels and the record type taken from emfType.
                bar = new Metafile(stream, gdc, rect, MetafileFrameUnit.Pixel, emfType);
                ReleaseDC(IntPtr.Zero, gdc);

                Graphics g = Graphics.FromImage(bar);
                g.Clear(barCodeProp.BackColor);

                Draw(g, barCode, false);

                // The order matters: disposing the Graphics ends recording, and disposing the
                // Metafile after it completes the data in the stream.
                g.Dispose();
                bar.Dispose();
            }
            catch
            {
                // Any exception during recording returns false, and the stream may already hold
                // part of the data.
                return false;
            }

            return true;
        }

        /// <summary>
        /// バーコードのサイズを取得します。
        /// </summary>
        /// <param name="unit">
        /// 返されるサイズの単位
        /// </param>
        /// <returns>
        /// バーコードサイズ
        /// </returns>
        public BarCodeSizeD GetScaleSize(Unit unit)
        {
            BarCodeSizeD barCodeSize = new BarCodeSizeD();
            // Built first so CalcBarCodeSize has run on the current settings. Unlike the image
            // paths, ErrorNo is not checked here, so a failed build still yields a size.
            BarCodeBase barCode = CreateBarCode();
            // For units other than Pixel the result is barCodeProp.BarCodeSize in millimeters. For
            // Pixel, the symbology's own GetScaleSize supplies it, and the conversion below also
            // treats that value as millimeters.
            if (barCodeProp.Unit != Unit.Pixel)
            {
                barCodeSize.Width = barCodeProp.BarCodeSize.Width;
                barCodeSize.Height = barCodeProp.BarCodeSize.Height;
            }
            else
            {
                barCodeSize = GetScaleSize(barCode);
            }

            // Converts from millimeters with DpiX and DpiY whatever the configured Unit is. So
            // GetScaleSize(Unit.Pixel) at DpiX 300 gives pixels at 300 dpi even when Unit is
            // Millimeter, while GetBitmap would use 96 in that case.
            if (unit != Unit.Millimeter)
            {
                barCodeSize.Width = ConvertUnits.ConvertUnit(Unit.Millimeter, unit, barCodeSize.Width, barCodeProp.DpiX);
                barCodeSize.Height = ConvertUnits.ConvertUnit(Unit.Millimeter, unit, barCodeSize.Height, barCodeProp.DpiY);
            }

            return barCodeSize;
        }

        /// <summary>
        /// 指定された単位でバーコードのサイズを取得します。
        /// </summary>
        /// <param name="unit">
        /// 返されるサイズの単位
        /// </param>
        /// <param name="dpiX">
        /// X 軸方向の解像度
        /// </param>
        /// <param name="dpiY">
        /// Y 軸方向の解像度
        /// </param>
        /// <returns>
        /// バーコードサイズ
        /// </returns>
        internal BarCodeSizeD GetBarCodeSize(Unit unit, double dpiX, double dpiY)
        {
            // Building the instance runs CalcBarCodeSize and SetError before
            // barCodeProp.BarCodeSize is read. The size then comes from barCodeProp, not from the
            // instance, converted at the dpi the caller passes.
            BarCodeBase barCode = CreateBarCode();

            BarCodeSizeD barCodeSize = new BarCodeSizeD(
                ConvertUnits.ConvertUnit(Unit.Millimeter, unit, barCodeProp.BarCodeSize.Width, dpiX),
                ConvertUnits.ConvertUnit(Unit.Millimeter, unit, barCodeProp.BarCodeSize.Height, dpiY));
            return barCodeSize;
        }

        /// <summary>
        /// 指定された単位でバーコードのサイズを取得します(editor用)。
        /// </summary>
        /// <param name="unit">
        /// 返されるサイズの単位
        /// </param>
        /// <param name="dpiX">
        /// X 軸方向の解像度
        /// </param>
        /// <param name="dpiY">
        /// Y 軸方向の解像度
        /// </param>
        /// <returns>
        /// バーコードサイズ
        /// </returns>
        internal BarCodeSizeD GetBarCodeSize2(Unit unit, double dpiX, double dpiY)
        {
            // Unlike GetBarCodeSize, nothing is built first, so this reads barCodeProp.BarCodeSize
            // as it currently stands and raises no Error events.
            BarCodeSizeD barCodeSize = new BarCodeSizeD(
                ConvertUnits.ConvertUnit(Unit.Millimeter, unit, barCodeProp.BarCodeSize.Width, dpiX),
                ConvertUnits.ConvertUnit(Unit.Millimeter, unit, barCodeProp.BarCodeSize.Height, dpiY));
            return barCodeSize;
        }

        /// <summary>
        /// 印刷する
        /// </summary>
        public bool Print()
        {
            // Prints at the page origin with an empty document name.
            return Print(0, 0, "");
        }

        /// <summary>
        /// 印刷する
        /// </summary>
        /// <param name="x">X 軸位置ミリ単位</param>
        /// <param name="y">Y 軸位置ミリ単位</param>
        public bool Print(double x, double y)
        {
            return Print(x, y, "");
        }

        /// <summary>
        /// 印刷する
        /// </summary>
        public bool Print(String documentName)
        {
            return Print(0, 0, documentName);
        }

        /// <summary>
        /// バーコードを印刷する。
        /// </summary>
        /// <param name="x">X 軸位置ミリ単位</param>
        /// <param name="y">Y 軸位置ミリ単位</param>
        public bool Print(double x, double y, String documentName)
        {
            // The position reaches pd_PrintPage through barCodeProp, because the PrintPage handler
            // has no other way to receive it. It is reset to 0 afterwards so the values do not
            // carry into later calls.
            barCodeProp.PrintPositionX = x;
            barCodeProp.PrintPositionY = y;
            PrintDocument pd = new PrintDocument();
            // A new PrintDocument with default printer settings is created on each call.
            // PrintDocument.Print raises PrintPage before it returns, so the reset below comes
            // after all drawing has finished.
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            pd.DocumentName = documentName;
            pd.Print();
            barCodeProp.PrintPositionX = 0;
            barCodeProp.PrintPositionY = 0;
            // Returns true whenever pd.Print returns. A build error only cancels the page in
            // pd_PrintPage, and exceptions from printing propagate to the caller.
            return true;
        }

        /// <summary>
        /// print事象でイベントハンドラは呼び出される
        /// </summary>
        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            RectangleF rect;
            // Built anew for each page event, so printing uses the settings as they are at print
            // time.
            BarCodeBase barCode = CreateBarCode();
            if (barCode.ErrorNo != ErrorNo.NoError)
            {
                // Cancel stops the print job; CreateBarCode has already raised Error through
                // SetError.
                e.Cancel = true;
                return;
            }

            // 印刷時の単位設定
            if (barCodeProp.Unit == Unit.Pixel)
            {
                // Pixel prints in device pixels and sizes the clip from DpiX and DpiY, so the
                // printed size follows the configured dpi.
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                rect = new RectangleF(0, 0,
                    (float)ConvertUnits.ConvertUnit(Unit.Millimeter, Unit.Pixel, barCodeProp.BarCodeSize.Width, barCodeProp.DpiX),
                    (float)ConvertUnits.ConvertUnit(Unit.Millimeter, Unit.Pixel, barCodeProp.BarCodeSize.Height, barCodeProp.DpiY));
            }
            else
            {
                // Other units print in millimeters, so the stored millimeter size is used as it
                // is.
                e.Graphics.PageUnit = GraphicsUnit.Millimeter;
                rect = new RectangleF(0, 0, (float)barCodeProp.BarCodeSize.Width, (float)barCodeProp.BarCodeSize.Height);
            }
            // The offset is applied in the page unit just chosen: millimeters in the second branch
            // and device pixels in the first.
            e.Graphics.TranslateTransform((float)barCodeProp.PrintPositionX, (float)barCodeProp.PrintPositionY);
            // SetClip works in world coordinates, so after the translation the clip rectangle sits
            // at the print position and anything drawn beyond the barcode size is cut off.
            e.Graphics.SetClip(rect);
            Draw(e.Graphics, barCode, false);
        }

        /// <summary>
        /// バーコードインスタンスを作成して返します。
        /// </summary>
        /// <returns>
        /// バーコードインスタンス
        /// </returns>
        private BarCodeBase CreateBarCode()
        {
            // Each case follows one pattern: construct with barCodeProp, set any length or zoom,
            // assign the data, report a failure through SetError, then call CalcBarCodeSize even
            // when the data failed. Success does not call SetError, so errorNo keeps any earlier
            // code; callers check the returned instance's ErrorNo instead.
            switch (barCodeProp.Type)
            {
                case BarCodeType.JAN13:
                case BarCodeType.JAN8:
                    JANCode jan = new JANCode(barCodeProp);
                    // JAN13 gets length 13 and JAN8 gets 8, set before Value is assigned.
                    jan.Length = barCodeProp.Type == BarCodeType.JAN13 ? 13 : 8;
                    // Zoom is applied before Value for JAN, UPC, ITF and customer barcodes;
                    // CodaBar, Code39, Code128, QR and PDF417 get no CalcZoom call.
                    jan.CalcZoom(barCodeProp.Zoom, true);
                    jan.Value = barCodeProp.Value;
                    if (jan.ErrorNo != ErrorNo.NoError)
                    {
                        SetError(jan.ErrorNo);
                    }
                    jan.CalcBarCodeSize();
                    return jan;

                case BarCodeType.UPCA:
                    UPCA upca = new UPCA(barCodeProp);
                    upca.CalcZoom(barCodeProp.Zoom, true);
                    upca.Value = barCodeProp.Value;
                    if (upca.ErrorNo != ErrorNo.NoError)
                    {
                        SetError(upca.ErrorNo);
                    }
                    upca.CalcBarCodeSize();
                    return upca;

                case BarCodeType.UPCE:
                    UPCE upce = new UPCE(barCodeProp);
                    upce.CalcZoom(barCodeProp.Zoom, true);
                    upce.Value = barCodeProp.Value;
                    if (upce.ErrorNo != ErrorNo.NoError)
                    {
                        SetError(upce.ErrorNo);
                    }
                    upce.CalcBarCodeSize();
                    return upce;

                case BarCodeType.ITF6:
                case BarCodeType.ITF14:
                case BarCodeType.ITF16:
                case BarCodeType.ITF:
                    ITF itf = new ITF(barCodeProp);
                    itf.CalcZoom(barCodeProp.Zoom, true);
                    // Starts in fixed-length mode; only plain ITF switches to free length below.
                    itf.IsFree = false;
                    if (barCodeProp.Type == BarCodeType.ITF6)
                    {
                        itf.Length = 6;
                    }
                    else if (barCodeProp.Type == BarCodeType.ITF14)
                    {
                        itf.Length = 14;
                    }
                    else if (barCodeProp.Type == BarCodeType.ITF16)
                    {
                        itf.Length = 16;
                    }
                    else
                    {
                        // Free ITF takes its length from the data itself, so a 10-digit Value
                        // gives Length 10. ITF6, ITF14 and ITF16 impose 6, 14 or 16 regardless of
                        // the data.
                        itf.Length = barCodeProp.Value.Length;
                        itf.IsFree = true;
                    }
                    itf.Value = barCodeProp.Value;
                    if (itf.ErrorNo != ErrorNo.NoError)
                    {
                        SetError(itf.ErrorNo);
                    }
                    itf.CalcBarCodeSize();
                    return itf;

                case BarCodeType.CodaBar:
                    CodaBar codaBar = new CodaBar(barCodeProp);
                    codaBar.Value = barCodeProp.Value;
                    if (codaBar.ErrorNo != ErrorNo.NoError)
                    {
                        SetError(codaBar.ErrorNo);
                    }
                    codaBar.CalcBarCodeSize();
                    return codaBar;

                case BarCodeType.Code39:
                    Code39 c39 = new Code39(barCodeProp);
                    c39.Value = barCodeProp.Value;
                    if (c39.ErrorNo != ErrorNo.NoError)
                    {
                        SetError(c39.ErrorNo);
                    }
                    c39.CalcBarCodeSize();
                    return c39;

                case BarCodeType.Code128:
                case BarCodeType.GS1:
                case BarCodeType.GS1Fixed:
                    Code128 c128 = new Code128(barCodeProp);
                    String value = barCodeProp.Value;
                    // GS1-128 starts with FNC1, so "~FNC1" is prepended unless the data already
                    // begins with '~'. For example, "0104912345678904" becomes
                    // "~FNC10104912345678904" and an empty value becomes "~FNC1". The length test
                    // keeps value[0] from throwing on an empty string, and only the instance sees
                    // the prefixed string, not barCodeProp.Value.
                    if (barCodeProp.Type != BarCodeType.Code128 && (value.Length == 0 || value[0] != '~'))
                    {
                        value = "~FNC1" + value;
                    }
                    c128.Value = value;
                    if (c128.ErrorNo != ErrorNo.NoError)
                    {
                        SetError(c128.ErrorNo);
                    }
                    c128.CalcBarCodeSize();
                    return c128;

                case BarCodeType.CustomerBarCode:
                    CustomerBarCode cus = new CustomerBarCode(barCodeProp);
                    cus.CalcZoom(barCodeProp.Zoom, true);
                    cus.Value = barCodeProp.Value;
                    if (cus.ErrorNo != ErrorNo.NoError)
                    {
                        SetError(cus.ErrorNo);
                    }
                    cus.CalcBarCodeSize();
                    return cus;

                case BarCodeType.QRCode:
                    QRCode qr = new QRCode(barCodeProp);
                    // Byte input is used when BinaryValue was set last. Otherwise the string
                    // becomes bytes through Encoding.Default, so non-ASCII text such as Kanji is
                    // encoded with the runtime's default encoding.
                    if (isBinaryValue)
                    {
                        qr.Value = barCodeProp.BinaryValue;
                    }
                    else
                    {
                        qr.Value = Encoding.Default.GetBytes(barCodeProp.Value);
                    }
                    if (qr.ErrorNo != ErrorNo.NoError)
                    {
                        SetError(qr.ErrorNo);
                    }
                    qr.CalcBarCodeSize();
                    return qr;

                case BarCodeType.PDF417:
                    PDF417 pdf = new PDF417(barCodeProp);
                    if (isBinaryValue)
                    {
                        pdf.Value = barCodeProp.BinaryValue;
                    }
                    else
                    {
                        pdf.Value = Encoding.Default.GetBytes(barCodeProp.Value);
                    }
                    if (pdf.ErrorNo != ErrorNo.NoError)
                    {
                        SetError(pdf.ErrorNo);
                    }
                    pdf.CalcBarCodeSize();
                    return pdf;

                default:
                    // Types without a case here yield null.
                    return null;
            }
        }

        /// <summary>
        /// Asks the concrete symbology for its size, cast by barCodeProp.Type, which matches the
        /// class CreateBarCode built as long as Type has not changed in between; types without a
        /// case give 0 by 0.
        /// </summary>
        private BarCodeSizeD GetScaleSize(BarCodeBase barCode)
        {
            switch (barCodeProp.Type)
            {
                case BarCodeType.JAN13:
                case BarCodeType.JAN8:
                    return ((JANCode)barCode).GetScaleSize();

                case BarCodeType.UPCA:
                    return ((UPCA)barCode).GetScaleSize();

                case BarCodeType.UPCE:
                    return ((UPCE)barCode).GetScaleSize();

                case BarCodeType.ITF6:
                case BarCodeType.ITF14:
                case BarCodeType.ITF16:
                case BarCodeType.ITF:
                    return ((ITF)barCode).GetScaleSize();

                case BarCodeType.CodaBar:
                    return ((CodaBar)barCode).GetScaleSize();

                case BarCodeType.Code39:
                    return ((Code39)barCode).GetScaleSize();

                case BarCodeType.Code128:
                case BarCodeType.GS1:
                case BarCodeType.GS1Fixed:
                    return ((Code128)barCode).GetScaleSize();

                case BarCodeType.CustomerBarCode:
                    return ((CustomerBarCode)barCode).GetScaleSize();

                case BarCodeType.QRCode:
                    return ((QRCode)barCode).GetScaleSize();

                case BarCodeType.PDF417:
                    return ((PDF417)barCode).GetScaleSize();

                default:
                    return new BarCodeSizeD(0, 0);
            }
        }

        /// <summary>
        /// グラフィックスを使ってバーコードを表示する。
        /// </summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="display">グラフィックスに直接描くかのフラグ</param>
        internal void Draw(Graphics g, bool display)
        {
            // Builds a fresh instance on every call, so each paint reflects the current settings
            // and reports errors through SetError; there is no ErrorNo check before drawing.
            BarCodeBase barCode = CreateBarCode();
            Draw(g, barCode, display);
        }

        /// <summary>
        /// グラフィックスを使ってバーコードを表示する。
        /// </summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="barCode">バーコード</param>
        /// <param name="display">グラフィックスに直接描くかのフラグ</param>
        private void Draw(Graphics g, BarCodeBase barCode, bool display)
        {
            // Uses the same dispatch on barCodeProp.Type as CreateBarCode, so each cast matches
            // the class built there; a type without a case draws nothing.
            switch (barCodeProp.Type)
            {
                case BarCodeType.JAN13:
                case BarCodeType.JAN8:
                    ((JANCode)barCode).Draw(g, display);
                    break;

                case BarCodeType.UPCA:
                    ((UPCA)barCode).Draw(g, display);
                    break;

                case BarCodeType.UPCE:
                    ((UPCE)barCode).Draw(g, display);
                    break;

                case BarCodeType.ITF6:
                case BarCodeType.ITF14:
                case BarCodeType.ITF16:
                case BarCodeType.ITF:
                    ((ITF)barCode).Draw(g, display);
                    break;

                case BarCodeType.CodaBar:
                    ((CodaBar)barCode).Draw(g, display);
                    break;

                case BarCodeType.Code39:
                    ((Code39)barCode).Draw(g, display);
                    break;

                case BarCodeType.Code128:
                case BarCodeType.GS1:
                case BarCodeType.GS1Fixed:
                    ((Code128)barCode).Draw(g, display);
                    break;

                case BarCodeType.CustomerBarCode:
                    ((CustomerBarCode)barCode).Draw(g, display);
                    break;

                case BarCodeType.QRCode:
                    ((QRCode)barCode).Draw(g, display);
                    break;

                case BarCodeType.PDF417:
                    ((PDF417)barCode).Draw(g, display);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Always stores the code, so NoError clears an earlier failure, but it raises Error only
        /// for a failure. A setter whose barCodeProp check fails raises Error, and a later setter
        /// that passes silently resets ErrorNo to NoError.
        /// </summary>
        private void SetError(ErrorNo errorNo)
        {
            this.errorNo = errorNo;
            if (errorNo != ErrorNo.NoError)
            {
                BarCodeErrorEventArgs args = new BarCodeErrorEventArgs(errorNo);
                OnError(args);
            }
        }

        /// <summary>
        /// These Win32 calls provide the reference DC for the metafile paths. A null window handle
        /// gives the screen DC, and each GetDC is paired with a ReleaseDC.
        /// </summary>
        [DllImport("User32.dll")]
        static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("User32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Standard component disposal: on explicit disposal the designer container is disposed
        /// before the base Component cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Maintained by the designer; it only creates the components container that Dispose later
        /// releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

		#endregion
	}
}
