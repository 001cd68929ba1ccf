// Stand-in for the native functions that MivoVio's (009) wrappers call on the global Module1 of the
// mixed-mode assembly (its decompiled Module1*.cs files stay out of the build).
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NativeLayouts;
using SolletraLib.Imaging;
using SolletraLib.Neurites;
using SolletraLib.ScratchWound;

internal static unsafe partial class Module1
{
    /// <summary>Takes the engine out of its unique pointer, which is left empty.</summary>
    internal static CNeuritesEngine* CreateNeuritesEngine(UniqueNeuritesEnginePtr* engine)
    {
        CNeuritesEngine* taken = *(CNeuritesEngine**)engine;
        *(CNeuritesEngine**)engine = null;
        return taken;
    }

    internal static CScratchWoundEngine* CreateScratchWoundEngine(UniqueScratchWoundEnginePtr* engine)
    {
        CScratchWoundEngine* taken = *(CScratchWoundEngine**)engine;
        *(CScratchWoundEngine**)engine = null;
        return taken;
    }

    /// <summary>An event object; its handle holds a managed wait handle.</summary>
    internal static void* CreateEventW(void* lpEventAttributes, int bManualReset, int bInitialState, char* lpName)
    {
        EventWaitHandle handle = new EventWaitHandle(bInitialState != 0, bManualReset != 0 ? EventResetMode.ManualReset : EventResetMode.AutoReset);
        return (void*)GCHandle.ToIntPtr(GCHandle.Alloc(handle));
    }

    internal static int SetEvent(void* hEvent)
    {
        return ((EventWaitHandle)GCHandle.FromIntPtr((IntPtr)hEvent).Target).Set() ? 1 : 0;
    }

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

    internal static void* AllocateMemoryBlock(ulong size) { return @new(size); }

    // The histogram engine: constructor, release and the well aggregation steps.
    internal static HistogramEngine* HistogramEngine_HistogramEngine(HistogramEngine* self, HistogramType type, int channels, ushort nWells)
    {
        *self = new HistogramEngine { Type = type, Channels = channels, NWells = nWells };
        return self;
    }

    internal static void HistogramEngine_Release(HistogramEngine* self) { *self = default(HistogramEngine); }

    internal static ushort HistogramEngine_GetNWells(HistogramEngine* self) { return self->NWells; }

    internal static void HistogramEngine_Initialize(HistogramEngine* self)
    {
        self->WellOpen = false;
        self->SwellHistograms = self->VesselHistograms = 0;
    }

    internal static void HistogramEngine_OpenCurrentWell(HistogramEngine* self, ushort currentWell, byte wellRow, byte wellCol)
    {
        self->CurrentWell = currentWell;
        self->WellRow = wellRow;
        self->WellCol = wellCol;
        self->WellOpen = true;
    }

    internal static void HistogramEngine_CloseCurrentWell(HistogramEngine* self) { self->WellOpen = false; }

    internal static ushort HistogramEngine_GetCurrentWell(HistogramEngine* self) { return self->CurrentWell; }

    internal static bool HistogramEngine_IsCurrentWellOpen(HistogramEngine* self) { return self->WellOpen; }

    internal static void HistogramEngine_CalculateSwellHistogram(HistogramEngine* self) { self->SwellHistograms++; }

    internal static void HistogramEngine_CalculateVesselHistogram(HistogramEngine* self) { self->VesselHistograms++; }
}
