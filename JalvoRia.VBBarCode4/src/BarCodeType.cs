/*
 * Bar code symbologies, numbered 0 (JAN13) to 15 (GS1Fixed) in declaration order.
 */
namespace JalvoRia.VBBarCode4 {
	public enum BarCodeType {
		JAN13,
		JAN8,
		UPCA,
		UPCE,
		ITF6,
		ITF14,
		ITF16,
		ITF,
		CodaBar,
		Code39,
		Code128,
		GS1,
		CustomerBarCode,
		QRCode,
		PDF417,
		GS1Fixed
	}
}
