// Stand-in of the Android API (Android.Graphics, Android.Graphics.Drawables): Color, Bitmap, Matrix and
// BitmapFactory. Decoding reads the real size from the image bytes (PNG, JPEG, GIF, BMP); scaling
// and re-encoding into another format go through System.Drawing (libgdiplus under Mono).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b) : this(Argb(255, r, g, b)) { }
        public Color(int r, int g, int b, int a) : this(Argb(a, r, g, b)) { }

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;
        public int ToArgb() => argb;

        public static int Argb(int alpha, int red, int green, int blue) => (alpha << 24) | (red << 16) | (green << 8) | blue;
        public static int Rgb(int red, int green, int blue) => Argb(255, red, green, blue);

        static readonly Dictionary<string, int> names = new Dictionary<string, int>
        {
            ["black"] = unchecked((int)0xFF000000), ["darkgray"] = unchecked((int)0xFF444444), ["gray"] = unchecked((int)0xFF888888),
            ["lightgray"] = unchecked((int)0xFFCCCCCC), ["white"] = unchecked((int)0xFFFFFFFF), ["red"] = unchecked((int)0xFFFF0000),
            ["green"] = unchecked((int)0xFF00FF00), ["blue"] = unchecked((int)0xFF0000FF), ["yellow"] = unchecked((int)0xFFFFFF00),
            ["cyan"] = unchecked((int)0xFF00FFFF), ["magenta"] = unchecked((int)0xFFFF00FF), ["aqua"] = unchecked((int)0xFF00FFFF),
            ["fuchsia"] = unchecked((int)0xFFFF00FF), ["darkgrey"] = unchecked((int)0xFF444444), ["grey"] = unchecked((int)0xFF888888),
            ["lightgrey"] = unchecked((int)0xFFCCCCCC), ["lime"] = unchecked((int)0xFF00FF00), ["maroon"] = unchecked((int)0xFF800000),
            ["navy"] = unchecked((int)0xFF000080), ["olive"] = unchecked((int)0xFF808000), ["purple"] = unchecked((int)0xFF800080),
            ["silver"] = unchecked((int)0xFFC0C0C0), ["teal"] = unchecked((int)0xFF008080),
        };

        /// <summary>"#RRGGBB", "#AARRGGBB" or a colour name; anything else throws
        /// IllegalArgumentException("Unknown color"), as Android does.</summary>
        public static Color ParseColor(string colorString)
        {
            if (colorString == null) throw new Java.Lang.IllegalArgumentException("Unknown color");
            if (colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v))
                return new Color(colorString.Length == 7 ? unchecked((int)(v | 0xFF000000)) : unchecked((int)v));
            if (names.TryGetValue(colorString.ToLowerInvariant(), out int n)) return new Color(n);
            throw new Java.Lang.IllegalArgumentException("Unknown color");
        }

        public static implicit operator int(Color c) => c.argb;

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Red => new Color(unchecked((int)0xFFFF0000));
        public static Color Green => new Color(unchecked((int)0xFF00FF00));
        public static Color Blue => new Color(unchecked((int)0xFF0000FF));
        public static Color Gray => new Color(unchecked((int)0xFF888888));
        public static Color LightGray => new Color(unchecked((int)0xFFCCCCCC));
        public static Color DarkGray => new Color(unchecked((int)0xFF444444));
        public static Color Yellow => new Color(unchecked((int)0xFFFFFF00));
        public static Color Orange => new Color(unchecked((int)0xFFFFA500));
        public static Color Transparent => new Color(0);

        public override string ToString() => "#" + ((uint)argb).ToString("X8");
    }

    /// <summary>A decoded picture. It keeps the encoded bytes it came from, so compressing to the
    /// same format gives them back unchanged.</summary>
    public sealed class Bitmap : Java.Lang.Object, Android.OS.IParcelable
    {
        internal byte[] Encoded;
        internal string Format;               // "png", "jpeg", "gif", "bmp"
        internal System.Drawing.Bitmap Pixels; // only after scaling or creating

        internal Bitmap(byte[] encoded, string format, int width, int height) { Encoded = encoded; Format = format; Width = width; Height = height; }
        Bitmap(System.Drawing.Bitmap pixels) { Pixels = pixels; Width = pixels.Width; Height = pixels.Height; }

        public int Width { get; }
        public int Height { get; }
        /// <summary>
        /// ByteCount is always four bytes per pixel, whatever Config was asked for, whereas Android
        /// counts two per pixel for Rgb565 and one for Alpha8.
        /// </summary>
        public int ByteCount => Width * Height * 4;
        public bool IsRecycled { get; private set; }
        public void Recycle() { IsRecycled = true; Pixels?.Dispose(); }

        System.Drawing.Bitmap Draw()
        {
            if (Pixels != null) return Pixels;
            using (var ms = new MemoryStream(Encoded))
            using (var img = System.Drawing.Image.FromStream(ms))
                return new System.Drawing.Bitmap(img);
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            if (IsRecycled) throw new Java.Lang.IllegalStateException("Can't compress a recycled bitmap");
            // Compressing to the bitmap's own format writes the stored source bytes back verbatim,
            // for JPEG only at quality 100 or more, where Android re-encodes from the decoded
            // pixels.
            if (Encoded != null && format.Name == Format && (format.Name != "jpeg" || quality >= 100))
            {
                stream.Write(Encoded, 0, Encoded.Length);
                return true;
            }
            System.Drawing.Bitmap bmp;
            try { bmp = Draw(); }
            catch (Exception e) when (Encoded != null && (e is TypeInitializationException || e is DllNotFoundException))
            {
                // No libgdiplus on this machine: hand back the picture as it came.
                stream.Write(Encoded, 0, Encoded.Length);
                return true;
            }
            try
            {
                // Every format other than JPEG, Webp included, is saved as PNG here, while Android
                // writes WebP for Webp.
                if (format.Name == "jpeg")
                {
                    var codec = Array.Find(System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders(), c => c.MimeType == "image/jpeg");
                    var ps = new System.Drawing.Imaging.EncoderParameters(1);
                    // Quality outside 0 to 100 is clamped here, where Android throws
                    // IllegalArgumentException.
                    ps.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(0, Math.Min(100, quality)));
                    bmp.Save(stream, codec, ps);
                }
                else bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            }
            finally { if (bmp != Pixels) bmp.Dispose(); }
            return true;
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            if (src.Width == dstWidth && src.Height == dstHeight) return src;
            var from = src.Draw();
            try
            {
                var scaled = new System.Drawing.Bitmap(dstWidth, dstHeight);
                using (var g = System.Drawing.Graphics.FromImage(scaled)) g.DrawImage(from, 0, 0, dstWidth, dstHeight);
                return new Bitmap(scaled);
            }
            finally { if (from != src.Pixels) from.Dispose(); }
        }

        /// <summary>
        /// Config is ignored and the result always has System.Drawing's default 32-bit ARGB pixels,
        /// unlike Android, which allocates according to the Config.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(new System.Drawing.Bitmap(width, height));

        /// <summary>The region of the source turned by the matrix's rotation (in quarter turns).</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            var from = source.Draw();
            var turned = from.Clone(new System.Drawing.Rectangle(x, y, width, height), from.PixelFormat);
            if (from != source.Pixels) from.Dispose();
            // Any angle is rounded to the nearest quarter turn, with ties going to the even count:
            // 45 degrees gives 0 turns, 135 gives 2, and -90 gives 3. Android applies the exact
            // angle and any scale in the matrix.
            int quarters = ((int)Math.Round((m?.Degrees ?? 0) / 90) % 4 + 4) % 4;
            turned.RotateFlip(new[] { System.Drawing.RotateFlipType.RotateNoneFlipNone, System.Drawing.RotateFlipType.Rotate90FlipNone,
                                      System.Drawing.RotateFlipType.Rotate180FlipNone, System.Drawing.RotateFlipType.Rotate270FlipNone }[quarters]);
            return new Bitmap(turned);
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            internal readonly string Name;
            CompressFormat(string name) { Name = name; }
            public static readonly CompressFormat Jpeg = new CompressFormat("jpeg");
            public static readonly CompressFormat Png = new CompressFormat("png");
            public static readonly CompressFormat Webp = new CompressFormat("webp");
        }

        public sealed class Config : Java.Lang.Object
        {
            Config() { }
            public static readonly Config Argb8888 = new Config(), Rgb565 = new Config(), Alpha8 = new Config();
        }
    }

    /// <summary>A transform for Bitmap.CreateBitmap; the stand-in keeps its rotation only.</summary>
    public class Matrix : Java.Lang.Object
    {
        internal float Degrees;
        public bool PostRotate(float degrees) { Degrees += degrees; return true; }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
            public string OutMimeType { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; }
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeByteArray(data, offset, length, null);

        /// <summary>Null when the bytes are no image it knows (as Android returns null).</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            if (data == null || length <= 0) return null;
            var bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            // Only PNG, GIF, BMP and JPEG headers are recognised, so WebP data gives null here,
            // though Android decodes it.
            if (!ReadSize(bytes, out string format, out int w, out int h)) return null;
            if (opts != null)
            {
                // The out sizes are the header size even when InSampleSize shrinks the result,
                // whereas Android reports the sampled output size when InJustDecodeBounds is
                // false.
                opts.OutWidth = w; opts.OutHeight = h; opts.OutMimeType = "image/" + format;
                if (opts.InJustDecodeBounds) return null;
            }
            var bmp = new Bitmap(bytes, format, w, h);
            int sample = opts?.InSampleSize ?? 1;
            if (sample > 1)
            {
                int s = 1;
                while (s * 2 <= sample) s *= 2;   // Android rounds down to a power of two
                if (s > 1) bmp = Bitmap.CreateScaledBitmap(bmp, Math.Max(1, w / s), Math.Max(1, h / s), true);
            }
            return bmp;
        }

        public static Bitmap DecodeFile(string pathName) => DecodeFile(pathName, null);
        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (pathName == null || !File.Exists(pathName)) return null;
            var bytes = File.ReadAllBytes(pathName);
            return DecodeByteArray(bytes, 0, bytes.Length, opts);
        }

        public static Bitmap DecodeStream(Stream stream) => DecodeStream(stream, null, null);
        public static Bitmap DecodeStream(Stream stream, Rect outPadding, Options opts)
        {
            // A null stream throws here, while Android returns null.
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            var bytes = ms.ToArray();
            return DecodeByteArray(bytes, 0, bytes.Length, opts);
        }

        public static Bitmap DecodeResource(Resources res, int id) => DecodeResource(res, id, null);
        public static Bitmap DecodeResource(Resources res, int id, Options opts)
        {
            // The file is decoded at its stored size, whereas Android scales it by the resource
            // folder's density against the screen's.
            var file = res.FindFile(id, "drawable") ?? res.FindFile(id, "mipmap");
            return file == null ? null : DecodeFile(file, opts);
        }

        /// <summary>The format and pixel size from the image header.</summary>
        internal static bool ReadSize(byte[] b, out string format, out int width, out int height)
        {
            format = null; width = height = 0;
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            {
                format = "png";
                width = BE32(b, 16); height = BE32(b, 20);
                return width > 0 && height > 0;
            }
            if (b.Length >= 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F')
            {
                format = "gif";
                width = b[6] | b[7] << 8; height = b[8] | b[9] << 8;
                return width > 0 && height > 0;
            }
            if (b.Length >= 26 && b[0] == 'B' && b[1] == 'M')
            {
                format = "bmp";
                width = BitConverter.ToInt32(b, 18); height = Math.Abs(BitConverter.ToInt32(b, 22));
                return width > 0 && height > 0;
            }
            if (b.Length >= 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                format = "jpeg";
                int i = 2;
                while (i + 9 < b.Length)
                {
                    if (b[i] != 0xFF) { i++; continue; }
                    byte marker = b[i + 1];
                    if (marker == 0xFF) { i++; continue; }
                    if (marker == 0xD8 || marker == 0x01 || (marker >= 0xD0 && marker <= 0xD7)) { i += 2; continue; }
                    int len = b[i + 2] << 8 | b[i + 3];
                    bool sof = marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
                    if (sof)
                    {
                        height = b[i + 5] << 8 | b[i + 6];
                        width = b[i + 7] << 8 | b[i + 8];
                        return width > 0 && height > 0;
                    }
                    i += 2 + len;
                }
                return false;
            }
            return false;
        }

        static int BE32(byte[] b, int i) => b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
    }

    public class Rect : Java.Lang.Object
    {
        public Rect() { }
        public Rect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Left, Top, Right, Bottom;
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal int ResourceId;
        internal virtual string Describe()
            => ResourceId != 0 ? Android.Device.Current?.Resources.NameOf(ResourceId) ?? "#" + ResourceId : "drawable";
    }

    public class BitmapDrawable : Drawable
    {
        /// <summary>
        /// The Resources argument is ignored, so no target density is taken from it as Android
        /// does.
        /// </summary>
        public BitmapDrawable(Resources res, Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
        internal override string Describe() => Bitmap == null ? "no image" : $"image {Bitmap.Width}x{Bitmap.Height}";
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; }
        internal override string Describe() => "colour " + Color;
    }
}
