/*
 * Holds a scan block's duration in whole minutes and its offset as a time span, with a copy
 * constructor and a compact ToString.
 */
using System;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;


namespace Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling {
    public class ScanBlockRelativeTiming {

        public Int32 Duration_min;


        public TimeSpan Offset;


        public ScanBlockRelativeTiming() {}


        /// <summary>
        /// A null source leaves the defaults of 0 minutes and a zero offset.
        /// </summary>
        public ScanBlockRelativeTiming(ScanBlockRelativeTiming val) {
            if (val != null) {
                Duration_min=val.Duration_min;
                Offset=val.Offset;
                }
            }


        public override string ToString() => $"{Duration_min}min offset={Offset}";
        }
    }
