using System;
using System.Collections.Generic;
using System.IO;
using MELRAVO.Game;
using UnityEngine;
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
                TimeHelper.Update();
                ResManager.Instance.Update();
            }
        }

        private readonly string _root = Path.Combine(Path.GetTempPath(), "own5_res_" + Guid.NewGuid().ToString("N"));

        public ResCacheTests()
        {
            Application.streamingAssetsPath = Path.Combine(_root, "StreamingAssets");
            Application.persistentDataPath = Path.Combine(_root, "persistent");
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
            File.WriteAllText(Path.Combine(folder, Path.GetFileName(resPath) + ".txt"), text);
        }

        private static LoadResult Load(string resPath)
        {
            LoadResult result = null;
            ResManager.Instance.LoadRes(resPath, r => result = r);
            Assert.True(PlayerLoop.RunUntil(() => result != null, 5));
            return result;
        }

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
            MakeBundle(FileUtils.resRoot, "Own5Res/Upd", "updated");
            try
            {
                LoadResult first = Load("Own5Res/Box");
                Assert.Equal("packaged box", ((TextAsset)first.item.res).text);
                Assert.Equal(1, first.item.refCount);

                // A cache hit answers at once, inside LoadRes, with the same item and one more ref.
                LoadResult second = null;
                ResManager.Instance.LoadRes("Own5Res/Box", r => second = r, "p");
                Assert.NotNull(second);
                Assert.Same(first.item, second.item);
                Assert.Equal("p", second.param);
                Assert.Equal(2, first.item.refCount);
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
            List<string> paths = new List<string>
            {
                "MELRAVO/Role/RollerBall/Prefabs/Player", "MELRAVO/Role/RollerBall/Prefabs/Bubble",
                "MELRAVO/Map/Common/Prefabs/Food", "MELRAVO/Map/Common/Prefabs/Grass",
                "MELRAVO/Role/RollerBall/Anims/PlayerAC", "MELRAVO/UI/Module/JoyStick/JoyStick",
            };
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
                PreloadReses.Instance.Preload(() =>
                {
                    calls++;
                    allThere = true;
                    foreach (PreloadResType t in Enum.GetValues(typeof(PreloadResType)))
                    {
                        allThere &= PreloadReses.Instance.GetRes(t) != null;
                    }
                });
                Assert.Equal(0, calls);
                Assert.True(PlayerLoop.RunUntil(() => calls > 0, 5));
                Assert.True(allThere);
                for (int i = 0; i < 10; i++)
                {
                    PlayerLoop.RunFrame();
                }
                Assert.Equal(1, calls);
                Assert.Equal("MELRAVO/Map/Common/Materials/Food3",
                    ((TextAsset)PreloadReses.Instance.GetRes(PreloadResType.RandomMaterial3)).text);
            }
            finally
            {
                Release(paths.ToArray());
            }
        }
    }
}
