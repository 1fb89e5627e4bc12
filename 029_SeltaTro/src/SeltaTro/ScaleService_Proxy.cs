/*
 * Implements IScaleService on the client by turning each call into a remote request. Every method
 * gets a message from the base Proxy and initializes it with the client channel, "ScaleLibrary",
 * the active interface name and its own method name. It writes its arguments as named fields,
 * finalizes the message and dispatches it on the channel. It then reads any "Result" field and
 * clears the message. CoScaleService builds the proxy from either a message and channel or a
 * remote service.
 */
using System;
using BranoMex.SDK;

namespace SeltaTro
{

  public class ScaleService_Proxy : Proxy, IScaleService
  {
    #region Constructors
    /// <summary>
    /// All four constructors only forward to Proxy. The two with aOverrideInterfaceName also hand
    /// that name to the base class.
    /// </summary>
    public ScaleService_Proxy(IMessage aMessage, IClientChannel aClientChannel)
      : base(aMessage, aClientChannel)
    {
    }

    public ScaleService_Proxy(IMessage aMessage, IClientChannel aClientChannel, String aOverrideInterfaceName)
      : base(aMessage, aClientChannel, aOverrideInterfaceName)
    {
    }

    public ScaleService_Proxy(IRemoteService aRemoteService)
      : base(aRemoteService)
    {
    }
    public ScaleService_Proxy(IRemoteService aRemoteService, String aOverrideInterfaceName)
      : base(aRemoteService, aOverrideInterfaceName)
    {
    }
    #endregion

    /// <summary>
    /// Fixed interface name for this proxy. It is a separate string from the "ScaleLibrary" library
    /// name that each request carries.
    /// </summary>
    protected override String __GetInterfaceName()
    {
      return "ScaleService";
    }

    public virtual bool Ping()
    {
      // Every method here follows the same order: get, initialize, write arguments, finalize,
      // dispatch, read, clear. Arguments must be written before FinalizeMessage. Result is read
      // only after Dispatch returns, so each call waits on the channel for the reply.
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "Ping");

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      bool __result = lMessage.ReadBoolean("Result");
      // The result is copied into a local before Clear empties the message, so clearing cannot
      // lose it.
      lMessage.Clear();
      return __result;
    }

    public virtual double GetGross(string ScaleName)
    {
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "GetGross");

      // The argument goes out under the field name "ScaleName". That name and the method name
      // string form the request, so both must match what the other side reads.
      lMessage.WriteAnsiString("ScaleName", ScaleName);

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      double __result = lMessage.ReadDouble("Result");
      lMessage.Clear();
      return __result;
    }

    public virtual string GetUnits(string ScaleName)
    {
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "GetUnits");

      lMessage.WriteAnsiString("ScaleName", ScaleName);

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      // Units come back as an ANSI string, while the weight methods read a double.
      string __result = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return __result;
    }

    public virtual double GetTare(string ScaleName)
    {
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "GetTare");

      lMessage.WriteAnsiString("ScaleName", ScaleName);

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      double __result = lMessage.ReadDouble("Result");
      lMessage.Clear();
      return __result;
    }

    /// <summary>
    /// Writes two fields, ScaleName and then Value. A void method still dispatches and waits, then
    /// clears without reading any field.
    /// </summary>
    public virtual void SetTare(string ScaleName, double Value)
    {
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "SetTare");

      lMessage.WriteAnsiString("ScaleName", ScaleName);
      lMessage.WriteDouble("Value", Value);

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      lMessage.Clear();
    }

    public virtual void AutoTare(string ScaleName)
    {
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "AutoTare");

      lMessage.WriteAnsiString("ScaleName", ScaleName);

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      lMessage.Clear();
    }

    public virtual void ZeroScale(string ScaleName)
    {
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "ZeroScale");

      lMessage.WriteAnsiString("ScaleName", ScaleName);

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      lMessage.Clear();
    }

    /// <summary>
    /// Sends only the method name, with no argument fields and no result read.
    /// </summary>
    public virtual void Reboot()
    {
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "Reboot");

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      lMessage.Clear();
    }

    /// <summary>
    /// Inputs and outputs are addressed by an Id string, not by a scale name.
    /// </summary>
    public virtual bool ReadInput(string Id)
    {
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "ReadInput");

      lMessage.WriteAnsiString("Id", Id);

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      bool __result = lMessage.ReadBoolean("Result");
      lMessage.Clear();
      return __result;
    }

    public virtual void SetOutput(string Id, bool State)
    {
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "SetOutput");

      lMessage.WriteAnsiString("Id", Id);
      // State is written as a boolean field after the Id.
      lMessage.WriteBoolean("State", State);

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      lMessage.Clear();
    }

    public virtual string[] GetScaleNames()
    {
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "GetScaleNames");

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      // The array uses the generic Read with the type string[] and the AnsiString format; the cast
      // gives back the typed array.
      string[] __result = (string[])lMessage.Read("Result", typeof(string[]), StreamingFormat.AnsiString);
      lMessage.Clear();
      return __result;
    }

    public virtual double GetNet(string ScaleName)
    {
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "GetNet");
      
      // Same request shape as GetGross and GetTare; only the method name differs.
      lMessage.WriteAnsiString("ScaleName", ScaleName);

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      double __result = lMessage.ReadDouble("Result");
      lMessage.Clear();
      return __result;
    }

    public virtual string StartVNC(string Password)
    {
      IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "StartVNC");

      // Password goes into the request as a plain ANSI string field. The reply string is returned
      // as it comes.
      lMessage.WriteAnsiString("Password", Password);

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      string __result = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return __result;
    }

    public virtual string StopVNC()
    {
      IMessage lMessage = __GetMessage();
      // Takes no argument, yet returns a string read from "Result", just like StartVNC.
      lMessage.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "StopVNC");

      lMessage.FinalizeMessage();
      __ClientChannel.Dispatch(lMessage);

      string __result = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return __result;
    }

  }

  /// <summary>
  /// Both factories return the IScaleService interface rather than the proxy type, and neither
  /// passes an interface name override.
  /// </summary>
  public class CoScaleService
  {
    public static IScaleService Create(IMessage aMessage, IClientChannel aClientChannel)
    {
      return new ScaleService_Proxy(aMessage, aClientChannel);
    }

    public static IScaleService Create(IRemoteService aRemoteService)
    {
      return new ScaleService_Proxy(aRemoteService);
    }
  }
}
