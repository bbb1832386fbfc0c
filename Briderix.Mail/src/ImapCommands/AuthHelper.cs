/*
 * Builds client responses for SASL logins: a base64 PLAIN credential string, a base64 HMAC-MD5
 * challenge reply in the CRAM-MD5 form, and tokens for SSPI packages through the native calls
 * wrapped by SspiHandles. The SSPI path keeps state. CreateClientToken acquires a credential
 * handle, starts a context and returns the first token plus both handles. ContinueClientToken must
 * then be called with those same handles for each server challenge, and it updates the context in
 * place. NegotiateSecurityLayer uses the finished context to unwrap the server's security-layer
 * message and wrap the reply. Every SSPI status passes through CheckStatus, which turns error
 * codes into Win32Exception.
 */
using System;
using System.IO;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using Briderix.Mail;

namespace ImapCommands
{
	internal class AuthHelper
	{
		#region GSSAPI

		// Declarations from SSPI.H

		[System.Flags]

		internal enum ContextFlags : uint { // Flags of InitializeSecurityContext()
			/// <summary>
			/// REQ flags are requests passed in, and RET flags report what the package granted. The
			/// ISC and ASC sets reuse bit positions with partly different meanings, so values
			/// compare only within one set. This code combines ISC_REQ_ALLOCATE_MEMORY,
			/// ISC_REQ_EXTENDED_ERROR and ISC_REQ_INTEGRITY: 0x100 | 0x4000 | 0x10000 = 0x14100.
			/// </summary>
			ISC_REQ_DELEGATE = 0x00000001,
			ISC_REQ_MUTUAL_AUTH = 0x00000002,
			ISC_REQ_REPLAY_DETECT = 0x00000004,
			ISC_REQ_SEQUENCE_DETECT = 0x00000008,
			ISC_REQ_CONFIDENTIALITY = 0x00000010,
			ISC_REQ_USE_SESSION_KEY = 0x00000020,
			ISC_REQ_PROMPT_FOR_CREDS = 0x00000040,
			ISC_REQ_USE_SUPPLIED_CREDS = 0x00000080,
			ISC_REQ_ALLOCATE_MEMORY = 0x00000100,
			ISC_REQ_USE_DCE_STYLE = 0x00000200,
			ISC_REQ_DATAGRAM = 0x00000400,
			ISC_REQ_CONNECTION = 0x00000800,
			ISC_REQ_CALL_LEVEL = 0x00001000,
			ISC_REQ_EXTENDED_ERROR = 0x00004000,
			ISC_REQ_STREAM = 0x00008000,
			ISC_REQ_INTEGRITY = 0x00010000,
			ISC_REQ_IDENTIFY = 0x00020000,
			ISC_REQ_NULL_SESSION = 0x00040000,

			ISC_RET_DELEGATE = 0x00000001,
			ISC_RET_MUTUAL_AUTH = 0x00000002,
			ISC_RET_REPLAY_DETECT = 0x00000004,
			ISC_RET_SEQUENCE_DETECT = 0x00000008,
			ISC_RET_CONFIDENTIALITY = 0x00000010,
			ISC_RET_USE_SESSION_KEY = 0x00000020,
			ISC_RET_USED_COLLECTED_CREDS = 0x00000040,
			ISC_RET_USED_SUPPLIED_CREDS = 0x00000080,
			ISC_RET_ALLOCATED_MEMORY = 0x00000100,
			ISC_RET_USED_DCE_STYLE = 0x00000200,
			ISC_RET_DATAGRAM = 0x00000400,
			ISC_RET_CONNECTION = 0x00000800,
			ISC_RET_INTERMEDIATE_RETURN = 0x00001000,
			ISC_RET_CALL_LEVEL = 0x00002000,
			ISC_RET_EXTENDED_ERROR = 0x00004000,
			ISC_RET_STREAM = 0x00008000,
			ISC_RET_INTEGRITY = 0x00010000,
			ISC_RET_IDENTIFY = 0x00020000,
			ISC_RET_NULL_SESSION = 0x00040000,

			ASC_REQ_DELEGATE = 0x00000001,
			ASC_REQ_MUTUAL_AUTH = 0x00000002,
			ASC_REQ_REPLAY_DETECT = 0x00000004,
			ASC_REQ_SEQUENCE_DETECT = 0x00000008,
			ASC_REQ_CONFIDENTIALITY = 0x00000010,
			ASC_REQ_USE_SESSION_KEY = 0x00000020,
			ASC_REQ_ALLOCATE_MEMORY = 0x00000100,
			ASC_REQ_USE_DCE_STYLE = 0x00000200,
			ASC_REQ_DATAGRAM = 0x00000400,
			ASC_REQ_CONNECTION = 0x00000800,
			ASC_REQ_CALL_LEVEL = 0x00001000,
			ASC_REQ_EXTENDED_ERROR = 0x00008000,
			ASC_REQ_STREAM = 0x00010000,
			ASC_REQ_INTEGRITY = 0x00020000,
			ASC_REQ_LICENSING = 0x00040000,
			ASC_REQ_IDENTIFY = 0x00080000,
			ASC_REQ_ALLOW_NULL_SESSION = 0x00100000,

			ASC_RET_DELEGATE = 0x00000001,
			ASC_RET_MUTUAL_AUTH = 0x00000002,
			ASC_RET_REPLAY_DETECT = 0x00000004,
			ASC_RET_SEQUENCE_DETECT = 0x00000008,
			ASC_RET_CONFIDENTIALITY = 0x00000010,
			ASC_RET_USE_SESSION_KEY = 0x00000020,
			ASC_RET_ALLOCATED_MEMORY = 0x00000100,
			ASC_RET_USED_DCE_STYLE = 0x00000200,
			ASC_RET_DATAGRAM = 0x00000400,
			ASC_RET_CONNECTION = 0x00000800,
			ASC_RET_CALL_LEVEL = 0x00002000,
			ASC_RET_THIRD_LEG_FAILED = 0x00004000,
			ASC_RET_EXTENDED_ERROR = 0x00008000,
			ASC_RET_STREAM = 0x00010000,
			ASC_RET_INTEGRITY = 0x00020000,
			ASC_RET_LICENSING = 0x00040000,
			ASC_RET_IDENTIFY = 0x00080000,
			ASC_RET_NULL_SESSION = 0x00100000
		}

		internal enum SecErr : uint { // Security error constants.
			/// <summary>
			/// Bit 31 marks failure: SEC_E_ codes have it set, while SEC_OK and the SEC_I_ codes do
			/// not. Pairs such as SEC_E_CONTEXT_EXPIRED 0x80090317 and SEC_I_CONTEXT_EXPIRED
			/// 0x00090317 differ only in that bit.
			/// </summary>
			SEC_OK = 0x00000000,

			// Errors
			SEC_E_INSUFFICIENT_MEMORY = 0x80090300,
			SEC_E_INVALID_HANDLE = 0x80090301,
			SEC_E_UNSUPPORTED_FUNCTION = 0x80090302,
			SEC_E_TARGET_UNKNOWN = 0x80090303,
			SEC_E_INTERNAL_ERROR = 0x80090304,
			SEC_E_SECPKG_NOT_FOUND = 0x80090305,
			SEC_E_NOT_OWNER = 0x80090306,
			SEC_E_CANNOT_INSTALL = 0x80090307,
			SEC_E_INVALID_TOKEN = 0x80090308,
			SEC_E_CANNOT_PACK = 0x80090309,
			SEC_E_QOP_NOT_SUPPORTED = 0x8009030A,
			SEC_E_NO_IMPERSONATION = 0x8009030B,
			SEC_E_LOGON_DENIED = 0x8009030C,
			SEC_E_UNKNOWN_CREDENTIALS = 0x8009030D,
			SEC_E_NO_CREDENTIALS = 0x8009030E,
			SEC_E_MESSAGE_ALTERED = 0x8009030F,
			SEC_E_OUT_OF_SEQUENCE = 0x80090310,
			SEC_E_NO_AUTHENTICATING_AUTHORITY = 0x80090311,
			
			// Warnings
			SEC_I_CONTINUE_NEEDED = 0x00090312,
			SEC_I_COMPLETE_NEEDED = 0x00090313,
			SEC_I_COMPLETE_AND_CONTINUE = 0x00090314,
			SEC_I_LOCAL_LOGON = 0x00090315,

			// Errors
			SEC_E_BAD_PKGID = 0x80090316,
			SEC_E_CONTEXT_EXPIRED = 0x80090317,
			
			// Warnings
			SEC_I_CONTEXT_EXPIRED = 0x00090317,

			// Errors
			SEC_E_INCOMPLETE_MESSAGE = 0x80090318,
			SEC_E_INCOMPLETE_CREDENTIALS = 0x80090320,
			
			// Warnings
			SEC_I_INCOMPLETE_CREDENTIALS = 0x00090320,

			// Errors
			SEC_E_BUFFER_TOO_SMALL = 0x80090321,
			
			// Warnings
			SEC_I_RENEGOTIATE = 0x00090321,

			// Errors
			SEC_E_WRONG_PRINCIPAL = 0x80090322,
			
			// Warnings
			SEC_I_NO_LSA_CONTEXT = 0x00090323,
			
			// Errors
			SEC_E_TIME_SKEW = 0x80090324,
			SEC_E_UNTRUSTED_ROOT = 0x80090325,
			SEC_E_ILLEGAL_MESSAGE = 0x80090326,
			SEC_E_CERT_UNKNOWN = 0x80090327,
			SEC_E_CERT_EXPIRED = 0x80090328,
			SEC_E_ENCRYPT_FAILURE = 0x80090329,
			SEC_E_DECRYPT_FAILURE = 0x80090330,
			SEC_E_ALGORITHM_MISMATCH = 0x80090331,
			SEC_E_SECURITY_QOS_FAILED = 0x80090332,
			SEC_E_UNFINISHED_CONTEXT_DELETED = 0x80090333,
			SEC_E_NO_TGT_REPLY = 0x80090334,
			SEC_E_NO_IP_ADDRESSES = 0x80090335,
			SEC_E_WRONG_CREDENTIAL_HANDLE = 0x80090336,
			SEC_E_CRYPTO_SYSTEM_INVALID = 0x80090337,
			SEC_E_MAX_REFERRALS_EXCEEDED = 0x80090338,
			SEC_E_MUST_BE_KDC = 0x80090339,
			SEC_E_STRONG_CRYPTO_NOT_SUPPORTED = 0x8009033A,
			SEC_E_TOO_MANY_PRINCIPALS = 0x8009033B,
			SEC_E_NO_PA_DATA = 0x8009033C,
			SEC_E_PKINIT_NAME_MISMATCH = 0x8009033D,
			SEC_E_SMARTCARD_LOGON_REQUIRED = 0x8009033E,
			SEC_E_SHUTDOWN_IN_PROGRESS = 0x8009033F,
			SEC_E_KDC_INVALID_REQUEST = 0x80090340,
			SEC_E_KDC_UNABLE_TO_REFER = 0x80090341,
			SEC_E_KDC_UNKNOWN_ETYPE = 0x80090342,
			SEC_E_UNSUPPORTED_PREAUTH = 0x80090343,
			SEC_E_DELEGATION_REQUIRED = 0x80090345,
			SEC_E_BAD_BINDINGS = 0x80090346,
			SEC_E_MULTIPLE_ACCOUNTS = 0x80090347,
			SEC_E_NO_KERB_KEY = 0x80090348,
			SEC_E_CERT_WRONG_USAGE = 0x80090349,
			SEC_E_DOWNGRADE_DETECTED = 0x80090350,
			SEC_E_SMARTCARD_CERT_REVOKED = 0x80090351,
			SEC_E_ISSUING_CA_UNTRUSTED = 0x80090352,
			SEC_E_REVOCATION_OFFLINE_C = 0x80090353,
			SEC_E_PKINIT_CLIENT_FAILURE = 0x80090354,
			SEC_E_SMARTCARD_CERT_EXPIRED = 0x80090355,
			SEC_E_NO_S4U_PROT_SUPPORT = 0x80090356,
			SEC_E_CROSSREALM_DELEGATION_FAILURE = 0x80090357      
		}

        /// <summary>
        /// Credential-use value passed to AcquireCredentialsHandle, asking for credentials usable
        /// by the client side of a context.
        /// </summary>
        private const int SecpkgCredOutbound = 2;

        /// <summary>
        /// The first two match SSPI package names that can be passed as the package argument of
        /// CreateClientToken.
        /// </summary>
        internal const string NegotiateMechanism = "Negotiate";
        internal const string NtlmMechanism = "NTLM";
        internal const string GssapiMechanism = "GSSAPI";

        /// <summary>
        /// Returns base64 of authzid, NUL, username, NUL, password, all in UTF-8. A null or empty
        /// authorizationId writes nothing before the first NUL. Example: no authzid, user "a" and
        /// password "b" give bytes 00 61 00 62, returned as "AGEAYg==". A null username or password
        /// makes GetBytes throw ArgumentNullException.
        /// </summary>
        protected static string BuildPlainCredentials(string authorizationId, string username, string password)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                byte[] data = System.Text.Encoding.UTF8.GetBytes(username);
                byte[] data2 = System.Text.Encoding.UTF8.GetBytes(password);

                if (authorizationId != null && authorizationId.Length > 0)
                {
                    byte[] data3 = System.Text.Encoding.UTF8.GetBytes(authorizationId);
                    buffer.Write(data3, 0, data3.Length);
                }
            
                buffer.WriteByte(0x00);
            
                buffer.Write(data, 0, data.Length);
                buffer.WriteByte(0x00);
            
                buffer.Write(data2, 0, data2.Length);
                return Convert.ToBase64String(buffer.ToArray());
            }
        }

        /// <summary>
        /// Decodes the base64 challenge, keys HMAC-MD5 with the password's ASCII bytes, and returns
        /// base64 of "username hexdigest". Password characters outside ASCII become '?' in the key,
        /// and a malformed challenge throws FormatException.
        /// </summary>
        protected static string ComputeHmacMd5Response(string challenge, string username, string password)
        {
            byte[] data = Convert.FromBase64String(challenge);

            using (HMACMD5 hmacmd5 = new HMACMD5(Encoding.ASCII.GetBytes(password)))
            {
                byte[] hash = hmacmd5.ComputeHash(data);
                string str = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", username, ToHex(hash));
                string pattern = Convert.ToBase64String(Encoding.ASCII.GetBytes(str));
                return pattern;
            }
        }

        /// <summary>
        /// BitConverter gives "0A-FF" for {0x0A, 0xFF}. Removing the dashes and lowercasing yields
        /// "0aff", two characters per byte.
        /// </summary>
        private static string ToHex(byte[] data)
        {
            string text = BitConverter.ToString(data);
            text = text.Replace("-", "");
            return text.ToLowerInvariant();
        }

		/// <summary>
		/// Throws when the status has the error bit set; informational codes pass.
		/// </summary>
		private static void CheckStatus(SecErr status)
		{
			// The unchecked cast keeps the bit pattern, so SEC_E_LOGON_DENIED 0x8009030C becomes
			// error code -2146893044, while SEC_I_CONTINUE_NEEDED 0x00090312 returns normally.
			if (((uint)status & 0x80000000u) != 0)
				throw new System.ComponentModel.Win32Exception(unchecked((int)status));
		}

		[SecuritySafeCritical]
		private static SecErr AcquireCreds(string pkg, ref SEC_WINNT_AUTH_IDENTITY creds, out SECURITY_HANDLE result) // credentials
        {
			// Passes the identity structure as auth data, so the package uses the supplied user,
			// domain and password instead of the current logon.
			return SspiHandles.AcquireCredentialsHandle(null, pkg, SecpkgCredOutbound, IntPtr.Zero, ref creds, IntPtr.Zero, IntPtr.Zero, out result, IntPtr.Zero);
        }

		[SecuritySafeCritical]
		private static SecErr AcquireCreds(string pkg, out SECURITY_HANDLE result) // using application credentials
		{
			// Null auth data makes SSPI use the credentials of the current logon session.
			return SspiHandles.AcquireCredentialsHandle(null, pkg, SecpkgCredOutbound, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, out result, IntPtr.Zero);
		}

		[SecuritySafeCritical]
		private static SecErr Initialize(ref SECURITY_HANDLE cred, string target, out SECURITY_HANDLE result, out SecBufferDesc negotiateBuffer)
		{
			uint fContextAttr;
			// With no existing context and no input buffers, this starts a new context for target
			// and returns the first output token.
			ContextFlags flags = ContextFlags.ISC_REQ_ALLOCATE_MEMORY | ContextFlags.ISC_REQ_EXTENDED_ERROR | ContextFlags.ISC_REQ_INTEGRITY;
			return SspiHandles.InitializeSecurityContext(ref cred, IntPtr.Zero, target, flags, 0, 0, IntPtr.Zero, 0, out result, out negotiateBuffer, out fContextAttr, IntPtr.Zero);
		}

		[SecuritySafeCritical]
		private static SecErr Challenge(ref SECURITY_HANDLE cred, ref SECURITY_HANDLE inputContext, ref SecBufferDesc inputDesc, out SecBufferDesc outputDesc)
		{
            uint fContextAttr;
			ContextFlags flags = ContextFlags.ISC_REQ_ALLOCATE_MEMORY | ContextFlags.ISC_REQ_EXTENDED_ERROR | ContextFlags.ISC_REQ_INTEGRITY;
			// The same inputContext is passed as both the existing context and the new one, so the
			// handle is updated in place.
			return SspiHandles.InitializeSecurityContext(ref cred, ref inputContext, null, flags, 0, 0, ref inputDesc, 0, ref inputContext, out outputDesc, out fContextAttr, IntPtr.Zero);
		}

		protected static string CreateClientToken(string package, string domain, string username, string password, string target, out SECURITY_HANDLE cred, out SECURITY_HANDLE ctx)
		{
			// Starts zeroed; AcquireCreds then overwrites it through its out parameter.
			cred.HighPart = cred.LowPart = IntPtr.Zero;

			// A non-empty username selects explicit credentials; otherwise the current logon is
			// used. Lengths are character counts, and a null domain or password gives length 0.
			if (!string.IsNullOrEmpty(username))
			{
				// Using username + password, domain
				SEC_WINNT_AUTH_IDENTITY identity;
				identity.Domain = domain;
				identity.DomainLength = domain == null ? 0 : domain.Length;
				identity.User = username;
				identity.UserLength = username == null ? 0 : username.Length;
				identity.Password = password;
				identity.PasswordLength = password == null ? 0 : password.Length;
				identity.Flags = 2;

				AcquireCreds(package, ref identity, out cred);
			}
			else
			{
				// Using supplied application credentials
				AcquireCreds(package, out cred);
			}

			SecBufferList packages = new SecBufferList();
            string result;
			try
			{
                // One empty token buffer is added. With ISC_REQ_ALLOCATE_MEMORY the package
                // allocates the output token itself.
                packages.Add(new SecBuffer(SecBufferType.Token, null));

				SecBufferDesc fromClient = packages.Encode();
				// fromClient is an out argument, so Decode on the next line reads the descriptor
				// returned by the call, and packages[0] then holds the first token.
				CheckStatus(Initialize(ref cred, target, out ctx, out fromClient));

				packages.Decode(ref fromClient);

				result = Convert.ToBase64String(packages[0].Buffer);
			}
			finally
			{
				// Dispose runs even when CheckStatus throws. cred and ctx stay with the caller,
				// who must pass them to ContinueClientToken.
				if (packages != null)
					((IDisposable)packages).Dispose();
			}

			return result;
		}

		/// <summary>
		/// Decodes the server's base64 challenge into an input token, runs the next step on the
		/// existing context, and returns the next client token as base64. CheckStatus lets SEC_I_
		/// results pass, so a reply is returned whether or not more rounds follow.
		/// </summary>
		internal static string ContinueClientToken(string input, ref SECURITY_HANDLE cred, ref SECURITY_HANDLE ctx)
		{
			using (SecBufferList packages = new SecBufferList())
			using (SecBufferList packages2 = new SecBufferList())
			{
                packages.Add(new SecBuffer(SecBufferType.Token, Convert.FromBase64String(input)));
                packages2.Add(new SecBuffer(SecBufferType.Token, null));

				SecBufferDesc secBufferDesc = packages.Encode();
				SecBufferDesc secBufferDesc2 = packages2.Encode();

				CheckStatus(Challenge(ref cred, ref ctx, ref secBufferDesc, out secBufferDesc2));
				packages2.Decode(ref secBufferDesc2);

				return Convert.ToBase64String(packages2[0].Buffer);
			}
		}

		[SecuritySafeCritical]
		internal static string NegotiateSecurityLayer(string input, ref SECURITY_HANDLE ctx)
		{
			using (SecBufferList packages = new SecBufferList())
			{
                // Stream and Data buffers let DecryptMessage read the whole wrapped message and
                // place the unwrapped payload in the Data buffer, which packages[1] holds after
                // Decode.
                packages.Add(new SecBuffer(SecBufferType.Stream, Convert.FromBase64String(input)));
                packages.Add(new SecBuffer(SecBufferType.Data, null));

				SecBufferDesc secBufferDesc = packages.Encode();
				CheckStatus((SecErr)SspiHandles.DecryptMessage(ref ctx, ref secBufferDesc, 0, IntPtr.Zero));
				packages.Decode(ref secBufferDesc);
				using (SecBufferList packages2 = new SecBufferList())
				{
					// Token and padding get fixed 100-byte buffers. The decrypted payload sits
					// between them and is the part that gets wrapped.
					packages2.Add(new SecBuffer(SecBufferType.Token, new byte[100]));
					packages2.Add(new SecBuffer(SecBufferType.Data, packages[1].Buffer));
					packages2.Add(new SecBuffer(SecBufferType.Padding, new byte[100]));
					SecBufferDesc secBufferDesc2 = packages2.Encode();

					CheckStatus((SecErr)SspiHandles.EncryptMessage(ref ctx, 0x80000001u, ref secBufferDesc2, 0));
					packages2.Decode(ref secBufferDesc2);

					// Only the token and data buffers form the reply; padding is left out. For
					// example, a 60-byte token and 4-byte data give 64 bytes, with the data
					// starting at index 60.
					byte[] response = new byte[packages2[0].Buffer.Length + packages2[1].Buffer.Length];
					Array.Copy(packages2[0].Buffer, 0, response, 0, packages2[0].Buffer.Length);
					Array.Copy(packages2[1].Buffer, 0, response, packages2[0].Buffer.Length, packages2[1].Buffer.Length);

					string result = Convert.ToBase64String(response);
					return result;
				}
			}
		}
		#endregion
	}
}
