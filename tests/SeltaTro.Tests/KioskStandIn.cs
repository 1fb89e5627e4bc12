/*
 * Hosts a SuperTCP server on a local port that answers a station's kiosk calls. The SDK reaches
 * KioskService_Invoker and KioskService_Activator through the Service attribute on KioskService,
 * creates a KioskService and runs the matching Invoke_ method. Each recording service method
 * appends a line to the static Calls list, and tests query that list with Called. Invoke_Login
 * also keeps the caller's connection in Station. SendMenu needs that connection, so a station must
 * log in before a menu can be pushed to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BranoMex.SDK;
using BranoMex.SDK.Server;
using BranoMex.SDK.Server.ClassFactories;
using Unattended;

/// <summary>
/// The kiosk server (ScaleSoft Unattended, another machine) stood in on this machine: its
/// KioskService over SuperTCP, the calls the stations made, and the station's connection, through
/// which it pushes KioskEventSink events (the menu) as the server does.
/// </summary>
public sealed class KioskStandIn : IDisposable
{
    /// <summary>
    /// Every recorded call as text, such as "Login LANE 1". Server threads and the test thread both
    /// touch it, so every read and write locks on the list itself. It is static and never cleared
    /// here, so entries from earlier tests in the same process stay visible.
    /// </summary>
    public static readonly List<string> Calls = new List<string>();
    /// <summary>
    /// The connection of the last station that logged in, set by Invoke_Login and cleared by
    /// Dispose. SendMenu throws a NullReferenceException while it is null.
    /// </summary>
    public static SuperTcpChannelWorker Station;
    /// <summary>
    /// Counts down: the first pushed event gets id -1, the next -2, and so on, so ids never repeat
    /// within a run.
    /// </summary>
    static int eventId;
    readonly IpSuperTcpServerChannel channel = new IpSuperTcpServerChannel();

    public KioskStandIn(int port)
    {
        // Registers this assembly with the SDK's type manager; the service, activator and invoker
        // classes below are declared in it.
        TypeManager.TypeAssemblies.Add(typeof(KioskStandIn).Assembly);
        channel.Port = port;
        // Requests arriving under the "bin" dispatcher are read and answered as BinMessage.
        channel.Dispatchers.Add("bin", new BinMessage());
        channel.Activate();
    }

    public static void Record(string call) { lock (Calls) Calls.Add(call); }

    public static bool Called(string call) { lock (Calls) return Calls.Contains(call); }

    /// <summary>Sends the station its menu (event OnMenu).</summary>
    public static void SendMenu(params string[] captionsAndValues)
    {
        // Arguments come as caption, value pairs, and integer division drops an odd trailing
        // argument. ("INBOUND","IN","OUTBOUND","OUT") gives two items, and five arguments would
        // also give two.
        MenuItem[] items = new MenuItem[captionsAndValues.Length / 2];
        for (int i = 0; i < items.Length; i++)
        {
            items[i] = new MenuItem();
            items[i].Caption = captionsAndValues[2 * i];
            items[i].Value = captionsAndValues[2 * i + 1];
        }
        BinMessage message = new BinMessage();
        // Addresses the event to the KioskEventSink interface of the Unattended library as OnMenu,
        // with the items written under "Items".
        message.InitializeEventMessage(null, "Unattended", "KioskEventSink", "OnMenu");
        message.Write("Items", items, typeof(MenuItem[]), StreamingFormat.Default);
        message.FinalizeMessage();
        using (MemoryStream data = new MemoryStream())
        {
            message.WriteToStream(data);
            // The message is serialized into a byte array and sent as one package on the stored
            // connection.
            Station.SendPackage(--eventId, data.ToArray());
        }
    }

    public void Dispose()
    {
        channel.Deactivate();
        channel.Dispose();
        // Cleared so a later test cannot push to a connection of this closed channel.
        Station = null;
    }
}

[Service(Name = "KioskService", InvokerClass = typeof(KioskService_Invoker), ActivatorClass = typeof(KioskService_Activator))]
[StandardClassFactory]
public class KioskService : Service, IKioskService
{
    /// <summary>
    /// Each recording method writes its name and arguments into Calls, and the tests match these
    /// strings exactly. For example, CardScanned(12, 345) becomes "CardScanned 12/345".
    /// </summary>
    public void CardScanned(int SiteCode, int AccessCode) { KioskStandIn.Record("CardScanned " + SiteCode + "/" + AccessCode); }
    public void CompleteStep(string Entry) { KioskStandIn.Record("CompleteStep " + Entry); }
    public void Confirmed() { KioskStandIn.Record("Confirmed"); }
    public string[] GetStationList() { return new[] { "LANE 1", "LANE 2" }; }
    public string GetWeight() { return string.Empty; }
    /// <summary>
    /// Accepts only names that start with "LANE", so both names from GetStationList log in and any
    /// other name is refused; the call is recorded either way.
    /// </summary>
    public bool Login(string Station) { KioskStandIn.Record("Login " + Station); return Station.StartsWith("LANE"); }
    public void LogOut() { KioskStandIn.Record("LogOut"); }
    public bool Ping() { return true; }
    public void ProcessCreditCard(string Track1, string Track2, string Track3) { }
    public void Reset() { KioskStandIn.Record("Reset"); }
    public void SaveSignature(BranoMex.SDK.Types.Binary Signature) { }
    public void SendKeys(string Keys) { }
}

public class KioskService_Activator : ServiceActivator
{
    public override IROService CreateInstance() { return new KioskService(); }
}

[Invoker]
public class KioskService_Invoker : Invoker
{
    /// <summary>
    /// Shared ending of every invoker. It starts the response named after the call, writes a
    /// Boolean Result only when one is passed (methods returning nothing pass none), finalizes the
    /// message and sets default response options.
    /// </summary>
    static void Done(IMessage m, IServerChannelInfo info, string name, out ResponseOptions options, bool? result = null)
    {
        m.InitializeResponseMessage(info, "Unattended", "KioskService", name);
        if (result != null)
            m.WriteBoolean("Result", result.Value);
        m.FinalizeMessage();
        options = ResponseOptions.roDefault;
    }

    public static void Invoke_Login(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
        bool result = ((IKioskService)__Instance).Login(__Message.ReadAnsiString("Station"));
        // Stored after Login runs, so even a refused station's connection is kept. The cast throws
        // InvalidCastException if the channel info is not a SuperTcpChannelWorker.
        KioskStandIn.Station = (SuperTcpChannelWorker)__ServerChannelInfo;
        Done(__Message, __ServerChannelInfo, "LoginResponse", out __oResponseOptions, result);
    }

    public static void Invoke_Ping(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
        Done(__Message, __ServerChannelInfo, "PingResponse", out __oResponseOptions, ((IKioskService)__Instance).Ping());
    }

    public static void Invoke_LogOut(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
        ((IKioskService)__Instance).LogOut();
        Done(__Message, __ServerChannelInfo, "LogOutResponse", out __oResponseOptions);
    }

    public static void Invoke_CompleteStep(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
        ((IKioskService)__Instance).CompleteStep(__Message.ReadAnsiString("Entry"));
        Done(__Message, __ServerChannelInfo, "CompleteStepResponse", out __oResponseOptions);
    }

    public static void Invoke_CardScanned(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
        // SiteCode is read into a local first so the two fields are read in parameter order.
        int site = __Message.ReadInt32("SiteCode");
        ((IKioskService)__Instance).CardScanned(site, __Message.ReadInt32("AccessCode"));
        Done(__Message, __ServerChannelInfo, "CardScannedResponse", out __oResponseOptions);
    }
}
