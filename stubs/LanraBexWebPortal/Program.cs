// Runs the web portal stand-in (WebPortal.cs) until stopped (Ctrl+C):
//   mono LanraBexWebPortal.exe [prefix, default http://127.0.0.1:8731/] [plugin folder, default plugins/ beside it]
// with replies for the calls of 017 (plugin files, plugin hash) and 034 (check-in every 30 s with no
// connection request, capture settings, public IP, requester online).
using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace LanraBexWebPortal
{
    public static class Program
    {
        static void Main(string[] args)
        {
            string folder = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins"));
            Directory.CreateDirectory(folder);
            using (WebPortal portal = new WebPortal(args.Length > 0 ? args[0] : "http://127.0.0.1:8731/"))
            {
                portal.Results["GetPluginFiles"] = b => PluginFiles(folder);
                portal.Results["GetCurrentPluginHash"] = b => FolderHash(folder);
                portal.Results["GetPublicIP"] = b => "127.0.0.1";
                portal.Results["isRequesterOnline"] = b => "true";
                portal.Results["GetMimelixConfig"] = b => "<FlushCount>20</FlushCount><DiagInterval>30</DiagInterval><WeightMinimum>50</WeightMinimum><WeightStepAmnt>50</WeightStepAmnt>"
                    + "<WeightCheckIdle>5000</WeightCheckIdle><WeightCheckActive>1000</WeightCheckActive><RelayInactiveDisc>2</RelayInactiveDisc>";
                portal.Results["DeviceCheckIn"] = b => SecurityElement.Escape("<CheckInResponse><DeviceId>1</DeviceId><SerialNumber>DEVICE</SerialNumber><CheckInterval>30</CheckInterval><NextCheckIn>"
                    + DateTime.UtcNow.AddSeconds(30).ToString("s") + "</NextCheckIn><RelayServer>127.0.0.1</RelayServer></CheckInResponse>");
                Console.WriteLine("LanraBex web portal stand-in, plugin files from " + folder);
                for (int shown = 0; ; System.Threading.Thread.Sleep(500))
                    lock (portal.Calls)
                        for (; shown < portal.Calls.Count; shown++) Console.WriteLine(portal.Calls[shown]);
            }
        }

        /// <summary>
        /// The files of the folder as PluginFiles items (data contract of LanraBex.WebPortal.Services).
        /// </summary>
        public static string PluginFiles(string folder)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string file in Directory.GetFiles(folder))
                sb.Append("<PluginFiles xmlns=\"http://schemas.datacontract.org/2004/07/LanraBex.WebPortal.Services\"><FileData>" + Convert.ToBase64String(File.ReadAllBytes(file))
                    + "</FileData><Name>" + SecurityElement.Escape(Path.GetFileName(file)) + "</Name></PluginFiles>");
            return sb.ToString();
        }

        static string FolderHash(string folder)
        {
            using (MD5 md5 = MD5.Create())
            using (MemoryStream all = new MemoryStream())
            {
                foreach (string file in Directory.GetFiles(folder))
                {
                    byte[] data = File.ReadAllBytes(file);
                    all.Write(data, 0, data.Length);
                }
                return BitConverter.ToString(md5.ComputeHash(all.ToArray())).Replace("-", "");
            }
        }
    }
}
