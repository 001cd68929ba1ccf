/*
 * Manages two kinds of marks on scanned images, printing marks and counting marks. Both kinds are
 * read and saved by image stack identifier but updated and deleted by vessel ID. It also gives
 * mark groups, a time estimate for a vessel's printing marks, a way to add a printing mark job,
 * and a check for whether a vessel has any printing marks.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Users;
namespace Solletra.IncuCyte.Apis
{
    public interface IImageMarkApi
    {
        IEnumerable<VesselImageMark> GetCountingMarksForID(ScanVesselImageStackIdentifier identifier);
        IEnumerable<PrintingMark> GetPrintingMarksForID(ScanVesselImageStackIdentifier identifier);
        void SavePrintingMark(ScanVesselImageStackIdentifier identifier, PrintingMark printingMark);
        void UpdatePrintingMark(int vesselID, PrintingMark printingMark);
        void DeletePrintingMark(int vesselID, PrintingMark printingMark);
    

        void SaveCountingMark(ScanVesselImageStackIdentifier identifier, VesselImageMark countingMark);
        void UpdateCountingMark(int vesselID, VesselImageMark countingMark);
        void DeleteCountingMark(int vesselID, VesselImageMark countingMArk);

        SessionType SessionType();
        User CurrentUser();
        IEnumerable<VesselImageMarkGroup> GetVesselImageMarkGroups(int vesselID);
        PrintingMarkEstimationInfo GetMarkTimeEstimationForVessel( int vesselID );
        PrintingMarkEstimationInfo AddPrintingMarkJob(int vesselID);

        IncuCyteUserPreferences UserPrefs();
        IImageMarkGroupEditorApi ImageMarkGroupEditorApi();

        bool VesselHasAnyPrintingMarks( int p );
    }
}
