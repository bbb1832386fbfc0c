namespace JalvoRia.VBBarCode4 {
	/// <summary>
	/// Sets the unit for sizes. Pixel output is aligned to whole pixels.
	/// </summary>
	public enum Unit {
		Pixel,		// Pixel
		Millimeter,	// Millimeter
		Inch,		// Inch
		Point,		// Point
	}
}
