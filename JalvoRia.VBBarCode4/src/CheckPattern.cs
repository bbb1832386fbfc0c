/*
 * Check digit calculation choices, numbered 0 (Modulus16) to 6 (Runes).
 */
namespace JalvoRia.VBBarCode4 {
	public enum CheckPattern {
		Modulus16,
		Modulus10Weight2,
		Modulus10Weight3,
		Modulus11,
		Modulus11Weight,
		SevenCheckDR,
		Runes
	}
}
