using System;
using System.Windows;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.Services.VesselViewing
{
    /// <summary>
    /// Service for viewing vessels in deep view like images, masks, induvidual wells/vessels
    /// 
    /// This is a shim layer to connect our DeepView and DeepViewDemo code together without introducing a 
    /// direct reference which is not allowed for customers but is during development.
    /// </summary>
    public interface IVesselViewingService
    {
        /// <summary>
        /// Determines if a user can display a vessel in deep viewing.  Usefull for
        /// deep viewing from the entire analysis graph, specific whole image metric, status view, etc
        /// </summary>
        /// <param name="owner">Owner creating message.  Used only in rare cases of certain racing conditions</param>
        /// <param name="prefs">IncuCyte user preferences</param>
        /// <param name="sv">The search vessel associated with the table row the user is clicking on</param>
        /// <returns><c>true</c> if the vessel may be viewed, otherwise <c>false</c></returns>
        bool IsViewVesselAllowed(object owner, IncuCyteUserPreferences prefs, SearchVessel sv);

        /// <summary>The same check for a scanned vessel, from its image size.</summary>
        bool IsViewVesselAllowed(object owner, IncuCyteUserPreferences prefs, Solletra.IncuCyte.Models.Domain.Scans.ScanVessel v);

        /// <summary>
        /// Depending on deep view subscription level, this will display either the demo version or
        /// the paid version of deep view.  For example, the results of the nigh scanner throw results can be selecteds
        /// and a subsequent call to viewAnalysis would allow the user to view the images
        /// even though they have been deleted by the night scanner throw
        /// </summary>
        /// <param name="messageViewOwner">Owner passed when viewing message later</param>
        /// <param name="api">DeepView api</param>
        /// <param name="vesselId">Vessel id to view.  If 0 is given,
        /// then startWell and startArea must be non-zero since this indicates viewin an overall analysis graph</param>
        /// <param name="hasRefreshableAlysJobGrid">If the source of this message
        /// is an analysis job status view where there is a grid box that needs to be refreshed.</param>
        /// <param name="searchJob">when selecting night scan throws, the index for the one throw better be selected or from scans note if demo version</param>
        /// <param name="sdt">When viewing a specific record or date, not the latested for the specified search job or index within the search job or scans
        /// Example is looking at calibration grid n within a note, only the scanDateTime data for grid n should be shown, not the latest calibration grid.
        /// If null, then the last date is shown</param>
        /// <param name="swell">When viewing deep view, you need to display results for specific swell time for current or all.  If null, only show active record</param>
        /// <returns><c>true</c> if deep view was displayed, otherwise <c>false</c></returns>
        bool DisplayDeepView(object messageViewOwner, IDeepViewDemoApi api, int vesselId, bool hasRefreshableAlysJobGrid, SearchJob searchJob = null, ScanDateTime sdt = null, Swell swell = null);

        /// <summary>
        /// Determines if the analysis job given is in a suitable state to actually be viewed by the user.
        /// If not, a corresponding message indicating why not is given
        /// </summary>
        /// <param name="messageViewOwner">Owner passed when viewing message later</param>
        /// <param name="j">The job to check for any valid viewing</param>
        /// <param name="isJobDeletedFunc">Function that determines if the job no longer is in the database</param>
        /// <param name="st">Regular live scanning or night scanner throw job?</param>
        /// <param name="isJobSomeCompleteForNow">Function that determines if the job is actually only done for its last refresh, but not yet really complete.
        /// Used only in live scanning</param>
        /// <param name="includeGridRefreshNote">Whether to include a note telling the user that they can hit refresh to clear jobs no longer in database</param>
        /// <returns>Tuple with Item1 = job viewable, Item2 = if meaningful 10X downsampling applied.  Nulll if not viewable</returns>
        Tuple<bool, bool> CanAlysJobBeViewedMessaged(object messageViewOwner, SearchJob j, Func<int, bool> isJobDeletedFunc, SessionType st, Func<int, bool> isJobSomeCompleteForNow, bool includeGridRefreshNote);
    }
}
