/*
 * Runs the POP3 login once the greeting has been read. StartLogonProcess pulls the APOP timestamp
 * out of the greeting and turns Auto into a concrete mechanism from the server's SASL
 * capabilities. It then sends that mechanism's command sequence through Pop.SendCommand. The SASL
 * building blocks come from AuthHelper, and the ranking is shared with
 * SmtpAuthenticator.Strongest, so POP3 and SMTP prefer mechanisms in the same order. The GSSAPI
 * and NTLM paths hold an SSPI credential and context handle across the exchange.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Briderix.Mail;

namespace ImapCommands
{
	/// <summary>
	/// POP3 login for Pop.Authenticate, with the mechanism of Session.Authentication: USER/PASS,
	/// APOP (RFC 1939) or AUTH (RFC 5034). Auto takes the best SASL mechanism the server lists in
	/// its CAPA reply, else APOP when the greeting carries a timestamp, else USER/PASS.
	/// </summary>
	internal class Authenticator : AuthHelper
	{
		private Authenticator()
		{
		}

		internal static void StartLogonProcess(Pop pop, string greeting)
		{
			MailSession session = pop.Session;
			// The timestamp is the text from the first '<' to the next '>', brackets included: the
			// greeting "+OK ready <12.34@host>" gives "<12.34@host>". If either bracket is missing
			// it stays null, which makes APOP fail and keeps Auto from choosing it.
			int start = greeting.IndexOf('<');
			int end = start == -1 ? -1 : greeting.IndexOf('>', start);
			string timestamp = end == -1 ? null : greeting.Substring(start, end - start + 1);

			Authentication authentication = session.Authentication;
			if (authentication == Authentication.Auto)
				authentication = ChooseMechanism(pop, timestamp != null);

			string reply;
			switch (authentication)
			{
				case Authentication.ClearText:
					pop.SendCommand("USER " + session.Username);
					pop.SendCommand("PASS " + session.Password);
					break;

				case Authentication.Apop:
					if (timestamp == null)
						throw new InvalidOperationException(string.Format(strings.MailInvalidAuthentication, authentication.ToString(), "POP3"));
					using (MD5 md5 = MD5.Create())
					{
						// The digest is MD5 over the timestamp followed by the password, in the
						// connection's encoding. It is sent as lowercase hex: BitConverter gives
						// "0A-1B-…", and removing the dashes and lowering the case gives "0a1b…".
						byte[] digest = md5.ComputeHash(pop.Connection.Encoding.GetBytes(timestamp + session.Password));
						pop.SendCommand("APOP " + session.Username + " " + BitConverter.ToString(digest).Replace("-", "").ToLowerInvariant());
					}
					break;

				case Authentication.Plain:
					// Every step but the last passes false to SendCommand; the final step of each
					// mechanism uses the one-argument form.
					pop.SendCommand("AUTH PLAIN", false);
					pop.SendCommand(BuildPlainCredentials(session.AuthorizationIdentity, session.Username, session.Password));
					break;

				case Authentication.Login:
					pop.SendCommand("AUTH LOGIN", false);
					pop.SendCommand(Convert.ToBase64String(Part.EncodingMap["default"].GetBytes(session.Username)), false);
					pop.SendCommand(Convert.ToBase64String(Part.EncodingMap["default"].GetBytes(session.Password)));
					break;

				case Authentication.CramMD5:
					reply = pop.SendCommand("AUTH CRAM-MD5", false);
					pop.SendCommand(ComputeHmacMd5Response(Challenge(reply), session.Username, session.Password));
					break;

				case Authentication.OAuth2:
					// The password field carries the bearer token. The string is "user=", the
					// name, a 0x01 byte, "auth=Bearer ", the token and two 0x01 bytes, all
					// base64-encoded on the AUTH line.
					string token = string.Format(CultureInfo.InvariantCulture, "user={0}{1}auth=Bearer {2}{1}{1}", session.Username, "\u0001", session.Password);
					reply = pop.SendCommand("AUTH XOAUTH2 " + Convert.ToBase64String(Encoding.UTF8.GetBytes(token)), false);
					// The error comes as a challenge; an empty line asks for the final reply.
					if (!reply.StartsWith("+OK", StringComparison.Ordinal))
						pop.SendCommand(string.Empty);
					break;

				case Authentication.GssApi:
					GssApi(pop, NegotiateMechanism, GssapiMechanism);
					break;

				case Authentication.Ntlm:
					// NTLM uses the same name for the SSPI package and the AUTH command, whereas
					// GSSAPI pairs the Negotiate package with the GSSAPI command.
					GssApi(pop, NtlmMechanism, NtlmMechanism);
					break;

				default:
					throw new InvalidOperationException(string.Format(strings.MailInvalidAuthentication, authentication.ToString(), "POP3"));
			}
		}

		private static Authentication ChooseMechanism(Pop pop, bool hasTimestamp)
		{
			// Mechanisms from every "SASL " capability line are joined into one space-padded
			// string. For example, "SASL PLAIN CRAM-MD5" gives " PLAIN CRAM-MD5 ", and Strongest
			// picks CramMD5. When no known mechanism is listed, APOP is chosen only if the
			// greeting had a timestamp.
			string mechanisms = " ";
			foreach (string capability in pop.Capabilities)
			{
				if (capability.StartsWith("SASL ", StringComparison.Ordinal))
					mechanisms += capability.Substring(5) + " ";
			}
			Authentication strongest = SmtpAuthenticator.Strongest(mechanisms);
			if (strongest != Authentication.None) return strongest;
			if (hasTimestamp) return Authentication.Apop;
			return Authentication.ClearText;
		}

		/// <summary>
		/// The base64 text of a "+ challenge" continuation line.
		/// </summary>
		private static string Challenge(string reply)
		{
			// Drops the leading '+' and the spaces around the base64 text, so "+ PDE4OT4=" becomes
			// "PDE4OT4=".
			return reply.Substring(1).Trim();
		}

		private static void GssApi(Pop pop, string package, string mechanism)
		{
			MailSession session = pop.Session;
			string spn = session.ServicePrincipleName;
			// A principal name that is empty or has no '/' is replaced by "POP/" plus the server's
			// host name or address.
			if (string.IsNullOrEmpty(spn) || spn.IndexOf('/') == -1)
				spn = "POP/" + session.RemoteEndPoint.HostNameOrAddress;

			SECURITY_HANDLE credentials, context;
			pop.SendCommand("AUTH " + mechanism, false);
			string reply = pop.SendCommand(CreateClientToken(package, session.Domain, session.Username, session.Password, spn, out credentials, out context), false);
			// Each reply other than +OK is a challenge fed into the SSPI context. When the context
			// answers with an empty token and the server still challenges, that challenge is the
			// security-layer offer, and NegotiateSecurityLayer answers it.
			while (!reply.StartsWith("+OK", StringComparison.Ordinal))
			{
				string token = ContinueClientToken(Challenge(reply), ref credentials, ref context);
				reply = pop.SendCommand(token, false);
				if (token.Length == 0 && !reply.StartsWith("+OK", StringComparison.Ordinal))
					reply = pop.SendCommand(NegotiateSecurityLayer(Challenge(reply), ref context), false);
			}

			// The handles are released after the loop ends with +OK; the context is deleted before
			// the credentials it was built from.
			SspiHandles.CtxtDeleteSecurityContext(ref context);
			SspiHandles.FreeCredentialsHandle(ref credentials);
		}
	}
}
