/*
 * Drives the client's network link. NetStart registers receiveNetStatus as the socket callback,
 * and Update, when polled, pumps AppNet, sends heartbeats and paces reconnects. Link state is
 * static, so isConnected and isNetAlreadyClose work without an instance, while reconnect counters
 * belong to the instance. A failed link gets up to five reconnect attempts spaced at least two
 * seconds apart. A successful link sends either a login or a reconnect handshake through Lua,
 * depending on isInGame.
 */
using UnityEngine;
using System;
using Base.Net;
using Logger = Zero.ZeroEngine.Base.Logger;

public class Launch
{
	private const int MAX_RECONNECT_NUM = 5;
	/// <summary>
	/// Milliseconds, compared against Time.unscaledTime*1000 in TryReconnect.
	/// </summary>
	private const uint RECONNECT_WAIT_TIME = 2000;
	private const int HEART_SEND_TIME = 30;
	private const int HEARTPASS_CHECK_TIME = 5;
	private const int HEARTPASS_MAX_TIME = 20;
	/// <summary>
	/// Limits on the Lua-reported seconds since a heartbeat was sent and since a reply arrived;
	/// exceeding either forces a timeout close.
	/// </summary>
	private const int HEARTRECIVEPASS_MAX_TIME = 52;
	//连接状态
	private enum GAME_LINK_STATE
	{		
		GLS_NONE = 0,		//无
		GLS_CONNTECTING,	//连接中
		GLS_CONNTECTED,		//连接成功
		GLS_RECONNECTING,	//重连中
		GLS_CLOSED,			//断开连接
	}
	
	/// <summary>
	/// 是否进入游戏
	/// </summary>
	public static bool isInGame = false;
	/// <summary>
	/// 是否网络已关闭
	/// </summary>
	public static bool isNetAlreadyClose
	{
		get { return _linkState == GAME_LINK_STATE.GLS_CLOSED || _linkState == GAME_LINK_STATE.GLS_NONE; }
	}

	/// <summary>
	/// Static so the static queries can read it; it starts as GLS_NONE, which isNetAlreadyClose
	/// counts as closed.
	/// </summary>
	private static GAME_LINK_STATE _linkState;	//连接状态
	private bool _isInReconnect;				//是否在重连过程
	private bool _isInWaitReconnect;			//是否等待重连
	private int _curReconnectNum;				//当前重连个数
	private uint _lastedReconnectTime;			//上次重连时间
	private int _lastedHeartTime;               //上次发送心跳包时间
    private int _lastedCheckTime;               //上次检查心跳返回时间

	//退出游戏
	public static void QuitGame()
	{
		Logger.Info("QuitGame");
		SDKProxy.instance.exit();
	}
	
	//连接状态
	public static bool isConnected()
	{
		return _linkState == GAME_LINK_STATE.GLS_CONNTECTED;
	}
	
	//开启网络
	public void NetStart()
	{
		AppNet.initNet();
		AppNet.initSocket(receiveNetStatus);
	}
	
	public void Update()
	{
		AppNet.update();
        //心跳检查
        if (_linkState == GAME_LINK_STATE.GLS_CONNTECTED)
        {
            // Rounded to whole seconds of unscaled time, so a heartbeat last sent at 0 goes out
            // again once this reaches 30.
            int nowtime = Convert.ToInt32(Time.unscaledTime);
            if (nowtime - _lastedHeartTime >= HEART_SEND_TIME)
            {
                LuaScriptMgr.Instance.CallLuaFunction("LoginControl.SendHeartMsg");
                _lastedHeartTime = nowtime;
            }
            if (((nowtime - _lastedCheckTime) >= HEARTPASS_CHECK_TIME))
            {
                object[] objs = LuaScriptMgr.Instance.CallLuaFunction("LoginControl.HeartMsgPassTime");
                // The Lua number is parsed through its string form and truncated, e.g. 21.4
                // becomes 21, which exceeds HEARTPASS_MAX_TIME.
                int sendtime = (int)(double.Parse(objs[0].ToString()));
                objs = LuaScriptMgr.Instance.CallLuaFunction("LoginControl.HeartMsgReceviePassTime");
                int recivetime = (int)(double.Parse(objs[0].ToString()));
                if (sendtime > HEARTPASS_MAX_TIME || recivetime > HEARTRECIVEPASS_MAX_TIME)
                {
                    Logger.Warning("连接超时， 断开重连");
                    AppNet.timeoutClose();
                    // Timers are reset in Lua so the next check does not trip again on the same
                    // stale values.
                    LuaScriptMgr.Instance.CallLuaFunction("LoginControl.ResetHeartMsgPassTime");
                }
                _lastedCheckTime = nowtime;
            }            
        }
		//查看重连
        else if (_linkState == GAME_LINK_STATE.GLS_RECONNECTING && _isInWaitReconnect)
		{
			// Only a deferred attempt is retried here; TryReconnect fires it once two seconds have
			// passed or keeps waiting.
			Logger.Test(_curReconnectNum < MAX_RECONNECT_NUM, "Update waitReconnect state error!!");
            TryReconnect();
		}
		//刷新角色容量限制数量
		UpdateRoleLimitNum();
	}
	
	void receiveNetStatus(string status)
	{
		switch (status)
		{
		case "linkOk":
			{
				_linkState = GAME_LINK_STATE.GLS_CONNTECTED;
				Logger.Info("服务器连接成功......");
				// linkClose shows the unconnected view only while this flag is true.
				AppNet.Check_link_fail = true;
			
				//完成重连操作
				if (isInGame)
				{
					_isInReconnect = false;
					ReConnectLogin();
				}
				else
					Login();
			}
			break;
		// A first failure starts a reconnect cycle; a failure during a cycle uses another attempt,
		// and once attempts run out the link is marked closed.
		case "linkFail":
		case "linkTimeout":
			{
                LuaScriptMgr.Instance.CallLuaFunction("LoginControl.ResetHeartMsgPassTime");
				//正常重连
				if (!_isInReconnect)
				{
					// Counters reset and the first attempt fires at once, unless fewer than two
					// seconds have passed since startup, because _lastedReconnectTime is 0.
					StartAutoReconnect();
					//重连中状态
					_linkState = GAME_LINK_STATE.GLS_RECONNECTING;
				}
                else if (TryReconnect())
                {
                    LuaScriptMgr.Instance.CallLuaFunction("LoginControl.HandleConnectedAlert", _curReconnectNum);
                    _linkState = GAME_LINK_STATE.GLS_RECONNECTING;
                }
				//重连失败
                else
                {
                    LuaScriptMgr.Instance.CallLuaFunction("LoginControl.HandleConnectedAlert", _curReconnectNum);
                    _linkState = GAME_LINK_STATE.GLS_CLOSED;                    
                }
			}
			break;
		case "linkClose":
            LuaScriptMgr.Instance.CallLuaFunction("LoginControl.ResetHeartMsgPassTime");
			//连接状态
			_linkState = GAME_LINK_STATE.GLS_CLOSED;
			Logger.Info("服务器连接失败......");
			if (AppNet.Check_link_fail)
            {
                LuaScriptMgr.Instance.CallLuaFunction("ShowUnconnectView");
            }			
			break;
		case "linking":
			Logger.Info("服务器连接中......");
			_linkState = GAME_LINK_STATE.GLS_CONNTECTING;
			break;
		}
	}
	
	//登录
	void Login()
	{
        // A heartbeat goes out just before login and resets the send timer, so the next one is due
        // 30 seconds later.
        LuaScriptMgr.Instance.CallLuaFunction("LoginControl.SendHeartMsg");
        _lastedHeartTime = Convert.ToInt32(Time.unscaledTime);
        LuaScriptMgr.Instance.CallLuaFunction("LoginControl.Login", -30);
	}
	//重新连接登录
	void ReConnectLogin()
	{
        LuaScriptMgr.Instance.CallLuaFunction("LoginControl.HandleReconnected");
	}

	/// <summary>
	/// 开始尝试重连
	/// </summary>
	void StartAutoReconnect()
	{
		_isInReconnect = true;
		_isInWaitReconnect = false;
		_curReconnectNum = 0;
		_lastedReconnectTime = 0;
		//开始尝试第一次重连
		TryReconnect();
	}
	
	/// <summary>
	/// 尝试重连(用于自动重连和主动重连)
	/// </summary>
	bool TryReconnect()
	{
		// With four attempts made the fifth still runs; at five this returns false and clears
		// _isInReconnect.
		if (_curReconnectNum < MAX_RECONNECT_NUM)
		{
			//间隔两秒进行重连
			uint curTime = Convert.ToUInt32(Time.unscaledTime * 1000);
			//处理逻辑是否要等待(处理第二次重连等待时间)
			if (curTime - _lastedReconnectTime >= RECONNECT_WAIT_TIME)
			{
				_isInWaitReconnect = false;
				Logger.Info(string.Format("---开始第{0}次自动重连--", _curReconnectNum + 1));
				//推动下一次重连
				_curReconnectNum ++;
				_lastedReconnectTime = curTime;
				
				ReConnectInner();
			}
			else
				_isInWaitReconnect = true;
			// True for both a made and a deferred attempt; Update retries deferred ones while the
			// state is GLS_RECONNECTING.
			return true;
		}
		//重连失败
		else 
		{
			Logger.Info("---自动重连失败");
			_isInReconnect = false;
			return false;
		}
	}

	//重连中
	void ReConnectInner()
	{
		LuaScriptMgr.Instance.CallLuaFunction("LoginControl.StartConnetServer");
	}
	//显示加载提示界面
	void ShowUnconnectView(string tip)
	{
		
	}
	//重新点击重连事件
	void ReConnectClick()
	{
		// A manual retry skips both the attempt limit and the wait interval.
		ReConnectInner();
	}
	//打开选服列表
	void OpenServerListView()
	{
		
	}
	//刷新角色容量限制数量
	void UpdateRoleLimitNum()
	{
		
	}
}
