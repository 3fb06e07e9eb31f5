// Stand-in for Android.Graphics(.Drawables) of the Android OS: colors, paints, drawables and an ARGB bitmap that compresses to PNG.
using System;
using System.IO;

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

        /// <summary>
        /// An x past the width wraps into the next row, and only indexes outside the whole array
        /// throw, whereas Android's getPixel and setPixel throw for any x or y outside the bitmap.
        /// </summary>
        public int GetPixel(int x, int y) => pixels[y * Width + x];
        public void SetPixel(int x, int y, Color color) => pixels[y * Width + x] = color.ToArgb();
        /// <summary>
        /// Android checks the region and the stride against the bitmap and throws; this copies the
        /// rows without either check.
        /// </summary>
        public void SetPixels(int[] colors, int offset, int stride, int x, int y, int width, int height)
        {
            for (int row = 0; row < height; row++)
                Array.Copy(colors, offset + row * stride, pixels, (y + row) * Width + x, width);
        }

        // PNG (8-bit RGBA) written by StbImageWriteSharp.
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            // JPEG gives false here with nothing written, where Android encodes it.
            if (format != CompressFormat.Png)
                return false;
            var rgba = new byte[pixels.Length * 4];
            for (int i = 0; i < pixels.Length; i++)
            {
                var c = new Color(pixels[i]);
                rgba[i * 4] = c.R; rgba[i * 4 + 1] = c.G; rgba[i * 4 + 2] = c.B; rgba[i * 4 + 3] = c.A;
            }
            new StbImageWriteSharp.ImageWriter().WritePng(rgba, Width, Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
            return true;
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
