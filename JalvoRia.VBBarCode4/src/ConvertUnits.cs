/*
 * Converts lengths between pixels, millimetres, inches and points at a resolution given in dots
 * per inch; the GDI+ Display and Document units are accepted as sources. Each public entry point
 * switches on the source unit and hands off to a ConvertFrom helper that switches on the
 * destination. Unlisted pairs and same-unit pairs return the value unchanged. Results in pixels
 * are rounded by adding 0.51 and truncating to int, except from the Millimeter2 and Point2 helpers
 * when reCalc is false. ConvertFromFontSize stands apart and measures a font family rather than
 * converting a length.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace JalvoRia.VBBarCode4
{
	class ConvertUnits
	{
		//  Methods

		/// <summary>
		///		解像度の異なるピクセル値への変換
		///		Pixel → Pixel of another resolution.
		/// </summary>
		/// <param name="value">変換元のピクセル値 Value in source pixels.</param>
		/// <returns>変換先のピクセル値 Value in destination pixels.</returns>
		public double ConvertPixel(double sourceResolution, double destinationResolution, double value)
		{
			// mm.
			value = ConvertUnit(Unit.Pixel, Unit.Millimeter, value, sourceResolution);
			return (ConvertUnit(Unit.Millimeter, Unit.Pixel, value, destinationResolution));
		}


		/// <summary>
		/// Display is treated as 1/75 inch here; units not listed in the switch return the
		/// value unchanged.
		/// </summary>
		public static double ConvertGraphicsUnit(System.Drawing.GraphicsUnit sourceUnit, Unit destinationUnit, double value, double resolution)
		{
			// Pixel, Millimeter, Inch and Point reuse the same helpers as ConvertUnit, so they
			// give the same results as their Unit counterparts. Document counts as 1/300 inch.
			switch(sourceUnit)
			{
				case System.Drawing.GraphicsUnit.Pixel:
					return (ConvertFromPixel(destinationUnit, value, resolution));
				case System.Drawing.GraphicsUnit.Millimeter:
					return (ConvertFromMillimeter(destinationUnit, value, resolution));
				case System.Drawing.GraphicsUnit.Inch:
					return (ConvertFromInch(destinationUnit, value, resolution));
				case System.Drawing.GraphicsUnit.Point:
					return (ConvertFromPoint(destinationUnit, value, resolution));
				case System.Drawing.GraphicsUnit.Display:
					return (ConvertFromDisplay(destinationUnit, value, resolution));
				case System.Drawing.GraphicsUnit.Document:
					return (ConvertFromDocument(destinationUnit, value, resolution));
				default:
					return (value);
			}
		}

		/// <summary>
		///		プリンター単位系→オブジェクト単位系への変換 
		///		Printer Unit → Object Unit.
		/// </summary>
		/// <param name="value">プリンター単位系の値 Value of printer unit.</param>
		/// <returns>オブジェクト単位系の値 Value of object unit.</returns>
		public static double ConvertUnit(Unit sourceUnit, Unit destinationUnit, double value, double resolution)
		{
			// Results in pixels are rounded: 0.33 mm at 96 dpi is 1.247 pixels, plus 0.51 makes
			// 1.757, truncated to 1.
			switch(sourceUnit)
			{
				case Unit.Pixel:
					return (ConvertFromPixel(destinationUnit, value, resolution));
				case Unit.Millimeter:
					return (ConvertFromMillimeter(destinationUnit, value, resolution));
				case Unit.Inch:
					return (ConvertFromInch(destinationUnit, value, resolution));
				case Unit.Point:
					return (ConvertFromPoint(destinationUnit, value, resolution));
				default:
					return (value);
			}
		}

		/// <summary>
		/// Behaves as the overload below with reCalc set to true.
		/// </summary>
		public static double InternalConvertUnit(Unit sourceUnit, Unit destinationUnit, double value, double resolution)
		{
			switch(sourceUnit)
			{
				case Unit.Pixel:
					return (ConvertFromPixel2(destinationUnit, value, resolution));
				case Unit.Millimeter:
					return (ConvertFromMillimeter2(destinationUnit, value, resolution, true));
				case Unit.Inch:
					return (ConvertFromInch(destinationUnit, value, resolution));
				case Unit.Point:
					return (ConvertFromPoint2(destinationUnit, value, resolution, true));
				default:
					return (value);
			}
		}

		/// <summary>
		/// reCalc only matters for millimetre and point sources converted to pixels. With false the
		/// fraction is kept, so 0.33 mm at 96 dpi stays 1.247. Inch sources are rounded whatever
		/// reCalc is.
		/// </summary>
		public static double InternalConvertUnit(Unit sourceUnit, Unit destinationUnit, double value, double resolution, bool reCalc)
		{
			switch(sourceUnit)
			{
				case Unit.Pixel:
					return (ConvertFromPixel2(destinationUnit, value, resolution));
				case Unit.Millimeter:
					return (ConvertFromMillimeter2(destinationUnit, value, resolution, reCalc));
				case Unit.Inch:
					return (ConvertFromInch(destinationUnit, value, resolution));
				case Unit.Point:
					return (ConvertFromPoint2(destinationUnit, value, resolution, reCalc));
				default:
					return (value);
			}
		}

		/// <summary>
		/// Returns the family's line spacing divided by its em height for the font's style. UPCA
		/// multiplies the font size by this ratio to get a line height; a family whose spacing is
		/// 1.2 em gives 1.2.
		/// </summary>
		public static double ConvertFromFontSize(Font sourceFont)
		{
			System.Drawing.FontFamily fo = new System.Drawing.FontFamily(sourceFont.Name);
			double em = fo.GetEmHeight(sourceFont.Style);
			double pitch = fo.GetLineSpacing(sourceFont.Style);
			return (pitch / em);
		}

		//  Helper methods

		/// <summary>
		///		ピクセル系→オブジェクト単位系への変換
		///		Pixel → Other.
		/// </summary>
		/// <param name="value">プリンター単位系の値 Value of printer unit.</param>
		/// <returns>オブジェクト単位系の値 Value of object unit.</returns>
		private static double ConvertFromPixel(Unit unit, double value, double resolution)
		{
			switch(unit)
			{
				case Unit.Millimeter:
					return (value * 25.4 / resolution);
				case Unit.Inch:
					return (value / resolution);
				case Unit.Point:
					return (value * 72.0 / resolution);
				default:
					return (value);
			}
		}

		private static double ConvertFromPixel2(Unit unit, double value, double resolution)
		{
			// Gives the same results as ConvertFromPixel.
			double reso = resolution;
			switch(unit)
			{
				case Unit.Millimeter:
					return (value * 25.4 / reso);
				case Unit.Inch:
					return (value / reso);
				case Unit.Point:
					return (value * 72.0 / reso);
				default:
					return (value);
			}
		}

		/// <summary>
		///		ミリ系→オブジェクト単位系への変換
		///		Millimeter → Other.
		/// </summary>
		/// <param name="value">プリンター単位系の値 Value of printer unit.</param>
		/// <returns>オブジェクト単位系の値 Value of object unit.</returns>
		private static double ConvertFromMillimeter(Unit unit, double value, double resolution)
		{
			switch(unit)
			{
				case Unit.Pixel:
					// Adding 0.51 before truncating rounds a fraction of 0.49 or more up. For
					// example, 10 mm at 300 dpi is 118.11, plus 0.51 is 118.62, so the result is
					// 118.
					return ((int)((double)((value * resolution / 25.4) + 0.51)));
				case Unit.Inch:
					return (value / 25.4);
				case Unit.Point:
					return (value * 72.0 / 25.4);
				default:
					return (value);
			}
		}

		private static double ConvertFromMillimeter2(Unit unit, double value, double resolution, bool reCalc)
		{
			switch(unit)
			{
				case Unit.Pixel:
					// Only true rounds the way ConvertFromMillimeter does; false returns the exact
					// pixel count.
					if (reCalc == true)
					{
						return ((int)((double)((value * resolution / 25.4) + 0.51)));
					}
					else
					{
						return (value * resolution / 25.4);
					}
				case Unit.Inch:
					return (value / 25.4);
				case Unit.Point:
					return (value * 72.0 / 25.4);
				default:
					return (value);
			}
		}

		/// <summary>
		///		インチ→オブジェクト単位系への変換
		///		Inch → Other.
		/// </summary>
		/// <param name="value">プリンター単位系の値 Value of printer unit.</param>
		/// <returns>オブジェクト単位系の値 Value of object unit.</returns>
		private static double ConvertFromInch(Unit unit, double value, double resolution)
		{
			switch(unit)
			{
				case Unit.Pixel:
					// Always rounded: 0.5 inch at 203 dpi is 101.5, plus 0.51 is 102.01, so the
					// result is 102.
					return ((int)((double)((value * resolution) + 0.51)));
				case Unit.Millimeter:
					return (value * 25.4);
				case Unit.Point:
					return (value * 72.0);
				default:
					return (value);
			}
		}

		/// <summary>
		///		ポイント→オブジェクト単位系への変換
		///		Point → Object.
		/// </summary>
		/// <param name="value">プリンター単位系の値 Value of printer unit.</param>
		/// <returns>オブジェクト単位系の値 Value of object unit.</returns>
		private static double ConvertFromPoint(Unit unit, double value, double resolution)
		{
			switch(unit)
			{
				case Unit.Pixel:
					// 12 points at 96 dpi is 16 pixels; adding 0.51 gives 16.51, which truncates
					// to 16.
					return ((int)((double)((value * resolution / 72.0) + 0.51)));
				case Unit.Millimeter:
					return (value * 25.4 / 72.0);
				case Unit.Inch:
					return (value / 72.0);
				default:
					return (value);
			}
		}

		private static double ConvertFromPoint2(Unit unit, double value, double resolution, bool reCalc)
		{
			switch(unit)
			{
				case Unit.Pixel:
					// false keeps the fraction, as in ConvertFromMillimeter2.
					if (reCalc == true)
					{
						return ((int)((double)((value * resolution / 72.0) + 0.51)));
					}
					else
					{
						return (value * resolution / 72.0);
					}
				case Unit.Millimeter:
					return (value * 25.4 / 72.0);
				case Unit.Inch:
					return (value / 72.0);
				default:
					return (value);
			}
		}

		/// <summary>
		///		ディスプレイ→オブジェクト単位系への変換
		///		Display → Object.
		/// </summary>
		/// <param name="value">プリンター単位系の値 Value of printer unit.</param>
		/// <returns>オブジェクト単位系の値 Value of object unit.</returns>
		private static double ConvertFromDisplay(Unit unit, double value, double resolution)
		{
			switch(unit)
			{
				case Unit.Pixel:
					// 75 display units at 96 dpi give 96 + 0.51, truncated to 96.
					return ((int)((double)((value * resolution / 75.0) + 0.51)));
				case Unit.Millimeter:
					return (value * 25.4 / 75.0);
				case Unit.Inch:
					return (value / 75.0);
				case Unit.Point:
					return (value * 72.0 / 75.0);
				default:
					return (value);
			}
		}

		/// <summary>
		///		ドキュメント→オブジェクト単位系への変換
		///		Document → Object.
		/// </summary>
		/// <param name="value">プリンター単位系の値 Value of printer unit.</param>
		/// <returns>オブジェクト単位系の値 Value of object unit.</returns>
		private static double ConvertFromDocument(Unit unit, double value, double resolution)
		{
			switch(unit)
			{
				case Unit.Pixel:
					// 300 document units make one inch: 25.4 mm, 72 points, or resolution pixels
					// after rounding.
					return ((int)((double)((value * resolution / 300.0) + 0.51)));
				case Unit.Millimeter:
					return (value * 25.4 / 300.0);
				case Unit.Inch:
					return (value / 300.0);
				case Unit.Point:
					return (value * 72.0 / 300.0);
				default:
					return (value);
			}
		}
	}
}
