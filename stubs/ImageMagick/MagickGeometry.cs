// Stand-in for Magick.NET's MagickGeometry on Mono (see MagickImage.cs): a size, and whether
// Scale may change its aspect ratio.
namespace ImageMagick
{
    public class MagickGeometry
    {
        public MagickGeometry(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public bool IgnoreAspectRatio { get; set; }
    }
}
