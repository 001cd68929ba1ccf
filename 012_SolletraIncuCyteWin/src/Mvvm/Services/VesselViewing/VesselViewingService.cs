using System;
using DevExpress.Mvvm;
using ClientVms = Solletra.IncuCyte.Client.Mvvm.ViewModels;

namespace Solletra.IncuCyte.Win.Mvvm.Services.VesselViewing {
    using Models = Solletra.IncuCyte.Models;

    /// <summary>
    /// Client service that displays vessel viewing related windows.
    /// </summary>
    public class VesselViewingService : Client.Mvvm.Services.VesselViewing.IVesselViewingService {

        #region Services

        private Client.Mvvm.Services.Messaging.IGeneralMessageService GeneralMessageService {
            get { return ServiceContainer.Default.GetRequiredService<Client.Mvvm.Services.Messaging.IGeneralMessageService>(); }
        }

        private Client.Mvvm.Services.Messaging.IVesselViewMessageService VesselViewMessageService {
            get { return ServiceContainer.Default.GetRequiredService<Client.Mvvm.Services.Messaging.IVesselViewMessageService>(); }
        }

        #endregion Services

        #region Checks

        #region IsViewVesselAllowed

        /// <summary>
        /// True if viewing the specified search vessel is allowd given the prefs.
        /// </summary>
        public bool IsViewVesselAllowed(object owner, IncuCyteUserPreferences prefs, Models.Domain.Vessels.SearchVessel sv) {
            // Only the pixel count of the image size decides whether viewing is allowed.
            int pixelCount = sv.ImageSize.PixelCount;
            return IsViewVesselAllowed(owner, prefs, pixelCount);
        }

        /// <summary>
        /// True if viewing the scanned vessel is allowed given the prefs.
        /// </summary>
        public bool IsViewVesselAllowed(object owner, IncuCyteUserPreferences prefs, Models.Domain.Scans.ScanVessel v) {
            return IsViewVesselAllowed(owner, prefs, v.ImageSize().PixelCount);
        }

        /// <summary>
        /// True if viewing an image of sizeImageSize is allowed given the prefs.
        /// </summary>
        bool IsViewVesselAllowed(object owner, IncuCyteUserPreferences prefs, int pixelCount) {

            // Developer behaviour skips every check below.
            if (SnDev.DoDeveloperBehavior()) {
                return true;
            }

            // We don't support rendering an image larger than 6MP in our 64-bit drivers
            if (pixelCount > IncuCyteConstants.Thresholds.ImagePixelsLimitToViewVessel) {
                // Over 6291456 pixels only a warning is shown and viewing still goes ahead; this
                // method returns true on every path.
                VesselViewMessageService.WholeWellViewVesselWarningMessageIn64Bit(owner, prefs);
                return true;
            }

            // Otherwise nothing to check, just simplest thing that will work now;
            // would *have been* a check for memory if we displayed vessels locally using
            // full .NET bitmap, which isn't supported for 64-bit'ness

            return true;
        }

        #endregion IsViewVesselAllowed

        #region CanAlysJobBeViewedMessaged

        /// <summary>
        /// True if any attempt made to view the job detials or analysis can be made.
        /// 
        /// **IncuCyte specific** 
        /// 
        /// Reasons it might not be viewable: The job might not exist anymore, or it might be 
        /// jobless. So this method can and does take the needed action, like message and 
        /// refresh grid (if the user doesn't say to abort).
        /// </summary>
        public bool DisplayDeepView(object messageViewOwner,
                                    Apis.IDeepViewDemoApi api,
                                    int vesselId,
                                    bool mightRefreshAlysJobGridForDeletedJob,
                                    Models.Domain.Jobs.SearchJob searchJob = null,
                                    Models.Domain.Vessels.ScanDateTime sdt = null,
                                    Models.Domain.Vessels.Swell swell = null) {

            // Job checks apply only when an analysis is opened; with no job the vessel itself is
            // opened.
            if (searchJob != null) {
                var alysJobGridApi = api.AlysJobGridApi();

                var checks = CanAlysJobBeViewedMessaged(messageViewOwner,
                                                        searchJob,
                                                        alysJobGridApi.IsJobDeleted,
                                                        alysJobGridApi.SessionType(),
                                                        alysJobGridApi.IsJobSomeCompleteForNow,
                                                        mightRefreshAlysJobGridForDeletedJob);

                // Item1 false means the job cannot be viewed; Item2 is then returned to the
                // caller, true only when the job was found deleted.
                if (!checks.Item1) {
                    return checks.Item2;
                }
            }

            var winSvc = ServiceContainer.Default.GetRequiredService<Solletra.Mvvm.Services.IWindowingService>();

            // If a matching deep view is already open it is brought forward and no second one is
            // created.
            if (winSvc.Activate<ClientVms.DeepView.DeepViewFormViewModel>(vm => {
                return MatchExistingDeepView(vm, vesselId, searchJob, sdt, swell);
            })) {
                return false;
            }


            // The indicator is hidden inside the view model callback once Initialize has run, or
            // in the catch if opening fails.
            Solletra.Mvvm.Services.IWaitService waitSvc = MainForm.Current;
            bool viewVessel = searchJob == null;
            try {
                string msg = viewVessel ? "Opening Vessel..." : "Opening Analysis...";
                waitSvc.ShowIndicator(msg);
                winSvc.Show<ClientVms.DeepView.DeepViewFormViewModel>(null, "DeepView.DeepViewForm", "Vessel", null, null, vm => {
                    vm.Initialize(api, vesselId, searchJob, sdt, swell);
                    waitSvc.HideIndicator();
                });

            } catch (Exception ex) {
                waitSvc.HideIndicator();
                if (viewVessel) {
                    VesselViewMessageService.ViewVesselFailed_GeneralException(messageViewOwner, ex);
                } else {
                    VesselViewMessageService.ViewAlysJobOrDetailsFailed_GeneralException(messageViewOwner, ex, true);
                }
            }

            // A view that was opened, reused or failed to open all return false; only the
            // deleted-job path above can return true.
            return false;
        }

        static bool MatchExistingDeepView(ClientVms.DeepView.DeepViewFormViewModel vm,
                                          int vesselId,
                                          Models.Domain.Jobs.SearchJob searchJob,
                                          Models.Domain.Vessels.ScanDateTime sdt,
                                          Models.Domain.Vessels.Swell swell) {

            // A view matches only when both the vessel and the job agree; two null jobs count as
            // equal, so a plain vessel view matches a vessel view.
            if (vm.VesselID != vesselId) {
                return false;
            }
            if (vm.Job?.JobID != searchJob?.JobID) { // Alys jobs vs. analysis frame details: only one
                return false;
            }

            // Set this new default for the frame the view model is opening on
            vm.InitialScan = sdt;
            vm.InitialSwell = swell;

            return true;
        }

        /// <summary>
        /// True if any attempt made to view the analysis job can be made.
        /// </summary>
        /// <remarks>
        /// Everything it needs is a small lambda to see if the job has been deleted -- base code allows
        /// this to be called from tests.
        /// </remarks>
        public static Tuple<bool, bool>
            CanAlysJobBeViewedMessaged(object messageViewOwner,
                                       Models.Domain.Jobs.SearchJob j,
                                       Func<int, bool> isJobDeletedFunc,
                                       SessionType st,
                                       Func<int, bool> isJobSomeCompleteForNow,
                                       bool includeGridRefreshNote) {

            // Not there or being deleted

            if (isJobDeletedFunc(j.JobID)) {
                ServiceContainer.Default.GetRequiredService<Client.Mvvm.Services.Messaging.IAnalysisJobMessageService>().
                    JobLoadFailed(messageViewOwner, includeGridRefreshNote);
                return new Tuple<bool, bool>(false, true);
            }


            // If the mode doesn't support alys jobs processing (e.g. just an archive file), treat
            // this job as viewable for now

            if (!st.OffersAlysJobProcessing) {
                return new Tuple<bool, bool>(true, false); // Not invalid; we can, and should, view it
            }


            // Okay, the job isn't deleted as far as we know and there is a currently open IncuCyte to look at:

            if (isJobSomeCompleteForNow(j.JobID)) {
                return new Tuple<bool, bool>(true, false); // Valid
            }

            ServiceContainer.Default.GetRequiredService<Client.Mvvm.Services.Messaging.IAnalysisJobMessageService>().
                CannotOpenInCompleteStatusJob(messageViewOwner);
            return new Tuple<bool, bool>(false, false);
        }

        /// <summary>
        /// Explicit interface member that forwards to the static method so callers can use either.
        /// </summary>
        Tuple<bool, bool> Client.Mvvm.Services.VesselViewing.IVesselViewingService.
            CanAlysJobBeViewedMessaged(object messageViewOwner,
                                       Models.Domain.Jobs.SearchJob j,
                                       Func<int, bool> isJobDeletedFunc,
                                       SessionType st,
                                       Func<int, bool> isJobSomeCompleteForNow,
                                       bool includeGridRefreshNote) {

            return CanAlysJobBeViewedMessaged(messageViewOwner, j, isJobDeletedFunc, st, isJobSomeCompleteForNow, includeGridRefreshNote);
        }

        #endregion CanAlysJobBeViewedMessaged      

        #endregion Checks
    }
}
