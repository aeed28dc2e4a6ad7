/*
 * Makes random Base64 strings of a requested length from cryptographic random bytes.
 */
using System;
using System.Security.Cryptography;

namespace SAC.Shared.Helper
{
    public class UuidHelper
    {
        private static readonly RandomNumberGenerator CryptoProvider = RandomNumberGenerator.Create();

        public static string CreateUuId(int length)
        {
            var data = new byte[length];
            CryptoProvider.GetBytes(data);

            // Base64 of n bytes has at least n characters, so 6 bytes give 8 characters trimmed to
            // 6; output may contain '+' and '/'.
            var charAccountId = Convert.ToBase64String(data).Substring(0, length);
            return charAccountId;
        }
    }
}
