using System;
using System.ComponentModel;

namespace ab
{
	/// <summary>
	/// The licence provider of Smtp, Pop, Imap and MailMessage. It grants a licence only for a
	/// valid licence key saved in the running application's licence resources
	/// (LicenseContext.GetSavedLicenseKey); there is no design-time, trial or evaluation licence.
	/// A valid key is one issued for the licensed type. No key is issued, shipped or made with
	/// this code, so no saved key validates, GetLicense returns null and LicenseManager.Validate
	/// throws LicenseException.
	/// </summary>
	internal class ImapLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (context != null && context.UsageMode == LicenseUsageMode.Runtime)
			{
				string key = context.GetSavedLicenseKey(type, null);
				if (IsKeyValid(key, type))
				{
					return new SavedKeyLicense(key);
				}
			}
			return null;
		}

		/// <summary>
		/// The keys are issued by the maker for each licensed type. Neither a key nor the means to
		/// check one is part of this code, so no key is valid.
		/// </summary>
		private static bool IsKeyValid(string key, Type type)
		{
			return false;
		}

		private sealed class SavedKeyLicense : License
		{
			private readonly string key;

			internal SavedKeyLicense(string key)
			{
				this.key = key;
			}

			public override string LicenseKey
			{
				get { return this.key; }
			}

			public override void Dispose()
			{
			}
		}
	}
}
