/*
 * Static entry points that connect the serial port configurations to the local command manager and
 * the forms. GetCOMList asks the command manager for the port list and parses the names out of its
 * XML-like reply. GetCOMConfigurations and the Set and Reset helpers build COMConfiguration
 * objects from each port's file, change them and save them, and saving raises
 * COMConfigurationChanged. The other helpers show the list and detail forms and write the native
 * log path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Log;
using DorteTor.Path;
using TaskManager;
using System.IO;

namespace CbHardwareConfiguration
{
    public static class Command
    {
        private const string CMD_GET_COM_LIST = "<Command><Name>Core.GetCOMList</Name><Data/></Command>";

        private static readonly string CONFIG_FILE = EnvironmentInfo.Instance.UMFConfigFolder + "\\logcfg.txt";
        private const string CMD_LOAD_CONFIG = "<Command><Name>Core.InitLog</Name><Data></Data></Command>";

        public static List<string> GetCOMList()
        {
            List<string> com = new List<string>();
            try
            {
                string resp = CbCommunication.LocalCommandManager.SendCommand(CMD_GET_COM_LIST);
                // The reply is cut at every '>' rather than parsed as XML; a piece such as <COM
                // Instance="COM3"/ becomes COM3 once the text after '=' is taken and the quotes,
                // slashes and other listed punctuation are removed.
                string[] ss = resp.Split('>');
                foreach (string t in ss)
                {
                    // IndexOf > 0 skips a piece that starts with "Instance"; the match ignores
                    // case.
                    if (t.IndexOf("Instance", StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        string svalue = t;
                        svalue = svalue.Substring(svalue.IndexOf('=') + 1, svalue.Length - svalue.IndexOf('=') - 1);
                        svalue = Regex.Replace(svalue, "[/@,\\.\";'\\\\]", String.Empty);
                        svalue = svalue.Trim();
                        if (!com.Contains(svalue))
                        {
                            com.Add(svalue);
                        }
                    }
                }

                // Sorts by the number after "COM", so COM10 comes after COM3 instead of before it;
                // a name that is not COM followed by digits throws here.
                var sortedCom = from s in com orderby Convert.ToUInt32(s.Replace("COM", "")) ascending select s;
                return sortedCom.ToList();
            }
            catch (Exception err)
            {
                // A failure in either the command or the sort is logged, and the names collected
                // so far are returned unsorted, so callers get a list rather than an exception.
                LogFile.StoreError(err);
                return com;
            }
        }

        public static List<COMConfiguration> GetCOMConfigurations()
        {
            // Each port's file is read separately; a port without a file gives an object holding
            // defaults.
            return GetCOMList().Select(com => GetCOMConfiguration(com)).ToList();
        }

        public static COMConfiguration GetCOMConfiguration(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            COMConfiguration config = new COMConfiguration();
            config.LoadFromFile(name);
            return config;
        }

        public static void SetCOMConfiguration(string name, string description)
        {
            COMConfiguration config = GetCOMConfiguration(name);
            if(config == null)
            {
                return;
            }
            // Disables the port and stores the description; Save writes only if either value
            // changed.
            config.Enabled = false;
            config.Description = description;
            config.Save();
        }

        public static void ResetCOMConfiguration(string name)
        {
            COMConfiguration config = GetCOMConfiguration(name);
            if (config == null)
            {
                return;
            }           
            config.Enabled = true;
            // Setting the "NULL" sentinel makes DescriptionString report the port as free.
            config.Description = "NULL";
            config.Save();
        }

        public static void ShowCOMListForm()
        {
            var form = new COMConfigurationListForm();
            form.Init();
            form.ShowDialog();
        }

        public static void SetNativeLogPath(string path)
        {
            try
            {
                // Overwrites logcfg.txt with the bare path, then sends Core.InitLog; an error from
                // either step is shown rather than thrown.
                using (StreamWriter writer = new StreamWriter(CONFIG_FILE))
                {
                    writer.Write(path);
                }
                CbCommunication.LocalCommandManager.SendCommand(CMD_LOAD_CONFIG);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }


        public static void ShowCOMConfigurationForm(string name)
        {
            var form = new COMConfigurationForm();
            form.Init(name);
            form.ShowDialog();
        }

        public static event EventHandler COMConfigurationChanged;

        /// <summary>
        /// Called by COMConfiguration.Save after the file is written and the reload command is
        /// sent; subscribers receive a null sender and null arguments.
        /// </summary>
        internal static void OnCOMConfigurationChanged()
        {
            if (COMConfigurationChanged != null)
            {
                COMConfigurationChanged(null, null);
            }
        }
    }
}
