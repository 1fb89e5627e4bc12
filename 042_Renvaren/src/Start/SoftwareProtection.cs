/*
 * Decides whether the application may run, either through a native key check for the platform code
 * read from build.xml or through a limited number of free starts counted in the registry.
 * CheckActivation reads the code and version, asks CheckKey, and falls back to FreeCountRemaining;
 * Stop shows ActivationForm when that fails. A successful key check sets the counter to -1, which
 * marks activation and makes GetFreeCountString return an empty string. DecreaseFreeCountRemaining
 * lowers the counter by one per call and never below zero.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Renvaren.Controls.MessageBox;

namespace Start
{
    static class SoftwareProtection
    {
        /// <summary>
        /// Upper bound of the free-start counter; a stored value above it is read as 0.
        /// </summary>
        public const int MAX_FREE_COUNT = 10;
        private static readonly string keysPath = EnvInfo.PRIVATE + "Keys";

        [DllImport("UtilityLibCE.dll")]
        private static extern bool CheckSoftwareKey(UInt32 SoftwareCode, byte[] KeyFolderPath);
        [DllImport("UtilityLibCE.dll")]
        private static extern bool StoreSoftwareKey(UInt32 SoftwareCode, int ActivationKey, byte[] KeyFolderPath);

        [DllImport("UtilityLibCE.dll")]
        private static extern bool GetSoftwarePublicCode(UInt32 SoftwareCode, byte[] Code);

        public static bool StoreKey(string softwareCode, string key)
        {
            int keyNumber = 0;
            DirectoryInfo keysLocation = new DirectoryInfo(keysPath);
            try
            {
                if (!keysLocation.Exists)
                    keysLocation.Create();
                // The native store runs only if the key parses as an int. A softwareCode that is
                // not a UInt32, or a key too large for int, throws and returns false through the
                // catch.
                return TryParse(key, out keyNumber) && StoreSoftwareKey(UInt32.Parse(softwareCode), keyNumber, stringToBytes(keysPath, 30));
            }
            catch (Exception e)
            {
                ApplicationLogger.WriteLog("StoreKey error: " + e.Message);
                return false;
            }
        }

        public static bool CheckKey(string softwareCode)
        {
            // The keys path goes to native code as a zero-terminated byte array of 30 bytes.
            bool ret = CheckSoftwareKey(UInt32.Parse(softwareCode), stringToBytes(keysPath, 30));
            if (ret)
            {
                FreeCountRemaining = -1;
            }
            return ret;
        }

        public static string GetPublicCode(string softwareCode)
        {
            // The native call writes into this 50-byte buffer, and the result is cut at the first
            // zero byte.
            byte[] Code = new byte[50];
            GetSoftwarePublicCode(UInt32.Parse(softwareCode), Code);
            return bytesToString(Code);
        }

        public static int FreeCountRemaining
        {
            // A missing value reads as 0 and a value above MAX_FREE_COUNT as 0, while -1
            // (activated) passes through. Only when the registry key did not exist yet is the
            // counter seeded with MAX_FREE_COUNT, so a first run gets 10 free starts while an
            // exhausted counter stays at 0.
            get
            {
                bool softwareKeyCreated = false;
                RegistryKey softwareKeyReg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Garvevo", true);
                if (softwareKeyReg == null)
                {
                    softwareKeyCreated = true;
                    softwareKeyReg = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Garvevo");
                }
                int freeCountRemaning = (int)softwareKeyReg.GetValue("FreeCountRemaining", 0);
                if (freeCountRemaning > MAX_FREE_COUNT)
                    freeCountRemaning = 0;
                if (freeCountRemaning <= 0)
                {
                    if( softwareKeyCreated)
                    {
                        softwareKeyReg.SetValue("FreeCountRemaining", MAX_FREE_COUNT, RegistryValueKind.DWord);
                        freeCountRemaning = MAX_FREE_COUNT;
                    }
                }
                softwareKeyReg.Close();
                return freeCountRemaning;
            }
            set
            {
                // Values outside -1 to MAX_FREE_COUNT are ignored silently. Accepted values are
                // written as a DWORD, and the registry is flushed so the count reaches persistent
                // storage at once.
                if (value < -1 || value > MAX_FREE_COUNT)
                    return;
                RegistryKey softwareKeyReg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Garvevo", true);
                if (softwareKeyReg == null)
                {
                    softwareKeyReg = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Garvevo");
                }
                softwareKeyReg.SetValue("FreeCountRemaining", value, RegistryValueKind.DWord);
                softwareKeyReg.Close();
                Program.RegistryFlush();
            }
        }

        public static void DecreaseFreeCountRemaining()
        {
            int currentValue = FreeCountRemaining;
            if (currentValue > 0)
                FreeCountRemaining = currentValue - 1;
        }

        public static string GetFreeCountString()
        {
            // -1 means activated and shows nothing, and 0 shows the ended text. Any other value
            // reads the property again to fill the remaining-count text.
            switch (FreeCountRemaining)
            {
                case -1:
                    return string.Empty;
                case 0:
                    return StartResourceManager.Instance.GetString("FreeStartEnded");
                default:
                    return string.Format(StartResourceManager.Instance.GetString("FreeStartRemaining"), FreeCountRemaining);
            }
        }

        public static bool Stop
        {
            // Returns false when a key is valid or free starts remain. Otherwise it shows
            // ActivationForm modally and returns true unless a valid key was entered there.
            get
            {
                string versionCode, version;
                if (CheckActivation(out versionCode, out version, true))
                    return false;

                ActivationForm activationForm = new ActivationForm(versionCode, version);
                activationForm.ShowDialog();
                activationForm.Dispose();
                return !activationForm.KeyValid;
            }
        }

        /// <summary>
        /// Reads Name and Version of the first PlatformVersion element in
        /// \FlashDisk\Public\build.xml. Name is used as the software code, so it must parse as
        /// UInt32 or CheckKey throws. A missing file gives false with empty outputs, and passing
        /// checkFreeStart as false accepts only a valid key.
        /// </summary>
        public static bool CheckActivation(out string code, out string version, bool checkFreeStart)
        {
            code = version = string.Empty;
            if (!File.Exists(@"\FlashDisk\Public\build.xml"))
            {
                ApplicationLogger.WriteLog("Missing build.xml");
                return false;
            }
            StreamReader reader = new StreamReader(@"\FlashDisk\Public\build.xml");
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;
            XmlReader xmlReader = XmlReader.Create(reader, settings);
            xmlReader.ReadToFollowing("PlatformVersion");
            code = xmlReader.GetAttribute("Name");
            version = xmlReader.GetAttribute("Version");
            xmlReader.Close();
            reader.Close();
            reader.Dispose();

            if (CheckKey(code))
                return true;
            if (checkFreeStart)
							if (FreeCountRemaining > 0)
								return true;
            return false;
        }

        /// <summary>
        /// Wraps Convert.ToInt32. FormatException and InvalidCastException give false with result
        /// 0, while an OverflowException passes to the caller.
        /// </summary>
        private static bool TryParse(string s, out int result)
        {
            bool success = false;
            try
            {
                result = Convert.ToInt32(s);
                success = true;
            }
            catch (System.FormatException)
            {
                result = 0;
            }
            catch (System.InvalidCastException)
            {
                result = 0;
            }
            return success;
        }

        /// <summary>
        /// Copies each char's low byte and appends a zero terminator. The string may have at most
        /// size - 2 characters, else null is returned: with size 30 a 28-character path fits and a
        /// 29-character one does not.
        /// </summary>
        private static byte[] stringToBytes(string buffer, int size)
        {
            if (buffer.Length >= size - 1)
                return null;
            byte[] keyFolderPath = new byte[size];
            int i = 0;
            for (; i < buffer.Length; ++i)
                keyFolderPath[i] = (byte)buffer[i];
            keyFolderPath[i] = 0;
            return keyFolderPath;
        }

        private static string bytesToString(byte[] item)
        {
            // Decodes the whole buffer as UTF-8 and keeps the text before the first zero
            // character.
            string s1 = System.Text.Encoding.UTF8.GetString(item, 0, item.Length);
            return s1.Substring(0, s1.IndexOf('\0'));
        }
    }
}
