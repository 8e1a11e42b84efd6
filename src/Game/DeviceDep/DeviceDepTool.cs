using Game.DeviceDep.Java;

namespace Game.DeviceDep
{
    // 设备依赖工具
    public class DeviceDepTool
    {
        private DeviceDepTool() { }
        private static readonly DeviceDepTool _instance = new DeviceDepTool();
        public static DeviceDepTool instance
        {
            get
            {
                return _instance;
            }
        }


        #if UNITY_ANDROID
        /// <summary> 获取和设置是否启用沉浸模式(全屏)，Android专用 </summary>
        public void SetEnableImeersionModel(bool enableImeersionModel)
        {
            JavaMrg.getInstance().SetEnableImeersionModel(enableImeersionModel);
        }
		
		/// <summary>
		/// 启动隐藏虚拟按键计时器 只能在demo2 appstate时调用有效 
		/// </summary>
		public void StartNavHideTimer(int time)
		{
			JavaMrg.getInstance().StartNavHideTimer(time);
		}
		
		/// <summary>
		/// 关闭 隐藏虚拟按键计时器
		/// </summary>
		public void EndNavHideTimer()
		{
			JavaMrg.getInstance().EndNavHideTimer();
		}
     		
		/// <summary>
		/// 获取系统照片目录 DCIM/Camera
		/// </summary>		
        public string GetCameraPath()
        {
            return JavaMrg.getInstance().GetCameraPath();
        }

		/// <summary> 刷新相册 filePath：文件绝对路径/storage/emulated/0/DCIM/Camera/1495187082002.png </summary>
        public void RefreshGalleryForFile(string filePath)
        {
            JavaMrg.getInstance().RefreshGalleryForFile(filePath);
        }

		/// <summary>
		/// 分享到朋友圈或QQ空间    参数说明：  appType 分享类型， title 分享的标题， txtContent分享的文字内容， barCodePath分享的二维码图片路径
		/// </summary>
		/// <param name="appType"></param>
		/// <param name="title"></param>
		/// <param name="txtContent"></param>
		/// <param name="barCodePath"></param>
		public void ShareToApp(ShareAppType appType, string title, string txtContent, string barCodePath)
		{
			JavaMrg.getInstance().ShareToApp(appType, title, txtContent, barCodePath);
		}

        /// <summary>
        ///  拷贝制定字串到系统剪贴板中
        /// </summary>
        /// <param name="str"></param>
        public void CopyStrToClipboard(string str)
        {
            JavaMrg.getInstance().CopyStrToClipboard(str);

        }
        #endif



        // Bugly
       /// <summary> 初始化CrashReport组件 </summary>
        public void InitBugly(string appID, string appKey, bool isDebug)
        {
            JavaMrg.getInstance().InitBugly(appID, appKey, isDebug);
        }

       /// <summary> 测试触发CrashReport组件闪退问题 </summary>
        public void TestBuglyCrash()
        {
            JavaMrg.getInstance().TestBuglyCrash();
        }

        /// <summary>
        /// 开启推送消息服务,当前唯一账号
        /// </summary>
        public void XGRegisterPush()
        {
            JavaMrg.getInstance().XGRegisterPush();
        }
		
		// 开启推送消息服务,当前账号登录信鸽推送服务
		public void XGRegisterPush(string account)
		{
			JavaMrg.getInstance().XGRegisterPush(account);
		}
        /// <summary>
        /// 关闭推送消息服务
        /// </summary>
        public void XGUnregisterPush()
        {
            JavaMrg.getInstance().XGUnregisterPush();
        }
        /// <summary>
        /// 增加推送服务的标签
        /// </summary>
        public void XGSetTag(string tag)
        {
            JavaMrg.getInstance().XGSetTag(tag);
        }

        /// <summary>
        /// 删除推送服务的标签
        /// </summary>
        public void XGDeleteTag(string tag)
        {
            JavaMrg.getInstance().XGDeleteTag(tag);
        }

        /// <summary>
        /// 获取当前推送设备的检测码
        /// </summary>
        public string XGGetToken()
        {
            return JavaMrg.getInstance().XGGetToken();
        }

		#if UNITY_IPHONE && !UNITY_EDITOR
			public  void InitWXAPI(string appID)
			{
				Wechat.ShareSDKUnityHelper.OpenWechat(appID);
			}

			/// <summary> 分享到微信 </summary>
			public void ShareByWX(string title, string url,Zero.Web.Msg.PlatformType platformType)
			{
				Wechat.ShareSDKUnityHelper.ShareByWechat(title,url,platformType);
			}			      
        #endif

        #if UNITY_ANDROID

        /// <summary>
        /// 初始化微信环境
        /// </summary>
        /// <param name="appID"></param>
        public void InitWXAPI(string appID)
        {
            JavaMrg.getInstance().InitWXAPI(appID);
        }

        /// <summary> 分享到微信 </summary>
        public void ShareByWX(string title, string url, ShareAppType appType)
        {
            JavaMrg.getInstance().ShareByWX(title, url, appType);
        }
        #endif


        #if UNITY_ANDROID || UNITY_IPHONE
        public enum ShareAppType
        {
            WeChatFriend = 0,
            WeChatTimeLine,
            QQ,
            QQZone,
        }
        #endif
    }

}
