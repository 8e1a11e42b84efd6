namespace Base.Net
{
	// 连接状态回调: linking, linkOk, linkClose, linkFail
	public delegate void NetStatusCallback (string status);

	// 收到一条消息的回调
	public delegate void NetMsgCallback (NetData data);
}
