/*
 * Estimates the current server time as the last value the server sent plus the client time elapsed
 * since it arrived, measured with Time.unscaledTime so pauses and time scale do not skew it. Two
 * clocks are kept apart: curServerTime in whole seconds and curServerRunTime in milliseconds, and
 * each setter takes its own client timestamp. The measured network delay is stored in
 * milliseconds, with a whole-second view.
 */
using UnityEngine;
using System;

namespace Zero.ZeroEngine.Game
{
    public class ServerTime
    {
        /// <summary>
        /// 当前服务器时间
        /// </summary>
        private uint _lastedServerTime = 0;
        /// <summary>
        /// 当前服务器运行时间
        /// </summary>
        private uint _lastedServerRunTime = 0;
        /// <summary>
        /// 最近一次更新的客户端时间
        /// </summary>
        private float _lastedClientTime = 0;
        /// <summary>
        /// 最近一次更新运行时间的客户端时间
        /// </summary>
        private float _lastedClientRunTime = 0;
        /// <summary>
        /// 当前网络延迟时间
        /// </summary>
        private uint _lastedNetDelayMTime = 0;

        public uint curServerTime
        {
            get {
                //计算出当前的服务器时间
                //当前的客户端时间 
                float curClientTime = UnityEngine.Time.unscaledTime; 
                //经过的级别秒
                uint tempInt = Convert.ToUInt32(curClientTime - this._lastedClientTime);

                return this._lastedServerTime + tempInt; 
            }
            set {
                this._lastedServerTime = value;
                // This timestamp belongs to the server time only; the run time keeps its own.
                this._lastedClientTime = UnityEngine.Time.unscaledTime; 
            }

        }

        public uint lastedServerTime
        {
            get { return this._lastedServerTime; }
        }

        public uint curServerRunTime
        {
            get
            {
                //计算出当前的服务器时间
                float curClientTime = UnityEngine.Time.unscaledTime;
                //经过的级别秒
                uint tempInt = Convert.ToUInt32((curClientTime - this._lastedClientRunTime) * 1000f);

                return this._lastedServerRunTime + tempInt; 
            }
            set
            {
                this._lastedServerRunTime = value;
                this._lastedClientRunTime = UnityEngine.Time.unscaledTime;
            }
        }

        public uint lastedServerRunTime
        {
            get { return this._lastedServerRunTime; }
        }

        /// <summary>
        /// 当前网络延迟时间
        /// </summary>
        public uint curNetDelayTime
        {
            // Integer division drops the remainder, so 1999 ms reads as 1.
            get { return this._lastedNetDelayMTime / 1000; }
        }
        /// <summary>
        /// 当前网络延迟时间（毫秒为单位）
        /// </summary>
        public uint curNetDelayMTime
        {
            get { return this._lastedNetDelayMTime; }
            set { _lastedNetDelayMTime = value; }
        }
    }
}
