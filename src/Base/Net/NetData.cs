/*
 * Wraps one received body, laid out as frame id, way id, compression flag, then payload. It also
 * builds outgoing frames of two length bytes, two id bytes from AppNet.genUnique, frame id, way id
 * and content.
 */
using UnityEngine;
using Ionic.Zlib;
using System;
using Logger = Zero.ZeroEngine.Base.Logger;
namespace Base.Net
{
		public class NetData {
				private const int HEADINFO_LEN = 2; 
				private const int UNIQINFO_LEN = 2; 

				private const int FRAMINFO_LEN = 1; 
				private const int WAYINFO_LEN = 1; 

				private const int ISZIP_LEN = 1; 
				
				/// <summary>
				/// Sum of the length, id, frame and way fields.
				/// </summary>
				private const int HEADDATA_LEN = 6;
				
				private byte[] _bodyBuffer;
        public NetData(byte[] data)
		{
						_bodyBuffer = data;
        }
		
		

		public static bool IsShowNetLog = false;
		
		
		/// <summary>
		/// Returns the frame and way ids joined by an underscore, e.g. a body starting 3, 5 gives
		/// "3_5"; with IsShowNetLog on, it first logs the whole body in hex.
		/// </summary>
		public string GetCMD()
		{
						if (IsShowNetLog) {

								string str = string.Empty;
								for (int i = 0; i < _bodyBuffer.Length; i++) {
					
										str += string.Format ("_{0:x2}", _bodyBuffer [i]);				
								}
								Logger.Warning ("receive:" + str);
						}

					
						int fram = _bodyBuffer[0];
						int way = _bodyBuffer[1];
						return string.Format("{0}_{1}",fram,way);
					
		}
		
		/// <summary>
		/// Drops the three leading bytes and inflates the rest with zlib when the flag byte is
		/// nonzero; a 10-byte body yields 7 payload bytes before inflation.
		/// </summary>
		public LuaStringBuffer GetSerialize()
		{
						int buflen = _bodyBuffer.Length - FRAMINFO_LEN - WAYINFO_LEN - ISZIP_LEN;
						byte[] remote = new byte[buflen];
						Array.Copy (_bodyBuffer, FRAMINFO_LEN + WAYINFO_LEN + ISZIP_LEN, remote, 0, remote.Length);
						byte iszip = _bodyBuffer[FRAMINFO_LEN + WAYINFO_LEN];

						
						if (iszip > 0) {
								byte[] unzipMsg = ZlibStream.UncompressBuffer(remote);
								return new LuaStringBuffer( unzipMsg);
						} else {
								return new LuaStringBuffer(remote);
						}
		}
		
		
		public static byte[] Encode(LuaStringBuffer msdata, byte framNum, byte wayNum) {
			byte[] content = msdata.buffer;
			int contentlen = msdata.buffer.Length;
            // The length field counts its own two bytes and the id but not frame and way: 10
            // content bytes give 14 here and a 16-byte frame. Anything over 65535 returns null,
            // which send ignores.
            int msglen = HEADINFO_LEN + UNIQINFO_LEN + contentlen;
			if(msglen > 65535) {
				Logger.Error("{0}:{1} is too long({2}), not send", framNum, wayNum, msglen);
				return null;
			}
			
			int uniqInfo = AppNet.genUnique();
			
            byte[] tmp = new byte[HEADDATA_LEN + contentlen];
			ByteUtil.Number2Bytes(msglen, tmp, 0, HEADINFO_LEN);
			ByteUtil.Number2Bytes(uniqInfo, tmp, HEADINFO_LEN, UNIQINFO_LEN);
			tmp[HEADINFO_LEN+UNIQINFO_LEN] = framNum;
			tmp[HEADINFO_LEN+UNIQINFO_LEN+FRAMINFO_LEN] = wayNum;
			Array.Copy(content, 0, tmp, HEADDATA_LEN , contentlen);

			if (IsShowNetLog) {

								string str = string.Empty;
								for (int i = 0; i < tmp.Length; i++) {
					
										str += string.Format ("_{0:x2}", tmp [i]);				
								}
								Logger.Warning ("send:" + str);
			}

			return tmp;
		}

	}

}
