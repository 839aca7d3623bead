// Stand-in for a signature-pad control for Xamarin.Forms, written from its callers only (not the
// real library). There is no touch screen: the officer's strokes are typed into an entry, one
// stroke after another separated by ';', each a list of points "x,y" separated by spaces, e.g.
// "10,40 30,10 50,40; 20,30 40,30". GetImageStreamAsync draws them (black on white) into a PNG.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SignaturePad.Forms
{
    public class SignaturePadView : ContentView
    {
        const int Margin = 4;
        const int MaxSize = 2000;

        readonly Entry _strokes;

        public SignaturePadView()
        {
            _strokes = new Entry { Placeholder = "strokes: x,y x,y; x,y x,y" };
            var clear = new Button { Text = "Clear" };
            clear.Clicked += (sender, args) => Clear();
            Content = new StackLayout { Children = { _strokes, clear } };
        }

        /// <summary>The strokes drawn so far, each a list of points (points that don't read as "x,y" are left out).</summary>
        public IList<IList<Point>> Strokes
        {
            get
            {
                var strokes = new List<IList<Point>>();
                foreach (string stroke in (_strokes.Text ?? "").Split(';'))
                {
                    var points = new List<Point>();
                    foreach (string point in stroke.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] xy = point.Split(',');
                        if (xy.Length == 2
                            && int.TryParse(xy[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out int x)
                            && int.TryParse(xy[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int y)
                            && x >= 0 && y >= 0 && x < MaxSize && y < MaxSize)
                        {
                            points.Add(new Point(x, y));
                        }
                    }
                    if (points.Count > 0)
                        strokes.Add(points);
                }
                return strokes;
            }
        }

        public void Clear()
        {
            _strokes.Text = string.Empty;
        }

        /// <summary>The drawing as a PNG image stream, or null when nothing was drawn.</summary>
        public Task<Stream> GetImageStreamAsync()
        {
            IList<IList<Point>> strokes = Strokes;
            if (strokes.Count == 0)
                return Task.FromResult<Stream>(null);

            int width = 1, height = 1;
            foreach (var stroke in strokes)
                foreach (var point in stroke)
                {
                    width = Math.Max(width, (int)point.X + 1 + Margin);
                    height = Math.Max(height, (int)point.Y + 1 + Margin);
                }
            var pixels = new byte[width * height];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = 0xFF;
            foreach (var stroke in strokes)
                for (int i = 0; i < stroke.Count; i++)
                    Line(pixels, width, stroke[i], stroke[i == 0 ? 0 : i - 1]);
            // Unlike the library's GetImageStreamAsync, which takes the image format (PNG or JPEG)
            // as an argument, this stub takes no arguments and always returns a PNG.
            return Task.FromResult<Stream>(new MemoryStream(Png(pixels, width, height)));
        }

        // Bresenham line between two points.
        static void Line(byte[] pixels, int width, Point from, Point to)
        {
            int x0 = (int)from.X, y0 = (int)from.Y, x1 = (int)to.X, y1 = (int)to.Y;
            int dx = Math.Abs(x1 - x0), dy = -Math.Abs(y1 - y0);
            int sx = x0 < x1 ? 1 : -1, sy = y0 < y1 ? 1 : -1, error = dx + dy;
            while (true)
            {
                pixels[y0 * width + x0] = 0;
                if (x0 == x1 && y0 == y1)
                    return;
                int e2 = 2 * error;
                if (e2 >= dy) { error += dy; x0 += sx; }
                if (e2 <= dx) { error += dx; y0 += sy; }
            }
        }

        // An 8-bit greyscale PNG: signature, IHDR, IDAT (zlib, filter 0 each row), IEND.
        static byte[] Png(byte[] pixels, int width, int height)
        {
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);

            var header = new byte[13];
            BigEndian(header, 0, (uint)width);
            BigEndian(header, 4, (uint)height);
            header[8] = 8;
            Chunk(png, "IHDR", header);

            var data = new MemoryStream();
            using (var zlib = new ZLibStream(data, CompressionLevel.Optimal, true))
                for (int y = 0; y < height; y++)
                {
                    zlib.WriteByte(0);
                    zlib.Write(pixels, y * width, width);
                }
            Chunk(png, "IDAT", data.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            var bytes = new byte[12 + data.Length];
            BigEndian(bytes, 0, (uint)data.Length);
            for (int i = 0; i < 4; i++)
                bytes[4 + i] = (byte)type[i];
            Array.Copy(data, 0, bytes, 8, data.Length);
            BigEndian(bytes, 8 + data.Length, Crc32(bytes, 4, 4 + data.Length));
            png.Write(bytes, 0, bytes.Length);
        }

        static void BigEndian(byte[] bytes, int offset, uint value)
        {
            bytes[offset] = (byte)(value >> 24);
            bytes[offset + 1] = (byte)(value >> 16);
            bytes[offset + 2] = (byte)(value >> 8);
            bytes[offset + 3] = (byte)value;
        }

        static uint Crc32(byte[] bytes, int offset, int count)
        {
            uint crc = 0xFFFFFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= bytes[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            return ~crc;
        }
    }
}
