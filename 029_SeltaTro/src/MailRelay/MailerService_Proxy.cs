/*
 * Blocking client calls to the same four "MailerLibrary" operations, plus a small factory that
 * returns them as IMailerService. Each method initializes a message from the base proxy and writes
 * its arguments by name. It then finalizes the message and calls the channel's Dispatch. Only
 * after Dispatch returns does it read "Result" from that same message object, clear the message
 * and return the value. No callback or IAsyncResult is involved.
 */
using System;
using BranoMex.SDK;
using MailRelay;

namespace MailRelay {
  public class MailerService_Proxy : Proxy, IMailerService {
    public MailerService_Proxy(IMessage aMessage, IClientChannel aClientChannel) : base(aMessage, aClientChannel) {  }
    public MailerService_Proxy(IMessage aMessage, IClientChannel aClientChannel, string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName) {  }
    public MailerService_Proxy(IRemoteService aRemoteService) : base(aRemoteService) {  }
    public MailerService_Proxy(IRemoteService aRemoteService, string aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName) {  }
  
    protected override string __GetInterfaceName() {
      return "MailerService";
    }
    
    public virtual RelayResponse Login(string UserName, string Password) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "MailerLibrary", __GetActiveInterfaceName(), "Login");
      __Message.WriteAnsiString("UserName", UserName); /* String */
      __Message.WriteAnsiString("Password", Password); /* String */
      __Message.FinalizeMessage();
      // The reply is read from __Message itself after this call, so one object serves as both
      // request and reply.
      __ClientChannel.Dispatch(__Message);
      RelayResponse __Result = (RelayResponse)__Message.Read("Result", typeof(MailRelay.RelayResponse), StreamingFormat.Default); /* MailRelay.RelayResponse */
      // Clear runs only after the value is copied into __Result, so the returned value is not
      // affected.
      __Message.Clear();
      return __Result;
    }
  
    public virtual RelayResponse Logout() {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "MailerLibrary", __GetActiveInterfaceName(), "Logout");
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      RelayResponse __Result = (RelayResponse)__Message.Read("Result", typeof(MailRelay.RelayResponse), StreamingFormat.Default); /* MailRelay.RelayResponse */
      __Message.Clear();
      return __Result;
    }
  
    public virtual bool Ping() {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "MailerLibrary", __GetActiveInterfaceName(), "Ping");
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      // Ping's result is a plain boolean read with ReadBoolean, not a RelayResponse.
      bool __Result = __Message.ReadBoolean("Result"); /* bool */
      __Message.Clear();
      return __Result;
    }
  
    public virtual RelayResponse SendMail(string From, string ReplyTo, string Subject, string Body, string To, string Cc, string Bcc, Attachment[] Attachments) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "MailerLibrary", __GetActiveInterfaceName(), "SendMail");
      __Message.WriteAnsiString("From", From); /* String */
      __Message.WriteAnsiString("ReplyTo", ReplyTo); /* String */
      __Message.WriteAnsiString("Subject", Subject); /* String */
      __Message.WriteAnsiString("Body", Body); /* String */
      __Message.WriteAnsiString("To", To); /* String */
      __Message.WriteAnsiString("Cc", Cc); /* String */
      __Message.WriteAnsiString("Bcc", Bcc); /* String */
      // Attachments use the typed Write with Attachment[], unlike the string fields written with
      // WriteAnsiString.
      __Message.Write("Attachments", Attachments, typeof(MailRelay.Attachment[]), StreamingFormat.Default); /* MailRelay.Attachment[] */
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      RelayResponse __Result = (RelayResponse)__Message.Read("Result", typeof(MailRelay.RelayResponse), StreamingFormat.Default); /* MailRelay.RelayResponse */
      __Message.Clear();
      return __Result;
    }
  }
  /// <summary>
  /// Static factory whose two overloads mirror the first and third proxy constructors. Both return
  /// a MailerService_Proxy typed as IMailerService, so callers depend only on the interface.
  /// Neither overload passes an override interface name.
  /// </summary>
  public class CoMailerService {
    public static IMailerService Create(IMessage aMessage, IClientChannel aClientChannel) {
      return new MailerService_Proxy(aMessage, aClientChannel);
    }
    public static IMailerService Create(IRemoteService aRemoteService) {
      return new MailerService_Proxy(aRemoteService);
    }
  }



}
