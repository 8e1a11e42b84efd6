/*
 * Creates the concrete message and socket implementations behind the IP8583Msg and ISocket
 * interfaces.
 */
using UnityEngine;
using Base.Net;
using System.Net.Sockets;
using Ionic.Zlib;

namespace Base.Net
{
	public class NetFactory
	{
		public NetFactory ()
		{
		}
		
		public static IP8583Msg newP8583Msg() {
			return new P8583Msg ();
		}
		
		public static ISocket newSocket() {
			return new NetSocket ();
		}
	}
}
