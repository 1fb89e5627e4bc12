/*
 * Hosts a SuperTCP server on a local port that answers mail relay calls, with every message
 * wrapped in an AES envelope. Login accepts only the one user and password held in the constants.
 * SendMail records each requested mail as one line in Sent and does not deliver it. The SDK
 * reaches MailerService_Invoker and MailerService_Activator through the Service attribute. Each
 * Invoke_ method reads its arguments, calls the service and writes the RelayResponse back through
 * Reply.
 */
using System;
using System.Collections.Generic;
using BranoMex.SDK;
using BranoMex.SDK.Server;
using BranoMex.SDK.Server.ClassFactories;
using MailRelay;

/// <summary>
/// The mail relay (another machine on a site) stood in on this machine: its MailerService over
/// SuperTCP with the AES envelope the client uses, one user, and the mails it was asked to send.
/// </summary>
public sealed class MailRelayStandIn : IDisposable
{
    /// <summary>
    /// The only credentials Login accepts; the client must be configured with this pair to log in.
    /// </summary>
    public const string User = "scale@site.example", Password = "relay-secret";
    /// <summary>
    /// Each requested mail as "From&gt;To|Subject|Body|attachments". Server threads write it under
    /// a lock on the list, and it is never cleared here.
    /// </summary>
    public static readonly List<string> Sent = new List<string>();
    readonly IpSuperTcpServerChannel channel = new IpSuperTcpServerChannel();

    public MailRelayStandIn(int port)
    {
        TypeManager.TypeAssemblies.Add(typeof(MailRelayStandIn).Assembly);
        BinMessage message = new BinMessage();
        // Every message on this channel is wrapped in AES, so the client's envelope must use the
        // same password or no request can be read.
        AesEncryptionEnvelope aes = new AesEncryptionEnvelope();
        aes.Password = "<relay-encryption-key>";
        message.Envelopes.Add(aes);
        channel.Port = port;
        // The envelope is attached to the BinMessage used as the "bin" dispatcher, so it applies
        // to every call on this channel.
        channel.Dispatchers.Add("bin", message);
        channel.Activate();
    }

    public void Dispose()
    {
        channel.Deactivate();
        channel.Dispose();
    }
}

[Service(Name = "MailerService", InvokerClass = typeof(MailerService_Invoker), ActivatorClass = typeof(MailerService_Activator))]
[StandardClassFactory]
public class MailerService : Service, IMailerService
{
    /// <summary>
    /// Builds a RelayResponse; code 0 means success in this service's answers.
    /// </summary>
    static RelayResponse Response(long code, string text) { RelayResponse r = new RelayResponse(); r.ErrorCode = code; r.Description = text; return r; }

    public RelayResponse Login(string UserName, string Password)
    {
        // Name and password must both match exactly, compared as ordinal, case-sensitive strings.
        // Any mismatch returns error 401 with "Login failed".
        return UserName == MailRelayStandIn.User && Password == MailRelayStandIn.Password ? Response(0, "OK") : Response(401, "Login failed");
    }

    public RelayResponse Logout() { return Response(0, "OK"); }

    public bool Ping() { return true; }

    public RelayResponse SendMail(string From, string ReplyTo, string Subject, string Body, string To, string Cc, string Bcc, Attachment[] Attachments)
    {
        string files = string.Empty;
        // A null attachment array counts as none. Each attachment adds a space, its name, a colon
        // and its bytes read as ASCII, so a file "w.txt" holding "12" adds " w.txt:12".
        foreach (Attachment a in Attachments ?? new Attachment[0])
            files += " " + a.Name + ":" + System.Text.Encoding.ASCII.GetString(a.File.ToArray());
        // Trim drops the leading space. From "a", To "b", Subject "s", Body "x" plus that file
        // give "a>b|s|x|w.txt:12"; ReplyTo, Cc and Bcc are not recorded.
        lock (MailRelayStandIn.Sent) MailRelayStandIn.Sent.Add(string.Format("{0}>{1}|{2}|{3}|{4}", From, To, Subject, Body, files.Trim()));
        return Response(0, "Sent");
    }
}

public class MailerService_Activator : ServiceActivator
{
    public override IROService CreateInstance() { return new MailerService(); }
}

[Invoker]
public class MailerService_Invoker : Invoker
{
    public static void Invoke_Login(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
        // Arguments are read in the order SendMail and Login declare them.
        string user = __Message.ReadAnsiString("UserName");
        string password = __Message.ReadAnsiString("Password");
        Reply(__Message, __ServerChannelInfo, "LoginResponse", ((IMailerService)__Instance).Login(user, password));
        __oResponseOptions = ResponseOptions.roDefault;
    }

    public static void Invoke_Logout(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
        Reply(__Message, __ServerChannelInfo, "LogoutResponse", ((IMailerService)__Instance).Logout());
        __oResponseOptions = ResponseOptions.roDefault;
    }

    public static void Invoke_Ping(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
        bool result = ((IMailerService)__Instance).Ping();
        // Ping returns a plain Boolean, so it writes Result itself instead of going through Reply,
        // which writes a RelayResponse.
        __Message.InitializeResponseMessage(__ServerChannelInfo, "MailerLibrary", "MailerService", "PingResponse");
        __Message.WriteBoolean("Result", result);
        __Message.FinalizeMessage();
        __oResponseOptions = ResponseOptions.roDefault;
    }

    public static void Invoke_SendMail(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
        string from = __Message.ReadAnsiString("From"), replyTo = __Message.ReadAnsiString("ReplyTo"), subject = __Message.ReadAnsiString("Subject"),
            body = __Message.ReadAnsiString("Body"), to = __Message.ReadAnsiString("To"), cc = __Message.ReadAnsiString("Cc"), bcc = __Message.ReadAnsiString("Bcc");
        // Attachments are an array of complex values, so they are read with their type and
        // streaming format given explicitly.
        Attachment[] attachments = (Attachment[])__Message.Read("Attachments", typeof(Attachment[]), StreamingFormat.Default);
        Reply(__Message, __ServerChannelInfo, "SendMailResponse", ((IMailerService)__Instance).SendMail(from, replyTo, subject, body, to, cc, bcc, attachments));
        __oResponseOptions = ResponseOptions.roDefault;
    }

    static void Reply(IMessage message, IServerChannelInfo info, string name, RelayResponse result)
    {
        // Names the response after the call under the MailerLibrary library and MailerService, and
        // writes the RelayResponse as a complex value under "Result".
        message.InitializeResponseMessage(info, "MailerLibrary", "MailerService", name);
        message.Write("Result", result, typeof(RelayResponse), StreamingFormat.Default);
        message.FinalizeMessage();
    }
}
