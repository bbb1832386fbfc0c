/*
 * PDF417 model: Default is 0 and Truncated is 1.
 */
namespace JalvoRia.VBBarCode4 {
	public enum PDFModel {
		Default,
		Truncated
	}
}
