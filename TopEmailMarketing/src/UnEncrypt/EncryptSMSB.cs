using System.Security.Cryptography;
using System.Text;

namespace UnEncrypt
{
    public static class EncryptSMSB
    {
        /// <summary>
        /// One-way and deterministic: the SHA-1 of the text's UTF-8 bytes as 40 upper-case hex
        /// digits, so the empty string gives a full-length result too.
        /// </summary>
        public static string Encrypt(string input)
        {
            using (var sha1 = SHA1.Create())
            {
                var hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(input ?? string.Empty));
                var builder = new StringBuilder();
                foreach (var b in hash)
                {
                    builder.Append(b.ToString("X2"));
                }
                return builder.ToString();
            }
        }
    }
}
