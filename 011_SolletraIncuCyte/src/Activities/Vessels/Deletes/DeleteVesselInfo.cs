using System.Collections.Generic;
using Solletra.IO.Deleting;

namespace Solletra.IncuCyte.Activities.Vessels.Deletes
{
/// <summary>
/// Encapsulates the information needed to do or analyze the delete of a vessel's directory.
/// </summary>
/// <remarks>Based on deletes with File.DeleteIcVesselDirectories.</remarks>
public class DeleteVesselInfo
    {
        #region public data members
        public int?  ScanOpticsConfigID;
        #endregion public data members

        #region construction
        /// <summary>
        /// Starts with an empty scan date/time list and an empty directory set; ScanOpticsConfigID
        /// stays null until set.
        /// </summary>
        public DeleteVesselInfo(int aVesselID)
        {
            VesselID = aVesselID;
            DeleteSdtList = new List<string>();
            DeleteVesselScanDirs = new DeleteDirSet();
        }
        #endregion construction

        #region public properties
        public int                  VesselID { get; private set; }
        public List<string>         DeleteSdtList { get; private set; }     // "scan date/time"
        public DeleteDirSet         DeleteVesselScanDirs { get; private set; }
        #endregion public properties
    }
}
