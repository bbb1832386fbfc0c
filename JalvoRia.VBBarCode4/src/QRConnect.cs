/*
 * Connection modes: not connected (0), automatic (1) or manual (2).
 */
namespace JalvoRia.VBBarCode4 {
	public enum QRConnect {
		NotConnect,
		AutoConnect,
		ManualConnect
	}
}
