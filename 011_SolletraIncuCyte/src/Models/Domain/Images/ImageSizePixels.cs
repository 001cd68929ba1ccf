/*
 * Holds a pixel width and height that cannot change after construction. Every constructor funnels
 * into the int constructor, whether it starts from a copy, a state object, a drawing size or
 * unsigned values. Json.NET uses the parameterless constructor and fills the private setters
 * through the JsonProperty attributes. The Create factory maps a null state to null.
 */
using System;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images
{
public class ImageSizePixels
{
    [JsonConstructor]
    public ImageSizePixels()
        : this(0, 0)
    {
    }

    public ImageSizePixels(ImageSizePixels pixels)
        : this(pixels.Width, pixels.Height)
    {
    }

    public ImageSizePixels(ImageSizePixelsState pixels)
        : this(pixels.Width, pixels.Height)
    {
    }

    public ImageSizePixels(System.Drawing.Size pixels)
        : this(pixels.Width, pixels.Height)
    {
    }

    /// <summary>
    /// Convert.ToInt32 throws OverflowException for values above int.MaxValue instead of wrapping
    /// to a negative size.
    /// </summary>
    public ImageSizePixels(uint aWidth, uint aHeight)
        : this(Convert.ToInt32(aWidth), Convert.ToInt32(aHeight))
    {
    }

    public ImageSizePixels(int aWidth, int aHeight)
    {
        Width = aWidth;
        Height = aHeight;
    }

    [JsonProperty()]
    public int Width
    {
        get;
        private set;
    }

    [JsonProperty()]
    public int Height
    {
        get;
        private set;
    }

    public override string ToString()
    {
        return "({0},{1}) (w,h pix)".FormatSafe(Width, Height);
    }

    public override bool Equals(object obj)
    {
        ImageSizePixels s = obj as ImageSizePixels;
        return
            (s == null) ?
            false :
            Width == s.Width && Height == s.Height;
    }

    public override int GetHashCode()
    {
        // With an XOR hash, a size and its transpose share a hash code (3 by 5 and 5 by 3 both
        // give 6), and Equals still tells them apart.
        return Width.GetHashCode() ^ Height.GetHashCode();
    }

    public static ImageSizePixels Create(ImageSizePixelsState aState)
    {
        return aState == null ? null : new ImageSizePixels(aState);
    }
}
}
