/*
 * Builds a 24-character public code and checks whether a key matches it. The code is 12 hex MAC
 * characters, 2 hex characters for the code byte, then two 5-digit decimal parts. CheckKey parses
 * these fields back from fixed offsets, folds them into one integer, and expects the key to be the
 * decimal GetCRC32 of that integer.
 */
namespace Start
{
    using System;
    using System.Globalization;
    using System.Security.Cryptography;

    public static class KeyManager
    {
        private static RNGCryptoServiceProvider pRandom = new RNGCryptoServiceProvider();

        /// <summary>
        /// 生成公开码：MAC地址 + 代码 + 时间部分 + 随机部分
        /// </summary>
        /// <param name="code">附加代码</param>
        /// <returns>24位公开码</returns>
        internal static string GetPublicCode(byte code)
        {
            byte[] randomBytes = new byte[2];
            pRandom.GetBytes(randomBytes);
            ushort randomPart = BitConverter.ToUInt16(randomBytes, 0);
            // Lifting values below 10000 keeps the part exactly 5 digits, since a ushort is at
            // most 65535. For example, 42 becomes 10042.
            if (randomPart < 10000)
            {
                randomPart += 10000;
            }

            DateTime now = ApplicationLogger.GetTime();
            // The cast keeps only the low 16 bits of Ticks.
            ushort timePart = (ushort)now.Ticks;
            if (timePart < 10000)
            {
                timePart += 10000;
            }

            // The result has 24 characters only when the MAC string yields 12 hex characters once
            // dashes are removed.
            string publicCode = NetworkInfo.GetMACString().Replace("-", string.Empty) + code.ToString("X2") + timePart + randomPart;
            return publicCode;
        }

        /// <summary>
        /// 校验公开码与密钥是否匹配
        /// </summary>
        /// <param name="code">24位公开码</param>
        /// <param name="key">密钥</param>
        /// <returns>匹配返回true</returns>
        internal static bool CheckKey(string code, string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            if (string.IsNullOrEmpty(code) || code.Length != 24)
            {
                return false;
            }

            // Each MAC byte is written in decimal and the results are concatenated. For example,
            // 00 1A 2B gives "0" + "26" + "43" = "02643", which parses as 2643. Three bytes give
            // at most "255255255", which fits in an int.
            string macHigh = str2byte(code.Substring(0, 2)).ToString("D")
                + str2byte(code.Substring(2, 2)).ToString("D")
                + str2byte(code.Substring(4, 2)).ToString("D");
            string macLow = str2byte(code.Substring(6, 2)).ToString("D")
                + str2byte(code.Substring(8, 2)).ToString("D")
                + str2byte(code.Substring(10, 2)).ToString("D");
            string codePart = str2byte(code.Substring(12, 2)).ToString("D");
            int timePart = Convert.ToInt32(code.Substring(14, 5));
            int randomPart = Convert.ToInt32(code.Substring(19, 5));

            // A non-numeric key or a malformed field throws from Convert or byte.Parse; nothing
            // here catches it.
            int crc = Cryptography.GetCRC32(Convert.ToInt32(macHigh) + Convert.ToInt32(macLow) + Convert.ToInt32(codePart) + timePart + randomPart);

            return crc == Convert.ToInt32(key);
        }

        private static byte str2byte(string val)
        {
            return byte.Parse(val, NumberStyles.HexNumber);
        }
    }
}
