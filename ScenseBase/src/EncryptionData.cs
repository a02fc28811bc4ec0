/*
 * Encrypts strings with AES under a key chosen by manufacturer name, and reads files that may hold
 * either plain XML or Base64 AES ciphertext. Encoding and decoding both take their key from
 * GetKey. Decoding first tries to load the path directly as XML; only if that fails does it read
 * the text, decrypt it and require the plaintext to parse as XML. Parse and decryption failures
 * come back as false or null rather than as exceptions.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Security.Cryptography;
using System.Xml;

namespace ScenseBase
{
    /// <summary>
    /// Key strings are public static and writable; their UTF-8 byte length must be 16, 24 or 32, or
    /// assigning RijndaelManaged.Key throws.
    /// </summary>
    public class EncryptionData
    {
        /// <summary>
        /// Fallback key that GetKey returns for every manufacturer it does not recognise.
        /// </summary>
        public static string NormalKey = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
        public static string ZenroroKey = "bbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbb";
        public static string YiGui_Key = "cccccccccccccccccccccccccccccccc";
        public static string PELNERIX__Key = "dddddddddddddddddddddddddddddddd";
        public static string LandaLia__Key = "eeeeeeeeeeeeeeeeeeeeeeeeeeeeeeee";
        public static string VelraLia_Key = "ffffffffffffffffffffffffffffffff";
        public static string ZZTHZQ__Key = "gggggggggggggggggggggggggggggggg";
        public static string ZZTHFQ__Key = "hhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhh";
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="Manufacturer">厂商</param>
        /// <param name="data">加密数据</param>
        /// <returns></returns>
        public static string N_EnCodeData(string Manufacturer,string data)
        {
            // AesEncrypt returns null for null or empty data, so this method does too.
            string reData = AesEncrypt(data, GetKey(Manufacturer));
            return reData;
        }
        /// <summary>
        /// 获取key值
        /// </summary>
        /// <param name="Manufacturer"></param>
        /// <returns></returns>
        public static string GetKey(string Manufacturer)
        {
            // Starts from the fallback key; only three exact, case-sensitive manufacturer strings
            // replace it, and any other value, including null, keeps NormalKey.
            string reMnufacKey = NormalKey;
            if (Manufacturer == "PELNERIX") { reMnufacKey = PELNERIX__Key; }
            else if (Manufacturer == "ZZTHZQ") { reMnufacKey = ZZTHZQ__Key; }
            else if (Manufacturer == "ZZTHFQ") { reMnufacKey = ZZTHFQ__Key; }
            return reMnufacKey;
        }
        /// <summary>
        /// 解密 data
        /// </summary>
        /// <param name="path"></param>
        /// <param name="decodeStr"></param>
        /// <returns></returns>
        public static bool N_DeCodeData(string Manufacturer,string path,ref string decodeStr)
        {
            XmlDocument doc_sour = new XmlDocument();
            // Trying the file as plain XML first means unencrypted files load without any key.
            if (TestIsXMLFile(path,ref doc_sour))
            {
                // The document is re-serialised without indentation, not returned as the file's
                // raw text.
                decodeStr = ConvertXmlToString(doc_sour);
                return true;
            }
            else
            {
                string key = GetKey(Manufacturer);
                string str = "";
                // This path is only reached when the file did not load as XML.
                using (var sr = new StreamReader(path))
                {
                    // 读取文件中的所有行,直到文件的结尾
                    string aLine;
                    while ((aLine = sr.ReadLine()) != null)
                    {
                        // Lines are joined without separators, so Base64 text wrapped over several
                        // lines becomes one string again.
                        str += (aLine);
                    }
                }

                // On success str holds the plaintext; on failure str and decodeStr stay unchanged.
                if (AesDecrypt(ref str, key))
                {
                    // A wrong key can still decrypt to bytes that are not XML, so the XML check is
                    // what confirms a usable result.
                    if (TestIsXMLStr(str))
                    {
                        decodeStr = str;
                        return true;
                    }
                    else { return false; }
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 测试xml字符串是否正确
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static bool TestIsXMLStr(string xml)
        {
            // Any exception from LoadXml, including one caused by null input, turns into false.
            bool b = false;
            try
            {
                XmlDocument AA = new XmlDocument();//校验器
                AA.LoadXml(xml);
                b = true;
            }
            catch (Exception)
            {
                b = false;
            }
            return b;
        }
        /// <summary>
        /// 测试xml文件是否正确
        /// </summary>
        /// <param name="path"></param>
        /// <param name="docu"></param>
        /// <returns></returns>
         public static bool TestIsXMLFile(string path,ref XmlDocument docu)
        {
            bool b = false;
            try
            {
                XmlDocument AA = new XmlDocument();//校验器
                // Load throws on a missing file or malformed XML; docu is assigned only after Load
                // succeeds, so on failure the caller's document is untouched.
                AA.Load(path);
                docu = AA;
                b = true;
            }
            catch (Exception)
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Xml转换为String
        /// </summary>
        /// <param name="xmlDoc">Xml文档</param>
        /// <returns>String字符串</returns>
        public static string ConvertXmlToString(XmlDocument xmlDoc)
        {
            // With a null encoding, XmlTextWriter writes UTF-8, which matches the reader below.
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, null);
            writer.Formatting = System.Xml.Formatting.None;
            xmlDoc.Save(writer);
            StreamReader sr = new StreamReader(stream, Encoding.UTF8);
            // Saving leaves the stream position at the end, so it is rewound before ReadToEnd; the
            // reader does not read anything when constructed.
            stream.Position = 0;
            string xmlString = sr.ReadToEnd();
            sr.Close();
            stream.Close();

            return xmlString;
        }

        /// <summary>
        /// Xml转换为String
        /// </summary>
        /// <param name="xmlPath">Xml文档路径</param>
        /// <returns>String字符串</returns>
        public static string ConvertXmlToString(string xmlPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Unlike TestIsXMLFile, this overload lets load errors propagate to the caller.
            xmlDoc.Load(xmlPath);
            string reXMlStr = ConvertXmlToString(xmlDoc);
            return reXMlStr;
        }

        /// <summary>
        /// AES加密算法方法
        /// </summary>
        /// <param name="str">被加密的明文</param>
        /// <param name="key">密钥</param>
        /// <returns>密文</returns>
        public static string AesEncrypt(string str, string key)
        {
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);

            // Null or empty input returns null before any cipher is built.
            if (string.IsNullOrEmpty(str)) return null;
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(str);

            // PKCS7 pads to the next 16-byte boundary: a 5-byte string becomes 16 bytes of
            // ciphertext (24 Base64 characters), and a 20-byte string becomes 32 bytes (44
            // characters).
            RijndaelManaged rDel = new RijndaelManaged
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            ICryptoTransform cTransform = rDel.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// AES解密算法方法
        /// </summary>
        /// <param name="str">被解密的密文，成功后为明文</param>
        /// <param name="key">密钥</param>
        /// <returns>是否解密成功</returns>
        public static bool AesDecrypt(ref string str, string key)
        {
            try
            {
                // Invalid Base64, a key of invalid length, or a padding error after decrypting
                // with the wrong key all land in the catch and return false.
                byte[] toEncryptArray = Convert.FromBase64String(str);

                RijndaelManaged rDel = new RijndaelManaged
                {
                    Key = UTF8Encoding.UTF8.GetBytes(key),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                ICryptoTransform cTransform = rDel.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                str = UTF8Encoding.UTF8.GetString(resultArray);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
