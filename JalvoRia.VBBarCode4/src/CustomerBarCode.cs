/*
 * Turns a text value into a fixed-length row of bar shapes and draws it. The Value setter calls
 * ConvertValue, which maps each character to one or two symbol values, pads or cuts the data to 20
 * symbols and frames it with start, check and stop symbols. The setter then expands each symbol
 * into three bar cells, each followed by a space cell, in barCodePattern. CalcBarWidth and
 * CalcZoom turn a requested width or zoom into the point size (Point, and Point2 in pixel mode).
 * CalcBarCodeSize and GetScaleSize derive the symbol size from that point size, and Draw fills one
 * rectangle per cell. Value has to be set first, because the other methods read patternSize and
 * barCodePattern.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace JalvoRia.VBBarCode4 {
	internal class CustomerBarCode : BarCodeBase {
		/// <summary>
		/// Three bar shapes (0 to 4) for one symbol; dat packs b1 into bits 0–3, b2 into bits 4–7
		/// and b3 into bits 8–11, so (1, 4, 4) gives 0x441.
		/// </summary>
		private struct BitData {
			public byte b1, b2, b3;
			public ushort dat;

			public BitData(byte b1, byte b2, byte b3) {
				this.b1 = b1;
				this.b2 = b2;
				this.b3 = b3;
				dat = (ushort)((b1 & 0xff) | ((b2 & 0xff) << 4) | ((b3 & 0xff) << 8));
			}
		}

		/// <summary>
		/// Maps one input character to symbol values: val1 alone when val2 is -1, otherwise val1
		/// (11 to 13, the CC1 to CC3 rows) followed by the digit val2.
		/// </summary>
		private struct CharValue {
			public byte ch;
			public int val1;
			public int val2;

			public CharValue(byte ch, int val1, int val2) {
				this.ch = ch;
				this.val1 = val1;
				this.val2 = val2;
			}
		}

		/// <summary>
		/// 23 symbols (start, 20 data, check, stop) times three bars, each followed by a space
		/// cell: 23 × 6 = 138.
		/// </summary>
		private const int MAX_PATTERN = 138;
		/// <summary>
		/// ConvertValue searches this table in order; the '\0' row ends the search, so an unlisted
		/// character, or one above 255 because ch is a byte, gets val1 21 and draws the all-zero
		/// last row of barCode.
		/// </summary>
		private static CharValue[] charValue = new CharValue[]
		{
			new CharValue( (byte)'0', 0, -1 ),	// 0
			new CharValue( (byte)'1', 1, -1 ),	// 1
			new CharValue( (byte)'2', 2, -1 ),	// 2
			new CharValue( (byte)'3', 3, -1 ),	// 3
			new CharValue( (byte)'4', 4, -1 ),	// 4
			new CharValue( (byte)'5', 5, -1 ),	// 5
			new CharValue( (byte)'6', 6, -1 ),	// 6
			new CharValue( (byte)'7', 7, -1 ),	// 7
			new CharValue( (byte)'8', 8, -1 ),	// 8
			new CharValue( (byte)'9', 9, -1 ),	// 9
			new CharValue( (byte)'-', 10, -1 ),	// -
			new CharValue( (byte)193, 11, -1 ),	// CC1
			new CharValue( (byte)194, 12, -1 ),	// CC2
			new CharValue( (byte)195, 13, -1 ),	// CC3
			new CharValue( (byte)196, 14, -1 ),	// CC4
			new CharValue( (byte)197, 15, -1 ),	// CC5
			new CharValue( (byte)198, 16, -1 ),	// CC6
			new CharValue( (byte)199, 17, -1 ),	// CC7
			new CharValue( (byte)200, 18, -1 ),	// CC8
			new CharValue( (byte)'A', 11, 0 ),	// A
			new CharValue( (byte)'a', 11, 0 ),	// A
			new CharValue( (byte)'B', 11, 1 ),	// B
			new CharValue( (byte)'b', 11, 1 ),	// B
			new CharValue( (byte)'C', 11, 2 ),	// C
			new CharValue( (byte)'c', 11, 2 ),	// C
			new CharValue( (byte)'D', 11, 3 ),	// D
			new CharValue( (byte)'d', 11, 3 ),	// D
			new CharValue( (byte)'E', 11, 4 ),	// E
			new CharValue( (byte)'e', 11, 4 ),	// E
			new CharValue( (byte)'F', 11, 5 ),	// F
			new CharValue( (byte)'f', 11, 5 ),	// F
			new CharValue( (byte)'G', 11, 6 ),	// G
			new CharValue( (byte)'g', 11, 6 ),	// G
			new CharValue( (byte)'H', 11, 7 ),	// H
			new CharValue( (byte)'h', 11, 7 ),	// H
			new CharValue( (byte)'I', 11, 8 ),	// I
			new CharValue( (byte)'i', 11, 8 ),	// I
			new CharValue( (byte)'J', 11, 9 ),	// J
			new CharValue( (byte)'j', 11, 9 ),	// J
			new CharValue( (byte)'K', 12, 0 ),	// K
			new CharValue( (byte)'k', 12, 0 ),	// K
			new CharValue( (byte)'L', 12, 1 ),	// L
			new CharValue( (byte)'l', 12, 1 ),	// L
			new CharValue( (byte)'M', 12, 2 ),	// M
			new CharValue( (byte)'m', 12, 2 ),	// M
			new CharValue( (byte)'N', 12, 3 ),	// N
			new CharValue( (byte)'n', 12, 3 ),	// N
			new CharValue( (byte)'O', 12, 4 ),	// O
			new CharValue( (byte)'o', 12, 4 ),	// O
			new CharValue( (byte)'P', 12, 5 ),	// P
			new CharValue( (byte)'p', 12, 5 ),	// P
			new CharValue( (byte)'Q', 12, 6 ),	// Q
			new CharValue( (byte)'q', 12, 6 ),	// Q
			new CharValue( (byte)'R', 12, 7 ),	// R
			new CharValue( (byte)'r', 12, 7 ),	// R
			new CharValue( (byte)'S', 12, 8 ),	// S
			new CharValue( (byte)'s', 12, 8 ),	// S
			new CharValue( (byte)'T', 12, 9 ),	// T
			new CharValue( (byte)'t', 12, 9 ),	// T
			new CharValue( (byte)'U', 13, 0 ),	// U
			new CharValue( (byte)'u', 13, 0 ),	// U
			new CharValue( (byte)'V', 13, 1 ),	// V
			new CharValue( (byte)'v', 13, 1 ),	// V
			new CharValue( (byte)'W', 13, 2 ),	// W
			new CharValue( (byte)'w', 13, 2 ),	// W
			new CharValue( (byte)'X', 13, 3 ),	// X
			new CharValue( (byte)'x', 13, 3 ),	// X
			new CharValue( (byte)'Y', 13, 4 ),	// Y
			new CharValue( (byte)'y', 13, 4 ),	// Y
			new CharValue( (byte)'Z', 13, 5 ),	// Z
			new CharValue( (byte)'z', 13, 5 ),	// Z
			new CharValue( (byte)'\0', 21, -1 ),
		};
		/// <summary>
		/// Symbol values of the START and STOP rows; the numbers 20 and 21 also serve as the data
		/// length, as buffer indices and as point limits below.
		/// </summary>
		private const int STARTCHAR = 20;
		private const int STOPCHAR = 21;

		/// <summary>
		/// Value 14 (CC4) plus one, the stored pad symbol; the Value setter also uses 15 as the
		/// 0x0F nibble mask.
		/// </summary>
		private const int CC4 = 15;
		/// <summary>
		/// Indexed by symbol value; each trailing comment names the symbol that its row draws.
		/// </summary>
		private static BitData[] barCode = new BitData[]{
			new BitData( 1, 4, 4 ),	// 0
			new BitData( 1, 1, 4 ),	// 1
			new BitData( 1, 3, 2 ),	// 2
			new BitData( 3, 1, 2 ),	// 3
			new BitData( 1, 2, 3 ),	// 4
			new BitData( 1, 4, 1 ),	// 5
			new BitData( 3, 2, 1 ),	// 6
			new BitData( 2, 1, 3 ),	// 7
			new BitData( 2, 3, 1 ),	// 8
			new BitData( 4, 1, 1 ),	// 9
			new BitData( 4, 1, 4 ),	// -
			new BitData( 3, 2, 4 ),	// CC1
			new BitData( 3, 4, 2 ),	// CC2
			new BitData( 2, 3, 4 ),	// CC3
			new BitData( 4, 3, 2 ),	// CC4
			new BitData( 2, 4, 3 ),	// CC5
			new BitData( 4, 2, 3 ),	// CC6
			new BitData( 4, 4, 1 ),	// CC7
			new BitData( 1, 1, 1 ),	// CC8
			new BitData( 0, 1, 3 ),	// START
			new BitData( 3, 1, 0 ),	// STOP
			new BitData( 0, 0, 0 ),
		};

		public CustomerBarCode( BarCodeProperties barCodeProp ) : base( barCodeProp ) {}

		public string Value {
			set {
				try {
					// If ConvertValue throws, for example on a null value, barCodeString keeps its
					// old content and errorNo becomes Value.
					errorNo = ErrorNo.NoError;
					barCodeString = ConvertValue( value );
					patternSize = MAX_PATTERN;
					barCodePattern = new byte[MAX_PATTERN];
					int i = 0, j = 0;
					char cc;
					ushort wk;
					int dat, work;

					foreach ( char ch in barCodeString ) {
						cc = ch;
						// wk starts as 0x0F and moves left four bits per pass, so passes 0 to 2
						// pick b1, b2 and b3, and the shift by i × 4 brings each field back to
						// 0–4. For example, START (0,1,3) writes the cells 0,0,1,0,3,0.
						wk = CC4;
						for ( i = 0; i < 3; i++ ) {
							dat = 0;
							try {
								dat = Convert.ToInt32( cc ) - 1;
							} catch {
							}
							work = barCode[dat].dat & wk;
							work >>= i * 4;
							barCodePattern[j++] = (byte)work;
							barCodePattern[j++] = 0;
							wk = (ushort)( wk << 4 );
						}
					}
				} catch {
					errorNo = ErrorNo.Value;
				}
				// This line also runs after an error and publishes whatever barCodeString holds.
				barCodeProp.InternalValue = barCodeString;
			}
		}

		/// <summary>
		/// Each output char is a symbol value plus one. For "1": start, value 1, then nineteen CC4
		/// pads (14 each); the sum is 1 + 266 = 267, 267 mod 19 = 1, so the check is 19 − 1 = 18
		/// (CC8); stop follows, 23 chars in all.
		/// </summary>
		private string ConvertValue( string sourceString ) {
			int i = 0, j = 0;
			// At least 24 slots, so the 23 symbols and the closing zero always fit; four slots per
			// character cover the at most two symbols each one adds.
			char[] buf = new char[Math.Max( sourceString.Length * 4, STOPCHAR + 3 )];

			buf[j++] = (char)STARTCHAR;
			foreach ( char ch in sourceString ) {
				for ( i = 0; charValue[i].ch != (char)0 && charValue[i].ch != ch; i++ )
					;
				buf[j++] = (char)( charValue[i].val1 + 1 );
				if ( charValue[i].val2 != -1 ) {
					buf[j++] = (char)( charValue[i].val2 + 1 );
				}
			}
			// k1 counts the data symbols after start; fewer than 20 are padded with CC4 and more
			// than 20 are cut to the first 20, so indices 1 to 20 always hold data.
			int k1 = j - 1;
			if ( k1 < STARTCHAR ) {
				while ( j < STOPCHAR ) {
					buf[j++] = (char)CC4;
				}
			}
			if ( k1 > STARTCHAR ) {
				j = STOPCHAR;
			}
			int sum = 0;
			buf[j] = (char)0;
			// The start symbol at index 0 is left out of the sum; the check value makes the data
			// sum plus the check a multiple of 19.
			for ( i = 1; i < j; i++ ) {
				int dat = 0;
				try {
					dat = Convert.ToInt32( buf[i] ) - 1;
				} catch {
				}
				sum += dat;
			}
			sum %= 19;
			if ( sum != 0 ) {
				sum = 19 - sum;
			}
			buf[j++] = (char)( sum + 1 );
			buf[j++] = (char)STOPCHAR;
			buf[j] = (char)0;
			return new String( buf, 0, j );
		}

		/// <summary>
		/// With no pattern or size yet, it returns false and a default size of 200 × 100 pixels.
		/// Otherwise an element is Point/6 points, the width is patternSize elements and the height
		/// is six elements; Point 12 gives 276 × 12 points before conversion.
		/// </summary>
		protected internal override bool CalcBarCodeSize() {
			if ( patternSize == 0 && barCodeSize.Width == 0 ) {
				barCodeSize = new BarCodeSizeD(
					ConvertUnits.InternalConvertUnit( Unit.Pixel, Unit.Millimeter, 200, barCodeProp.DpiX ),
					ConvertUnits.InternalConvertUnit( Unit.Pixel, Unit.Millimeter, 100, barCodeProp.DpiY )
				);
				return false;
			}
			// A set BarWidth recomputes Point before it is read below.
			if ( barCodeProp.BarWidth != 0 ) {
				CalcBarWidth();
			}
			double unit = ConvertUnits.InternalConvertUnit( Unit.Point, Unit.Millimeter, barCodeProp.Point / 6, 0 );
			double height = unit * 6;
			double width = patternSize * unit;
			double smallHeight = height;
			// Quarter turns swap the two sides of the reported size.
			if ( barCodeProp.Rotate == Rotate.Rotate90 || barCodeProp.Rotate == Rotate.Rotate270 ) {
				double dat = width;
				width = smallHeight;
				smallHeight = dat;
			}
			barCodeSize = new BarCodeSizeD( width, smallHeight );
			barCodeProp.BarCodeSize = barCodeSize;
			return true;
		}

		/// <summary>
		/// Zoom is the requested width as a percent of the width at 10 points (STARTCHAR / 2),
		/// which is 23 × 10 points. A width equal to that gives zoom 100, that is Point 10.
		/// </summary>
		protected internal override void CalcBarWidth() {
			if ( barCodeProp.BarWidth <= 0 ) {
				return;
			}
			double pattern = ConvertUnits.InternalConvertUnit( Unit.Point, Unit.Millimeter, (double)STARTCHAR / 2, 0 );
			double barSize = pattern * ( STOPCHAR + 1 + 1 );
			int zoom = (int)( (double)barCodeProp.InternalBarWidth * 100 / barSize );

			if ( zoom < 80 )
				zoom = 80;
			if ( zoom > 200 )
				zoom = 200;
			CalcZoom( zoom, false );
		}

		/// <summary>
		/// Sets Zoom and Point = Zoom / 10, clamping Zoom to 80–200. An out-of-range value records
		/// ErrorNo.Zoom when isZoom is true and ErrorNo.Point otherwise.
		/// </summary>
		protected internal override void CalcZoom( int zoom, bool isZoom ) {
			barCodeProp.Zoom = zoom;
			double pitch = barCodeProp.Zoom / 10.0;
			if ( barCodeProp.Zoom < 80 || barCodeProp.Zoom > 200 ) {
				errorNo = isZoom ? ErrorNo.Zoom : ErrorNo.Point;
				if ( barCodeProp.Zoom < 80 ) {
					barCodeProp.Zoom = 80;
				}
				if ( barCodeProp.Zoom > 120 ) {
					barCodeProp.Zoom = 200;
				}
			}
			// In pixel mode the point size is snapped to a multiple of 6 pixels, so that Point /
			// 6, the element size, is a whole number of pixels; DpiY is used for quarter turns.
			if ( barCodeProp.Unit == Unit.Pixel ) {
				double DPI;
				DPI = barCodeProp.DpiX;
				if ( barCodeProp.Rotate == Rotate.Rotate90 || barCodeProp.Rotate == Rotate.Rotate270 ) {
					DPI = barCodeProp.DpiY;
				}
				int dat = (int)ConvertUnits.InternalConvertUnit( Unit.Point, Unit.Pixel, barCodeProp.Zoom / 10.0, DPI );
				// Rounds up, so 13 pixels becomes 18; if that comes to more than 20 points, the
				// size is rounded down instead, so 13 becomes 12.
				if ( dat % 6 != 0 ) {
					dat += ( 6  - dat % 6 );
				}
				pitch = ConvertUnits.InternalConvertUnit( Unit.Pixel, Unit.Point, dat, DPI );
				if ( pitch > STARTCHAR ) {
					dat = (int)ConvertUnits.InternalConvertUnit( Unit.Point, Unit.Pixel, barCodeProp.Zoom/10.0, DPI );
					if ( dat % 6 != 0 ) {
						dat -= ( dat % 6 );
					}
					pitch = ConvertUnits.InternalConvertUnit( Unit.Pixel, Unit.Point, dat, DPI );
				}
				// Point2 keeps the snapped size; Zoom is cut to tenths of a point, so Point can
				// end up slightly below Point2.
				barCodeProp.Point2 = pitch;
				barCodeProp.Zoom = (int)( pitch * 10 );
			}
			barCodeProp.Point = barCodeProp.Zoom / 10.0;
		}

		/// <summary>
		/// With Point2 set, an element is Point2 / 6 points, converted at 25.4 / 72 mm per point
		/// (432 = 72 × 6), and the height is Point2 points.
		/// </summary>
		protected internal override BarCodeSizeD GetScaleSize() {
			double width, height;
			if ( barCodeProp.Point2 != 0 ) {
				width = Convert.ToSingle( barCodeProp.Point2 * 25.4 / 432 * (double)patternSize );
				height = Convert.ToSingle( barCodeProp.Point2 * 25.4 / 72 );
			} else {
				// Otherwise the pixels per element are rounded to an integer. At Point 12 and 144
				// dpi, 1728 / 432 = 4 pixels, so the width is 552 pixels (97.37 mm) and the height
				// is 24 pixels (4.23 mm).
				int dat = Convert.ToInt32( barCodeProp.Point * barCodeProp.DpiX ) / 432;
				width = dat * (double)patternSize * 25.4 / barCodeProp.DpiX;
				dat = Convert.ToInt32( barCodeProp.Point * barCodeProp.DpiY ) / 432;
				height = dat * 6 * 25.4 / barCodeProp.DpiY;
			}
			if ( barCodeProp.Rotate == Rotate.Rotate90 || barCodeProp.Rotate == Rotate.Rotate270 ) {
				double dat = width;
				width = height;
				height = dat;
			}
			return new BarCodeSizeD( width, height );
		}

		internal override void Draw( Graphics g, bool display ) {
			// Transform and PageUnit are saved here and restored after drawing.
			Matrix save = g.Transform;
			base.Draw( g, display );

			int i = 0, j = 0;
			double DpiX = barCodeProp.DpiX;
			double DpiY = barCodeProp.DpiY;
			double PointX;
			Unit drawUnit = Unit.Pixel;
			GraphicsUnit saveUnit = g.PageUnit;
			g.PageUnit = GraphicsUnit.Pixel;
			// Draws in pixels only when not displaying and the unit is Pixel; otherwise it draws
			// in millimetres at the device DPI.
			if ( display || barCodeProp.Unit != Unit.Pixel ) {
				g.PageUnit = GraphicsUnit.Millimeter;
				DpiX = g.DpiX;
				DpiY = g.DpiY;
				drawUnit = Unit.Millimeter;
			}
			double pitch = ConvertUnits.InternalConvertUnit( Unit.Point, drawUnit, barCodeProp.Point / 6, DpiX );
			// A pixel pitch below 1 is raised to 1.
			if ( drawUnit == Unit.Pixel && (int)pitch == 0 ) {
				pitch = 1;
			}
			PointX = pitch * 6;
			double width = ConvertUnits.InternalConvertUnit( drawUnit, Unit.Millimeter, patternSize * pitch, DpiX );
			double height = ConvertUnits.InternalConvertUnit( drawUnit, Unit.Millimeter, pitch * 6, DpiY );
			// The background covers the unrotated symbol; width and height are swapped only
			// afterwards, for the reported size.
			g.FillRectangle( barCodeProp.BackColorBrush,
				0, 0,
				(float)ConvertUnits.InternalConvertUnit( Unit.Millimeter, drawUnit, width, DpiX ),
				(float)ConvertUnits.InternalConvertUnit( Unit.Millimeter, drawUnit, height, DpiY )
			);
			if ( barCodeProp.Rotate == Rotate.Rotate90 || barCodeProp.Rotate == Rotate.Rotate270 ) {
				double dat = width;
				width = height;
				height = dat;
			}
			barCodeSize = new BarCodeSizeD( width, height );
			barCodeProp.BarCodeSize = barCodeSize;
			// Each cell is one pitch wide at x = i × pitch, and j stays 0 as the top edge. Bar
			// fills the full height, LongBar the top two thirds, WideSpace the bottom two thirds
			// and WideBar the middle third; a 0 cell stays blank.
			for ( i = 0; i < patternSize; i++ ) {
				switch ( barCodePattern[i] ) {
					case (byte)ElementType.Bar:
						FillRectangle( g, i * pitch, j, pitch, PointX, drawUnit, DpiX, DpiY );
						break;
					case (byte)ElementType.LongBar:
						FillRectangle( g, i * pitch, j, pitch, PointX * 2 / 3, drawUnit, DpiX, DpiY );
						break;
					case (byte)ElementType.WideSpace:
						FillRectangle( g, i * pitch, j + PointX / 3, pitch, PointX * 2 / 3, drawUnit, DpiX, DpiY );
						break;
					case (byte)ElementType.WideBar:
						FillRectangle( g, i * pitch, j + PointX / 3, pitch, PointX / 3, drawUnit, DpiX, DpiY );
						break;
				}
			}
			DrawDemoString( g, 0, 0 );
			g.PageUnit = saveUnit;
			g.Transform = save;
		}
	}
}
