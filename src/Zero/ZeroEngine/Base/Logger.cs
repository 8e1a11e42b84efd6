/*
 * Static logging facade over Unity: each level method checks its bit in currentLogLevels, formats
 * the message with optional String.Format arguments and adds caller or stack text. It then passes
 * the result to the private Log. Log drops any message identical to one of the last ten accepted,
 * notifies registered callbacks, prefixes a timestamp and hands the line to a LogWriter. The
 * static constructor also hooks Unity's own log output, so engine messages re-enter through
 * ProcessExceptionReport and the same Log path.
 */
using UnityEngine;
using System;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using System.Collections.Generic;
using Debug = UnityEngine.Debug;
using Object = System.Object;
namespace Zero.ZeroEngine.Base
{
	public class Logger
	{
        public delegate void LogMsgCallBack(string msg, LogLevel level);

        public static string LOGGER_PREFIX = "[`Logger`]";

        /// <summary>
        /// Bit flags: each level method tests its own bit, so removing a flag silences only that
        /// level.
        /// </summary>
        public static LogLevel currentLogLevels = LogLevel.DEBUG | LogLevel.INFO |
                                        LogLevel.WARNING | LogLevel.ERROR |
                                        LogLevel.EXCEPT | LogLevel.CRITICAL;


        public static void SetShowStackState(bool showStack)
        {
            _isShowStack = showStack;
        }

        private static LogMsgCallBack _logMsgCallback = null;


        private static LogWriter _logWriter = null;

        private static string _debugFilterStr = string.Empty;

        private static bool _isShowStack = true;

        private static uint _index = 0;

        /// <summary>
        /// Runs once before first use, so the writer exists and Unity's log hook is installed
        /// before any level method can call Log.
        /// </summary>
        static Logger()
        {
            _logWriter = new LogWriter();

            Application.RegisterLogCallback(ProcessExceptionReport);
        }

        public static void ProcessExceptionReport(String message, String stackTrace, UnityEngine.LogType type)
        {
            // Messages beginning with LOGGER_PREFIX are ignored here, so only other Unity log
            // output is re-logged.
            if (message.IndexOf(LOGGER_PREFIX) == 0)
            {
                return;
            }
            // Unity's Assert type and any unmapped type both end up as DEBUG.
            LogLevel level = LogLevel.DEBUG;
            switch (type)
            {
                case UnityEngine.LogType.Assert:
                    level = LogLevel.DEBUG;
                    break;
                case UnityEngine.LogType.Log:
                    level = LogLevel.INFO;
                    break;
                case UnityEngine.LogType.Warning:
                    level = LogLevel.WARNING;
                    break;
                case UnityEngine.LogType.Error:
                    level = LogLevel.ERROR;
                    break;
                case UnityEngine.LogType.Exception:
                    level = LogLevel.EXCEPT;
                    break;
                default:
                    break;
            }
            if(level == (currentLogLevels & level))
            {
                // Passes false for writeEditorLog so the re-logged Unity message goes to the
                // LogWriter with that flag cleared.
                Logger.Log((" [SYS_" + level + "]: ")+message+'\n'+ stackTrace, level, false);
            }
        }



		public static void Release()
		{
			_logWriter.Release();
		}



        public static void RegisterLogMsgCallBack(LogMsgCallBack lmCB)
        {
            if (null == _logMsgCallback)
            {
                _logMsgCallback = lmCB;
            }
            else
            {
                // A delegate equal to one already in the invocation list is not added, so
                // registering the same handler twice still calls it once per message.
                Delegate[] fs = _logMsgCallback.GetInvocationList();
                foreach (Delegate f in fs)
                {
                    if (f.Equals(lmCB))
                    {
                        return;
                    }
                }

                _logMsgCallback += lmCB;
            }
        }

        public static void UnRegisterLogMsgCallBack(LogMsgCallBack lmCB)
        {
            if (null != _logMsgCallback)
            {
                _logMsgCallback -= lmCB;
            }
        }

        public static void Test(bool comparison, Object message = null, params Object[] argv)
        {
            if (comparison)
            {
                return;
            }
            // Test reports through Debug, so it is also skipped while a debug filter string is
            // set, and its caller prefix reads "Logger.Test(): " because frame 2 from Debug is
            // Test.
            if ((currentLogLevels & LogLevel.DEBUG) == LogLevel.DEBUG)
            {
                string logstr = string.Empty;
                if (null != message)
                {
                    logstr = LoggerStringFormat(message.ToString(), argv);
                }
                else
                {
                    logstr = "comparison not pass!!";
                }

                Debug("Test " + logstr + " #");
            }
        }

        public static void Assert(bool comparison, Object message = null, params Object[] argv)
        {
            if (comparison)
            {
                return;
            }
            // Assert reports through Error, so the stack listing starts at Assert itself and
            // continues up through its caller.
            if ((currentLogLevels & LogLevel.ERROR) == LogLevel.ERROR)
            {
                string logstr = string.Empty;
                if (null != message)
                {
                    logstr = LoggerStringFormat(message.ToString(), argv);
                }
                else
                {
                    logstr = "comparison not pass!!";
                }

                Error("Assert " + logstr + " #");
            }
        }

        public static void Debug(Object message, params Object[] argv)
        {
            // Any non-empty filter string silences plain Debug entirely; only FilterDebug with a
            // matching filter still logs.
            if (_debugFilterStr != string.Empty)
            {
                return;
            }
			if ((currentLogLevels & LogLevel.DEBUG) == LogLevel.DEBUG)
			{
                // message.ToString() runs before formatting, so a null message throws here rather
                // than being logged.
                string logstr = LoggerStringFormat(message.ToString(), argv);

                // The post-incremented index makes every Debug line unique, so repeated identical
                // debug text is not dropped by the duplicate check in Log.
                Log(" [DEBUG]: " + (_isShowStack ? GetStackInfo() : string.Empty) + logstr+ " Index = "+_index++, LogLevel.DEBUG);
			}
        }


        /////////////////////用于过滤Debug/////////////////////////
        public static void FilterDebug(string filter, Object message, params Object[] argv)
        {
            // Logs when no filter is set or when the given filter equals the current one; unlike
            // Debug it adds no index, so repeats can be deduplicated.
            if (_debugFilterStr!= string.Empty && _debugFilterStr!=filter)
            {
                return;
            }
            if ((currentLogLevels & LogLevel.DEBUG) == LogLevel.DEBUG)
            {
                string logstr = LoggerStringFormat(message.ToString(), argv);

                Log(" [DEBUG]: " + (_isShowStack ? GetStackInfo() : string.Empty) + logstr, LogLevel.DEBUG);
            }
        }


        /////////////////////用于查看Debug/////////////////////////

        public static void ArrayDebug(params Object[] values)
        {
            if ((currentLogLevels & LogLevel.DEBUG) == LogLevel.DEBUG)
            {
                string arrayStr = "Array: ";
                // Values are joined with ", " and no trailing separator, e.g. (1, "a") gives
                // "Array: 1, a"; no caller prefix is added.
                for (int i = 0; i < values.Length; i++)
                {
                    arrayStr += values[i] + ((i < values.Length - 1) ? ", " : string.Empty);
                }

                Log(" [DEBUG]: " + arrayStr, LogLevel.DEBUG);
            }
           
        }

        public static void Info(Object message, params Object[] argv)
        {
			if((currentLogLevels & LogLevel.INFO) == LogLevel.INFO)
			{
                string logstr = LoggerStringFormat(message.ToString(), argv);

                Log(" [INFO]: " + (_isShowStack ? GetStackInfo() : string.Empty) + logstr, LogLevel.INFO);
			}
        }


        public static void Warning(Object message, params Object[] argv)
        {
            if ((currentLogLevels & LogLevel.WARNING) == LogLevel.WARNING)
            {
                string logstr = LoggerStringFormat(message.ToString(), argv);

                Log(" [WARNING]: " + (_isShowStack ? GetStackInfo() : string.Empty) + logstr, LogLevel.WARNING);
            }
        }

        public static void Error(Object message, params Object[] argv)
        {
			if((currentLogLevels & LogLevel.ERROR) == LogLevel.ERROR)
			{
                string logstr = LoggerStringFormat(message.ToString(), argv);
                // Error, Critical and Except append the whole stack after a newline, whereas
                // Debug, Info and Warning prefix only the calling method.
                Log(" [ERROR]: " + logstr + '\n' + (_isShowStack ? GetStacksInfo() : string.Empty), LogLevel.ERROR);
			}
        }
        public static void Critical(Object message, params Object[] argv)
        {
            if ((currentLogLevels & LogLevel.CRITICAL) == LogLevel.CRITICAL)
            {
                string logstr = LoggerStringFormat(message.ToString(), argv);
                Log(" [CRITICAL]: " + logstr + '\n' + (_isShowStack ? GetStacksInfo() : string.Empty), LogLevel.CRITICAL); ;
            }
        }


        public static void Except(Object message, params Object[] argv)
        {
            if ((currentLogLevels & LogLevel.EXCEPT) == LogLevel.EXCEPT)
            {
                string logstr = LoggerStringFormat(message.ToString(), argv);

                Log(" [EXCEPT]: " + logstr + '\n' + (_isShowStack ? GetStacksInfo() : string.Empty), LogLevel.EXCEPT);
            }
        }

        /// <summary>
        /// With no arguments the text is used as is, so braces in it need no escaping; with
        /// arguments a malformed format string does not throw to the caller, and the exception text
        /// is logged in place of the message.
        /// </summary>
        private static string LoggerStringFormat(Object message, params Object[] argv)
        {
            string logstr = "logMsg";

            try
            {
                if (0 == argv.Length)
                {
                    logstr = message.ToString();
                }
                else
                {
                    logstr = String.Format(message.ToString(), argv);
                }
            }
            catch (Exception e)
            {
                logstr = e.ToString();
            }
            return logstr;
        }

        static string GetStacksInfo()
        {
            StringBuilder sb = new StringBuilder();
            // Frame 0 is this method and frame 1 is Error, Critical or Except, so starting at
            // index 2 lists the stack from the code that called the level method.
            StackTrace st = new StackTrace(true);										//2抓到上两层函数堆栈
            StackFrame[] sfs = st.GetFrames();//获取函数堆栈由上到下，由近到远
            for (int i = 2; i < sfs.Length; ++i)
            {
                sb.AppendLine(sfs[i].ToString());
            }
            return sb.ToString();
        }

        static string GetStackInfo()
        {

            StackTrace st = new StackTrace(true);//获取函数堆栈由上到下，由近到远

            // Frame 2 is the caller of Debug, Info, Warning or FilterDebug; for a shallower stack
            // the literal "StackInfo" is returned instead.
            if (st.FrameCount > 2)
            {
                StackFrame frame = st.GetFrame(2);//2抓到上两层函数堆栈
                MethodBase methodBase = frame.GetMethod();
                return string.Format("{0}.{1}(): ", methodBase.ReflectedType.Name, methodBase.Name);
            }

            return "StackInfo";

        }

        private static void Log(string message, LogLevel level,bool writeEditorLog = true)
        {
            // Deduplication runs before the callback and timestamp, so a suppressed repeat reaches
            // neither listeners nor the writer, and the timestamp cannot make two equal messages
            // differ.
            if(HashString(message))
            {
                return;
            }
            if (null != _logMsgCallback)
            {
                _logMsgCallback(message, level);
            }
            // The timestamp is followed directly by the message, which begins with a space from
            // the level tag, e.g. "2000-01-01 12:00:00,000 [INFO]: ...".
            string msgTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff");

            msgTime += message;

            _logWriter.WriteLog(msgTime, level, writeEditorLog);
        }
        private static int MAX_CACHE_QUEUE_NUM = 10;
        private static  Queue<string> hashqueue = null;
        /// <summary>
        /// Returns true when str matches one of the last MAX_CACHE_QUEUE_NUM accepted messages;
        /// otherwise records it and trims the oldest entries. With the limit of 10, the same
        /// warning repeated at the same call site is dropped until ten other distinct messages have
        /// pushed it out.
        /// </summary>
        private static bool HashString(string str)
        {
            if(null == hashqueue)
            {
                hashqueue = new Queue<string>();
            }
            if (hashqueue.Contains(str))
            {
                return true;
            }
            hashqueue.Enqueue(str);
            while (hashqueue.Count > MAX_CACHE_QUEUE_NUM)
            {
                hashqueue.Dequeue();
            }
            return false;
        }
    }
}
