using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using LanraBex.Client.Net;
using LanraBex.Shared.Commands;
using LanraBex.Shared.Data.Device;
using LanraBex.Shared.Data.Serialization;
using LanraBex.Shared.Data.SQL;
using LanraBex.Client.LanraBexSvc;

namespace LanraBex.Client
{
    /// <summary>
    /// Interacts with UMF to gather configuration meta-data about the device.
    /// </summary>
    /// <remarks>The gathering of data in this class is to be contained to only
    /// initialization. After the client is initialized this class will no
    /// longer be needed and primary communication with UMF via UMFCommand
    /// will take place.</remarks>
   public static class Initializer
   {
       /// <summary>
       /// Always reports the attached device as a Digital Scale.
       /// </summary>
       /// <param name="NetClient"></param>
       /// <returns></returns>
       public static bool isDigital(NetSocket NetClient)
       {
           return true;
       }

       /// <summary>
       /// Gets the device AliasCodes.
       /// </summary>
       /// <param name="NetClient">Pass in a nest socket to talk to UMF</param>
       /// <returns></returns>
       public static AliasCodes GetAliasCodes(NetSocket NetClient)
       {
           // "A" is always present as the first alias, so callers get at least one alias even when
           // the query fails.
           var aliasCodes = new AliasCodes {Aliases = new List<AliasCode>()};
           aliasCodes.Aliases.Add(new AliasCode { Alias = "A", Instance = "Default" });
           aliasCodes.AliasString = "A";

           aliasCodes.lstAliasCodes = new List<string>() { "A" };
           const string RequiredAliases = "B,C,D,E,F,G";

           ResultOperation resultOperation = Serializer.DeserializeCommand(UMFCommand.GetAliasCodesOperation, "A", NetClient);
           if (resultOperation.error != null)
           {
               HandleInitializeFailure("Get Alias Codes", resultOperation.error.MsgDetails);
               return aliasCodes;
           }

           if (resultOperation.ok != null && resultOperation.ok.alias != null && resultOperation.ok.alias.aliasItem != null)
           {
               foreach (var aliasItem in resultOperation.ok.alias.aliasItem)
               {
                   // This is a substring test against the comma list, so any alias that occurs in
                   // that text passes, including "," or an empty string. Duplicates returned by
                   // the service are added again.
                   if (RequiredAliases.Contains(aliasItem.Alias))
                   {
                       aliasCodes.Aliases.Add(new AliasCode
                       {
                           Alias = aliasItem.Alias,
                           Instance = aliasItem.Instance
                       });
                       aliasCodes.AliasString += "," + aliasItem.Alias;
                       aliasCodes.lstAliasCodes.Add(aliasItem.Alias);
                   }
               }
           }
           return aliasCodes;
       }

       /// <summary>
       /// Obtain a default LoadCell object - mostly used when instances of the UMF can't be reached
       /// </summary>
       /// <param name="NetClient">NetSocket to contact UMF via</param>
       /// <param name="Alias">Alias (instance of UMF) to query</param>
       /// <returns>A default LoadCells object</returns>
       public static LoadCells GetLoadCellsData(NetSocket NetClient, string Alias)
       {
           return new LoadCells();
        }

       public static List<LoadCell> GetCells(NetSocket NetClient,List<string> lstAlias)
       {
           List<LoadCell> lstCells = new List<LoadCell>();
           // Each alias is tried on its own. A failing alias is logged and left out, so the result
           // can be shorter than the input.
           foreach (string Alias in lstAlias)
           {
               try
               {
                   LoadCell ls = new LoadCell();
                   ResultOperation resultOperation = Serializer.DeserializeCommand(UMFCommand.GetCellOperationsPerformed, Alias, NetClient);

                   if (resultOperation.error != null)
                       throw new Exception(resultOperation.error.MsgDetails);

                   if (resultOperation.ok != null && resultOperation.ok.Sender != null && resultOperation.ok.Sender.Value != null)
                       ls.Alias = resultOperation.ok.Sender.Value;

                   if (resultOperation.ok != null && resultOperation.ok.read != null && resultOperation.ok.read.item != null && resultOperation.ok.read.item.Count > 0)
                       ls.TotalCells = Int32.Parse(resultOperation.ok.read.item[0].Value);
                   lstCells.Add(ls);
               }
               catch (Exception ex)
               {
                   HandleInitializeFailure("GetCells", "Exception: "+ex.Message);
               }
            }
           return lstCells;
       }

       public static List<ScaleDiagnostic> GetScaleDiag(NetSocket NetClient, List<string> lstAlias)
       {
           List<ScaleDiagnostic> lstScale = new List<ScaleDiagnostic>();
           // Unlike GetCells, one failure stops the loop, so the aliases already processed are
           // returned and the rest are skipped.
           try
           {

               foreach (string Alias in lstAlias)
               {
                   ScaleDiagnostic scale = new ScaleDiagnostic();
                   scale.Alias = Alias;
                   ResultOperation resultOperation = Serializer.DeserializeCommand(UMFCommand.GetSystemStatus, Alias, NetClient);
                   if (resultOperation.error != null)
                       throw new Exception(resultOperation.error.MsgDetails);

                   if (resultOperation.ok != null && resultOperation.ok.read != null && resultOperation.ok.read.item != null)
                   {
                       foreach (var item in resultOperation.ok.read.item)
                           switch (item.Name)
                           {
                               case "serial no.":
                                   scale.SerialNumber = item.Value;
                                   break;
                               case "Temp C":
                                   scale.Temperature = Conversion.ConvertToFloat(item.Value);
                                   break;
                               case "dip switch":
                                   scale.DipSwitch = item.Value;
                                   break;
                               case "Power Sup.":
                                   scale.PowerSupply = Conversion.ConvertToFloat(item.Value);
                                   break;
                               case "Max.V":
                                   scale.MaxVoltage = Conversion.ConvertToFloat(item.Value);
                                   break;
                               case "Cell V":
                                   scale.CellV = item.Value;
                                   break;
                           }
                   }
                   lstScale.Add(scale);
               }
           }
           catch (Exception ex)
           {
               HandleInitializeFailure("GetScaleDiagnostics", "Exception: " + ex.Message);
           }
           return lstScale;
       }

       /// <summary>
       /// Gets the device DateTime. 
       /// </summary>
       /// <param name="NetClient">Pass in a nest socket to talk to UMF</param>
       /// <param name="lstAlias">List of Alias to query the DateTime from</param>
       /// <returns></returns>
       public static DeviceDateTime GetDeviceDateTime(NetSocket NetClient, List<string> lstAlias)
       {
           DeviceDateTime dataBag = new DeviceDateTime();
           // start with the current date time 
           dataBag.CurrentDateTime = System.DateTime.Now;

           // Only alias "A" is queried, and lstAlias is not used.
           ResultOperation resultOperation = Serializer.DeserializeCommand(UMFCommand.GetDeviceTime, "A", NetClient);
           if (resultOperation.error != null)
           {
               HandleInitializeFailure("Get Device Date Time", resultOperation.error.MsgDetails);
               // On an error reply the local current time is returned. A reply that is missing its
               // date or time returns MinValue instead, so callers can tell those cases apart.
               return dataBag;
           }


           string date = null;
           string timeValue = null;
           
           if (resultOperation.ok != null)
           {
               if (resultOperation.ok.dateTimeData != null)
               {
                   if (resultOperation.ok.dateTimeData.Date != null)
                       date = resultOperation.ok.dateTimeData.Date;
                   if (resultOperation.ok.dateTimeData.Time != null)
                       timeValue = resultOperation.ok.dateTimeData.Time;
               }
           }

           if (date == null || timeValue == null)
           {
               // we didn't get what we wanted, so just indicate it
               dataBag.CurrentDateTime = System.DateTime.MinValue;

               return dataBag;
           }

           // The device may separate time parts with dots. For example "12.30.05" becomes
           // "12:30:05" before parsing.
           if (timeValue.Contains("."))
               timeValue = timeValue.Replace(".", ":");

           dataBag.CurrentDateTime = Conversion.ConvertToDTTM(date + " " + timeValue);

           return dataBag;
       }
       
       private static void HandleInitializeFailure(string fromFunction, string errorMessage)
        {
           Trace.WriteLine(string.Format("Initialization Error during {0}. Error: {1}", fromFunction, errorMessage));
        }


        /// <summary>
        /// This will check to see the public
        /// IP address
        /// </summary>
        /// <returns></returns>
        public static string GetPublicIPAddress()
        {
            try
            {
                var svc = new soapDataService();
                // If the service call fails, this falls back to the first IPv4 address of the
                // host.
                return svc.GetPublicIP();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception Getting PublicIP " + ex.Message);
                return GetPrivateIPAddress();
            }
        }

        /// <summary>
        /// This function will try to grab the Private IPAddress
        /// Limited protection in regards to IPV6, but will work
        /// find for release 1.
        /// </summary>
        /// <returns></returns>
        public static string GetPrivateIPAddress()
        {
            try
            {
                IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                        return ip.ToString();
                }
                return new soapDataService().GetPublicIP();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception Gathering PrivateIPAddress " + ex.Message);
                return "0.0.0.0";
            }
        }

    }
}
