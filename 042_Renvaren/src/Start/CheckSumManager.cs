/*
 * Verifies installed files against an encrypted list of expected SHA-1 checksums. CheckFile first
 * calls ReadCheckFile, which decrypts the check file through Cryptography.DecryptTextFromFile and
 * fills the shared pCheckList with path-to-checksum pairs taken from Module elements. It then
 * hashes each listed file with EncryptFile and compares the result with the stored string. The
 * first mismatch, missing file or exception ends the check with a message and a false result.
 */
namespace Start
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Security.Cryptography;
    using System.IO;

    internal static class CheckSumManager
    {
        /// <summary>
        /// Filled by ReadCheckFile and read by CheckFile. It is cleared only after a non-empty
        /// decrypt, so an earlier list survives when the check file decrypts to nothing.
        /// </summary>
        private static Dictionary<string, string> pCheckList = new Dictionary<string, string>();

        /// <summary>
        /// A single SHA-1 instance is shared by every EncryptFile call.
        /// </summary>
        private static SHA1Managed pSHA = new SHA1Managed();

        /// <summary>
        /// Sha文件加密函数，调用 SHA1加密库，计算文件的Sha值
        /// </summary>
        /// <param name="filename">欲加密的文件名</param>
        /// <returns>返回该文件的Sha值</returns>
        private static string EncryptFile(string filename)
        {
            // A missing file throws instead of returning a value, and CheckFile reports it as
            // "checksum error! (EX)".
            if (!File.Exists(filename))
            {
                throw new Exception("EncryptFile: " + filename + " not exist!");
            }

            byte[] encryptResult;
            using (FileStream fileStream = File.OpenRead(filename))
            {
                encryptResult = pSHA.ComputeHash(fileStream);
            }

            if (encryptResult == null)
            {
                return String.Empty;
            }

            // BitConverter gives pairs such as "0A-1F"; removing the dashes leaves 40 uppercase
            // hex characters for the 20-byte hash. Stored checksums must use the same form to
            // compare equal.
            return BitConverter.ToString(encryptResult).Replace("-", String.Empty);
        }

        /// <summary>
        /// 从文件读取Check序列
        /// </summary>
        /// <returns>成功返回true，读取失败或xml数据源为空返回false</returns>
        private static bool ReadCheckFile()
        {
            string marqueeXmlString = Cryptography.DecryptTextFromFile(EnvInfo.CheckFilePath);
            // A null or empty decrypt result fails the read before pCheckList is touched.
            if (String.IsNullOrEmpty(marqueeXmlString))
            {
                return false;
            }

            pCheckList.Clear();
            using (TextReader stringReader = new StringReader(marqueeXmlString))
            {
                using (XmlTextReader xmlReader = new XmlTextReader(stringReader))
                {
                    // With a null resolver the reader does not fetch external resources such as
                    // DTDs.
                    xmlReader.XmlResolver = null;
                    try
                    {
                        while (xmlReader.Read())
                        {
                            switch (xmlReader.NodeType)
                            {
                                case XmlNodeType.Element:
                                    if (xmlReader.Name == "Module")
                                    {
                                        // Only Module elements are collected. A repeated Path
                                        // makes Dictionary.Add throw, and the catch below turns
                                        // that into a failed read. A missing Checksum stores null,
                                        // which never equals a computed hash, so that file fails
                                        // CheckFile.
                                        pCheckList.Add(xmlReader.GetAttribute("Path"), xmlReader.GetAttribute("Checksum"));
                                    }

                                    break;
                                case XmlNodeType.Attribute:
                                    break;
                                case XmlNodeType.Text:
                                    break;
                                case XmlNodeType.EndElement:
                                    break;
                            }
                        }

                        return true;
                    }
                    catch (Exception ex)
                    {
                        // The error is shown and control falls through to return false. Entries
                        // added before the error stay in pCheckList.
                        Message.ShowError(ex);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 逐一比对各待检测文件的CheckSum值
        /// </summary>
        /// <returns>返回是否检查通过</returns>
        public static bool CheckFile()
        {
            // This call sits outside the try below. An exception from opening a missing check file
            // therefore propagates to CheckFile's caller.
            if (!ReadCheckFile())
            {
                return false;
            }

            foreach (KeyValuePair<string, string> kvp in pCheckList)
            {
                try
                {
                    // The comparison is exact and case-sensitive.
                    if (EncryptFile(kvp.Key) != kvp.Value)
                    {
                        Message.ShowMessage(kvp.Key + " checksum error!");

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    Message.ShowMessage(ex.Message + "\n" + kvp.Key + " checksum error! (EX)");

                    return false;
                }
            }

            return true;
        }
    }
}
