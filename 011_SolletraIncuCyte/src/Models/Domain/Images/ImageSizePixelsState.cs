/*
 * Holds a pixel width and height in public fields, as the plain state counterpart of
 * ImageSizePixels. It can be built from that type, a drawing size or an ImageSizeState. Its Create
 * factories return null when the source, or either nullable dimension, is null. The two
 * ApplyToNonZero overloads copy its dimensions onto an image size target, each with its own rule
 * for which sides change.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Images
{
public class ImageSizePixelsState
{
    public int Width;

    public int Height;

    public static ImageSizePixelsState Create(ImageSizePixels val)
    {
        return val == null ? null : new ImageSizePixelsState(val.Width, val.Height);
    }

    public static ImageSizePixelsState Create(int? width, int? height)
    {
        // Both dimensions must be present; Create(640, null) returns null rather than a
        // half-filled state.
        return width == null || height == null ? null : new ImageSizePixelsState(width.Value, height.Value);
    }

    public ImageSizePixelsState()
        : this(0, 0)
    {
    }

    public ImageSizePixelsState(ImageSizePixelsState pixels)
        : this(pixels.Width, pixels.Height)
    {
    }

    public ImageSizePixelsState(ImageSizePixels pixels)
        : this(pixels.Width, pixels.Height)
    {
    }

    public ImageSizePixelsState(System.Drawing.Size pixels)
        : this(pixels.Width, pixels.Height)
    {
    }

    public ImageSizePixelsState(ImageSizeState size)
        : this(size.Width_pixels, size.Height_pixels)
    {
    }

    public ImageSizePixelsState(int aWidth, int aHeight)
    {
        Width = aWidth;
        Height = aHeight;
    }

    public void ApplyToNonZero(ImageSizeState target)
    {
        if (target == null)
        {
            return;
        }

        // For a state target, only dimensions that are already non-zero are replaced. With target
        // 0x480 and this 640x512, the result is 0x512.
        if (target.Width_pixels != 0)
        {
            target.Width_pixels = Width;
        }

        if (target.Height_pixels != 0)
        {
            target.Height_pixels = Height;
        }
    }

    public void ApplyToNonZero(ImageSize target)
    {
        if (target == null)
        {
            return;
        }

        // For an ImageSize target, a zero dimension is filled from this object and a non-zero one
        // is kept. Target 0x480 with this 640x512 becomes 640x480.
        int width = (target.Size_pixels.Width == 0) ? this.Width : target.Size_pixels.Width;
        int height = (target.Size_pixels.Height == 0) ? this.Height : target.Size_pixels.Height;

        // Assigning through the setter also clears the target's cached millimetre size and areas.
        target.Size_pixels = new System.Drawing.Size(width, height);
    }

    public override string ToString()
    {
        return String.Format("({0}wX{1}h)", Width, Height);
    }
}
}
