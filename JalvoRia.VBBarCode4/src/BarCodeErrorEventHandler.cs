/*
 * Delegate signature for handlers that take a sender and BarCodeErrorEventArgs.
 */
namespace JalvoRia.VBBarCode4 {
	public delegate void BarCodeErrorEventHandler( object sender, BarCodeErrorEventArgs e );
}
