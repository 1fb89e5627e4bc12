/*
 * Wraps a remote mail relay service behind a connect, ping and send cycle. Login builds a TCP
 * client channel and a binary message carrying an AES envelope keyed by Key, creates the service
 * from both and logs in with UserName and Password. The channel field doubles as the logged-in
 * marker. Ping checks the link and, on an exception, logs out and logs back in once before pinging
 * again. SendMail pings first, so any send may reconnect, and Logout tears the channel and service
 * down so the next Login builds them afresh.
 */
using System;
using System.IO;

namespace MailRelay {
    class MailClient {
        /// <summary>
        /// Service proxy created in Login; null before the first Login and after Logout, and Ping
        /// and SendMail test it before each call.
        /// </summary>
        IMailerService lService;
        BranoMex.SDK.BinMessage lMessage;
        BranoMex.SDK.AesEncryptionEnvelope encryption;

        public bool Connected { get; protected set; }
        public string Host { get; set; }
        public string Key { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Error { get; set; }

        /// <summary>
        /// Set by Login and cleared by Logout or a failed Login; Login skips all of its work while
        /// this is non-null.
        /// </summary>
        BranoMex.SDK.IpSuperTcpClientChannel lClientChannel = null;

        public MailClient() {
            this.Host = string.Empty;
            this.Password = string.Empty;
            this.UserName = string.Empty;

            this.Key = "<relay-encryption-key>";
            this.Port = 8196;
        }

        public bool Login() {
            if (this.lClientChannel == null) {
                try {
                    System.Diagnostics.Trace.WriteLine("Logging in to mail relay server");
                    System.Diagnostics.Trace.WriteLine(string.Format("    Host: {0}", this.Host));
                    System.Diagnostics.Trace.WriteLine(string.Format("    Port: {0}", this.Port));
                    System.Diagnostics.Trace.WriteLine(string.Format("    User: {0}", this.UserName));
                    // Only a mask is traced, or nothing when the password is empty, so the
                    // password text is not written to the trace.
                    System.Diagnostics.Trace.WriteLine(string.Format("Password: {0}", string.IsNullOrEmpty(this.Password) ? string.Empty : "********"));
                    this.Error = string.Empty;
                    lClientChannel = new BranoMex.SDK.IpSuperTcpClientChannel();
                    lClientChannel.Hostname = this.Host;
                    lClientChannel.Port = this.Port;
                    lClientChannel.RequestTimeout = 10000;

                    lMessage = new BranoMex.SDK.BinMessage();
                    encryption = new BranoMex.SDK.AesEncryptionEnvelope();
                    // Key, not the user's Password, keys the AES envelope attached to the message
                    // object used for service calls.
                    encryption.Password = this.Key;
                    lMessage.Envelopes.Add(encryption);
                    lService = CoMailerService.Create(lMessage, lClientChannel);
                    RelayResponse response = lService.Login(this.UserName, this.Password);

                    // A non-zero error code is turned into an exception so the catch below records
                    // it in Error and returns false; for example, code 3 with description "denied"
                    // gives Error "3: denied".
                    if (response.ErrorCode != 0)
                    {
                        throw new Exception(string.Format("{0}: {1}", response.ErrorCode, response.Description));
                    }

                    System.Diagnostics.Trace.WriteLine("Logged in to mail relay server");
                }
                catch (Exception ex)
                {
                    this.Error = ex.Message;
                    // Clearing the channel makes the next Login call retry from scratch instead of
                    // returning true at once.
                    this.lClientChannel = null;
                    System.Diagnostics.Trace.WriteLine(ex.ToString());
                    return false;
                }
                this.Connected = true;
            }
                // Also reached when a channel already exists, so a repeated Login returns true
                // without contacting the server.
                return true;
        }

        public void Logout() {
            try {

                // Logout also runs with no session: the server call is skipped and only the
                // clean-up in finally runs.
                if (this.lClientChannel != null) {
                    this.Connected = false;
                    System.Diagnostics.Trace.WriteLine("Log out of server");
                    lService.Logout();
                    System.Diagnostics.Trace.WriteLine("Logged out of mail relay server");
                }
            } catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            } finally {
                if (lClientChannel != null) {
                    System.Diagnostics.Trace.WriteLine("Close channel");
                    try {
                        // Deactivating the channel has its own try so that a failure here still
                        // lets the fields below be cleared.
                        lClientChannel.Active = false;
                    } catch (Exception ex) {
                        System.Diagnostics.Trace.WriteLine(ex.ToString());
                    }
                }
                System.Diagnostics.Trace.WriteLine("Clean up");
                this.Connected = false;
                lClientChannel = null;
                lService = null;
            }
        }

        public bool Ping() {
            try {
                this.Error = string.Empty;
                if (lService != null) {
                    System.Diagnostics.Trace.WriteLine("Ping relay server");
                    return lService.Ping();
                }
            } catch (Exception) {
                // Recovery path, reached only when a ping with a service throws; with no service
                // Ping just returns false. It resets the session, logs in again only when both
                // credentials are set, and pings once more; if that ping throws, the message goes
                // to Error and Connected is set to false.
                try {
                    System.Diagnostics.Trace.WriteLine("Reset server connection");
                    Logout();
                    if (!string.IsNullOrEmpty(this.UserName) && !string.IsNullOrEmpty(this.Password)) {
                        Login();
                    }
                    if (lService != null) {
                        return lService.Ping();
                    }
                } catch (Exception ex2) {
                    this.Error = ex2.Message;
                    System.Diagnostics.Trace.WriteLine("Failed to reset server connection");
                    this.Connected = false;
                }
            }

            return false;
        }
        public RelayResponse SendMail(string From, string ReplyTo, string Subject, string Body, string To,
                    string Cc, string Bcc, Attachment[] Attachments) {

            System.Diagnostics.Trace.WriteLine(string.Format("From: {0}", From));
            System.Diagnostics.Trace.WriteLine(string.Format("Body: {0}", Body));

            // Starts as a failure (-1), so the caller gets an error response without any server
            // call when there is no service or the ping fails.
            RelayResponse response = new RelayResponse();
            response.ErrorCode = -1;
            response.Description = "Error sending mail from client";
            System.Diagnostics.Trace.WriteLine(string.Format("ErrorCode {0}: {1}", response.ErrorCode, response.Description));
            try {
                if (lService != null) {

                    if (Ping()) {
                        System.Diagnostics.Trace.WriteLine("Sending mail now");
                        response = lService.SendMail(From, ReplyTo, Subject, Body, To, Cc, Bcc, Attachments);
                    }
                }
            } catch (Exception ex) {
                // ErrorCode stays -1 here; only the description carries the exception message.
                response.Description = ex.Message;
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
            System.Diagnostics.Trace.WriteLine(string.Format("ErrorCode {0}: {1}", response.ErrorCode, response.Description));
            return response;
        }

    }
}
