/*
 * Declares the mail relay's remote service in two forms: one with blocking calls, and one that
 * splits each call into a Begin method and an End method. Begin takes a callback and user data and
 * returns an IAsyncResult; End takes that result and yields the same reply type.
 */
using System;

namespace MailRelay
{
    /// <summary>The mail relay's service: log in, keep the session alive, send a mail with attachments.</summary>
    public interface IMailerService : BranoMex.SDK.IROService
    {
        RelayResponse Login(string UserName, string Password);
        RelayResponse Logout();
        bool Ping();
        /// <summary>
        /// To, Cc and Bcc each take a single string, and Attachments takes an array of Attachment
        /// records.
        /// </summary>
        RelayResponse SendMail(string From, string ReplyTo, string Subject, string Body, string To, string Cc, string Bcc, Attachment[] Attachments);
    }

    public interface IMailerService_Async : BranoMex.SDK.IROService_Async
    {
        IAsyncResult BeginLogin(string UserName, string Password, AsyncCallback __Callback, Object __UserData);
        RelayResponse EndLogin(IAsyncResult __AsyncResult);
        IAsyncResult BeginLogout(AsyncCallback __Callback, Object __UserData);
        RelayResponse EndLogout(IAsyncResult __AsyncResult);
        IAsyncResult BeginPing(AsyncCallback __Callback, Object __UserData);
        bool EndPing(IAsyncResult __AsyncResult);
        IAsyncResult BeginSendMail(string From, string ReplyTo, string Subject, string Body, string To, string Cc, string Bcc, Attachment[] Attachments, AsyncCallback __Callback, Object __UserData);
        RelayResponse EndSendMail(IAsyncResult __AsyncResult);
    }
}
