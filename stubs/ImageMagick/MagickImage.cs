// Stand-in for Magick.NET's MagickImage on Mono, where Magick.NET's native library aborts a
// WinForms process. It does the work through System.Drawing (GDI+), with only the members that
// Form1 calls. Files are opened through managed streams, so MONO_IOMAP reaches their paths.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace ImageMagick
{
    public class MagickImage : IDisposable
    {
        private Bitmap bitmap;

        public MagickImage(string fileName)
        {
            using (Stream stream = File.OpenRead(fileName))
            using (Image image = Image.FromStream(stream)) {
                // A Bitmap made from a stream needs that stream for its life, so copy it.
                bitmap = new Bitmap(image);
            }
        }

        public void Transparent(MagickColor color)
        {
            bitmap.MakeTransparent(color.Color);
        }

        public void Composite(MagickImage image, CompositeOperator compose)
        {
            using (Graphics graphics = Graphics.FromImage(bitmap)) {
                graphics.DrawImage(image.bitmap, 0, 0, image.bitmap.Width, image.bitmap.Height);
            }
        }

        public void Scale(MagickGeometry geometry)
        {
            int width = geometry.Width;
            int height = geometry.Height;
            if (!geometry.IgnoreAspectRatio) {
                double ratio = Math.Min((double)width / bitmap.Width, (double)height / bitmap.Height);
                width = (int)Math.Round(bitmap.Width * ratio);
                height = (int)Math.Round(bitmap.Height * ratio);
            }
            Bitmap scaled = new Bitmap(bitmap, width, height);
            bitmap.Dispose();
            bitmap = scaled;
        }

        public void Write(string fileName)
        {
            string pattern = "*" + Path.GetExtension(fileName).ToUpperInvariant();
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FilenameExtension.Split(';').Contains(pattern));
            using (Stream stream = File.Create(fileName)) {
                bitmap.Save(stream, codec, null);
            }
        }

        public void Dispose()
        {
            bitmap.Dispose();
        }
    }
}
