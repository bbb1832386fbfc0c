/*
 * Holds every setting a barcode renderer reads: the code data, symbology options, lengths,
 * resolution, rotation, unit, colors and font. Most setters first reset ErrorNo to NoError. They
 * then range-check the new value; on a bad value they set a specific ErrorNo and return with the
 * old value kept, so callers should read ErrorNo right after each assignment. Lengths are stored
 * in the current Unit, and millimetre equivalents are computed on demand by the Internal* getters.
 * Those getters take the resolution from the rotation: widths use dpiX and heights use dpiY, with
 * the two swapped at 90 or 270 degrees. Changing Unit, DpiX or DpiY rewrites the stored lengths,
 * so the physical sizes stay the same. Zoom and Point update each other, and the two colors each
 * own a brush that is rebuilt whenever the color changes.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

namespace JalvoRia.VBBarCode4
{
	/// <summary>
	/// バーコードに関するプロパティを保持する基本クラス
	/// </summary>
	internal class BarCodeProperties
	{
		/// <summary>
		/// 単位
		/// </summary>
		private Unit unit;
		/// <summary>
		/// 1ポイント
		/// </summary>
		private double point;
		/// <summary>
		/// 1ポイント
		/// </summary>
		private double point2;
		/// <summary>
		/// バーコードの方向
		/// </summary>
		private Rotate rotate;

		/// <summary>
		/// バーコードのタイプ
		/// </summary>
		private BarCodeType barCodeType;
		/// <summary>
		/// 解像度X
		/// </summary>
		private double dpiX;
		/// <summary>
		/// 解像度Y
		/// </summary>
		private double dpiY;
		/// <summary>
		/// バーの高さ
		/// </summary>
		private double barHeight;
		/// <summary>
		/// 細いバーの幅または
		/// エレメント幅（GS1-DataBar以外のバーコードに適用される）
		/// </summary>
		private double barWidth;
		/// <summary>
		/// バーの高さを揃える
		/// </summary>
		private bool flatHeight;
		/// <summary>
		/// 最小バー幅値漢字Ｑコード等
		/// </summary>
		private double element;
		/// <summary>
		/// クワイエットゾーン幅
		/// </summary>
		private double quiet;
		/// <summary>
		/// バーパーセントRSSコードなど
		/// </summary>
		private int blackRatio;
		/// <summary>
		/// チェックキャラクタ
		/// </summary>
		private bool checkCharMode;
		/// <summary>
		/// メッセージを表示
		/// </summary>
		private bool showMessage;
		/// <summary>
		/// 指定バーコードにバーを表示
		/// </summary>
		private bool showBearer;
		/// <summary>
		/// 太いバーと細いバーの比
		/// </summary>
		private double barRatio;
		/// <summary>
		/// キャラクタ間のギャップ幅
		/// </summary>
		private double charGap;
		/// <summary>
		/// 文字の大きさ
		/// </summary>
		private double charSize;
		/// <summary>
		/// スタートキャラクタ
		/// </summary>
		private char startChar;
		/// <summary>
		/// ストップキャラクタ
		/// </summary>
		private char stopChar;
		/// <summary>
		/// チェックパターン Codabarなどに使う
		/// </summary>
		private CheckPattern checkPattern;
		/// <summary>
		/// コード体系 CODE128などに使う
		/// </summary>
		private Codeset codeSet;
		/// <summary>
		/// 黒バーのデッサンの回数
		/// </summary>
		private int blackBarRevision;
		/// <summary>
		/// 白バーのデッサンの回数
		/// </summary>
		private int whiteBarRevision;
		/// <summary>
		/// QRコードモデル
		/// </summary>
		private QRModel qrModel;
		/// <summary>
		/// QRコードのバージョン
		/// </summary>
		private QRVersion qrVersion;
		/// <summary>
		/// QRコードのレベル（内部）
		/// </summary>
		private QRVersion internalQRVersion;
		/// <summary>
		/// QRコードのレベル
		/// </summary>
		private QRLevel qrLevel;
		/// <summary>
		/// マスクパターン
		/// </summary>
		private QRMask qrMask;
		/// <summary>
		/// QRコードの接続方法
		/// </summary>
		private QRConnect qrConnect;
		/// <summary>
		/// QRコードのシンボル数
		/// </summary>
		private int qrSymbolNumber;
		/// <summary>
		/// QRコードのエスケープコード
		/// </summary>
		private byte qrEscapeCode;
		/// <summary>
		/// PDFコードモデル
		/// </summary>
		private PDFModel pdfModel;
		/// <summary>
		/// PDFコードの縦横比
		/// </summary>
		private double pdfRatio;
		/// <summary>
		/// PDFコードの列数
		/// </summary>
		private int pdfColumn;
		/// <summary>
		/// PDFコードの行数
		/// </summary>
		private int pdfRow;
		/// <summary>
		/// PDFコードのレベル
		/// </summary>
		private int pdfLevel;
		/// <summary>
		/// PDFコードのシンボルの連結
		/// </summary>
		private bool pdfInitialSymbol;

		/// <summary>
		/// エラーの内容
		/// </summary>
		private ErrorNo errorNo;

		/// <summary>
		/// Both text fields start non-empty, and their setters reject null or empty input, so the
		/// getters never return null or an empty string.
		/// </summary>
		private string stringValue = "1234567890";
		private string internalValue = "1234567890";
		/// <summary>
		/// Stays null until BinaryValue is given a non-empty array, so BinaryValue's getter can
		/// return null.
		/// </summary>
		private byte[] byteValue;

		/// <summary>
		/// The constructor assigns 80 again and derives point from it.
		/// </summary>
		private int zoom = 80;
		/// <summary>
		/// バーコードのサイズ
		/// </summary>
		private BarCodeSizeD barCodeSize;
		/// <summary>
		/// バーコードの描画位置（X）
		/// </summary>
		private double printPosX;
		/// <summary>
		/// バーコードの描画位置（Y）
		/// </summary>
		private double printPosY;
		/// <summary>
		/// バーの色
		/// </summary>
		private Color barColor;
		/// <summary>
		/// バーの色 ブラシ
		/// </summary>
		private SolidBrush brBarColor;
		/// <summary>
		/// バックグラウンドの色
		/// </summary>
		private Color backColor;
		/// <summary>
		/// バックグラウンドの色 ブラシ
		/// </summary>
		private SolidBrush brBackColor;
		/// <summary>
		/// フォント
		/// </summary>
		private Font font;
		/// <summary>
		/// フォントの表示
		/// </summary>
		private TextRenderingHint textRenderingHint;

		/// <summary>
		/// BarCodePropertiesのインスタンスを初期化します。
		/// </summary>
		public BarCodeProperties()
		{
			// 解像度
			dpiX = 96;
			dpiY = 96;
			// バーの黒（印刷）の大きさ
			blackRatio = 100;
			// チェックパターン
			checkCharMode = true;
			// メッセージを表示する
			showMessage = true;
			// ベアラー
			showBearer = true;
			// エレメント幅
			element = 2;
			// バーの太さの比
			barRatio = 2;
			// スタートキャラクタ
			startChar = 'a';
			// ストップキャラクタ
			stopChar = 'a';
			// 倍率
			zoom = 80;
			// This is integer division, so point is 80 / 10 = 8, giving 8.0. The Zoom setter
			// divides by 10.0, which gives the same 8.0 for 80 but keeps fractions for other
			// values, such as 85 giving 8.5.
			point = zoom / 10;
			// バーコードの色
			barColor = Color.Black;
			// バックグラウンドの色
			backColor = Color.White;
			// フォント
			font = new Font("ＭＳ ゴシック", (int)ConvertUnits.ConvertUnit(Unit.Millimeter,
				Unit.Point, 2.4 * zoom / 100, dpiY));

			// The brushes must exist before BarColor or BackColor is ever set, because those
			// setters dispose the current brush before replacing it.
			brBarColor = new SolidBrush(barColor);
			brBackColor = new SolidBrush(backColor);
			// QRコードのモデル
			qrModel = QRModel.Model1;
			// QRコードのレベル
			qrLevel = QRLevel.LevelM;
			// PDFコードのアスペクト比
			pdfRatio = 7.5;
		}

		/// <summary>
		/// 処理対象となっているコードを取得または設定します。
		/// </summary>
		/// <value>処理対象となっているコード</value>
		public string Value
		{
			get { return stringValue; }
			set
			{
				// The error is cleared before validation, so a successful assignment also wipes an
				// error left by any earlier setter.
				errorNo = ErrorNo.NoError;
				if (string.IsNullOrEmpty(value))
				{
					errorNo = ErrorNo.Value;
					return;
				}
				stringValue = value;
			}
		}

		/// <summary>
		/// 処理対象となっている Imagable Charactorを取得または設定します。
		/// </summary>
		/// <value>処理対象となっている Imagable Charactor</value>
		public string InternalValue
		{
			// This follows the same rule as Value: null or empty input sets ErrorNo.Value and
			// keeps the previous text.
			get { return internalValue; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				if (string.IsNullOrEmpty(value))
				{
					errorNo = ErrorNo.Value;
					return;
				}
				internalValue = value;
			}
		}

		/// <summary>
		/// 処理対象となっている バイナリデータを取得または設定します。
		/// </summary>
		/// <value>処理対象となっている バイナリデータ</value>
		public byte[] BinaryValue
		{
			// Returns the stored array itself, so a caller that writes into it changes the data
			// this object holds.
			get { return byteValue; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				if (null == value || 0 == value.Length)
				{
					errorNo = ErrorNo.Value;
					return;
				}
				// Takes a private copy, so later changes to the caller's array do not affect the
				// stored bytes.
				byteValue = new byte[value.Length];
				value.CopyTo(byteValue, 0);
			}
		}

		/// <summary>
		/// バーコードのタイプを取得または設定します。
		/// </summary>
		/// <value>バーコードのタイプ</value>
		public BarCodeType Type
		{
			get { return barCodeType; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// The range check relies on JAN13 and GS1Fixed being the first and last members of
				// BarCodeType; adding a member outside that span makes it invalid here.
				if (value < BarCodeType.JAN13 || BarCodeType.GS1Fixed < value)
				{
					errorNo = ErrorNo.Type;
					return;
				}
				barCodeType = value;
			}
		}

		/// <summary>
		/// バーコードのタイプを取得または設定します。
		/// </summary>
		/// <value>バーコードのタイプ</value>
		public BarCodeType _Type
		{
			// Applies the same range check and error code as Type and writes to the same field.
			get { return barCodeType; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				if (value < BarCodeType.JAN13 || BarCodeType.GS1Fixed < value)
				{
					errorNo = ErrorNo.Type;
					return;
				}
				barCodeType = value;
			}
		}

		/// <summary>
		/// 単位を取得または設定します。
		/// </summary>
		/// <value>単位</value>
		public Unit Unit
		{
			get { return unit; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// The unit range is an ordinal check from Pixel to Point, so it depends on the
				// order of the Unit members.
				if (value < Unit.Pixel || Unit.Point < value)
				{
					errorNo = ErrorNo.Unit;
					return;
				}

				// Width-type lengths are converted with dpiX, or with dpiY when the barcode is
				// turned 90 or 270 degrees. This matches the Internal* getters, so the physical
				// size is kept.
				double dpi = dpiX;
				if (rotate == Rotate.Rotate90 || rotate == Rotate.Rotate270)
				{
					dpi = dpiY;
				}

				// Zero values are skipped. Each conversion goes through the public setter, which
				// clears ErrorNo and range-checks again, so after this setter ErrorNo shows only
				// the result of the last conversion that ran.
				if (element != 0)
				{
					Element = ConvertUnits.ConvertUnit(unit, value, Element, dpi);
				}
				if (charGap != 0)
				{
					CharGap = ConvertUnits.ConvertUnit(unit, value, CharGap, dpi);
				}
				if (quiet != 0)
				{
					Quiet = ConvertUnits.ConvertUnit(unit, value, Quiet, dpi);
				}
				if (barWidth != 0)
				{
					BarWidth = ConvertUnits.ConvertUnit(unit, value, BarWidth, dpi);
				}

				// Heights and character size use the other axis: dpiY normally, dpiX when rotated
				// 90 or 270 degrees.
				dpi = dpiY;
				if (rotate == Rotate.Rotate90 || rotate == Rotate.Rotate270)
				{
					dpi = dpiX;
				}
				if (barHeight != 0)
				{
					BarHeight = ConvertUnits.ConvertUnit(unit, value, BarHeight, dpi);
				}
				if (charSize != 0)
				{
					CharSize = ConvertUnits.ConvertUnit(unit, value, CharSize, dpi);
				}
				// The unit is assigned last because every conversion above reads the old unit as
				// its source. Assigning it first would turn each conversion into a conversion from
				// the new unit into itself.
				unit = value;
			}
		}

		/// <summary>
		/// 単位を取得または設定します。
		/// </summary>
		/// <value>単位</value>
		public Unit _Unit
		{
			// Uses the same validation, conversions and ordering as Unit.
			get { return unit; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				if (value < Unit.Pixel || Unit.Point < value)
				{
					errorNo = ErrorNo.Unit;
					return;
				}

				double dpi = dpiX;
				if (rotate == Rotate.Rotate90 || rotate == Rotate.Rotate270)
				{
					dpi = dpiY;
				}

				if (element != 0)
				{
					Element = ConvertUnits.ConvertUnit(unit, value, Element, dpi);
				}
				if (charGap != 0)
				{
					CharGap = ConvertUnits.ConvertUnit(unit, value, CharGap, dpi);
				}
				if (quiet != 0)
				{
					Quiet = ConvertUnits.ConvertUnit(unit, value, Quiet, dpi);
				}
				if (barWidth != 0)
				{
					BarWidth = ConvertUnits.ConvertUnit(unit, value, BarWidth, dpi);
				}

				dpi = dpiY;
				if (rotate == Rotate.Rotate90 || rotate == Rotate.Rotate270)
				{
					dpi = dpiX;
				}
				if (barHeight != 0)
				{
					BarHeight = ConvertUnits.ConvertUnit(unit, value, BarHeight, dpi);
				}
				if (charSize != 0)
				{
					CharSize = ConvertUnits.ConvertUnit(unit, value, CharSize, dpi);
				}
				unit = value;
			}
		}
		/// <summary>
		/// バーコードの倍率を取得または設定します。100% から 1000% の範囲で設定することができます。
		/// 倍率が変更されると、Point プロパティが連動して変更されます。
		/// </summary>
		/// <value>バーコードの倍率</value>
		public int Zoom
		{
			get { return zoom; }
			set
			{
				// Accepts any int and leaves ErrorNo untouched. Point follows as zoom / 10.0, so
				// Zoom = 150 gives Point = 15.0.
				zoom = value;
				this.point = zoom / 10.0;
			}
		}

		/// <summary>
		/// バーコードのポイント数を取得または設定します。10 から 100 の範囲で設定することができます。
		/// ポイント数が変更されると Zoom プロパティが連動して変更されます。
		/// </summary>
		/// <value>バーコードのポイント数</value>
		public double Point
		{
			get { return point; }
			set
			{
				point = value;
				// Zoom is truncated from point × 10, while point keeps the exact value. For
				// example, Point = 12.37 gives Zoom 123, and reading Zoom back and reassigning it
				// would give Point 12.3.
				this.zoom = (int)(point * 10);
			}
		}


		/// <summary>
		/// バーコードのポイント数を取得または設定します。
		/// </summary>
		/// <value>バーコードのポイント数</value>
		public double Point2
		{
			// Has no link to zoom or point and no validation.
			get { return point2; }
			set
			{
				point2 = value;
			}
		}


		/// <summary>
		/// バーコードの回転方向を取得または設定します。
		/// </summary>
		/// <value>バーコードの回転方向</value>
		public Rotate Rotate
		{
			get { return rotate; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// Changing rotation does not rewrite any stored length. Afterwards the Internal*
				// getters simply read the lengths against the swapped resolution.
				if (value < Rotate.Rotate0 || Rotate.Rotate270 < value)
				{
					errorNo = ErrorNo.Rotate;
					return;
				}
				rotate = value;
			}
		}

		/// <summary>
		/// 水平解像度を取得または設定します。0ポイントから32767ポイントの範囲で設定することができます。既定値は 96 です。
		/// バーコードの単位、解像度、及び回転度は関連しています。解像度を変更すると、
		/// すでに定義されている単位に合わせてバーの幅、クワイエットゾーンの値なども変更されます。
		/// バーの高さ、及び文字の大きさは、解像度と単位の影響を直接受けることはありませんが、
		/// そのバーコードの回転度が水平方向に書かれている場合、直角方向の比較基準となる解像度が変更されます。
		/// </summary>
		/// <value>水平解像度</value>
		public double DpiX
		{
			get { return dpiX; }
			set
			{
				// エラーフラグをリセットする
				this.errorNo = ErrorNo.NoError;
				// The valid range is above 0 and up to 32767 inclusive, so 0 and negative values
				// are rejected.
				if (value <= (double)0 || value > (double)32767)
				{
					this.errorNo = ErrorNo.DpiX;
					return;
				}
				// At 0 or 180 degrees the horizontal resolution governs the width-type lengths;
				// otherwise it governs bar height and character size.
				if (rotate == Rotate.Rotate0 || rotate == Rotate.Rotate180)
				{
					double tmp = (double)0;
					// エレメント幅
					if (element != (double)0)
					{
						// The millimetre value is read while dpiX still holds the old resolution,
						// then converted back into the current unit at the new resolution. The
						// physical width is preserved and the stored number changes.
						tmp = InternalElement;
						Element = ConvertUnits.ConvertUnit(
							Unit.Millimeter, unit, tmp, value);
					}
					// キャラクタの間
					if (charGap != (double)0)
					{
						tmp = InternalCharGap;
						CharGap = ConvertUnits.ConvertUnit(
							Unit.Millimeter, unit, tmp, value);
					}
					if (quiet != (double)0)
					{
						tmp = InternalQuiet;
						Quiet = ConvertUnits.ConvertUnit(
							Unit.Millimeter, unit, tmp, value);
					}
					if (barWidth != (double)0)
					{
						tmp = InternalBarWidth;
						BarWidth = ConvertUnits.ConvertUnit(
							Unit.Millimeter, unit, tmp, value);
					}
				}
				else
				{
					double tmp = (double)0;
					// バーの高さ
					if (barHeight != (double)0)
					{
						tmp = InternalBarHeight;
						BarHeight = ConvertUnits.ConvertUnit(
							Unit.Millimeter, unit, tmp, value);
					}
					// 文字の大きさ
					if (charSize != (double)0)
					{
						tmp = InternalCharSize;
						CharSize = ConvertUnits.ConvertUnit(
							Unit.Millimeter, unit, tmp, value);
					}
				}
				// Must be assigned after the conversions, because the Internal* getters read dpiX.
				// Assigning it earlier would make them measure the old lengths at the new
				// resolution.
				dpiX = value;
			}
		}

		/// <summary>
		/// 垂直解像度を取得または設定します。0ポイントから32767ポイントの範囲で設定することができます。既定値は 96 です。
		/// バーコードの単位、解像度、及び回転度は関連しています。解像度を変更すると、
		/// すでに定義されている単位に合わせてバーの幅、クワイエットゾーンの値などが変更されます。
		/// バーの高さ、及び文字の大きさは、解像度と単位の影響を直接受けることはありませんが、
		/// そのバーコードの回転度が垂直方向に書かれている場合、水平方向の比較基準となる解像度が変更されます。
		/// </summary>
		/// <value>垂直解像度</value>
		public double DpiY
		{
			get { return dpiY; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// The valid range is above 0 and up to 32767, as for DpiX.
				if (value <= (double)0 || value > (double)32767)
				{
					errorNo = ErrorNo.DpiY;
					return;
				}
				// This mirrors DpiX with the axes swapped: at 0 or 180 degrees the vertical
				// resolution governs heights, otherwise it governs the width-type lengths.
				if (rotate == Rotate.Rotate0 || rotate == Rotate.Rotate180)
				{
					double tmp = (double)0;
					// バーの高さ
					if (barHeight != (double)0)
					{
						tmp = InternalBarHeight;
						BarHeight = ConvertUnits.ConvertUnit(
							Unit.Millimeter, unit, tmp, value);
					}
					// 文字の大きさ
					if (charSize != (double)0)
					{
						tmp = InternalCharSize;
						CharSize = ConvertUnits.ConvertUnit(
							Unit.Millimeter, unit, tmp, value);
					}
				}
				else
				{
					double tmp = (double)0;
					// エレメント幅
					if (element != (double)0)
					{
						tmp = InternalElement;
						Element = ConvertUnits.ConvertUnit(
							Unit.Millimeter, unit, tmp, value);
					}
					// キャラクタの間
					if (charGap != (double)0)
					{
						tmp = InternalCharGap;
						CharGap = ConvertUnits.ConvertUnit(
							Unit.Millimeter, unit, tmp, value);
					}
					if (quiet != (double)0)
					{
						tmp = InternalQuiet;
						Quiet = ConvertUnits.ConvertUnit(
							Unit.Millimeter, unit, tmp, value);
					}
					if (barWidth != (double)0)
					{
						tmp = InternalBarWidth;
						BarWidth = ConvertUnits.ConvertUnit(
							Unit.Millimeter, unit, tmp, value);
					}
				}
				// Assigned last for the same reason as dpiX: the Internal* getters above must
				// still see the old value.
				dpiY = value;
			}
		}

		/// <summary>
		/// 太いバーと細いバーの比 を取得または設定します。2(%) から 3(%) の範囲で設定することができます。既定値は 2 です。
		/// たとえ2.0から2.2の間で設定されても、エレメント幅が0.508 mm に満たない場合は、
		/// BarRatio プロパティは 2.2 に固定されます。
		/// </summary>
		/// <value>太いバーと細いバーの比</value>
		public double BarRatio
		{
			get { return barRatio; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// Values from 2.0 to 3.0 inclusive are accepted; anything outside that sets
				// ErrorNo.BarRatio.
				if (value < 2.0 || value > 3.0)
				{
					errorNo = ErrorNo.BarRatio;
					return;
				}
				// A thin element silently raises low ratios. For example, with InternalElement at
				// 0.4 mm, 2.1 is stored as 2.2 with no error, while 2.5 is kept. This is judged
				// only at the time of assignment; changing Element later does not revisit the
				// ratio.
				if (value < 2.2 && InternalElement < 0.508)
				{
					barRatio = 2.2;
					return;
				}
				barRatio = value;
			}
		}

		/// <summary>
		/// キャラクタ間のギャップ を取得または設定します。
		/// 0ポイントから32767ポイントの範囲で設定することができます。
		/// </summary>
		/// <value>単キャラクタ間のギャップ</value>
		public double CharGap
		{
			get { return charGap; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// Zero is allowed here, and a zero gap is also skipped by the Unit and Dpi
				// setters' conversions.
				if (value < 0 || value > 32767)
				{
					errorNo = ErrorNo.CharGap;
					return;
				}
				charGap = value;
			}
		}

		/// <summary>
		/// スタートキャラクタ を取得または設定します。
		/// 'a', 'b', 'c', 'd', 'A', 'B', 'C', 'D', 't', 'n', '*', 'e' でセットできます。
		/// </summary>
		/// <value>スタートキャラクタ</value>
		public char StartChar
		{
			get { return startChar; }
			set
			{
				// The field is reset to 'a' before the check, so any character outside the list
				// quietly becomes 'a'. ErrorNo is neither cleared nor set.
				startChar = 'a';
				if (value == 'a' || value == 'b' || value == 'c' || value == 'd' ||
					value == 'A' || value == 'B' || value == 'C' || value == 'D' ||
					value == 't' || value == 'n' || value == '*' || value == 'e')
				{
					startChar = value;
				}
			}
		}

		/// <summary>
		/// ストップキャラクタ を取得または設定します。
		/// 'a', 'b', 'c', 'd', 'A', 'B', 'C', 'D', 't', 'n', '*', 'e' でセットできます。
		/// </summary>
		/// <value>ストップキャラクタ</value>
		public char StopChar
		{
			get { return stopChar; }
			set
			{
				// Follows the same rule as StartChar: an unlisted character becomes 'a', and
				// ErrorNo is untouched.
				stopChar = 'a';
				if (value == 'a' || value == 'b' || value == 'c' || value == 'd' ||
					value == 'A' || value == 'B' || value == 'C' || value == 'D' ||
					value == 't' || value == 'n' || value == '*' || value == 'e')
				{
					stopChar = value;
				}
			}
		}

		/// <summary>
		/// チェックパターンを取得または設定します。
		/// </summary>
		/// <value>チェックパターン</value>
		public CheckPattern CheckPattern
		{
			get { return checkPattern; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// Valid values run from Modulus16 to Runes in enum order.
				if (value < CheckPattern.Modulus16 || value > CheckPattern.Runes)
				{
					// チェックパターンが範囲外の場合はエラーを設定します
					errorNo = ErrorNo.CheckPattern;
					return;
				}
				checkPattern = value;
			}
		}

		/// <summary>
		/// コードセットを取得または設定します。
		/// </summary>
		/// <value>コードセット</value>
		public Codeset Codeset
		{
			get { return codeSet; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// Valid values run from Auto to CodesetC in enum order.
				if (value < Codeset.Auto || value > Codeset.CodesetC)
				{
					// コードセットが範囲外の場合はエラーを設定します
					errorNo = ErrorNo.CodeSet;
					return;
				}
				codeSet = value;
			}
		}

		/// <summary>
		/// 指定バーコードに黒バーの補正値を取得または設定します。
		/// </summary>
		/// <value>黒バー変更用</value>
		public int BlackBarRevision
		{
			// Accepts any int, including negatives, without touching ErrorNo.
			get { return blackBarRevision; }
			set { blackBarRevision = value; }
		}

		/// <summary>
		/// 指定バーコードに白バーの補正値を取得または設定します。
		/// </summary>
		/// <value>白バー変更用</value>
		public int WhiteBarRevision
		{
			get { return whiteBarRevision; }
			set { whiteBarRevision = value; }
		}

		/// <summary>
		/// QRモデルを取得または設定します。
		/// </summary>
		/// <value>QRモデル</value>
		public QRModel QRModel
		{
			get { return qrModel; }
			set
			{
				errorNo = ErrorNo.NoError;
				// Together with the QRVersion setter, this keeps Model1 from pairing with a
				// version above Version14. To switch from Model2 at a high version to Model1,
				// lower QRVersion first, or the model change is refused.
				if (value < QRModel.Model1 || value > QRModel.Model2)
				{
					errorNo = ErrorNo.QRModel;
					return;
				}
				if (value == QRModel.Model1 && qrVersion > QRVersion.Version14)
				{
					errorNo = ErrorNo.QRModel;
					return;
				}
				qrModel = value;
			}
		}

		/// <summary>
		/// QRバージョンを取得または設定します。
		/// </summary>
		/// <value>QRバージョン</value>
		public QRVersion QRVersion
		{
			get { return qrVersion; }
			set
			{
				errorNo = ErrorNo.NoError;
				if (value < QRVersion.VersionAuto || value > QRVersion.Version40)
				{
					errorNo = ErrorNo.QRVersion;
					return;
				}
				// This is the mirror rule of the QRModel setter: while the model is Model1,
				// versions above Version14 are rejected.
				if (qrModel == QRModel.Model1 && value > QRVersion.Version14)
				{
					errorNo = ErrorNo.QRVersion;
					return;
				}
				qrVersion = value;
			}
		}

		/// <summary>
		/// QRバージョン(内部)を取得または設定します。
		/// </summary>
		/// <value>QRバージョン(内部)</value>
		public QRVersion InternalQRVersion
		{
			// Kept apart from QRVersion and has no checks, so the Model1 limit does not apply to
			// it.
			get { return internalQRVersion; }
			set { internalQRVersion = value; }
		}

		/// <summary>
		/// QRレベルを取得または設定します
		/// </summary>
		/// <value>QRレベル</value>
		public QRLevel QRLevel
		{
			get { return qrLevel; }
			set
			{
				errorNo = ErrorNo.NoError;
				if (value < QRLevel.LevelL || value > QRLevel.LevelH)
				{
					errorNo = ErrorNo.QRLevel;
					return;
				}
				qrLevel = value;
			}
		}

		/// <summary>
		/// QRマスクパターンを取得または設定します。
		/// </summary>
		/// <value>QRマスクパターン</value>
		public QRMask QRMask
		{
			get { return qrMask; }
			set
			{
				errorNo = ErrorNo.NoError;
				if (value < QRMask.MaskAuto || value > QRMask.Mask111)
				{
					errorNo = ErrorNo.QRMask;
					return;
				}
				qrMask = value;
			}
		}

		/// <summary>
		/// QR接続設定を取得または設定します。
		/// </summary>
		/// <value>QR接続設定</value>
		public QRConnect QRConnect
		{
			get { return qrConnect; }
			set
			{
				errorNo = ErrorNo.NoError;
				if (value < QRConnect.NotConnect || value > QRConnect.ManualConnect)
				{
					errorNo = ErrorNo.QRConnect;
					return;
				}
				qrConnect = value;
			}
		}

		/// <summary>
		/// QRシンボル数を取得または設定します。
		/// </summary>
		/// <value>QRシンボル数</value>
		public int QRSymbolNumber
		{
			get { return qrSymbolNumber; }
			set
			{
				errorNo = ErrorNo.NoError;
				// Accepts 0 to 15; anything else sets ErrorNo.QRSymbolOver.
				if (value < 0 || value > 15)
				{
					errorNo = ErrorNo.QRSymbolOver;
					return;
				}
				qrSymbolNumber = value;
			}
		}

		/// <summary>
		/// QRエスケープコードを取得または設定します。
		/// </summary>
		/// <value>QRエスケープコード</value>
		public byte QREscapeCode
		{
			// Any byte is accepted.
			get { return qrEscapeCode; }
			set { qrEscapeCode = value; }
		}

		/// <summary>
		/// PDFモデルを取得または設定します。
		/// </summary>
		/// <value>PDFモデル</value>
		public PDFModel PDFModel
		{
			get { return pdfModel; }
			set
			{
				errorNo = ErrorNo.NoError;
				// Valid values run from Default to Truncated in enum order.
				if (value < PDFModel.Default || value > PDFModel.Truncated)
				{
					errorNo = ErrorNo.PDFModel;
					return;
				}
				pdfModel = value;
			}
		}

		/// <summary>
		/// PDF列数を取得または設定します。(0から30)
		/// </summary>
		/// <value>PDF列数</value>
		public int PDFColumn
		{
			get { return pdfColumn; }
			set
			{
				errorNo = ErrorNo.NoError;
				if (value < 0 || value > 30)
				{
					// PDF列数が0～30以外はエラー
					errorNo = ErrorNo.PDFColumn;
					return;
				}
				pdfColumn = value;
			}
		}

		/// <summary>
		/// PDF行数を取得または設定します。(0または3から90)
		/// </summary>
		/// <value>PDF行数</value>
		public int PDFRow
		{
			get { return pdfRow; }
			set
			{
				errorNo = ErrorNo.NoError;
				// Zero is allowed, then 3 to 90. For example, 0 and 3 pass, while 1, 2 and 91 set
				// ErrorNo.PDFRow.
				if (value < 0 || (0 < value && value < 3) || value > 90)
				{
					// PDF行数が0・3～90以外はエラー
					errorNo = ErrorNo.PDFRow;
					return;
				}
				pdfRow = value;
			}
		}

		/// <summary>
		/// PDFレベルを取得または設定します。(0から8)
		/// </summary>
		/// <value>PDFレベル</value>
		public int PDFLevel
		{
			get { return pdfLevel; }
			set
			{
				errorNo = ErrorNo.NoError;
				if (value < 0 || value > 8)
				{
					// PDFレベルが0～8以外はエラー
					errorNo = ErrorNo.PDFLevel;
					return;
				}
				pdfLevel = value;
			}
		}

		/// <summary>
		/// PDFの連結フラグを取得または設定します。
		/// </summary>
		/// <value>PDFの連結フラグ</value>
		public bool PDFInitialSymbol
		{
			get { return pdfInitialSymbol; }
			set { pdfInitialSymbol = value; }
		}

		/// <summary>
		/// PDFコードの縦横比を取得または設定します。
		/// </summary>
		/// <value>PDFコードの縦横比</value>
		public double PDFRatio
		{
			get { return pdfRatio; }
			set
			{
				errorNo = ErrorNo.NoError;
				// Accepts 1.0 to 10.0 inclusive. The constructor's 7.5 lies inside that range.
				if (value < 1.0 || value > 10.0)
				{
					errorNo = ErrorNo.PDFAspectRatio;
					return;
				}
				pdfRatio = value;
			}
		}

		/// <summary>
		/// 最後のエラーを取得します。
		/// </summary>
		/// <value>最後のエラー</value>
		public ErrorNo ErrorNo
		{
			// Setters without validation, such as Zoom, Point, the colors, StartChar and StopChar,
			// leave this value unchanged.
			get { return errorNo; }
		}

		/// <summary>
		/// This and the two print positions are plain storage with no range check and no effect on
		/// ErrorNo.
		/// </summary>
		public BarCodeSizeD BarCodeSize
		{
			get { return barCodeSize; }
			set { barCodeSize = value; }
		}

		public double PrintPositionX
		{
			get { return printPosX; }
			set { printPosX = value; }
		}

		public double PrintPositionY
		{
			get { return printPosY; }
			set { printPosY = value; }
		}

		public Color BarColor
		{
			get { return barColor; }
			set {
				// The old brush is disposed here, so a brush obtained earlier from BarColorBrush
				// must not be used after the color changes.
				barColor = value;
				brBarColor.Dispose();
				brBarColor = new SolidBrush(barColor);
			}
		}

		public SolidBrush BarColorBrush
		{
			// Hands out the brush this object owns, not a copy. Disposing it outside would leave
			// this getter returning a disposed brush until BarColor is set again.
			get { return brBarColor; }
		}

		public SolidBrush BackColorBrush
		{
			get { return brBackColor; }
		}

		public Color BackColor
		{
			get { return backColor; }
			set {
				backColor = value;
				// Disposes the old background brush, just as BarColor does for the bar brush.
				brBackColor.Dispose();
				brBackColor = new SolidBrush(backColor);
			}
		}

		public Font Font
		{
			// Returns a new clone on each read, which the caller owns and may dispose. The setter
			// stores the caller's instance directly.
			get { return (Font)font.Clone(); }
			set { font = value; }
		}

		public TextRenderingHint TextRenderingHint
		{
			// Stored as given; nothing in this class reads it.
			get { return textRenderingHint; }
			set { textRenderingHint = value; }
		}

		public double Element
		{
			get { return element; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// Unlike the other lengths, zero is rejected here, so a value set through this
				// setter is always positive.
				if (value <= 0 || value > 32767)
				{
					errorNo = ErrorNo.Element;
					return;
				}
				element = value;
			}
		}

		internal double InternalElement
		{
			get
			{
				// The result is the element width in millimetres. It is converted with the
				// resolution along the bars, which is the same choice Unit makes for
				// widths.
				double dpi = dpiX;
				if (rotate == Rotate.Rotate90 || rotate == Rotate.Rotate270)
				{
					dpi = dpiY;
				}
				// BarRatio compares this against 0.508, and DpiX and DpiY read it before changing
				// resolution.
				return ConvertUnits.ConvertUnit(unit, Unit.Millimeter, element, dpi);
			}
		}

		public double Quiet
		{
			get { return quiet; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// Zero is accepted, meaning no quiet zone, and zero is also skipped by the unit
				// and resolution conversions.
				if (value < 0 || value > 32767)
				{
					errorNo = ErrorNo.Quiet;
					return;
				}
				quiet = value;
			}
		}

		internal double InternalQuiet
		{
			get
			{
				double dpi = dpiX;
				if (rotate == Rotate.Rotate90 || rotate == Rotate.Rotate270)
				{
					dpi = dpiY;
				}
				// Converted with the width-axis resolution, the same one used for Element.
				return ConvertUnits.ConvertUnit(unit, Unit.Millimeter, quiet, dpi);
			}
		}

		public double BarHeight
		{
			get { return barHeight; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// Zero is accepted, and a zero height is not converted when the unit or resolution
				// changes.
				if (value < 0 || value > 32767)
				{
					errorNo = ErrorNo.BarHeight;
					return;
				}
				barHeight = value;
			}
		}

		internal double InternalBarHeight
		{
			get
			{
				// Heights use dpiY, swapped to dpiX at 90 or 270 degrees, which is the opposite
				// axis from the width-type getters.
				double dpi = dpiY;
				if (rotate == Rotate.Rotate90 || rotate == Rotate.Rotate270)
				{
					dpi = dpiX;
				}
				return ConvertUnits.ConvertUnit(unit, Unit.Millimeter, barHeight, dpi);
			}
		}

		public double BarWidth
		{
			get { return barWidth; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// Same 0 to 32767 range as the other lengths, with its own error code.
				if (value < 0 || value > 32767)
				{
					errorNo = ErrorNo.BarWidth;
					return;
				}
				barWidth = value;
			}
		}

		internal double InternalBarWidth
		{
			get
			{
				// Uses the width axis, like Element, Quiet and CharGap.
				double dpi = dpiX;
				if (rotate == Rotate.Rotate90 || rotate == Rotate.Rotate270)
				{
					dpi = dpiY;
				}
				return ConvertUnits.ConvertUnit(unit, Unit.Millimeter, barWidth, dpi);
			}
		}

		public int BlackRatio
		{
			get { return blackRatio; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// Accepts 50 to 150 inclusive; the constructor's default is 100.
				if (value < 50 || value > 150)
				{
					errorNo = ErrorNo.BlackRatio;
					return;
				}
				blackRatio = value;
			}
		}

		/// <summary>
		/// These flags are stored without validation and never touch ErrorNo.
		/// </summary>
		public bool CheckCharMode
		{
			get { return checkCharMode; }
			set { checkCharMode = value; }
		}

		public bool ShowMessage
		{
			get { return showMessage; }
			set { showMessage = value; }
		}

		public bool FlatHeight
		{
			get { return flatHeight; }
			set { flatHeight = value; }
		}

		public bool ShowBearer
		{
			get { return showBearer; }
			set { showBearer = value; }
		}

		public double CharSize
		{
			get { return charSize; }
			set
			{
				// エラーフラグをリセットする
				errorNo = ErrorNo.NoError;
				// Zero is accepted and is skipped by the unit and resolution conversions.
				if (value < 0 || value > 32767)
				{
					errorNo = ErrorNo.CharSize;
					return;
				}
				charSize = value;
			}
		}

		internal double InternalCharSize
		{
			get
			{
				// Character size is measured on the same axis as bar height.
				double dpi = dpiY;
				if (rotate == Rotate.Rotate90 || rotate == Rotate.Rotate270)
				{
					dpi = dpiX;
				}
				return ConvertUnits.ConvertUnit(unit, Unit.Millimeter, charSize, dpi);
			}
		}

		internal double InternalCharGap
		{
			get
			{
				// The gap is measured on the width axis, like the element width.
				double dpi = dpiX;
				if (rotate == Rotate.Rotate90 || rotate == Rotate.Rotate270)
				{
					dpi = dpiY;
				}
				return ConvertUnits.ConvertUnit(unit, Unit.Millimeter, charGap, dpi);
			}
		}
	}
}
