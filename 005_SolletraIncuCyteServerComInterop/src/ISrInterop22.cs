/*
 * Declares the COM contract the IncuCyte server exposes to interop callers: writing scans,
 * metrics, images, history, temperatures and calibration results, reading vessel and configuration
 * data, and controlling jobs, licensing and the controller. Structured data such as scans, metrics
 * and tray lists crosses as single strings, while identifiers, codes and flags pass as int, bool,
 * float or double values. Unlike the helper types here, which are marked ComVisible(false), this
 * interface carries a fixed Guid. Its members are independent calls with no shared state or
 * required call order declared on the interface.
 */
namespace Solletra.IncuCyte.Server.ComInterop
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM uses this Guid as the interface identifier, so changing it, or reordering, inserting or
    /// removing members in place, breaks clients built against the existing layout.
    /// </summary>
    [Guid("4CEC780A-4BA9-4F01-8469-8C29CDCA5C82")]
    public interface ISrInterop22
    {
        /// <summary>
        /// Writes a new scan into database.
        /// </summary>
        /// <returns>the primary key of newly written record.</returns>
        int WriteScan(string aScan);

        /// <summary>
        /// Takes the metric as one string, as WriteScan does with a scan, and returns an int.
        /// </summary>
        int WriteMetric(string aMetric);

        string ReadUpcomingScan();

        string ReadTrays();

        string ReadFlasksAndDishes();

        string ReadPlates();

        string ReadSlides();

        /// <summary>
        /// The scan time and aSwell arrive as strings, and median comes with a separate useMedian
        /// flag rather than a sentinel value.
        /// </summary>
        int CreateVesselImage(
            string aScanDateTime,
            int aVesselID,
            int aImageType,
            string aSwell,
            int aImageIndex,
            int aImageFileType,
            int median,
            bool useMedian);

        int AddHistoryEntry(int aHistoryType, string aEntry);

        bool UpdateHistoryScanDateTime(int anEntryID, string aScanDateTime);

        void UpdateDeviceActivity(int aDeviceActivity, int aPercentageComplete, int aTimeToComplete);

        void UpdateDrawerStatus(int aDrawerStatus);

        void SetControllerSerialNumber(string aControllerSerialNumber);

        bool IsLicensedScanType(int aScanType);

        /// <summary>
        /// Pairs with SetSuppressSrAnalysisJobProcessing to read and write one boolean setting.
        /// </summary>
        bool GetSuppressSrAnalysisJobProcessing();

        void SetSuppressSrAnalysisJobProcessing(bool aValue);

        void MarkJobAsCatastrophicFailure(int jobID);

        void DeleteScanOnDemandScanTime(string aScanDateTime);
        
        string GetAllObjectives();
        
        string GetAllCubes();       

        void RebootController(int aMillisecForJrToStop, bool aForce);

        string GetAssemblyVersion();

        string GetMivoVioVersion();

        string GetJobProcessorVersion();

        string GetLicensingDescription();

        double GetDatabasePercentFree();

        /// <summary>
        /// The overall and predicted temperatures are floats, while the optics board, cube board
        /// and camera readings are passed as strings.
        /// </summary>
        void AddDeviceTemperatures(
            string aDateTime,
            float aDegreesCelsius,
            int aDeviceActivity,
            string aOpticsBoardDegreesCelcius,
            string aCubeBoardDegreesCelcius,
            string aCameraDegreesCelcius,
            int aAcquistitionType,
            float aPredictedTempCelcius);

        /// <summary>
        /// Gets the recent temperature data.
        /// </summary>
        /// <param name="minutesToRetrieve">The minutes to retrieve.</param>
        /// <returns>The temperature history as a delimited string for transformation into a system array.</returns>
        string GetRecentTemperatureData(int minutesToRetrieve);

        string GetFlrCalTestPassCriteria(int aObjectiveID, int aCubeID);

        /// <summary>
        /// Returns a string, unlike CreateVesselImage, which returns an int.
        /// </summary>
        string CreateCalTestImage(
            int acqObjectiveID,
            int calTestId,
            int calTestImageType,
            int imageFileType,
            float scale,
            float bias,
            int calTestTypeId,
            short widthPixels,
            short heightPixels,
            float micronsPerPixel,
            string friendlyName,
            string filePrefix);

        /// <returns>Returns the unique Optics_Cal_Test_ID of inserted record</returns>
        int SaveOpticsCalTest(
            int aObjectiveID, int aCubeID, string aScanDateTime, bool aResult, string diagnosticEntry);

        /// <summary>
        /// Takes a position and a confirm-test flag where the optics and fluorescence variants take
        /// a cube ID.
        /// </summary>
        int SaveSpatialCalTest(
            int aObjectiveID, int aPosition, bool aConfirmTest, string aScanDateTime, bool aResult, string diagnosticEntry);

        int SaveFlrCalTest(
            int aObjectiveID, int aCubeID, string aScanDateTime, bool aResult, string diagnosticEntry);

        string GetDeviceTag();

        /// <summary>
        /// Takes no argument, so the tag value cannot come from the caller.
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

        string GetCurrentCubeID();

        string WriteColorImageMedians(string medianWithIdentifier);

        string GetAllFocusOffsets();

        string GetSystemIdentifier();

        void SetLastScanStatus(int lastScanStatusCodeInt);

        /// <summary>
        /// Pairs with GetVesselImmutablesFlag, both keyed by vessel ID.
        /// </summary>
        void SetVesselImmutablesFlag(int vesselId, bool immutablesOn);

        bool GetVesselImmutablesFlag(int vesselId);

        void PruneInvalidLicenseItems();

        bool SetDetectedCube(int cubeId);

        string GetIncuCyteDbTablesWithIdentityColumns();
        
        void SetPassFailCellTypeForQC(int vesselId, string passFail);

        bool IsAutomationModeEnabled();

        int GetBuildType();

        int GetMaxTrayPositions();

        int GetActiveObjectiveID();

        string GetModelName();

        bool IsLicensingValid();

        /// <summary>
        /// SrInteropServicesBasedImpl.GetProcessingModel builds a string from a job ID that packs a
        /// pre-model, a post-model and any error together.
        /// </summary>
        string GetProcessingModel(int jobID);

        string GetCubeColorDisplayInfo(int aCubeId, int aColorPosition, int aAcquisitionType);
    }
}
