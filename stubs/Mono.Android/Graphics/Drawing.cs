// Stand-in for Android.Graphics bitmaps and drawing (Bitmap, BitmapFactory, Canvas, Paint, Matrix,
// PorterDuff, color filters) in Mono.Android: a bitmap knows its size and the encoded bytes it was
// read from (written back by Compress); drawing on a canvas leaves no trace, but a picture drawn
// whole onto a blank bitmap of its size becomes that bitmap's picture.
using System;
using System.IO;
using Android.Views;

namespace Android.Graphics
{
    [Flags]
    public enum PaintFlags { AntiAlias = 1, UnderlineText = 8, StrikeThruText = 16 }

    public class Bitmap : Java.Lang.Object
    {
        public enum CompressFormat { Jpeg = 0, Png = 1, Webp = 2 }
        public sealed class Config : Java.Lang.Object
        {
            Config() { }
            public static readonly Config Argb8888 = new Config();
        }

        byte[] encoded;
        Config config;

        internal Bitmap(int width, int height, Config config, byte[] encoded)
        {
            Width = width; Height = height; this.config = config ?? Config.Argb8888; this.encoded = encoded;
        }

        public int Width { get; }
        public int Height { get; }
        public bool IsRecycled { get; private set; }
        public void Recycle() { IsRecycled = true; }
        public Config GetConfig() => config;

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config, null);
        /// <summary>
        /// This stub ignores x, y and filter, and only swaps width and height for a quarter turn.
        /// Android crops the source to the given rectangle and applies the whole matrix.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            bool turned = m != null && Math.Abs(m.Rotation % 180) == 90;
            return new Bitmap(turned ? height : width, turned ? width : height, source.config, source.encoded);
        }
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(dstWidth, dstHeight, src.config, src.encoded);

        internal void Take(Bitmap source) { if (encoded == null && source != null && source.Width == Width && source.Height == Height) encoded = source.encoded; }

        /// <summary>Writes the encoded image the bitmap was read from; a bitmap made in memory has none.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            if (encoded == null || encoded.Length == 0) return false;
            stream.Write(encoded, 0, encoded.Length);
            return true;
        }

        internal static Bitmap Decode(byte[] data)
        {
            if (data == null) return null;
            if (data.Length == 0) return new Bitmap(1, 1, null, data); // blank placeholder art
            if (data.Length > 24 && data[0] == 0x89 && data[1] == 'P')
                return new Bitmap(BigEndian(data, 16), BigEndian(data, 20), null, data);
            if (data.Length > 4 && data[0] == 0xFF && data[1] == 0xD8)
                for (int i = 2; i + 9 < data.Length;)
                {
                    if (data[i] != 0xFF) return null;
                    int marker = data[i + 1], len = data[i + 2] << 8 | data[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC3) return new Bitmap(data[i + 7] << 8 | data[i + 8], data[i + 5] << 8 | data[i + 6], null, data);
                    i += 2 + len;
                }
            return null;
        }

        static int BigEndian(byte[] d, int at) => d[at] << 24 | d[at + 1] << 16 | d[at + 2] << 8 | d[at + 3];
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => Bitmap.Decode(data.AsSpan(offset, length).ToArray());
        public static Bitmap DecodeFile(string pathName) => File.Exists(pathName) ? Bitmap.Decode(File.ReadAllBytes(pathName)) : null;
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id)
        {
            var file = AppResources.FileOf(id, "drawable", "mipmap");
            return file == null ? null : Bitmap.Decode(File.ReadAllBytes(file));
        }
    }

    public class Matrix : Java.Lang.Object
    {
        internal float Rotation;
        public bool PostRotate(float degrees) { Rotation += degrees; return true; }
    }

    public class Canvas : Java.Lang.Object
    {
        readonly Bitmap bitmap;
        public Canvas(Bitmap bitmap) { this.bitmap = bitmap; }
        public int Width => bitmap?.Width ?? 0;
        public int Height => bitmap?.Height ?? 0;
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { if (left == 0 && top == 0) this.bitmap?.Take(bitmap); }
        public void DrawText(string text, float x, float y, Paint paint) { }
        public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { }
    }

    public class Paint : Java.Lang.Object
    {
        public enum Align { Left = 0, Center = 1, Right = 2 }
        public enum Style { Fill = 0, Stroke = 1, FillAndStroke = 2 }

        public Paint() { }
        /// <summary>
        /// Only the anti-alias flag is kept here, while Android applies every flag given, such as
        /// underline and strike-through.
        /// </summary>
        public Paint(PaintFlags flags) { AntiAlias = flags.HasFlag(PaintFlags.AntiAlias); }

        public Color Color { get; set; } = Color.Black;
        public int Alpha { get => Color.A; set => Color = new Color(Color.R, Color.G, Color.B, value); }
        public float TextSize { get; set; } = 12;
        public bool AntiAlias { get; set; }
        public Align TextAlign { get; set; }
        public Typeface Typeface { get; private set; }
        public Style PaintStyle { get; private set; }
        public ColorFilter ColorFilter { get; private set; }
        public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;
        public void SetStyle(Style style) { PaintStyle = style; }
        public ColorFilter SetColorFilter(ColorFilter filter) => ColorFilter = filter;
        public void SetShadowLayer(float radius, float dx, float dy, Color shadowColor) { }
        // Font metrics of a typical sans-serif face, in proportion to the text size.
        public float Ascent() => -0.928f * TextSize;
        public float Descent() => 0.244f * TextSize;
    }

    public static class PorterDuff
    {
        public enum Mode { Clear = 0, Src = 1, SrcIn = 5, SrcAtop = 9, Multiply = 13 }
    }

    public class ColorFilter : Java.Lang.Object { }

    public class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode) { Color = color; Mode = mode; }
        public Color Color { get; }
        public PorterDuff.Mode Mode { get; }
    }
}
