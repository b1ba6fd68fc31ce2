// Stand-in for ZXing.Net's Unity build (not on this machine; the NuGet package has no Color32 overloads): no code is drawn or read.
using UnityEngine;

namespace ZXing
{
    public enum BarcodeFormat
    {
        QR_CODE = 2048
    }

    public class Result
    {
        public Result(string text) { Text = text; }
        public string Text { get; }
    }

    public class BarcodeReader
    {
        // Nothing is decoded: the caller's "no code found" path.
        public Result Decode(Color32[] rawColor32, int width, int height) => null;
    }

    public class BarcodeWriter
    {
        public BarcodeFormat Format { get; set; }
        public Common.EncodingOptions Options { get; set; } = new Common.EncodingOptions();

        // A blank white image of the options' size.
        public Color32[] Write(string contents)
        {
            var pixels = new Color32[Options.Width * Options.Height];
            for (int i = 0; i < pixels.Length; i++) pixels[i] = new Color32(255, 255, 255, 255);
            return pixels;
        }
    }
}

namespace ZXing.Common
{
    public class EncodingOptions
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public int Margin { get; set; }
    }
}

namespace ZXing.QrCode
{
    public class QrCodeEncodingOptions : Common.EncodingOptions
    {
        public string CharacterSet { get; set; }
    }
}
