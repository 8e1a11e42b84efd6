/*
 * Returns the MD5 hash of a string's UTF-8 bytes as 32 lowercase hex characters; a shared Instance
 * is provided for callers.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Text;
namespace Zero.Utils
{
    public class LuaMD5
    {
        public static LuaMD5 Instance = new LuaMD5();
        public LuaMD5() { }

        public string GetMD5(string key)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] data = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            StringBuilder Result = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" keeps leading zeros: byte 10 becomes "0a".
                Result.Append(data[i].ToString("x2"));
            }
            return Result.ToString();
        }
    }
}
