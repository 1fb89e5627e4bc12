using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Start
{
    /// <summary>
    /// Remote access at boot: a VNC password left in \FlashDisk\Private\vnc.txt (first line) is
    /// written where the VNC server reads it (HKLM\Software\ORL\WinVNC3 "Password", the 8 bytes of
    /// the password DES-encrypted with the fixed VNC key), and Start then starts the server.
    /// </summary>
    public static class VncManager
    {
        private static readonly string VNC_PWD_FILE = EnvInfo.PRIVATE + "vnc.txt";

        /// <summary>
        /// VNC's fixed password key {23,82,107,6,35,78,88,7}, with the bits of each byte reversed as
        /// DES expects them.
        /// </summary>
        private static readonly byte[] VNC_KEY = { 0xE8, 0x4A, 0xD6, 0x60, 0xC4, 0x72, 0x1A, 0xE0 };

        /// <summary>
        /// Returns true when a password was found and written (VNC is to be started).
        /// </summary>
        public static bool WriteVNCPassword()
        {
            if (!File.Exists(VNC_PWD_FILE))
                return false;
            string password;
            using (StreamReader sr = new StreamReader(VNC_PWD_FILE))
                password = sr.ReadLine();
            if (string.IsNullOrEmpty(password))
                return false;

            byte[] plain = new byte[8];
            Encoding.ASCII.GetBytes(password, 0, Math.Min(8, password.Length), plain, 0);
            DES des = DES.Create();
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.None;
            byte[] encrypted = des.CreateEncryptor(VNC_KEY, null).TransformFinalBlock(plain, 0, 8);

            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\ORL\WinVNC3");
            key.SetValue("Password", encrypted, RegistryValueKind.Binary);
            key.Close();
            Program.RegistryFlush();
            ApplicationLogger.WriteLog("VNC password written");
            return true;
        }
    }
}
