/*
 * Declares a message made of index-addressed fields. getField returns raw bytes and has int and
 * trimmed-string variants. setField accepts a string, int, StringBuilder or byte array. The
 * bitmap, command, response code and MAC have their own accessors, and the MAC can be set as hex
 * or bytes.
 */
using System.Text;

namespace Base.Net
{
	/// <summary>
	/// 8583 式定长位图消息: 0 号域是位图, 1 号域命令, 2 号域响应码, 最后一个域是 MAC
	/// </summary>
	public interface IP8583Msg
	{
		int getMacIndex ();
		void dispose ();
		void clear (short index);
		void clear ();
		byte[] getField (int index);
		int getFieldInt (int index);
		string getFieldTrim (int index);
		void setField (int index, string str);
		void setField (int index, int src);
		void setField (int index, StringBuilder builder);
		void setField (int index, byte[] bytes);
		bool isExisit (int index);
		byte[] getBitmap ();
		string getHexBitmap ();
		void setBitmap (byte[] bytes);
		string getCMD ();
		void setCMD (string str);
		string getRespCode ();
		void setRespCode (string str);
		string getHexMac ();
		void setMac (string str);
		void setMac (byte[] bytes);
	}
}
