/*
 * Declares a byte-packed, sequential interop struct holding a count, one 64-bit LUID and attribute
 * flags.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
    public partial class FDataInput : BaseForm
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            public int Attr;
        }
    }
}
