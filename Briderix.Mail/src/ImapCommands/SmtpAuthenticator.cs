/*
 * Runs the SMTP AUTH exchange after EHLO. SetAuthentication resolves Auto from the AUTH capability
 * lines and sends the chosen mechanism's commands, moving to the next step only while the server
 * answers 334. The response that ends the exchange is checked once at the end, where anything but
 * 235 raises a ProtocolException carrying it. Strongest holds the ranking shared with the POP3
 * login. GSSAPI and NTLM go through an SSPI loop that holds a credential and context handle until
 * the server stops challenging.
 */
using System;
using System.Globalization;
using System.Text;
using Briderix.Mail;

namespace ImapCommands
{
	/// <summary>
	/// SMTP AUTH (RFC 4954) for Smtp.Authenticate, with the mechanism of Session.Authentication.
	/// Auto takes the best one the server lists in its EHLO reply and skips the login when it
	/// lists none.
	/// </summary>
	internal class SmtpAuthenticator : AuthHelper
	{
		private SmtpAuthenticator()
		{
		}

		internal static void SetAuthentication(Smtp smtp)
		{
			Authentication authentication = smtp.Session.Authentication;
			if (authentication == Authentication.Auto)
			{
				authentication = ChooseMechanism(smtp);
				// With Auto and no known mechanism in the EHLO reply, no AUTH command is sent and
				// no error is raised.
				if (authentication == Authentication.None) return;
			}

			MailSession session = smtp.Session;
			Exchange response;
			switch (authentication)
			{
				case Authentication.Plain:
					response = smtp.SendCommand("AUTH PLAIN");
					// 334 is the continuation reply. If the server answers AUTH PLAIN with
					// anything else, that response goes straight to the 235 check below.
					if (response.Response.Code == 334)
						response = smtp.SendCommand(BuildPlainCredentials(session.AuthorizationIdentity, session.Username, session.Password));
					break;

				case Authentication.Login:
					response = smtp.SendCommand("AUTH LOGIN");
					if (response.Response.Code == 334)
						response = smtp.SendCommand(Convert.ToBase64String(Part.EncodingMap["default"].GetBytes(session.Username)));
					if (response.Response.Code == 334)
						response = smtp.SendCommand(Convert.ToBase64String(Part.EncodingMap["default"].GetBytes(session.Password)));
					break;

				case Authentication.CramMD5:
					response = smtp.SendCommand("AUTH CRAM-MD5");
					if (response.Response.Code == 334)
						response = smtp.SendCommand(ComputeHmacMd5Response(Challenge(response), session.Username, session.Password));
					break;

				case Authentication.OAuth2:
					string token = string.Format(CultureInfo.InvariantCulture, "user={0}{1}auth=Bearer {2}{1}{1}", session.Username, "\u0001", session.Password);
					response = smtp.SendCommand("AUTH XOAUTH2 " + Convert.ToBase64String(Encoding.UTF8.GetBytes(token)));
					// The error comes as a challenge; an empty line asks for the final reply.
					if (response.Response.Code == 334)
						response = smtp.SendCommand(string.Empty);
					break;

				case Authentication.GssApi:
					response = GssApi(smtp, NegotiateMechanism, GssapiMechanism);
					break;

				case Authentication.Ntlm:
					response = GssApi(smtp, NtlmMechanism, NtlmMechanism);
					break;

				default:
					throw new InvalidOperationException(string.Format(strings.MailInvalidAuthentication, authentication.ToString(), "SMTP"));
			}

			// 235 means the login succeeded; every mechanism's path ends here with its last
			// response.
			if (response.Response.Code != 235)
				throw new ProtocolException(string.Format(strings.AuthenticationFailed, response.Response));
		}

		private static Authentication ChooseMechanism(Smtp smtp)
		{
			string mechanisms = " ";
			foreach (string capability in smtp.Capabilities)
			{
				// Both the "AUTH " and "AUTH=" forms have a five-character prefix, so Substring(5)
				// leaves only the list: "AUTH=LOGIN PLAIN" adds " LOGIN PLAIN ".
				if (capability.StartsWith("AUTH ", StringComparison.Ordinal) || capability.StartsWith("AUTH=", StringComparison.Ordinal))
					mechanisms += capability.Substring(5) + " ";
			}
			return Strongest(mechanisms);
		}

		/// <summary>
		/// The strongest known SASL mechanism in a space-separated list (with a space at each
		/// end), in the order IMAP's Auto login uses; None when the list names none of them.
		/// </summary>
		internal static Authentication Strongest(string mechanisms)
		{
			// The padding makes a name match only as a whole word, so " X-PLAIN " does not contain
			// " PLAIN ". The checks run in rank order, so a server listing PLAIN and CRAM-MD5 gets
			// CramMD5.
			if (mechanisms.Contains(" CRAM-MD5 ")) return Authentication.CramMD5;
			if (mechanisms.Contains(" LOGIN ")) return Authentication.Login;
			if (mechanisms.Contains(" PLAIN ")) return Authentication.Plain;
			if (mechanisms.Contains(" GSSAPI ")) return Authentication.GssApi;
			if (mechanisms.Contains(" NTLM ")) return Authentication.Ntlm;
			return Authentication.None;
		}

		private static string Challenge(Exchange response)
		{
			// The challenge is the base64 text of the 334 reply, without surrounding spaces.
			return response.Response.Text.Trim();
		}

		private static Exchange GssApi(Smtp smtp, string package, string mechanism)
		{
			Exchange response = smtp.SendCommand("AUTH " + mechanism);
			// When AUTH itself is refused, no SSPI handles are created and the refusal is returned
			// for the 235 check.
			if (response.Response.Code == 334)
			{
				SECURITY_HANDLE credentials, context;
				MailSession session = smtp.Session;
				string spn = session.ServicePrincipleName;
				// The default principal is "SMTP/" plus the host name or address, used when no
				// name containing a '/' is set.
				if (string.IsNullOrEmpty(spn) || spn.IndexOf('/') == -1)
					spn = "SMTP/" + session.RemoteEndPoint.HostNameOrAddress;

				response = smtp.SendCommand(CreateClientToken(package, session.Domain, session.Username, session.Password, spn, out credentials, out context));
				while (response.Response.Code == 334)
				{
					string reply = ContinueClientToken(Challenge(response), ref credentials, ref context);
					response = smtp.SendCommand(reply);
					// An empty token followed by another 334 means the server sent its
					// security-layer offer, which NegotiateSecurityLayer answers.
					if (reply.Length == 0 && response.Response.Code == 334)
						response = smtp.SendCommand(NegotiateSecurityLayer(Challenge(response), ref context));
				}

				// The handles are released once the server stops answering 334, whether it then
				// accepted or refused.
				SspiHandles.CtxtDeleteSecurityContext(ref context);
				SspiHandles.FreeCredentialsHandle(ref credentials);
			}
			return response;
		}
	}
}
