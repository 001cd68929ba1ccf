/*
 * Serves image export with preferences, the session type and descriptor, scan patterns for a
 * vessel, a movie settings API, Poi export services and a search job by ID.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
namespace Solletra.IncuCyte.Apis
{
    public interface IImageExportApi
    {
        IncuCyteUserPreferences UserPrefs();
        TimeRangeScanPatternSet ScannedScanPatterns(ScanVessel v);
        SessionType SessionType();
        string SessionDescriptor();
        IMovieSettingsApi MovieSettingsApi(); 

        /// <summary>
        /// PoiServices takes the hidden marks, plus a flag saying whether any marks are visible.
        /// </summary>
        PoiExportServices PoiServices(IEnumerable<VesselImageMark> hiddenMarks, bool anyMarksVisible);

        IDeepViewDemoApi DeepViewDemoApi();
        TimeRangeScanPatternSet GetTimeRangeScanPatterns(ScanVessel vessel);

        SearchJob GetSearchJob( int value );
    }
}
