// Stand-in for the native analysis engines that MivoVio's (009) wrappers hold by pointer: each struct is
// one engine's native object. The wrappers only take and release these pointers so far; the members
// each engine needs come with the wrappers' analysis calls (the basic object counter's in BasicObjectCounting.cs).
namespace SolletraLib.ATP
{
    public struct IATPEngine { }
}

namespace SolletraLib.FLRProcessing
{
    public struct IAngioEng { }
}

namespace SolletraLib.ChemoAnalysis
{
    public struct IChemoAnalyzer { }

    public struct IChemoTopAnalyzer { }
}

namespace SolletraLib.Spheroid
{
    public struct ISpheroidEngine { }

    public struct ISpheroidInvasionEngine { }

    public struct IOrganoidEngine { }
}

namespace SolletraLib.SubPopAnalysis
{
    public struct ISubPopAnalysisEngine { }

    public struct IAdherentSubPopAnalysisEngine { }

    public struct ISubPopGateEngine { }
}

namespace SolletraLib.SSA
{
    public struct ISSAAnalysisEngine { }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 192)]
    public struct MovieRenderEngine { }
}

namespace SolletraLib.Neurites
{
    public struct CNeuritesEngine { }
}

namespace SolletraLib.ScratchWound
{
    public struct CScratchWoundEngine { }
}

namespace SolletraLib.DeepView
{
    public struct IDvEngine { }
}

namespace SolletraLib.Imaging
{
    /// <summary>The histogram engine's native object (792 bytes).</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 792)]
    public struct HistogramEngine { }

    public enum HistogramType
    {
        Intensity
    }
}
