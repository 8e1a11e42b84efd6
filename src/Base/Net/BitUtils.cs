/*
 * Sets and tests bits in a bitmap where 1-based field index i maps to byte (i-1)/8 and bit
 * 7-(i-1)%8, so index 1 is the top bit of byte 0.
 */
using System;
using UnityEngine;
using System.Text;
namespace Base.Net
{
	public class BitUtils
	{
		public BitUtils ()
		{
		}
		

		
		
		/// <summary>
		/// Builds a fresh bitmap of NetParams.bitmapLen bytes; for example, index 10 gives n = 1
		/// and m = 6, which sets mask 0x40 in byte 1.
		/// </summary>
		public static byte[] convert (short[] indexs)
		{
			
			byte[] bitmap = new byte[NetParams.bitmapLen];
			for (short i=0; i<indexs.Length; i++) {
				short index = indexs [i];
				short n = (short) ((index - 1) / 8);
				short m = (short) (7 - (index - 1) % 8);
				bitmap [n] = (byte)(bitmap [n] | (1 << m));
			}
			return bitmap;
		}
		
		public static  void generateBitmap (byte[] bitmap, short index)
		{
			short n = (short) ((index - 1) / 8);
			short m = (short) (7 - (index - 1) % 8);
			bitmap [n] = (byte)(bitmap [n] | (1 << m));
		}
		
		
    	/// <summary>
    	/// Same mapping, offset by from bytes into b.
    	/// </summary>
    	public static bool isExisit(byte[] b, short from, short index)
        {
			short n = (short) ((index - 1) / 8 + from);
			short m = (short) (7 - (index - 1) % 8);
        	return ((b[n] >> m) & 0x01) == 1;
		}
		
		/// <summary>
		/// Prints the indexes of set bits, comma-separated; it prints nothing unless the array is
		/// exactly bitmapLen bytes long and has at least one bit set.
		/// </summary>
		public static void println (byte[] bytes)
		{
			if (bytes != null && bytes.Length == NetParams.bitmapLen) {
				StringBuilder strBuilder = new StringBuilder ();
				for (short n = 0; n < bytes.Length; n++) {
					for (short m = 0; m < 8; m++) {
						if (((bytes [n] >> (7 - m)) & 0x01) == 1) {
							int index = n * 8 + m + 1;
							strBuilder.Append (strBuilder.Length > 0 ? "," + index : "" + index);
						}
					}
				}
				if (strBuilder.Length > 0)
					Console.WriteLine (strBuilder);
			}
		}
		

	}
}
