/*
 * Logs an IMAP session in using the mechanism chosen in the session settings, and returns the
 * server's final tagged reply. Authenticate picks a private helper for that mechanism. Each helper
 * writes the command and any challenge answers to the connection, and leaves the last line it read
 * in command.Response. Authenticate then reads the tagged completion if a helper has not already
 * done so, and throws ProtocolException on BAD or NO. Auto mode picks a mechanism from the
 * server's advertised capabilities.
 */
using System;
using System.Globalization;
using System.Text;
using System.Security;
using System.Security.Permissions;
using Briderix.Mail;

namespace ImapCommands {
    internal class ImapAuthenticator : AuthHelper {

        /// <summary>
        /// Private so the class is used only through its static members.
        /// </summary>
        private ImapAuthenticator() {
        }

        /// <summary>
        /// Each helper stores the latest server line in command.Response, which makes that field
        /// the hand-off between the helper and the tag check below. A DataException raised anywhere
        /// in the exchange is rethrown as its inner exception when it has one.
        /// </summary>
        internal static ImapResponse Authenticate( LoginCommand command ) {
            try {
                switch( command.Client.Session.Authentication ) {
                    case Authentication.Auto:
                        AutoAuthentication( command );

                        break;

                    case Authentication.ClearText:
                        ClearTextAuthentication( command );

                        break;

                    case Authentication.CramMD5:
                        CramMD5Authentication( command );

                        break;

                    case Authentication.GssApi:
                        GssApiAuthentication( command );

                        break;

                    case Authentication.Login:
                        LoginAuthentication( command );

                        break;

                    case Authentication.Ntlm:
                        NtlmAuthentication( command );

                        break;

                    case Authentication.Plain:
                        PlainAuthentication( command );

                        break;

                    case Authentication.OAuth2:
                        OAuth2Authentication( command );

                        break;

                    default:
                        // Covers any enum value that has no case above, so the message names the
                        // value and the protocol.
                        throw new InvalidOperationException( string.Format( strings.MailInvalidAuthentication, command.Client.Session.Authentication.ToString(), "IMAP" ) );
                }

                // Only read the tagged response if it hasn't already been read

                if( command.Response.Tag != command.Tag ) {
                    // The last line read is not this command's tagged reply: either the helper
                    // read nothing or it ended on a continuation. That line is processed first,
                    // then exactly one more line is read as the result.
                    command.Client.ProcessResponse( command.Response, false );
                    command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );
                }

                // A BAD response lets you know that the whole command failed.

                if( command.Response.Status == ImapStatus.Bad || command.Response.Status == ImapStatus.No )
                    throw new ProtocolException( string.Format( strings.AuthenticationFailed, command.Response ) );

                // Only a reply that is neither BAD nor NO reaches this point.
                command.Client.ProcessResponse( command.Response, false );

                return command.Response;
            } catch( DataException e ) {
                throw e.InnerException != null ? e.InnerException : e;
            }
        }

        /// <summary>
        /// Tries mechanisms in a fixed order of preference: CRAM-MD5, LOGIN, PLAIN, GSSAPI, NTLM.
        /// When none is advertised, it falls back to the plain LOGIN command. OAuth2 is never
        /// chosen here.
        /// </summary>
        private static void AutoAuthentication( LoginCommand command ) {
            if( command.Client.Capabilities.Contains( "AUTH=CRAM-MD5" ) ) {
                CramMD5Authentication( command );
            } else if( command.Client.Capabilities.Contains( "AUTH=LOGIN" ) ) {
                LoginAuthentication( command );
            } else if( command.Client.Capabilities.Contains( "AUTH=PLAIN" ) ) {
                PlainAuthentication( command );
            } else if( command.Client.Capabilities.Contains( "AUTH=GSSAPI" ) ) {
                GssApiAuthentication( command );
            } else if( command.Client.Capabilities.Contains( "AUTH=NTLM" ) ) {
                NtlmAuthentication( command );
            } else {
                ClearTextAuthentication( command );
            }
        }

        /// <summary>
        /// Sends the LOGIN command. Username and password each go as a quoted string when possible,
        /// or otherwise as a literal. sent counts how many characters of the full command line have
        /// already been written by WriteToLiteral.
        /// </summary>
        private static void ClearTextAuthentication( LoginCommand command ) {
            string arguments = null;
            int sent = 0;

            /* Detect whether username is unicode
             */
            int pos = 0;

            // Stops at the first character above 127 or at CR or LF, since none of these may
            // appear in a quoted string. An empty username ends the loop at once with pos equal to
            // 0, so it is sent as "".
            for( ; pos < command.Client.Session.Username.Length; pos++ ) {
                if( command.Client.Session.Username[pos] > 127 || command.Client.Session.Username[pos] == '\r' || command.Client.Session.Username[pos] == '\n' ) {
                    break;
                }
            }

            if( pos == command.Client.Session.Username.Length ) {
                // Quoted form, for example the name a"b becomes LOGIN "a\"b" followed by a space.
                arguments = "LOGIN \"" + QuoteString( command.Client.Session.Username ) + "\" ";
            } else {
                // The literal counts bytes in the connection's encoding, not characters. For
                // example, if that encoding is UTF-8, José gives {5}.
                arguments = "LOGIN {" + command.Client.Connection.Encoding.GetByteCount( command.Client.Session.Username ).ToString( CultureInfo.InvariantCulture ) + "}\r\n";

                // When the server does not answer with a continuation, nothing more is sent.
                // command.Response then holds the server's reply for Authenticate to check.
                if( !WriteToLiteral( command, arguments, ref sent ) )
                    return;

                // The space after the literal data separates it from the password argument that
                // follows.
                arguments += command.Client.Session.Username + " "; // Sent as a Literal -- space at the end is intentional!!
            }

            /* Detect whether password is unicode
             */
            pos = 0;

            // Same scan as for the username, now applied to the password.
            for( ; pos < command.Client.Session.Password.Length; pos++ ) {
                if( command.Client.Session.Password[pos] > 127 || command.Client.Session.Password[pos] == '\r' || command.Client.Session.Password[pos] == '\n' ) {
                    break;
                }
            }

            if( pos == command.Client.Session.Password.Length ) {
                arguments += "\"" + QuoteString( command.Client.Session.Password ) + "\"";
            } else {
                arguments += "{" + command.Client.Connection.Encoding.GetByteCount( command.Client.Session.Password ).ToString( CultureInfo.InvariantCulture ) + "}\r\n";

                if( !WriteToLiteral( command, arguments, ref sent ) )
                    return;

                // No CRLF is added here; the final write appends it.
                arguments += command.Client.Session.Password; // Sent as a Literal
            }

            command.Arguments = arguments;

            // Skips the characters already written. For example, with tag A1 and a username
            // literal, A1 LOGIN {5} plus CRLF is 14 characters, so the write sends the text from
            // offset 14 on.
            command.Client.Connection.Write( string.Format( CultureInfo.InvariantCulture, "{0} {1}\r\n", command.Tag, arguments ).Substring( sent ) );
        }

        /// Send the command up to a literal's byte count and wait for the server's go-ahead to send the literal

        private static bool WriteToLiteral( LoginCommand command, string arguments, ref int sent ) {
            // Must match the start of the "{0} {1}\r\n" line built by the final write, or the sent
            // offsets would not line up.
            string text = command.Tag + " " + arguments;

            command.Client.Connection.Write( text.Substring( sent ) );
            // Set to the full length rather than increased, because text already includes
            // everything sent before.
            sent = text.Length;
            command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );

            // True only for a continuation, which is the server's go-ahead to send the literal
            // bytes.
            return command.Response.ResponseType == ImapResponseType.Continuation;
        }

        /// Escape the quoted-specials of an IMAP quoted string

        private static string QuoteString( string value ) {
            // Backslashes are escaped before quotes; the other order would double the backslash
            // added for each quote. For example, a\"b becomes a\\\"b.
            return value.Replace( "\\", "\\\\" ).Replace( "\"", "\\\"" );
        }

        /// Do a CRAM-MD5 authentication procedure

        private static void CramMD5Authentication( LoginCommand command ) {
            // Exchanges one challenge and answer. The tagged result is read later by Authenticate,
            // because command.Response is still the challenge line.
            command.Arguments = "AUTHENTICATE CRAM-MD5";

            command.Client.Connection.Write( string.Format( CultureInfo.InvariantCulture, "{0} {1}\r\n", command.Tag, "AUTHENTICATE CRAM-MD5" ) );

            // Get back challenge

            command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );

            // Deal with IMAP errors

            if( command.Response.Status == ImapStatus.Bad || command.Response.Status == ImapStatus.No )
                throw new ProtocolException( string.Format( strings.AuthenticationFailed, command.Response ) );

            // Answer challenge with response

            command.Client.Connection.Write( ComputeHmacMd5Response( command.Response.Explanation, command.Client.Session.Username, command.Client.Session.Password ) + "\r\n" );
        }

        /// Do a LOGIN sasl authentication procedure

        private static void LoginAuthentication( LoginCommand command ) {
            // Issue request

            command.Arguments = "AUTHENTICATE LOGIN";

            // The server prompts for each value in base64, and each answer is sent base64-encoded
            // on its own line.
            command.Client.Connection.Write( string.Format( CultureInfo.InvariantCulture, "{0} {1}\r\n", command.Tag, "AUTHENTICATE LOGIN" ) );

            // Get back response

            command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );
            // Explanation must be base64 here; otherwise Convert.FromBase64String throws
            // FormatException.
            string request = System.Text.Encoding.ASCII.GetString( Convert.FromBase64String( command.Response.Explanation ) );

            // Verify whether request is for username and send username

            request = request.Replace( " ", "" );

            // Spaces were removed above, so a prompt such as "User Name:" matches
            // case-insensitively.
            if( request.IndexOf( "USERNAME", StringComparison.OrdinalIgnoreCase ) > -1 ) {
                command.Client.Connection.Write( Convert.ToBase64String( Part.EncodingMap["default"].GetBytes( command.Client.Session.Username ) ) + "\r\n" );

                command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );
                // This second prompt is not stripped of spaces before the PASSWORD check.
                request = System.Text.Encoding.ASCII.GetString( Convert.FromBase64String( command.Response.Explanation ) );
            }

            // Verify whether request is for password and send password

            if( request.IndexOf( "PASSWORD", StringComparison.OrdinalIgnoreCase ) > -1 ) {
                // After the password, the line read next is normally the tagged result that
                // Authenticate checks.
                command.Client.Connection.Write( Convert.ToBase64String( Part.EncodingMap["default"].GetBytes( command.Client.Session.Password ) ) + "\r\n" );

                command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );
            }
        }

        /// Do a NTLM authentication procedure

        private static void NtlmAuthentication( LoginCommand command ) {
            // Uses the same exchange as GSSAPI, with NTLM as both the package name and the IMAP
            // mechanism.
            DoGssApiAuthentication( command, "NTLM", "NTLM" );
        }

        /// Do a GSS-API authentication procedure

        private static void GssApiAuthentication( LoginCommand command ) {
            // The package passed to CreateClientToken is Negotiate, while the server is asked for
            // GSSAPI.
            DoGssApiAuthentication( command, "Negotiate", "GSSAPI" );
        }

        /// <summary>
        /// Sends the XOAUTH2 initial response in the command itself, with the session password used
        /// as the bearer token.
        /// </summary>
        private static void OAuth2Authentication( LoginCommand command ) {
            string format = string.Format( CultureInfo.InvariantCulture, "user={0}{1}auth=Bearer {2}{1}{1}", command.Client.Session.Username, "\u0001", command.Client.Session.Password );

            format = System.Convert.ToBase64String( System.Text.Encoding.UTF8.GetBytes( format ) );

            // Unlike the other helpers, Arguments here holds the whole line, including tag, token
            // and CRLF.
            command.Arguments = string.Format( CultureInfo.InvariantCulture, "{0} {1} {2}\r\n", command.Tag, "AUTHENTICATE XOAUTH2", format );

            command.Client.Connection.Write( command.Arguments );

            command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );

            // A continuation here means the token was rejected, and its text is a base64 JSON
            // error description.
            if( command.Response.ResponseType == ImapResponseType.Continuation ) {
                string response = System.Text.Encoding.ASCII.GetString( System.Convert.FromBase64String( command.Response.Explanation ) );

                // Respond with blank to get JSON error
                command.Client.Connection.Write( "\r\n" );

                command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );
                // Rebuilds the tagged reply with the decoded JSON appended, so the exception
                // message carries both.
                command.Response = new ImapResponse( command.Response.ToString().TrimEnd() + " OAuth2 JSON: " + response + "\r\n", command.Client );

                // This branch always throws. Otherwise command.Response holds the tagged line for
                // Authenticate to check.
                throw new ProtocolException( string.Format( strings.AuthenticationFailed, command.Response.ToString() ) );
            }
        }


        /// Do a GSS-API or NTLM authentication procedure

        [SecuritySafeCritical]
        private static void DoGssApiAuthentication( LoginCommand command, string gssPackage, string imapPackage ) {
            // Any exception from the Assert is swallowed, so the exchange goes on without it.
            try { new SecurityPermission( SecurityPermissionFlag.UnmanagedCode ).Assert(); } catch { }

            // Issue request

            command.Arguments = " AUTHENTICATE " + imapPackage;

            // Arguments begins with a space, so this gives, for example, A1 AUTHENTICATE GSSAPI.
            command.Client.Connection.Write( command.Tag + command.Arguments + "\r\n" );
            command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );

            // Without a continuation, no token is exchanged and the status check below decides the
            // outcome.
            if( command.Response.ResponseType == ImapResponseType.Continuation ) {
                SECURITY_HANDLE credentials, context;

                // Force standard IMAP/<HOST> pattern if service principle isn't given

                string spn = command.Client.Session.ServicePrincipleName;

                // A missing name, or a name without '/', is replaced by IMAP/ plus the remote
                // host. For example, mail becomes IMAP/host.
                if( string.IsNullOrEmpty( spn ) ) {
                    spn = "IMAP/" + command.Client.Session.RemoteEndPoint.HostNameOrAddress;
                } else if( spn.IndexOf( '/' ) == -1 ) {
                    spn = "IMAP/" + command.Client.Session.RemoteEndPoint.HostNameOrAddress;
                }

                // The credentials and context handles created here are carried through every later
                // step and released after the loop.
                string base64 = CreateClientToken( gssPackage, command.Client.Session.Domain, command.Client.Session.Username, command.Client.Session.Password, spn, out credentials, out context );
                command.Client.WriteCommand( base64 + "\r\n" );

                command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );

                // Each continuation carries a server token, which ContinueClientToken turns into
                // the next client token.
                while( ( command.Response.ResponseType == ImapResponseType.Continuation ) ) {
                    string responseString = ContinueClientToken( command.Response.Explanation, ref credentials, ref context );

                    command.Client.WriteCommand( responseString + "\r\n" );

                    command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );

                    // An empty client token means the client context is complete. Unless the
                    // server said NO, its next continuation is the security-layer step, answered
                    // through NegotiateSecurityLayer.
                    if( ( responseString.Length == 0 ) && command.Response.Status != ImapStatus.No ) {
                        responseString = NegotiateSecurityLayer( command.Response.Explanation, ref context );

                        command.Client.WriteCommand( responseString + "\r\n" );

                        command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );
                    }
                }

                SspiHandles.CtxtDeleteSecurityContext( ref context );
                SspiHandles.FreeCredentialsHandle( ref credentials );
            }

            // Stricter than Authenticate: any final status other than OK throws here, including
            // BAD and NO.
            if( command.Response.Status != ImapStatus.Ok )
                throw new ProtocolException( string.Format( strings.AuthenticationFailed, command.Response ) );
        }

        /// Do a PLAIN sasl authentication procedure

        private static void PlainAuthentication( LoginCommand command ) {
            // Issue request

            command.Arguments = " AUTHENTICATE PLAIN";

            // Sends no initial response, so the credentials follow only after the server's
            // continuation.
            string result = command.Tag + " AUTHENTICATE PLAIN\r\n";

            command.Client.WriteCommand( result );

            // Get back response

            command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );

            // A BAD response lets you know that the whole command failed.

            if( command.Response.Status == ImapStatus.Bad || command.Response.Status == ImapStatus.No )
                throw new ProtocolException( string.Format( strings.AuthenticationFailed, command.Response.ToString() ) );


            // Base64 encode plain authentication response

            command.Client.Connection.Write( BuildPlainCredentials( command.Client.Session.AuthorizationIdentity, command.Client.Session.Username, command.Client.Session.Password ) + "\r\n" );

            // Reads the line after the credentials; Authenticate accepts it as the result when it
            // carries this command's tag.
            command.Response = new ImapResponse( command.Client.Connection.ReadToDelimiter( ImapConstants.CrLfBytes ).ToString(), command.Client );
        }
    }
}
