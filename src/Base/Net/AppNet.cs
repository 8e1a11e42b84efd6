/*
 * Static front for the one game socket: initSocket creates it and hooks receiveNetMsg and the
 * status listener. Until then the other calls do nothing, except sendLua, which logs an error.
 * connect stores the address that reConnect reuses, and incoming messages are passed to a Lua
 * handler.
 */
using UnityEngine;
using Base.Net;
using Ionic.Zlib;
using Logger = Zero.ZeroEngine.Base.Logger;
namespace Base.Net
{
	public class AppNet
	{
		private static string ip_;
		private static int port_;
		
		
		/// <summary>
		/// Starts at 99 so the first id handed out is 100.
		/// </summary>
		private static int uniq_ = 99;
		
		private static ISocket gameNet;
		
		private static bool check_link_fail_ = false;
		public static bool Check_link_fail { get { return check_link_fail_; } set {check_link_fail_ = value;} }

		/// <summary>
		/// Yields 100 through 65535, then wraps back to 100, keeping ids within the two bytes
		/// Encode writes.
		/// </summary>
		public static int genUnique(){
			int result = 0;
			lock (gameNet) {
				if (uniq_ >= 65535) {
					uniq_ = 99;
				}
				
				result = ++uniq_;
			}
			return result;
		}
		
		public static void initNet(){
		}
		
		
		public static void initSocket(NetStatusCallback listener) {
			gameNet = NetFactory.newSocket ();
			gameNet.msgListenner (receiveNetMsg);
			gameNet.statusListener (listener);
		}


		
		public static void connect(string ip ,int port){
			if (gameNet != null) {
				ip_ = ip;
				port_ = port;
				gameNet.connect (ip_ , port_);
			}
		}

		
		public static void reConnect(){
			if (gameNet != null) {
				gameNet.connect (ip_ , port_);
			}
		}

		public static void update(){
			if (gameNet!=null) {
				gameNet.update();
			}
		}

		
		public static void close(){
			if (gameNet != null) {
				check_link_fail_ = false;
				gameNet.close();
			}
		}

		/// <summary>
		/// Unlike close, sets the link-fail flag, and it closes the socket with a failure status.
		/// </summary>
		public static void timeoutClose(){
			if (gameNet != null) {
				check_link_fail_ = true;
				gameNet.errorClose();
			}
		}
		public static void sendLua(LuaStringBuffer msdata, short framNum, short wayNum) {
			if (gameNet != null) {
				
				gameNet.send(msdata, (byte)framNum, (byte)wayNum);
			} else {
				Logger.Error("协议发送失败,没有socket   {0}-{1}", framNum, wayNum);
			}
		}

		/// <summary>
		/// Invoked from the socket's update, so Lua receives messages on the thread that calls
		/// AppNet.update.
		/// </summary>
		public static void receiveNetMsg(NetData receiveData){
			LuaScriptMgr.Instance.CallLuaFunction("NetProtoMgr.MsgHandler", receiveData);
		}
		
		
		public static bool isConnected(){
			if (gameNet != null) {
				return gameNet.connected();
			}
			return false;
		}
        public static void Reset()
        {
            LuaScriptMgr.Instance.CallLuaFunction("NetProtoMgr.Reset");
        }
	}
}
