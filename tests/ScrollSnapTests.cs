using UnityEngine;
using UnityEngine.UI.Extensions;
using Xunit;

namespace Tests
{
    /// HorizontalScrollSnap as the scripts drive it through its wrapper.
    public class ScrollSnapTests : SceneTest
    {
        static HorizontalScrollSnap NewSnap(out RectTransform pages)
        {
            GameObject view = new GameObject("view");
            RectTransform rt = view.AddComponent<RectTransform>();
            rt.sizeDelta = new Vector2(300f, 100f);
            pages = new GameObject("pages").AddComponent<RectTransform>();
            pages.SetParent(rt, false);
            for (int i = 0; i < 3; i++)
            {
                new GameObject("page" + i).AddComponent<RectTransform>().SetParent(pages, false);
            }
            return view.AddComponent<HorizontalScrollSnap>();
        }

        [Fact]
        public void ScriptsTurnScreensWhichSettleOnWholeScreens()
        {
            RectTransform pages;
            HorizontalScrollSnap snap = NewSnap(out pages);
            LuaScriptMgr mgr = LuaScriptMgr.Instance;
            mgr.Start();
            UnityEngine_UI_Extensions_HorizontalScrollSnapWrap.Register(mgr.lua.L);
            mgr.DoString(@"
                Snap = {}
                function Snap.Next(s) s:NextScreen() end
                function Snap.Select(s, i) s:SelectScreen(i) end
                function Snap.Current(s) return s:CurrentScreen() end");

            mgr.CallLuaFunction("Snap.Next", snap);
            PlayerLoop.RunUntil(() => false, 2f);
            Assert.Equal(1.0, mgr.CallLuaFunction("Snap.Current", snap)[0]);
            Assert.Equal(-300f, pages.anchoredPosition.x, 3);

            // Past the last screen it stops at the last.
            mgr.CallLuaFunction("Snap.Select", snap, 7);
            PlayerLoop.RunUntil(() => false, 2f);
            Assert.Equal(2, snap.CurrentScreen());
            Assert.Equal(-600f, pages.anchoredPosition.x, 3);
        }
    }
}
