using System.Globalization;
using System.Resources;

namespace ImapCommands
{
    internal class Localizer
    {
        internal Localizer()
        {
        }

		/// <summary>
		/// Returns the name itself when lookup throws, for example when no resources are found. A
		/// missing key returns null.
		/// </summary>
		internal static string Localize(string name)
		{
			try
			{
				return resourceManager.GetString(name, CultureInfo.CurrentCulture);
			}
			catch
			{
				return name;
			}
		}
        
		/// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
		private static ResourceManager resourceManager = new ResourceManager("Briderix.Mail.Strings", typeof(Localizer).Assembly);
    }
}
