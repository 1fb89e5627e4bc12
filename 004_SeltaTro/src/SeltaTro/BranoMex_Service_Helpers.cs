/*
 * Serves a remote scale service. Each static Invoke_ method handles one operation: it reads that
 * operation's named parameters from the incoming message, casts the service instance to
 * IScaleService and calls the matching method. It then turns the same message into a
 * "<Operation>Response" message, writes any return value under "Result", finalizes it and reports
 * the response options. In every method the reads happen before InitializeResponseMessage is
 * called. ScaleService_Activator supplies the service instances these methods receive.
 */
using System;
using BranoMex.SDK;
using BranoMex.SDK.Server;
namespace SeltaTro
{
  [System.Reflection.ObfuscationAttribute(Exclude = true)]
  [InvokerAttribute()]
  public class ScaleService_Invoker : Invoker
  {
    public ScaleService_Invoker() : base()
    {
    }
    
    /// <summary>
    /// Ping reads no parameters and only reports the Boolean returned by the service.
    /// </summary>
    public static void Invoke_Ping(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      Boolean __result_Ping = ((IScaleService)__Instance).Ping();
      // The three strings give the library, service and response message names; every method
      // follows the same pattern, with its own operation name before "Response".
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "PingResponse");
      __Message.WriteBoolean("Result", __result_Ping);
      __Message.FinalizeMessage();
      __oResponseOptions = ResponseOptions.roDefault;
    }
    
    public static void Invoke_GetGross(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      // Parameters are read by name, so "ScaleName" must match the name the calling side writes
      // for this operation.
      System.String __param_GetGross_1 = __Message.ReadAnsiString("ScaleName");
      // The cast throws InvalidCastException if the supplied instance does not implement
      // IScaleService; no response is built in that case.
      Double __result_GetGross = ((IScaleService)__Instance).GetGross(__param_GetGross_1);
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "GetGrossResponse");
      __Message.WriteDouble("Result", __result_GetGross);
      __Message.FinalizeMessage();
      __oResponseOptions = ResponseOptions.roDefault;
    }
    
    public static void Invoke_GetUnits(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      System.String __param_GetUnits_1 = __Message.ReadAnsiString("ScaleName");
      String __result_GetUnits = ((IScaleService)__Instance).GetUnits(__param_GetUnits_1);
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "GetUnitsResponse");
      // The unit text is written as an ANSI string, the same encoding used to read string
      // parameters.
      __Message.WriteAnsiString("Result", __result_GetUnits);
      __Message.FinalizeMessage();
      __oResponseOptions = ResponseOptions.roDefault;
    }
    
    public static void Invoke_GetTare(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      System.String __param_GetTare_1 = __Message.ReadAnsiString("ScaleName");
      Double __result_GetTare = ((IScaleService)__Instance).GetTare(__param_GetTare_1);
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "GetTareResponse");
      __Message.WriteDouble("Result", __result_GetTare);
      __Message.FinalizeMessage();
      __oResponseOptions = ResponseOptions.roDefault;
    }
    
    public static void Invoke_SetTare(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      System.String __param_SetTare_1 = __Message.ReadAnsiString("ScaleName");
      // SetTare reads two parameters, ScaleName first and then the Double named "Value", before
      // calling the service.
      Double __param_SetTare_2 = __Message.ReadDouble("Value");
      ((IScaleService)__Instance).SetTare(__param_SetTare_1, __param_SetTare_2);
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "SetTareResponse");
      __Message.FinalizeMessage();
      // An empty response is still initialized and finalized, but roNoResponse is reported here,
      // unlike roDefault in the methods that return a value.
      __oResponseOptions = ResponseOptions.roNoResponse;
    }
    
    public static void Invoke_AutoTare(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      System.String __param_AutoTare_1 = __Message.ReadAnsiString("ScaleName");
      ((IScaleService)__Instance).AutoTare(__param_AutoTare_1);
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "AutoTareResponse");
      __Message.FinalizeMessage();
      // AutoTare follows the SetTare pattern: it returns nothing, so it reports roNoResponse.
      __oResponseOptions = ResponseOptions.roNoResponse;
    }
    
    public static void Invoke_ZeroScale(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      System.String __param_ZeroScale_1 = __Message.ReadAnsiString("ScaleName");
      ((IScaleService)__Instance).ZeroScale(__param_ZeroScale_1);
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "ZeroScaleResponse");
      __Message.FinalizeMessage();
      __oResponseOptions = ResponseOptions.roNoResponse;
    }
    
    public static void Invoke_Reboot(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      ((IScaleService)__Instance).Reboot();
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "RebootResponse");
      __Message.FinalizeMessage();
      __oResponseOptions = ResponseOptions.roNoResponse;
    }
    
    public static void Invoke_ReadInput(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      // The digital input and output operations identify their target by "Id" rather than by
      // "ScaleName".
      System.String __param_ReadInput_1 = __Message.ReadAnsiString("Id");
      Boolean __result_ReadInput = ((IScaleService)__Instance).ReadInput(__param_ReadInput_1);
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "ReadInputResponse");
      __Message.WriteBoolean("Result", __result_ReadInput);
      __Message.FinalizeMessage();
      __oResponseOptions = ResponseOptions.roDefault;
    }
    
    public static void Invoke_SetOutput(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      System.String __param_SetOutput_1 = __Message.ReadAnsiString("Id");
      // The requested output state travels as a Boolean named "State" and is passed straight to
      // SetOutput.
      Boolean __param_SetOutput_2 = __Message.ReadBoolean("State");
      ((IScaleService)__Instance).SetOutput(__param_SetOutput_1, __param_SetOutput_2);
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "SetOutputResponse");
      __Message.FinalizeMessage();
      __oResponseOptions = ResponseOptions.roNoResponse;
    }
    
    public static void Invoke_GetScaleNames(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      // The disposer tracks the returned array, so the finally block releases it whether or not
      // writing the response throws.
      ObjectDisposer __objDisposer = new ObjectDisposer(1);
      try
      {
        String[] __result_GetScaleNames = ((IScaleService)__Instance).GetScaleNames();
        // The array is registered only after GetScaleNames returns; if that call throws, the
        // finally block disposes an empty disposer.
        __objDisposer.Add(__result_GetScaleNames);
        __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "GetScaleNamesResponse");
        // Unlike the scalar results, the array is written through the general Write call, which
        // needs its type and StreamingFormat.AnsiString so that each name is encoded like the
        // other string results.
        __Message.Write("Result", __result_GetScaleNames, typeof(String[]), StreamingFormat.AnsiString);
        __Message.FinalizeMessage();
        __oResponseOptions = ResponseOptions.roDefault;
      }
      finally
      {
        // Disposal happens after FinalizeMessage on the normal path, so the array is still
        // available while the response is written.
        __objDisposer.Dispose();
      }
    }
    
    public static void Invoke_GetNet(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      System.String __param_GetNet_1 = __Message.ReadAnsiString("ScaleName");
      // GetNet is read and answered like GetGross and GetTare: a scale name in, a Double out.
      Double __result_GetNet = ((IScaleService)__Instance).GetNet(__param_GetNet_1);
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "GetNetResponse");
      __Message.WriteDouble("Result", __result_GetNet);
      __Message.FinalizeMessage();
      __oResponseOptions = ResponseOptions.roDefault;
    }
    
    public static void Invoke_StartVNC(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      // The password arrives as a plain ANSI string parameter, and StartVNC's string result is
      // sent back unchanged.
      String __param_StartVNC_1 = __Message.ReadAnsiString("Password");
      string __result_StartVNC = ((IScaleService)__Instance).StartVNC(__param_StartVNC_1);
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "StartVNCResponse");
      __Message.WriteAnsiString("Result", __result_StartVNC);
      __Message.FinalizeMessage();
      __oResponseOptions = ResponseOptions.roDefault;
    }
    
    public static void Invoke_StopVNC(IROService __Instance, IMessage __Message, IServerChannelInfo __ServerChannelInfo, out ResponseOptions __oResponseOptions)
    {
      // StopVNC takes no parameters but, unlike the other parameterless commands, returns a string
      // and so uses roDefault.
      String __result_StopVNC = ((IScaleService)__Instance).StopVNC();
      __Message.InitializeResponseMessage(__ServerChannelInfo, "ScaleLibrary", "ScaleService", "StopVNCResponse");
      __Message.WriteAnsiString("Result", __result_StopVNC);
      __Message.FinalizeMessage();
      __oResponseOptions = ResponseOptions.roDefault;
    }
  }
  
  [BranoMex.SDK.ActivatorAttribute()]
  [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = false)]
  public class ScaleService_Activator : ServiceActivator
  {
    public ScaleService_Activator() : base()
    {
    }
    
    /// <summary>
    /// Each call creates a fresh ScaleService; nothing here caches or reuses an instance between
    /// requests.
    /// </summary>
    public override IROService CreateInstance()
    {
      return new ScaleService();
    }
  }
}
