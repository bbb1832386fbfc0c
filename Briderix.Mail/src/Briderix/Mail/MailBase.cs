using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Threading;

namespace Briderix.Mail
{
	///<summary>Implements some of the functionality for the mail client classes. Provides internal Fields that need to be shared.</summary>
	public class MailBase : ComponentBase
	{
		/// <summary>
		/// The buffer size is 0x3000, which is 12288 bytes.
		/// </summary>
		internal const int BufferSize = 0x3000;
		internal TcpBase Connection2;
		private bool m_Closed;
		internal MailSession session = null;

		///<summary>Initializes a new instance of the <see cref="MailBase"/> class.</summary>
		public MailBase()
		{
			Connection2 = new TcpBase();
			// Both send and receive timeouts are 10000 ms.
			Connection2.SocketOption.ReceiveTimeout = Connection2.SocketOption.SendTimeout = 10000;
			Connection2.Encoding = Part.EncodingMap["default"];
			ServerGreeting = string.Empty;
			Capabilities = new List<string>();
		}//End Constructor

		///<summary>Releases the usused resources used by the <see cref="MailBase"/>.</summary>
		///<param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// This runs under SyncRoot, and m_Closed makes repeated Dispose calls do nothing after
			// the first.
			lock(SyncRoot)
			{
				if(m_Closed) return;//103 You can multiple-call closing
					if(disposing && Connection2 != null) Connection2.Dispose();
					base.Dispose(disposing);
				m_Closed = true;//103
			}
		}//End Method

		///<summary>Gets or sets the character set used to encode and decode string parameters and responses from the email server.</summary>
		public override Encoding Encoding
		{
			get {return Connection2.Encoding;}
			set {Connection2.Encoding = value;}
		}//End Property
		internal void Authenticate2() {Connection2.AuthenticateAsClient(session);}//End Method

		///<summary>Gets the response to the connection from the email server.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]public string ServerGreeting {get; internal set;}
		///<summary> Gets the Capabilities of the server.</summary>
		[System.ComponentModel.Browsable(false)]public List<string> Capabilities {get; private set;}

		///<summary>Begins a worker thread to perform accociated asynchronous actions without blocking.</summary>
		///<param name="worker">A method to perform on the thread.</param>
		///<param name="state">An object that contains the data required by the <paramref name="worker"/> method or null if the operation dosen't require arguments.</param>
		public void Start(WaitCallback worker, object state) {ThreadPool.QueueUserWorkItem(new WaitCallback(RunWorkerThread), new MarshalCall(worker, new object[]{state}));}//End Method
		/// <summary>
		/// This expects Callback to be a WaitCallback and reads its state from Arguments[0],
		/// matching how Start packs it.
		/// </summary>
		internal override void HandleWork(MarshalCall args) {(args.Callback as WaitCallback).Invoke(args.Arguments[0]);}//End Method
	}//End Class
}//End Namespace
