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
            string data = Path.Combine(Path.GetTempPath(), "ToolTests"), saved = Application.dataPath;
            if (Directory.Exists(data)) Directory.Delete(data, true);
            Application.dataPath = data;
            try
            {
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
            }
            finally
            {
                Application.dataPath = saved;
                Directory.Delete(data, true);
            }
        }
    }
}
