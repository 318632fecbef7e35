using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringExtensions
    {
        /// <summary>
        /// The last length characters; a shorter text is given whole.
        /// </summary>
        public static string Right(this string text, int length)
        {
            return length >= text.Length ? text : text.Substring(text.Length - length);
        }

        /// <summary>
        /// The first length characters; a shorter text is given whole.
        /// </summary>
        public static string Left(this string text, int length)
        {
            return length >= text.Length ? text : text.Substring(0, length);
        }

        /// <summary>
        /// The text after the first start and before the next end; an empty end means to the end of the text.
        /// </summary>
        public static string GetBetween(this string text, string start, string end)
        {
            int from = text.IndexOf(start);
            if (from < 0) return "";
            from += start.Length;

            int to = end == "" ? text.Length : text.IndexOf(end, from);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        public static string EncryptRSA(this string text, string key)
        {
            using (var rsa = KeyContainer(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = KeyContainer(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }

        /// <summary>
        /// The RSA key kept in the named container; "" is the program's default container.
        /// </summary>
        private static RSACryptoServiceProvider KeyContainer(string key)
        {
            return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key == "" ? "Obsalin" : key });
        }
    }
}
