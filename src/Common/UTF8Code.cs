/*
 * Round-trips a string through UTF-8 bytes, so unpaired surrogates come back as U+FFFD replacement
 * characters.
 */
using System.Text;
using UnityEngine;
namespace Common
{
    public class UTF8Code
    {
        public static string UTF8String(string input)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(encoding.GetBytes(input));
        }
    }
}
