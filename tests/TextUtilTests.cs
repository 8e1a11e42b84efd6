using System;
using System.IO;
using Base.Public.Language;
using UnityEngine;
using Xunit;
using Zero.Utils;

namespace Tests
{
    /// Text and file utilities as Lua and the game use them: StringUtil through its wrapper, the
    /// cache file over FileUtils, random names from the XML bundle.
    public class TextUtilTests : SceneTest, IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "own5_text_" + Guid.NewGuid().ToString("N"));

        public TextUtilTests()
        {
            Application.persistentDataPath = Path.Combine(_root, "persistent");
            Application.streamingAssetsPath = Path.Combine(_root, "StreamingAssets");
        }

        public void Dispose()
        {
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
            object[] r = mgr.DoString(@"
                local S = import 'Base.Utils.StringUtil'
                local lo, hi = S.GetAttrRange('3-8', 0, 0)
                return S.formatCurrency(1234567), S.GetValueInt('atk:25'), lo, hi, S.GetAttrRange('-2', 0, 0),
                    S.GetCharLength('ab中文'), S.IsChinese('中文'), S.IsChinese('中a', 1), S.isNum('12a'),
                    S.GetFormatString('#Y金#n#r'), S.ChangeColorString('[ff0000]x[-]')");
            Assert.Equal(new object[] { "1,234,567", 25.0, 3.0, 8.0, -2.0, 6.0, true, false, false,
                "<color='#FFFF00'>金</color>\n", "<color=#ff0000>x</color>" }, r);
        }

        [Fact]
        public void CacheFileKeepsTheAccountUntilItsVersionChanges()
        {
            CacheFile first = new CacheFile();
            first.InitCacheFile();
            Assert.Equal(string.Empty, first.GetCacheAccount());
            Assert.True(first.SetCacheAccount("player1"));

            CacheFile next = new CacheFile();
            next.InitCacheFile();
            Assert.Equal("player1", next.GetCacheAccount());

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
            File.WriteAllText(Path.Combine(bundle, "RandomName.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n"
                + "<root><special>老</special><man><single>张</single><double>三丰</double></man>\n"
                + "<women><single>\n李\n</single><double>清照</double></women></root>");
            bool loaded = false;
            RandomNameManager.LoadComplete = () => loaded = true;
            RandomNameManager.LoadRandomName();
            Assert.True(PlayerLoop.RunUntil(() => loaded, 2));
            Assert.Equal("老张三丰", RandomNameManager.getRandomName(true));
            Assert.Equal("老李清照", RandomNameManager.getRandomName(false));
        }
    }
}
