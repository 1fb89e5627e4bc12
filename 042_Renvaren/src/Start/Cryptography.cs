/*
 * Supplies MD5 digests, TripleDES string and file encryption, and the bitwise checksum that
 * KeyManager uses. Every symmetric method calls GetCryptoServiceProvider, which resets the one
 * static TripleDES provider with an MD5-derived key, a fixed IV, CBC mode and PKCS7 padding.
 * String ciphertext travels as lowercase hex, while the file methods stream through a
 * CryptoStream. Both Encrypt overloads return an MD5 digest in hex, not ciphertext.
 */
namespace Start
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    internal static class Cryptography
    {
        private static string pKeySTR = "KEY_PLACEHOLDER";

        private static string pIVSTR = "IV_PLCHD";

        /// <summary>
        /// TripleDES requires an 8-byte IV, so this string must encode to exactly 8 UTF-8 bytes or
        /// assigning tdes.IV throws.
        /// </summary>
        private static byte[] IVArray = Encoding.UTF8.GetBytes(pIVSTR);

        /// <summary>
        /// Never used directly as the key. GetCryptoServiceProvider hashes it to 16 MD5 bytes, a
        /// key length TripleDES accepts.
        /// </summary>
        private static byte[] pKeyArray = Encoding.UTF8.GetBytes(pKeySTR);

        private static MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();

        private static TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

        /// <summary>
        /// Runs 32 rounds of a right-shifting register. Each round XORs the low bits of val and the
        /// register, shifts both right, and XORs in the constant when that bit was 1. The register
        /// starts at 0 and is only shifted or XORed with a positive constant, so the result is
        /// never negative. val 0 returns 0.
        /// </summary>
        public static int GetCRC32(int val)
        {
            var Reg_CRC = 0;
            // A char counter from 32 down to 1 gives exactly 32 iterations.
            for (char i = (char)32; i > 0; i--)
            {
                int Temp_CRC = val ^ Reg_CRC;

                val = val >> 1;
                Reg_CRC = Reg_CRC >> 1;

                if ((Temp_CRC & 1) == 1)
                {
                    Reg_CRC = Reg_CRC ^ 79764919;
                }
            }

            return Reg_CRC;
        }

        /// <summary>
        /// 对称加密（解密请用Decrypt）
        /// </summary>
        /// <param name="Data">欲加密的字符串</param>
        /// <returns></returns>
        public static string SymmetricEncrypt(string Data)
        {
            // Null or empty input yields an empty string, and Decrypt maps an empty string back to
            // empty, so the round trip holds.
            if (string.IsNullOrEmpty(Data))
            {
                return string.Empty;
            }

            byte[] Buffer = Encoding.UTF8.GetBytes(Data);
            ICryptoTransform DES = GetCryptoServiceProvider().CreateEncryptor();
            byte[] resultArray = DES.TransformFinalBlock(Buffer, 0, Buffer.Length);
            tdes.Clear();

            return CreateEncyptedString(resultArray);
        }

        private static string CreateEncyptedString(byte[] resultArray)
        {
            string Result = string.Empty;
            for (int i = 0; i < resultArray.Length; i++)
            {
                // "x2" writes two lowercase, zero-padded digits per byte, for example 10 becomes
                // "0a". Decrypt relies on this fixed width when it reads pairs back.
                Result += resultArray[i].ToString("x2");
            }

            return Result;
        }

        /// <summary>
        /// MD5摘要
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Encrypt(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            MD5 md5 = MD5.Create();
            // Encoding.Default depends on the platform's default code page, so the same text can
            // produce different digests on differently configured systems.
            byte[] source = md5.ComputeHash(Encoding.Default.GetBytes(input));
            return CreateEncyptedString(source);
        }

        public static string Encrypt(byte[] input)
        {
            // A null array throws here instead of returning empty.
            if (input.Length <= 0)
            {
                return string.Empty;
            }

            MD5 md5 = MD5.Create();
            byte[] source = md5.ComputeHash(input);
            return CreateEncyptedString(source);
        }

        /// <summary>
        /// 对称解密，请使用SymmetricEncrypt加密
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static string Decrypt(string Data)
        {
            if (string.IsNullOrEmpty(Data))
            {
                return string.Empty;
            }

            // Each pair of hex characters becomes one byte, and an odd trailing character is
            // dropped. Non-hex text throws FormatException. A byte count that is not a whole
            // number of cipher blocks makes TransformFinalBlock throw.
            byte[] Buffer = new byte[Data.Length / 2];
            for (int i = 0; i < Buffer.Length; i++)
            {
                Buffer[i] = Convert.ToByte(Data.Substring(i * 2, 2), 16);
            }

            ICryptoTransform DES = GetCryptoServiceProvider().CreateDecryptor();
            byte[] resultArray = DES.TransformFinalBlock(Buffer, 0, Buffer.Length);
            tdes.Clear();
            string Result = Encoding.UTF8.GetString(resultArray, 0, resultArray.Length);

            return Result;
        }

        private static TripleDESCryptoServiceProvider GetCryptoServiceProvider()
        {
            // The key is recomputed on every call: an MD5 of the fixed key bytes, 16 bytes long.
            byte[] k = hashmd5.ComputeHash(pKeyArray);
            tdes.Key = k;
            tdes.IV = IVArray;
            tdes.Mode = CipherMode.CBC;
            tdes.Padding = PaddingMode.PKCS7;

            return tdes;
        }

        /// <summary>
        /// 将数据对称加密后直接写入指定文件
        /// </summary>
        /// <param name="Data">欲加密的数据</param>
        /// <param name="FileName">目标文件名</param>
        public static void EncryptTextToFile(string Data, string FileName)
        {
            // FileMode.Create truncates an existing file. The nested disposals matter: the writer
            // flushes into the CryptoStream, which writes the final padded block before the file
            // closes.
            using (FileStream fsEncrypted = File.Open(FileName, FileMode.Create))
            {
                using (CryptoStream csEncrypted = new CryptoStream(fsEncrypted, GetCryptoServiceProvider().CreateEncryptor(), CryptoStreamMode.Write))
                {
                    using (StreamWriter sw = new StreamWriter(csEncrypted))
                    {
                        try
                        {
                            // WriteLine appends a newline, so DecryptTextFromFile returns Data
                            // plus that newline.
                            sw.WriteLine(Data);
                        }
                        catch (Exception ex)
                        {
                            Message.ShowError(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 读取指定文件，并将其中数据使用对称密钥解密，然后返回目标数据
        /// </summary>
        /// <param name="FileName">欲解密的文件名</param>
        /// <returns>解密后的数据</returns>
        public static string DecryptTextFromFile(string FileName)
        {
            string Data = null;
            // FileMode.Open throws when the file is missing, and that exception is not caught
            // here.
            using (FileStream fsEncrypted = File.Open(FileName, FileMode.Open))
            {
                using (CryptoStream csEncrypted = new CryptoStream(fsEncrypted, GetCryptoServiceProvider().CreateDecryptor(), CryptoStreamMode.Read))
                {
                    using (StreamReader sr = new StreamReader(csEncrypted))
                    {
                        try
                        {
                            // Read errors such as bad padding are shown and Data stays null, which
                            // ReadCheckFile treats as failure.
                            Data = sr.ReadToEnd();
                        }
                        catch (Exception ex)
                        {
                            Message.ShowError(ex);
                        }
                    }
                }
            }

            return Data;
        }
    }
}
