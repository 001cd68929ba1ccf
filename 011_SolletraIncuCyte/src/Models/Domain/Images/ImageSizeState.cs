/*
 * Holds pixel width, pixel height and microns per pixel in public fields, as the plain state form
 * of ImageSize. Constructors copy from either type. The CreateCoercingNull factories turn a null
 * source into an all-zero state, and the parameterless constructor leaves every field at its
 * default.
 */
using System;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Images
{  
public class ImageSizeState
{
    public int Width_pixels;
    public int Height_pixels;
    public float MicronsPerPixel;

    public static ImageSizeState CreateCoercingNull(ImageSizeState aState)
    {
        return
            aState == null ?
                new ImageSizeState() :
                new ImageSizeState(aState);
    }

    public static ImageSizeState CreateCoercingNull(ImageSize aState)
    {
        return
            aState == null ?
                new ImageSizeState() :
                new ImageSizeState(aState);
    }

    public ImageSizeState()
    {
    }
    /// <summary>
    /// Builds a temporary ImageSize and copies its fields back out through the ImageSize
    /// constructor.
    /// </summary>
    public ImageSizeState(int width, int height, float mpp)
        : this(new ImageSize(width, height, mpp))
    {
    }
    public ImageSizeState(System.Drawing.Size sz, float mpp)
        : this(sz.Width, sz.Height, mpp)
    {
    }
    public ImageSizeState(ImageSizeState aSize)
    {
        Width_pixels = aSize.Width_pixels;
        Height_pixels = aSize.Height_pixels;
        MicronsPerPixel = aSize.MicronsPerPixel;
    }

    public ImageSizeState(ImageSize aSize)
    {
        Width_pixels = aSize.Size_pixels.Width;
        Height_pixels = aSize.Size_pixels.Height;
        MicronsPerPixel = aSize.MicronsPerPixel;
    }

    public override string ToString()
    {
        // Prints height before width, so an image 640 wide and 480 high reads as 480hX640w.
        return String.Format("{0}hX{1}w {2}mpp", Height_pixels, Width_pixels, MicronsPerPixel);
    }
}
}
