/*
 * Collects the top-level API accessors, one per screen or service, so a single IApiSet can hand
 * each form the narrower interface it needs.
 */
namespace Solletra.IncuCyte.Apis
{
    public interface IApiSet
    {
        IMainFormApi MainFormApi();
        IConnectionActionsApi ConnectionActionsApi();
        IContextMenuApi ContextMenuApi();
        IPreferencesFormApi PreferencesFormApi();
        IViewCompletedScansApi ViewCompletedScansApi();
        IVesselViewApi VesselViewApi();
        ISearchViewControlApi SearchMainViewApi();
        IImportExportProcDefFormApi ImportExportProcDefFormApi();
        IUpcomingScansControlApi UpcomingScansControlApi();
        IDeviceApi DeviceApi();
        IArchivesMainViewApi ArchivesMainViewApi();
        IUsageLoggerApi UsageLoggerApi();
        IDeepViewDemoApi DeepViewDemoApi();
        IScannedVesselsApi ScannedVesselsApi();
        IStatusApi StatusApi();
        IImageStackSetSelectionApi ImageStackSetSelectionApi();
        IViewSupportedVesselTypesApi ViewSupportedVesselTypesApi();
        IViewSearchApi ViewSearchApi();
        ISecuritySettingApi SecuritySettingApi();
        /// <summary>
        /// Takes a format string followed by any number of arguments, which are passed as a params
        /// array.
        /// </summary>
        void AddClientEntry(string format, params object[] args);
    }
}
