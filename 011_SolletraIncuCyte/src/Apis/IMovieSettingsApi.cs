/*
 * Feeds the movie settings with a vessel's scan times, the session type, and PoiExportServices
 * built from the hidden marks and an any-marks-visible flag.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;

namespace Solletra.IncuCyte.Apis
{
    public interface IMovieSettingsApi
    {
        IEnumerable<DateTime> ScanVesselTimes(Int32 vesselID);

        SessionType SessionType();

        PoiExportServices PoiServices(IEnumerable<VesselImageMark> hiddenMarks, Boolean anyMarksVisible);
    }
}
