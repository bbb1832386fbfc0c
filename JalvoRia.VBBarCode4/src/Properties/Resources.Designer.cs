namespace JalvoRia.VBBarCode4.Properties {
    using System;
    
    
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを使用してローカライズされた文字列を検索するためのリソース クラスです。
    /// </summary>
    // このクラスは、StronglyTypedResourceBuilder
    // クラスによって自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、次に、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JalvoRia.VBBarCode4.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   すべてのリソース参照に対して、この厳密に型指定されたリソース クラスを使用します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Invalid barheight.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string BarHeight {
            get {
                return ResourceManager.GetString("BarHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid barratio.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string BarRatio {
            get {
                return ResourceManager.GetString("BarRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid barwidth.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string BarWidth {
            get {
                return ResourceManager.GetString("BarWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid blackratio.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string BlackRatio {
            get {
                return ResourceManager.GetString("BlackRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid chargap.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string CharGap {
            get {
                return ResourceManager.GetString("CharGap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid character size.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string CharSize {
            get {
                return ResourceManager.GetString("CharSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid checkdigit.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string CheckDigit {
            get {
                return ResourceManager.GetString("CheckDigit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid checkpattern.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string CheckPattern {
            get {
                return ResourceManager.GetString("CheckPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid codeset.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string Codeset {
            get {
                return ResourceManager.GetString("Codeset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid dpix.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DpiX {
            get {
                return ResourceManager.GetString("DpiX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid dpiy.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DpiY {
            get {
                return ResourceManager.GetString("DpiY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid element.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string Element {
            get {
                return ResourceManager.GetString("Element", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid height by width ratio.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string PDFAspectRatio {
            get {
                return ResourceManager.GetString("PDFAspectRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid number of byte mode characters.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string PDFByteChar {
            get {
                return ResourceManager.GetString("PDFByteChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid number of columns.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string PDFColumn {
            get {
                return ResourceManager.GetString("PDFColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid GLI value.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string PDFGLIValue {
            get {
                return ResourceManager.GetString("PDFGLIValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid correction level.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string PDFLevel {
            get {
                return ResourceManager.GetString("PDFLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid model.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string PDFModel {
            get {
                return ResourceManager.GetString("PDFModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid number of numeric mode characters.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string PDFNumChar {
            get {
                return ResourceManager.GetString("PDFNumChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid number of rows.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string PDFRow {
            get {
                return ResourceManager.GetString("PDFRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Source data is empty.のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string PDFSourceIsEmpty {
            get {
                return ResourceManager.GetString("PDFSourceIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Insufficient source data.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string PDFSourceIsLarge {
            get {
                return ResourceManager.GetString("PDFSourceIsLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The symbol size exceeds the allowable range.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string PDFSymbolOver {
            get {
                return ResourceManager.GetString("PDFSymbolOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid number of text mode characters.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string PDFTextChar {
            get {
                return ResourceManager.GetString("PDFTextChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid point value.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string Point {
            get {
                return ResourceManager.GetString("Point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid number of Alphanumeric characters.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRAnkChar {
            get {
                return ResourceManager.GetString("QRAnkChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid number of bytes mode characters.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRByteChar {
            get {
                return ResourceManager.GetString("QRByteChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid connected symbols.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRConnect {
            get {
                return ResourceManager.GetString("QRConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid activate number of connections.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRConnectAct {
            get {
                return ResourceManager.GetString("QRConnectAct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid connection mode.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRConnectMode {
            get {
                return ResourceManager.GetString("QRConnectMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid connection position.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRConnectPos {
            get {
                return ResourceManager.GetString("QRConnectPos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The value MPTR is not equal.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRECIAssin {
            get {
                return ResourceManager.GetString("QRECIAssin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Escape sequence number of characters of the source over.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QREscSeq {
            get {
                return ResourceManager.GetString("QREscSeq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid value of line delimiter.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRKanji {
            get {
                return ResourceManager.GetString("QRKanji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid number of kanji(kana_ARE)mode characters.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRKanjiChar {
            get {
                return ResourceManager.GetString("QRKanjiChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid correction level.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRLevel {
            get {
                return ResourceManager.GetString("QRLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid number of module to mask.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRMask {
            get {
                return ResourceManager.GetString("QRMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid model.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRModel {
            get {
                return ResourceManager.GetString("QRModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid number of numeric mode characters.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRNumChar {
            get {
                return ResourceManager.GetString("QRNumChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Source data is empty.のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRSourceIsEmpty {
            get {
                return ResourceManager.GetString("QRSourceIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Insufficient source data.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRSourceIsLarge {
            get {
                return ResourceManager.GetString("QRSourceIsLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The symbol size exceeds the allowable range.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRSymbolOver {
            get {
                return ResourceManager.GetString("QRSymbolOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The structure additional number of symbol is over 16.のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRTooManySymbol {
            get {
                return ResourceManager.GetString("QRTooManySymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid version.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string QRVersion {
            get {
                return ResourceManager.GetString("QRVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid quiet zone.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string Quiet {
            get {
                return ResourceManager.GetString("Quiet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid rotation angle.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rotate {
            get {
                return ResourceManager.GetString("Rotate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid bar code type.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid unit of measurement.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid value.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid zoom.({value}) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string Zoom {
            get {
                return ResourceManager.GetString("Zoom", resourceCulture);
            }
        }
    }
}
