/*
 * Declares the COM-facing contract, fixed by an interface GUID, through which a client calls into
 * the server. It covers writing scans and metrics, reading vessel lists, creating images, logging
 * history, reporting device status and temperatures, saving calibration tests, managing archive
 * and analysis jobs, and querying versions and configuration. Every parameter and return value is
 * a string, int, short, bool, float, double or void, so no custom types cross the boundary. The
 * interface sets no call order; the class that implements it supplies all behaviour.
 */
using System;
using System.Runtime.InteropServices;

namespace Solletra.IncuCyte.Server.ComInterop
{
    /// <summary>
    /// COM clients find this interface by this GUID, so changing it cuts off clients bound to the
    /// current value.
    /// </summary>
    [Guid("68747592-A2F6-47D4-92AB-AD2A6355C3C5")]
    public interface ISrInterop14
    {
        /// <summary>
        /// COM clients call these methods by their slot in declaration order, so adding members in
        /// the middle, removing them or reordering them shifts the slots existing clients depend
        /// on.
        /// </summary>
        int WriteScan(string aScan);
        int WriteMetric(string aMetric);
        string ReadUpcomingScan();

        string ReadTrays();
        string ReadFlasksAndDishes();
        string ReadPlates();
        string ReadSlides();

        int CreateVesselImage(string aScanDateTime, int aVesselID, int aImageType, string aSwell, int aImageIndex, int aImageFileType, int median, bool useMedian);

        int AddHistoryEntry(int aHistoryType, string aEntry);

        bool UpdateHistoryScanDateTime(int anEntryID, string aScanDateTime);

        void UpdateDeviceActivity(int aDeviceActivity, int aPercentageComplete, int aTimeToComplete);
        void UpdateDrawerStatus(int aDrawerStatus);


        void SetControllerSerialNumber(string aControllerSerialNumber);
        bool IsLicensedScanType(int aScanType);
        bool GetSuppressSrAnalysisJobProcessing();
        void SetSuppressSrAnalysisJobProcessing(bool aValue);
        void MarkJobAsCatastrophicFailure(int jobID);

        // Cancels an On Demand Scan before scanning for it begins
        void DeleteScanOnDemandScanTime(string aScanDateTime);

        string GetAllObjectives();
        string GetAllCubes();

        void RebootController(int aMillisecForJrToStop, bool aForce);



        string GetAssemblyVersion();
        string GetMivoVioVersion();
        string GetJobProcessorVersion();

        string GetLicensingDescription();

        double GetDatabasePercentFree();

        void AddDeviceTemperatures(string aDateTime, float aDegreesCelsius, int aDeviceActivity, string aOpticsBoardDegreesCelcius, string aCubeBoardDegreesCelcius, string aCameraDegreesCelcius, int aAcquistitionType, float aPredictedTempCelcius);

        string GetRecentTemperatureData(int minutesToRetrieve);

        string GetFlrCalTestPassCriteria(int aObjectiveID, int aCubeID);

        string CreateCalTestImage(int calTestId, int calTestImageType, int imageFileType, float scale, float bias, int calTestTypeId, short widthPixels, short heightPixels, float micronsPerPixel, string friendlyName, string filePrefix);



        int SaveOpticsCalTest(int aObjectiveID, int aCubeID, string aScanDateTime, bool aResult, string diagnosticEntry);
        int SaveSpatialCalTest(int aObjectiveID, int aPosition, bool aConfirmTest, string aScanDateTime, bool aResult, string diagnosticEntry);
        int SaveFlrCalTest(int aObjectiveID, int aCubeID, string aScanDateTime, bool aResult, string diagnosticEntry);


        string GetDeviceTag();
        /// <summary>
        /// Takes no argument, unlike the getter above, so the tag it stores is chosen by the
        /// implementation and not by the caller.
        /// </summary>
        void SetDeviceTag();

        string GetProcessPendingJobs();

        void CleanUpOrphanedArchiveJobs();

        string GetArchiveJobDriveCheckInfo(int archiveJobID);

        void DeleteArchiveJob(int archiveJobID, int archiveJobStatusID, string optionalLogEntry);

        bool IsArchiveJobDeleted(int archiveJobID);

        string GetRemainingAnalysisJobTaskInfo(int jobID);

        string GetCurrentCultureInfo();

        string GetWebServiceVersion();

        string GetScanPattern(int scanPatternId);

        string GetTurretMountOpticsConfig();

        string WriteColorImageMedians(string medianWithIdentifier);

        string GetAllFocusOffsets();

        string GetSystemIdentifier();

        /// <summary>
        /// The status arrives as a plain int, so callers pass the numeric code rather than a typed
        /// value.
        /// </summary>
        void SetLastScanStatus(int lastScanStatusCodeInt);

        void SetVesselImmutablesFlag(int vesselId, bool immutablesOn);

        bool GetVesselImmutablesFlag(int vesselId);

        void PruneInvalidLicenseItems();

        bool SetDetectedCube(int cubeId);

        string GetIncuCyteDbTablesWithIdentityColumns();

        void SetPassFailCellTypeForQC(int vesselId, string passFail);
    }
}
