/*
 * Progress report holding the current position, the total length and a flag for the final report.
 * All three are set once by the internal constructor and exposed read-only.
 */
using System;

namespace Briderix.Mail
{
	public class ProgressEventArgs : EventArgs
	{
		private long position;

		private long length;

		private bool final;

		public bool Final
		{
			get
			{
				return final;
			}
		}

		public long Position
		{
			get
			{
				return position;
			}
		}

		public long Length
		{
			get
			{
				return length;
			}
		}

		internal ProgressEventArgs(long position, long length, bool final)
		{
			this.position = position;
			this.length = length;
			this.final = final;
		}
	}
}
