using System;
using System.Security;
using System.Security.Cryptography;
using System.Linq;
using System.Text;

namespace DorteTor.Path
{
   internal static class Cryptography
   {
      /// <summary>
      /// Key string for 3DES decryption, hashed with MD5
      /// </summary>
      private static string pKeySTR = "KEY_PLACEHOLDER";
      /// <summary>
      /// Initial vector string for 3DES decryption
      /// </summary>
      private static string pIVSTR = "IVHOLDER";

      private static byte[] IVArray = Encoding.UTF8.GetBytes(pIVSTR);
      private static byte[] pKeyArray = Encoding.UTF8.GetBytes(pKeySTR);

      private static MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
      private static TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

      public static string Decrypt(string Data)
      {
         if (string.IsNullOrEmpty(Data))
         {
            return string.Empty;
         }
         byte[] mArray = new byte[Data.Length / 2];

         for (int i = 0; i < mArray.Length; i++)
         {
            mArray[i] = Convert.ToByte(Data.Substring((i * 2), 2), 16);
         }

         ICryptoTransform mCrytoTransform = GetCryptoServiceProvider().CreateDecryptor();
         //transform the specified region of bytes array to resultArray
         byte[] resultArray = mCrytoTransform.TransformFinalBlock(mArray, 0, mArray.Length);
         //Release resources held by TripleDes Encryptor
         tdes.Clear();
         //Return the decrypted data as a string
         return resultArray.Aggregate(string.Empty,
                 (current, t) => current + ((char)(t)).ToString());
      }

      private static TripleDESCryptoServiceProvider GetCryptoServiceProvider()
      {
         //get the hash code with regards to the key
         byte[] mHashMD5 = hashmd5.ComputeHash(pKeyArray);
         //set the secret key for the tripleDES algorithm
         tdes.Key = mHashMD5;
         //mode of operation
         tdes.Mode = CipherMode.CBC;
         //padding mode(if any extra byte added)
         tdes.Padding = PaddingMode.PKCS7;
         tdes.IV = IVArray;
         return tdes;
      }
   }
}
