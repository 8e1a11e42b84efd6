using System.IO;
using UnityEngine;
using Xunit;
using Zero.ZeroEngine.Base;

namespace Tests
{
    /// Job 20: the text, file and time utilities as the started game's Lua reaches them through their wrappers.
    public class LuaUtilityTests : StartedGameTest
    {
        [Fact]
        public void LuaWritesReadsAndHashesFilesKeepsAMessageAndFormatsText()
        {
            StartGame();
            // UMain's frame keeps the clocks for the frame.
            Assert.Equal(Time.time, TimeHelper.curTime);
            Assert.Equal(Time.deltaTime, TimeHelper.curDeltaTime);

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
            Assert.Equal(3 / 1024.0, (double)r[1], 6);
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", r[2]);
            Assert.Equal(r[2], r[3]);
            Assert.Equal(false, r[4]);
            Assert.Equal("kept", r[5]);
            Assert.Null(r[6]);
            Assert.Equal("得分10\n3", r[7]);
            Assert.Equal(7.0, r[8]);
            Assert.Equal("2020-3-5", r[9]);
            Assert.Equal(false, r[10]);
            Assert.Contains("from lua", (string)r[11]);
        }

        void Bundle(string path, string text)
        {
            string dir = Path.Combine(persistent, "res", path + ".assetbundle");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, Path.GetFileName(path) + ".txt"), text);
        }

        [Fact]
        public void FilterListsLoadThenMaskDropAndSpotTheirWordsPerList()
        {
            Bundle("XG/Xml/chatfilters_zh", "坏蛋、笨");
            Bundle("XG/Xml/namefilters_zh", "管理员、GM");
            Bundle("XG/Xml/whitename_filter", "小明");
            StartGame();
            lua.DoString(@"
                W = import 'Base.Public.FilterWordManager'
                W.LoadComplete = function() Loaded = (Loaded or 0) + 1 end
                BeforeLists = W.ContainsFilterCh('a#b')
                W.LoadWorld()");
            Assert.True(PlayerLoop.RunUntil(() => lua.lua["Loaded"] != null, 2f));
            object[] r = lua.DoString(@"
                local NAME, CHAT = 1, 2
                return Loaded, BeforeLists, W.ContainsFilterCh('ab'),
                    W.ContainWord('你坏蛋真笨', CHAT), W.ContainWord('你坏蛋真笨', NAME), W.FilterContent('GM管理员甲', NAME),
                    W.ContainsFilter('我是GM', NAME), W.ContainsFilter('我是GM', CHAT), W.whiteNameFilterString");
            Assert.Equal(new object[] { 1.0, true, false, "你**真**", "你坏蛋真笨", "甲", true, false, "小明" }, r);
        }

        [Fact]
        public void ToolForLuaFindsComponentsByTheGamesTypeNamesActiveOrAll()
        {
            GameObject root = new GameObject("root");
            GameObject hidden = new GameObject("hidden");
            hidden.transform.SetParent(root.transform, false);
            hidden.AddComponent<Zero.UI.UButton>();
            hidden.SetActive(false);
            lua.Start();
            lua.DoString(@"
                local T = import 'Zero.ZeroEngine.Lua.ToolForLua'
                function Find(root)
                    local all = T.GetComponentsInChildren('Zero.UI.UButton', root, true)
                    local active = T.GetComponentsInChildren('Zero.UI.UButton', root, false)
                    return #all, all[1], #active, T.ToGameObject(root) == root
                end");
            object[] r = lua.CallLuaFunction("Find", root);
            Assert.Equal(new object[] { 1.0, hidden.GetComponent<Zero.UI.UButton>(), 0.0, true }, r);
        }
    }
}
