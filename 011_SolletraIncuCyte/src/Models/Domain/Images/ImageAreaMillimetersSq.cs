/*
 * Holds an area in square millimetres, built from a millimetre size, a raw value or a copy, where
 * a null copy source gives zero. ToMicronsSq converts it up to square microns.
 */
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Images
{
public class ImageAreaMillimetersSq
{
    public static ImageAreaMillimetersSq FromSize_mm(System.Drawing.SizeF mm)
    {
        return new ImageAreaMillimetersSq(mm.Width * mm.Height);
    }

    public ImageAreaMillimetersSq()
        : this(0)
    {
    }

    public ImageAreaMillimetersSq(ImageAreaMillimetersSq aValue)
    {
        Value = aValue != null ?
            aValue.Value :
            0f;
    }

    public ImageAreaMillimetersSq(float aValue)
    {
        Value = aValue;
    }

    public float Value
    {
        get;
        private set;
    }

    public override string ToString()
    {
        return Value.ToString();
    }

    public ImageAreaMicronsSq ToMicronsSq()
    {
        // Scales by 1000 per side, so 0.1 square millimetres becomes 100000 square microns.
        return new ImageAreaMicronsSq(Value * 1000f * 1000f);
    }
}
}
