using System;

namespace Solletra.IncuCyte.AutomationApi
{
    public interface IAutomationClient
    {
        /// <summary>
        /// Gets a device descriptor showing product, Solletra serial number, and host name.
        /// </summary>
        string DeviceDescriptor { get; }

        string UserName { get; }

        string ClientVersion { get; }

        string ServerVersion { get; }

        /// <summary>
        /// Gets a description of the communication session, useful
        /// for finding it in log files.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Reports whether the user interface is currently locked for automation.
        /// </summary>
        bool GetIsAutomationModeEnabled();
        /// <summary>
        /// Locks the user interface so GUI shows no end-user controls.
        /// </summary>
        void EnableAutomationMode();

        /// <summary>
        /// Unlocks the user if it has exactly one lock. If there are
        /// multiple locks remaining the user interface will remain hidden.
        /// </summary>
        void DisableAutomationMode();

        /// <summary>
        /// Returns Unknown when the drawer state is not available.
        /// </summary>
        DrawerStateCode GetDrawerState();
        
        void OpenDrawer();
        
        void CloseDrawer();
        
        /// <summary>
        /// Activity starts as Unknown, and the percentage is null unless the device reports one.
        /// </summary>
        IDeviceStatus GetDeviceStatus();

        /// <summary>
        /// Creates a new vessel. If sourceVesselID and sourceAnalysisDefinitionID are 
        /// valid, the new vessel is created by the "Next Experiment Wizard"; otherwise
        /// the action happens silently.
        /// </summary>
        /// <param name="sourceVesselID">
        /// Specify zero if not applicable.
        /// </param>
        /// <param name="sourceAnalysisDefinitionID">
        /// Specify zero if not applicable.
        /// </param>
        int CreateVessel(string vesselName, int sourceVesselID, int sourceAnalysisDefinitionID);

        /// <summary>
        /// Edits to the returned name, cell type and passage are clamped and kept on the wrapper
        /// until UpdateVesselDocumentation is called.
        /// </summary>
        IVesselDocumentation GetVesselDocumentation(int vesselID);

        /// <summary>
        /// Change the documentation for a vessel.
        /// </summary>
        /// <param name="noteAdditionOptional">
        /// If not null
        ///   - create a new note and append this text.
        /// Else
        ///   - keep the existing note history and ignore differences between 
        /// </param>
        void UpdateVesselDocumentation(IVesselDocumentation value, string noteAdditionOptional = null);

        /// <summary>
        /// Starts a scan of the given vessel.
        /// </summary>
        int BeginScan(int vesselID);

        /// <summary>
        /// The count bounds the scanIndex argument accepted by the scan methods below.
        /// </summary>
        int GetScanCount(int vesselID);

        DateTime GetAbsoluteScanTime(int vesselID, int scanIndex);

        TimeSpan GetRelativeScanTime(int vesselID, int scanIndex);

        /// <summary>
        /// Comparing incomplete against complete task counts shows whether confluence results are
        /// ready for the scan.
        /// </summary>
        IScanConfluenceStatus GetScanConfluenceStatus(int vesselID, int scanIndex);

        /// <summary>
        /// Returns the mean confluence together with the value for each image in the scan.
        /// </summary>
        IConfluenceDataSet GetScanConfluence(int vesselID, int scanIndex);

        /// <summary>
        /// Abort the current instrument operation. *WARNING* - this function
        /// is intended for debugging and will hopefully go away before the
        /// final release.
        /// </summary>
        void StopActivity();

        /// <summary>
        /// Start a restart of the IncuCyte processes (front end, back end, and GPU),
        /// but do not wait for this to complete. *WARNING* - this function
        /// is intended for debugging and will hopefully go away before the
        /// final release.
        /// </summary>
        void RestartIncuCyte();
    }
}
