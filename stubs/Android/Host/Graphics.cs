// Stand-in for Android.Graphics(.Drawables) of the Android OS: colors, paints, drawables and an ARGB bitmap that compresses to PNG.
using System;
using System.IO;
using System.IO.Compression;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b, int a) { argb = a << 24 | r << 16 | g << 8 | b; }
        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;
        public int ToArgb() => argb;
        public static readonly Color Black = new Color(unchecked((int)0xFF000000));
        public static readonly Color White = new Color(unchecked((int)0xFFFFFFFF));
        public static implicit operator int(Color c) => c.argb;
    }

    public class PathEffect : Java.Lang.Object { }

    public class DashPathEffect : PathEffect
    {
        public DashPathEffect(float[] intervals, float phase)
        {
            if (intervals.Length < 2 || intervals.Length % 2 != 0)
                throw new ArgumentException("intervals array must have an even number of elements, at least 2");
            Intervals = (float[])intervals.Clone();
            Phase = phase;
        }
        public float[] Intervals { get; }
        public float Phase { get; }
    }

    public class Paint : Java.Lang.Object
    {
        public enum Style { Fill, Stroke, FillAndStroke }

        public Color Color { get; set; } = Color.Black;
        public float StrokeWidth { get; set; }
        public Style PaintStyle { get; private set; }
        public PathEffect PathEffect { get; private set; }
        public void SetStyle(Style style) => PaintStyle = style;
        public PathEffect SetPathEffect(PathEffect effect) => PathEffect = effect;
    }

    public class Bitmap : Java.Lang.Object
    {
        public enum CompressFormat { Png, Jpeg }
        public enum Config { Argb8888 }

        readonly int[] pixels;

        Bitmap(int width, int height) { Width = width; Height = height; pixels = new int[width * height]; }

        public int Width { get; }
        public int Height { get; }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0)
                throw new ArgumentException("width and height must be > 0");
            return new Bitmap(width, height);
        }

        public int GetPixel(int x, int y) => pixels[y * Width + x];
        public void SetPixel(int x, int y, Color color) => pixels[y * Width + x] = color.ToArgb();
        public void SetPixels(int[] colors, int offset, int stride, int x, int y, int width, int height)
        {
            for (int row = 0; row < height; row++)
                Array.Copy(colors, offset + row * stride, pixels, (y + row) * Width + x, width);
        }

        // PNG: 8-bit RGBA, one zlib stream of unfiltered scanlines.
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            if (format != CompressFormat.Png)
                return false;
            stream.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            var header = new byte[13];
            BigEndian(header, 0, Width);
            BigEndian(header, 4, Height);
            header[8] = 8;
            header[9] = 6;
            Chunk(stream, "IHDR", header);
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
                for (int y = 0; y < Height; y++)
                {
                    z.WriteByte(0);
                    for (int x = 0; x < Width; x++)
                    {
                        var c = new Color(pixels[y * Width + x]);
                        z.Write(new[] { c.R, c.G, c.B, c.A });
                    }
                }
            Chunk(stream, "IDAT", raw.ToArray());
            Chunk(stream, "IEND", Array.Empty<byte>());
            return true;
        }

        static void BigEndian(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var buf = new byte[data.Length + 12];
            BigEndian(buf, 0, data.Length);
            for (int i = 0; i < 4; i++) buf[4 + i] = (byte)type[i];
            data.CopyTo(buf, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= buf[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            BigEndian(buf, 8 + data.Length, (int)~crc);
            s.Write(buf);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public int ResourceId { get; internal set; }
    }

    public class ShapeDrawable : Drawable
    {
        public Paint Paint { get; } = new Paint();
    }
}
