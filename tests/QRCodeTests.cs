using System;
using System.IO;
using UnityEngine;
using Xunit;
using Zero.Game.Utils;
using ZXing;

namespace Tests
{
    /// Job 21: QRCodeUtils draws a text as a QR code, and saves it; an empty text gives nothing.
    public class QRCodeTests : SceneTest
    {
        [Fact]
        public void TheCodeDecodesBackToTheTextAndIsSavedWhileAnEmptyTextSavesNothing()
        {
            const string text = "https://example.test/invite?code=42&from=ball";
            Texture2D code = QRCodeUtils.GenBarCode(text, 200, 200);
            Assert.Equal(200, code.width);
            Color32[] pixels = code.GetPixels32(0);
            byte[] rgb = new byte[pixels.Length * 3];
            for (int i = 0; i < pixels.Length; i++)
            {
                rgb[i * 3] = pixels[i].r;
                rgb[i * 3 + 1] = pixels[i].g;
                rgb[i * 3 + 2] = pixels[i].b;
            }
            Result result = new BarcodeReaderGeneric().Decode(new RGBLuminanceSource(rgb, 200, 200, RGBLuminanceSource.BitmapFormat.RGB24));
            Assert.NotNull(result);
            Assert.Equal(BarcodeFormat.QR_CODE, result.BarcodeFormat);
            Assert.Equal(text, result.Text);

            string path = Path.Combine(Path.GetTempPath(), "qr-" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                Assert.True(QRCodeUtils.GenAndSaveBarCode(text, 200, 200, path));
                Assert.True(File.Exists(path));
                File.Delete(path);
                Assert.Null(QRCodeUtils.GenBarCode(string.Empty, 200, 200));
                Assert.False(QRCodeUtils.GenAndSaveBarCode(string.Empty, 200, 200, path));
                Assert.False(File.Exists(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
