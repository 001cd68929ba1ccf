// Stand-in for the native IncuCyteEmbedded ScanTimeEstimator: adds up, for the wells of a scan pattern,
// the stage moves between wells and sites, focusing, and every channel's exposures, from the vessel
// geometry (through ImageSiteEngine), the acquisition settings and the channel list passed in.
using System;
using System.Runtime.InteropServices;

namespace SolletraLib.IncuCyteEmbedded
{
    /// <summary>One scanned well, zero-based.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WellIndex
    {
        public int Row;
        public int Column;
    }

    /// <summary>One acquired channel: exposure, frames, focus offset from the phase plane and number of planes (top/bottom).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ChannelAcquisition
    {
        public int Exposure_ms;
        public int FrameCount;
        public double FocusOffset_um;
        public int Planes;
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public unsafe struct ScanTimeEstimator
    {
        private const double StageSpeed_mm_per_sec = 20.0;
        private const double WellSettle_sec = 0.5;
        private const double SiteSettle_sec = 0.3;
        private const double Autofocus_sec = 0.6;
        private const double PhaseImage_sec = 0.15;
        private const double FilterChange_sec = 0.25;
        private const double FocusSpeed_um_per_sec = 500.0;
        private const double DrawerCycle_sec = 12.0;
        private const int DrawerCycles = 10;

        public int BuildID;

        /// <summary>
        /// Returns false when the vessel, the acquisition type or the images per well do not fit the
        /// geometry; a mosaic (whole-well) site counts every tile as one image.
        /// </summary>
        public static bool EstimateScanTime(ScanTimeEstimator* self, ImageSiteEngine* geometry, int nImagesPerWell,
            WellIndex* pWells, int nWells, double dblWell2WellDist_mm, ChannelAcquisition* pChannels, int nChannels,
            int nPhasePlanes, float* pfltResult)
        {
            if (self == null || !geometry->IsValidVessel() || !geometry->IsValidExperimentType() || nWells < 0)
                return false;
            int configuration = -1, total = 0, nx, ny;
            for (int c = 0; c < geometry->GetSiteConfigurations() && configuration < 0; c++)
            {
                if (geometry->GetTotalSites(c, &total, &nx, &ny) && total == nImagesPerWell)
                    configuration = c;
            }
            if (configuration < 0)
                return false;

            int tiles = 1, cols, rows;
            if (geometry->IsTiled)
            {
                geometry->GetTiledFovTileLayout(&cols, &rows);
                tiles = cols * rows;
            }
            double image = SiteSettle_sec + Autofocus_sec + nPhasePlanes * PhaseImage_sec;
            for (int i = 0; i < nChannels; i++)
            {
                ChannelAcquisition ch = pChannels[i];
                image += ch.Planes * (FilterChange_sec + Math.Max(1, ch.FrameCount) * ch.Exposure_ms / 1000.0
                                      + Math.Abs(ch.FocusOffset_um) / FocusSpeed_um_per_sec);
            }

            // Moves between the sites of one well, in site order.
            double inWell_mm = 0, x0 = 0, y0 = 0, x, y;
            int xi, yi;
            for (int s = 0; s < total; s++)
            {
                geometry->GetSpecificSite(configuration, s, &x, &y, &xi, &yi);
                if (s > 0)
                    inWell_mm += Distance(x - x0, y - y0);
                x0 = x;
                y0 = y;
            }
            if (geometry->IsTiled)
                inWell_mm += (tiles - 1) * geometry->SiteWidth_mm;

            double seconds = nWells * (total * tiles * image + inWell_mm / StageSpeed_mm_per_sec + WellSettle_sec);
            for (int w = 1; w < nWells; w++)
            {
                double pitches = Distance(pWells[w].Column - pWells[w - 1].Column, pWells[w].Row - pWells[w - 1].Row);
                seconds += pitches * dblWell2WellDist_mm / StageSpeed_mm_per_sec;
            }
            *pfltResult = (float)seconds;
            return true;
        }

        public static bool EstimateDrawerRepeatabilityTime(float* pfltSeconds)
        {
            *pfltSeconds = (float)(DrawerCycles * DrawerCycle_sec);
            return true;
        }

        private static double Distance(double dx, double dy)
        {
            return Math.Sqrt(dx * dx + dy * dy);
        }
    }

    /// <summary>Calibration and test times: a fixed part plus a part per objective or per tray position.</summary>
    internal static unsafe class CalibrationTimes
    {
        internal static bool FlrChannel(int nObjectiveIndex, float* pfltSeconds)
        {
            return Set(nObjectiveIndex >= 0, 20f + 45f, pfltSeconds);
        }

        internal static bool OpticsTest(int nObjectiveIndex, float* pfltSeconds)
        {
            return Set(nObjectiveIndex >= 0, 30f + 60f, pfltSeconds);
        }

        internal static bool PerTray(int nTray, float fltFixed, float fltPerPosition, float* pfltSeconds)
        {
            return Set(nTray >= 0, fltFixed + fltPerPosition * (nTray + 1), pfltSeconds);
        }

        private static bool Set(bool valid, float seconds, float* pfltSeconds)
        {
            if (valid)
                *pfltSeconds = seconds;
            return valid;
        }
    }
}
