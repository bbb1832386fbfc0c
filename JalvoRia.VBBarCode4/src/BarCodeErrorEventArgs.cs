/*
 * Event data that carries one ErrorNo, fixed when constructed and exposed through the read-only
 * ErrorNo property.
 */
using System;

namespace JalvoRia.VBBarCode4
{
    public class BarCodeErrorEventArgs : EventArgs
    {
        private readonly ErrorNo errorNo;

        public BarCodeErrorEventArgs(ErrorNo errorNo)
        {
            this.errorNo = errorNo;
        }

        public ErrorNo ErrorNo
        {
            get { return errorNo; }
        }

    }
}
