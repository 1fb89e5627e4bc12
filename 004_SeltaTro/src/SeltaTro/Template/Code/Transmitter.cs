using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using SeltaTro.Garvevo;
using SeltaTro.Components;
using SeltaTro.Serial;
using SeltaTro.Forms;
using SeltaTro.Utility;
using SeltaTro.Controls;
using SeltaTro.Template.Application;
using System.Diagnostics;
using System.Data;
#if !X86
using Microsoft.WindowsCE.Forms;
#endif

namespace SeltaTro.Template.Code
{
    public static class Transmitter
    { 
        private static Dictionary<Guid, InputInterpreter> _Interpreters = new Dictionary<Guid, InputInterpreter>();
        public static Dictionary<Guid, InputInterpreter> Interpreters { get { return _Interpreters; } }
        private static Dictionary<Guid, UniPort> _Ports = new Dictionary<Guid, UniPort>();
        public static Dictionary<Guid, UniPort> Ports { get { return _Ports; } }
        private static Dictionary<string, RemoteScale> _Scales = new Dictionary<string, RemoteScale>();
        public static Dictionary<string, RemoteScale> Scales { get { return _Scales; } }
        private static List<CustomTransmit> _Transmits = new List<CustomTransmit>();
        public static List<CustomTransmit> Transmits { get { return _Transmits; } }

        /// <summary>
        /// Creates and Starts all Ports, Transmissions, Scale Protocols and Inputs
        /// </summary>
        public static void Start()
        {
            try
            {
                DataTable Configs = ZendaliaApplication.Session.GetAllRecords("Ports");
                foreach (DataRow Config in Configs.Rows) CreatePort(Config);
            }
            catch (Exception e)
            {
                ErrorDialog.ShowException(e);
            }

            try
            {
                DataTable Configs = ZendaliaApplication.Session.GetAllRecords("Scales");
                foreach (DataRow Config in Configs.Rows) CreateScale(Config);
            }
            catch (Exception e)
            {
                ErrorDialog.ShowException(e);
            }

            try
            {
                DataTable Configs = ZendaliaApplication.Session.GetAllRecords("Transmits");
                foreach (DataRow Config in Configs.Rows)
                    CreateTransmit(Config);
            }
            catch (Exception e)
            {
                ErrorDialog.ShowException(e);
            }

            try
            {
                DataTable Configs = ZendaliaApplication.Session.GetAllRecords("Interpreters");
                foreach (DataRow Config in Configs.Rows)
                    CreateInterpreter(Config);
            }
            catch (Exception e)
            {
                ErrorDialog.ShowException(e);
            }        


        }

        private static void CreatePort(DataRow Config)
        {
            try
            {
                Guid OID = (Guid)Config["Oid"];
                if (Ports.ContainsKey(OID)) return;
                UniPort port = new UniPort();
                Ports.Add(OID,port);

                switch (Convert.ToInt32(Config["Mode"]))
                {
                    case 1: port.Mode = UniPort.PortMode.TCP; break;
                    case 2: port.Mode = UniPort.PortMode.SERVER; break;
                    default: port.Mode = UniPort.PortMode.COM; break;
                }

                if (!Config.IsNull("Host")) port.Host = Config["Host"].ToString();
                port.Port = Convert.ToInt32(Config["Port"]);

                switch (Convert.ToInt32(Config["Baud"]))
                {
                    case 0: port.Baud = UniPort.BaudRate.br300; break;
                    case 1: port.Baud = UniPort.BaudRate.br600; break;
                    case 2: port.Baud = UniPort.BaudRate.br1200; break;
                    case 3: port.Baud = UniPort.BaudRate.br2400; break;
                    case 4: port.Baud = UniPort.BaudRate.br4800; break;
                    case 5: port.Baud = UniPort.BaudRate.br9600; break;
                    case 6: port.Baud = UniPort.BaudRate.br19200; break;
                    case 7: port.Baud = UniPort.BaudRate.br38400; break;
                    case 8: port.Baud = UniPort.BaudRate.br57600; break;
                    default: port.Baud = UniPort.BaudRate.br115200; break;
                }

                int width = Convert.ToInt32(Config["DataBits"]);
                if (width == 0)
                    port.DataBits = UniPort.DataWidth.db8;
                else
                    port.DataBits = UniPort.DataWidth.db7;

                switch (Convert.ToInt32(Config["Parity"]))
                {
                    case 1: port.Parity = Parity.odd; break;
                    case 2: port.Parity = Parity.even; break;
                    default: port.Parity = Parity.none; break;
                }

                if (Config["Ignore"] == DBNull.Value)
                    port.Ignore = false;
                else
                    port.Ignore = Convert.ToBoolean(Config["Ignore"]);
                

                try
                {
                    if (!port.Ignore) port.Open();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.ToString());
                }




            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }

        }

        private static void CreateScale(DataRow Config)
        {
            try
            {
                if (Config.IsNull("Name") || Config.IsNull("Port")) return;
                string Name = Config["Name"].ToString();
                if (!Scales.ContainsKey(Name))
                {
                    RemoteScale new_scale = new RemoteScale();
                    Scales.Add(Name, new_scale);

                    //link new_scale to existing port
                    Guid PortOID = (Guid)Config["Port"];
                    if (Ports.ContainsKey(PortOID))
                        new_scale.port = Ports[PortOID];

                    //set the interface behavior for the scale
                    if (Config.IsNull("Model"))
                        new_scale.Model = 0;
                    else
                        new_scale.Model = Convert.ToInt32(Config["Model"]);
                    new_scale.Start();
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
        }

        private static void CreateInterpreter(DataRow Config)
        {
            try
            {
                Guid PortOID = (Guid)Config["Port"];
                InputInterpreter interpreter;

                if (!Interpreters.ContainsKey(PortOID))
                {
                    interpreter = new InputInterpreter();
                    Interpreters.Add(PortOID, interpreter);

                    if (Ports.ContainsKey(PortOID))
                        interpreter.Port = Ports[PortOID];

                }
                else
                {
                    interpreter = Interpreters[PortOID];
                }
                InterpreterString interp = new InterpreterString();
                
                if (Config.IsNull("Format"))
                    interp.Format = String.Empty;
                else
                    interp.Format = System.Text.RegularExpressions.Regex.Unescape(Config["Format"].ToString());

                if (Config.IsNull("Preamble"))
                    interp.StartsWith = String.Empty;
                else
                    interp.StartsWith = System.Text.RegularExpressions.Regex.Unescape(Config["Preamble"].ToString());

                if (Config.IsNull("Postamble"))
                    interp.EndsWith = String.Empty;
                else
                    interp.EndsWith = System.Text.RegularExpressions.Regex.Unescape(Config["Postamble"].ToString());

                if (Config.IsNull("Macro"))
                    interp.Macro = Guid.Empty;
                else
                    interp.Macro = (Guid)Config["Macro"];

                interpreter.Strings.Add(interp);

            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }

        }

        private static void CreateTransmit(DataRow Config)
        {
            try
            {
                CustomTransmit transmit = new CustomTransmit();
                Transmits.Add(transmit);
                transmit.OnVarNeeded += new StringFormatter.VarCmdHandler(transmit_OnVarNeeded);
                transmit.Oid = (Guid)Config["Oid"];
                transmit.Name = Config["Name"].ToString();
                
                if (Convert.ToInt32(Config["Mode"]) == 1)
                    transmit.Cyclic = true;
                else
                    transmit.Cyclic = false;

                if (Config.IsNull("Interval"))
                    transmit.Frequency = 250;
                else
                    transmit.Frequency = Convert.ToInt32(Config["Interval"]);
                
                if (Config.IsNull("Model"))
                    transmit.OutputFormat = 0;
                else
                    transmit.OutputFormat = Convert.ToInt32(Config["Model"]);
                
                if (Config.IsNull("Scale"))
                    transmit.ScaleName = "A";
                else
                    transmit.ScaleName = Config["Scale"].ToString();
                
                if (!Config.IsNull("Format"))
                    transmit.TxFormat = Config["Format"].ToString();

                switch (Convert.ToInt32(Config["Preamble"]))
                {
                    case 1: transmit.StartOfText = (char)1; break;
                    case 2: transmit.StartOfText = (char)2; break;
                    default: transmit.StartOfText = (char)0; break;
                }

                switch (Convert.ToInt32(Config["Postamble"]))
                {
                    case 1: transmit.EndOfLine = (char)4; break;
                    case 2: transmit.EndOfLine = (char)3; break;
                    case 3: transmit.EndOfLine = (char)13; break;
                    case 4: transmit.EndOfLine = (char)255; break;
                    case 5: transmit.EndOfLine = (char)10; break;
                    default: transmit.EndOfLine = (char)0; break;
                }

                Guid PortOID = (Guid)Config["Port"];
                if (Ports.ContainsKey(PortOID))
                    transmit.Connection = Ports[PortOID];

            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
        }

        static void transmit_OnVarNeeded(VarRequestArguments args)
        {
            if (args.Name == "LIGHT")
            {
                string scale = ScaleManager.Selected;

                switch (ScaleManager.LightState)
                {
                    case TrafficLight.LightState.Green:
                        args.Value = LocalSettings.ReadString(scale, "GREEN", "g");
                        break;
                    case TrafficLight.LightState.Red:
                        args.Value = LocalSettings.ReadString(scale, "RED", "r");
                        break;
                    case TrafficLight.LightState.Yellow:
                        args.Value = LocalSettings.ReadString(scale, "YELLOW", "y");
                        break;
                    default:
                        args.Value = LocalSettings.ReadString(scale, "OFF", " ");
                        break;
                }
            }
            else
            {
                object o = ZendaliaApplication.GetValue(args.Name);
                if (o == null)
                    args.Value = String.Empty;
                else
                    args.Value = o;
            }

        }


        public static void Stop()
        {
            //clean up transmits
            foreach (CustomTransmit transmit in Transmits)
            {
                try
                {
                    transmit.Close();
                    transmit.Dispose();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.ToString());
                }
            }

            //clean up ports
            foreach (Guid PortOID in Ports.Keys)
            {
                try
                {
                    UniPort port = Ports[PortOID];
                    port.Close();
                    port.Dispose();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.ToString());
                }
            }
            Transmits.Clear();
            Ports.Clear();
            Interpreters.Clear();
            // The remote scales go with their ports: the next Start links them to the new ones.
            foreach (RemoteScale scale in Scales.Values) scale.Dispose();
            Scales.Clear();
        }

        public static void Execute(string Name)
        {
            foreach (CustomTransmit transmit in Transmits)
                if (transmit.Name == Name)
                {
                    transmit.Execute();
                }

        }

        public static void SetCyclic(string Name, bool State)
        {
            foreach (CustomTransmit transmit in Transmits)
                if (transmit.Name == Name)
                {
                    transmit.Cyclic = State;
                }

        }

        public static void Execute(Guid Oid)
        {
            foreach (CustomTransmit transmit in Transmits)
                if (transmit.Oid == Oid) transmit.Execute();
        }
    }
}
