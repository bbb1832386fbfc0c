/*
 * Builds and draws a UPC-A style barcode. Setting Value pads or cuts the input to 12 characters,
 * can replace the last one with a check digit and flags any non-digit. It then fills
 * barCodePattern with one byte per module: 0 for a space, 1 for a bar and 2 for a guard bar.
 * CalcBarWidth turns a requested width into a zoom clamped to 50–200. Draw sizes the modules from
 * a 0.33 mm narrow bar, draws guard bars taller unless FlatHeight is set and prints the digits
 * under the bars, reading the pattern and string that Value built.
 */
using System;
using System.Drawing;

namespace JalvoRia.VBBarCode4
{
	/// <summary>
	///     UPCA クラスのBarCode(1次元バーコード)機能を提供する
	/// </summary>
	class UPCA : BarCodeBase
	{
		// constant

		private const int MAX_UPCA    = 12;
		/// <summary>
		/// 109 modules in all: a 7-module left margin, 3 start, 42 for six left digits, 5 centre,
		/// 42 for six right digits and 3 end make 102, and the last 7 stay 0 as the right margin.
		/// </summary>
		private const int MAX_PATTERN = 107 + 2;
		private const int LEFTMARGIN  = 7;

		// Fields.

		private static string charValue = "0123456789\0";

		/// <summary>
		/// Seven modules per digit, where 1 means a bar. Entry 10 is all zero, so a non-digit draws
		/// seven spaces.
		/// </summary>
		private static BitData[] left  = new BitData[] { 
														new BitData(0,0,0,1,1,0,1)  ,							   
														new BitData(0,0,1,1,0,0,1)  ,
														new BitData(0,0,1,0,0,1,1)  ,	 							   
														new BitData(0,1,1,1,1,0,1)  ,							   
														new BitData(0,1,0,0,0,1,1)  ,							   
														new BitData(0,1,1,0,0,0,1)  ,							   
														new BitData(0,1,0,1,1,1,1)  ,
														new BitData(0,1,1,1,0,1,1)  ,
														new BitData(0,1,1,0,1,1,1)  ,
														new BitData(0,0,0,1,0,1,1)  ,
														new BitData(0,0,0,0,0,0,0)  };

		/// <summary>
		/// Each entry is the matching left pattern with every module inverted; entry 10 stays all
		/// zero.
		/// </summary>
		private static BitData[] right = new BitData[] {	 
														new BitData(1,1,1,0,0,1,0)  ,							   
														new BitData(1,1,0,0,1,1,0)  ,							   
														new BitData(1,1,0,1,1,0,0)  ,							   
														new BitData(1,0,0,0,0,1,0)  ,							   
														new BitData(1,0,1,1,1,0,0)  ,							   
														new BitData(1,0,0,1,1,1,0)  ,							   
														new BitData(1,0,1,0,0,0,0)  ,
														new BitData(1,0,0,0,1,0,0)  ,
														new BitData(1,0,0,1,0,0,0)  ,
														new BitData(1,1,1,0,1,0,0)  ,
														new BitData(0,0,0,0,0,0,0)  };

		/// <summary>
		///     UPCA のコンストラクタ
		/// </summary>
		public UPCA(BarCodeProperties barCodeProp): base(barCodeProp)
		{
		}

		/// <summary>
		///     Gets and sets the value of BarCode.
		/// </summary>
		// VB.NET Default Property. value string type.
		public string Value
		{
			get
			{
				return (barCodeString);
			}
			set
			{
				errorNo = ErrorNo.NoError;

				// Internal Data create
				try
				{
					// 文字数の指定 デフォルトはMAX_UPCA
					length = MAX_UPCA;

					// 値を格納する
					int i;
					char[] dat = new char[length];
					// Pads short input with '0' and drops characters past 12, so "12345" becomes
					// "123450000000".
					for (i = 0 ; i < length ; i++)
					{
						dat[i] = '0';
						if (value.Length > i)
						{
							dat[i] = value[i];
						}
					}

					// チェック文字を書き込む
					if (barCodeProp.CheckCharMode == true)
					{
						dat[length - 1] = '\0';
						// A nonzero checkChar is written as it is; only when it is 0 is a digit
						// computed from the first 11 characters.
						if (checkChar == 0)
						{
							checkChar = Tools.Modulus10Weight3(new string(dat,0,length-1));
						}
						dat[length - 1] = checkChar;
					}
					barCodeString = new string(dat,0,length);

					// そもそも規定文字列にかするかどうかをチェック
					char c;
					// Checks every character, including the check digit.
					foreach (char ch in barCodeString)
					{
						c = ch;
						i = 0;
						// A non-digit stops i at the closing '\0' of charValue, which sets the
						// error; the pattern is still built.
						while (charValue[i] != 0 && (charValue[i] != c))
						{
							i++;
						}
						if (charValue[i] == 0)
						{
							errorNo = ErrorNo.Value;
						}
					}

					// 作業用変数
					int pos;
					int k, l, sourcePos;
					byte w;

					pos = 0;
					k = 0;
					l = 0;
					sourcePos = 0;
					patternSize = MAX_PATTERN;

					barCodePattern = new byte[patternSize];

					// Left Margin                                                                                                            
					pos = pos + LEFTMARGIN;

					// スタートコード                                                                                                               
					barCodePattern[pos++] = 2;
					barCodePattern[pos++] = 0;
					barCodePattern[pos++] = 2;

					// 左側半分を書く                                                                                                            
					i = 0;
					while (charValue[i] != 0 && (charValue[i] != barCodeString[sourcePos]))
					{
						i++;
					}
					w = 1;
					k = 0;
					// w tests bit 0 first, so b1 becomes the leftmost module: the left pattern for
					// 1, (0,0,1,1,0,0,1), is emitted in that order.
					while (k < 7)
					{
						if ((left[i].dat & w) != 0)
						{
							barCodePattern[pos++] = 1;
						}
						else
						{
							barCodePattern[pos++] = 0;
						}
						k++;
						w <<= 1;
					}
					sourcePos++;

					// 左側残り半分を書く                                                                                                              
					l = 0;
					// Digits at index 1 to 5 use the same left table. The first digit is handled
					// apart here because Draw also prints it apart, in the left margin.
					while (l < 5)
					{
						i = 0;
						while (charValue[i] != 0 && (charValue[i] != barCodeString[sourcePos]))
						{
							i++;
						}
						w = 1;
						k = 0;
						while (k < 7)
						{
							if ((left[i].dat & w) != 0)
							{
								barCodePattern[pos++] = 1;
							}
							else
							{
								barCodePattern[pos++] = 0;
							}
							k++;
							w <<= 1;
						}
						l++;
						sourcePos++;
					}

					// センターガード中央の棒                                                                                                              
					barCodePattern[pos++] = 0;
					barCodePattern[pos++] = 2;
					barCodePattern[pos++] = 0;
					barCodePattern[pos++] = 2;
					barCodePattern[pos++] = 0;

					// 右側半分を書く
					l = 0;
					// Digits at index 6 to 10 use the right table; the check position at index 11
					// follows on its own.
					while (l < 5)
					{
						i = 0;
						while (charValue[i] != 0 && (charValue[i] != barCodeString[sourcePos]))
						{
							i++;
						}
						w = 1;
						k = 0;
						while (k < 7)
						{
							if ((right[i].dat & w) != 0)
							{
								barCodePattern[pos++] = 1;
							}
							else
							{
								barCodePattern[pos++] = 0;
							}
							k++;
							w <<= 1;
						}
						l++;
						sourcePos++;
					}

					// 右側残り半分を書く
					i = 0;
					while (charValue[i] != 0 && (charValue[i] != barCodeString[sourcePos]))
					{
						i++;
					}
					w = 1;

					k = 0;
					while (k < 7)
					{
						if ((right[i].dat & w) != 0)
						{
							barCodePattern[pos++] = 1;
						}
						else
						{
							barCodePattern[pos++] = 0;
						}
						k++;
						w <<= 1;
					}

					// Other side terminator. termination bar.
					barCodePattern[pos++] = 2;
					barCodePattern[pos++] = 0;
					barCodePattern[pos++] = 2;
				}
				catch (Exception)
				{
					// A null value throws at value.Length before barCodeString is assigned, so the
					// previous string is kept and passed on below.
					errorNo = ErrorNo.Value;
				}

				barCodeProp.InternalValue = barCodeString;
			}
		}

		protected internal override void CalcBarWidth()
		{
			if (barCodeProp.BarWidth <= 0)
            {
                return;
            }

			double d = 0;
			// 35.97 mm is the 109-module pattern at 0.33 mm per module and 100% zoom. A requested
			// width of 40 gives 4000/35.97 = 111.
			d = 35.97;
			// 幅
			int zoom = (int)(barCodeProp.InternalBarWidth * 100 / d);

			if (zoom < 50)
			{
				zoom = 50;
			}

			if (zoom > 200)
			{
				zoom = 200;
			}

			CalcZoom(zoom, true);
		}

		/// <summary>
		///     バーコード描画
		/// </summary>
		internal override void Draw(Graphics g, bool display)
		{
			// Transform and PageUnit are changed below and restored at the end.
			System.Drawing.Drawing2D.Matrix oldmat = g.Transform;

			// bkColor塗りつぶし
			base.Draw(g, display);

			// 描画始点
			int x = 0;
			int y = 0;

			// 解像度
			double dpiX = barCodeProp.DpiX;
			double dpiY = barCodeProp.DpiY;

			// 描画結果の大きさ
			Unit renderingUnit = Unit.Pixel;

			// pixelだと座標がずれてしまう
			GraphicsUnit oldUnit = g.PageUnit;
			g.PageUnit = GraphicsUnit.Pixel;
			// Pixel rendering is used only for non-display output with Unit.Pixel. Otherwise
			// lengths are in millimetres, and the resolution comes from g.
			if (display || barCodeProp.Unit != Unit.Pixel)
			{
				// ビューア上、印刷上はどうやっても0.3mmはピクセル数に換算するときに
				// ずれてくるため、いったんGrarhicsをmmにしてdpixにもどす。
				// そうしないと印刷上、ビューア上の出力結果が異なり
				// しかもmm上の解像度とずれるということになってしまう。
				g.PageUnit = GraphicsUnit.Millimeter;
				dpiX = g.DpiX;
				dpiY = g.DpiY;
				renderingUnit = Unit.Millimeter;
			}

			// Calc        
			int strWidth = (int)(ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Pixel, charHeight, dpiY));
			// 文字の幅と高さから倍率を算出
			double charSmallZoom = ConvertUnits.ConvertFromFontSize(barCodeProp.Font);
			// 文字の高さを算出
			double fontHeight = barCodeProp.Font.Size * charSmallZoom;
			// 高さをgが使っている、ピクセルに変換
			double fontHeightG = ConvertUnits.ConvertGraphicsUnit(GraphicsUnit.Point, renderingUnit, fontHeight, dpiY);
			// みためと同じになるように変換（実際にはもっと小さい、本来はPoint→pixelするとき実際の大きさとずれてしまう。）
			double fontHeightG2 = ((fontHeightG / 24) * 14);

			// 文字を表示しなければメッセージエリアは0
			if (barCodeProp.ShowMessage == false)
			{
				fontHeightG = 0;
			}

			// 一番小さい棒の幅 0.33mm
			double narrowBarWidth = ConvertUnits.InternalConvertUnit(Unit.Millimeter, renderingUnit, 0.33 * barCodeProp.Zoom / 100, dpiX);

			// 0.33モジュールが0の時は１に変更する。
			if (renderingUnit == Unit.Pixel && (int)narrowBarWidth == 0)
			{
				narrowBarWidth = 1;
			}

			// バーの高さ 22.86
			double barHeight;

			// BarHeightに値がはいっていれば、そちらを優先
			if (barCodeProp.BarHeight != 0)
			{
				barHeight = ConvertUnits.InternalConvertUnit(Unit.Millimeter, renderingUnit, barCodeProp.InternalBarHeight, dpiY);
			}
			else
			{
				barHeight = ConvertUnits.InternalConvertUnit(Unit.Millimeter, renderingUnit, 22.86 * barCodeProp.Zoom / 100, dpiY);
			}

			double guardHeight = barHeight;

			if (barCodeProp.FlatHeight == false)
			{
				// Guard bars reach zoom/100 mm further down than the data bars, which is 1 mm at
				// 100%.
				guardHeight += ConvertUnits.InternalConvertUnit(Unit.Millimeter, renderingUnit, barCodeProp.Zoom / 100.0, dpiY);
			}

			// w1 and h1 are the drawn size in millimetres. The fill below converts them back to
			// rendering units.
			double w1 = ConvertUnits.InternalConvertUnit(renderingUnit, Unit.Millimeter, (patternSize) * narrowBarWidth, dpiX);
			double h1 = ConvertUnits.InternalConvertUnit(renderingUnit, Unit.Millimeter, barHeight + fontHeightG, dpiY);
			if (barCodeProp.ShowMessage == true)
			{
				h1 += (0.3 * barCodeProp.Zoom / 100);
			}

			// Clear
			g.FillRectangle(barCodeProp.BackColorBrush, 0, 0, (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, renderingUnit, w1, dpiX), (float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, renderingUnit, h1, dpiY));

			// The fill above uses the unrotated size; only the reported BarCodeSize is swapped.
			if (barCodeProp.Rotate == Rotate.Rotate90 || barCodeProp.Rotate == Rotate.Rotate270)
			{
				double dum = w1;
				w1 = h1;
				h1 = dum;
			}

			// Set b.CodeSize
			barCodeSize = new BarCodeSizeD(w1, h1);
			barCodeProp.BarCodeSize = barCodeSize;

			// BitMap Barcode
			x = 0;
			y = 0;
			// Module x is drawn at x times narrowBarWidth. Modules that are 0 draw nothing and
			// show the background filled above.
			while (x < patternSize)
			{
				if (barCodePattern[x] == 1)
				{
					this.FillRectangle(g, x * narrowBarWidth, y, narrowBarWidth, barHeight, renderingUnit, dpiX, dpiY);
				}
				if (barCodePattern[x] == 2)
				{
					this.FillRectangle(g, x * narrowBarWidth, y, narrowBarWidth, guardHeight, renderingUnit, dpiX, dpiY);
				}
				x++;
			}

			if (barCodeProp.ShowMessage)
			{
				double startX;
				double BarcodeY;
				string bb;

				// 描画開始位置 左
				startX = (narrowBarWidth * 7 - fontHeightG2) / 2;

				// 高さ
				BarcodeY = barHeight + ConvertUnits.InternalConvertUnit(Unit.Millimeter, renderingUnit, 0.3 * barCodeProp.Zoom / 100, dpiY);

				// 1文字
				bb = barCodeString.Substring(0, 1);
				this.DrawString(g, startX, BarcodeY, bb, 1, renderingUnit, dpiX, dpiY, strWidth);

				// モジュールで1バー+スペース11
				startX = narrowBarWidth * 11;

				// モジュールで4バー+4スペース7
				startX += ((narrowBarWidth * 7) - fontHeightG2) / 2;

				for (x = 1 ; x < 6 ; x++)
				{
					bb = barCodeString.Substring(x, 1);
					this.DrawString(g, startX, BarcodeY, bb, 1, renderingUnit, dpiX, dpiY, strWidth);
					startX = startX + (narrowBarWidth * 8);
				}

				// モジュールで6バー+3スペース
				startX += (narrowBarWidth * 6);

				for (x = 6 ; x < 11 ; x++)
				{
					bb = barCodeString.Substring(x, 1);
					this.DrawString(g, startX, BarcodeY, bb, 1, renderingUnit, dpiX, dpiY, strWidth);
					startX = startX + (narrowBarWidth * 8);
				}

				// モジュールで4バー+2スペース
				startX += (narrowBarWidth * 4);

				// チェック値
				bb = barCodeString.Substring(11, 1);
				this.DrawString(g, startX, BarcodeY, bb, 1, renderingUnit, dpiX, dpiY, strWidth);
			}

			// 実寸部分
			DrawDemoString(g, 0, 0);

			// PageUnit、Transform復帰
			g.PageUnit = oldUnit;
			g.Transform = oldmat;
		}

		/// <summary>
		///     7モジュール分のビットパターン
		/// </summary>
		private struct BitData
		{
			public byte b1;
			public byte b2;
			public byte b3;
			public byte b4;
			public byte b5;
			public byte b6;
			public byte b7;
			public byte dat;

			public BitData(byte b1, byte b2, byte b3, byte b4, byte b5, byte b6, byte b7)
			{
				this.b1 = b1;
				this.b2 = b2;
				this.b3 = b3;
				this.b4 = b4;
				this.b5 = b5;
				this.b6 = b6;
				this.b7 = b7;
				// Packs b1 into bit 0 up to b7 into bit 6: (0,0,0,1,1,0,1) gives 8+16+64 = 88.
				dat = (byte)(b1 | (b2 << 1) | (b3 << 2) | (b4 << 3) | (b5 << 4) | (b6 << 5) | (b7 << 6));
			}
		}
	}
}
