/*
 * Builds QR code textures with ZXing, can lay a logo into their centre, and can save the result as
 * a PNG. GenBarCode gets raw pixels from GenBarCodePixels32, optionally overwrites a centred
 * square with logo pixels, and uploads them to an RGBA32 texture. GenAndSaveBarCode encodes that
 * texture to PNG and passes the bytes to FileUtils.
 */
using System;
using UnityEngine;
using ZXing;
using ZXing.QrCode;

namespace Zero.Game.Utils
{
    //二维码工具
    public class QRCodeUtils
    {
        //使用字符串生成二维码的像素信息，内置的转换方法
        private static Color32[] GenBarCodePixels32(string content, int width, int height)
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions
                {
                    Height = height,
                    Width = width
                }
            };
            // Returns per-pixel colours that GenBarCode copies directly into its texture.
            return writer.Write(content);
        }
        //使用字符串生成二维码，并返回Texture2D对象
        public static Texture2D GenBarCode(string content, int width, int height, Texture2D logo = null)
        {
            // Null or empty content returns null without creating a texture.
            if (string.IsNullOrEmpty(content))
            {
                return null;
            }

            Texture2D texture = new Texture2D(width, height, TextureFormat.RGBA32, false);
            Color32[] pixels = GenBarCodePixels32(content, width, height);

            if (null != logo)
            {
                // The mip level grows with the logo-to-code size ratio: a 512 logo on a 256 code
                // reads level 512 / 256 + 2 = 4, which is 32 by 32, or 1024 pixels.
                Color32[] logoPixels = logo.GetPixels32(logo.width / texture.width + 2);
                // The side length is taken as a square root, so with 32 the square starts at (256
                // - 32) / 2 = 112 and i runs while below 256 - 112 - 1 = 143.
                int logoSquareSize = (int)Math.Sqrt(logoPixels.Length);
                int logoSquareSize2 = logoSquareSize;
                int startX = (width - logoSquareSize) / 2;
                int startY = (height - logoSquareSize2) / 2;

                for (int i = startX; i < width - startX - 1; i++)
                {
                    for (int j = startY; j < height - startY - 1; j++)
                    {
                        // 二维码图片部分像素点颜色用logo背景图片部分像素点颜色覆盖
                        pixels[j * width + i] = logoPixels[(j - startY) * logoSquareSize + (i - startX)];
                    }
                }
            }

            texture.SetPixels32(pixels);
            texture.Apply();
            return texture;
        }
        //生成一个二维码并保存至指定的路径
        public static bool GenAndSaveBarCode(string content, int width, int height, string savePath, Texture2D logo = null)
        {
            Texture2D texture = GenBarCode(content, width, height, logo);
            if (texture == null)
            {
                return false;
            }
            // Returns false for empty content, and otherwise whatever FileUtils.CreateBinFile
            // reports for the PNG bytes.
            return FileUtils.CreateBinFile(savePath, texture.EncodeToPNG());
        }
    }
}
