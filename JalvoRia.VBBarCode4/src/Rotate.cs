/*
 * Quarter-turn rotations in order; for Rotate90 and Rotate270, CustomerBarCode swaps the width and
 * height of the symbol.
 */
namespace JalvoRia.VBBarCode4 {
	public enum Rotate {
		Rotate0,
		Rotate90,
		Rotate180,
		Rotate270
	}
}
