/*
 * Encrypts and decrypts strings with Rijndael using 128-bit blocks in CBC mode, with a key and IV
 * built from the UTF-8 bytes of two fixed constants, and moves the ciphertext as Base64 text. The
 * algorithm object is set up once in the static constructor. The Encryptor and Decryptor
 * properties create a shared transform on first use and replace it only when it cannot be reused.
 * Each transform is used under its own lock, and any failure is logged and returned as null.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace DBLib
{
    public static class DispatcherEncryption
    {
        //could be transfered
        private const string initVector = "PLACEHOLDER_IV16";
        private const string passPhrase = "PLACEHOLDER_PASSPHRASE_32_BYTES!";
        private static readonly RijndaelManaged symmetricKey;

        //encryptor objects
        private static readonly object pSyncEncryptor = new object();
        private static ICryptoTransform _Encryptor;
        /// <summary>
        /// Called only inside the pSyncEncryptor lock in EncryptString; the getter's nested lock is
        /// the same reentrant monitor, so one thread holds the transform for the whole
        /// TransformFinalBlock call.
        /// </summary>
        private static ICryptoTransform Encryptor
        {
            get
            {
                lock (pSyncEncryptor)
                {
                    if (_Encryptor == null || !_Encryptor.CanReuseTransform)
                        _Encryptor = symmetricKey.CreateEncryptor(Encoding.UTF8.GetBytes(passPhrase), Encoding.UTF8.GetBytes(initVector));
                    return _Encryptor;
                }
            }
        }
        //decryptor objects
        private static readonly object pSyncDecryptor = new object();
        private static ICryptoTransform _Decryptor;
        private static ICryptoTransform Decryptor
        {
            get
            {
                lock (pSyncDecryptor)
                {
                    if (_Decryptor == null || !_Decryptor.CanReuseTransform)
                        _Decryptor = symmetricKey.CreateDecryptor(Encoding.UTF8.GetBytes(passPhrase), Encoding.UTF8.GetBytes(initVector));
                    return _Decryptor;
                }
            }
        }

        #region Constructor
        //initialize the algorithm only once
        static DispatcherEncryption()
        {
            // The IV passed to the transforms must be 16 bytes to match BlockSize 128. With
            // ISO10126 padding even an empty string encrypts to one full 16-byte block, which is
            // 24 Base64 characters.
            symmetricKey = new RijndaelManaged
            {
                Mode = CipherMode.CBC,
                BlockSize = 128,
                KeySize = 256,
                Padding = PaddingMode.ISO10126
            };
        }
        #endregion

        #region Methods
        /// <returns>null if an exception was thrown</returns>
        internal static string EncryptString(string plainText)
        {
            try
            {
                // A null plainText throws here and is caught, so the caller gets null instead of
                // an exception.
                var inputbuffer = Encoding.UTF8.GetBytes(plainText);
                byte[] transformedBytes;
                lock (pSyncEncryptor)
                    transformedBytes = Encryptor.TransformFinalBlock(inputbuffer, 0, inputbuffer.Length);
                return Convert.ToBase64String(transformedBytes);
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                return null;
            }
        }
        /// <returns>null if an exception was thrown</returns>
        internal static string DecryptString(string cipherText)
        {
            try
            {
                // Invalid Base64, a wrong key, a bad block length or bad padding all end in the
                // catch block and yield null.
                var transformedBytes = Convert.FromBase64String(cipherText);
                byte[] original;
                lock (pSyncDecryptor)
                    original = Decryptor.TransformFinalBlock(transformedBytes, 0, transformedBytes.Length);
                return Encoding.UTF8.GetString(original, 0, original.Length);
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                return null;
            }
        }
        #endregion
    }
}
