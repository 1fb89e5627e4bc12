/*
 * Client calls to the "ScaleService" interface of "ScaleLibrary", as Begin/End pairs. They read
 * gross, net and tare weights and units, tare and zero a named scale, read inputs and set outputs
 * by Id, list scale names, reboot, and start or stop VNC. Warning 168, a local declared but never
 * used, is switched off before the code and restored after the namespace. Every Begin method
 * builds a request naming the library, the active interface and the operation, writes its
 * arguments, finalizes it and hands it to AsyncDispatch with the caller's callback and state. Each
 * End method reads the typed "Result" from the reply where there is one, then clears the reply.
 */
#pragma warning disable 168
using System;
using BranoMex.SDK;
using SeltaTro;


namespace SeltaTro {
  /// <summary>
  /// Each operation is a Begin/End pair, and End must receive the IAsyncResult its own Begin
  /// returned, because it casts that result to IClientAsyncResult to reach the reply.
  /// </summary>
  public class ScaleService_AsyncProxy : AsyncProxy,IScaleService_Async,IROService_Async {
    public ScaleService_AsyncProxy(IMessage aMessage, IClientChannel aClientChannel) : base(aMessage, aClientChannel) {  }
    public ScaleService_AsyncProxy(IMessage aMessage, IClientChannel aClientChannel, string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName) {  }
    public ScaleService_AsyncProxy(IRemoteService aRemoteService) : base(aRemoteService) {  }
    public ScaleService_AsyncProxy(IRemoteService aRemoteService, string aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName) {  }
  
    /// <summary>
    /// Supplies "ScaleService" as the base interface name; requests use __GetActiveInterfaceName
    /// when they are built.
    /// </summary>
    protected override string __GetInterfaceName() {
      return "ScaleService";
    }
    
    
    public virtual IAsyncResult BeginPing(AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "Ping");
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual bool EndPing(IAsyncResult __AsyncResult) {
      // A null argument throws NullReferenceException on .Message, and a result that is not an
      // IClientAsyncResult makes the cast throw InvalidCastException.
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      bool __Result = __ReturnMessage.ReadBoolean("Result"); /* bool */
      __ReturnMessage.Clear();
      return __Result;
    }
    
    
    public virtual IAsyncResult BeginGetGross(string ScaleName, AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "GetGross");
      // The scale is chosen by its ScaleName, written as an ANSI string. GetGross, GetUnits,
      // GetTare, SetTare, AutoTare, ZeroScale and GetNet all identify the scale this way.
      __Message.WriteAnsiString("ScaleName", ScaleName); /* String */
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual double EndGetGross(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      // Weight readings come back as doubles through ReadDouble, while GetUnits returns a string
      // through ReadAnsiString.
      double __Result = __ReturnMessage.ReadDouble("Result"); /* Double */
      __ReturnMessage.Clear();
      return __Result;
    }
    
    
    public virtual IAsyncResult BeginGetUnits(string ScaleName, AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "GetUnits");
      __Message.WriteAnsiString("ScaleName", ScaleName); /* String */
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual string EndGetUnits(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      string __Result = __ReturnMessage.ReadAnsiString("Result"); /* String */
      __ReturnMessage.Clear();
      return __Result;
    }
    
    
    public virtual IAsyncResult BeginGetTare(string ScaleName, AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "GetTare");
      __Message.WriteAnsiString("ScaleName", ScaleName); /* String */
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual double EndGetTare(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      double __Result = __ReturnMessage.ReadDouble("Result"); /* Double */
      __ReturnMessage.Clear();
      return __Result;
    }
    
    
    public virtual IAsyncResult BeginSetTare(string ScaleName, double Value, AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "SetTare");
      __Message.WriteAnsiString("ScaleName", ScaleName); /* String */
      // SetTare writes the double Value after the scale name, and its reply carries no result.
      __Message.WriteDouble("Value", Value); /* Double */
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual void EndSetTare(IAsyncResult __AsyncResult) {
      // Void End methods read no value, but they still take the reply from the result and clear
      // it; EndAutoTare, EndZeroScale, EndReboot and EndSetOutput do the same.
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      __ReturnMessage.Clear();
    }
    
    
    public virtual IAsyncResult BeginAutoTare(string ScaleName, AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "AutoTare");
      __Message.WriteAnsiString("ScaleName", ScaleName); /* String */
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual void EndAutoTare(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      // AutoTare's reply is cleared without being read.
      __ReturnMessage.Clear();
    }
    
    
    public virtual IAsyncResult BeginZeroScale(string ScaleName, AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "ZeroScale");
      __Message.WriteAnsiString("ScaleName", ScaleName); /* String */
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual void EndZeroScale(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      // ZeroScale likewise returns nothing to the caller.
      __ReturnMessage.Clear();
    }
    
    
    public virtual IAsyncResult BeginReboot(AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      // Reboot sends no arguments and names no scale.
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "Reboot");
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual void EndReboot(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      __ReturnMessage.Clear();
    }
    
    
    public virtual IAsyncResult BeginReadInput(string Id, AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "ReadInput");
      // Inputs and outputs are addressed by an Id string rather than by a scale name.
      __Message.WriteAnsiString("Id", Id); /* String */
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual bool EndReadInput(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      // ReadInput's reply is read as a boolean.
      bool __Result = __ReturnMessage.ReadBoolean("Result"); /* bool */
      __ReturnMessage.Clear();
      return __Result;
    }
    
    
    public virtual IAsyncResult BeginSetOutput(string Id, bool State, AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "SetOutput");
      __Message.WriteAnsiString("Id", Id); /* String */
      // SetOutput writes the boolean State after the Id, and its reply carries no result.
      __Message.WriteBoolean("State", State); /* bool */
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual void EndSetOutput(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      __ReturnMessage.Clear();
    }
    
    
    public virtual IAsyncResult BeginGetScaleNames(AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      // GetScaleNames takes no arguments.
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "GetScaleNames");
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual string[] EndGetScaleNames(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      // The names are read as String[] with StreamingFormat.AnsiString, so the array elements are
      // streamed as ANSI strings; the cast to string[] matches the requested type.
      string[] __Result = (string[])__ReturnMessage.Read("Result", typeof(String[]),StreamingFormat.AnsiString); /* String[] */
      __ReturnMessage.Clear();
      return __Result;
    }
    
    
    public virtual IAsyncResult BeginGetNet(string ScaleName, AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "GetNet");
      __Message.WriteAnsiString("ScaleName", ScaleName); /* String */
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual double EndGetNet(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      double __Result = __ReturnMessage.ReadDouble("Result"); /* Double */
      __ReturnMessage.Clear();
      return __Result;
    }
    
    
    public virtual IAsyncResult BeginStartVNC(string Password, AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "StartVNC");
      // StartVNC sends its Password as an ANSI string and gets a string back in "Result".
      __Message.WriteAnsiString("Password", Password); /* String */
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual string EndStartVNC(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      string __Result = __ReturnMessage.ReadAnsiString("Result"); /* String */
      __ReturnMessage.Clear();
      return __Result;
    }
    
    
    public virtual IAsyncResult BeginStopVNC(AsyncCallback __Callback, Object __UserData) {
      IMessage __Message = __GetMessage();
      __Message.InitializeRequestMessage(__ClientChannel, "ScaleLibrary", __GetActiveInterfaceName(), "StopVNC");
      // StopVNC sends no arguments but, like StartVNC, returns a string.
      __Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(__Message, __Callback, __UserData);
    }

    public virtual string EndStopVNC(IAsyncResult __AsyncResult) {
      IMessage __ReturnMessage = ((IClientAsyncResult)__AsyncResult).Message;
      // The string is read before Clear, so it survives the reply being cleared.
      string __Result = __ReturnMessage.ReadAnsiString("Result"); /* String */
      __ReturnMessage.Clear();
      return __Result;
    }
  
  
  }


}
#pragma warning restore 168
