/*
 * Percent-encodes a string over its UTF-8 bytes, keeping letters, digits and -_.~ and, when isPath
 * is set, also / and :.
 */
using System;
using System.Text;

namespace SAC.Shared.Helper
{
	 public class HttpHelper
    {
        public static string UrlEncode(string data, bool isPath = false)
        {
            StringBuilder builder = new StringBuilder(data.Length * 2);

            string unreservedChars = String.Concat(
                "abcdefghijklmnopqrstuvwxyz",
                "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                "0123456789",
                "-_.~",
                isPath ? "/:" : ""
            );

            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(data);

            for (int i = 0; i < byteArray.Length; i++)
            {
                // Each UTF-8 byte becomes a char from 0 to 255, so a multibyte character becomes
                // one escape per byte: é, bytes C3 A9, yields %C3%A9, and a space yields %20. data
                // must not be null, since its Length is read first.
                char c = (char)byteArray[i];
                if (unreservedChars.IndexOf(c) != -1)
                    builder.Append(c);
                else
                    builder.Append('%').Append(string.Format("{0:X2}", (int)c));

            }
            return builder.ToString();
        }
    }
}
