/*
 * Writes each line to a file under persistentDataPath and, when asked, to the Unity console with
 * Logger's prefix. The file opens lazily on the first write, under a lock. Release closes it and
 * marks it released, so the next write reopens it in append mode instead of truncating it. A
 * failed open is not retried until Release.
 */
using System;
using System.IO;
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
    /// <summary>
    /// 日志写入: 写到 persistentDataPath 下的日志文件, 需要时也写到 Unity 控制台.
    /// 文件在第一条日志时新建; Release 之后的日志接着写 (那时的 persistentDataPath 下)
    /// </summary>
    public class LogWriter
    {
        public static string LogFileName = "log.txt";

        private StreamWriter _writer;
        private bool _opened;
        private bool _released;
        private readonly object _lock = new object();

        private void Open()
        {
            // Set before the attempt, so a failed open warns once. The writer then stays null, and
            // file output stops until Release.
            _opened = true;
            try
            {
                Directory.CreateDirectory(Application.persistentDataPath);
                // The first open truncates the old file; opens after Release append to it.
                _writer = new StreamWriter(Path.Combine(Application.persistentDataPath, LogFileName), _released);
                _writer.AutoFlush = true;
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogWarning(Logger.LOGGER_PREFIX + "log file: " + e.Message);
            }
        }

        public void WriteLog(string msg, LogLevel level, bool writeEditorLog)
        {
            lock (_lock)
            {
                if (!_opened)
                {
                    Open();
                }
                if (_writer != null)
                {
                    _writer.WriteLine(msg);
                }
            }
            // Console output happens outside the lock, so lines from two threads may reach the
            // console in a different order than in the file.
            if (!writeEditorLog)
            {
                return;
            }
            // 带上前缀, Logger 的 Unity 日志回调据此跳过自己的输出
            string text = Logger.LOGGER_PREFIX + msg;
            // ERROR, EXCEPT and CRITICAL (8, 16, 32) go to LogError. A combined mask such as
            // DEBUG|INFO (3) falls through to Debug.Log.
            if (level >= LogLevel.ERROR)
            {
                UnityEngine.Debug.LogError(text);
            }
            else if (level == LogLevel.WARNING)
            {
                UnityEngine.Debug.LogWarning(text);
            }
            else
            {
                UnityEngine.Debug.Log(text);
            }
        }

        public void Release()
        {
            lock (_lock)
            {
                if (_writer != null)
                {
                    _writer.Close();
                    _writer = null;
                }
                _opened = false;
                _released = true;
            }
        }
    }
}
