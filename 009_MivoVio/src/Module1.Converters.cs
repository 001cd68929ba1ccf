// Module1's managed converters and flag packing, moved here from Module1.EngineHandoverAndExitCleanups.cs and Module1.cs (whose
// decompiled runtime stays out of the build) so that 009 compiles them as the assembly has them.
using System;
using System.Runtime.InteropServices;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using VelveVo;
using SolletraLib.Imaging;
using SolletraLib.Neurites;
using SolletraLib.ScratchWound;
using SolletraLib.Spheroid;
using SolletraLib.SSA;
using SolletraLib.SubPopAnalysis;
using NativeLayouts;

internal static unsafe partial class Module1
{
    /// <summary>
    /// Packs the chosen measurements into one mask: area 1, eccentricity 2, FLR1 4, FLR2 8, FLR3 16.
    /// The bits never overlap, so the sum equals a bitwise OR; area plus FLR2 gives 9, all five give
    /// 31.
    /// </summary>
    internal static uint ComputeFlagBits([MarshalAs(UnmanagedType.U1)] bool area, [MarshalAs(UnmanagedType.U1)] bool eccentricity, [MarshalAs(UnmanagedType.U1)] bool flr1MeanIntensity, [MarshalAs(UnmanagedType.U1)] bool flr2MeanIntensity, [MarshalAs(UnmanagedType.U1)] bool flr3MeanIntensity)
    {
        // The U1 attributes marshal each flag as a one-byte boolean. Each flag adds its own power
        // of two or zero, so all flags false gives 0, a mask with no measurement chosen.
        int areaBit = area ? 1 : 0;
        int eccentricityBit = eccentricity ? 2 : 0;
        int flr1Bit = flr1MeanIntensity ? 4 : 0;
        int flr2Bit = flr2MeanIntensity ? 8 : 0;
        int flr3Bit = flr3MeanIntensity ? 16 : 0;
        // The sum is formed as int and cast to uint. Its largest value is 31, so it can neither
        // overflow nor turn negative. A new measurement would need the next free bit, 32, to keep
        // the parts disjoint.
        return (uint) (flr3Bit + flr2Bit + flr1Bit + eccentricityBit + areaBit);
    }

    /// <summary>
    /// Each converter maps one enum value to one value on the other side and throws
    /// InteropException for anything unlisted; adding a value on one side needs a case in both
    /// directions.
    /// </summary>
    internal static BlendModeCode ConvertMasksBlendMode(CImageBlendEngine.MasksBlendMode mode)
    {
        // Only the two named blend modes are mapped. Any other value, such as an integer cast into
        // the enum that matches no member, falls out of the switch to the throw.
        switch (mode)
        {
            case CImageBlendEngine.MasksBlendMode.MASKS_BLEND_KEEP_CUMULATIVE:
                {
                    return BlendModeCode.KeepCumulative;
                }
            case CImageBlendEngine.MasksBlendMode.MASKS_BLEND_OVERWRITE:
                {
                    return BlendModeCode.Overwrite;
                }
        }
        // The message is a fixed string naming the enum type, not the offending value, so a caller
        // learns which conversion failed but not with what input.
        throw new InteropException(("Unsupported " + "MasksBlendMode" + "."));
    }

    /// <summary>
    /// This is the inverse of ConvertMasksBlendMode. Passing KeepCumulative through both gives
    /// KeepCumulative again, and the same holds for Overwrite.
    /// </summary>
    internal static CImageBlendEngine.MasksBlendMode ConvertBlendModeCode(BlendModeCode code)
    {
        switch (code)
        {
            case BlendModeCode.KeepCumulative:
                {
                    return CImageBlendEngine.MasksBlendMode.MASKS_BLEND_KEEP_CUMULATIVE;
                }
            case BlendModeCode.Overwrite:
                {
                    return CImageBlendEngine.MasksBlendMode.MASKS_BLEND_OVERWRITE;
                }
        }
        // Any BlendModeCode without a case here throws, so a member added to that enum fails at
        // run time until it gets a case in this switch.
        throw new InteropException(("Unsupported " + "BlendModeCode" + "."));
    }

    /// <summary>
    /// Three outline modes map by name. For example, MASK_OUTLINE_DARKEST becomes Darkest, and
    /// ConvertOutlineModeCode turns it back into MASK_OUTLINE_DARKEST.
    /// </summary>
    internal static OutlineModeCode ConvertMaskOutlineMode(CImageBlendEngine.MaskOutlineMode mode)
    {
        switch (mode)
        {
            case CImageBlendEngine.MaskOutlineMode.MASK_OUTLINE_BLACK:
                {
                    return OutlineModeCode.Black;
                }
            case CImageBlendEngine.MaskOutlineMode.MASK_OUTLINE_WHITE:
                {
                    return OutlineModeCode.White;
                }
            case CImageBlendEngine.MaskOutlineMode.MASK_OUTLINE_DARKEST:
                {
                    return OutlineModeCode.Darkest;
                }
        }
        // This throws for any outline value other than black, white or darkest.
        throw new InteropException(("Unsupported " + "MaskOutlineMode" + "."));
    }

    /// <summary>
    /// This is the inverse of ConvertMaskOutlineMode and must keep the same three pairs, or a value
    /// would not survive a round trip.
    /// </summary>
    internal static CImageBlendEngine.MaskOutlineMode ConvertOutlineModeCode(OutlineModeCode code)
    {
        switch (code)
        {
            case OutlineModeCode.Black:
                {
                    return CImageBlendEngine.MaskOutlineMode.MASK_OUTLINE_BLACK;
                }
            case OutlineModeCode.White:
                {
                    return CImageBlendEngine.MaskOutlineMode.MASK_OUTLINE_WHITE;
                }
            case OutlineModeCode.Darkest:
                {
                    return CImageBlendEngine.MaskOutlineMode.MASK_OUTLINE_DARKEST;
                }
        }
        throw new InteropException(("Unsupported " + "OutlineModeCode" + "."));
    }

    /// <summary>
    /// The unqualified return type PhaseDisplayMode is the one from the imported namespaces, not
    /// the nested engine enum of the same name taken as the parameter. Both have Gray, Color and
    /// Custom.
    /// </summary>
    internal static PhaseDisplayMode ConvertPhaseDisplayMode(CImageBlendEngine.PhaseDisplayMode mode)
    {
        switch (mode)
        {
            case CImageBlendEngine.PhaseDisplayMode.PHASE_GRAY:
                {
                    return PhaseDisplayMode.Gray;
                }
            case CImageBlendEngine.PhaseDisplayMode.PHASE_COLOR:
                {
                    return PhaseDisplayMode.Color;
                }
            case CImageBlendEngine.PhaseDisplayMode.PHASE_CUSTOM:
                {
                    return PhaseDisplayMode.Custom;
                }
        }
        // Both phase converters throw the same message, so the text alone does not show which
        // direction rejected the value; only the stack trace does.
        throw new InteropException(("Unsupported " + "PhaseDisplayMode" + "."));
    }

    /// <summary>
    /// Despite its name ending in Code, this takes the imported PhaseDisplayMode and returns the
    /// engine's nested enum.
    /// </summary>
    internal static CImageBlendEngine.PhaseDisplayMode ConvertPhaseDisplayModeCode(PhaseDisplayMode mode)
    {
        switch (mode)
        {
            case PhaseDisplayMode.Gray:
                {
                    return CImageBlendEngine.PhaseDisplayMode.PHASE_GRAY;
                }
            case PhaseDisplayMode.Color:
                {
                    return CImageBlendEngine.PhaseDisplayMode.PHASE_COLOR;
                }
            case PhaseDisplayMode.Custom:
                {
                    return CImageBlendEngine.PhaseDisplayMode.PHASE_CUSTOM;
                }
        }
        // This is reached for any value outside Gray, Color and Custom.
        throw new InteropException(("Unsupported " + "PhaseDisplayMode" + "."));
    }

    /// <summary>
    /// Nine colour maps are listed in alphabetical order and each maps to the member of the same
    /// name. For example, COLORMAP_JET becomes Jet.
    /// </summary>
    internal static ColorMapCode ConvertColorMapToCode(CImageBlendEngine.ColorMap colorMap)
    {
        switch (colorMap)
        {
            case CImageBlendEngine.ColorMap.COLORMAP_AUTUMN:
                {
                    return ColorMapCode.Autumn;
                }
            case CImageBlendEngine.ColorMap.COLORMAP_BONE:
                {
                    return ColorMapCode.Bone;
                }
            case CImageBlendEngine.ColorMap.COLORMAP_COLD:
                {
                    return ColorMapCode.Cold;
                }
            case CImageBlendEngine.ColorMap.COLORMAP_COPPER:
                {
                    return ColorMapCode.Copper;
                }
            case CImageBlendEngine.ColorMap.COLORMAP_HOT:
                {
                    return ColorMapCode.Hot;
                }
            case CImageBlendEngine.ColorMap.COLORMAP_JET:
                {
                    return ColorMapCode.Jet;
                }
            case CImageBlendEngine.ColorMap.COLORMAP_SPRING:
                {
                    return ColorMapCode.Spring;
                }
            case CImageBlendEngine.ColorMap.COLORMAP_SUMMER:
                {
                    return ColorMapCode.Summer;
                }
            case CImageBlendEngine.ColorMap.COLORMAP_WINTER:
                {
                    return ColorMapCode.Winter;
                }
        }
        // The engine enum is named in this message.
        throw new InteropException(("Unsupported " + "ColorMap" + "."));
    }

    /// <summary>
    /// This mirrors ConvertColorMapToCode case for case. A map added to one of the two switches and
    /// not the other converts one way and throws the other.
    /// </summary>
    internal static CImageBlendEngine.ColorMap ConvertColorMapFromCode(ColorMapCode colorMap)
    {
        switch (colorMap)
        {
            case ColorMapCode.Autumn:
                {
                    return CImageBlendEngine.ColorMap.COLORMAP_AUTUMN;
                }
            case ColorMapCode.Bone:
                {
                    return CImageBlendEngine.ColorMap.COLORMAP_BONE;
                }
            case ColorMapCode.Cold:
                {
                    return CImageBlendEngine.ColorMap.COLORMAP_COLD;
                }
            case ColorMapCode.Copper:
                {
                    return CImageBlendEngine.ColorMap.COLORMAP_COPPER;
                }
            case ColorMapCode.Hot:
                {
                    return CImageBlendEngine.ColorMap.COLORMAP_HOT;
                }
            case ColorMapCode.Jet:
                {
                    return CImageBlendEngine.ColorMap.COLORMAP_JET;
                }
            case ColorMapCode.Spring:
                {
                    return CImageBlendEngine.ColorMap.COLORMAP_SPRING;
                }
            case ColorMapCode.Summer:
                {
                    return CImageBlendEngine.ColorMap.COLORMAP_SUMMER;
                }
            case ColorMapCode.Winter:
                {
                    return CImageBlendEngine.ColorMap.COLORMAP_WINTER;
                }
        }
        // This message says ColorMap even though the input here is a ColorMapCode, so it reads the
        // same as a failure in ConvertColorMapToCode.
        throw new InteropException(("Unsupported " + "ColorMap" + "."));
    }
}
