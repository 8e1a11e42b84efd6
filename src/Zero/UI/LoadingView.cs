/*
 * Drives a loading screen through one shared FirstLoadView, which finds its progress bar and
 * labels under a GameObject. It runs a queue of load actions, one per ActionNext call, and shows
 * the fraction completed. Init must come first, since it creates the queue. After addAction fills
 * the queue, StartLoad fixes the total and runs the first action, and the completion callback
 * fires once when progress reaches 1. The methods that show progress or tips return early when
 * view is null.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Zero.ZeroEngine.Base;


namespace Zero.UI
{
    public class FirstLoadView
    {
        public static FirstLoadView instance = new FirstLoadView();
        public delegate void Callback(string msg);

        private GameObject view;
        private Image bg;
        private Slider progressBar;
        private Text progressLabel;
        private System.Action LoadCallBack;
        private List<System.Action> loadActionList;
        private int totalNum;
        private Text tipLabel;
        public Callback sendCallBack;
        public GameObject View
        {
            get { return view; }
        }
        public void Init(GameObject go)
        {
            view = go;
            progressLabel = UGUITools.FindInChild("UnityEngine.UI.Text", view, "SldLoading/Text") as Text;
            progressBar = UGUITools.FindInChild("UnityEngine.UI.Slider", view, "SldLoading") as Slider;
            tipLabel = UGUITools.FindInChild("UnityEngine.UI.Text", view, "NoticePanel/Label") as Text;
            progressBar.value = 0;
            loadActionList = new List<System.Action>();
            tipLabel.text = String.Empty;
        }

        public void SetTip(string content)
        {
            if (null == view)
            {
                return;
            }
            if (!view.activeSelf)
            {
                view.SetActive(true);
            }
            tipLabel.text = content;
        }

        public void setProgress(float progress)
        {
            if (null == view)
            {
                return;
            }
            if (!view.activeSelf)
            {
                view.SetActive(true);
            }
            // Values of 1 or more are clamped to 1 and fire LoadCallBack once; clearing it keeps
            // later calls from firing it again.
            if (progress >= 1.0f)
            {
                if (LoadCallBack != null)
                {
                    LoadCallBack();
                    LoadCallBack = null;
                }
                progress = 1;
            }
            progressBar.value = progress;
            // Shows a rounded percentage: 0.256 shows "26%".
            progressLabel.text = Mathf.RoundToInt(progress * 100) + "%";
        }

        public void addAction(System.Action ac)
        {
            loadActionList.Add(ac);
        }

        public void ActionNext()
        {
            // Counts the actions already run. With four queued actions the calls report 0, 0.25,
            // 0.5 and 0.75, and only a fifth call, on an empty queue, reports 1 and fires the
            // callback.
            int progress = totalNum - loadActionList.Count;
            if (progress < totalNum)
            {
                loadActionList[0]();
                loadActionList.RemoveAt(0);
                setProgress((float)progress/totalNum);
            }
            else
            {
                setProgress(1f);
            }
        }

        public void StartLoad(System.Action call)
        {
            // An empty queue makes totalNum zero, so the first ActionNext goes straight to
            // setProgress(1) and never divides by zero.
            totalNum = loadActionList.Count;
            LoadCallBack = call;
            ActionNext();
        }

        public void Reset()
        {
            // Leaves LoadCallBack in place, so a pending callback can still fire on a later
            // setProgress(1).
            loadActionList.Clear();
            totalNum = 0;
        }

        public void SetActive(bool isActive)
        {
            if (null != view)
            {
                view.SetActive(isActive);
            }
        }

        public bool IsActive()
        {
            if (null != view)
            {
                return view.activeSelf;
            }
            return false;
        }

        public void Destroy()
        {
            if (view != null)
            {
                UnityEngine.GameObject.Destroy(view);
                view = null;
            }
        }
    }

    public class GameLoadingEvent
    {
        public static readonly string TaskProgUpdated = "GameLoadingEvent.TaskProgUpdated";
    }

    public class GameLoadingTaskInfo
    {   
        private GameLoadingTaskType taskType;
        private float progress;
        public GameLoadingTaskInfo()
        {
        }
    }
}
