/*
 * Pairs an absolute scan time with a relative timing; ToString shows both, with the relative part
 * in brackets.
 */
using System;


namespace Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling {
    public class ScanBlockAbsoluteTiming {

        public DateTime ScanDateTime;


        /// <summary>
        /// 相对计时
        /// </summary>
        public ScanBlockRelativeTiming RelativeTiming;


        public override string ToString() => $"{ScanDateTime} [{RelativeTiming}]";
    }

    }
