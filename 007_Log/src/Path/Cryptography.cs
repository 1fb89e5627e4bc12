/*
 * Provides MD5 hex digests (Encrypt, VerifyMd5Hash), a 32-round bitwise checksum, and Triple DES
 * encryption to and from lowercase hex strings or files. All Triple DES calls share one static
 * provider. GetCryptoServiceProvider gives it the same derived key, IV, CBC mode and PKCS7 padding
 * before each use, which is why text from SymmetricEncrypt or EncryptTextToFile can be read back
 * by Decrypt or DecryptTextFromFile. Since the provider is shared static state, concurrent callers
 * work on the same object.
 */
using System.Security.Cryptography;
using System.Text;
using System;
using System.IO;

namespace Path {
    class Cryptography {
        private static String pKeySTR = "KEY_PLACEHOLDER";
        private static String pIVSTR = "IV_PLACE";
        private static byte[] IVArray = UTF8Encoding.UTF8.GetBytes(pIVSTR);
        private static byte[] pKeyArray = UTF8Encoding.UTF8.GetBytes(pKeySTR);
        static MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
        static TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
        /// <summary>
        /// The text is turned into bytes with Encoding.Default, the machine's ANSI code page, so
        /// the digest of non-ASCII text depends on the system it runs on.
        /// </summary>
        private static string getMd5Hash(string input) {
            // Create a new instance of the MD5 object.
            MD5 md5Hasher = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hasher.ComputeHash(Encoding.Default.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++) {
                // The "x2" format gives two lowercase hex digits per byte, so 0x0A becomes "0a"
                // and a 16-byte MD5 digest yields 32 characters.
                sBuilder.Append(data[i].ToString("x2"));
            }


            // Return the hexadecimal string.
            return sBuilder.ToString();
        }


        // Verify a hash against a string.
        public static bool VerifyMd5Hash(string input, string hash) {
            // Hash the input.
            string hashOfInput = getMd5Hash(input);

            // Create a StringComparer an compare the hashes.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            // The comparison ignores case, so an uppercase digest beginning "AB" matches the
            // lowercase "ab" produced here.
            if (comparer.Compare(hashOfInput, hash) == 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each round takes the lowest bit of val XOR crc, shifts both values right, and XORs the
        /// polynomial into crc when that bit was 1. For val = 1, the first round sees bit 1 and
        /// leaves crc = 0x04C11DB7 and val = 0.
        /// </summary>
        public static Int32 GetCRC32(Int32 val) {
            Int32 crc = 0;
            Int32 cch;

            // The counter starts at the space character, code 32, and counts down to 1, which
            // gives exactly 32 rounds.
            for (char ch = ' '; ch > (char)0; ch--) {
                cch = (val ^ crc);
                // Right shifts on Int32 are arithmetic, so a negative val or crc keeps its sign
                // bit set as it shifts.
                val = val >> 1;
                crc = crc >> 1;
                if ((cch & 1) == 1) {
                    crc = (crc ^ 0x04C11DB7);
                }
            }
            return (crc);
        }

        public static string SymmetricEncrypt(string Data) {
            if (string.IsNullOrEmpty(Data)) {
                return string.Empty;
            }
            Byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(Data);


            // The provider is cleared after each use, and GetCryptoServiceProvider sets the key
            // and IV again on every call.
            ICryptoTransform ct = GetCryptoServiceProvider().CreateEncryptor();
            Byte[] resultArray = ct.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();
            return CreateEncyptedString(resultArray);
        }

        /// <summary>
        /// Each byte becomes two lowercase hex characters, and an empty array yields an empty
        /// string.
        /// </summary>
        private static string CreateEncyptedString(byte[] resultArray) {
            string strTemp = string.Empty;
            for (int i = 0; i < resultArray.Length; i++) {
                strTemp += resultArray[i].ToString("x2");
            }
            return strTemp;
        }


        /// <summary>
        /// Returns the MD5 digest as 32 lowercase hex characters. It is one-way, so Decrypt cannot
        /// reverse it. Null or empty input returns an empty string instead of a digest.
        /// </summary>
        public static string Encrypt(string input) {
            if (string.IsNullOrEmpty(input)) {
                return string.Empty;
            }

            // Create a new instance of the MD5 object.
            MD5 md5Hasher = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hasher.ComputeHash(Encoding.Default.GetBytes(input));

            return CreateEncyptedString(data);
        }

        /// <summary>
        /// An empty array returns an empty string rather than a digest. The bytes are hashed as
        /// given, with no text-encoding step.
        /// </summary>
        public static string Encrypt(byte[] input) {
            if (input.Length <= 0) {
                return string.Empty;
            }

            // Create a new instance of the MD5 object.
            MD5 md5Hasher = MD5.Create();

            // Compute the hash of the input bytes.
            byte[] data = md5Hasher.ComputeHash(input);

            return CreateEncyptedString(data);
        }

        public static string Decrypt(string Data) {
            if (string.IsNullOrEmpty(Data)) {
                return string.Empty;
            }
            // Each pair of hex digits becomes one byte. For an odd-length string the integer
            // division drops the last digit, so "0a1" gives the single byte 0x0A.
            Byte[] toEncryptArray = new Byte[Data.Length / 2];
            for (int i = 0; i < toEncryptArray.Length; i++) {
                toEncryptArray[i] = Convert.ToByte(Data.Substring(i * 2, 2), 16);
            }

            ICryptoTransform ct = GetCryptoServiceProvider().CreateDecryptor();
            Byte[] resultArray = ct.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();

            string strTemp = string.Empty;
            for (int i = 0; i < resultArray.Length; i++) {
                // Each decrypted byte becomes the char with the same numeric code, so 0x41 becomes
                // 'A'. Multi-byte UTF-8 sequences are not combined.
                strTemp += Convert.ToChar(resultArray[i]);
            }
            return strTemp;
        }

        /// <summary>
        /// The key is the 16-byte MD5 digest of the UTF-8 key string, and the IV is the UTF-8 bytes
        /// of the IV string. Both are set on every call because they live on the shared static
        /// provider.
        /// </summary>
        private static TripleDESCryptoServiceProvider GetCryptoServiceProvider() {
            Byte[] pKeyMd5Array = hashmd5.ComputeHash(pKeyArray);

            tdes.Key = pKeyMd5Array;
            tdes.IV = IVArray;
            tdes.Mode = CipherMode.CBC;
            tdes.Padding = PaddingMode.PKCS7;

            return tdes;
        }

        public static void EncryptTextToFile(String Data, String FileName) {
            FileStream fOut = null;
            CryptoStream cs = null;
            StreamWriter sWriter = null;
            try {
                // FileMode.Create replaces any existing file.
                fOut = File.Open(FileName, FileMode.Create);
                cs = new CryptoStream(fOut, GetCryptoServiceProvider().CreateEncryptor(), CryptoStreamMode.Write);
                sWriter = new StreamWriter(cs);
                // The StreamWriter writes UTF-8, and WriteLine adds a newline that
                // DecryptTextFromFile returns as part of the text.
                sWriter.WriteLine(Data);
            } catch (SystemException e) {
                Console.WriteLine(e.Message);
            } finally {
                // The writer is closed first so its buffered text and the final padded cipher
                // block reach the file.
                if (sWriter != null)
                    sWriter.Close();
                if (cs != null)
                    cs.Close();
                if (fOut != null)
                    fOut.Close();
            }
        }
        public static string DecryptTextFromFile(String FileName) {
            string retString = null;
            FileStream fIn = null;
            CryptoStream cs = null;
            StreamReader sReader = null;

            try {
                // FileMode.Open needs the file to exist. If it does not, the exception is printed
                // and null is returned.
                fIn = File.Open(FileName, FileMode.Open);
                cs = new CryptoStream(fIn, GetCryptoServiceProvider().CreateDecryptor(), CryptoStreamMode.Read);
                sReader = new StreamReader(cs);
                retString = sReader.ReadToEnd();
            } catch (SystemException e) {
                Console.WriteLine(e.Message);
            } finally {
                if (sReader != null)
                    sReader.Close();
                if (cs != null)
                    cs.Close();
                if (fIn != null)
                    fIn.Close();
            }
            // Null when opening or decrypting failed.
            return retString;
        }
    }
}
