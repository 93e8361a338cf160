// Replacement for SecurityDriven.Inferno's SuiteB: AES-GCM under an HKDF key, nonce and tag first.
using System;
using System.Security.Cryptography;

namespace SecurityDriven.Inferno
{
    public static class SuiteB
    {
        /// <summary>
        /// Output here is a 12-byte nonce, a 16-byte tag, then AES-GCM ciphertext, whereas
        /// Inferno's SuiteB uses AES-CTR with HMAC-SHA384, so outputs do not match.
        /// </summary>
        public static byte[] Encrypt(byte[] masterKey, ArraySegment<byte> plaintext, ArraySegment<byte> salt)
        {
            byte[] result = new byte[28 + plaintext.Count];
            RandomNumberGenerator.Fill(result.AsSpan(0, 12));
            using AesGcm aes = Cipher(masterKey, salt);
            aes.Encrypt(result.AsSpan(0, 12), plaintext, result.AsSpan(28), result.AsSpan(12, 16));
            return result;
        }

        public static byte[] Decrypt(byte[] masterKey, ArraySegment<byte> ciphertext, ArraySegment<byte> salt)
        {
            if (ciphertext.Count < 28)
            {
                return null;
            }
            byte[] result = new byte[ciphertext.Count - 28];
            using AesGcm aes = Cipher(masterKey, salt);
            try
            {
                aes.Decrypt(ciphertext.Slice(0, 12), ciphertext.Slice(28), ciphertext.Slice(12, 16), result);
                return result;
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        private static AesGcm Cipher(byte[] masterKey, ArraySegment<byte> salt)
        {
            return new AesGcm(HKDF.DeriveKey(HashAlgorithmName.SHA256, masterKey, 32, salt.ToArray()), 16);
        }
    }
}
