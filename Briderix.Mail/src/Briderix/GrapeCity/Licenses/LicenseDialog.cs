namespace Briderix.GrapeCity.Licenses
{
	using System.Runtime;
	using System.Windows.Forms;
	using System.ComponentModel;
    using System.Drawing.Imaging;

    /// <summary>
    /// Kinds of License dialogs.
    /// </summary>
    enum LicenseDialogKind
	{
		Info,
		Warning,
		Error,
	}

    /// <summary>
    /// Link targets on License dialog.
    /// </summary>
    enum LicenseDialogWebLinkTarget
	{
		None,
		GotoWebFAQ,
		GotoWebActivation,
		GotoWebShop,
		GoForRuntimeLicense,
	}
}
