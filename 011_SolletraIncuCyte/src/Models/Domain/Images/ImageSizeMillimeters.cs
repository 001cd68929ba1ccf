/*
 * Stores a width and height in millimetres as floats that only the constructors set; the
 * parameterless form gives zero by zero.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
public class ImageSizeMillimeters
{
    public ImageSizeMillimeters()
        : this(0, 0)
    {
    }

    public ImageSizeMillimeters(float aWidth, float aHeight)
    {
        Width = aWidth;
        Height = aHeight;
    }

    public float Width
    {
        get;
        private set;
    }

    public float Height
    {
        get;
        private set;
    }
}
}
