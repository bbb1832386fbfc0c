/*
 * Model1 is set to 1, so each member's value equals its model number.
 */
namespace JalvoRia.VBBarCode4 {
	public enum QRModel {
		Model1 = 1,
		Model2
	}
}
