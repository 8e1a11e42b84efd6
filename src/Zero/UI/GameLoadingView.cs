/*
 * Drives one shared loading screen whose bar shows the weighted sum of several loading tasks'
 * progress. SetViewGO supplies the screen object once and looks up its slider and labels,
 * SetTaskProgresses fixes which task types count and their weights, and Init subscribes to task
 * progress events. Each event for a registered type stores that task's 0–1 progress, recomputes
 * the total, and rewrites the bar and its text. When auto show/hide is on, it also hides the
 * screen once the total reaches about 100%.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Core.Utils;

namespace Zero.UI
{
    /// <summary>
    /// 正式游戏加载界面（带进度条和公告显示）
    /// </summary>
	public class GameLoadingView
    {
        private bool _isInited = false;
        private GameObject _viewGO = null;	//视图父游戏对象
        private Slider _progBar = null;//进度条
        private Text _progInfoLab = null;//进度信息文本
        private Text _noticeLab = null;//公告文本
        private Text _versionLabel = null;//版本文本
        private Image _noticeBG = null;//公告底部背景
        /// <summary>
        /// When true, every progress update sets the screen active or inactive from the total,
        /// overriding any earlier SetVisible call.
        /// </summary>
        private bool _isAutoShowHide = true;

        /// <summary>
        /// Both dictionaries always hold the same keys because only SetTaskProgresses adds them,
        /// which lets UpdateTotalProgress index the weights by the progress keys.
        /// </summary>
        private Dictionary<GameLoadingTaskType, float> _subProgDict = new Dictionary<GameLoadingTaskType, float>();//子任务进度占比字典
        private Dictionary<GameLoadingTaskType, float> _curSubProgDict = new Dictionary<GameLoadingTaskType, float>();		//子任务进度（0-1）字典

        #region 单件构造
        //初始化静态成员实例
        private static readonly GameLoadingView _instance = new GameLoadingView();

        //返回静态实例
        public static GameLoadingView instance
        {
            get
            {
                return _instance;
            }
        }

        //构造函数
        private GameLoadingView()
        {
        }
        #endregion
        /// <summary>
        /// 是否自动处理界面显隐
        /// </summary>
        public bool isAutoShowHide
        {
            get { return _isAutoShowHide; }
            set { _isAutoShowHide = value; }
        }

        /// <summary>
        /// 游戏加载界面的父节点Transform对象，外部不能操作它的父子关系。
        /// </summary>
        public Transform viewTransform
        {
            get
            {
                // Null until SetViewGO has been called.
                if (null != _viewGO)
                {
                    return _viewGO.transform;
                }

                return null;
            }
        }

        public bool isInited
        {
            get { return _isInited; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            if (_isInited)
            {
                return;
            }
            // Progress events only change the screen after SetViewGO and SetTaskProgresses, since
            // events for unregistered types are dropped and the update writes to the found
            // controls.
            EventDispatcher.AddEventListener<GameLoadingTaskType, float>(GameLoadingEvent.TaskProgUpdated, OnTaskProgUpdated);
        }

        /// <summary>
        /// 设置加载界面视图对象并获取其子控件
        /// </summary>
        public void  SetViewGO(GameObject viewGO)
        {
            // Only the first view object is kept; later calls are ignored, so the child lookups
            // below run once.
            if(null!=_viewGO)
            {
                return;
            }
            _viewGO = viewGO;
            // Keeps the screen alive across scene loads, since it spans the whole loading
            // sequence.
            GameObject.DontDestroyOnLoad(_viewGO);

            // Children are looked up by these fixed relative paths inside the view.
            _progBar = UGUITools.FindInChild<Slider>(viewGO, "SldLoading");
            _progInfoLab = UGUITools.FindInChild<Text>(viewGO, "SldLoading/Text");
            _noticeLab = UGUITools.FindInChild<Text>(viewGO, "NoticePanel/Text");
            _versionLabel = UGUITools.FindInChild<Text>(viewGO, "TextVersion");
            _noticeBG = UGUITools.FindInChild<Image>(viewGO, "bg");
        }

        /// <summary>
        /// 设置子任务以及其进度占比
        /// </summary>
        /// <param name="subTaskTypeList"></param>
        /// <param name="subProgList"></param>
        public void SetTaskProgresses(GameLoadingTaskType[] subTaskTypeList, float[] subProgList)
       {
           //参数检验
           if(null==subTaskTypeList||null==subProgList||subTaskTypeList.Length!=subProgList.Length||subTaskTypeList.Length<=0)
           {
               // Null, empty or mismatched arrays are ignored and the previous task setup stays in
               // force.
               return;
           }
           _subProgDict.Clear();
           _curSubProgDict.Clear();
           //设置任务-进度占比字典
           for(int i=0;i<subTaskTypeList.Length;++i)
           {
               // A type listed twice keeps the weight of its last entry; every task restarts at
               // progress 0.
               _subProgDict[subTaskTypeList[i]] = subProgList[i];
               _curSubProgDict[subTaskTypeList[i]] = 0;
           }
       }

        /// <summary>
        /// 设置公告面板是否隐藏
        /// </summary>
        /// <param name="isShow"></param>
        public void SetIsShowNotice(bool isShow)
        {
            if (null != _noticeLab)
            {
                _noticeLab.enabled = isShow;
                // The version label is toggled together with the notice, and only when the notice
                // label was found.
                _versionLabel.enabled = isShow;
            }
            if (null != _noticeBG)
            {
                _noticeBG.enabled = isShow;
            }            
        }

        /// <summary>
        /// 公告面板是否显示
        /// </summary>
        public bool isShowNotice()
        {
            // False before a view with a notice label has been set.
            return null != _noticeLab && _noticeLab.enabled;
        }
        /// <summary>
        /// 更新公告文本
        /// </summary>
        /// <param name="content"></param>
        public void SetNotice(string content)
        {
            // Requires SetViewGO to have found the notice label.
            _noticeLab.text = content;
        }

        public void SetVersion(string content)
        {
            // Requires SetViewGO to have found the version label.
            _versionLabel.text = content;
        }

        /// <summary>
        /// 游戏加载过程中的加载界面显隐
        /// </summary>
        /// <param name="isVisible"></param>
        public void SetVisible(bool isVisible)
        {
            if (null == _viewGO)
            {
                return;
            }
            _viewGO.SetActive(isVisible);
        }

        //进度更新回调
        private void OnTaskProgUpdated(GameLoadingTaskType taskType, float progress)
        {
            // Types not passed to SetTaskProgresses are ignored, so stray events cannot add keys.
            if(!_curSubProgDict.ContainsKey(taskType))//非关注任务忽略
            {
                return;
            }
            //更新当前指定类型的任务进度记录
            _curSubProgDict[taskType] = progress;
            //更新总体进度
            UpdateTotalProgress(taskType, progress);
        }

        //更新总体进度
        private void UpdateTotalProgress(GameLoadingTaskType curTaskType, float curTaskProg)
        {
            // The total is the sum of weight times progress; for weights 0.3 and 0.7 with progress
            // 1 and 0.5 it is 0.3 + 0.35 = 0.65, and the label then shows the current task's
            // description followed by (65%).
            float totalProgress = 0;
            foreach(KeyValuePair<GameLoadingTaskType, float> kv in _curSubProgDict)
            {
                float subProgPercent= _subProgDict[kv.Key];
                totalProgress += subProgPercent * kv.Value;
            }
            //更新进度条值
            _progBar.value = totalProgress;
            //更新进度条文本
            _progInfoLab.text = string.Format("{0}({1:F0}%)", ToTaskProgDesc(curTaskType), totalProgress * 100);
            //根据进度值判断加载界面是否应该隐藏
            if (_isAutoShowHide)
            {
                // The screen stays shown unless the total is within 0.01 of 1, so weights summing
                // below 0.99 never hide it automatically.
                bool isShow = Mathf.Abs(1 - totalProgress) >= 0.01f;
                if(isShow!=_viewGO.activeSelf)
                {
                    _viewGO.SetActive(isShow);
                }
            }
        }

        //任务进度描述字符串
        private static string ToTaskProgDesc(GameLoadingTaskType taskType)
        {
           // Several task types share one description; any other type yields an empty string,
           // leaving only the percentage in parentheses.
           switch(taskType)
            {
                case GameLoadingTaskType.GameUpdate:
                return "更新游戏";
            case GameLoadingTaskType.ShaderList :
            case GameLoadingTaskType.GameCritRes :
            case GameLoadingTaskType.GameInit :
                return "初始化游戏";            
            case GameLoadingTaskType.Login :
                return "登录账号";            
            case GameLoadingTaskType.ConnectToServer:
                return "连接服务器";
            case GameLoadingTaskType.ResPreloadForCreateRole:
            case GameLoadingTaskType.GameScenePreload :
                return "正在准备资源";      
            case GameLoadingTaskType.GameScene:
                return "进入场景";      
            case GameLoadingTaskType.ChangeRoles:
                return "切换角色";      
            default:
                return string.Empty;
            }
        }
    }
}
