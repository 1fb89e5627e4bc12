/*
 * Serves as the single shared entry point that prepares the double-weighing, network and serial
 * configuration stores on one connection and command, and swaps decimal separators in text.
 * Callers get it through Instance and call Init once before using those stores.
 */
using DBLib;
using PrintedDataString.Configuration.DoubleWeighing;
using PrintedDataString.Configuration.Network;
using PrintedDataString.Configuration.Serial;
using System;
using System.Data;

namespace PrintedDataString.Configuration
{
  public class ConfigManager
  {
    public const string CommaDecSep = "Comma";
    public const string DotDecSep = "Dot";
    public const string Spool = "Spool";
    public const string Archive = "Archive";
    public const string OnRequest = "OnRequest";
    
    private static readonly ConfigManager instance = new ConfigManager();
    private static readonly object pSyncObject = new object();

    /// <summary>
    /// Empty static constructor so the static fields are set up when the type is first used.
    /// </summary>
    static ConfigManager()
    { }

    public static ConfigManager Instance
    {
      get 
      {
        lock (pSyncObject)
        {
          return instance;
        }
      }
    }

    private ConfigManager()
    { 
    }

    public  void Init(DispatcherConnection connectionManager, IDbCommand command)
    {
      DWeighingCfgDbManager.DWeighingCfgDbMgr.Init(connectionManager, command);
      NetworkCfgDbManager.NetworkCfgDbMgr.Init(connectionManager, command);
      SerialCfgDbManager.SerialCfgDbMgr.Init(connectionManager, command);
    }

    public string ReplaceDecimalSeparator(string str, string decimalSeparator)
    {
      if (string.IsNullOrEmpty(str))
        return str;

      // Any other value, DotDecSep or null included, gives dots: "1,5" becomes "1.5".
      if (decimalSeparator == CommaDecSep)
        return str.Replace('.',',');
      else
        return str.Replace(',','.');      
    }
  } 
}
