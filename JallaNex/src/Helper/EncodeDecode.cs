/*
 * Encrypts and decrypts strings with AES in ECB mode and PKCS7 padding, passing ciphertext around
 * as Base64. The UTF-8 bytes of the key string become the AES key, so the key's byte length must
 * be 16, 24 or 32. NormalKey is a public static key string that callers can pass in.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace JallaNex.Helper;

internal class EncodeDecode
{
    public static string NormalKey = "PLACEHOLDER_KEY_0123456789ABCDEF";

    public static string AesEncrypt(string str, string key)
    {
        var keyArray = Encoding.UTF8.GetBytes(key);
        // Null or empty input returns null; the key bytes are computed first, so a null key still
        // throws ArgumentNullException.
        if (string.IsNullOrEmpty(str)) return null;
        var toEncryptArray = Encoding.UTF8.GetBytes(str);

        var rDel = new RijndaelManaged
        {
            Key = keyArray,
            Mode = CipherMode.ECB,
            Padding = PaddingMode.PKCS7
        };

        var cTransform = rDel.CreateEncryptor();
        var resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
        return Convert.ToBase64String(resultArray);
    }

    /// <summary>
    /// On success str is replaced with the plaintext and true is returned. Any failure, such as bad
    /// Base64, a wrong key length or bad padding, returns false and leaves str unchanged, because
    /// it is assigned only after decryption completes.
    /// </summary>
    public static bool AesDecrypt(ref string str, string key)
    {
        try
        {
            var keyArray = Encoding.UTF8.GetBytes(key);
            var toEncryptArray = Convert.FromBase64String(str);

            var rDel = new RijndaelManaged
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            var cTransform = rDel.CreateDecryptor();
            var resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            str = Encoding.UTF8.GetString(resultArray);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
