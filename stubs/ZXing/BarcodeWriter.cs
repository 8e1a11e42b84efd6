// Stand-in for the Unity flavour of ZXing.Net's BarcodeWriter: the package's generic writer, drawn as Color32 pixels.
using UnityEngine;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing
{
    public class BarcodeWriter : BarcodeWriter<Color32[]>
    {
        public BarcodeWriter()
        {
            Renderer = new Color32Renderer();
        }
    }
}

namespace ZXing.Rendering
{
    /// Dark modules black, the rest white, rows bottom-up as a texture takes them.
    public class Color32Renderer : IBarcodeRenderer<Color32[]>
    {
        public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content)
        {
            return Render(matrix, format, content, null);
        }

        public Color32[] Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            Color32 dark = new Color32(0, 0, 0, 255), light = new Color32(255, 255, 255, 255);
            int w = matrix.Width, h = matrix.Height;
            Color32[] pixels = new Color32[w * h];
            for (int y = 0; y < h; y++)
            {
                int row = (h - 1 - y) * w;
                for (int x = 0; x < w; x++)
                {
                    pixels[row + x] = matrix[x, y] ? dark : light;
                }
            }
            return pixels;
        }
    }
}
