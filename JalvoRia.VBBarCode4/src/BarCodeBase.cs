/*
 * Computes the millimetre size of a barcode symbol and prepares a Graphics surface to draw it, for
 * subclasses that supply the bar pattern. CalcZoom settles the zoom, and in pixel mode it snaps
 * the module width to whole device pixels. CalcBarCodeSize then derives the caption font and the
 * overall size from zoom, patternSize, bar height and caption, and stores that size in barCodeSize
 * and in the shared properties. Draw sets the page unit and a rotation transform, so FillRectangle
 * and DrawString can paint in unrotated coordinates. Width and height are swapped throughout for
 * 90 and 270 degree rotations.
 */
using System;

namespace JalvoRia.VBBarCode4
{
	internal class BarCodeBase
	{
		public BarCodeBase(BarCodeProperties barCodeProp)
		{
			this.barCodeProp = barCodeProp;
			// Gives a default caption height before CalcBarCodeSize has run, for example 2.4 mm at
			// zoom 100.
			charHeight = 2.4 * barCodeProp.Zoom / 100;
		}

		public int Length
		{
			get {return length;}
			set {length = value;}
		}

		public ErrorNo ErrorNo
		{
			get {return errorNo;}
		}

		protected internal virtual void CalcBarWidth()
		{
		}

		/// <summary>
		/// isZoom only chooses which error is recorded when the zoom is outside 50 to 200. For
		/// example, at zoom 100 and 96 dpi the module is 0.33 mm against a pixel of 0.2646 mm,
		/// which truncates to 1 pixel, so the zoom becomes (int)(80.18 + 0.9) = 81.
		/// </summary>
		protected internal virtual void CalcZoom(int zoom, bool isZoom)
		{
			barCodeProp.Zoom = zoom;

			double defaultPattern = 0.33;
			
			if (zoom < 50 || zoom > 200)
			{
				errorNo = (isZoom) ? ErrorNo.Zoom : ErrorNo.BarWidth;

				if (zoom < 50)					
					barCodeProp.Zoom = 50;

				if (zoom > 120)
					barCodeProp.Zoom = 200;
			}

			if (barCodeProp.Unit == Unit.Pixel)
			{
				// The bars run along X before rotation, so a 90 or 270 degree rotation puts them
				// along the device Y axis.
				double displayDpi = barCodeProp.DpiX;
				if (barCodeProp.Rotate == Rotate.Rotate90 
					|| barCodeProp.Rotate == Rotate.Rotate270)
				{
					displayDpi = barCodeProp.DpiY;
				}

				double pattern = defaultPattern * barCodeProp.Zoom / 100.0;
				int resultPattern = (int)(pattern / (25.4 / displayDpi));
				// Keeps each module at least one pixel wide, so very low DPI or zoom cannot
				// produce zero-width bars.
				if (resultPattern == 0)
					resultPattern++;
				pattern = resultPattern * (25.4 / displayDpi);
				barCodeProp.Zoom = (int)(100 * pattern / defaultPattern + 0.9);
			}

			// Point is always one tenth of the final zoom, for example 8.1 at zoom 81.
			barCodeProp.Point = barCodeProp.Zoom / 10.0;
		}

		/// <summary>
		/// Converts the module width to whole pixels, rounding with Convert.ToInt32, and multiplies
		/// it by patternSize. At zoom 100 and 96 dpi this gives 1 pixel, so the width is
		/// patternSize × 0.2646 mm. The height comes from barCodeSize, which is already swapped,
		/// and is swapped back.
		/// </summary>
		protected internal virtual BarCodeSizeD GetScaleSize()
		{
			int lineWidthPx = Convert.ToInt32(0.33 * barCodeProp.Zoom/100.0 * barCodeProp.DpiX / 25.4);
			double width = lineWidthPx * patternSize * 25.4 / barCodeProp.DpiX;

			double height;

			if (barCodeProp.Rotate == Rotate.Rotate90 
				|| barCodeProp.Rotate == Rotate.Rotate270)
				height = barCodeSize.Width;
			else
				height = barCodeSize.Height;
			
			if (barCodeProp.Rotate == Rotate.Rotate90 
				|| barCodeProp.Rotate == Rotate.Rotate270)
			{
				double dummy = width;
				width = height;
				height = dummy;
			}
			
			return (new BarCodeSizeD(width, height));
		}

		protected internal virtual bool CalcBarCodeSize()
		{
			// With no pattern and no size yet, a placeholder of 200 × 100 pixels is converted to
			// millimetres and false is returned.
			if (patternSize == 0 && barCodeSize.Width == 0)
			{
				barCodeSize = new BarCodeSizeD(ConvertUnits.InternalConvertUnit(
					Unit.Pixel, Unit.Millimeter, 200, barCodeProp.DpiX),
					ConvertUnits.InternalConvertUnit(Unit.Pixel,
					Unit.Millimeter, 100, barCodeProp.DpiY));
				return(false);
			}

			// Calcurate Zoom by BarWidth Prop.
			if (barCodeProp.BarWidth != 0)
				CalcBarWidth();

			double dpiX = barCodeProp.DpiX;
			double dpiY = barCodeProp.DpiY;
			if (barCodeProp.Rotate == Rotate.Rotate90 
				|| barCodeProp.Rotate == Rotate.Rotate270)
			{
				dpiX = barCodeProp.DpiY;
				dpiY = barCodeProp.DpiX;			
			}

			// CalcFontSize			
			
			double fontHeight;
			// A positive CharSize is kept but never allowed below 0.352778 mm. Zero or less falls
			// back to 2.4 mm per 100 zoom.
			if (barCodeProp.CharSize > 0)
			{
				if (barCodeProp.CharSize < 0.352778)
					fontHeight = 0.352778;
				else
					fontHeight = barCodeProp.CharSize;
			} 
			else
				fontHeight = 2.4 * barCodeProp.Zoom / 100.0;

			charHeight = fontHeight;

			// Rebuilds the font at charHeight expressed in points. The point size is then read
			// back in millimetres and scaled by ConvertFromFontSize's factor to give the caption
			// line height.
			barCodeProp.Font = new System.Drawing.Font(barCodeProp.Font.Name, 
				(float)ConvertUnits.InternalConvertUnit(Unit.Millimeter, Unit.Point, charHeight, dpiY), barCodeProp.Font.Style);
			double fontSize = ConvertUnits.InternalConvertUnit(Unit.Point, Unit.Millimeter, 
				barCodeProp.Font.Size, dpiY); 
			double baseLineHeight = ConvertUnits.ConvertFromFontSize(barCodeProp.Font);
			double height = fontSize * baseLineHeight;

			// CalcBarCodeSize
			
			double defaultPattern = 0.33;

			double pattern = defaultPattern * barCodeProp.Zoom / 100.0;

			// For example, patternSize 95 at zoom 100 gives 95 × 0.33 = 31.35 mm.
			double width = patternSize * pattern;

			double height2 = (barCodeProp.BarHeight != 0)
				? barCodeProp.InternalBarHeight 
				: 22.86 * barCodeProp.Zoom / 100.0;

			// The caption adds its line height plus a gap of 0.3 mm per 100 zoom below the bars.
			if (barCodeProp.ShowMessage)
				height2 += height + 0.3 * barCodeProp.Zoom / 100.0;
			
			double temp1 = width;
			double temp2 = height2;

			if (barCodeProp.Rotate == Rotate.Rotate90 
				|| barCodeProp.Rotate == Rotate.Rotate270)
			{
				double dummy = temp1;
				temp1 = temp2;
				temp2 = dummy;
			}

			barCodeSize = new BarCodeSizeD(temp1, temp2);
			// The size is swapped for rotation before it is stored, so callers see the size as it
			// is drawn.
			barCodeProp.BarCodeSize = barCodeSize;

			return(true);
		}

		internal virtual void Draw(System.Drawing.Graphics g, bool display)
		{
			double dpiX = barCodeProp.DpiX;
			double dpiY = barCodeProp.DpiY;

			if (barCodeProp.Rotate == Rotate.Rotate90 
				|| barCodeProp.Rotate == Rotate.Rotate270)
			{			
				dpiX = barCodeProp.DpiY;
				dpiY = barCodeProp.DpiX;
			}
			
			// Calculate Conversion Factor

			Unit sourceUnit = Unit.Pixel;

			// For display, or for any unit other than pixels, the transform is built in
			// millimetres at the Graphics' own DPI. Otherwise it stays in device pixels.
			if (display || barCodeProp.Unit != Unit.Pixel)
			{
				g.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
				dpiX = g.DpiX;
				dpiY = g.DpiY;
				sourceUnit = Unit.Millimeter;
			}

			// for Rotation;

			System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix();
			float angle = 0;

			double barCodeWidth = ConvertUnits.InternalConvertUnit(Unit.Millimeter, 
				sourceUnit, barCodeSize.Width, dpiX);
			double barCodeHeight = ConvertUnits.InternalConvertUnit(Unit.Millimeter, 
				sourceUnit, barCodeSize.Height, dpiY);

			double tx = 0;
			double ty = 0;
			double printPositionX = ConvertUnits.InternalConvertUnit(barCodeProp.Unit, 
				sourceUnit, barCodeProp.PrintPositionX, dpiX);
			double printPositionY = ConvertUnits.InternalConvertUnit(barCodeProp.Unit, 
				sourceUnit, barCodeProp.PrintPositionY, dpiY);
			
			// Calculate Matrix
			switch (barCodeProp.Rotate)
			{
				// For example, at 30 × 10 mm unrotated, rotating about (15, 5) moves the box to x
				// 10..20 and y -10..20. Then tx = -20 and ty = 20 shift it by half, so it lies at
				// x 0..10 and y 0..30 from the print position.
				case Rotate.Rotate90:
					angle = 90;
					barCodeWidth = ConvertUnits.InternalConvertUnit(Unit.Millimeter, 
						sourceUnit, barCodeSize.Height, dpiX);
					barCodeHeight = ConvertUnits.InternalConvertUnit(Unit.Millimeter, 
						sourceUnit, barCodeSize.Width, dpiY);
					tx = (barCodeHeight - barCodeWidth);
					ty = (barCodeWidth - barCodeHeight);
					break;
				case Rotate.Rotate180:
					angle = 180;
					break;
				case Rotate.Rotate270:
					angle = 270;
					barCodeWidth = ConvertUnits.InternalConvertUnit(Unit.Millimeter, 
						sourceUnit, barCodeSize.Height, dpiX);
					barCodeHeight = ConvertUnits.InternalConvertUnit(Unit.Millimeter, 
						sourceUnit, barCodeSize.Width, dpiY);
					tx = (barCodeHeight - barCodeWidth);
					ty = (barCodeWidth - barCodeHeight);
					break;
			}

			matrix.RotateAt(angle, new System.Drawing.PointF((float)(barCodeWidth / 2), (float)(barCodeHeight / 2)), 
				System.Drawing.Drawing2D.MatrixOrder.Append);
			// The translation is appended after the rotation, so the print position is applied in
			// page coordinates.
			matrix.Translate((float)(tx / 2 + printPositionX), (float)(ty / 2 + printPositionY), 
				System.Drawing.Drawing2D.MatrixOrder.Append);
			
			g.Transform = matrix;				
		}

		protected void FillRectangle(System.Drawing.Graphics g, double sx, double sy, double ex, double ey, 
			Unit unit, double dpiX, double dpiY)
		{
			// for Millimeter Mode

			if (unit == Unit.Millimeter && barCodeProp.BlackRatio != 100)
			{
				// In millimetre mode BlackRatio widens or narrows each bar by (ratio - 100)% of
				// its width, split evenly between both edges. For example, width 1 at ratio 110
				// moves sx by -0.05 and makes the width ex 1.1.
				double diff = ex * (barCodeProp.BlackRatio - 100) / 100;
				double half = diff / 2;
				diff = half - diff;
				sx += diff;
				ex += half * 2;
			}

			// ex and ey are the width and height of the rectangle, not end coordinates.
			System.Drawing.RectangleF rect = new System.Drawing.RectangleF((float)sx, (float)sy, 
				(float)ex, (float)ey);
			
			g.FillRectangle(barCodeProp.BarColorBrush, rect);
		}					

		protected void DrawString(System.Drawing.Graphics g, double sx, double sy, string s, int len, 
			Unit unit, double dpiX, double dpiY, double fontSize)
		{
			System.Drawing.PointF pos = new System.Drawing.PointF((float)sx, (float)sy);

			// fontSize is read as pixels and converted to points at the Graphics' vertical DPI.
			System.Drawing.Font f2 = new System.Drawing.Font(barCodeProp.Font.Name, 
				(float)ConvertUnits.InternalConvertUnit(Unit.Pixel, 
				Unit.Point, fontSize, g.DpiY), barCodeProp.Font.Style);
			g.TextRenderingHint = barCodeProp.TextRenderingHint;

			g.DrawString(s, f2, barCodeProp.BarColorBrush, pos);
		}

		protected void DrawDemoString(System.Drawing.Graphics g, double sx, double sy)
		{
		}
		#region Constants

		/// <summary>
		/// Values stored in barCodePattern to mark each kind of element.
		/// </summary>
		protected const byte ELEMENT_SPACE		= 0;
		protected const byte ELEMENT_BAR		= 1;
		protected const byte ELEMENT_LONGBAR	= 2;
		protected const byte ELEMENT_WIDESPACE	= 3;
		protected const byte ELEMENT_WIDEBAR	= 4;
		protected const byte ELEMENT_GAP		= 5;

		/// <summary>
		/// Result codes kept as plain integers beside the ErrorNo enumeration.
		/// </summary>
		protected const int ERROR_INVALIDRANGE	= -1;
		protected const int ERROR_NOERROR		= 0;

		protected const int ERROR_TYPE			= 101;
		protected const int ERROR_CHECKPATTERN	= 116;
		protected const int ERROR_CODESET		= 117;
		protected const int ERROR_SETVALUE		= 118;
		protected const int ERROR_CHECKDIGIT	= 119;

		#endregion

		#region Variables

		protected BarCodeProperties barCodeProp;
		/// <summary>
		/// Symbol size in millimetres, with width and height already swapped for 90 and 270 degree
		/// rotations.
		/// </summary>
		protected BarCodeSizeD barCodeSize;

		protected string barCodeString			= "";

		// biは0が白、1が黒。開始は常に白
		// 終了は黒の場合、白帯をつける。
		protected byte[] barCodePattern;

		protected int length;				// Need to bar code string length

		/// <summary>
		/// Number of modules in the symbol. Both CalcBarCodeSize and GetScaleSize multiply it by
		/// the module width.
		/// </summary>
		protected int patternSize;			// Pattern of a bar code

		protected char checkChar;				// Check digital validity

		/// <summary>
		/// Set in the constructor and replaced by CalcBarCodeSize with the clamped CharSize.
		/// </summary>
		protected double charHeight;			// height of characters

		protected ErrorNo errorNo;

		protected BarCodeSize matrixPatternSize;

		protected string internalString			= "";

		#endregion
	}
}
