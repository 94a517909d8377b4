/*
 * Turns a string into its MD5 hash as upper-case hex, and DES-encrypts or decrypts text to and
 * from upper-case hex. The DES methods use one ASCII key as both key and IV. Encrypt(text, key)
 * and Decrypt(hex, key) reverse each other for the same key, because both convert text with
 * Encoding.Default.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Common
{
    public class MD5Encrypt
    {
        /// <summary>
        /// 使用MD5加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Encrypt(string str)
        {
            string strTemp = "";
            MD5 md5 = MD5.Create();
            byte[] byteNew = md5.ComputeHash(Encoding.UTF8.GetBytes(str));

            // The 16-byte hash becomes 32 upper-case hex characters; "X2" pads each byte to two
            // digits, for example 10 gives "0A".
            for (int i = 0; i < byteNew.Length; i++)
            {
                strTemp += byteNew[i].ToString("X2");
            }
            return strTemp;
        }
        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="strEncrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string Encrypt(string strEncrypt, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Encoding.Default is the machine's ANSI code page, so the bytes depend on the system,
            // and Decrypt must run with the same code page.
            byte[] inputByteArray = Encoding.Default.GetBytes(strEncrypt);
            // DES needs an 8-byte key, so sKey must be 8 ASCII characters; any other length makes
            // the Key and IV setters throw.
            des.Key = Encoding.ASCII.GetBytes(sKey);
            des.IV = Encoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock adds the default PKCS7 padding, so the output rounds up to a
            // multiple of 8 bytes, for example 5 input bytes give 8 bytes, or 16 hex characters.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="strDecrypt">待解密字符串</param>
        /// <param name="sKey">密匙，必须为8位</param>
        /// <returns>解密后的字符串</returns>
        public static string Decrypt(string strDecrypt, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            // Each pair of hex characters becomes one byte, for example "0AFF" gives {0x0A, 0xFF};
            // an odd trailing character is dropped.
            byte[] inputByteArray = new byte[strDecrypt.Length / 2];
            for (int x = 0; x < strDecrypt.Length / 2; x++)
            {
                inputByteArray[x] = Convert.ToByte(strDecrypt.Substring(x * 2, 2), 16);
            }

            des.Key = Encoding.ASCII.GetBytes(sKey);
            des.IV = Encoding.ASCII.GetBytes(sKey);

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);

            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Finishing the decryption removes the padding; with the wrong key or altered input
            // this step usually throws.
            cs.FlushFinalBlock();

            return Encoding.Default.GetString(ms.ToArray());
        }
    }
}
