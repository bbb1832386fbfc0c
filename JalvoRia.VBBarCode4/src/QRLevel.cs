/*
 * QR levels L, M, Q and H, numbered 0 to 3 in that order.
 */
namespace JalvoRia.VBBarCode4 {
	public enum QRLevel {
		LevelL,
		LevelM,
		LevelQ,
		LevelH
	}
}
