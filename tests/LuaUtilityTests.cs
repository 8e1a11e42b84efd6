/*
 * Runs the started game's Lua through import and DoString, then checks on the C# side what the
 * file, hashing, message, text, word filter, component lookup and time helpers hand back. Lua
 * results arrive as an object array in return order, and every Lua number arrives as a double, so
 * counts and conversions are compared to values like 7.0 or 1.0. LuaUtilityTests starts the game
 * or the Lua state in each test. TextUtilTests points the persistent and streaming paths into a
 * fresh temporary folder and deletes it on Dispose. TimeTests drives ServerTime and TimeUtils
 * directly against the player loop's clock.
 */
using System;
using System.IO;
using Base.Public.Language;
using UnityEngine;
using Xunit;
using Zero.Utils;
using Zero.ZeroEngine.Base;
using Zero.ZeroEngine.Game;

namespace Tests
{
    /// The text, file and time utilities as the started game's Lua reaches them through their wrappers.
    public class LuaUtilityTests : StartedGameTest
    {
        [Fact]
        public void LuaWritesReadsAndHashesFilesKeepsAMessageAndFormatsText()
        {
            StartGame();
            // UMain's frame keeps the clocks for the frame.
            Assert.Equal(Time.time, TimeHelper.curTime);
            Assert.Equal(Time.deltaTime, TimeHelper.curDeltaTime);

            // One Lua chunk does the whole round trip, so each return slot r[i] lines up with one
            // assertion below. The text file is written, read, sized, hashed and then deleted
            // before IsFileExists is asked about it, so slot 4 must be false.
            object[] r = lua.DoString(@"
                local F = import 'FileUtils'
                local T = import 'Zero.ZeroEngine.Lua.ToolForLua'
                local path = F.root .. '/notes/a.txt'
                F.CreateOrWriteTxtFile(path, 'abc')
                local text, size, md5 = F.ReadTxtFromFile(path), F.GetFileSize(path), F.GenFileMD5(path)
                F.DeleteFile(path)
                import('Game.DataManager.SerializerUtils').Serialize('kept', F.root .. '/msg.bin')
                local N = import 'Base.Utils.NoNameUtil'
                F.CreateOrWriteTxtFile(F.root .. '/bad.bin', 'not a message')
                local ok, err = pcall(T.ThrowException, 'from lua')
                return text, size, md5, import('Zero.Utils.LuaMD5').Instance:GetMD5('abc'), F.IsFileExists(path),
                    N.loadLocalMsg(F.root .. '/msg.bin'), N.loadLocalMsg(F.root .. '/none.bin') or N.loadLocalMsg(F.root .. '/bad.bin'),
                    import('Base.Public.Lang').l('得分{0}$$n{1}', '10', '', '3', nil, nil, nil, nil, nil),
                    T.ToUInt(7), T.StampToDataTime(1583409600), ok, err");
            Assert.Equal("abc", r[0]);
            // GetFileSize reports the size divided by 1024: the three bytes of 'abc' give 3/1024,
            // about 0.00293, compared to six decimal places.
            Assert.Equal(3 / 1024.0, (double)r[1], 6);
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", r[2]);
            // The file's hash and LuaMD5's hash of the same three characters must be the same
            // lowercase hex string, so both hash the same bytes.
            Assert.Equal(r[2], r[3]);
            Assert.Equal(false, r[4]);
            Assert.Equal("kept", r[5]);
            // Slot 6 is nil only if both loads give nil: none.bin does not exist and bad.bin holds
            // plain text instead of a serialized message, so Lua's 'or' falls through to the
            // second nil.
            Assert.Null(r[6]);
            // The expected text shows {0} filled with '10', $$n turned into a newline and {1}
            // filled with '3', so the empty second argument does not end up in the {1} slot.
            Assert.Equal("得分10\n3", r[7]);
            Assert.Equal(7.0, r[8]);
            // StampToDataTime writes year-month-day with hyphens and no zero padding, so
            // single-digit months and days stay one digit.
            Assert.Equal("2020-3-5", r[9]);
            Assert.Equal(false, r[10]);
            // pcall catches the exception ThrowException raises: ok is false, and the error
            // message carries the text that was passed in.
            Assert.Contains("from lua", (string)r[11]);
        }

        /// <summary>
        /// Fakes a bundle as a folder &lt;path&gt;.assetbundle under persistent/res holding one
        /// text file. Path.GetFileName keeps only the last segment, so 'XG/Xml/chatfilters_zh'
        /// gives chatfilters_zh.txt.
        /// </summary>
        void Bundle(string path, string text)
        {
            string dir = Path.Combine(persistent, "res", path + ".assetbundle");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, Path.GetFileName(path) + ".txt"), text);
        }

        [Fact]
        public void FilterListsLoadThenMaskDropAndSpotTheirWordsPerList()
        {
            // The three lists are written before StartGame so they are on disk when the filter
            // manager loads them. Each list separates its words with '、'.
            Bundle("XG/Xml/chatfilters_zh", "坏蛋、笨");
            Bundle("XG/Xml/namefilters_zh", "管理员、GM");
            Bundle("XG/Xml/whitename_filter", "小明");
            StartGame();
            // LoadComplete is set before LoadWorld so the counter cannot miss the end of the load.
            // BeforeLists is taken before any list is loaded, and the test expects it to be true:
            // 'a#b' is caught with no list loaded, while 'ab' afterwards is not.
            lua.DoString(@"
                W = import 'Base.Public.FilterWordManager'
                W.LoadComplete = function() Loaded = (Loaded or 0) + 1 end
                BeforeLists = W.ContainsFilterCh('a#b')
                W.LoadWorld()");
            // The lists load across frames, so the player loop is pumped for up to two seconds
            // until the Lua global Loaded exists.
            Assert.True(PlayerLoop.RunUntil(() => lua.lua["Loaded"] != null, 2f));
            object[] r = lua.DoString(@"
                local NAME, CHAT = 1, 2
                return Loaded, BeforeLists, W.ContainsFilterCh('ab'),
                    W.ContainWord('你坏蛋真笨', CHAT), W.ContainWord('你坏蛋真笨', NAME), W.FilterContent('GM管理员甲', NAME),
                    W.ContainsFilter('我是GM', NAME), W.ContainsFilter('我是GM', CHAT), W.whiteNameFilterString");
            // Loaded is 1.0, so LoadComplete fired once. Under CHAT, ContainWord masks both chat
            // words with stars, while under NAME it returns the text unchanged. FilterContent
            // under NAME drops GM and 管理员 entirely and leaves 甲. ContainsFilter finds GM only with
            // the name list. whiteNameFilterString holds the white list's text as loaded.
            Assert.Equal(new object[] { 1.0, true, false, "你**真**", "你坏蛋真笨", "甲", true, false, "小明" }, r);
        }

        [Fact]
        public void ToolForLuaFindsComponentsByTypeNamesActiveOrAllAndConvertsNumbers()
        {
            GameObject root = new GameObject("root");
            GameObject hidden = new GameObject("hidden");
            hidden.transform.SetParent(root.transform, false);
            hidden.AddComponent<Zero.UI.UButton>();
            // The button's object is switched off after the component is added, so only the search
            // that includes inactive objects should find it.
            hidden.SetActive(false);
            // Only the Lua state is started here, with no StartGame, because this test needs no
            // game frame.
            lua.Start();
            // Component types are passed to ToolForLua as full type-name strings. With true the
            // hidden button is found and with false it is not. GetComponentsInParent from the
            // button's object counts two Transforms, the hidden object's and root's.
            lua.DoString(@"
                local T = import 'Zero.ZeroEngine.Lua.ToolForLua'
                function Find(root)
                    local all = T.GetComponentsInChildren('Zero.UI.UButton', root, true)
                    local active = T.GetComponentsInChildren('Zero.UI.UButton', root, false)
                    return #all, all[1], #active, T.ToGameObject(root) == root,
                        #T.GetComponentsInParent('UnityEngine.Transform', all[1].gameObject, true),
                        T.ToInt(5), T.ToByte(200), T.ToInt(import('Zero.Game.RenderType').TriggerRender)
                end");
            object[] r = lua.CallLuaFunction("Find", root);
            // The expected row, in order: one button found with inactive objects included, that
            // button itself, none found among active objects, ToGameObject giving back root, two
            // parent Transforms, and the ToInt and ToByte results as doubles.
            Assert.Equal(new object[] { 1.0, hidden.GetComponent<Zero.UI.UButton>(), 0.0, true, 2.0, 5.0, 200.0, 3.0 }, r);
        }
    }

    /// Text and file utilities as Lua and the game use them: StringUtil through its wrapper, the
    /// cache file over FileUtils, random names from the XML bundle.
    public class TextUtilTests : SceneTest, IDisposable
    {
        /// <summary>
        /// Each test gets a new class instance, so the Guid gives every test its own folder and no
        /// test sees another's files.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "own5_text_" + Guid.NewGuid().ToString("N"));

        public TextUtilTests()
        {
            // Both Unity paths are redirected before any test body runs, so everything the tests
            // write goes under _root.
            Application.persistentDataPath = Path.Combine(_root, "persistent");
            Application.streamingAssetsPath = Path.Combine(_root, "StreamingAssets");
        }

        public void Dispose()
        {
            // The exists check lets a test that never created the folder finish without the delete
            // throwing.
            if (Directory.Exists(_root))
            {
                Directory.Delete(_root, true);
            }
        }

        [Fact]
        public void StringUtilParsesConfigStringsAndNamesFromLua()
        {
            LuaScriptMgr mgr = LuaScriptMgr.Instance;
            mgr.Start();
            // GetAttrRange returns two values for a 'lo-hi' string. For '-2', which starts with
            // the minus sign, it returns the single value -2 rather than a range.
            object[] r = mgr.DoString(@"
                local S = import 'Base.Utils.StringUtil'
                local lo, hi = S.GetAttrRange('3-8', 0, 0)
                return S.formatCurrency(1234567), S.GetValueInt('atk:25'), lo, hi, S.GetAttrRange('-2', 0, 0),
                    S.GetCharLength('ab中文'), S.IsChinese('中文'), S.IsChinese('中a', 1), S.isNum('12a'),
                    S.GetFormatString('#Y金#n#r'), S.ChangeColorString('[ff0000]x[-]')");
            // Expected values: formatCurrency groups thousands with commas. GetValueInt takes the
            // number after the colon. GetCharLength counts each Chinese character as 2, so 'ab中文'
            // is 1+1+2+2 = 6. IsChinese is false for '中a' when given 1. isNum is false for '12a'.
            // #Y…#n wraps the text in a yellow color tag, and #r becomes a newline. [ff0000]x[-]
            // becomes a rich-text color tag.
            Assert.Equal(new object[] { "1,234,567", 25.0, 3.0, 8.0, -2.0, 6.0, true, false, false,
                "<color='#FFFF00'>金</color>\n", "<color=#ff0000>x</color>" }, r);
        }

        [Fact]
        public void CacheFileKeepsTheAccountUntilItsVersionChanges()
        {
            CacheFile first = new CacheFile();
            first.InitCacheFile();
            // With no cache file yet, the account comes back as string.Empty rather than null, and
            // SetCacheAccount reports true once it has written.
            Assert.Equal(string.Empty, first.GetCacheAccount());
            Assert.True(first.SetCacheAccount("player1"));

            CacheFile next = new CacheFile();
            next.InitCacheFile();
            // A second CacheFile reads what the first one wrote, so the account lives in the file
            // and not in the instance.
            Assert.Equal("player1", next.GetCacheAccount());

            // Overwriting the file with JSON whose Version is "0" makes the next InitCacheFile
            // discard the stored account, so a version that differs from the current one empties
            // it.
            File.WriteAllText(FileUtils.root + "/CacheFileIII", "{\"Version\":\"0\",\"Account\":\"old\"}");
            CacheFile other = new CacheFile();
            other.InitCacheFile();
            Assert.Equal(string.Empty, other.GetCacheAccount());
        }

        [Fact]
        public void RandomNamesAreBuiltFromTheXmlLists()
        {
            string bundle = Path.Combine(Application.streamingAssetsPath, "Zero", "Xml", "RandomName.assetbundle");
            Directory.CreateDirectory(bundle);
            // Each list has one entry, so every random pick has only one choice and the name is
            // fixed as special + single + double. The newlines around 李 must be trimmed for the
            // name to match.
            File.WriteAllText(Path.Combine(bundle, "RandomName.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n"
                + "<root><special>老</special><man><single>张</single><double>三丰</double></man>\n"
                + "<women><single>\n李\n</single><double>清照</double></women></root>");
            bool loaded = false;
            // LoadComplete is a static hook. It is set before LoadRandomName so the completion is
            // not missed.
            RandomNameManager.LoadComplete = () => loaded = true;
            RandomNameManager.LoadRandomName();
            Assert.True(PlayerLoop.RunUntil(() => loaded, 2));
            // true draws from the man lists and false from the women lists.
            Assert.Equal("老张三丰", RandomNameManager.getRandomName(true));
            Assert.Equal("老李清照", RandomNameManager.getRandomName(false));
        }
    }

    public class TimeTests : SceneTest
    {
        [Fact]
        public void ServerTimeRunsOnFromTheLastValueWithTheClientClock()
        {
            ServerTime st = new ServerTime();
            // Both counters are set, then the loop runs until at least 2.5 seconds of unscaled
            // time have passed.
            st.curServerTime = 1000;
            st.curServerRunTime = 500;
            PlayerLoop.RunUntil(() => Time.unscaledTime >= 2.5f, 10f);
            // The seconds counter shows 1003 after at least 2.5 s, so it moves in whole seconds
            // and reports 2.5 s as 3.
            Assert.Equal(1000u + 3u, st.curServerTime);
            // The run time counts milliseconds: 2.5 s adds 2500, and the 40 ms of slack covers the
            // last frame overshooting the wait.
            Assert.InRange(st.curServerRunTime, 500u + 2500u, 500u + 2540u);
            // A new server time leaves the run time counting from when it was set.
            st.curServerTime = 2000;
            Assert.InRange(st.curServerRunTime, 500u + 2500u, 500u + 2540u);
        }

        [Fact]
        public void TimeUtilsFormatsStampsInTheGameZone()
        {
            // 2020-01-01 00:00:00 UTC is 08:00 in the game's fixed UTC+8 zone.
            uint stamp = 1577836800;
            Assert.Equal("2020/01/01 08:00:00", TimeUtils.GetTimeYyyymmddHhmmss(stamp));
            // GetTimeHHmmInt packs hour*100 + minute, so 08:00 gives 800.
            Assert.Equal(800, TimeUtils.GetTimeHHmmInt(stamp));
            Assert.Equal(3, TimeUtils.GetDayOfWeek(stamp));
            // 3725 s is 1 h 2 min 5 s. GetTimeMS shows only minutes and seconds as two digits,
            // 02:05, while GetTimeHMS spells out all three with Chinese unit words.
            Assert.Equal("02:05", TimeUtils.GetTimeMS(3725));
            Assert.Equal("1小时02分钟05秒", TimeUtils.GetTimeHMS(3725));
        }

        [Fact]
        public void LeaveTimeCountsFromTheServerClock()
        {
            // TimeUtils.serverTime is static, so the server time set here is what getLeaveTime
            // measures against.
            TimeUtils.serverTime.curServerTime = 10000;
            // The leave time is the server time minus the stamp: 10000 - 9850 = 150 seconds.
            Assert.Equal(150u, TimeUtils.getLeaveTime(9850));
            // 150 s shows as 2 minutes ago, so minutes come from whole-number division, 150 / 60 =
            // 2.
            Assert.Equal("2分钟前", TimeUtils.getLeaveTimeMsg(9850));
            // A stamp 10 s back is recent enough for the 'just now' text.
            Assert.Equal("刚刚", TimeUtils.getLeaveTimeMsg(9990));
            // A stamp after the server time gives 0, not a wrapped unsigned difference.
            Assert.Equal(0u, TimeUtils.getLeaveTime(20000));
        }
    }
}
