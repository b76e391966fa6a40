using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SilentImageUtilities
{
    /// <summary>
    /// Encrpyt & decrypt a string
    /// </summary>
    public class EncryptionAES
    {
        private ICryptoTransform encryptor, decryptor;
        private UTF8Encoding encoder;
        private static byte[] key = new byte[32];
        private static byte[] vector = { 146, 64, 17, 111, 23, 3, 113, 119, 231, 249, 221, 112, 79, 32, 114, 23 };

        /// <summary>
        /// Create the encryptor and decryptor
        /// </summary>
        public EncryptionAES()
        {
            RijndaelManaged rm = new RijndaelManaged();
            encryptor = rm.CreateEncryptor(key, vector);
            decryptor = rm.CreateDecryptor(key, vector);
            encoder = new UTF8Encoding();
        }

        /// <summary>
        /// Encrypt a string
        /// </summary>
        /// <param name="unencrypted"></param>
        /// <returns></returns>
        public string Encrypt(string unencrypted)
        {
            return Convert.ToBase64String(Encrypt(encoder.GetBytes(unencrypted)));
        }

        /// <summary>
        /// Decrypt a string
        /// </summary>
        /// <param name="encrypted"></param>
        /// <returns></returns>
        public string Decrypt(string encrypted)
        {
            return encoder.GetString(Decrypt(Convert.FromBase64String(encrypted)));
        }

        /// <summary>
        /// Encrypt a byte array
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public byte[] Encrypt(byte[] buffer)
        {
            return Transform(buffer, encryptor);
        }

        /// <summary>
        /// Decrypt a byte array
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public byte[] Decrypt(byte[] buffer)
        {
            return Transform(buffer, decryptor);
        }

        /// <summary>
        /// Encrypt & decrypt a byte stream 
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="transform"></param>
        /// <returns></returns>
        protected byte[] Transform(byte[] buffer, ICryptoTransform transform)
        {
            MemoryStream stream = new MemoryStream();
            using (CryptoStream cs = new CryptoStream(stream, transform, CryptoStreamMode.Write))
            {
                cs.Write(buffer, 0, buffer.Length);
            }
            return stream.ToArray();
        }
    }
}
