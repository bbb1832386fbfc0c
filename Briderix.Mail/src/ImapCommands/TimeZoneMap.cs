using System.Collections.Generic;

namespace ImapCommands
{
	/// <summary>
	/// Time zone names that appear in message dates, mapped to their offset from GMT. The dates
	/// are parsed after each name is replaced by its offset (HeaderDictionary.ParseDate).
	/// </summary>
	internal class TimeZoneMap : Dictionary<string, string>
	{
		internal TimeZoneMap()
		{
			// RFC 822 zone names, and JST. GMT is left to ParseDate itself.
			Add("UT", "+0000");
			Add("EST", "-0500");
			Add("EDT", "-0400");
			Add("CST", "-0600");
			Add("CDT", "-0500");
			Add("MST", "-0700");
			Add("MDT", "-0600");
			Add("PST", "-0800");
			Add("PDT", "-0700");
			Add("JST", "+0900");
		}
	}
}
