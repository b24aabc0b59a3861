// Stand-in for Magick.NET's MagickColor on Mono (see MagickImage.cs): only FromRgb, which Form1
// calls.
using System.Drawing;

namespace ImageMagick
{
    public class MagickColor
    {
        internal Color Color { get; private set; }

        public static MagickColor FromRgb(byte red, byte green, byte blue)
        {
            return new MagickColor { Color = Color.FromArgb(red, green, blue) };
        }
    }
}
