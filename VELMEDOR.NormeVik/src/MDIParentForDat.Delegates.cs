/*
 * Declares, inside the partial MDIParentForDat form, a private delegate type that takes one bool
 * and returns nothing.
 */
using System.IO.Compression;
using System.Windows.Forms;
using VELMEDOR.NCFrameWork;
using Ionic.Zip;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using C1.Win.C1FlexGrid;
using System.Runtime.Remoting.Contexts;
using static VELMEDOR.NormeVik.Common;
namespace VELMEDOR.NormeVik
{
	public partial class MDIParentForDat : BaseForm
	{
		private delegate void DisplayGenbaListDelegate(bool bFirst);
	}
}
