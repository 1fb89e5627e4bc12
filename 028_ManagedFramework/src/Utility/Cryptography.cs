using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using AdvUIControls.DateTimeComponent;
using Log;



namespace ManagedFramework.Utility
{
    class Cryptography
    {
        /// <summary>
		/// Calculate CRC32 for integer values
		/// </summary>
		public static int GetCRC32(int val)
        {
            //start with empty CRC
            int crc = 0;
            //loop 32 times - each byte
            //exclusive OR the byte with the CRC register
            //which  returns the remainder
            //shift both to get the next bit
            //shift out the used CRC bit
            for (Char i = ' '; i > 0; i--)
            {
                // ' ' is char 32, so the loop runs 32 times and consumes val from its lowest bit.
                // int >> is arithmetic, so a negative val shifts 1 bits in at the top.
                int xorResult = val ^ crc;
                val >>= 1;
                crc >>= 1;
                if ((xorResult & 1) == 1)
                {
                    crc = crc ^ 0x04C11DB7;
                }
            }
            return crc;
        }

        /// <summary>
        /// Same steps as GetCRC32(int), with a caller-supplied constant in place of the fixed one.
        /// </summary>
        internal static int GetCRC32(int val, int key)
        {
            //start with empty CRC
            int crc = 0;
            //loop 32 times - each byte
            //exclusive OR the byte with the CRC register
            //which  returns the remainder
            //shift both to get the next bit
            //shift out the used CRC bit
            for (Char i = ' '; i > 0; i--)
            {
                int xorResult = val ^ crc;
                val >>= 1;
                crc >>= 1;
                if ((xorResult & 1) == 1)
                {
                    crc = crc ^ key;
                }
            }
            return crc;
        }

        /// <summary>
        /// Encoding.Default depends on the platform and system code page, so non-ASCII input can
        /// hash differently between machines. The output is 32 lowercase hex digits.
        /// </summary>
        private static string getMd5Hash(string input)
        {
            // Create a new instance of the MD5CryptoServiceProvider object.
            MD5 md5Hasher = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hasher.ComputeHash(Encoding.Default.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        public static bool VerifyMd5Hash(string input, string hash)
        {
            // Hash the input.
            string hashOfInput = getMd5Hash(input);

            // Create a StringComparer an compare the hashes.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            // The comparison ignores case, so an uppercase hex hash also matches; a null hash
            // never matches.
            if (comparer.Compare(hashOfInput, hash) == 0)
            {
                return true;
            }
            return false;
        }

        static private string pKeySTR = "KEY_PLACEHOLDER";
        static private string pIVSTR = "31471790";

        /// <summary>
        /// TripleDES needs an 8-byte IV; this string is 8 ASCII characters, so it encodes to 8
        /// UTF-8 bytes.
        /// </summary>
        static private byte[] IVArray = Encoding.UTF8.GetBytes(pIVSTR);
        static private byte[] pKeyArray = Encoding.UTF8.GetBytes(pKeySTR);

        static MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
        /// <summary>
        /// One shared instance: GetCryptoServiceProvider re-keys this same object and returns it on
        /// every call.
        /// </summary>
        static TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

        public static string SymmetricEncrypt(string Data)
        {
            if (String.IsNullOrEmpty(Data))
            {
                return string.Empty;
            }
            byte[] data = Encoding.UTF8.GetBytes(Data);
            // The local name shadows the static field but refers to the same shared object.
            TripleDESCryptoServiceProvider tdes = (TripleDESCryptoServiceProvider)Cryptography.GetCryptoServiceProvider();
            ICryptoTransform transform = tdes.CreateEncryptor();

            // CBC with PKCS7 pads to 8-byte blocks: 5 input bytes give 8 output bytes (16 hex
            // characters), and 8 give 16 (32 hex characters).
            byte[] result = transform.TransformFinalBlock(data, 0, data.Length);

            tdes.Clear();

            // Lowercase hex, two characters per byte; Decrypt expects this form.
            return CreateEncyptedString(result);
        }

        private static string CreateEncyptedString(byte[] resultArray)
        {
            string R = string.Empty;
            for (int i = 0; i < resultArray.Length; i++)
            {
                R += resultArray[i].ToString("x2");
            }
            return R;
        }

        /// <summary>
        /// A one-way MD5 digest in lowercase hex that Decrypt cannot reverse; VerifyMd5Hash(input,
        /// Encrypt(input)) is true for non-empty input.
        /// </summary>
        public static string Encrypt(string input)
        {
            if (String.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            // Create a new instance of the MD5CryptoServiceProvider object.
            MD5 md5Hasher = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hasher.ComputeHash(Encoding.Default.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            return CreateEncyptedString(data);
        }

        public static string Decrypt(string Data)
        {
            if (String.IsNullOrEmpty(Data))
            {
                return string.Empty;
            }
            // Two hex characters per byte. An odd trailing character is dropped, non-hex text
            // throws FormatException, and a wrong key or bad padding throws CryptographicException
            // from TransformFinalBlock.
            byte[] data = new byte[Data.Length / 2];
            for (int j = 0; j < data.Length; j++)
            {
                data[j] = Convert.ToByte(Data.Substring(j * 2, 2), 16);
            }


            TripleDESCryptoServiceProvider tdes = (TripleDESCryptoServiceProvider)Cryptography.GetCryptoServiceProvider();
            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(data, 0, data.Length);

            tdes.Clear();
            string retControl = Encoding.UTF8.GetString(resultArray);

            return retControl;
        }

        //Final Step to Create a Object to TripleDESCryptoServiceProvider
        private static TripleDESCryptoServiceProvider GetCryptoServiceProvider()
        {
            // MD5 yields 16 bytes, which sets up a two-key TripleDES key.
            byte[] Key = hashmd5.ComputeHash(pKeyArray);

            tdes.Key = Key;
            tdes.IV = IVArray;
            tdes.Mode = CipherMode.CBC;
            tdes.Padding = PaddingMode.PKCS7;

            return tdes;
        }

        public static void EncryptTextToFile(string Data, string FileName)
        {
            FileStream fOut = null;
            CryptoStream encStream = null;
            StreamWriter sw = null;
            try
            {
                //FileStream
                fOut = File.Open(FileName, FileMode.Create);
                // FileMode.Create above truncates any existing file.
                encStream = new CryptoStream(fOut, GetCryptoServiceProvider().CreateEncryptor(), CryptoStreamMode.Write);

                sw = new StreamWriter(encStream);
                // WriteLine adds a newline, which DecryptTextFromFile returns as part of the text.
                sw.WriteLine(Data);
            }
            catch (SystemException ex)
            {
                // Only SystemException is caught, and it is logged, not rethrown, so the caller
                // gets no sign that the file was not written.
                LogFile.ReportError(ex);
            }
            finally
            {
                // Closing the writer first flushes into the CryptoStream, whose close writes the
                // final padded block before the file is closed.
                if (sw != null) sw.Close();
                if (encStream != null) encStream.Close();
                if (fOut != null) fOut.Close();
            }
        }

        public static string DecryptTextFromFile(string FileName)
        {
            string retControl = null;
            FileStream fin = null;
            CryptoStream decStream = null;
            StreamReader sr = null;
            try
            {
                //FileStream
                fin = File.Open(FileName, FileMode.Open);
                //DataStream
                decStream = new CryptoStream(fin, GetCryptoServiceProvider().CreateDecryptor(), CryptoStreamMode.Read);

                sr = new StreamReader(decStream);
                retControl = sr.ReadToEnd();
            }
            catch (SystemException ex)
            {
                // On failure, logs the error and returns null.
                LogFile.ReportError(ex);
            }
            finally
            {
                if (sr != null) sr.Close();
                if (decStream != null) decStream.Close();
                if (fin != null) fin.Close();
            }
            return retControl;
        }

        public static bool CheckPassword(string user, string key)
        {
            int i, j;
            try
            {
                // A non-numeric or out-of-range user or key returns false without logging.
                i = int.Parse(user);
                j = int.Parse(key);
            }
            catch
            {
                return false;
            }

            string strLog;

            // in primis controllo la password annuale ...
            if (checkYearlyPsw(i, j))
            {
                strLog = string.Format("Yearly Password OK [User: {0}]", i);
                LogFile.StoreMessage(strLog, DebugLVL.Info);
                return true;
            }

            return false;
        }

        #region Password policy

        /// <summary>
        /// Valida la password annuale della bilancia.
        /// La password annuale viene calcolata con il seguente algoritmo:
        /// crc32(crc32(1073741824 + utente) + anno(yyyy))
        /// </summary>
        private static bool checkYearlyPsw(int user, int psw)
        {
            int code;

            // The characters from index 6 of "dd_MM_yyyy" are the four-digit year, so the accepted
            // password changes with the local year.
            string s = DateTimeManager.GetLocalDateTime().ToString("dd_MM_yyyy").Substring(6);
            // int arithmetic is unchecked by default, so a large user value wraps around rather
            // than throwing.
            code = crc32(crc32(1073741824 + user) + Convert.ToInt32(s));

            if (psw == code)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Must keep the same steps and constant as GetCRC32(int); changing either changes every
        /// yearly password that is accepted.
        /// </summary>
        private static int crc32(int val)
        {
            //start with empty CRC
            int crc = 0;
            //loop 32 times - each byte
            //exclusive OR the byte with the CRC register
            //which  returns the remainder
            //shift both to get the next bit
            //shift out the used CRC bit
            for (Char i = ' '; i > 0; i--)
            {
                int xorResult = val ^ crc;
                val >>= 1;
                crc >>= 1;
                if ((xorResult & 1) == 1)
                {
                    crc = crc ^ 0x04C11DB7; // crc ^ key
                }
            }
            return crc;
        }
        #endregion
    }
}
