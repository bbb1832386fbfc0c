using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Net.Sockets;

namespace Briderix.Mail {
	/// <summary>
	/// Represents an error that ocurrs when reading or writing data on the transport layer with specified expectations.
	/// </summary>
	[Serializable()]
	public class DataException : ApplicationException {

		/// <summary>
		/// The data read or written.
		/// </summary>
		[NonSerialized()]
		public readonly Data DataRead;

		/// <summary>
		/// Instantiates a new DataException
		/// </summary>
		/// <param name="data">The data that caused the exception</param>
		/// <param name="message">The error message of the exception</param>
		/// <param name="inner">The inner exception that caused this exception</param>
		internal DataException(Data data, string message, Exception inner)
			: base(message, inner) {

			//store the read data
			this.DataRead = data;
		}
	}

	/// <summary>
	/// Summary description for PipelineSendException.
	/// </summary>
	[Serializable()]
	public class PipelineSendException : ApplicationException {

		/// <summary>
		/// Recipient report.
		/// </summary>
		public List<Recipient> RecipientReport {
			// Only the three argument constructor sets the report; otherwise it stays null.
			get;
			private set;
		}

		/// <summary>
		/// Instantiate a new PipelineSendException
		/// </summary>
		internal PipelineSendException() : base("A communications protocol error has occurred.") { }

		/// <summary>
		/// Instantiate a new PipelineSendException
		/// </summary>
		/// <param name="reports">Complete list of all recipients and their status</param>
		/// <param name="message">The error message of the exception</param>
		/// <param name="inner">The inner exception that caused this exception</param>
		internal PipelineSendException(string message, List<Recipient> reports, Exception inner) : base(message, inner) {

			//set report
			this.RecipientReport = reports;
		}
	}

	/// <summary>
	/// Summary description for ProtocolException.
	/// </summary>
	[Serializable()]
	public class ProtocolException : ApplicationException {
		/// <summary>
		/// Instantiates a new protocol exception
		/// </summary>
		internal ProtocolException() : base("A communications protocol error has occurred.") { }

		/// <summary>
		/// Instantiates a new protocol exception
		/// </summary>
		/// <param name="message">The error message of the exception</param>
		internal ProtocolException(string message) : base(message) { }

		/// <summary>
		/// Instantiates a new protocol exception
		/// </summary>
		/// <param name="message">The error message of the exception</param>
		/// <param name="inner">The inner exception that caused this exception</param>
		internal ProtocolException(string message, Exception inner) : base(message, inner) { }

		/// <summary>
		/// Instantiates a protocol exception from serialized data
		/// </summary>
		/// <param name="info">The serialized object data</param>
		/// <param name="context">The serialization context</param>
		protected ProtocolException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
