/*
 * Converts between message text and bytes with UTF-8. Both directions return null for null input
 * instead of letting Encoding throw.
 */
using System.Text;

namespace Base.Net
{
	/// <summary>
	/// 消息域的字符串与字节互转 (UTF-8)
	/// </summary>
	public class MiscUtils
	{
		public static string bytes2String (byte[] bytes)
		{
			if (bytes == null)
			{
				return null;
			}
			return Encoding.UTF8.GetString (bytes);
		}

		public static byte[] string2Bytes (string str)
		{
			if (str == null)
			{
				return null;
			}
			return Encoding.UTF8.GetBytes (str);
		}
	}
}
