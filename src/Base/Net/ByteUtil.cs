/*
 * Big-endian conversions between integers and byte arrays, used for the length and id fields of
 * the wire header.
 */
using UnityEngine;
using System;
using System.Net;

namespace Base.Net
{
public class ByteUtil : MonoBehaviour
{
	/// <summary>
	/// Reads all bytes as one big-endian number: {0x01, 0x02} gives (0+1)*256 + 2 = 258.
	/// </summary>
	static public int Byte2Int(byte[] data)  
	{
		int result = 0;
		for(int i=0; i<data.Length-1; i++){
			result = (result + data[i]) * 256;
		}
		
		
		result += data[data.Length-1];
		return result;
	}
	
	/// <summary>
	/// Writes the low len bytes of src, most significant first: 258 with len 2 gives {1, 2}.
	/// </summary>
	static public byte[] Number2Bytes(int src, int len)  
	{
		byte[] result = new byte[len];
		for(short i=0; i<len; i++){
			int n = src%256;
			result[len - i - 1] = (byte) (n & 0xff); 
			src /= 256;
		}
		return result;
	}
	
	/// <summary>
	/// Returns without writing if the array is too short for offset + len.
	/// </summary>
	static public void Number2Bytes(int src, byte[] array, int offset, int len){
		if(array.Length < offset + len) {
			return;
		}
		for(short i=0; i<len; i++){
			int n = src%256;
			array[offset + len - i - 1] = (byte) (n & 0xff); 
			src /= 256;
		}
	}
	
	static public ushort Bytes2UShort(byte[] data)  
	{
		ushort result = System.BitConverter.ToUInt16(data, 0);
		result = (ushort) IPAddress.NetworkToHostOrder((short)result);
		return result;
	}
	
	static public void UShort2Bytes(ushort src, byte[] array, int offset) {
		if(array.Length < offset + 2) {
			return;
		}
		ushort netOrderUShort = (ushort)(IPAddress.HostToNetworkOrder((short)src));
		byte[] valArray = System.BitConverter.GetBytes(netOrderUShort);
		valArray.CopyTo(array, offset);
	}
}
}
