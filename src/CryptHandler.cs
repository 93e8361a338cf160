/*
 * Wraps Inferno's SuiteB authenticated encryption for plain byte arrays; decrypting needs the same
 * key and salt that were used to encrypt.
 */
using SecurityDriven.Inferno;
using System;

namespace SyvaTra
{
    public class CryptHandler
    {
        public static byte[] Encrypt(byte[] data, byte[] key, byte[] salt)
        {
            return SuiteB.Encrypt(key, new ArraySegment<byte>(data), new ArraySegment<byte>(salt));
        }

        public static byte[] Decrypt(byte[] data, byte[] key, byte[] salt)
        {
            return SuiteB.Decrypt(key, new ArraySegment<byte>(data), new ArraySegment<byte>(salt));
        }
    }

}
