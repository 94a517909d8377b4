using System;
using System.Text;

namespace AutoUpdate
{
    /// <summary>
    /// .NET(C#)Base64加密解密
    /// </summary>
    public class Base64Encrypt
    {
        //Base64加密解密是两个很相近的概念，加密用Base64编码，解密用Base64解码
        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="base64String">解码的字符</param>
        /// <returns></returns>
        public static string DecodingForString(string base64String)
        {
            return DecodingForString(base64String, Encoding.GetEncoding(54936));
        }

        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="base64String">解密的字符</param>
        /// <param name="ens">编码格式</param>
        /// <returns></returns>
        public static string DecodingForString(string base64String, Encoding ens)
        {
            return ens.GetString(Convert.FromBase64String(base64String));
        }

        /// <summary>
        /// Base64编码
        /// </summary>
        /// <param name="sourceString">编码的字符</param>
        /// <param name="ens">编码格式</param>
        /// <returns></returns>
        public static string EncodingForString(string sourceString, Encoding ens)
        {
            return Convert.ToBase64String(ens.GetBytes(sourceString));
        }

        /// <summary>
        /// Base64编码
        /// </summary>
        /// <param name="sourceString">编码的字符</param>
        /// <returns></returns>
        public static string EncodingForString(string sourceString)
        {
            return EncodingForString(sourceString, Encoding.GetEncoding(54936));
        }


    }
}
