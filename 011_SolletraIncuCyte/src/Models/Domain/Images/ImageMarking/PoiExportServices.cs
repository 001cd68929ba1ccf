/*
 * Serves the counting marks that the API returns for an image stack, minus any whose ID matches a
 * mark in the hidden set given at construction. It also carries a flag saying whether any marks
 * are visible.
 */
using Solletra.IncuCyte.Apis;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking
{
    public class PoiExportServices
    {
        IEnumerable<VesselImageMark> _hiddenImageMarks;
        IImageMarkApi _api;

        public PoiExportServices(IEnumerable<VesselImageMark> hiddenImageMarks, IImageMarkApi api, bool anyMarksVisible)
        {
            // The hidden marks are rebuilt from their state snapshots, and only their IDs are read
            // later.
            _hiddenImageMarks = hiddenImageMarks.Select(m => new VesselImageMark(m.ToCountingMarkState()));
            _api = api;

            AnyMarksVisible = anyMarksVisible;
        }

        /// <summary>
        /// This is an iterator, so the API is called only when the result is first enumerated.
        /// Matching is by ID alone.
        /// </summary>
        public IEnumerable<VesselImageMark> GetCountingMarksForID(ScanVesselImageStackIdentifier identifier)
        {
            IEnumerable<VesselImageMark> marks = _api.GetCountingMarksForID(identifier);
            foreach (VesselImageMark m in marks)
            {
                if (_hiddenImageMarks.Where(h => h.ID == m.ID).Any()) continue;
                yield return m;
            }
        }

        public bool AnyMarksVisible { get; private set; }
    }
}
