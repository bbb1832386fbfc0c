namespace ImapCommands
{
	/// <summary>
	/// Byte and character sequences shared by the protocol and MIME streams.
	/// </summary>
	internal static class ImapConstants
	{
		/// <summary>The line break, CR LF.</summary>
		internal static readonly byte[] CrLfBytes = new byte[] { 13, 10 };

		/// <summary>Splits the words of a server reply.</summary>
		internal static readonly char[] SpaceSeparator = new char[] { ' ' };

		/// <summary>CR LF "." : a data line that begins with a dot.</summary>
		internal static readonly byte[] DataTerminationSequence = new byte[] { 13, 10, 46 };

		/// <summary>CR LF "..": the same line with its dot doubled (dot-stuffing).</summary>
		internal static readonly byte[] EchoTerminationSequenceBytes = new byte[] { 13, 10, 46, 46 };

		/// <summary>CR LF "." CR LF: the line that ends SMTP DATA.</summary>
		internal static readonly byte[] DataTerminationSequenceBytes = new byte[] { 13, 10, 46, 13, 10 };

		/// <summary>CR LF CR LF: the empty line that ends a header block.</summary>
		internal static readonly byte[] DotTerminatorBytes = new byte[] { 13, 10, 13, 10 };
	}
}
