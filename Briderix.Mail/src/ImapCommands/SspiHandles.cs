/*
 * Declares the secur32.dll entry points that the SSPI logins call, together with SecBufferList,
 * which carries token buffers across those calls. A caller builds a SecBufferList and turns it
 * into a SecBufferDesc with Encode for InitializeSecurityContext, EncryptMessage or
 * DecryptMessage. It reads the results back with Decode, then disposes the list. Disposing
 * releases both the memory the list allocated and the tokens the package allocated.
 */
using System;
using System.Runtime.InteropServices;
using Briderix.Mail;

namespace ImapCommands
{
	/// <summary>
	/// The SSPI functions of secur32.dll used by the GSSAPI and NTLM logins (Windows only).
	/// </summary>
	internal static class SspiHandles
	{
		/// <summary>
		/// Acquires credentials for an explicit identity. The IntPtr overload below lets a caller
		/// pass IntPtr.Zero instead, with which SSPI uses the credentials of the current logon.
		/// </summary>
		[DllImport("secur32.dll", CharSet = CharSet.Unicode)]
		internal static extern AuthHelper.SecErr AcquireCredentialsHandle(string principal, string package, int credentialUse, IntPtr logonId, ref SEC_WINNT_AUTH_IDENTITY authData, IntPtr getKeyFunction, IntPtr getKeyArgument, out SECURITY_HANDLE credential, IntPtr expiry);

		[DllImport("secur32.dll", CharSet = CharSet.Unicode)]
		internal static extern AuthHelper.SecErr AcquireCredentialsHandle(string principal, string package, int credentialUse, IntPtr logonId, IntPtr authData, IntPtr getKeyFunction, IntPtr getKeyArgument, out SECURITY_HANDLE credential, IntPtr expiry);

		/// <summary>
		/// This overload starts a handshake, with no context and no input buffers yet. The one
		/// below continues it with the existing context and the server's token.
		/// </summary>
		[DllImport("secur32.dll", CharSet = CharSet.Unicode)]
		internal static extern AuthHelper.SecErr InitializeSecurityContext(ref SECURITY_HANDLE credential, IntPtr context, string target, AuthHelper.ContextFlags flags, int reserved1, int targetDataRep, IntPtr input, int reserved2, out SECURITY_HANDLE newContext, out SecBufferDesc output, out uint contextAttributes, IntPtr expiry);

		[DllImport("secur32.dll", CharSet = CharSet.Unicode)]
		internal static extern AuthHelper.SecErr InitializeSecurityContext(ref SECURITY_HANDLE credential, ref SECURITY_HANDLE context, string target, AuthHelper.ContextFlags flags, int reserved1, int targetDataRep, ref SecBufferDesc input, int reserved2, ref SECURITY_HANDLE newContext, out SecBufferDesc output, out uint contextAttributes, IntPtr expiry);

		[DllImport("secur32.dll")]
		internal static extern AuthHelper.SecErr DecryptMessage(ref SECURITY_HANDLE context, ref SecBufferDesc message, uint sequence, IntPtr qualityOfProtection);

		[DllImport("secur32.dll")]
		internal static extern AuthHelper.SecErr EncryptMessage(ref SECURITY_HANDLE context, uint qualityOfProtection, ref SecBufferDesc message, uint sequence);

		/// <summary>
		/// Bound to DeleteSecurityContext under a different managed name.
		/// </summary>
		[DllImport("secur32.dll", EntryPoint = "DeleteSecurityContext")]
		internal static extern AuthHelper.SecErr CtxtDeleteSecurityContext(ref SECURITY_HANDLE context);

		[DllImport("secur32.dll")]
		internal static extern AuthHelper.SecErr FreeCredentialsHandle(ref SECURITY_HANDLE credential);

		/// <summary>
		/// Frees memory that SSPI itself allocated; SecBufferList.Dispose uses it for the output
		/// tokens the package filled in.
		/// </summary>
		[DllImport("secur32.dll")]
		internal static extern AuthHelper.SecErr FreeContextBuffer(IntPtr buffer);
	}

	/// <summary>
	/// SecBuffers passed to SSPI as one SecBufferDesc. Encode lays them out in unmanaged memory,
	/// Decode reads them back after the call; Dispose frees the copies made by SecBuffer and the
	/// tokens the package allocated.
	/// </summary>
	internal class SecBufferList : System.Collections.Generic.List<SecBuffer>, IDisposable
	{
		/// <summary>
		/// Unmanaged memory this list allocated with AllocHGlobal, meaning the added buffers and
		/// every Encode array. Dispose frees it with FreeHGlobal.
		/// </summary>
		private readonly System.Collections.Generic.List<IntPtr> owned = new System.Collections.Generic.List<IntPtr>();
		/// <summary>
		/// Token buffers that the package filled in, freed with FreeContextBuffer.
		/// </summary>
		private readonly System.Collections.Generic.List<IntPtr> packageTokens = new System.Collections.Generic.List<IntPtr>();

		/// <summary>
		/// This method hides List.Add, so buffers added through a List&lt;SecBuffer&gt; reference
		/// are not tracked. A non-zero pointer added here must come from AllocHGlobal, because
		/// Dispose frees it that way.
		/// </summary>
		internal new void Add(SecBuffer buffer)
		{
			if (buffer.pBuffer != IntPtr.Zero) this.owned.Add(buffer.pBuffer);
			base.Add(buffer);
		}

		internal SecBufferDesc Encode()
		{
			int size = Marshal.SizeOf(typeof(SecBuffer));
			// Each Encode call allocates a fresh array of Count structures laid end to end: with
			// three buffers of size s, they sit at offsets 0, s and 2s.
			IntPtr array = Marshal.AllocHGlobal(size * this.Count);
			this.owned.Add(array);
			for (int i = 0; i < this.Count; i++)
			{
				// The target memory is newly allocated, so there is no old structure for
				// StructureToPtr to release.
				Marshal.StructureToPtr(this[i], new IntPtr(array.ToInt64() + i * size), false);
			}
			SecBufferDesc desc;
			desc.ulVersion = 0;
			desc.cBuffers = this.Count;
			desc.pBuffers = array;
			return desc;
		}

		internal void Decode(ref SecBufferDesc desc)
		{
			int size = Marshal.SizeOf(typeof(SecBuffer));
			// Reads back no more entries than both the descriptor and the list hold.
			for (int i = 0; i < desc.cBuffers && i < this.Count; i++)
			{
				SecBuffer buffer = (SecBuffer)Marshal.PtrToStructure(new IntPtr(desc.pBuffers.ToInt64() + i * size), typeof(SecBuffer));
				// An empty token buffer is filled with memory the package allocated.
				if (this[i].pBuffer == IntPtr.Zero && buffer.Type == SecBufferType.Token && buffer.pBuffer != IntPtr.Zero)
				{
					// Only buffers that went in empty and came back as tokens with a pointer are
					// recorded as package memory.
					this.packageTokens.Add(buffer.pBuffer);
				}
				// The list entry now holds the size and pointer that the package wrote.
				this[i] = buffer;
			}
		}

		public void Dispose()
		{
			foreach (IntPtr p in this.owned) Marshal.FreeHGlobal(p);
			foreach (IntPtr p in this.packageTokens) SspiHandles.FreeContextBuffer(p);
			// Clearing the lists means a second Dispose frees nothing twice.
			this.owned.Clear();
			this.packageTokens.Clear();
		}
	}
}
