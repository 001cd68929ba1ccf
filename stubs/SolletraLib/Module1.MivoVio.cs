// Stand-in for the native functions that MivoVio's (009) wrappers call on the global Module1 of the
// mixed-mode assembly (its decompiled Module1*.cs files stay out of the build).
using System.Runtime.InteropServices;

internal static partial class Module1
{
    /// <summary>
    /// Packs the chosen measurements into one mask: area 1, eccentricity 2, FLR1 4, FLR2 8, FLR3 16.
    /// </summary>
    internal static uint ComputeFlagBits([MarshalAs(UnmanagedType.U1)] bool area, [MarshalAs(UnmanagedType.U1)] bool eccentricity, [MarshalAs(UnmanagedType.U1)] bool flr1MeanIntensity, [MarshalAs(UnmanagedType.U1)] bool flr2MeanIntensity, [MarshalAs(UnmanagedType.U1)] bool flr3MeanIntensity)
    {
        int areaBit = area ? 1 : 0;
        int eccentricityBit = eccentricity ? 2 : 0;
        int flr1Bit = flr1MeanIntensity ? 4 : 0;
        int flr2Bit = flr2MeanIntensity ? 8 : 0;
        int flr3Bit = flr3MeanIntensity ? 16 : 0;
        return (uint)(flr3Bit + flr2Bit + flr1Bit + eccentricityBit + areaBit);
    }
}
