// Stand-in for the native functions that VelveVo's (010) wrappers call on the global Module1 of the
// mixed-mode assembly: native memory, the IncuCyteEmbedded engines' constructors and queries, and the
// calibration time estimates. The names are the ones the wrappers call; the natives 008 calls stand
// in Module1.ElviRix.cs, 009's in MivoVio/Module1.cs (compiled into 009).
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolletraLib.IncuCyteEmbedded;

[assembly: InternalsVisibleTo("VelveVo")]
[assembly: InternalsVisibleTo("ElviRix")]

internal static unsafe partial class Module1
{
    internal static void* @new(ulong size)
    {
        byte* block = (byte*)Marshal.AllocHGlobal((IntPtr)(long)size);
        // Every byte of the block is zeroed here, unlike the standard C++ operator new, which
        // leaves new storage uninitialized.
        for (ulong i = 0; i < size; i++)
            block[i] = 0;
        return block;
    }

    internal static void delete(void* block, ulong size)
    {
        Marshal.FreeHGlobal((IntPtr)block);
    }

    // ScanTimeEstimator and MarkTimeEstimator constructors.
    internal static ScanTimeEstimator* bkx(ScanTimeEstimator* self, int nBuildID)
    {
        self->BuildID = nBuildID;
        return self;
    }

    internal static MarkTimeEstimator* bak(MarkTimeEstimator* self, int nBuildID)
    {
        self->BuildID = nBuildID;
        return self;
    }

    // ImageSiteEngine: destructor and queries.
    internal static void cbz(ImageSiteEngine* self)
    {
        *self = default(ImageSiteEngine);
    }

    internal static float chi(ImageSiteEngine* self, int nImageType)
    {
        return (float)ImageSiteEngine.MicronsPerPixel(self->MagnificationFactor);
    }

    internal static bool chg(ImageSiteEngine* self) { return self->IsValidExperimentType(); }

    internal static bool chj(ImageSiteEngine* self) { return self->IsWideModeAvailable(); }

    internal static bool chk(ImageSiteEngine* self) { return self->ForceWideMode(); }

    internal static bool chl(ImageSiteEngine* self, int nExperimentTypeID) { return self->FlipX != self->FlipY; }

    internal static int chm(ImageSiteEngine* self, int nExperimentTypeID)
    {
        return (self->Rotate90 ? 90 : 0) + (self->FlipX && self->FlipY ? 180 : 0);
    }

    internal static int chn(int nExperimentTypeID)
    {
        return ImageSiteEngine.IsTiledExperimentType(nExperimentTypeID) ? ImageSiteEngine.WholeWellMaskBand_pixels : 0;
    }

    internal static double bec(double dblObjMagFactor)
    {
        return ImageSiteEngine.MicronsPerPixel(dblObjMagFactor);
    }

    // Calibration and test times, in seconds.
    internal static bool cgx(int nObjectiveIndex, int nObjectiveConfiguration, float* fltCalTimeInSeconds)
    {
        return CalibrationTimes.FlrChannel(nObjectiveIndex, fltCalTimeInSeconds);
    }

    internal static bool cgy(int nTray, int nObjectiveConfiguration, float* fltCalTimeInSeconds)
    {
        return CalibrationTimes.PerTray(nTray, 90f, 15f, fltCalTimeInSeconds);
    }

    internal static bool cgz(int nTray, bool bQuickTest, int nObjectiveConfiguration, float* fltConfirmTimeInSeconds)
    {
        return CalibrationTimes.PerTray(nTray, bQuickTest ? 45f : 120f, 10f, fltConfirmTimeInSeconds);
    }

    internal static bool cha(int nTray, int nObjectiveConfiguration, float* fltCalTimeInSeconds)
    {
        return CalibrationTimes.PerTray(nTray, 60f, 10f, fltCalTimeInSeconds);
    }

    internal static bool chb(int nTray, int nObjectiveConfiguration, float* fltConfirmTimeInSeconds)
    {
        return CalibrationTimes.PerTray(nTray, 40f, 10f, fltConfirmTimeInSeconds);
    }

    internal static bool chc(int nObjectiveIndex, int nObjectiveConfiguration, float* fltTestTimeInSeconds)
    {
        return CalibrationTimes.OpticsTest(nObjectiveIndex, fltTestTimeInSeconds);
    }
}
