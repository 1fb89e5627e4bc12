/*
 * Decrypts a Triple-DES encrypted text file, pulls three groups of quoted values out of it, and
 * stores them with up to six SHA-1 checksums of command-line strings. Main first checks that the
 * first argument matches a fixed value and reads the optional arguments, then decrypts, hashes and
 * parses. It writes the results to an ASCII file when an output path is given, and to a registry
 * key otherwise. Each stage catches its own exceptions and passes them to ErrorManager. If
 * ErrorManager logs the error, Main goes on with whatever values were set so far; if it cannot
 * log, Main throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace metro_decrypt
{
    class decrypt
    {
        /// <summary>
        /// Main compares the first argument with this value and exits silently on a mismatch,
        /// before any file is read.
        /// </summary>
        private const string RGXkey = "d3(ry|*7";
        /// <summary>
        /// DES key source: GetCryptoServiceProvider uses its MD5 hash as the 16-byte Triple-DES
        /// key.
        /// </summary>
        private const string TDESKey1 = "50777";
        /// <summary>
        /// Its UTF-8 bytes become the IV, so it must stay exactly 8 single-byte characters, because
        /// Triple-DES uses a 64-bit block.
        /// </summary>
        private const string TDESKey2 = "31471790";

        static void Main(string[] args)
        {
            // Default input path, used unless argument 7 is present and non-empty.
            string fnameIn = "\\flashdisk\\public\\metro.crx";
            // When this stays empty, the results go to the registry instead of a file.
            string fnameOut = string.Empty;
            string mainsumm1 = string.Empty;
            string mainsumm2 = string.Empty;
            string mainsumm3 = string.Empty;
            string testsumm1 = string.Empty;
            string testsumm2 = string.Empty;
            string testsumm3 = string.Empty;

            try
            {
                #region pass args
                // Argument layout: 0 is the gate value, 1-3 are strings for the main checksums,
                // 4-6 are strings for the test checksums, 7 is the input file and 8 is the output
                // file. Any argument that is missing leaves its empty default in place.
                if (!args.Any()) { return; }
                if (string.IsNullOrEmpty(args[0])) { return; }
                if (args[0] != RGXkey) { return; }

                if (args.Count() > 1)
                {
                    mainsumm1 = args[1];
                }
                if (args.Count() > 2)
                {
                    mainsumm2 = args[2];
                }
                if (args.Count() > 3)
                {
                    mainsumm3 = args[3];
                }
                if (args.Count() > 4)
                {
                    testsumm1 = args[4];
                }
                if (args.Count() > 5)
                {
                    testsumm2 = args[5];
                }
                if (args.Count() > 6)
                {
                    testsumm3 = args[6];
                }
                if (args.Count() > 7 && !string.IsNullOrEmpty(args[7]))
                {
                    fnameIn = args[7];
                }
                if (args.Count() > 8)
                {
                    fnameOut = args[8];
                }
                #endregion pass args
            }
            catch(Exception ex)
            {
                if (!ErrorManager(1, ex))
                {
                    throw new Exception("error 1: " + ex.Message);
                }
            }

            // A null result means decryption failed and the error was logged, so nothing is
            // written.
            string metroKeys = DecryptTextFromFile(fnameIn);
            if (metroKeys == null) { return; }

            try
            {
                // One SHA1Managed instance is reused for all six hashes. Each ComputeHash call is
                // independent.
                SHA1Managed sha = new SHA1Managed();
                if (mainsumm1 != string.Empty)
                {
                    // Main-checksum strings are hashed after "FlashDisk" is replaced, so a path on
                    // either naming produces the same digest. The test checksums skip this step.
                    mainsumm1 = mainsumm1.Replace("FlashDisk", "NAND_Flash");
                    byte[] _mainsumm1 = sha.ComputeHash(Encoding.UTF8.GetBytes(mainsumm1));
                    // BitConverter gives uppercase hex with dashes, such as "0A-1B". Removing the
                    // dashes leaves 40 hex characters for a 20-byte SHA-1 digest.
                    mainsumm1 = BitConverter.ToString(_mainsumm1).Replace("-", string.Empty);
                    mainsumm1 = "<checksumM1=" + mainsumm1 + ">";
                }
                if (mainsumm2 != string.Empty)
                {
                    mainsumm2 = mainsumm2.Replace("FlashDisk", "NAND_Flash");
                    byte[] _mainsumm2 = sha.ComputeHash(Encoding.UTF8.GetBytes(mainsumm2));
                    mainsumm2 = BitConverter.ToString(_mainsumm2).Replace("-", string.Empty);
                    mainsumm2 = "<checksumM2=" + mainsumm2 + ">";
                }
                if (mainsumm3 != string.Empty)
                {
                    mainsumm3 = mainsumm3.Replace("FlashDisk", "NAND_Flash");
                    byte[] _mainsumm3 = sha.ComputeHash(Encoding.UTF8.GetBytes(mainsumm3));
                    mainsumm3 = BitConverter.ToString(_mainsumm3).Replace("-", string.Empty);
                    mainsumm3 = "<checksumM3=" + mainsumm3 + ">";
                }
                if (testsumm1 != string.Empty)
                {
                    byte[] _testsumm1 = sha.ComputeHash(Encoding.UTF8.GetBytes(testsumm1));
                    testsumm1 = BitConverter.ToString(_testsumm1).Replace("-", string.Empty);
                    testsumm1 = "<checksumT1=" + testsumm1 + ">";
                }
                if (testsumm2 != string.Empty)
                {
                    byte[] _testsumm2 = sha.ComputeHash(Encoding.UTF8.GetBytes(testsumm2));
                    testsumm2 = BitConverter.ToString(_testsumm2).Replace("-", string.Empty);
                    testsumm2 = "<checksumT2=" + testsumm2 + ">";
                }
                if (testsumm3 != string.Empty)
                {
                    byte[] _testsumm3 = sha.ComputeHash(Encoding.UTF8.GetBytes(testsumm3));
                    testsumm3 = BitConverter.ToString(_testsumm3).Replace("-", string.Empty);
                    testsumm3 = "<checksumT3=" + testsumm3 + ">";
                }
            }
            catch (Exception ex)
            {
                if (!ErrorManager(2, ex))
                {
                    throw new Exception("error 2: " + ex.Message);
                }
            }

            string mainkeys = string.Empty;
            string testkeys = string.Empty;
            string roamkeys = string.Empty;

            try
            {
                // The decrypted text is split on '<'. At least six pieces are needed, because
                // pieces 3, 4 and 5 (the fourth through sixth) hold the main, test and roam
                // groups. With fewer, Main returns without writing.
                string[] _metroKeys = metroKeys.Split(new[] { '<' });
                if (_metroKeys.Count() < 6) { return; }

                // Splitting a piece on '"' puts quoted values at odd indexes. A piece with no
                // quote has no index 1, so the lines below throw and are handled as error 3.
                string[] mainkeys_ = _metroKeys[3].Split(new[] { '"' });
                string[] testkeys_ = _metroKeys[4].Split(new[] { '"' });
                string[] roamkeys_ = _metroKeys[5].Split(new[] { '"' });

                // The first quoted value of each group becomes the leading "<value>" entry.
                mainkeys = "<" + mainkeys_[1].Trim() + ">";
                testkeys = "<" + testkeys_[1].Trim() + ">";
                roamkeys = "<" + roamkeys_[1].Trim() + ">";

                // Adds up to four more entries, each joining the text before a quoted value with
                // that value. Example: the piece a="X" b="Y" splits into "a=", "X", " b=", "Y", ""
                // (count 5). That gives "<X>", then for i=2 "<b=Y>", and i=4 stops because 5 is
                // not greater than 5.
                for (int i = 2; i < 10; i += 2)
                {
                    if (mainkeys_.Count() > i + 1)
                    {
                        mainkeys = mainkeys + "<" + mainkeys_[i].Trim() + mainkeys_[i + 1].Trim() + ">";
                    }
                    if (testkeys_.Count() > i + 1)
                    {
                        testkeys = testkeys + "<" + testkeys_[i].Trim() + testkeys_[i + 1].Trim() + ">";
                    }
                    if (roamkeys_.Count() > i + 1)
                    {
                        roamkeys = roamkeys + "<" + roamkeys_[i].Trim() + roamkeys_[i + 1].Trim() + ">";
                    }
                }
            }
            catch (Exception ex)
            {
                if (!ErrorManager(3, ex))
                {
                    throw new Exception("error 3: " + ex.Message);
                }
            }

            if (!string.IsNullOrEmpty(fnameOut))
            {
                try
                {
                    // The output file is overwritten and encoded as ASCII. Nine lines are always
                    // written in this fixed order, and empty checksums become empty lines.
                    using (StreamWriter file = new StreamWriter(fnameOut, false, Encoding.ASCII))
                    {
                        file.AutoFlush = true;
                        file.Write(mainkeys + "\r\n");
                        file.Write(testkeys + "\r\n");
                        file.Write(roamkeys + "\r\n");
                        file.Write(mainsumm1 + "\r\n");
                        file.Write(mainsumm2 + "\r\n");
                        file.Write(mainsumm3 + "\r\n");
                        file.Write(testsumm1 + "\r\n");
                        file.Write(testsumm2 + "\r\n");
                        file.Write(testsumm3 + "\r\n");
                    }
                }
                catch (Exception ex)
                {
                    if (!ErrorManager(4, ex))
                    {
                        throw new Exception("error 4: " + ex);
                    }
                }
            }
            else
            {
                try
                {
                    // Creates HKLM\tmp if it is absent, then reopens it with write access, since
                    // SetValue needs a writable handle.
                    RegistryKey rk = Registry.LocalMachine;
                    rk.CreateSubKey("tmp");
                    rk.Close();

                    rk = Registry.LocalMachine;
                    rk = rk.OpenSubKey(string.Format("tmp\\"), true);
                    // Every value is a REG_SZ string. Checksums that were never supplied are
                    // stored as empty strings rather than skipped.
                    rk.SetValue("Metro1", mainkeys.Trim(), RegistryValueKind.String);
                    rk.SetValue("Metro2", testkeys.Trim(), RegistryValueKind.String);
                    rk.SetValue("Metro3", roamkeys.Trim(), RegistryValueKind.String);
                    rk.SetValue("ChecksumM1", mainsumm1, RegistryValueKind.String);
                    rk.SetValue("ChecksumM2", mainsumm2, RegistryValueKind.String);
                    rk.SetValue("ChecksumM3", mainsumm3, RegistryValueKind.String);
                    rk.SetValue("ChecksumT1", testsumm1, RegistryValueKind.String);
                    rk.SetValue("ChecksumT2", testsumm2, RegistryValueKind.String);
                    rk.SetValue("ChecksumT3", testsumm3, RegistryValueKind.String);
                    rk.Flush();
                    rk.Close();

                }
                catch(Exception ex)
                {
                    if (!ErrorManager(5, ex))
                    {
                        throw new Exception("error 5: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the whole file through a decrypting CryptoStream. The decryptor must use the same
        /// key, IV, mode and padding that encrypted the file, or padding removal fails and an
        /// exception is raised. If that happens and ErrorManager logs the error, null is returned.
        /// </summary>
        private static string DecryptTextFromFile(string FileName)
        {
            string _DecDat = (string)null;

            try
            {
                // FileMode.Open throws when the file is missing, which leads to error 7.
                using (FileStream fsDecrypt =
                    File.Open(FileName, FileMode.Open))
                {
                    using (CryptoStream encStreamDec = new CryptoStream(
                        fsDecrypt,
                        GetCryptoServiceProvider().CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        using (StreamReader sr = new StreamReader(encStreamDec))
                        {
                            _DecDat = sr.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!ErrorManager(7, ex))
                {
                    throw new Exception("error 7: " + ex.Message);
                }
            }

            return _DecDat;
        }

        /// <summary>
        /// Mirror of DecryptTextFromFile. It overwrites the file with the Triple-DES encryption of
        /// Data plus a line break, using the same provider settings, so DecryptTextFromFile can
        /// read the result back.
        /// </summary>
        private static string EncryptTextToFile(string Data, string FileName)
        {
            string sData = (string)null;

            try
            {
                using (FileStream fsEncrypt =
                    File.Open(FileName, FileMode.Create))
                {
                    using (CryptoStream encStream = new CryptoStream(
                        fsEncrypt,
                        GetCryptoServiceProvider().CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(encStream))
                        {
                            sw.WriteLine(Data);
                            sData = sw.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!ErrorManager(8, ex))
                {
                    throw new Exception("error 8: " + ex.Message);
                }
            }

            return sData;
        }
        /// <summary>
        /// Builds a new provider on each call, so the encryptor and decryptor always share
        /// identical settings: a 16-byte key derived by MD5, a fixed 8-byte IV, CBC mode and PKCS7
        /// padding.
        /// </summary>
        private static TripleDESCryptoServiceProvider GetCryptoServiceProvider()
        {
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            TripleDESCryptoServiceProvider TDESProvider = new TripleDESCryptoServiceProvider();
            TDESProvider.Key = MD5.ComputeHash(Encoding.UTF8.GetBytes(TDESKey1));
            TDESProvider.IV = Encoding.UTF8.GetBytes(TDESKey2);
            TDESProvider.Mode = CipherMode.CBC;
            TDESProvider.Padding = PaddingMode.PKCS7;
            return TDESProvider;
        }

        /// <summary>
        /// Appends one line per error to metro_log.txt and returns true once logged. It returns
        /// false only when the Utility folder does not exist, and callers then rethrow. Exceptions
        /// raised while writing the log are not caught here.
        /// </summary>
        private static bool ErrorManager(int errNbr, Exception ex)
        {
            string logPath = @"\FlashDisk\Public\Utility\";
            if (!Directory.Exists(logPath)) { return false; }

            logPath = logPath + @"metro_log.txt";

            // Creates the log on first use and appends afterwards, so earlier entries are kept.
            using (StreamWriter logW = !File.Exists(logPath) ? File.CreateText(logPath) : File.AppendText(logPath))
            {
                logW.AutoFlush = true;
                // Each entry records the stage number, the exception type and the full exception
                // text including its stack trace.
                logW.Write(string.Format("metro.exe error[{0}]: {1} {2}\n", errNbr, ex.GetType().ToString(), ex.ToString()));
                logW.Flush();
            }
            return true;
        }
    }
}
