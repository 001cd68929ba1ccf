// Stand-in for the native analysis engines that MivoVio's (009) wrappers hold by pointer: each struct is
// one engine's native object, holding the handle of the segmenter that does its work
// (Imaging/ObjectSegmenter.cs, NativeEngine).
namespace SolletraLib.BasicObjectCounting
{
    public struct IBasicObjectCountingEngine { public System.IntPtr State; }
}

namespace SolletraLib.ATP
{
    public struct IATPEngine { public System.IntPtr State; }
}

namespace SolletraLib.FLRProcessing
{
    public struct IAngioEng { public System.IntPtr State; }
}

namespace SolletraLib.ChemoAnalysis
{
    public struct IChemoAnalyzer { public System.IntPtr State; }

    public struct IChemoTopAnalyzer { public System.IntPtr State; }
}

namespace SolletraLib.Spheroid
{
    public struct ISpheroidEngine { public System.IntPtr State; }

    public struct ISpheroidInvasionEngine { public System.IntPtr State; }

    public struct IOrganoidEngine { public System.IntPtr State; }
}

namespace SolletraLib.SubPopAnalysis
{
    public struct ISubPopAnalysisEngine { public System.IntPtr State; }

    public struct IAdherentSubPopAnalysisEngine { public System.IntPtr State; }

    public struct ISubPopGateEngine { public System.IntPtr State; }
}

namespace SolletraLib.SSA
{
    public struct ISSAAnalysisEngine { public System.IntPtr State; }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 192)]
    public struct MovieRenderEngine { public System.IntPtr State; }
}

namespace SolletraLib.Neurites
{
    public struct CNeuritesEngine { public System.IntPtr State; }
}

namespace SolletraLib.ScratchWound
{
    public struct CScratchWoundEngine { public System.IntPtr State; }
}

namespace SolletraLib.DeepView
{
    public struct IDvEngine { public System.IntPtr State; }
}

namespace SolletraLib.Imaging
{
    /// <summary>
    /// The histogram engine's native object (792 bytes): the wells of the vessel, the well open for
    /// aggregation and how many well and vessel histograms have been calculated.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 792)]
    public struct HistogramEngine
    {
        public HistogramType Type;
        public int Channels;
        public ushort NWells, CurrentWell;
        public byte WellRow, WellCol;
        public bool WellOpen;
        public int SwellHistograms, VesselHistograms;
    }

    public enum HistogramType
    {
        Intensity
    }
}
