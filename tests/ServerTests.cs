/*
 * Runs the game's start against a game server in this process and a python3 file server in a child
 * process, both on ports the system picks. The application's address settings are pointed at them
 * and restored in Dispose. Each test builds the first scene and advances frames through
 * PlayerLoop; RunUntil also sleeps in real time while the Lua login code awaits a socket answer.
 * What the servers saw is read back from their logs: game-server frame lines counted by command,
 * and web-server request paths in order. NetTests checks the byte helpers used for length fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Base.Net;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// The start against the servers' stand-ins on free local ports: the web server (python3's file server
    /// over a folder made by stubs/WebServer/make_web.py) and the game server; the settings point at them.
    public class ServerTests : SceneTest, IDisposable
    {
        /// <summary>
        /// Four folders up from the test binaries, where the web-folder script is found.
        /// </summary>
        static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

        readonly string work = Path.Combine(Path.GetTempPath(), "server-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Each global setting changed below is saved here and put back in Dispose.
        /// </summary>
        readonly string savedData = Application.streamingAssetsPath, savedPersistent = Application.persistentDataPath;
        readonly string savedUpdateUrl = Global.urlList.updateUrl, savedPackageUrl = Global.urlList.updatePacakgeUrl;
        readonly string savedLoginUrl = AppConst.LoginUrl, savedHost = AppConst.SocketAddress;
        readonly int savedPort = AppConst.SocketPort;
        /// <summary>
        /// These logs are appended from server and process-output threads, so every access locks
        /// the list.
        /// </summary>
        readonly List<string> gameLog = new List<string>();
        readonly List<string> webLog = new List<string>();
        readonly List<string> errors = new List<string>();
        readonly GameServer.Server game;
        Process web;

        public ServerTests()
        {
            // Shipped assets are read from the program, while downloaded and written files go to
            // the temp folder.
            Application.streamingAssetsPath = ShippedAssets;
            Application.persistentDataPath = Path.Combine(work, "persistent");
            Application.logMessageReceived += OnLog;
            // The web folder must exist before the file server starts, hence the wait.
            Python(Path.Combine(Repo, "stubs/WebServer/make_web.py"), Path.Combine(work, "web")).WaitForExit();
            // With port 0 the system chooses the port, and game.Port reports the one in use.
            game = new GameServer.Server(IPAddress.Loopback, 0, line => { lock (gameLog) gameLog.Add(line); });
            game.Start();
            AppConst.SocketAddress = "127.0.0.1";
            AppConst.SocketPort = game.Port;
            StartWebServer();
            // The update's own test turns the version check on.
            Global.isCheckUpdate = false;
        }

        public void Dispose()
        {
            PlayerLoop.Reset();
            Global.isCheckUpdate = true;
            game.Stop();
            // The process may already have ended, in which case it is not killed.
            if (web != null && !web.HasExited) web.Kill();
            Application.logMessageReceived -= OnLog;
            Application.streamingAssetsPath = savedData;
            Application.persistentDataPath = savedPersistent;
            Global.urlList.updateUrl = savedUpdateUrl;
            Global.urlList.updatePacakgeUrl = savedPackageUrl;
            AppConst.LoginUrl = savedLoginUrl;
            AppConst.SocketAddress = savedHost;
            AppConst.SocketPort = savedPort;
            if (Directory.Exists(work)) Directory.Delete(work, true);
        }

        void OnLog(string message, string stack, LogType type)
        {
            if (type == LogType.Error || type == LogType.Exception) errors.Add(message);
        }

        static Process Python(params string[] args)
        {
            // Each argument is wrapped in double quotes, so a path with spaces stays one argument.
            ProcessStartInfo info = new ProcessStartInfo("python3", string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            return Process.Start(info);
        }

        /// Serves the web folder and points the settings at it; its log lines (the requests) are kept.
        void StartWebServer()
        {
            // -u makes python unbuffered, so the first line, which carries the port, arrives at
            // once; port 0 asks for a free port.
            web = Python("-u", "-m", "http.server", "0", "--bind", "127.0.0.1", "--directory", Path.Combine(work, "web"));
            // http.server logs each request on standard error, which is read as it comes.
            web.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (webLog) webLog.Add(e.Data); };
            web.BeginErrorReadLine();
            // Blocks until the startup line arrives and takes the digits after "port", e.g. 8123
            // from "port 8123".
            string url = "http://127.0.0.1:" + Regex.Match(web.StandardOutput.ReadLine(), @"port (\d+)").Groups[1].Value;
            Global.urlList.updateUrl = Global.urlList.updatePacakgeUrl = url + "/update";
            AppConst.LoginUrl = url + "/login";
        }

        /// The paths the web server was asked for.
        List<string> Requests()
        {
            // Takes the path after "GET from each request line: "GET
            // /login/userinfo?account=test0001 HTTP/1.1" gives /login/userinfo?account=test0001.
            // Lines without a GET give an empty match and are dropped.
            lock (webLog) return webLog.Select(l => Regex.Match(l, "\"GET ([^ ]+)").Groups[1].Value).Where(p => p != "").ToList();
        }

        int Frames(string cmd)
        {
            // The spaces around the command keep 1_2 from matching 1_20.
            lock (gameLog) return gameLog.Count(l => l.Contains(": frame " + cmd + " "));
        }

        static object Lua(string name)
        {
            // Null until the Lua state exists, so conditions can poll before the game starts it.
            return LuaScriptMgr.Instance.lua == null ? null : LuaScriptMgr.Instance.lua[name];
        }

        static bool AppInited()
        {
            return true.Equals(Lua("GameCourse.inited"));
        }

        static bool HeartbeatAwaited()
        {
            return Convert.ToDouble(LuaScriptMgr.Instance.CallLuaFunction("LoginControl.HeartMsgPassTime")[0]) > 0;
        }

        /// Runs frames until the condition holds; while a real socket's answer is awaited, frames keep to the wall clock.
        static bool RunUntil(Func<bool> condition, Func<bool> awaited, float seconds)
        {
            return PlayerLoop.RunUntil(() =>
            {
                if (condition()) return true;
                // Simulated frames run faster than real time; sleeping one frame's length lets a
                // reply on the real socket arrive within the simulated span.
                if (awaited()) Thread.Sleep((int)(PlayerLoop.frameSeconds * 1000));
                return false;
            }, seconds);
        }

        [Fact]
        public void LinkAnswersReachLuaHeartbeatsGoOutAndAStoppedServerEndsInFiveReconnects()
        {
            UnityPlayer.Player.BuildFirstScene();
            // The hello, then the heartbeat and the login; the login's answer comes back compressed (16 bytes and more).
            Assert.True(RunUntil(() => "1_1".Equals(Lua("NetProtoMgr.lastCmd")), () => true, 20f));
            Assert.Matches(@"^\d+:test0001,-30$", (string)Lua("NetProtoMgr.lastBody"));
            Assert.Equal(2.0, Convert.ToDouble(Lua("NetProtoMgr.received")));
            Assert.True(Launch.isConnected());

            // A heartbeat every 30 seconds, each answered.
            Assert.True(RunUntil(() => Frames("1_2") >= 3 && "1_2".Equals(Lua("NetProtoMgr.lastCmd")), HeartbeatAwaited, 65f));
            Assert.Equal(1, Frames("1_1"));

            // The server goes away: the unanswered heartbeat closes the link, five attempts follow, then it stays closed.
            LuaScriptMgr.Instance.DoString("local connect = LoginControl.StartConnetServer\n"
                + "LoginControl.StartConnetServer = function() attempts = (attempts or 0) + 1; connect() end");
            // The wrapper counts each reconnect attempt and still calls the original.
            game.Stop();
            Assert.True(PlayerLoop.RunUntil(() => Launch.isNetAlreadyClose, 90f));
            // Ten more seconds show that no sixth attempt comes and the link stays closed.
            PlayerLoop.RunUntil(() => false, 10f);
            Assert.True(Launch.isNetAlreadyClose);
            Assert.Equal(5.0, Convert.ToDouble(Lua("attempts")));
            Assert.Equal(5.0, Convert.ToDouble(Lua("LoginControl.reconnects")));
        }

        [Fact]
        public void SignInReachesTheServerListAndUserInfoASwitchedUserSignsInAgainAndExitEnds()
        {
            // Cleared so the names checked below can come only from this sign-in.
            Global.uname = Global.account = string.Empty;
            UnityPlayer.Player.BuildFirstScene();
            Assert.True(RunUntil(() => Lua("UserCenterModel.userInfo") != null, () => true, 20f));
            Assert.Equal("Tester", Global.uname);
            Assert.Equal("test0001", Global.account);
            // The server list is fetched before the user info, each with the account; platform is
            // empty.
            Assert.Equal(new[] { "/login/serverlist?platform=&account=test0001", "/login/userinfo?account=test0001" }, Requests());
            Assert.Equal(File.ReadAllText(Path.Combine(work, "web/login/userinfo")), Lua("UserCenterModel.userInfo"));

            // A switch of user in the SDK signs in the same way again.
            SDKProxy.instance.switchUser();
            // Four requests: two from the first sign-in and two from the second.
            Assert.True(RunUntil(() => Requests().Count == 4, () => true, 20f));
            Assert.Equal("/login/serverlist?platform=&account=test0001", Requests()[2]);
            Assert.Empty(errors);

            // Quitting goes through the SDK, which ends the program: the loop runs no further frame.
            Launch.QuitGame();
            int frames = Time.frameCount;
            // The 5 seconds pass without a single frame.
            Assert.False(PlayerLoop.RunUntil(() => false, 5f));
            Assert.Equal(frames, Time.frameCount);
        }

        string Served(string path)
        {
            return Path.Combine(work, "web/update", path);
        }

        static string Md5(string file)
        {
            return MD5Hash.Get(File.ReadAllBytes(file));
        }

        static string LocalVersions()
        {
            return File.ReadAllText(FileUtils.resRoot + "/GameVersion.txt");
        }

        List<string> UpdateRequests()
        {
            return Requests().Where(r => r.StartsWith("/update/")).ToList();
        }

        [Fact]
        public void UpdateBringsThePackageAndTheChangedFileCheckedUnpackedAndRecordedAndTheNextStartNothing()
        {
            Global.isCheckUpdate = true;
            // The package and the file that the served version list adds, as the requests below
            // show.
            string pkg = Served("updatePackage_1_1.zip"), atlas = Served("XG/UI/Atlas/common.assetbundle");
            UnityPlayer.Player.BuildFirstScene();
            // tipLabel is private, so it is read by reflection; each frame's text is collected to
            // catch the progress line, which shows only while downloading.
            var tipLabel = typeof(Zero.UI.FirstLoadView).GetField("tipLabel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var tips = new HashSet<string>();
            Assert.True(PlayerLoop.RunUntil(() => { tips.Add(((UnityEngine.UI.Text)tipLabel.GetValue(Zero.UI.FirstLoadView.instance))?.text ?? ""); return AppInited(); }, 20f));
            // The sizes in kilobytes, the total rounded up.
            long size = new FileInfo(atlas).Length;
            // For example, a 5000-byte file shows 4/5KB: 5000 / 1024 rounded down for the part
            // done and up for the total.
            Assert.Contains(tips, t => t.EndsWith(string.Format("{0}/{1}KB (100.00%)", size / 1024, (size + 1023) / 1024)));
            // The version list comes first, then the package, then the file, each with ?v= and its
            // MD5.
            Assert.Equal(new[] { "/update/GameVersion.assetbundle", "/update/updatePackage_1_1.zip?v=" + Md5(pkg),
                "/update/XG/UI/Atlas/common.assetbundle?v=" + Md5(atlas) }, UpdateRequests());

            // The package is unpacked without its own list, which is recorded with the package; the file is written and recorded.
            string lua = FileUtils.resRoot + "/Zero/Lua/lua.assetbundle";
            Assert.False(File.Exists(FileUtils.resRoot + "/updatePackage_1_1.txt"));
            Assert.Equal(File.ReadAllBytes(atlas), File.ReadAllBytes(FileUtils.resRoot + "/XG/UI/Atlas/common.assetbundle"));
            string versions = LocalVersions();
            // Lines starting with # hold the version and the package; after the MD5 and size,
            // files end in 1 and the package in 0.
            Assert.Contains("\n#version,1,0,0\n", versions);
            Assert.Contains(string.Format("#updatePackage_1_1.zip,{0},{1},0", Md5(pkg), new FileInfo(pkg).Length), versions);
            Assert.Contains(string.Format("XG/UI/Atlas/common.assetbundle,{0},{1},1", Md5(atlas), new FileInfo(atlas).Length), versions);
            Assert.Contains(string.Format("Zero/Lua/lua.assetbundle,{0},{1},1", Md5(lua), new FileInfo(lua).Length), versions);
            Assert.Empty(errors);

            // The next start finds everything recorded: only the server's list is fetched.
            PlayerLoop.Reset();
            // Only this start's requests are compared.
            lock (webLog) webLog.Clear();
            UnityPlayer.Player.BuildFirstScene();
            Assert.True(PlayerLoop.RunUntil(AppInited, 20f));
            Assert.Equal(new[] { "/update/GameVersion.assetbundle" }, UpdateRequests());
            // Nothing new was downloaded, so the version list is left exactly as it was.
            Assert.Equal(versions, LocalVersions());
            Assert.Empty(errors);
        }

        [Fact]
        public void AFileWhoseMd5IsWrongIsTriedFourTimesReportedAndNeitherWrittenNorRecorded()
        {
            // One character appended after the web folder was built makes the served file's MD5
            // differ from the listed one.
            File.AppendAllText(Served("XG/UI/Atlas/common.assetbundle"), "x");
            Global.isCheckUpdate = true;
            UnityPlayer.Player.BuildFirstScene();
            Assert.True(PlayerLoop.RunUntil(AppInited, 20f));
            // The file was requested four times, once per try.
            Assert.Equal(4, UpdateRequests().Count(r => r.StartsWith("/update/XG/UI/Atlas/common.assetbundle?v=")));
            Assert.Equal(4, errors.Count(e => e.Contains("下载的文件与服务器版本不一致")));
            // Those four are the only errors logged.
            Assert.Equal(4, errors.Count);
            Assert.False(File.Exists(FileUtils.resRoot + "/XG/UI/Atlas/common.assetbundle"));
            Assert.DoesNotContain("XG/UI/Atlas/common.assetbundle", LocalVersions());
            // The package went through all the same.
            Assert.Contains("#updatePackage_1_1.zip,", LocalVersions());
        }
    }

    public class NetTests
    {
        [Fact]
        public void LengthFieldsAreBigEndianAndReadBack()
        {
            byte[] frame = new byte[6];
            // Number2Bytes(value, buffer, offset, length) writes big-endian, so 0x1234 over two
            // bytes gives 12 34.
            ByteUtil.Number2Bytes(0x1234, frame, 0, 2);
            ByteUtil.UShort2Bytes(0xABCD, frame, 2);
            Assert.Equal(new byte[] { 0x12, 0x34, 0xAB, 0xCD, 0, 0 }, frame);
            Assert.Equal(0x1234, ByteUtil.Byte2Int(new byte[] { frame[0], frame[1] }));
            Assert.Equal((ushort)0xABCD, ByteUtil.Bytes2UShort(new byte[] { frame[2], frame[3] }));
            // 256 is 0x000100, so over three bytes it gives 00 01 00.
            Assert.Equal(new byte[] { 0, 1, 0 }, ByteUtil.Number2Bytes(256, 3));
        }
    }
}
