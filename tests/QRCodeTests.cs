using System;
using System.IO;
using System.IO.Compression;
using Xunit;
using Zero.Game.Utils;
using ZXing;

namespace Tests
{
    /// QR codes: QRCodeUtils draws the text as a code and saves it as a PNG that reads back.
    public class QRCodeTests : SceneTest
    {
        [Fact]
        public void GenAndSaveBarCodeWritesAPngThatDecodesBackToTheText()
        {
            const string text = "https://example.test/invite?code=42&from=ball";
            string path = Path.Combine(Path.GetTempPath(), "qr-" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                Assert.True(QRCodeUtils.GenAndSaveBarCode(text, 200, 200, path));
                int width, height;
                byte[] rgb = ReadPng(File.ReadAllBytes(path), out width, out height);
                Assert.Equal(200, width);
                Assert.Equal(200, height);
                Result result = new BarcodeReaderGeneric().Decode(new RGBLuminanceSource(rgb, width, height, RGBLuminanceSource.BitmapFormat.RGB24));
                Assert.NotNull(result);
                Assert.Equal(BarcodeFormat.QR_CODE, result.BarcodeFormat);
                Assert.Equal(text, result.Text);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void EmptyContentSavesNothing()
        {
            string path = Path.Combine(Path.GetTempPath(), "qr-" + Guid.NewGuid().ToString("N") + ".png");
            Assert.False(QRCodeUtils.GenAndSaveBarCode(string.Empty, 200, 200, path));
            Assert.False(File.Exists(path));
        }

        /// The RGB pixels, top row first, of an 8-bit RGBA PNG whose rows are unfiltered.
        static byte[] ReadPng(byte[] png, out int width, out int height)
        {
            width = height = 0;
            MemoryStream idat = new MemoryStream();
            for (int i = 8; i < png.Length;)
            {
                int len = (png[i] << 24) | (png[i + 1] << 16) | (png[i + 2] << 8) | png[i + 3];
                string type = System.Text.Encoding.ASCII.GetString(png, i + 4, 4);
                if (type == "IHDR")
                {
                    width = (png[i + 8] << 24) | (png[i + 9] << 16) | (png[i + 10] << 8) | png[i + 11];
                    height = (png[i + 12] << 24) | (png[i + 13] << 16) | (png[i + 14] << 8) | png[i + 15];
                    Assert.Equal(8, png[i + 16]);
                    Assert.Equal(6, png[i + 17]);
                }
                else if (type == "IDAT")
                {
                    idat.Write(png, i + 8, len);
                }
                i += len + 12;
            }
            MemoryStream raw = new MemoryStream();
            using (DeflateStream inflate = new DeflateStream(new MemoryStream(idat.ToArray(), 2, (int)idat.Length - 2), CompressionMode.Decompress))
            {
                inflate.CopyTo(raw);
            }
            byte[] rows = raw.ToArray();
            byte[] rgb = new byte[width * height * 3];
            for (int y = 0; y < height; y++)
            {
                int row = y * (width * 4 + 1);
                Assert.Equal(0, rows[row]);
                for (int x = 0; x < width; x++)
                {
                    Array.Copy(rows, row + 1 + x * 4, rgb, (y * width + x) * 3, 3);
                }
            }
            return rgb;
        }
    }
}
