/*
 * Non-blocking TCP client driven by a regular update call. connect starts an asynchronous connect
 * plus a watcher thread that flags a timeout after 10 seconds; update then retries, and failures
 * past the retry limit end in errorClose. Status changes raised on any thread are queued and
 * delivered one per update, which also reads length-prefixed messages for the message callback.
 * Sends pass through a queue with one BeginSend outstanding at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Base.Net;
using System;
using System.Threading;
using System.Net.Sockets;
using Ionic.Zlib;
using Logger = Zero.ZeroEngine.Base.Logger;


namespace Base.Net
{
	internal class NetSocket : ISocket
	{
		const int DEFAULT_CONNECT_RETRYNUM = 1; 
		const int SEND_TIMEOUT = 3000; 
		const int RECV_TIMEOUT = 3000; 
		const int CONNECT_TIMEOUT = 10000; 
		const int MAX_RECEIVE_SIZE = 65535; 
		/// <summary>
		/// Cap on messages dispatched per update call, so a backlog is spread over several calls.
		/// </summary>
		const int MAX_RECEIVE = 32; 
		
		private readonly byte[] _headBuffer;
		/// <summary>
		/// Together with _msgLen, holds a message whose header has arrived but whose body has not;
		/// _msgLen 0 means the next two bytes are a header.
		/// </summary>
		private byte[] _bodyBuffer;
		private int _msgLen;
		
		private NetMsgCallback _msgCallback;
		private NetStatusCallback _statusCallback;
		
		
		/// <summary>
		/// Set by the watcher thread on connect timeout and consumed by update, which runs the
		/// retry.
		/// </summary>
		private bool _isCancelConnect;
		private TcpClient _tcpClient;
		private readonly Queue<SendData> _sendDataQueue = new Queue<SendData>();
		private StateObject _beginSendState = new StateObject();
		
		
		private int _tryMaxNum;
		private int _curTryNum;
		
		
		/// <summary>
		/// Connection state as a string: linkNull, linking, linkOk, linkClose or linkFail;
		/// connected() requires linkOk.
		/// </summary>
		private string _netStatus = "linkNull"; 
		private readonly LinkedList<string> _netStatusList = new LinkedList<string>();
		
		public int port {
			get;
			set;
		}
		public string ip {
			get;
			set;
		}
		
		
		public NetSocket ()
		{
			
			_curTryNum = 0;
			_tryMaxNum = DEFAULT_CONNECT_RETRYNUM;
			
			_headBuffer = new byte[2];
			NetParams.addLevel(4);
		}
		
		public void connect (string ip, int port)
		{
			// Drops any previous client, its pending sends and partial receive, so a late callback
			// from the old client is ignored by connectCallBack.
			closeAndClearTcpClient ();
			try {
				setNetStatus ("linking");
				this.ip = ip;
				this.port = port;
				_tcpClient = new TcpClient();
				_tcpClient.NoDelay = true;		
				_tcpClient.SendTimeout = SEND_TIMEOUT; 
				_tcpClient.ReceiveTimeout = RECV_TIMEOUT; 
				_tcpClient.Client.ReceiveBufferSize = MAX_RECEIVE_SIZE;
				
				var asyncConnectResult = _tcpClient.BeginConnect (ip, port, connectCallBack, _tcpClient);
				// 倒计时10s开始连接 
				Thread threadConnect = new Thread (cancelConnect);
				// The thread blocks on the connect handle for CONNECT_TIMEOUT so the caller is not
				// held up.
				threadConnect.Start (asyncConnectResult);
				
			
			} catch (Exception e) {
				
				Logger.Info ("<color=#ff0000>[E]-connect() 连接服务器异常：{0}</color>", e);
				
				reConnect ();
			}
			
		}
		
		/// <summary>
		/// Each call uses one attempt: with the default of 1, a failed connect gets one retry and a
		/// second failure closes with linkFail. closeNet and a successful connect reset the count.
		/// </summary>
		public void reConnect ()
		{
			if (_curTryNum < _tryMaxNum) {
				
				
				_curTryNum++;
				connect (ip, port);
			} else {
				Logger.Info ("<color=#ff0000>[E]-retryConnect() 请求网络连接失败</color>");
				errorClose ();
			}
		}
		
		public void send (LuaStringBuffer msdata, byte framID, byte wayID)
		{
			byte[] bytedata = NetData.Encode(msdata, framID, wayID);
			send (bytedata);
		}
		public void update ()
		{
			
			// Locked because setNetStatus can run on socket callback threads; only the oldest
			// queued status is delivered per call.
			lock (_netStatusList) {
			if (_netStatusList.Count > 0 && _statusCallback != null) {
				_statusCallback (_netStatusList.First.Value);
				_netStatusList.RemoveFirst ();
			}
			}
			if (!_isCancelConnect) {
			} else {
				Logger.Info ("<color=#ff0000>[E]cancel connect, try reconnect</color>");
				_isCancelConnect = false;
				reConnect ();
			}
			
			if (this.connected ()) {
				try {
				
					int count = 0;
					while (true) {
						
						if (_msgLen == 0) {
							
							// Waits until both header bytes are buffered before reading, so a
							// header is never split.
							if (_tcpClient.Client.Available >= 2) {
								_tcpClient.Client.Receive (_headBuffer);
								_msgLen = ByteUtil.Byte2Int (_headBuffer);
								
								Logger.Test (_msgLen <= MAX_RECEIVE_SIZE, "NetSocket: recevie msg ({0}) 数据异常", _msgLen); 
								_bodyBuffer = new byte[_msgLen];
							} else {
								break;
							}
						} else {
							
							// The body is read only once it is fully buffered; otherwise the loop
							// exits and resumes on a later update with _msgLen kept.
							if (_tcpClient.Client.Available >= _msgLen) {
								_tcpClient.Client.Receive (_bodyBuffer);
								NetData data = new NetData (_bodyBuffer);
								if (_msgCallback != null) {
									_msgCallback (data);
								}
								
								_bodyBuffer = null;
								_msgLen = 0;
								
								++count;
								if (count >= MAX_RECEIVE)
									break;
							} else {
								break;
							}
						}
					}
				
					
				} catch (Exception e) {
					Logger.Info ("<color=#ff0000>[E]-Update() Socket接收数据出错, {0}</color>", e);					
					errorClose ();
				}
			} else if (_netStatus.Equals ("linkOk")) {
				
				// The socket dropped while the status still says linkOk, so the loss is reported
				// as a failure.
				errorClose ();
			}
		}
		
		
		public bool connected ()
		{
			// Status must also be linkOk, so this is false while a connect is still in progress
			// and sends are refused then.
			return (_tcpClient != null && _tcpClient.Client != null && _tcpClient.Client.Connected && _netStatus.Equals("linkOk"));
		}
		
		public void close ()
		{
			closeNet ();
			
			
			
			Logger.Info ("<color=#ff0000>[E]-close() 已关闭与服务器连接！</color>");
			setNetStatus ("linkClose");
		}
		
		public void errorClose ()
		{
			closeNet ();
			
			
			
			Logger.Info ("<color=#ff0000>[E]-errorClose() 已关闭与服务器连接！</color>");
			setNetStatus ("linkFail");
		}
		
		
		
		
		
		public void setTryNum (int num)
		{
			_tryMaxNum = num;
		}
		
		
		public void statusListener (NetStatusCallback listener)
		{
			// Adds the listener once; a delegate equal to one already in the invocation list is
			// not added again.
			if (_statusCallback == null) {
				_statusCallback = listener;
				return;
			}
			
			
			Delegate[] listenerList = _statusCallback.GetInvocationList ();
			foreach (Delegate d in listenerList) {
				if (d.Equals (listener)) {
					
					return;
				}
			}
			
			_statusCallback += listener;
		}
		
		
		public void msgListenner (NetMsgCallback listener)
		{
			_msgCallback = listener;
		}
		
		
		
		
		private void closeTcpClient ()
		{
			if (_tcpClient != null && _tcpClient.Client != null) {
				_tcpClient.Client.Close ();
				_tcpClient.Close ();
				_tcpClient = null;
				
			}
		}
		
		
		private void clearSendData ()
		{
			lock (_sendDataQueue) {
				_sendDataQueue.Clear ();
			}
		}
		
		private void closeAndClearTcpClient ()
		{
			closeTcpClient ();
			clearSendData ();
			
			_bodyBuffer = null;
			_msgLen = 0;
			_isCancelConnect = false;
		}
		
		private void closeNet ()
		{
			_curTryNum = 0;
			
			closeAndClearTcpClient ();
		}
		
		
		
		private void cancelConnect (object obj)
		{
			var asyncResult = (IAsyncResult)obj;
			// Only a wait that ends without the connect completing sets the flag; update does the
			// retry on its own thread.
			if (asyncResult != null && !asyncResult.AsyncWaitHandle.WaitOne (CONNECT_TIMEOUT, true)) {
				Logger.Info ("<color=#ff0000><E>sock connect timeout</color>");
				_isCancelConnect = true;
			}
		}

		private void connectCallBack (IAsyncResult asyncresult)
		{
		
			// Ignores completions from a client that has since been replaced or closed.
			if (!ReferenceEquals (asyncresult.AsyncState, _tcpClient)) {
				return;
			}
			NetSocket client = this;
			try {
				if (client._tcpClient.Client != null && client._tcpClient.Client.Connected) {
					
					client._tcpClient.EndConnect (asyncresult);
					Logger.Info ("-ConnectCallBack() 第{0}次连接服务器 [{1}] [OK]", client._curTryNum, client.ip);
					
					
					client._curTryNum = 0;
					client._msgLen = 0;
					client.setNetStatus ("linkOk");
					// A fixed four-byte packet is sent as soon as the link is up, bypassing
					// Encode.
					byte[] test = new byte[4] {0,2,0x01,0x02};
					send(test);
				} else {
					Logger.Info ("-ConnectCallBack() 第{0}次连接服务器 [{1}] [Fail]", client._curTryNum, client.ip);
					client.reConnect ();
				}
				
			} catch (Exception e) {
				Logger.Info ("<color=#ff0000>[E]-ConnectCallBack() 连接服务器异常：{0}</color>", e);
				client.reConnect ();
			}
		}
		

		
		
		
		
		
		/// <summary>
		/// Outgoing buffer plus how much of it has already been sent; CurSize is the remainder
		/// still to go.
		/// </summary>
		public class SendData
		{
			private byte[] _data;
			private int _pos;
			
			public SendData (byte[] d, int p = 0)
			{
				_data = d;
				_pos = p;
			}
			
			public byte[] CurData ()
			{
				return _data;
			}
			
			public int CurPos ()
			{
				return _pos;
			}
			
			public int CurSize ()
			{
				return (_data.Length - _pos);
			}
			
			public void SetPos (int p)
			{
				_pos = p;
			}
			
			public void OffsetPos (int o)
			{
				_pos += o;
			}
		}
		
		
		
		
		private void send (byte[] data)
		{
			
			if (data != null) {
				if (connected ()) {
					lock (_sendDataQueue) {
						var sendData = new SendData (data);
						_sendDataQueue.Enqueue (sendData);
						
						// Only the first queued item starts a send; later ones wait for
						// sendCallBack to chain them, keeping one BeginSend outstanding.
						if (_sendDataQueue.Count == 1) {
							sendAsyncInner (sendData);
						}
					}
				} else {
					Logger.Info ("<color=#ffff00>[W]-send()  网络未连接, 不进行发送</color>");
					
				}
			}
		}
		
		private void sendCallBack (IAsyncResult asyncresult)
		{
			
			
			if (!this.connected ()) {
				return;
			}
			
			try {
				
				int size = _tcpClient.Client.EndSend (asyncresult);
				
				
				SendData data = null;
				lock (_sendDataQueue) {
					data = _sendDataQueue.Peek ();
					
					int nCurSize = data.CurSize ();
					// Partial send: e.g. 60 of 100 bytes sent moves the position to 60, and the
					// next BeginSend covers the last 40 bytes.
					if (size < nCurSize) {
						
						data.OffsetPos (size);
						
					} else {
						_sendDataQueue.Dequeue ();
						data = (_sendDataQueue.Count == 0) ? null : _sendDataQueue.Peek ();
						
						
						if (size > nCurSize) {
							Logger.Info ("<color=#ffff00>[W]send more data: ({0}/{1})</color>", size, nCurSize);
						}
					}
					
					if (data != null) {
						
						sendAsyncInner (data);
					}
				}
			} catch (Exception e) {
				Logger.Info ("<color=#ffff00>[E]-SendCallBack() 发送数据失败 {0}</color>", e.Message);
				errorClose ();
			}
			

		}
		
		private void sendAsyncInner (SendData data)
		{
			try {
				_beginSendState.workSocket = _tcpClient.Client;
				_tcpClient.Client.BeginSend (data.CurData (), data.CurPos (), data.CurSize (), SocketFlags.None, sendCallBack, _beginSendState);
			} catch (Exception e) {
				
				Logger.Info ("<color=#ff0000>[E]-sendAsyncInner() 发送数据出错,{0}</color>", e);
				errorClose ();
			}
		}
		
		private class StateObject
		{
			
			public Socket workSocket;
			
		}
		
		
		private void setNetStatus (string netStatus)
		{
			// Repeated identical statuses are not queued, and nothing is queued while no status
			// listener is registered.
			if (!_netStatus.Equals (netStatus)) {
				_netStatus = netStatus;
				lock (_netStatusList) {
					if (_statusCallback != null) {
						_netStatusList.AddLast (netStatus);
					}
				}
			}
		}
	}
}
