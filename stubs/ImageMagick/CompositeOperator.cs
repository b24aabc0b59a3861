// Stand-in for Magick.NET's CompositeOperator on Mono (see MagickImage.cs): only Over, which
// Form1 uses.
namespace ImageMagick
{
    public enum CompositeOperator
    {
        Over
    }
}
