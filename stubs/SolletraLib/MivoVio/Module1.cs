// Stand-in for the native functions that MivoVio's (009) wrappers call on the global Module1 of the
// mixed-mode assembly (its decompiled Module1*.cs runtime files stay out of the build): compiled into
// 009 itself. Native memory, engine handover, events, the histogram engine, and the image blend and
// movie render engines' settings, which their objects keep in a managed settings table. The enum
// converters and ComputeFlagBits are the assembly's own: 009 compiles them from src/Module1.Converters.cs.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solletra.Drawing;
using SolletraLib.SSA;
using VelveVo;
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
        // Win32 CreateEventW returns a kernel event handle, and a name that already exists opens
        // that same event. This stub ignores lpEventAttributes and lpName, so each call makes a
        // new event that no other caller can open by name. The handle it returns is a GCHandle to
        // a managed EventWaitHandle, not a kernel handle. bManualReset and bInitialState are
        // mapped as in Win32: nonzero means manual reset and initially signalled.
        EventWaitHandle handle = new EventWaitHandle(bInitialState != 0, bManualReset != 0 ? EventResetMode.ManualReset : EventResetMode.AutoReset);
        return (void*)GCHandle.ToIntPtr(GCHandle.Alloc(handle));
    }

    internal static int SetEvent(void* hEvent)
    {
        // Win32 SetEvent takes any event handle and returns zero on failure. This stub only
        // handles a value made by its own CreateEventW: it reads that value as a GCHandle, casts
        // its target to EventWaitHandle, and returns 1 when Set succeeds.
        return ((EventWaitHandle)GCHandle.FromIntPtr((IntPtr)hEvent).Target).Set() ? 1 : 0;
    }

    internal static void* AllocateMemoryBlock(ulong size)
    {
        byte* block = (byte*)Marshal.AllocHGlobal((IntPtr)(long)size);
        for (ulong i = 0; i < size; i++)
            block[i] = 0;
        return block;
    }

    /// <summary>
    /// C++ sized operator delete frees memory from operator new and may use the size. This stub
    /// ignores the size and calls FreeHGlobal, so the block must have come from AllocHGlobal, as
    /// the blocks from AllocateMemoryBlock do.
    /// </summary>
    internal static void delete(void* block, ulong size) { Marshal.FreeHGlobal((IntPtr)block); }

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

    // The image blend engines: their settings, kept per setting name and image index.
    internal static CImageBlendEngine* InitImageBlendEngine(CImageBlendEngine* self, uint numRows, uint numCols, uint numFLRImages, uint numMaskImages)
    {
        BlendSettings settings = BlendSettings.Of(&self->State);
        settings.Set("Rows", 0, numRows);
        settings.Set("Cols", 0, numCols);
        settings.Set("FLRImages", 0, numFLRImages);
        settings.Set("MaskImages", 0, numMaskImages);
        return self;
    }

    internal static void DestroyImageBlendEngine(CImageBlendEngine* self) { BlendSettings.Free(&self->State); }

    internal static void DestroyStripedImageBlendEngine(CStripedImageBlendEngine* self) { BlendSettings.Free(&self->State); }

    internal static float GetBlendAlpha(CImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<float>("BlendAlpha", 0); }
    internal static float GetImageBlendOffset(CImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<float>("ImageBlendOffset", 0); }
    internal static float GetImageBlendScale(CImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<float>("ImageBlendScale", 0); }
    internal static float GetImageBlendWeight(CImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<float>("ImageBlendWeight", 0); }
    internal static float GetMaskBlur(CImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<float>("MaskBlur", index); }
    internal static float GetMaskGain(CImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<float>("MaskGain", index); }
    internal static uint GetMaskLayer(CImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<uint>("MaskLayer", index); }
    internal static float GetMaskOpacity(CImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<float>("MaskOpacity", index); }
    internal static uint GetMaskOutlineWidth(CImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<uint>("MaskOutlineWidth", index); }
    internal static uint GetMaskPriority(CImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<uint>("MaskPriority", index); }
    internal static float GetMaskSoftness(CImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<float>("MaskSoftness", index); }
    internal static float GetMaskThreshold(CImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<float>("MaskThreshold", index); }
    internal static float GetPhaseGain(CImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<float>("PhaseGain", 0); }
    internal static float GetPhaseThreshold(CImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<float>("PhaseThreshold", 0); }
    internal static float GetStripeGain(CStripedImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<float>("StripeGain", index); }
    internal static uint GetStripeLayer(CStripedImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<uint>("StripeLayer", index); }
    internal static float GetStripeOpacity(CStripedImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<float>("StripeOpacity", index); }
    internal static uint GetStripeOutlineWidth(CStripedImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<uint>("StripeOutlineWidth", index); }
    internal static uint GetStripePriority(CStripedImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<uint>("StripePriority", index); }
    internal static float GetStripeThreshold(CStripedImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<float>("StripeThreshold", index); }
    internal static float GetStripedBlendAlpha(CStripedImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<float>("StripedBlendAlpha", 0); }
    internal static float GetStripedBlendOffset(CStripedImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<float>("StripedBlendOffset", 0); }
    internal static float GetStripedBlendScale(CStripedImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<float>("StripedBlendScale", 0); }
    internal static float GetStripedBlendWeight(CStripedImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<float>("StripedBlendWeight", 0); }
    internal static float GetStripedPhaseGain(CStripedImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<float>("StripedPhaseGain", 0); }
    internal static float GetStripedPhaseThreshold(CStripedImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<float>("StripedPhaseThreshold", 0); }
    internal static bool IsImageBlendEnabled(CImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<bool>("ImageBlendEnabled", 0); }
    internal static bool IsImageBlendInverted(CImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<bool>("ImageBlendInverted", 0); }
    internal static bool IsMaskEnabled(CImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<bool>("MaskEnabled", index); }
    internal static bool IsMaskInverted(CImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<bool>("MaskInverted", index); }
    internal static bool IsMaskVisible(CImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<bool>("MaskVisible", index); }
    internal static bool IsStripeEnabled(CStripedImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<bool>("StripeEnabled", index); }
    internal static bool IsStripeInverted(CStripedImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<bool>("StripeInverted", index); }
    internal static bool IsStripeVisible(CStripedImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<bool>("StripeVisible", index); }
    internal static bool IsStripedBlendEnabled(CStripedImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<bool>("StripedBlendEnabled", 0); }
    internal static void SetBlendAlpha(CImageBlendEngine* self, float value) { BlendSettings.Of(&self->State).Set("BlendAlpha", 0, value); }
    internal static void SetImageBlendEnabled(CImageBlendEngine* self, bool value) { BlendSettings.Of(&self->State).Set("ImageBlendEnabled", 0, value); }
    internal static void SetImageBlendInverted(CImageBlendEngine* self, bool value) { BlendSettings.Of(&self->State).Set("ImageBlendInverted", 0, value); }
    internal static void SetImageBlendOffset(CImageBlendEngine* self, float value) { BlendSettings.Of(&self->State).Set("ImageBlendOffset", 0, value); }
    internal static void SetImageBlendScale(CImageBlendEngine* self, float value) { BlendSettings.Of(&self->State).Set("ImageBlendScale", 0, value); }
    internal static void SetImageBlendWeight(CImageBlendEngine* self, float value) { BlendSettings.Of(&self->State).Set("ImageBlendWeight", 0, value); }
    internal static void SetMaskBlur(CImageBlendEngine* self, uint index, float value) { BlendSettings.Of(&self->State).Set("MaskBlur", index, value); }
    internal static void SetMaskColorMap(CImageBlendEngine* self, uint index, CImageBlendEngine.ColorMap value) { BlendSettings.Of(&self->State).Set("MaskColorMap", index, value); }
    internal static void SetMaskEnabled(CImageBlendEngine* self, uint index, bool value) { BlendSettings.Of(&self->State).Set("MaskEnabled", index, value); }
    internal static void SetMaskGain(CImageBlendEngine* self, uint index, float value) { BlendSettings.Of(&self->State).Set("MaskGain", index, value); }
    internal static void SetMaskInverted(CImageBlendEngine* self, uint index, bool value) { BlendSettings.Of(&self->State).Set("MaskInverted", index, value); }
    internal static void SetMaskLayer(CImageBlendEngine* self, uint index, uint value) { BlendSettings.Of(&self->State).Set("MaskLayer", index, value); }
    internal static void SetMaskOffsetRange(CImageBlendEngine* self, uint index, float low, float high) { BlendSettings.Of(&self->State).Set("MaskOffsetRange", index, Tuple.Create(low, high)); }
    internal static void SetMaskOpacity(CImageBlendEngine* self, uint index, float value) { BlendSettings.Of(&self->State).Set("MaskOpacity", index, value); }
    internal static void SetMaskOutlineMode(CImageBlendEngine* self, uint index, CImageBlendEngine.MaskOutlineMode value) { BlendSettings.Of(&self->State).Set("MaskOutlineMode", index, value); }
    internal static void SetMaskOutlineWidth(CImageBlendEngine* self, uint index, uint value) { BlendSettings.Of(&self->State).Set("MaskOutlineWidth", index, value); }
    internal static void SetMaskPriority(CImageBlendEngine* self, uint index, uint value) { BlendSettings.Of(&self->State).Set("MaskPriority", index, value); }
    internal static void SetMaskRange(CImageBlendEngine* self, uint index, float low, float high) { BlendSettings.Of(&self->State).Set("MaskRange", index, Tuple.Create(low, high)); }
    internal static void SetMaskSoftness(CImageBlendEngine* self, uint index, float value) { BlendSettings.Of(&self->State).Set("MaskSoftness", index, value); }
    internal static void SetMaskThreshold(CImageBlendEngine* self, uint index, float value) { BlendSettings.Of(&self->State).Set("MaskThreshold", index, value); }
    internal static void SetMaskVisible(CImageBlendEngine* self, uint index, bool value) { BlendSettings.Of(&self->State).Set("MaskVisible", index, value); }
    internal static void SetMasksBlendMode(CImageBlendEngine* self, CImageBlendEngine.MasksBlendMode value) { BlendSettings.Of(&self->State).Set("MasksBlendMode", 0, value); }
    internal static void SetPhaseDisplayMode(CImageBlendEngine* self, CImageBlendEngine.PhaseDisplayMode value) { BlendSettings.Of(&self->State).Set("PhaseDisplayMode", 0, value); }
    internal static void SetPhaseGain(CImageBlendEngine* self, float value) { BlendSettings.Of(&self->State).Set("PhaseGain", 0, value); }
    internal static void SetPhaseThreshold(CImageBlendEngine* self, float value) { BlendSettings.Of(&self->State).Set("PhaseThreshold", 0, value); }
    internal static void SetStripeColorMap(CStripedImageBlendEngine* self, uint index, CImageBlendEngine.ColorMap value) { BlendSettings.Of(&self->State).Set("StripeColorMap", index, value); }
    internal static void SetStripeEnabled(CStripedImageBlendEngine* self, uint index, bool value) { BlendSettings.Of(&self->State).Set("StripeEnabled", index, value); }
    internal static void SetStripeGain(CStripedImageBlendEngine* self, uint index, float value) { BlendSettings.Of(&self->State).Set("StripeGain", index, value); }
    internal static void SetStripeInverted(CStripedImageBlendEngine* self, uint index, bool value) { BlendSettings.Of(&self->State).Set("StripeInverted", index, value); }
    internal static void SetStripeLayer(CStripedImageBlendEngine* self, uint index, uint value) { BlendSettings.Of(&self->State).Set("StripeLayer", index, value); }
    internal static void SetStripeOffsetRange(CStripedImageBlendEngine* self, uint index, float low, float high) { BlendSettings.Of(&self->State).Set("StripeOffsetRange", index, Tuple.Create(low, high)); }
    internal static void SetStripeOpacity(CStripedImageBlendEngine* self, uint index, float value) { BlendSettings.Of(&self->State).Set("StripeOpacity", index, value); }
    internal static void SetStripeOutlineMode(CStripedImageBlendEngine* self, uint index, CImageBlendEngine.MaskOutlineMode value) { BlendSettings.Of(&self->State).Set("StripeOutlineMode", index, value); }
    internal static void SetStripeOutlineWidth(CStripedImageBlendEngine* self, uint index, uint value) { BlendSettings.Of(&self->State).Set("StripeOutlineWidth", index, value); }
    internal static void SetStripePriority(CStripedImageBlendEngine* self, uint index, uint value) { BlendSettings.Of(&self->State).Set("StripePriority", index, value); }
    internal static void SetStripeRange(CStripedImageBlendEngine* self, uint index, float low, float high) { BlendSettings.Of(&self->State).Set("StripeRange", index, Tuple.Create(low, high)); }
    internal static void SetStripeThreshold(CStripedImageBlendEngine* self, uint index, float value) { BlendSettings.Of(&self->State).Set("StripeThreshold", index, value); }
    internal static void SetStripeVisible(CStripedImageBlendEngine* self, uint index, bool value) { BlendSettings.Of(&self->State).Set("StripeVisible", index, value); }
    internal static void SetStripedBlendAlpha(CStripedImageBlendEngine* self, float value) { BlendSettings.Of(&self->State).Set("StripedBlendAlpha", 0, value); }
    internal static void SetStripedBlendEnabled(CStripedImageBlendEngine* self, bool value) { BlendSettings.Of(&self->State).Set("StripedBlendEnabled", 0, value); }
    internal static void SetStripedBlendOffset(CStripedImageBlendEngine* self, float value) { BlendSettings.Of(&self->State).Set("StripedBlendOffset", 0, value); }
    internal static void SetStripedBlendScale(CStripedImageBlendEngine* self, float value) { BlendSettings.Of(&self->State).Set("StripedBlendScale", 0, value); }
    internal static void SetStripedBlendWeight(CStripedImageBlendEngine* self, float value) { BlendSettings.Of(&self->State).Set("StripedBlendWeight", 0, value); }
    internal static void SetStripedMasksBlendMode(CStripedImageBlendEngine* self, CImageBlendEngine.MasksBlendMode value) { BlendSettings.Of(&self->State).Set("StripedMasksBlendMode", 0, value); }
    internal static void SetStripedPhaseDisplayMode(CStripedImageBlendEngine* self, CImageBlendEngine.PhaseDisplayMode value) { BlendSettings.Of(&self->State).Set("StripedPhaseDisplayMode", 0, value); }
    internal static void SetStripedPhaseGain(CStripedImageBlendEngine* self, float value) { BlendSettings.Of(&self->State).Set("StripedPhaseGain", 0, value); }
    internal static void SetStripedPhaseThreshold(CStripedImageBlendEngine* self, float value) { BlendSettings.Of(&self->State).Set("StripedPhaseThreshold", 0, value); }

    internal static CImageBlendEngine.PhaseDisplayMode GetPhaseDisplayMode(CImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<CImageBlendEngine.PhaseDisplayMode>("PhaseDisplayMode", 0); }
    internal static CImageBlendEngine.PhaseDisplayMode GetStripedPhaseDisplayMode(CStripedImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<CImageBlendEngine.PhaseDisplayMode>("StripedPhaseDisplayMode", 0); }
    internal static CImageBlendEngine.MaskOutlineMode GetMaskOutlineMode(CImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<CImageBlendEngine.MaskOutlineMode>("MaskOutlineMode", index); }
    internal static CImageBlendEngine.MaskOutlineMode GetStripeOutlineMode(CStripedImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<CImageBlendEngine.MaskOutlineMode>("StripeOutlineMode", index); }
    internal static CImageBlendEngine.MasksBlendMode GetMasksBlendMode(CImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<CImageBlendEngine.MasksBlendMode>("MasksBlendMode", 0); }
    internal static CImageBlendEngine.MasksBlendMode GetStripedMasksBlendMode(CStripedImageBlendEngine* self) { return BlendSettings.Of(&self->State).Get<CImageBlendEngine.MasksBlendMode>("StripedMasksBlendMode", 0); }
    internal static CImageBlendEngine.ColorMap GetStripeColorMap(CStripedImageBlendEngine* self, uint index) { return BlendSettings.Of(&self->State).Get<CImageBlendEngine.ColorMap>("StripeColorMap", index); }

    // The movie render engine: the movie's size, frames and display calibration.
    internal static MovieRenderEngine* InitMovieRenderEngine(MovieRenderEngine* self, uint nRows, uint nCols, uint nFrames, uint keyFrameInterval,
        float scale, float bias, float displayCalibrationHigh, float displayCalibrationLow, System.Drawing.Color color)
    {
        BlendSettings settings = BlendSettings.Of(&self->State);
        settings.Set("Rows", 0, nRows);
        settings.Set("Cols", 0, nCols);
        settings.Set("Frames", 0, nFrames);
        settings.Set("KeyFrameInterval", 0, keyFrameInterval);
        settings.Set("Calibration", 0, Tuple.Create(scale, bias, displayCalibrationLow, displayCalibrationHigh));
        settings.Set("Color", 0, color);
        return self;
    }

    internal static void DestroyMovieRenderEngine(MovieRenderEngine* self) { BlendSettings.Free(&self->State); }
}

/// <summary>The settings table an image blend or movie render engine object holds a handle to.</summary>
internal sealed unsafe class BlendSettings
{
    private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

    internal static BlendSettings Of(IntPtr* state)
    {
        if (*state == IntPtr.Zero)
            *state = GCHandle.ToIntPtr(GCHandle.Alloc(new BlendSettings()));
        return (BlendSettings)GCHandle.FromIntPtr(*state).Target;
    }

    internal static void Free(IntPtr* state)
    {
        if (*state == IntPtr.Zero) return;
        GCHandle.FromIntPtr(*state).Free();
        *state = IntPtr.Zero;
    }

    internal void Set(string name, uint index, object value) { _values[name + "#" + index] = value; }

    /// <summary>A setting not yet set reads as its type's default.</summary>
    internal T Get<T>(string name, uint index)
    {
        object value;
        return _values.TryGetValue(name + "#" + index, out value) ? (T)value : default(T);
    }
}
