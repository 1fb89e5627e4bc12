using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using ManagedFramework.Utility;

namespace ManagedFramework.KeyManager
{
    /// <summary>
    /// Activation keys of the licensed services. A service has a code (ServiceInfo.Code); its public
    /// code (MAC of the Ethernet card, service code, time part and random part: 24 characters, as
    /// Start's KeyManager makes it) is quoted to the after-sales service, which answers with the key
    /// that CheckKey accepts. An accepted key is stored with its public code in
    /// Private\Keys\&lt;code&gt;.key, and counts only on the device whose MAC its public code holds.
    /// </summary>
    public class KeyManager
    {
        public delegate void ServiceActivatedDelegate(byte serviceCode);

        /// <summary>
        /// Raised by OnServiceActivated once a key was accepted and stored.
        /// </summary>
        public event ServiceActivatedDelegate ServiceActivated;

        private static readonly KeyManager instance = new KeyManager();

        private static RNGCryptoServiceProvider pRandom = new RNGCryptoServiceProvider();

        /// <summary>
        /// The public code last shown for each service code, which a key entered next is checked against.
        /// </summary>
        private static Dictionary<byte, string> pPublicCodes = new Dictionary<byte, string>();

        private readonly Dictionary<string, ServiceInfo> pServices = new Dictionary<string, ServiceInfo>();

        private KeyManager() { }

        public static KeyManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The services the plugins registered, in the order they were added.
        /// </summary>
        public ReadOnlyCollection<ServiceInfo> ServiceList
        {
            get { return new List<ServiceInfo>(pServices.Values).AsReadOnly(); }
        }

        public void AddService(string name, ServiceInfo info)
        {
            pServices[name] = info;
        }

        public void OnServiceActivated(byte code)
        {
            if (ServiceActivated != null)
                ServiceActivated(code);
        }

        public static void ShowServiceForm()
        {
            using (UIServiceForm form = new UIServiceForm())
                form.ShowDialog();
        }

        /// <summary>
        /// A service registered under this name with a valid stored key; any other name is not active.
        /// </summary>
        public bool CheckStoredKey(string serviceName)
        {
            ServiceInfo info;
            return pServices.TryGetValue(serviceName, out info) && CheckStoredKey(info.Code);
        }

        public static bool CheckStoredKey(byte code)
        {
            string file = KeyFile(code);
            if (!File.Exists(file))
                return false;
            string[] lines = File.ReadAllLines(file);
            return lines.Length == 2 && lines[0].StartsWith(MacString() + code.ToString("X2"), StringComparison.Ordinal) && CheckKey(lines[0], lines[1]);
        }

        /// <summary>
        /// The key against the public code last shown for the service (none shown: not valid).
        /// </summary>
        public static bool CheckKey(byte code, string key)
        {
            string publicCode;
            lock (pPublicCodes)
                return pPublicCodes.TryGetValue(code, out publicCode) && CheckKey(publicCode, key);
        }

        public static void StoreKey(byte code, string key)
        {
            string publicCode;
            lock (pPublicCodes)
                publicCode = pPublicCodes[code];
            Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomKeysFolder);
            File.WriteAllLines(KeyFile(code), new[] { publicCode, key });
        }

        /// <summary>
        /// A new public code: MAC (12 hex digits) + service code (2) + time part (5) + random part (5).
        /// </summary>
        public static string GetPublicCode(byte code)
        {
            byte[] randomBytes = new byte[2];
            pRandom.GetBytes(randomBytes);
            ushort randomPart = BitConverter.ToUInt16(randomBytes, 0);
            if (randomPart < 10000)
            {
                randomPart += 10000;
            }

            ushort timePart = (ushort)DateTime.Now.Ticks;
            if (timePart < 10000)
            {
                timePart += 10000;
            }

            string publicCode = MacString() + code.ToString("X2") + timePart + randomPart;
            lock (pPublicCodes)
                pPublicCodes[code] = publicCode;
            return publicCode;
        }

        /// <summary>
        /// The key is the CRC32 of the sum of the code's parts (MAC halves and service code as
        /// decimal bytes, time and random parts).
        /// </summary>
        private static bool CheckKey(string code, string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            if (string.IsNullOrEmpty(code) || code.Length != 24)
            {
                return false;
            }

            string macHigh = str2byte(code.Substring(0, 2)).ToString("D")
                + str2byte(code.Substring(2, 2)).ToString("D")
                + str2byte(code.Substring(4, 2)).ToString("D");
            string macLow = str2byte(code.Substring(6, 2)).ToString("D")
                + str2byte(code.Substring(8, 2)).ToString("D")
                + str2byte(code.Substring(10, 2)).ToString("D");
            string codePart = str2byte(code.Substring(12, 2)).ToString("D");
            int timePart = Convert.ToInt32(code.Substring(14, 5));
            int randomPart = Convert.ToInt32(code.Substring(19, 5));

            int crc = Cryptography.GetCRC32(Convert.ToInt32(macHigh) + Convert.ToInt32(macLow) + Convert.ToInt32(codePart) + timePart + randomPart);

            return crc == Convert.ToInt32(key);
        }

        private static byte str2byte(string val)
        {
            return byte.Parse(val, NumberStyles.HexNumber);
        }

        private static string MacString()
        {
            return BitConverter.ToString(Network.NetInfo.GetEthMACByte()).Replace("-", string.Empty);
        }

        private static string KeyFile(byte code)
        {
            return Path.EnvironmentInfo.Instance.CustomKeysFolder + "\\" + code + ".key";
        }
    }
}
