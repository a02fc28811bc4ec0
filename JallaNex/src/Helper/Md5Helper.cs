/*
 * Computes MD5 digests of a file's bytes or of a string's bytes and returns them as hexadecimal
 * text. Both methods return an empty string on failure instead of throwing. The file variant
 * produces lowercase hex and the string variant uppercase, so identical bytes give results that
 * differ in letter case.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace JallaNex.Helper
{
    public class Md5Helper
    {
        /// <summary>
        /// 获取文件的Md5值
        /// </summary>
        /// <param name="fileName">文件的绝对路径</param>
        /// <returns>获取到的md5值</returns>
        public static String Get_File_Md5(string fileName)
        {
            try
            {
                // FileShare.ReadWrite lets the file be hashed while another process has it open
                // for writing.
                using (System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    byte[] retVal = md5.ComputeHash(fileStream);
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    // Each of the 16 digest bytes becomes two lowercase hex digits through "x2".
                    // For example, 0x0A becomes "0a", giving a 32-character result.
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        sb.Append(retVal[i].ToString("x2"));
                    }
                    return sb.ToString();
                }
            }
            catch (Exception ex) { return ""; }
        }
        /// <summary>
        /// 通过具体的字符串获取该字符串的MD5值（需要完整命名空间System.Security.Cryptography）
        /// </summary>
        /// <param name="ConvertString">需要进行MD5加密的字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string Get_String_Md5(string ConvertString)
        {
            string MD5Value = "";
            try
            {
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                // Encoding.Default depends on the runtime and, on .NET Framework, on the system
                // code page. The bytes hashed for non-ASCII text can therefore vary between
                // machines.
                MD5Value = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(ConvertString)));
                // BitConverter produces uppercase pairs joined by dashes, such as "0A-1B".
                // Removing the dashes leaves "0A1B".
                MD5Value = MD5Value.Replace("-", "");
            }
            catch (Exception ex)
            {
            }
            return MD5Value;
        }
    }
}
