/*
 * Runs queued setup actions one at a time and calls appCallBack once the queue is empty, reporting
 * progress through EventDispatcher between tasks.
 */
using MELRAVO.Game.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Core.Utils;

namespace Zero.UI
{
    /// <summary>
    /// /// 客户端
    /// </summary>
    public class AppFacade
    {
        /// <summary>
        /// The single shared instance, created when the type initializes.
        /// </summary>
        public static readonly AppFacade instance = new AppFacade();

        public Action appCallBack;
        private Queue<Action> _taskQue;
        private int _taskCount;

        public void Init()
        {
            _taskQue = new Queue<Action>();
            _taskCount = _taskQue.Count;
            DoTask();
        }

        /// <summary>
        /// 处理初始化队列
        /// </summary>
        private void DoTask()
        {
            if (_taskQue.Count <= 0)
            {
                if (appCallBack != null)
                    appCallBack();

                return;
            }

            var task = _taskQue.Dequeue();
            // Only one task runs per call; the next starts when OnTaskDone runs.
            task();
        }

        private void OnTaskDone()
        {
            // Progress fills the 0.5–0.9 band by the share of tasks taken from the queue. With 4
            // tasks and one still queued this gives 0.5 + 0.4·3/4 = 0.8.
            EventDispatcher.TriggerEvent<GameLoadingTaskType, float>(GameLoadingEvent.TaskProgUpdated, GameLoadingTaskType.GameInit, 0.5f + 0.4f * ((float)(_taskCount - _taskQue.Count) / (float)_taskCount));

            DoTask();
        }
    }
}
