/*
 * Holds an image area in square microns as a single float, with conversions to and from square
 * millimetres. Instances cannot change after construction, and a null source passed to the copying
 * factory or copy constructor gives a zero area.
 */
using System.Drawing;


namespace Solletra.IncuCyte.Models.Domain.Images
{  
public class ImageAreaMicronsSq
{
    public static ImageAreaMicronsSq FromSize_mm(System.Drawing.SizeF mm)
    {
        // Each side is scaled to microns before multiplying, so a 0.5 by 0.2 mm size gives 500 *
        // 200 = 100000 square microns.
        return new ImageAreaMicronsSq(mm.Width * 1000f * mm.Height * 1000f);
    }

    public static ImageAreaMicronsSq FromArea_mmSq(ImageAreaMillimetersSq mmSq)
    {
        return mmSq == null ? new ImageAreaMicronsSq() : mmSq.ToMicronsSq();
    }

    public ImageAreaMicronsSq()
        : this(0)
    {
    }

    public ImageAreaMicronsSq(float aValue)
    {
        Value = aValue;
    }
    public ImageAreaMicronsSq(ImageAreaMicronsSq aValue)
    {
        Value = aValue != null ?
            aValue.Value :
            0f;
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

    public ImageAreaMillimetersSq ToArea_mmSq()
    {
        // One square millimetre is 1000 by 1000 square microns, so 100000 square microns becomes
        // 0.1.
        return new ImageAreaMillimetersSq(Value / 1000f / 1000f);
    }
}
}
