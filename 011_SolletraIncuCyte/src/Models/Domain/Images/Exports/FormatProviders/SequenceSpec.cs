/*
 * Captures one Swell, one SwellSite, the scan times, a reference time and vessel and job ids from
 * a SequenceProcessorImageSetProvider's scope. The constructor rejects any scope without exactly
 * one Swell and one SwellSite, and wraps each in a new object of that type. The scan times are
 * converted and copied into a new list when the spec is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
    public class SequenceSpec
    {
        #region fields

        public readonly Models.Domain.Vessels.Swell Area;
        public readonly Models.Domain.Vessels.SwellSite Site;
        public readonly List<DateTime> Times;
        public readonly SequenceProcessorImageSetProvider SequenceProvider;
        public ScanDateTime ReferenceTime { get; private set; }
        public int VesselID { get; private set; }
        public int? JobID { get; private set; }
        #endregion fields

        #region constructor

        public SequenceSpec(SequenceProcessorImageSetProvider exportProvider, ScanDateTime referenceTime, int vesselID, int? jobId)
        {
            SnAssert.NotNull(exportProvider);
            this.SequenceProvider = exportProvider;

            // Zero or several entries both throw InvalidOperationException, so the First calls
            // below always find an item.
            if (SequenceProvider.Scope.Swells.Count() != 1)
                throw new InvalidOperationException("A SequenceSpec must have exactly one image area.");

            if (SequenceProvider.Scope.SwellSites.Count() != 1)
                throw new InvalidOperationException("A SequenceSpec must have exactly one image site.");

            this.Area = new Models.Domain.Vessels.Swell(SequenceProvider.Scope.Swells.First());
            this.Site = new Models.Domain.Vessels.SwellSite(SequenceProvider.Scope.SwellSites.First());
            // ToList collects the times now, so later changes to the scope do not alter Times. The
            // list itself can still be modified through the readonly field.
            this.Times = SequenceProvider.Scope.ScanDateTimes.Select(sdt => sdt.ToDateTime()).ToList();
            this.VesselID = vesselID;
            this.JobID = jobId;
            this.ReferenceTime = referenceTime;
        }
        #endregion constructor
    }
}
