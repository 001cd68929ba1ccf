// Stand-in for the native smart-pointer layouts through which MivoVio's (009) engine factories hand
// an engine to its wrapper: the wrapper reads the engine pointer from the first slot and clears it.
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct ot { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct ny { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct ns { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct pj { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct px { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct ai { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct SsaAnalysisEngineSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct SubPopAnalysisEngineSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct SubPopGateEngineSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct UniqueNeuritesEnginePtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct UniqueOrganoidEnginePtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct UniqueScratchWoundEnginePtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct UniqueSpheroidEnginePtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct UniqueSpheroidInvasionEnginePtr { }
}
