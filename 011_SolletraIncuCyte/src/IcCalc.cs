/*
 * Converts byte counts to a free-space percentage, and converts an SSA movie's stare time to a
 * frame count and back using the SSA frame interval in milliseconds.
 */
using System;

namespace Solletra.IncuCyte {
    public static class IcCalc {
        
        public static double GetPercentFree(long freeBytes, long maxBytes) {
            // The double cast avoids integer division, so 250 free of 1000 gives 25.0; a zero
            // maxBytes yields infinity or NaN rather than an exception.
            var freePercent = 100.0 * (freeBytes/ ((double) maxBytes));
            
            return freePercent;
        }

        public static Int32 CalcSsaMovieFrameCount(Int32 stareTime_sec) {
            
            // Integer division drops any partial frame: with a 300 ms interval, 10 s gives 10000 /
            // 300 = 33 frames.
            return (stareTime_sec * 1000)/ IncuCyteConstants.Acquisitions.Ssa.FrameInterval_ms;
        }
        
        public static Int32 CalcSsaMovieStareTime_sec(Int32 frameCount) {
            
            var frameMaxTime_s = IncuCyteConstants.Acquisitions.Ssa.FrameInterval_ms / 1000.0;
            var framesPerSecond = 1.0/ frameMaxTime_s;

            // Dividing by framesPerSecond equals multiplying by the interval in seconds, then
            // rounding up: 33 frames at 300 ms give 9.9, returned as 10.
            return Convert.ToInt32(Math.Ceiling(frameCount / framesPerSecond));
        }

    }
}
