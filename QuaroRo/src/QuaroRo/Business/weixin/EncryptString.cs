/*
 * Gathers string helpers: an MD5 hex digest, per-character Base64 encoding, a random number,
 * width-based truncation and two pairs of DES encrypt and decrypt methods. The static helpers
 * stand alone, except that MyEncrypt calls Random for its extra digits. Encrypt2 with Decrypt2,
 * and Encrypt with Decrypt, each round-trip text through DES and Base64, and each call builds its
 * own provider and streams. No state is shared between calls.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace QuaroRo.Business.weixin
{
    /// <summary>
    /// 字符串加密，解密
    /// </summary>
    public class EncryptString
    {
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="instr"></param>
        /// <returns></returns>
        public static string EncryptMD5(string instr)
        {

            // Any exception, including one from a null instr, ends as an empty string; otherwise
            // the 16-byte hash comes back as 32 lowercase hex characters. Encoding.Default follows
            // the machine's code page, so non-ASCII input can hash differently on another machine.
            try
            {
                Byte[] _Byte = System.Text.Encoding.Default.GetBytes(instr);
                MD5CryptoServiceProvider _MD5 = new MD5CryptoServiceProvider();
                _Byte = _MD5.ComputeHash(_Byte);

                return BitConverter.ToString(_Byte).ToLower().Replace("-", "");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 字符转换成Unicode字
        /// </summary>
        /// <param name="str">待处理字符串</param>
        /// <param name="bo">是否加上干扰码</param>
        /// <returns></returns>
        public static string MyEncrypt(string str, bool bo)
        {
            char[] ch = str.ToCharArray();
            byte[] byteArray;
            string result = "";
            string code = "";
            for (int i = 0; i < ch.Length; i++)
            {
                // Each character is encoded on its own, so "A" gives "QQ==" and "AB" gives
                // "QQ==Qg=="; with bo set, a two-digit number follows each piece, so the output
                // differs between calls.
                byteArray = System.Text.Encoding.UTF8.GetBytes(ch[i].ToString());
                code = Convert.ToBase64String(byteArray);
                if (bo)
                {
                    code += Random(10, 99).ToString();
                }

                result += code;
            }
            return result;
        }
        /// <summary>
        /// 返回随机数
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static int Random(int min, int max)
        {
            // Next treats max as exclusive, so Random(10, 99) returns 10 to 98.
            Random random = new Random();
            return random.Next(min, max);
        }

        /// <summary>
        /// 截取字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="strlen"></param>
        /// <returns></returns>
        public static string CutStr(string str, int strlen)
        {
            if ((str != null) && (!Convert.IsDBNull(strlen)))
            {
                int lenNum = 0;
                for (int i = 0; i <= strlen; i++)
                {
                    if (i >= str.Length)
                    {
                        str = str.Substring(0, i);
                        break;
                    }
                    // Characters with a code above 255 count as two units and others as one. Once
                    // the count passes strlen, the string is cut before that character and "..."
                    // is added, so "abcdef" with strlen 3 gives "abc...". A string that fits is
                    // returned whole.
                    int asc = Math.Abs(Convert.ToInt32(str[i]));
                    if (asc > 255) lenNum += 2;
                    else lenNum++;
                    if (lenNum > strlen)
                    {
                        str = str.Substring(0, i) + @"...";
                        break;
                    }
                }
                return str;
            }
            else
                return null;
        }

        /// <summary>
        /// 对字符串进行加密
        /// </summary>
        /// <param name="value">传入值</param>
        /// <returns>加密后的值</returns>
        public string Encrypt2(string value)
        {
            byte[] key = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            byte[] iv = { 0x08, 0x07, 0x06, 0x05, 0x04, 0x03, 0x02, 0x01 };
            // DESCryptoServiceProvider defaults to CBC mode with PKCS7 padding, and these key and
            // IV arrays must match those in Decrypt2 for a round trip.
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            MemoryStream stream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(stream, provider.CreateEncryptor(key, iv), CryptoStreamMode.Write);
            StreamWriter writer = new StreamWriter(cryptoStream);
            writer.Write(value);
            writer.Flush();
            cryptoStream.FlushFinalBlock();
            stream.Flush();
            // GetBuffer can return more bytes than were written, so only the first Length bytes
            // are Base64-encoded.
            int i = (int)stream.Length;
            return Convert.ToBase64String(stream.GetBuffer(), 0, i);
        }

        /// <summary>
        /// 对字符串进行解密
        /// </summary>
        /// <param name="value">传入值</param>
        /// <returns>解密后的值</returns>
        public string Decrypt2(string value)
        {
            try
            {
                byte[] key = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
                byte[] iv = { 0x08, 0x07, 0x06, 0x05, 0x04, 0x03, 0x02, 0x01 };
                DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
                byte[] buffer = Convert.FromBase64String(value);
                MemoryStream stream = new MemoryStream(buffer);
                CryptoStream cryptoStream = new CryptoStream(stream, provider.CreateDecryptor(key, iv), CryptoStreamMode.Read);
                StreamReader reader = new StreamReader(cryptoStream);
                return reader.ReadToEnd();
            }
            catch (Exception)
            {
                // Bad Base64, a wrong key or broken padding all end here as an empty string.
                return string.Empty;
            }
        }


        /// <summary>
        /// 对字符进行加密
        /// </summary>
        /// <param name="data">待加密的字符</param>
        /// <returns>加密后的字符</returns>
        public string Encrypt(string data)
        {
            string key = "CHANGEME";
            string iv = "CHANGEME";
            // Both strings become ASCII bytes, and DES takes an 8-byte key and IV, so each string
            // must be 8 ASCII characters.
            byte[] Key = Encoding.ASCII.GetBytes(key);
            byte[] IV = Encoding.ASCII.GetBytes(iv);
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();

            MemoryStream MemStream = new MemoryStream();
            CryptoStream DESStream = new CryptoStream(MemStream, DES.CreateEncryptor(Key, IV), CryptoStreamMode.Write);
            StreamWriter StrWriter = new StreamWriter(DESStream);
            StrWriter.Write(data);
            StrWriter.Flush();
            DESStream.FlushFinalBlock();
            StrWriter.Flush();

            return Convert.ToBase64String(MemStream.GetBuffer(), 0, (int)MemStream.Length);
        }

        /// <summary>
        /// 对加密字符解密
        /// </summary>
        /// <param name="data">加密字符</param>
        /// <returns>解密后明文</returns>
        public string Decrypt(string data)
        {
            string key = "CHANGEME";
            string iv = "CHANGEME";
            byte[] Key = Encoding.ASCII.GetBytes(key);
            byte[] IV = Encoding.ASCII.GetBytes(iv);
            byte[] EStr;
            try
            {
                EStr = Convert.FromBase64String(data);
            }
            catch
            {
                // Only the Base64 step is guarded: invalid input returns null, while a failure
                // during decryption below still throws.
                return null;
            }
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            MemoryStream MemStream = new MemoryStream(EStr);

            CryptoStream DESStream = new CryptoStream(MemStream, DES.CreateDecryptor(Key, IV), CryptoStreamMode.Read);

            StreamReader StrReader = new StreamReader(DESStream);

            return StrReader.ReadToEnd();
        }

    }
}
