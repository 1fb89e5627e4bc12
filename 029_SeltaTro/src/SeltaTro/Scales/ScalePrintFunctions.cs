using System.Collections.Generic;
using SeltaTro.Components;
using SeltaTro.Garvevo;

namespace SeltaTro.Scales
{
    /// <summary>
    /// Ticket commands for the scale: {GROSS}, {NET}, {TARE} and {UNITS}, each with an optional
    /// scale name (default: the selected scale) and, for weights, a number format.
    /// </summary>
    public class ScalePrintFunctions : IPrintExtension
    {
        public bool ImplementsCommand(string Command)
        {
            return Command == "GROSS" || Command == "NET" || Command == "TARE" || Command == "UNITS";
        }

        public string ProcessCommand(string Command, Dictionary<string, object> Variables, string[] Parameters)
        {
            string scale = Parameters != null && Parameters.Length > 0 ? Parameters[0].Trim('"') : zendalia.Panels.ucMain.ScaleName;
            if (Command == "UNITS") return ScaleManager.GetUnits(scale);
            double value = Command == "GROSS" ? ScaleManager.Gross(scale) : Command == "NET" ? (double)ScaleManager.Net(scale) : ScaleManager.Tare(scale);
            return Parameters != null && Parameters.Length > 1 ? value.ToString(Parameters[1]) : value.ToString();
        }
    }
}
