using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// Job 23: the capture tool saves a numbered screenshot for each S key press.
    public class ToolTests : SceneTest
    {
        [Fact]
        public void EachSPressSavesTheNextNumberedCapture()
        {
            string data = Path.Combine(Path.GetTempPath(), "ToolTests");
            if (Directory.Exists(data)) Directory.Delete(data, true);
            Application.dataPath = data;
            Screen.width = 64;
            Screen.height = 32;
            new GameObject("capture").AddComponent<ModelCaptureLogic>();

            Input.PressKey(KeyCode.S);
            PlayerLoop.RunFrame();
            Input.ReleaseKey(KeyCode.S);
            PlayerLoop.RunFrame();
            Input.PressKey(KeyCode.S);
            PlayerLoop.RunFrame();
            PlayerLoop.RunFrame();

            string dir = Path.Combine(data, "Test/ModelTexture");
            Assert.Equal(new[] { "01.png", "02.png" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            byte[] png = File.ReadAllBytes(Path.Combine(dir, "01.png"));
            Assert.Equal(64, png[19]);
            Assert.Equal(32, png[23]);
        }
    }
}
