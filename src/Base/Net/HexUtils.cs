/*
 * Renders bytes as text with two uppercase hex digits per byte, so {0x0A, 0xFF} gives "0AFF", and
 * null gives an empty string.
 */
using System.Text;

namespace Base.Net
{
	/// <summary>
	/// 字节转十六进制串 (大写, 无分隔)
	/// </summary>
	public class HexUtils
	{
		public static string byteToHexStr (byte[] bytes)
		{
			if (bytes == null)
			{
				return string.Empty;
			}
			StringBuilder sb = new StringBuilder (bytes.Length * 2);
			for (int i = 0; i < bytes.Length; i++)
			{
				sb.Append (bytes [i].ToString ("X2"));
			}
			return sb.ToString ();
		}
	}
}
