/*
 * Code set choice, with Auto as the default value 0, followed by sets A, B and C.
 */
namespace JalvoRia.VBBarCode4 {
	public enum Codeset {
		Auto,
		CodesetA,
		CodesetB,
		CodesetC
	}
}
