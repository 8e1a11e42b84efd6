// Part of the Unity stand-in: image files for textures (PNG written with stored deflate blocks; a read takes the size only).
using System.IO;
using System.Text;

namespace UnityEngine
{
    internal static class Images
    {
        static uint[] s_Crc;

        static uint Crc(byte[] data, int offset, int count)
        {
            if (s_Crc == null)
            {
                s_Crc = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    s_Crc[n] = c;
                }
            }
            uint crc = 0xFFFFFFFFu;
            for (int i = offset; i < offset + count; i++) crc = s_Crc[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFFu;
        }

        static void BE(Stream s, uint v)
        {
            s.WriteByte((byte)(v >> 24));
            s.WriteByte((byte)(v >> 16));
            s.WriteByte((byte)(v >> 8));
            s.WriteByte((byte)v);
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            BE(s, (uint)data.Length);
            byte[] buf = new byte[data.Length + 4];
            Encoding.ASCII.GetBytes(type).CopyTo(buf, 0);
            data.CopyTo(buf, 4);
            s.Write(buf, 0, buf.Length);
            BE(s, Crc(buf, 0, buf.Length));
        }

        /// A texture of the image's size (from a PNG or JPEG header; 0 by 0 otherwise), pixels blank.
        internal static Texture2D Read(byte[] b)
        {
            int w = 0, h = 0;
            // Unity's Texture2D.LoadImage decodes the pixels into the texture it is called on,
            // while this takes only the width and height from the header and returns a new texture
            // with blank pixels.
            if (b.Length >= 24 && b[0] == 137 && b[1] == 80 && b[2] == 78 && b[3] == 71)
            {
                w = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                h = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
            }
            else if (b.Length > 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                for (int i = 2; i + 8 < b.Length;)
                {
                    if (b[i] != 0xFF) break;
                    int marker = b[i + 1], len = (b[i + 2] << 8) | b[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC2)
                    {
                        h = (b[i + 5] << 8) | b[i + 6];
                        w = (b[i + 7] << 8) | b[i + 8];
                        break;
                    }
                    i += 2 + len;
                }
            }
            return new Texture2D(w, h);
        }

        /// Rows are stored bottom first in Unity textures and top first in PNG.
        internal static byte[] Encode(int width, int height, Color32[] pixels)
        {
            byte[] raw = new byte[height * (width * 4 + 1)];
            int p = 0;
            for (int y = height - 1; y >= 0; y--)
            {
                raw[p++] = 0;
                for (int x = 0; x < width; x++)
                {
                    Color32 c = pixels[y * width + x];
                    raw[p++] = c.r;
                    raw[p++] = c.g;
                    raw[p++] = c.b;
                    raw[p++] = c.a;
                }
            }
            MemoryStream z = new MemoryStream();
            z.WriteByte(0x78);
            z.WriteByte(0x01);
            for (int i = 0; i < raw.Length || i == 0; i += 65535)
            {
                int n = System.Math.Min(65535, raw.Length - i);
                z.WriteByte((byte)(i + n >= raw.Length ? 1 : 0));
                z.WriteByte((byte)n);
                z.WriteByte((byte)(n >> 8));
                z.WriteByte((byte)~n);
                z.WriteByte((byte)(~n >> 8));
                z.Write(raw, i, n);
            }
            uint a = 1, b = 0;
            foreach (byte v in raw)
            {
                a = (a + v) % 65521;
                b = (b + a) % 65521;
            }
            BE(z, (b << 16) | a);

            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            MemoryStream ihdr = new MemoryStream();
            BE(ihdr, (uint)width);
            BE(ihdr, (uint)height);
            ihdr.Write(new byte[] { 8, 6, 0, 0, 0 }, 0, 5);
            Chunk(png, "IHDR", ihdr.ToArray());
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
    }
}
