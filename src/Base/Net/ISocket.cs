/*
 * Declares the connection contract: send takes a LuaStringBuffer payload with two byte ids, and
 * callbacks are registered as delegates.
 */
namespace Base.Net
{
	/// <summary>
	/// 游戏连接: 连接, 每帧收发, 关闭; 收到的消息和连接状态通过监听回调给出
	/// </summary>
	public interface ISocket
	{
		void connect (string ip, int port);
		void update ();
		bool connected ();
		void close ();
		void errorClose ();
		void send (LuaStringBuffer msdata, byte framID, byte wayID);
		void msgListenner (NetMsgCallback listener);
		void statusListener (NetStatusCallback listener);
	}
}
