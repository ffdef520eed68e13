// Stand-in for the maker's AES helper: AES-CBC with PKCS7 padding through System.Security.Cryptography.
using System.Security.Cryptography;

namespace JALBETIX.Cryptography
{
    /// <summary>
    /// Encrypts and decrypts whole buffers with AES in CBC mode and PKCS7 padding, using the key and
    /// IV last set.
    /// </summary>
    internal sealed class AESsvr
    {
        private byte[] key;

        private byte[] iv;

        public byte[] Key
        {
            set { key = value; }
        }

        public byte[] IV
        {
            set { iv = value; }
        }

        public byte[] Encrypt(byte[] data)
        {
            using (Aes aes = Create())
            using (ICryptoTransform transform = aes.CreateEncryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Returns null when the data cannot be decrypted (no data, wrong length or padding, no key).
        /// </summary>
        public byte[] Decrypt(byte[] data)
        {
            if (data == null)
            {
                return null;
            }
            try
            {
                using (Aes aes = Create())
                using (ICryptoTransform transform = aes.CreateDecryptor())
                {
                    return transform.TransformFinalBlock(data, 0, data.Length);
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
            catch (System.ArgumentException)
            {
                return null;
            }
        }

        private Aes Create()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = key;
            aes.IV = iv;
            return aes;
        }
    }
}
