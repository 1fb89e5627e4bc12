// Stand-in for the device's native framework Framework.exe: the commands it answers (see Program.cs).
// - Configuration (Core.READCONF, WRITECONF, DeleteInstanceFile, GetAlias): the files of Config\,
//   the components in Config\Schema\*.xml and one file Config\<Component>.<Instance>.xml per
//   instance, as the managed framework keeps its own; the serial ports are the Config\_COMn.txt
//   files of 009 (Core.GetCOMList).
// - Inputs, outputs and expansion boards (CbIOManager.*): inputs and boards from the device state
//   file (InputN=0|1, SlotN=board code in hex, "FF" for no board), outputs kept in memory; the value
//   last set on an analog output (a DAC card's port 100 or 200) is kept in the state file as
//   AnalogOutput<port>=<value> <unit>.
// - Setpoints and ranges (CbSetpoint.SaveSetpointThreshold, SaveRangeThreshold): the threshold, or the
//   lower and upper weight, is written to the instance's file.
// - Scales (Bilancia.*, Core.SERVICECALL READ/WRITE/EXEC/TEST on a scale alias): the scales and
//   their load are the ScaleX.* lines of the device state file (as for NativeCore); adding a scale
//   adds its lines (a sum scale its type and SumSetting, e.g. "A+B"; a serial or emulated one
//   type REPEATER, PORT and PROT (CMA for an emulation); a network one type REMOTE, PROT, IP_ADD,
//   IP_PORT and Alias: the parameters NativeCore answers), deleting one removes them;
//   zero and tare are kept in memory. A scale with
//   ScaleX.Cells=N has N digital cells: READ CELLS NO, CELLS WEIGHT, CELL n DIAG and SCALE DIAG
//   answer with NativeCore's values (SCALE DIAG adds the ScaleX.Errors codes).
// - Core.GetDatetime: this machine's clock.
// - Axle plugin (PluginGestioneAssi.*, component GestioneAssi): the last vehicle of each instance is
//   the AxlesN.* lines of the device state file (see Axles).
// - Printers (Core.SERVICECALL on a CBPrinter.PrinterCB instance): the text of each NEWPRINT item, and
//   each printer-language line (CMD) of the second layout format, is added to the paper file
//   Printer.<Instance>.txt beside this program.
// - Authentication: the device's key (NativeCore AUTHKEY) cannot be had here, so no key is valid:
//   Core.Authentication is always refused. Unauthenticated peers are answered as the code expects
//   (the managed framework's own connection never authenticates), except the list of node keys and
//   the commands that change the legal state of the instrument, which are refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace NativeFramework
{
    /// <summary>A refused command; Detail is the ExceptionDetail number of the error reply.</summary>
    public class CommandException : Exception
    {
        public readonly int Detail;
        public CommandException(int detail, string message) : base(message) { Detail = detail; }
    }

    public static class Commands
    {
        public const int CommandNotFound = 541, NotAllowed = 700;
        static readonly string ConfigFolder = Path.Combine(Program.Folder, "Config");
        static readonly Dictionary<string, Func<XElement, string>> table = new Dictionary<string, Func<XElement, string>>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, bool> outputs = new Dictionary<string, bool>();
        static readonly Dictionary<string, decimal> zero = new Dictionary<string, decimal>(), tare = new Dictionary<string, decimal>();
        static bool diagnostic;

        static Commands()
        {
            Func<XElement, string> done = d => "";
            foreach (string name in new[] { "Start", "PluginStart", "Core.InitLog", "Core.LoadCOMConfiguration", "PluginScaleStat.Start", "PluginScaleStat.Stop" })
                table[name] = done;
            table["Core.Authentication"] = d => { throw new CommandException(NotAllowed, "Authentication refused: key not valid"); };
            foreach (string name in new[] { "Core.GetLocalAuthenticationList", "Core.SetLegalInstrument", "Core.SetSealing", "Core.IncrementCounter", "Core.SealManagement", "Core.SetUserProtection", "Bilancia.SetSN" })
                table[name] = d => { throw new CommandException(NotAllowed, "Not authenticated"); };

            table["Core.READCONF"] = d => "<Configuration>" + string.Concat(Directory.GetFiles(Path.Combine(ConfigFolder, "Schema"), "*.xml").OrderBy(f => f)
                .Concat(ConfigFiles()).SelectMany(f => XElement.Load(f).Nodes()).Select(n => n.ToString(SaveOptions.DisableFormatting))) + "</Configuration>";
            table["Core.WRITECONF"] = d =>
            {
                foreach (XElement instance in d.Descendants("Instance"))
                    new XElement("Configuration", instance).Save(InstanceFile((string)instance.Attribute("Component"), Param(instance, "Instance")));
                return "";
            };
            table["Core.DeleteInstanceFile"] = d => { File.Delete(InstanceFile(Value(d, "Component"), Value(d, "Instance"))); return ""; };
            table["Core.GetAlias"] = d => new XElement("Alias", Instances("__UMF.ALIAS").Select(i => AliasItem(Param(i, "Instance"), Param(i, "Alias")))
                .Concat(Scales().Select(s => AliasItem("UMF.Bilancia." + s, s)))).ToString(SaveOptions.DisableFormatting);
            table["Core.GetCOMList"] = d => string.Concat(Directory.GetFiles(ConfigFolder, "_COM*.txt").OrderBy(f => f)
                .Select(f => new XElement("Item", new XAttribute("Instance", Path.GetFileNameWithoutExtension(f).Substring(1)))));
            table["Core.GetLegalInstrument"] = d => Flag(On(State(), "Legal"));
            table["Core.GetCounter"] = d => Get(State(), "SealCounter", "0");
            table["Core.Sealing"] = d =>
            {
                Dictionary<string, string> state = State();
                return "<Law Value=\"" + Get(state, "SealLaw", "0") + "\"/><SealType Value=\"" + Get(state, "SealType", "0") + "\"/><CurrentStatus Value=\"" + Flag(On(state, "Legal")) + "\"/>";
            };
            table["Core.SERVICECALL"] = ServiceCall;
            table["Core.GetDatetime"] = d =>
            {
                DateTime now = DateTime.Now;
                return new XElement("Datetime", new XAttribute("Date", now.ToString("yyyy-MM-dd")), new XAttribute("Time", now.ToString("HH.mm.ss"))).ToString();
            };

            table["CbIOManager.GetInput"] = d => Flag(On(State(), "Input" + Io("Input", (string)d.Element("In"))));
            table["CbIOManager.GetOutput"] = d => { lock (outputs) return Flag(outputs.ContainsKey(Io("Output", (string)d.Element("Out"))) && outputs[(string)d.Element("Out")]); };
            table["CbIOManager.GetInputList"] = d => string.Concat(Ids("Input").Select(i => new XElement("IN", new XAttribute("Instance", i))));
            table["CbIOManager.GetOutputList"] = d => string.Concat(Ids("Output").Select(i => new XElement("OUT", new XAttribute("Instance", i))));
            table["CbIOManager.GetInputListStatus"] = d =>
            {
                Dictionary<string, string> state = State();
                return string.Concat(Ids("Input").Select(i => new XElement("In", new XAttribute("Instance", i), new XAttribute("Status", Flag(On(state, "Input" + i))))));
            };
            table["CbIOManager.GetOutputListStatus"] = d =>
            {
                lock (outputs)
                    return string.Concat(Ids("Output").Select(i => new XElement("Out", new XAttribute("Instance", i), new XAttribute("Status", Flag(outputs.ContainsKey(i) && outputs[i])))));
            };
            table["CbIOManager.SetOutput"] = d => SetOutput(Io("Output", (string)d.Element("Out")), true);
            table["CbIOManager.ResetOutput"] = d => SetOutput(Io("Output", (string)d.Element("Out")), false);
            table["CbIOManager.SetOutputTimer"] = d =>
            {
                string id = Io("Output", (string)d.Element("Out"));
                int time = (int)d.Element("Time");
                SetOutput(id, true);
                ThreadPool.QueueUserWorkItem(o => { Thread.Sleep(time); SetOutput(id, false); });
                return "";
            };
            table["CbIOManager.SetAnalogOutput"] = d =>
            {
                string key = "AnalogOutput" + (string)d.Element("Out");
                WriteState(new[] { key }, new[] { key + "=" + (string)d.Element("Value") + " " + (string)d.Element("Type") });
                return "";
            };
            table["CbIOManager.GetBoard"] = d => "<Code>" + Get(State(), "Slot" + (int)d.Element("Slot"), "FF") + "</Code><Stat>0</Stat>";

            table["CbSetpoint.SaveSetpointThreshold"] = d => SaveThreshold("CbSetpoint.Setpoint", d, "Threshold");
            table["CbSetpoint.SaveRangeThreshold"] = d => SaveThreshold("CbSetpoint.Range", d, "WeightMin", "WeightMax");

            foreach (string name in new[] { "Start", "Stop", "VehicleEnd", "Reset", "ResetAlarm", "DisableAlarm", "GetData", "GetLoadData", "GetUnloadData" })
            {
                string command = name;
                table["PluginGestioneAssi." + name] = d => Axles(command, (string)d.Element("Instance"));
            }

            table["Bilancia.GetScaleList"] = d => string.Join(";", Scales());
            table["Bilancia.GetSN"] = d => new XElement("SN", new XAttribute("Value", Get(State(), "SerialNumber", ""))).ToString();
            table["Bilancia.AddInternalScale"] = d => AddScale();
            table["Bilancia.AddSerialScale"] = d => AddScale("Type=REPEATER", "PORT=" + Value(d, "Port"), "PROT=" + Value(d, "Protocol"));
            table["Bilancia.AddEmula"] = d => AddScale("Type=REPEATER", "PORT=" + Value(d, "Port"), "PROT=CMA");
            table["Bilancia.AddNetScale"] = d => AddScale("Type=REMOTE", "PROT=" + Value(d, "Protocol"), "IP_ADD=" + Value(d, "IP"), "IP_PORT=" + Value(d, "Port"), "Alias=" + Value(d, "Alias"));
            table["Bilancia.AddSumScale"] = d => AddScale("Type=SUM_STD", "SumSetting=" + Value(d, "SumSetting"));
            table["Bilancia.AddCfgSumScale"] = d => AddScale("Type=SUM_CFG", "SumSetting=" + Value(d, "SumSetting"));
            table["Bilancia.Delete"] = d => { WriteState(State().Keys.Where(k => k.StartsWith("Scale" + Value(d, "Scale") + ".")), null); return ""; };
            table["PluginScaleDiag.START"] = d => { diagnostic = true; return ""; };
            table["PluginScaleDiag.STOP"] = d => { diagnostic = false; return ""; };
            table["PluginScaleDiag.DIAGSTATUS"] = d => diagnostic.ToString();
            table["PluginScaleDiag.CLOUDSTATUS"] = d => bool.FalseString;
        }

        public static string Execute(string name, XElement data)
        {
            Func<XElement, string> command;
            if (name == null || !table.TryGetValue(name, out command))
                throw new CommandException(CommandNotFound, "Command not found: " + name);
            return command(data);
        }

        public static string Ok(string data)
        {
            return "<ResultOperation><Ok>" + data + "</Ok></ResultOperation>";
        }

        /// <summary>An error reply laid out as the managed framework's own (MFException.XmlError).</summary>
        public static string Error(int detail, string message)
        {
            return "<ResultOperation><Error><IndexError>UMF 00.25." + detail.ToString("D5") + "</IndexError><MsgTitle>Native framework</MsgTitle><MsgBox>Command</MsgBox><MsgDetails>"
                + SecurityElement.Escape(message) + "</MsgDetails><MsgDetailsExtra></MsgDetailsExtra><Assembly>Framework</Assembly></Error></ResultOperation>";
        }

        #region Device state file
        static string StateFile
        {
            get { return Environment.GetEnvironmentVariable("DEVICE_STATE") ?? Path.Combine(Program.Folder, "device.state"); }
        }

        /// <summary>Reads and rewrites of the state file take turns: Mono refuses a read while this process writes it.</summary>
        static readonly object StateLock = new object();

        /// <summary>The key=value lines of the device state file (none when it is missing).</summary>
        public static Dictionary<string, string> State()
        {
            var state = new Dictionary<string, string>();
            lock (StateLock)
                if (File.Exists(StateFile))
                    foreach (string line in File.ReadAllLines(StateFile).Where(l => l.Contains('=') && !l.StartsWith("#")))
                        state[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            return state;
        }

        /// <summary>
        /// Rewrites the state file without the given keys and with the added lines at its end; the new
        /// file takes the old one's place at once, so a reader (the NativeCore stand-in) never finds it half written.
        /// </summary>
        static void WriteState(IEnumerable<string> removed, IEnumerable<string> added)
        {
            var keys = new HashSet<string>(removed);
            string temp = StateFile + ".tmp";
            lock (StateLock)
            {
                File.WriteAllLines(temp, File.ReadAllLines(StateFile).Where(l => !keys.Contains(l.Split('=')[0])).Concat(added ?? new string[0]));
                File.Replace(temp, StateFile, null);
            }
        }

        static string Get(Dictionary<string, string> state, string key, string missing)
        {
            string value;
            return state.TryGetValue(key, out value) ? value : missing;
        }

        public static bool On(Dictionary<string, string> state, string key)
        {
            string value = Get(state, key, "0");
            return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public static string Flag(bool value)
        {
            return value ? "true" : "false";
        }
        #endregion

        #region Configuration files
        static IEnumerable<string> ConfigFiles()
        {
            return Directory.GetFiles(ConfigFolder, "*.xml").OrderBy(f => f);
        }

        static IEnumerable<XElement> Instances(string component)
        {
            return ConfigFiles().SelectMany(f => XElement.Load(f).Elements("Instance")).Where(i => (string)i.Attribute("Component") == component);
        }

        static string Param(XElement instance, string name)
        {
            return instance.Elements("Param").Where(p => (string)p.Attribute("Name") == name).Select(p => (string)p.Attribute("Value")).FirstOrDefault();
        }

        static string Value(XElement data, string element)
        {
            return (string)data.Element(element).Attribute("Value");
        }

        /// <summary>Config\Component.Instance.xml; names that would lead out of Config\ are refused, as the managed framework's WriteConf does.</summary>
        static string InstanceFile(string component, string instance)
        {
            string file = Path.Combine(ConfigFolder, component + "." + instance + ".xml");
            if (Path.GetDirectoryName(Path.GetFullPath(file)) != Path.GetFullPath(ConfigFolder))
                throw new CommandException(0, "Configuration file name is not valid: " + file);
            return file;
        }

        static XElement AliasItem(string instance, string alias)
        {
            return new XElement("Item", new XAttribute("Instance", instance), new XAttribute("Alias", alias));
        }

        /// <summary>The Param values after the first (the instance) written to the instance's file under the given names.</summary>
        static string SaveThreshold(string component, XElement data, params string[] names)
        {
            string[] values = data.Elements("Param").Select(p => (string)p.Attribute("Value")).ToArray();
            string file = InstanceFile(component, values[0]);
            if (!File.Exists(file))
                throw new CommandException(0, component + " " + values[0] + " not found");
            XElement configuration = XElement.Load(file);
            XElement instance = configuration.Element("Instance");
            for (int i = 0; i < names.Length; i++)
            {
                XElement param = instance.Elements("Param").FirstOrDefault(p => (string)p.Attribute("Name") == names[i]);
                if (param == null)
                    instance.Add(param = new XElement("Param", new XAttribute("Name", names[i])));
                param.SetAttributeValue("Value", values[i + 1].Trim());
            }
            configuration.Save(file);
            return "";
        }
        #endregion

        #region Inputs and outputs
        static IEnumerable<string> Ids(string kind)
        {
            return Instances("CbIOManager." + kind).Select(i => Param(i, "Instance"));
        }

        /// <summary>The id of a configured input or output; any other is refused.</summary>
        static string Io(string kind, string id)
        {
            if (!Ids(kind).Contains(id))
                throw new CommandException(0, kind + " " + id + " not found");
            return id;
        }

        static string SetOutput(string id, bool on)
        {
            lock (outputs)
                outputs[id] = on;
            return "";
        }
        #endregion

        #region Axle plugin
        /// <summary>
        /// An instance of the axle plugin (component GestioneAssi): Start and Stop keep AxlesN.Running=1|0,
        /// VehicleEnd and Reset end the vehicle (AxlesN.Event=NO_DATA); the data requests answer the last
        /// vehicle of the AxlesN.Event (LOAD, UNLOAD, NO_DATA), AxlesN.Direction and AxlesN.AxleK=weight,
        /// condition,speed,overspeed lines of the state file, GetLoadData and GetUnloadData only a vehicle
        /// of their event.
        /// </summary>
        static string Axles(string command, string instance)
        {
            if (!Instances("GestioneAssi").Any(i => Param(i, "Instance") == instance))
                throw new CommandException(0, "Axle instance " + instance + " not found");
            string key = "Axles" + instance + ".";
            switch (command)
            {
                case "Start":
                case "Stop":
                    WriteState(new[] { key + "Running" }, new[] { key + "Running=" + (command == "Start" ? "1" : "0") });
                    return "";
                case "VehicleEnd":
                case "Reset":
                    WriteState(new[] { key + "Event" }, new[] { key + "Event=NO_DATA" });
                    return "";
                case "ResetAlarm":
                case "DisableAlarm":
                    return "";
            }
            Dictionary<string, string> state = State();
            string operation = Get(state, key + "Event", "NO_DATA");
            if (command != "GetData" && command != (operation == "LOAD" ? "GetLoadData" : "GetUnloadData"))
                operation = "NO_DATA";
            string reply = new XElement("InstanceName", new XAttribute("Value", instance)).ToString() + new XElement("Event", new XAttribute("Value", operation));
            if (operation == "NO_DATA")
                return reply;
            decimal total = 0;
            string unit = "";
            for (int n = 1; state.ContainsKey(key + "Axle" + n); n++)
            {
                string[] axle = state[key + "Axle" + n].Split(',');
                string[] weight = axle[0].Split(' ');
                total += decimal.Parse(weight[0], CultureInfo.InvariantCulture);
                unit = weight.Length > 1 ? " " + weight[1] : "";
                reply += new XElement("Axle", new XAttribute("Number", n), new XAttribute("Weight", axle[0]), new XAttribute("Cond", axle[1]), new XAttribute("Speed", axle[2]), new XAttribute("Overspeed", axle[3]));
            }
            return reply + new XElement("Total", new XAttribute("Value", total.ToString(CultureInfo.InvariantCulture) + unit)) + new XElement("Direction", new XAttribute("Value", Get(state, key + "Direction", "")));
        }
        #endregion

        #region Scales and printers
        static IEnumerable<string> Scales()
        {
            return State().Keys.Where(k => k.Length == 11 && k.StartsWith("Scale") && k.EndsWith(".Load")).Select(k => k.Substring(5, 1)).OrderBy(s => s);
        }

        /// <summary>Adds the first free scale letter with an empty load, kg, 2 decimals, division 0.01, capacity 60 and the given lines.</summary>
        static string AddScale(params string[] lines)
        {
            string name = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Select(c => c.ToString()).First(s => !Scales().Contains(s));
            WriteState(new string[0], new[] { "Load=0.00", "Unit=kg", "Decimals=2", "Interval=0.01", "MaxLoad=60", "Firmware=1.00" }.Concat(lines).Select(l => "Scale" + name + "." + l));
            return name;
        }

        static string ServiceCall(XElement data)
        {
            string instance = (string)data.Element("Instance") ?? (string)data.Element("Alias");
            XElement command = data.Element("COMMAND") ?? new XElement("COMMAND");
            if (Instances("CBPrinter.PrinterCB").Any(i => Param(i, "Instance") == instance))
            {
                string paper = "";
                foreach (XElement field in command.Elements("Item").Where(i => (string)i.Attribute("CommandName") == "NEWPRINT").Elements())
                    paper += field.Name == "Linefeed" ? new string('\n', (int)field.Attribute("Value"))
                        : string.Join(" ", field.DescendantNodes().OfType<XText>().Select(t => t.Value)) + "\n";
                // The commands of the second layout format come as printer-language lines (<CMD Value=".."/>).
                foreach (XElement line in command.Elements("CMD"))
                    paper += (string)line.Attribute("Value") + "\n";
                File.AppendAllText(Path.Combine(Program.Folder, "Printer." + instance + ".txt"), paper);
                return "";
            }
            if (!Scales().Contains(instance))
                throw new CommandException(0, "Service instance " + instance + " not found");

            Dictionary<string, string> state = State();
            string format = "F" + Get(state, "Scale" + instance + ".Decimals", "2");
            decimal gross = decimal.Parse(Get(state, "Scale" + instance + ".Load", "0"), CultureInfo.InvariantCulture) - (zero.ContainsKey(instance) ? zero[instance] : 0);
            decimal currentTare = tare.ContainsKey(instance) ? tare[instance] : 0;
            string reply = "";
            foreach (XElement request in command.Elements())
            {
                string name = (string)request.Attribute("Name");
                switch (request.Name.LocalName)
                {
                    case "READ":
                        decimal value = name == "GROSS" ? gross : name == "NET" ? gross - currentTare : name == "TARE" ? currentTare : -1;
                        if (value == -1)
                        {
                            // the CELLS NO reply names its scale in Sender
                            reply += (name == "CELLS NO" ? new XElement("Sender", new XAttribute("Value", instance)).ToString() : "")
                                + new XElement("READ", new XAttribute("Name", name), ReadList(state, instance, name, gross, format)).ToString(SaveOptions.DisableFormatting);
                            break;
                        }
                        reply += "<READ Name=\"" + name + "\"><Item Value=\"" + value.ToString(format, CultureInfo.InvariantCulture) + "\"/></READ>";
                        break;
                    case "WRITE":
                        if (name != "TARE")
                            throw new CommandException(0, "WRITE " + name + " not supported");
                        tare[instance] = decimal.Parse((string)request.Attribute("Value"), CultureInfo.InvariantCulture);
                        reply += "<WRITE Name=\"" + name + "\" Value=\"" + (string)request.Attribute("Value") + "\"/>";
                        break;
                    case "EXEC":
                        if (name != "ZERO SET")
                            throw new CommandException(0, "EXEC " + name + " not supported");
                        zero[instance] = gross + (zero.ContainsKey(instance) ? zero[instance] : 0);
                        reply += "<EXEC Name=\"" + name + "\" Stat=\"OK\"/>";
                        break;
                    case "TEST":
                        reply += "<TEST Name=\"" + name + "\" Value=\"" + (name == "STAND STILL" ? "TRUE" : "FALSE") + "\"/>";
                        break;
                }
            }
            return reply;
        }

        /// <summary>The items of a read of several values (the scale's digital cells and diagnostics), as NativeCore's read_list.</summary>
        static IEnumerable<XElement> ReadList(Dictionary<string, string> state, string instance, string name, decimal gross, string format)
        {
            int cells = int.Parse(Get(state, "Scale" + instance + ".Cells", "0"));
            Match cell = Regex.Match(name, "^CELL ([0-9]+) DIAG$");
            if (name == "CELLS NO")
                return Items(null, cells.ToString());
            if (name == "CELLS WEIGHT")
                return Enumerable.Range(0, cells).SelectMany(i => Items(null, (gross / cells).ToString(format, CultureInfo.InvariantCulture)));
            if (name == "SCALE DIAG")
                return Items("serial no.", Get(state, "SerialNumber", ""), "Temp C", "21.5", "dip switch", "00000000", "Power Sup.", "12.0", "Max.V", "5.0", "Cell V", "5.0")
                    .Concat(Get(state, "Scale" + instance + ".Errors", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).SelectMany(e => Items(null, e)));
            int n = cell.Success ? int.Parse(cell.Groups[1].Value) : 0;
            if (n < 1 || n > cells)
                throw new CommandException(0, "READ " + name + " not supported");
            return Items("firmware", Get(state, "Scale" + instance + ".Firmware", "1.00"), "address no.", n.ToString(), "serial no.", (100000 + n).ToString("D6"), "corner adj.", "1.00000",
                "power supply", "12.0", "internal volt", "5.0", "cell temp.", "21.5", "cell status", Get(state, "Scale" + instance + ".Cell" + n + ".Status", ""));
        }

        /// <summary>READ items from name, value pairs; a null name is left out.</summary>
        static IEnumerable<XElement> Items(params string[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
                yield return new XElement("Item", pairs[i] == null ? null : new XAttribute("Name", pairs[i]), new XAttribute("Value", pairs[i + 1]));
        }
        #endregion
    }
}
