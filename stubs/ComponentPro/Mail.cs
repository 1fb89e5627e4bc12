// Stand-in for ComponentPro.Net.Mail (commercial, not served): the message, address and attachment
// collections and the Smtp client 024_EMail calls. The sending is handed on to MailKit.
namespace ComponentPro.Net
{
    public enum SslSecurityMode { None, Implicit, Explicit }
}

namespace ComponentPro.Net.Mail
{
    using System;
    using System.Collections.Generic;
    using MimeKit;

    public enum SmtpAuthenticationMethod { Auto }

    public class SmtpException : Exception
    {
        public SmtpException(string message, Exception inner) : base(message, inner) { }
    }

    public class MailAddress
    {
        public MailAddress(string address, string name) { Address = address; Name = name; }
        public string Address { get; private set; }
        public string Name { get; private set; }
    }

    public class MailAddressCollection : List<MailAddress>
    {
        public void Add(string address) { Add(new MailAddress(address, null)); }
    }

    public class AttachmentCollection : List<string> { }

    public class MailMessage
    {
        public MailAddressCollection From = new MailAddressCollection();
        public MailAddressCollection To = new MailAddressCollection();
        public MailAddressCollection CC = new MailAddressCollection();
        public MailAddressCollection Bcc = new MailAddressCollection();
        public AttachmentCollection Attachments = new AttachmentCollection();
        public string Subject { get; set; }
        public string BodyText { get; set; }

        internal MimeMessage ToMime()
        {
            var m = new MimeMessage();
            Copy(From, m.From); Copy(To, m.To); Copy(CC, m.Cc); Copy(Bcc, m.Bcc);
            m.Subject = Subject ?? "";
            var body = new BodyBuilder { TextBody = BodyText ?? "" };
            foreach (var file in Attachments) body.Attachments.Add(file);
            m.Body = body.ToMessageBody();
            return m;
        }

        static void Copy(MailAddressCollection from, InternetAddressList to)
        {
            foreach (var a in from) to.Add(new MailboxAddress(a.Name ?? "", a.Address ?? ""));
        }
    }

    /// <summary>SMTP client: every failure of the server or the connection comes out as SmtpException.</summary>
    public class Smtp : IDisposable
    {
        readonly MailKit.Net.Smtp.SmtpClient client = new MailKit.Net.Smtp.SmtpClient();

        public void Connect(string host, int port, SslSecurityMode mode)
        {
            var options = mode == SslSecurityMode.Implicit ? MailKit.Security.SecureSocketOptions.SslOnConnect
                : mode == SslSecurityMode.Explicit ? MailKit.Security.SecureSocketOptions.StartTls : MailKit.Security.SecureSocketOptions.None;
            Run(() => client.Connect(host, port, options));
        }

        public void Authenticate(string user, string password, SmtpAuthenticationMethod method)
        {
            Run(() => client.Authenticate(user ?? "", password ?? ""));
        }

        public void Send(MailMessage message) { Run(() => client.Send(message.ToMime())); }

        public void Disconnect() { Run(() => client.Disconnect(true)); }

        public void Dispose() { client.Dispose(); }

        static void Run(Action action)
        {
            try { action(); }
            catch (Exception ex) when (!(ex is SmtpException)) { throw new SmtpException(ex.Message, ex); }
        }
    }
}
