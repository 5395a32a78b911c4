/*
 * Encrypts and decrypts strings with DES, using the class's constant key and IV converted to UTF-8
 * bytes. Because no mode or padding is set, the provider's defaults of CBC with PKCS7 apply.
 * Encrypt returns the ciphertext as Base64. Decrypt reverses this and returns null when the input
 * is not Base64 or fails the final block.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
namespace App
{
    public class CryptoHelper
    {
        /// <summary>
        /// DES 加密秘钥
        /// </summary>
        private const string key = "KEY_HERE";

        /// <summary>
        /// Both methods read this IV, so Decrypt can only recover text that Encrypt produced with
        /// the same key and IV.
        /// </summary>
        private const string iv = "KEY_HERE";

        public static string Encrypt(string encryptString)
        {
            string result = null;
            string keys = key;
            string ivs = iv;
            // DES uses an 8-byte key and an 8-byte IV, so the UTF-8 byte length of each constant
            // has to stay at 8.
            byte[] rgbKey = Encoding.UTF8.GetBytes(keys);
            byte[] rgbIV = Encoding.UTF8.GetBytes(ivs);
            byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
            //声明DES的实现变量
            DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
            //用于保存加密结果的流
            MemoryStream mStream = new MemoryStream();
            //用于写入mStream，加密方式为写入
            CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            //将传入的字符串写入加密流，从而实现加密
            cStream.Write(inputByteArray, 0, inputByteArray.Length);
            // Writes the padded final block. A 5-byte input pads to 8 bytes, which is 12 Base64
            // characters; an 8-byte input gains a full pad block, giving 16 bytes and 24
            // characters.
            cStream.FlushFinalBlock();
            // 加密结果写入mStream
            result = Convert.ToBase64String(mStream.ToArray());
            cStream.Close();
            mStream.Close();
            return result;
        }

        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="decryptString">待解密的字符串</param>
        /// <returns>解密成功返回解密后的字符串，失败返回null</returns>
        public static string Decrypt(string decryptString)
        {
            byte[] inputByteArray = null;
            // 在程序出错的时候返回null
            try
            {
                // Bad Base64, or a null input, lands in the catch below and returns null.
                inputByteArray = Convert.FromBase64String(decryptString);
            }
            catch (Exception e)
            {
                return null;
            }

            string result = null;
            string keys = key;
            string ivs = iv;
            byte[] rgbKey =  Encoding.UTF8.GetBytes(keys);
            byte[] rgbIV = Encoding.UTF8.GetBytes(ivs);
            //声明DES的实现变量
            DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
            //9声明保存解密结果的流
            MemoryStream mStream = new MemoryStream();
            //用于写入mStream，解密方式为写入
            CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            //将要解密的字符串写入解密流，从而实现解密
            cStream.Write(inputByteArray, 0, inputByteArray.Length);
            try
            {
                // Input encrypted with a different key, or whose length is not a multiple of 8,
                // can fail the padding check here.
                cStream.FlushFinalBlock();
            }
            catch (Exception e)
            {
                // 在不是加密后的字符串解密的时候，出错时返回null
                mStream.Close();
                return null;
            }
            // 解密结果写入mStream
            result = Encoding.UTF8.GetString(mStream.ToArray());

            cStream.Close();
            mStream.Close();
            return result;
        }

    }
}
