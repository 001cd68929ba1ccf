using System;
using System.Text;

namespace Solletra.Drawing
{
    /// <summary>
    /// Maps 16-bit (HDR) pixel values to display (SDR) values and to real values.
    /// </summary>
    public interface IHdrSdrTransform
    {
        float transformPixel(UInt16 value);
        float ToFloat(UInt16 value);
    }

    /// <summary>
    /// How much of A (100) against B (0) a blend takes.
    /// </summary>
    public interface IFloatABlendB
    {
        SystemNamespaceExtensions.FloatPercentage Value { get; }
    }

    public interface IDebugDescribable
    {
        void AppendDebugDescription(StringBuilder sb);
        string DebugDescription { get; }
    }
}
