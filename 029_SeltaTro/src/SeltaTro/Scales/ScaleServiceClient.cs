/*
 * Static client for a remote scale service reached over HTTP with binary messages. Connect lazily
 * builds one shared channel and service proxy from Host and Port. Every operation first calls
 * Ping, which reconnects once on failure, and then either makes its own remote call or throws an
 * exception naming the URL when the server cannot be reached.
 */
using System;
using System.IO;
using BranoMex.SDK;
using ManagedFramework.Collections;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using CbScaleConfiguration;
using SeltaTro.Controls;
using SeltaTro.Dialogs;
using SeltaTro.Serial;
using SeltaTro.Scales;

namespace SeltaTro.Scales
{
  public static class ScaleServiceClient
  {

    private static string fHost;
    public static string Host
    {
      get => fHost;
      set => fHost = value;
    }

    private static int fPort;
    public static int Port
    {
      get => fPort;
      set => fPort = value;
    }

    public static string URL
    {
      get
      {
        return string.Format("http://{0}:{1}/bin", Host, Port);
      }
    }

    static IpHttpClientChannel lClientChannel = null;
    static IScaleService lService;

    public static void Connect()
    {
      // Does nothing once connected, so a change to Host or Port takes effect only after
      // Disconnect.
      if (lClientChannel == null)
      {
        lClientChannel = new IpHttpClientChannel();
        lClientChannel.TargetUrl = ScaleServiceClient.URL;
        lService = CoScaleService.Create(
												 new BinMessage(),
												 lClientChannel);
      }
    }

    /// <summary>
    /// Disposes the channel and clears both statics so the next Connect starts from scratch.
    /// </summary>
    public static void Disconnect()
    {
      lClientChannel.Dispose();
      lService = null;
      lClientChannel = null;
    }

    /// <summary>
    /// An exception on the first attempt drops the connection and retries once on a fresh one; a
    /// second failure returns false instead of throwing. A false reply from the service also
    /// returns false, without a retry.
    /// </summary>
    public static bool Ping()
    {
      try
      {
        Connect();
        return lService.Ping();
      }
      catch
      {
        Disconnect();

        try
        {
          Connect();
          return lService.Ping();
        }
        catch { return false; }
      }
    }

    public static void ZeroScale(string scaleName)
    {
      // Each operation costs two round trips, the ping and the call itself; exceptions thrown by
      // the call are not caught here.
      if (ScaleServiceClient.Ping())
      {
        lService.ZeroScale(scaleName);
      }
      else throw new Exception(string.Format("Cannot connect to server: {0}", ScaleServiceClient.URL));
    }

    public static void RebootScale()
    {
      if (ScaleServiceClient.Ping())
      {
        lService.Reboot();
      }
      else throw new Exception(string.Format("Cannot connect to server: {0}", ScaleServiceClient.URL));
    }

    public static void AutoTare(string scaleName)
    {
      if (ScaleServiceClient.Ping())
      {
        lService.AutoTare(scaleName);
      }
      else throw new Exception(string.Format("Cannot connect to server: {0}", ScaleServiceClient.URL));
    }

    /// <summary>
    /// Returns whatever the service reports; a failed ping throws instead of returning a value.
    /// </summary>
    public static double GetGross(string scaleName)
    {
      if (ScaleServiceClient.Ping())
      {
        return lService.GetGross(scaleName);
      }
      else throw new Exception(string.Format("Cannot connect to server: {0}", ScaleServiceClient.URL));
    }

    public static double GetTare(string scaleName)
    {
      if (ScaleServiceClient.Ping())
      {
        return lService.GetTare(scaleName);
      }
      else throw new Exception(string.Format("Cannot connect to server: {0}", ScaleServiceClient.URL));
    }

    public static string GetUnits(string scaleName)
    {
      if (ScaleServiceClient.Ping())
      {
        return lService.GetUnits(scaleName);
      }
      else throw new Exception(string.Format("Cannot connect to server: {0}", ScaleServiceClient.URL));
    }

    public static bool ReadInput(string Id)
    {
      if (ScaleServiceClient.Ping())
      {
        return lService.ReadInput(Id);
      }
      else throw new Exception(string.Format("Cannot connect to server: {0}", ScaleServiceClient.URL));
    }

    public static void SetOutput(string Id, bool State)
    {
      if (ScaleServiceClient.Ping())
      {
        lService.SetOutput(Id, State);
      }
      else throw new Exception(string.Format("Cannot connect to server: {0}", ScaleServiceClient.URL));
    }

    public static void SetTare(string scaleName, double Tare)
    {
      if (ScaleServiceClient.Ping())
      {
        lService.SetTare(scaleName, Tare);
      }
      else throw new Exception(string.Format("Cannot connect to server: {0}", ScaleServiceClient.URL));
    }

  }
}
