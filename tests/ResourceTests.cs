/*
 * Fakes asset bundles as folders named <path>.assetbundle on disk. It drives ResManager,
 * PreloadReses, UIResLoadMgr, USpriteMgr and UTextureMgr through them, pumping frames with
 * PlayerLoop until callbacks arrive. ResPump, attached to a new object in ResCacheTests and
 * UIResTests, advances TimeHelper and ResManager every frame so queued loads can finish. Each
 * fixture points Unity's streaming path, and some also the persistent path, into its own folder.
 * Cached loads are released in finally blocks so ResManager's shared cache carries no references
 * into later tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MELRAVO.Game;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zero.ZeroEngine.Base;

namespace Tests
{
    /// ResManager's cached loads of bundle folders, and PreloadReses on top of them.
    public class ResCacheTests : SceneTest, IDisposable
    {
        /// Pumps the resource queue each frame, as UMain.Update does.
        public class ResPump : MonoBehaviour
        {
            void Update()
            {
                // TimeHelper.Update and then ResManager.Update run once per frame for as long as
                // the pump object lives.
                TimeHelper.Update();
                ResManager.Instance.Update();
            }
        }

        private readonly string _root = Path.Combine(Path.GetTempPath(), "own5_res_" + Guid.NewGuid().ToString("N"));

        public ResCacheTests()
        {
            Application.streamingAssetsPath = Path.Combine(_root, "StreamingAssets");
            Application.persistentDataPath = Path.Combine(_root, "persistent");
            // Each test gets a new instance, so each test adds its own pump object.
            new GameObject("pump").AddComponent<ResPump>();
        }

        public void Dispose()
        {
            if (Directory.Exists(_root))
            {
                Directory.Delete(_root, true);
            }
        }

        // A bundle folder <dir>/<resPath>.assetbundle holding one text asset named like the bundle.
        private static void MakeBundle(string dir, string resPath, string text)
        {
            string folder = Path.Combine(dir, resPath + ".assetbundle");
            Directory.CreateDirectory(folder);
            // Path.GetFileName keeps only the last segment, so 'Own5Res/Box' gives Box.txt inside
            // Own5Res/Box.assetbundle.
            File.WriteAllText(Path.Combine(folder, Path.GetFileName(resPath) + ".txt"), text);
        }

        /// <summary>
        /// Starts a load and pumps frames for up to five seconds until its callback runs. A failed
        /// load still calls back, with a result whose item is null.
        /// </summary>
        private static LoadResult Load(string resPath)
        {
            LoadResult result = null;
            ResManager.Instance.LoadRes(resPath, r => result = r);
            Assert.True(PlayerLoop.RunUntil(() => result != null, 5));
            return result;
        }

        /// <summary>
        /// Drops every outstanding reference on each path's cached item, then calls Clearup, so no
        /// counted reference stays behind. A path that is not cached is skipped because GetRes
        /// returns null for it.
        /// </summary>
        private static void Release(params string[] resPaths)
        {
            foreach (string p in resPaths)
            {
                ResItem item = ResManager.Instance.GetRes(p);
                while (item != null && item.refCount > 0)
                {
                    item.ReleaseRef();
                }
            }
            ResManager.Instance.Clearup();
        }

        [Fact]
        public void LoadResCachesCountsRefsAndPrefersTheUpdatedCopy()
        {
            MakeBundle(Application.streamingAssetsPath, "Own5Res/Box", "packaged box");
            MakeBundle(Application.streamingAssetsPath, "Own5Res/Upd", "packaged");
            // Upd exists both in the packaged folder and under FileUtils.resRoot, and the load at
            // the end must return the resRoot text.
            MakeBundle(FileUtils.resRoot, "Own5Res/Upd", "updated");
            try
            {
                LoadResult first = Load("Own5Res/Box");
                Assert.Equal("packaged box", ((TextAsset)first.item.res).text);
                // A first load returns an item holding one reference.
                Assert.Equal(1, first.item.refCount);

                // A cache hit answers at once, inside LoadRes, with the same item and one more ref.
                LoadResult second = null;
                ResManager.Instance.LoadRes("Own5Res/Box", r => second = r, "p");
                Assert.NotNull(second);
                Assert.Same(first.item, second.item);
                // The third LoadRes argument comes back unchanged in the result's param.
                Assert.Equal("p", second.param);
                Assert.Equal(2, first.item.refCount);
                // DelRes takes either the path or the item. Each call drops one reference, so two
                // calls take the count from 2 to 0.
                ResManager.Instance.DelRes("Own5Res/Box");
                ResManager.Instance.DelRes(second.item);
                Assert.Equal(0, first.item.refCount);

                Assert.Equal("updated", ((TextAsset)Load("Own5Res/Upd").item.res).text);
            }
            finally
            {
                Release("Own5Res/Box", "Own5Res/Upd");
            }
        }

        [Fact]
        public void FailedLoadsAnswerWithoutAnItemAndFreeTheirLoader()
        {
            MakeBundle(Application.streamingAssetsPath, "Own5Res/Late", "late");
            try
            {
                // More failures than there are loaders: each one must give its loader back.
                for (int i = 0; i < 4; i++)
                {
                    Assert.Null(Load("Own5Res/Missing" + i).item);
                }
                // A path that failed to load is not left in the cache.
                Assert.Null(ResManager.Instance.GetRes("Own5Res/Missing0"));
                Assert.Equal("late", ((TextAsset)Load("Own5Res/Late").item.res).text);
            }
            finally
            {
                Release("Own5Res/Late");
            }
        }

        [Fact]
        public void PreloadCallsBackOnceWhenEveryResourceHasArrived()
        {
            // Each path PreloadReses asks for gets a bundle whose text is that path, so the test
            // can tell which bundle landed in which slot.
            List<string> paths = new List<string>
            {
                "MELRAVO/Role/RollerBall/Prefabs/Player", "MELRAVO/Role/RollerBall/Prefabs/Bubble",
                "MELRAVO/Map/Common/Prefabs/Food", "MELRAVO/Map/Common/Prefabs/Grass",
                "MELRAVO/Role/RollerBall/Anims/PlayerAC", "MELRAVO/UI/Module/JoyStick/JoyStick",
            };
            // Food1 to Food5 fill the RandomMaterial slots.
            for (int i = 1; i <= 5; i++)
            {
                paths.Add("MELRAVO/Map/Common/Materials/Food" + i);
            }
            foreach (string p in paths)
            {
                MakeBundle(Application.streamingAssetsPath, p, p);
            }
            // An earlier start may have left these in the cache.
            Release(paths.ToArray());
            try
            {
                int calls = 0;
                bool allThere = false;
                // The callback checks every PreloadResType slot at the moment it fires, so
                // allThere is true only if all of them had arrived by then.
                PreloadReses.Instance.Preload(() =>
                {
                    calls++;
                    allThere = true;
                    foreach (PreloadResType t in Enum.GetValues(typeof(PreloadResType)))
                    {
                        allThere &= PreloadReses.Instance.GetRes(t) != null;
                    }
                });
                // Nothing arrives synchronously: the callback has not run by the time Preload
                // returns.
                Assert.Equal(0, calls);
                Assert.True(PlayerLoop.RunUntil(() => calls > 0, 5));
                Assert.True(allThere);
                // Ten more frames must not trigger the callback a second time.
                for (int i = 0; i < 10; i++)
                {
                    PlayerLoop.RunFrame();
                }
                Assert.Equal(1, calls);
                // RandomMaterial3 holds the Food3 bundle's text, so the numbered types map to the
                // numbered paths.
                Assert.Equal("MELRAVO/Map/Common/Materials/Food3",
                    ((TextAsset)PreloadReses.Instance.GetRes(PreloadResType.RandomMaterial3)).text);
            }
            finally
            {
                Release(paths.ToArray());
            }
        }
    }

    /// ResManager.SimLoadAB reads a bundle folder through WWW and calls back.
    public class BundleLoadTests : SceneTest
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "BundleLoadTests");

        public BundleLoadTests()
        {
            // The folder sits at a fixed temporary path, so any copy left by an earlier run is
            // deleted before it is rebuilt.
            if (Directory.Exists(root)) Directory.Delete(root, true);
            string bundle = Path.Combine(root, "assets/Data/Words.assetbundle");
            Directory.CreateDirectory(bundle);
            // Other.txt sits beside Words.txt, and the test expects the main asset to be
            // Words.txt, the file named like the bundle.
            File.WriteAllText(Path.Combine(bundle, "Other.txt"), "no");
            File.WriteAllText(Path.Combine(bundle, "Words.txt"), "apple,pear");
            Application.streamingAssetsPath = Path.Combine(root, "assets");
            Application.persistentDataPath = Path.Combine(root, "data");
        }

        [Fact]
        public void BundleFolderArrivesWithItsMainAsset()
        {
            UnityEngine.Object loaded = null;
            bool called = false;
            // The cast picks the SimLoadFinished delegate type for the lambda.
            ResManager.Instance.SimLoadAB("Data/Words", (ResManager.SimLoadFinished)(o => { loaded = o; called = true; }));

            Assert.True(PlayerLoop.RunUntil(() => called, 2f));
            AssetBundle ab = Assert.IsType<AssetBundle>(loaded);
            Assert.Equal("apple,pear", ab.GetMainAsset().ToString());
            // Unload(false) frees the bundle but keeps the assets already taken from it.
            ab.Unload(false);
        }

        [Fact]
        public void MissingBundleCallsBackWithNothing()
        {
            // loaded starts as a real object so the wait can tell the callback's null apart from
            // no callback at all.
            UnityEngine.Object loaded = new UnityEngine.Object();
            ResManager.Instance.SimLoadAB("Data/Nothing", (ResManager.SimLoadFinished)(o => loaded = o));

            Assert.True(PlayerLoop.RunUntil(() => loaded == null, 2f));
            // ReferenceEquals avoids Unity's overloaded ==, which also treats destroyed objects as
            // null, so this confirms the callback passed a real null.
            Assert.True(ReferenceEquals(loaded, null));
        }
    }

    /// From Lua: UIResLoadMgr's shared copies of interface prefabs, USpriteMgr's atlases, UTextureMgr's model cameras.
    public class UIResTests : SceneTest, IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "UIResTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The streaming path in force before the test, put back in Dispose.
        /// </summary>
        readonly string saved = Application.streamingAssetsPath;
        readonly List<string> errors = new List<string>();
        readonly LuaScriptMgr mgr = LuaScriptMgr.Instance;

        public UIResTests()
        {
            Application.streamingAssetsPath = root;
            Application.logMessageReceived += OnLog;
            new GameObject("pump").AddComponent<ResCacheTests.ResPump>();
            mgr.Start();
        }

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
            Application.streamingAssetsPath = saved;
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }

        void OnLog(string message, string stack, LogType type)
        {
            // Exceptions count as errors too, so an exception raised inside a Lua callback fails
            // the error checks.
            if (type == LogType.Error || type == LogType.Exception) errors.Add(message);
        }

        /// <summary>
        /// files alternates names and contents, for example ("Panel.prefab", text), so it must hold
        /// an even number of strings.
        /// </summary>
        void Bundle(string path, params string[] files)
        {
            string dir = Path.Combine(root, path + ".assetbundle");
            Directory.CreateDirectory(dir);
            for (int i = 0; i < files.Length; i += 2)
            {
                File.WriteAllText(Path.Combine(dir, files[i]), files[i + 1]);
            }
        }

        /// An atlas list bundle: a sprite per name and the atlas's material.
        void Atlas(string path, params string[] sprites)
        {
            string name = Path.GetFileName(path);
            List<string> files = new List<string>();
            List<string> list = new List<string>();
            foreach (string s in sprites)
            {
                files.Add(s + ".png");
                files.Add("");
                list.Add("$" + s + ":Sprite");
            }
            files.Add(name + "_mat.mat");
            files.Add("");
            list.Add("$" + name + "_mat");
            files.Add(name + ".prefab");
            // The AssetList names each sprite as $<sprite>:Sprite and the material as $<name>_mat.
            // For example, Atlas("x/icons", "star") gives [$star:Sprite, $icons_mat].
            files.Add(name + "\n  + Plugins.Components.AssetList\n    list: [" + string.Join(", ", list) + "]\n");
            Bundle(path, files.ToArray());
        }

        /// <summary>
        /// Reads a Lua global; nil comes back as null.
        /// </summary>
        object Global(string name) { return mgr.lua[name]; }

        [Fact]
        public void CopiesShareOneLoadAndOneReferenceEachUntilDestroyed()
        {
            // Panel's prefab text gives a root Panel with a Title child that holds a Text
            // component.
            Bundle("UIResTest/Panel", "Panel.prefab", "Panel\n  Title\n    + Text\n");
            Bundle("UIResTest/Other", "Other.prefab", "Other\n");
            // The Other load is cancelled with the handle LoadUIGameObject returned, so its
            // callback must never set other. The two Panel requests share one load, and each gets
            // its own copy.
            mgr.DoString(@"
                M = import('Zero.UI.UIResLoadMgr').Instance
                copies = {}
                function got(go) copies[#copies + 1] = go end
                cancelled = M:LoadUIGameObject('UIResTest/Other', function(go) other = go end)
                M:CancelLoadUIGameObject('UIResTest/Other', cancelled)
                M:LoadUIGameObject('UIResTest/Panel', got)
                M:LoadUIGameObject('UIResTest/Panel', got)");
            Assert.True(PlayerLoop.RunUntil(() => (double)mgr.DoString("return #copies")[0] == 2, 2f));
            // Ten more frames give the cancelled load time to call back if it still could.
            for (int i = 0; i < 10; i++) PlayerLoop.RunFrame();
            Assert.Null(Global("other"));

            // A cached prefab is copied at once, with nothing left to cancel.
            object[] r = mgr.DoString("return M:LoadUIGameObject('UIResTest/Panel', got), #copies, copies[1] ~= copies[3]");
            // LoadUIGameObject returns nil when the prefab is cached, because the copy is made
            // inside the call, so #copies is already 3 and the new copy differs from the first.
            Assert.Equal(new object[] { null, 3.0, true }, r);
            GameObject copy = (GameObject)mgr.DoString("return copies[3]")[0];
            Assert.Equal("Panel(Clone)", copy.name);
            Assert.NotNull(copy.transform.Find("Title").GetComponent<Text>());

            // Each destroyed copy lets go of its reference; with none left the next one is loaded again.
            r = mgr.DoString(@"
                for _, go in ipairs(copies) do M:DestoryGameObject('UIResTest/Panel', go) end
                local pending = M:LoadUIGameObject('UIResTest/Panel', got)
                return pending ~= nil, #copies");
            // Once every copy has gone through DestoryGameObject, the next request returns a
            // handle again instead of nil.
            Assert.Equal(new object[] { true, 4.0 }, r);
            // The destroyed copy already compares equal to null under Unity's ==.
            Assert.True(copy == null);

            // ReleaseAllRes lets go of the cached prefabs; a copy never destroyed is a leak.
            mgr.DoString("M:LoadUIGameObject('UIResTest/Panel', got) M:ReleaseAllRes()");
            // ReleaseAllRes logs a leak error naming the prefab's path while a copy of it is still
            // alive.
            Assert.Contains(errors, e => e.Contains("加载的资源存在泄漏UIResTest/Panel"));
            errors.Clear();
            r = mgr.DoString("return M:LoadUIGameObject('UIResTest/Panel', got) ~= nil, #copies");
            Assert.Equal(new object[] { true, 6.0 }, r);
            mgr.DoString("M:ReleaseAllRes()");
            Assert.Empty(errors);
        }

        [Fact]
        public void AtlasesLoadOnceAndWaitingImagesGetTheirSprite()
        {
            // Init gets icons in its first list and faces in its second. late is in neither list,
            // so it loads only when an image asks for it.
            Atlas("UIResTest/Atlas/icons", "star", "moon");
            Atlas("UIResTest/Atlas/faces", "smile");
            Atlas("Zero/UI/Atlas/late", "bell");
            Image first = new GameObject("first").AddComponent<Image>();
            Image second = new GameObject("second").AddComponent<Image>();
            try
            {
                mgr.DoString(@"
                    S = import('Zero.UI.USpriteMgr').Instance
                    S:Init({'UIResTest/Atlas/icons'}, {'UIResTest/Atlas/faces'}, function(ok, p) loads = (loads or 0) + 1 end)");
                Assert.True(PlayerLoop.RunUntil(() => Global("loads") != null, 2f));
                for (int i = 0; i < 5; i++) PlayerLoop.RunFrame();
                object[] r = mgr.DoString(@"
                    return loads, S:GetSprite('icons', 'moon'), S:GetSprite('faces', 'smile'), S:GetMat('icons'),
                        S:GetSprite('icons', 'sun'), S:GetSprite('none', 'star')");
                // The Init callback ran once for both lists.
                Assert.Equal(1.0, r[0]);
                Assert.Equal("moon", Assert.IsType<Sprite>(r[1]).name);
                Assert.Equal("smile", Assert.IsType<Sprite>(r[2]).name);
                Assert.Equal("icons_mat", Assert.IsType<Material>(r[3]).name);
                // An unknown sprite in a loaded atlas gives nil, and so does any sprite of an
                // atlas that was never loaded.
                Assert.Null(r[4]);
                Assert.Null(r[5]);

                // An image of an atlas not loaded shows the default until its atlas arrives.
                Zero.UI.USpriteMgr.Instance.SetImageSprite("late", "bell", first, "icons", "star");
                Zero.UI.USpriteMgr.Instance.SetImageSprite("late", "bell", second, "icons", "moon");
                // Until late arrives, first shows the default sprite star with icons' material.
                Assert.Equal("star", first.sprite.name);
                Assert.Equal("icons_mat", first.material.name);
                // When late lands, both waiting images switch to bell and take late's material.
                Assert.True(PlayerLoop.RunUntil(() => second.sprite.name == "bell", 2f));
                Assert.Equal("bell", first.sprite.name);
                Assert.Equal("late_mat", second.material.name);
                Assert.Empty(errors);

                // Asking a loaded atlas for a missing sprite leaves the image as it was and logs
                // an error naming the atlas and the sprite.
                Zero.UI.USpriteMgr.Instance.SetImageSprite("late", "gong", first, "icons", "star");
                Assert.Equal("bell", first.sprite.name);
                Assert.Contains(errors, e => e.Contains("late图集里gong不存在"));
            }
            finally
            {
                // USpriteMgr.Instance is shared, so Destroy in finally keeps these atlases out of
                // later tests.
                Zero.UI.USpriteMgr.Instance.Destroy();
            }
        }

        [Fact]
        public void EachModelCameraRendersItsOwnPlaceToItsOwnTexture()
        {
            // SetMode sets up the next getUTextureCamera call: mode 0 gives a 256-wide target
            // texture and mode 1 a 512-wide one. setTexture puts b's texture on the RawImage.
            object[] r = mgr.DoString(@"
                T = import('Zero.UI.UTextureMgr').Instance
                local C = import('Zero.UI.UTextureCamera')
                C.SetMode(0)
                a = T:getUTextureCamera()
                C.SetMode(1)
                local b = T:getUTextureCamera()
                local raw = import('GameObject').New('raw'):AddComponent(import('UnityEngine.UI.RawImage').GetClassType())
                b:setTexture(raw)
                b:SetActive(false)
                return a.cameraObj, b.cameraObj, raw, b:IsActive()");
            GameObject a = (GameObject)r[0], b = (GameObject)r[1];
            Camera camA = a.GetComponent<Camera>(), camB = b.GetComponent<Camera>();
            // Each camera gets its own place, 100 units further along x than the previous one.
            Assert.Equal(100f, b.transform.position.x - a.transform.position.x, 3);
            Assert.Equal(256, camA.targetTexture.width);
            Assert.Equal(512, camB.targetTexture.width);
            Assert.Same(camB.targetTexture, ((RawImage)r[2]).texture);
            int uiModel = LayerMask.NameToLayer("UIModel");
            // Camera b renders only the UIModel layer, and its parent object is on that layer too.
            Assert.Equal(1 << uiModel, camB.cullingMask);
            Assert.Equal(uiModel, b.transform.parent.gameObject.layer);
            object[] destroyed = mgr.DoString("local first, again = T:destroyCamera(a), T:destroyCamera(a) T:destroy() return first, again");
            // IsActive reads false after SetActive(false). destroyCamera returns true the first
            // time and false for a camera already destroyed, and destroy then removes b as well.
            Assert.Equal(new object[] { false, true, false }, new[] { r[3], destroyed[0], destroyed[1] });
            // Each destroyed camera gives its texture back.
            Assert.Null(camA.targetTexture);
            Assert.Null(camB.targetTexture);
            // A frame runs so that Unity's deferred Destroy takes effect before the null checks.
            PlayerLoop.RunFrame();
            Assert.True(a == null);
            Assert.True(b == null);
        }
    }
}
