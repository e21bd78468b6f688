/*
 * Hashing helpers. ChangeToMd5 hashes the ASCII bytes of a string with MD5 and passes the 16-byte
 * digest to encodeHex, which returns 32 uppercase hex digits. GenerateKey returns a fresh random
 * DES key decoded as ASCII text.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;

namespace CALNOREN
{
    /// <summary>
    /// md5 class
    /// </summary>
    class MD5
    {
        /// <summary>
        /// generate the key
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GenerateKey()
        {
            DESCryptoServiceProvider desCrypto = (DESCryptoServiceProvider)DESCryptoServiceProvider.Create();
            // ASCII decoding replaces every key byte above 0x7F with '?', so the returned string
            // does not map back to the key bytes.
            return ASCIIEncoding.ASCII.GetString(desCrypto.Key);
        }

        /// <summary>
        /// Changes to MD5
        /// </summary>
        /// <param name="str1">The string1</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ChangeToMd5(string str1)
        {
            string cl1 = "";
            MD5CryptoServiceProvider ct1 = new MD5CryptoServiceProvider();
            // Characters outside ASCII become '?' before hashing.
            byte[] ctt1 = ct1.ComputeHash(ASCIIEncoding.ASCII.GetBytes(str1));
            cl1 = encodeHex(ctt1);

            return cl1;
        }

        /// <summary>
        /// encode hex
        /// </summary>
        /// <param name="bytes">The array of bytes</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String encodeHex(byte[] bytes)
        {
            StringBuilder buf = new StringBuilder(bytes.Length * 2);
            for (int i = 0; i < bytes.Length; i++)
            {
                // Pads single-digit bytes: 0x0A gives "0" then "a", which is uppercased to "0A".
                if (((int)bytes[i] & 0xff) < 0x10)
                {
                    buf.Append("0");
                }
                buf.Append(Convert.ToString((int)bytes[i] & 0xff, 16));
            }
            return buf.ToString().ToUpper();
        }
    }
}
