// Stand-in for the native image blend engines behind MivoVio's (009) ImageBlendEngineInterop and
// StripedImageBlendEngineInterop, and for the DeepView engine's tender (DvEngineInterop): their native objects (holding a
// handle to their settings) and the setting codes the wrappers convert to and from.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 728)]
public struct CImageBlendEngine
{
    /// <summary>Handle of the engine's settings table.</summary>
    public System.IntPtr State;

    public enum MasksBlendMode
    {
        MASKS_BLEND_KEEP_CUMULATIVE,
        MASKS_BLEND_OVERWRITE
    }

    public enum MaskOutlineMode
    {
        MASK_OUTLINE_BLACK,
        MASK_OUTLINE_WHITE,
        MASK_OUTLINE_DARKEST
    }

    public enum PhaseDisplayMode
    {
        PHASE_GRAY,
        PHASE_COLOR,
        PHASE_CUSTOM
    }

    public enum ColorMap
    {
        COLORMAP_AUTUMN,
        COLORMAP_BONE,
        COLORMAP_COLD,
        COLORMAP_COPPER,
        COLORMAP_HOT,
        COLORMAP_JET,
        COLORMAP_SPRING,
        COLORMAP_SUMMER,
        COLORMAP_WINTER
    }
}

[StructLayout(LayoutKind.Sequential, Size = 144)]
public struct CStripedImageBlendEngine { public System.IntPtr State; }

/// <summary>The native tender that passes the DeepView engine's calls on: a handle to the managed tender.</summary>
public struct DvTenderInterop { public System.IntPtr State; }
