/*
 * Error codes grouped by range: 0 means no error, 101–119 cover general settings and value checks,
 * 200–218 carry the QR prefix and 300–311 carry the PDF prefix. CustomerBarCode reports Value,
 * Zoom and Point from this set.
 */
using System;

namespace JalvoRia.VBBarCode4 {
	/// <summary>
	/// エラー番号を定義します。
	/// </summary>
	public enum ErrorNo {
		NoError = 0,
		Type = 101,
		Unit = 102,
		Zoom = 103,
		Point = 104,
		Rotate = 105,
		DpiX = 106,
		DpiY = 107,
		BlackRatio = 108,
		BarHeight = 109,
		BarWidth = 110,
		Element = 111,
		Quiet = 112,
		BarRatio = 113,
		CharGap = 114,
		CharSize = 115,
		CheckPattern = 116,
		CodeSet = 117,
		/// <summary>
		/// CustomerBarCode sets this when converting or expanding its value throws.
		/// </summary>
		Value = 118,
		CheckDigit = 119,
		QRModel = 200,
		QRVersion = 201,
		QRLevel = 202,
		QRConnectAct = 203,
		QRConnect = 204,
		QRSourceIsEmpty = 205,
		QRSourceIsLarge = 206,
		QRConnectPos = 207,
		QREscSeq = 208,
		QRECIAssin = 209,
		QRKanji = 210,
		QRNumChar = 211,
		QRAnkChar = 212,
		QRByteChar = 213,
		QRKanjiChar = 214,
		QRSymbolOver = 215,
		QRConnectMode = 216,
		QRTooManySymbol = 217,
		QRMask = 218,
		PDFModel = 300,
		PDFColumn = 301,
		PDFRow = 302,
		PDFLevel = 303,
		PDFAspectRatio = 304,
		PDFSourceIsEmpty = 305,
		PDFSourceIsLarge = 306,
		PDFGLIValue = 307,
		PDFNumChar = 308,
		PDFTextChar = 309,
		PDFByteChar = 310,
		PDFSymbolOver = 311
	}
}
