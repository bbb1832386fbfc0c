/*
 * MaskAuto is 0, and Mask000 to Mask111 take the values 1 to 8.
 */
namespace JalvoRia.VBBarCode4 {
	public enum QRMask {
		MaskAuto,
		Mask000,
		Mask001,
		Mask010,
		Mask011,
		Mask100,
		Mask101,
		Mask110,
		Mask111
	}
}
