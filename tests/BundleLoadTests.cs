using System.IO;
using UnityEngine;
using Xunit;
using Zero.ZeroEngine.Base;

namespace Tests
{
    /// Job 5: ResManager.SimLoadAB reads a bundle folder through WWW and calls back.
    public class BundleLoadTests : SceneTest
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "BundleLoadTests");

        public BundleLoadTests()
        {
            if (Directory.Exists(root)) Directory.Delete(root, true);
            string bundle = Path.Combine(root, "assets/Data/Words.assetbundle");
            Directory.CreateDirectory(bundle);
            File.WriteAllText(Path.Combine(bundle, "Other.txt"), "no");
            File.WriteAllText(Path.Combine(bundle, "Words.txt"), "apple,pear");
            Application.streamingAssetsPath = Path.Combine(root, "assets");
            Application.persistentDataPath = Path.Combine(root, "data");
        }

        [Fact]
        public void BundleFolderArrivesWithItsMainAsset()
        {
            Object loaded = null;
            bool called = false;
            ResManager.Instance.SimLoadAB("Data/Words", (ResManager.SimLoadFinished)(o => { loaded = o; called = true; }));

            Assert.True(PlayerLoop.RunUntil(() => called, 2f));
            AssetBundle ab = Assert.IsType<AssetBundle>(loaded);
            Assert.Equal("apple,pear", ab.GetMainAsset().ToString());
            ab.Unload(false);
        }

        [Fact]
        public void MissingBundleCallsBackWithNothing()
        {
            Object loaded = new Object();
            ResManager.Instance.SimLoadAB("Data/Nothing", (ResManager.SimLoadFinished)(o => loaded = o));

            Assert.True(PlayerLoop.RunUntil(() => loaded == null, 2f));
            Assert.True(ReferenceEquals(loaded, null));
        }
    }
}
