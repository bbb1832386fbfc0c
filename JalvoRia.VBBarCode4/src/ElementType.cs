/*
 * Cell kinds; CustomerBarCode stores values 0–4 as pattern bytes and draws 1–4.
 */
namespace JalvoRia.VBBarCode4 {
	internal enum ElementType {
		Space,
		Bar,
		LongBar,
		WideSpace,
		WideBar,
		Gap,
	}
}
