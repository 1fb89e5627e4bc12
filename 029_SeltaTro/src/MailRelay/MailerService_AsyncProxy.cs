/*
 * Client calls to the remote "MailerService" interface of "MailerLibrary", split into Begin/End
 * pairs for Login, Logout, Ping and SendMail. Each Begin method takes a message from the base
 * proxy and initializes it as a request naming the library, the active interface and the
 * operation. It then writes the arguments by name, finalizes the message and passes it to the
 * channel's AsyncDispatch with the caller's callback and state. The matching End method takes the
 * IAsyncResult that Begin returned, reads "Result" from the reply message it carries, clears that
 * message and returns the value.
 */
using System;
using BranoMex.SDK;
using MailRelay;

namespace MailRelay {
  public class MailerService_AsyncProxy : AsyncProxy,IMailerService_Async,IROService_Async {
    public MailerService_AsyncProxy(IMessage aMessage, IClientChannel aClientChannel) : base(aMessage, aClientChannel) {  }
    public MailerService_AsyncProxy(IMessage aMessage, IClientChannel aClientChannel, string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName) {  }
    public MailerService_AsyncProxy(IRemoteService aRemoteService) : base(aRemoteService) {  }
    public MailerService_AsyncProxy(IRemoteService aRemoteService, string aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName) {  }
  
    /// <summary>
    /// Gives the base class the name "MailerService"; the request methods call
    /// __GetActiveInterfaceName rather than this method.
    /// </summary>
    protected override string __GetInterfaceName() {
      return "MailerService";
    }
    
    
    public virtual IAsyncResult BeginLogin(string UserName, string Password, AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      // Arguments must be written between InitializeRequestMessage and FinalizeMessage; here
      // UserName goes in before Password.
      __Message.InitializeRequestMessage(__ClientChannel, "MailerLibrary", __GetActiveInterfaceName(), "Login");
      __Message.WriteAnsiString("UserName", UserName); /* String */
      __Message.WriteAnsiString("Password", Password); /* String */
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual RelayResponse EndLogin(IAsyncResult __AsyncResult) {
      // The cast throws InvalidCastException for an IAsyncResult that is not an
      // IClientAsyncResult, and a null argument throws NullReferenceException on .Message.
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      MailRelay.RelayResponse __Result = (MailRelay.RelayResponse)__ReturnMessage.Read("Result", typeof(MailRelay.RelayResponse), StreamingFormat.Default); /* MailRelay.RelayResponse */
      // The result is already held in __Result, so clearing the reply here does not change what is
      // returned.
      __ReturnMessage.Clear();
      return __Result;
    }
    
    
    public virtual IAsyncResult BeginLogout(AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      // Logout and Ping carry no arguments, so the request is finalized straight after it is
      // initialized.
      __Message.InitializeRequestMessage(__ClientChannel, "MailerLibrary", __GetActiveInterfaceName(), "Logout");
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual RelayResponse EndLogout(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      MailRelay.RelayResponse __Result = (MailRelay.RelayResponse)__ReturnMessage.Read("Result", typeof(MailRelay.RelayResponse), StreamingFormat.Default); /* MailRelay.RelayResponse */
      __ReturnMessage.Clear();
      return __Result;
    }
    
    
    public virtual IAsyncResult BeginPing(AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "MailerLibrary", __GetActiveInterfaceName(), "Ping");
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual bool EndPing(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      // Ping's reply is read with ReadBoolean rather than the typed Read used for RelayResponse.
      bool __Result = __ReturnMessage.ReadBoolean("Result"); /* bool */
      __ReturnMessage.Clear();
      return __Result;
    }
    
    
    public virtual IAsyncResult BeginSendMail(string From, string ReplyTo, string Subject, string Body, string To, string Cc, string Bcc, Attachment[] Attachments, AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "MailerLibrary", __GetActiveInterfaceName(), "SendMail");
      __Message.WriteAnsiString("From", From); /* String */
      __Message.WriteAnsiString("ReplyTo", ReplyTo); /* String */
      __Message.WriteAnsiString("Subject", Subject); /* String */
      __Message.WriteAnsiString("Body", Body); /* String */
      __Message.WriteAnsiString("To", To); /* String */
      __Message.WriteAnsiString("Cc", Cc); /* String */
      __Message.WriteAnsiString("Bcc", Bcc); /* String */
      // Attachments go through the general Write with the Attachment[] type, while the seven text
      // fields before it are all written as ANSI strings.
      __Message.Write("Attachments", Attachments, typeof(MailRelay.Attachment[]), StreamingFormat.Default); /* MailRelay.Attachment[] */
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual RelayResponse EndSendMail(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      // SendMail returns a RelayResponse read the same way as Login and Logout.
      MailRelay.RelayResponse __Result = (MailRelay.RelayResponse)__ReturnMessage.Read("Result", typeof(MailRelay.RelayResponse), StreamingFormat.Default); /* MailRelay.RelayResponse */
      __ReturnMessage.Clear();
      return __Result;
    }
  
  
  }


}
