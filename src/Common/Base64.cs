/*
 * Wraps Convert's Base64 routines around a chosen text encoding, with UTF-8 used by the
 * one-argument overloads, to turn a string into Base64 text and back. If the Base64 step fails,
 * either direction returns its input unchanged, so the return value alone does not show whether
 * the conversion happened.
 */
using System;
using System.Text;
using UnityEngine;
namespace Common
{
    public sealed class Base64
    {
        /// <summary>
        /// 按照指定编码encode，Base64编码指定的字符串
        /// </summary>
        /// <param name="encode">编码</param>
        /// <param name="source">需要编码字符串</param>
        /// <returns>编码的字符串</returns>
        public static string EncodeBase64(Encoding encode, string source)
        {
            string result = string.Empty;
            // Text becomes bytes before the try, so only the Base64 step is guarded; for example,
            // UTF-8 "hi" gives bytes 0x68 0x69 and the result "aGk=".
            byte[] bytes = encode.GetBytes(source);
            try
            {
                result = Convert.ToBase64String(bytes);
            }
            catch
            {
                result = source;
            }
            return result;
        }

        /// <summary>
        /// 按照UTF8编码，Base64编码指定的字符串
        /// </summary>
        /// <param name="source">需要Base64的字符串</param>
        /// <returns>Base64后的字符串</returns>
        public static string EncodeBase64(string source)
        {
            return EncodeBase64(Encoding.UTF8, source);
        }
        
        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="encode">编码</param>
        /// <param name="result">用于解码的字符串</param>
        /// <returns>解码后的字符串</returns>
        public static string DecodeBase64(Encoding encode, string result)
        {
            string decode = string.Empty;
            try
            {
                // Input that is not valid Base64, such as "abc", whose length is not a multiple of
                // four, throws here, and the catch returns it untouched.
                byte[] bytes = Convert.FromBase64String(result);
                decode = encode.GetString(bytes);
            }
            catch
            {
                decode = result;
            }
            return decode;
        }


        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="result">用于解码的字符串</param>
        /// <returns>解码后的字符串</returns>
        public static string DecodeBase64(string result)
        {
            return DecodeBase64(Encoding.UTF8, result);
        }
    }
}
