/*
 * Hashes a byte array with MD5 and returns the 16-byte digest as 32 lowercase hex characters.
 */
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// MD5 摘要, 小写十六进制串 (资源版本号即文件的 MD5)
/// </summary>
public static class MD5Hash
{
    public static string Get(byte[] content)
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(content);
            StringBuilder sb = new StringBuilder(hash.Length * 2);
            for (int i = 0; i < hash.Length; i++)
            {
                // The x2 format keeps a leading zero, so byte 0x0A becomes "0a".
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
