/*
 * Checks the game's file log by reading it back. LogLines opens the log in the persistent folder
 * while the logger may still be writing to it, and Message cuts off each entry's leading time so
 * that assertions compare text only. One test starts the game and checks its start-up warnings and
 * a caught Unity error. The other sets the level mask itself.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using Zero.ZeroEngine.Base;

namespace Tests
{
    /// The game's log goes to a file in the persistent folder, by level, with Unity's own log caught too.
    public class LoggerTests : StartedGameTest
    {
        public LoggerTests()
        {
            // Ends a log an earlier test left open elsewhere, as the game's quit does.
            Logger.Release();
        }

        public override void Dispose()
        {
            base.Dispose();
            Logger.currentLogLevels = LogLevel.WARNING | LogLevel.ERROR | LogLevel.EXCEPT | LogLevel.CRITICAL;
        }

        string[] LogLines()
        {
            // FileShare.ReadWrite lets this reader open the file while the logger's writer still
            // holds it; the default share for reading would clash with that writer.
            using (FileStream f = new FileStream(Path.Combine(persistent, LogWriter.LogFileName), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader r = new StreamReader(f))
            {
                // A file that ends in a newline leaves an empty last element; the assertions only
                // search for matching lines, so it does no harm.
                return r.ReadToEnd().Split('\n');
            }
        }

        static string Message(string line)
        {
            // Each entry starts with its time.
            return Regex.Replace(line, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d,\d{3}", string.Empty);
        }

        [Fact]
        public void StartedGameLogsToItsFileWithUnityErrorsCaught()
        {
            StartGame();
            Debug.LogError("engine fault");
            string[] lines = LogLines();
            Assert.Contains(lines, l => Message(l).StartsWith(" [WARNING]: DevConfigMgr.ReadDevConfigFile(): ====== DevConf: isShowLogWin: False"));
            Assert.Contains(lines, l => Message(l).StartsWith(" [WARNING]: UMain.OnApplicationPause(): ########## Main.OnApplicationPause() paused: False"));
            // Single: the engine error is written once, as a SYS_ERROR entry with no caller
            // prefix.
            Assert.Single(lines, l => Message(l) == " [SYS_ERROR]: engine fault");
            // The game's own entries reach Unity's log and are not caught back.
            Assert.DoesNotContain(lines, l => l.Contains("[SYS_WARNING]"));
        }

        [Fact]
        public void LevelsFilterEntriesAndARepeatOfOneOfTheLastTenIsDropped()
        {
            Logger.currentLogLevels = LogLevel.WARNING | LogLevel.ERROR;
            Logger.Info("info {0}", 1);
            // Unity's own info log goes through the same mask, so no line mentions info at all.
            Debug.Log("unity info");
            Logger.Warning("low {0}", "disk");
            // The same entry again, straight after the first, is dropped.
            Logger.Warning("low {0}", "disk");
            // A false condition writes an ERROR entry; the true one below writes nothing.
            Logger.Assert(1 > 2, "sum {0}", 3);
            Logger.Assert(true, "never");
            // There is one argument but the format asks for index 1: formatting fails and a
            // FormatException entry is written in its place.
            Logger.Warning("bad {1}", "format");
            // At least ten other entries push "low disk" out of the recent ones, so the next one
            // is written again, giving the two counted below.
            for (int i = 0; i < 10; i++) Logger.Warning("count {0}", i);
            Logger.Warning("low {0}", "disk");
            Logger.currentLogLevels |= LogLevel.DEBUG;
            Logger.Debug("debug {0}", 2);

            string[] lines = LogLines().Select(Message).ToArray();
            Assert.DoesNotContain(lines, l => l.Contains("info"));
            Assert.Equal(2, lines.Count(l => l == " [WARNING]: LoggerTests.LevelsFilterEntriesAndARepeatOfOneOfTheLastTenIsDropped(): low disk"));
            Assert.Single(lines, l => l == " [ERROR]: Assert sum 3 #");
            Assert.DoesNotContain(lines, l => l.Contains("never"));
            Assert.Contains(lines, l => l.Contains("(): System.FormatException"));
            Assert.Contains(lines, l => l.Contains("(): debug 2 Index = "));
        }
    }
}
