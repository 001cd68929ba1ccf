/*
 * Builds the text, caption, buttons and icon for user dialogs about calibration tests, custom
 * metric names, user preferences, applying metrics to analysis definitions, the classification
 * wizard and analysis jobs, and passes each one to MessageService for display. Each method is a
 * public or explicit interface implementation. It builds its message from fixed text, caller
 * values or a StringBuilder, then shows it. Notification methods return nothing, and confirmation
 * methods return true only when the result is MessageResult.OK. Exception reports go to
 * ShowDetailsMessage with a GetFullReport detail string. Shared pieces are the OKCANCEL and
 * caption constants and two private helpers that build repeated text.
 */
using DevExpress.Mvvm;
using Solletra.Mvvm.Services;
using Solletra.Win.Forms;
using Solletra.Win.UserMessaging;
using System;
using System.Text;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Drawing.DeepView;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Keys = System.Windows.Forms.Keys;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Messaging
{
    public partial class ZoomMessageBox
        : ICalTestMessageService
        , ICreateCustomMetricMessageService
        , IEditMetricsMessageService
        , IUserPrefsMessageService
        , IProcDefMetricMessageService
        , ISubPopWizardMessageService
        , IAnalysisJobMessageService
        , IArchiveMessageService
        , IConnectionMessageService
        , IDeepViewMessageService
        , IDeepViewErrorHandlerService
        , IDemoMessageService
        , IExportMessageService
        , IGeneralMessageService
        , IGraphExportMessageService
        , IGraphSaveMessageService
        , IImageExportMessageService
        , IManagementMessageService
        , IManufacturingMessageService
        , IPlateMapMessageService
        , IScanMessageService
        , IScheduleMessageService
        , ISoftwareMessageService
        , IObjectExportMessageService
        , IVesselInformationMessageService
        , IVesselViewMessageService
    {
        /// <summary>
        /// Shorthand for the OK/Cancel button set used by most confirmation dialogs here. Each
        /// confirm method compares the result with MessageResult.OK, so Cancel or any other result
        /// counts as false.
        /// </summary>
        private const MessageButton OKCANCEL = MessageButton.OKCancel;
        /// <summary>
        /// Caption shared by every IProcDefMetricMessageService dialog, so they all appear under
        /// one title.
        /// </summary>
        private const string ApplyMetricsToAnalysisDefinition = "Apply Metrics to Analysis Definition";

        /// <summary>
        /// Chooses singular or plural from the count: 5 gives "approximately 5 minutes. " and 1
        /// gives "approximately 1 minute. ". Any value of 1 or less, including 0 or a negative
        /// number, takes the singular. This only informs the user and starts nothing itself; the
        /// text asks the user to check the Logs and press Refresh for the Pass/Fail result.
        /// </summary>
        void ICalTestMessageService.RunCalTest(object owner, int minutesForCalibration)
        {
            MessageService.ShowMessage(owner,
                    $"The Calibration/Test should complete in approximately {minutesForCalibration}{(minutesForCalibration > 1 ? " minutes. " : " minute. ")}<br><br>"
                    + "Please check the Logs when the device stops calibrating and use the Refresh button to update the Pass/Fail result.",
                    "Calibration/Test Started",
                    MessageButton.OK,
                    MessageIcon.Information);
        }

        /// <summary>
        /// The body comes from the build type for the given edition, then a blank line, then the
        /// prompt. Returns true only on OK, so the caller should start the optics test only when
        /// this returns true.
        /// </summary>
        bool ICalTestMessageService.ConfirmOpticsCalTest(object owner, BuildType buildType, IcEdition icEdition)
        {
            var msg = new StringBuilder();
            msg.AppendLine(buildType.OpticsCalBodyText(icEdition));
            msg.AppendLine();
            msg.AppendLine("Are you ready to start the test?");
            return MessageService.ShowMessage(owner, msg.ToString(), "Run Optics Test", OKCANCEL, MessageIcon.Question) == DevExpress.Mvvm.MessageResult.OK;
        }

        /// <summary>
        /// Same shape as ConfirmOpticsCalTest, but the body comes from FlrCalBodyText and the
        /// caption is the fluorescence one. Returns true only on OK.
        /// </summary>
        bool ICalTestMessageService.ConfirmFlrCalTest(object owner, BuildType buildType, IcEdition icEdition)
        {
            var msg = new StringBuilder();
            msg.AppendLine(buildType.FlrCalBodyText(icEdition));
            msg.AppendLine();
            msg.AppendLine("Are you ready to start the test?");
            return MessageService.ShowMessage(owner, msg.ToString(), "Run Fluorescence Calibration", OKCANCEL, MessageIcon.Question) == DevExpress.Mvvm.MessageResult.OK;
        }

        /// <summary>
        /// The current activity's Description goes into the {0} slot through FormatSafe. For
        /// example, a description of "Idle" reads "...while the device status is 'Idle'". The next
        /// three methods follow the same pattern for the other tests.
        /// </summary>
        void ICalTestMessageService.SpatialCalTestNotAllowed(object owner, DeviceActivity activity)
        {
            MessageService.ShowMessage(owner,
                    "Spatial Calibration is prohibited while the device status is '{0}'".FormatSafe(activity.Description),
                    "Spatial Calibration Prohibited",
                    MessageButton.OK,
                    MessageIcon.Warning);
        }

        void ICalTestMessageService.FlrCalTestNotAllowed(object owner, DeviceActivity activity)
        {
            MessageService.ShowMessage(owner,
                    "Fluorescence Calibration is prohibited while the device status is '{0}'".FormatSafe(activity.Description),
                    "Fluorescence Calibration Prohibited",
                    MessageButton.OK,
                    MessageIcon.Warning);
        }

        void ICalTestMessageService.OpticsCalTestNotAllowed(object owner, DeviceActivity activity)
        {
            MessageService.ShowMessage(owner,
                    "Optics Test is prohibited while the device status is '{0}'".FormatSafe(activity.Description),
                    "Optics Test Prohibited",
                    MessageButton.OK,
                    MessageIcon.Warning);
        }

        /// <summary>
        /// Covers the request to run every calibration test together, so its caption names all
        /// tests rather than one.
        /// </summary>
        void ICalTestMessageService.RunAllCalTestNotAllowed(object owner, DeviceActivity activity)
        {
            MessageService.ShowMessage(owner,
                    "Running all calibration tests is prohibited while the device status is '{0}'".FormatSafe(activity.Description),
                    "All Calibration Tests Prohibited",
                    MessageButton.OK,
                    MessageIcon.Warning);
        }

        /// <summary>
        /// The four automation-mode methods differ only in the test name they pass to the helper,
        /// which builds both the caption and the text from it.
        /// </summary>
        void ICalTestMessageService.OpticsCalTestDisallowedInAutomationMode(object owner)
        {
            RunXTestDisallowedInAutomationMode(owner, "Optics Test");
        }

        void ICalTestMessageService.SpatialCalTestDisallowedInAutomationMode(object owner)
        {
            RunXTestDisallowedInAutomationMode(owner, "Spatial Calibration");
        }

        void ICalTestMessageService.FlrCalTestDisallowedInAutomationMode(object owner)
        {
            RunXTestDisallowedInAutomationMode(owner, "Fluorescence Calibration");
        }

        void ICalTestMessageService.RunAllCalTestsDisallowedInAutomationMode(object owner)
        {
            RunXTestDisallowedInAutomationMode(owner, "All Tests");
        }

        /// <summary>
        /// testDescription fills both strings. "Optics Test" gives the caption "Optics Test
        /// Prohibited" and the text "'Run Optics Test' is prohibited while the device has
        /// Automation Enabled.", and "All Tests" gives "'Run All Tests'". Any new name passed in
        /// must read naturally after "Run".
        /// </summary>
        private void RunXTestDisallowedInAutomationMode(object owner, string testDescription)
        {
            MessageService.ShowMessage(owner,
                    $"'Run {testDescription}' is prohibited while the device has Automation Enabled.",
                    $"{testDescription} Prohibited",
                    MessageButton.OK,
                    MessageIcon.Warning);
        }


        /// <summary>
        /// Shares the "Calibration Prohibited" caption with the licensing warning below, so both
        /// blockers look alike to the user.
        /// </summary>
        void ICalTestMessageService.ObjectivesNotFound(object owner)
        {
            MessageService.ShowMessage(owner,
                    "No licensed objectives were found. Confirm license configuration and try again.",
                    "Calibration Prohibited",
                    MessageButton.OK,
                    MessageIcon.Warning);
        }

        /// <summary>
        /// Builds three parts: the licensing statement, a blank line, then the shared
        /// support-contact sentence constant. AppendLine ends each part with a newline rather than
        /// the "&lt;br&gt;" markup used in other dialogs here.
        /// </summary>
        void ICalTestMessageService.LicensingInvalidBlocksCalibration(object owner)
        {
            var msg = new StringBuilder();
            const string CAPTION = "Calibration Prohibited";

            msg.AppendLine("The licensing is invalid. Calibration requires valid licensing.");
            msg.AppendLine();
            msg.AppendLine(PleaseContactAlviRoScienceSupportIfYouBelieveYouAreReceivingThisMessageInError);

            MessageService.ShowMessage(owner,
                    msg.ToString(),
                    CAPTION,
                    MessageButton.OK,
                    MessageIcon.Warning);
        }

        /// <summary>
        /// Takes no input. The caller decides when a name counts as empty and calls this instead of
        /// continuing.
        /// </summary>
        public void MetricNameNullOrEmpty(object owner)
        {
            string caption = "Metric Name Empty";
            string message = "A metric name is required.";
            MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// The limit in the text is the literal 100, not read from any shared value. The message is
        /// only accurate while the caller enforces that same length.
        /// </summary>
        public void MetricNameTooLong(object owner)
        {
            string caption = "Metric Name Too Long";
            string message = $"The metric name entered is longer than {100} characters.";
            MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// Public version, worded differently from the IEditMetricsMessageService one below. The
        /// duplicate name is quoted, and a null name shows as empty quotes because string
        /// concatenation treats null as empty. The two lines are joined with "\r\n".
        /// </summary>
        public void MetricNameNotUnique(object owner, string duplicate)
        {
            string caption = "Metric Name Not Unique";
            string message = "A metric with the name '" + duplicate + "' already exists" +
                             "\r\nPlease enter a unique Metric name.";
            MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// The caller checks that at least one metric is chosen for display; this only reports the
        /// failure.
        /// </summary>
        void IEditMetricsMessageService.NoDisplayMetricsSelected(object owner)
        {
            string caption = "No Metrics Selected for Display";
            string message = "At least one metric must be selected for display";
            MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// Explicit implementation, reached only through an IEditMetricsMessageService reference. A
        /// call made on the class itself goes to the public MetricNameNotUnique above. Here the
        /// duplicate name is inserted without quotes.
        /// </summary>
        void IEditMetricsMessageService.MetricNameNotUnique(object owner, string duplicate)
        {
            var caption = "Metric Name Not Unique";
            var message = $"Each metric in the list must be unique.  The name {duplicate} is already in the list.";

            MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// Returns true only when the user confirms with OK. The removal itself is done by the
        /// caller.
        /// </summary>
        bool IEditMetricsMessageService.ConfirmDelete(object owner)
        {
            var caption = "Delete Custom Metric";
            var message = "Are you sure that you want to remove this custom metric?";
            return MessageService.ShowMessage(owner, message, caption, OKCANCEL, MessageIcon.Question)
                == DevExpress.Mvvm.MessageResult.OK;
        }


        /// <summary>
        /// Uses the WarningQuestion icon because the reset cannot be undone, and joins the text
        /// lines with "\n". Returns true only on OK.
        /// </summary>
        bool IUserPrefsMessageService.ConfirmResetUserPrefs(object owner)
        {
            var caption = "Reset All User Preferences";
            var message = "All user preferences will be reset to their default values. In addition to the settings on this form,"
                + "\nthis includes other preferences such as, but not limited to, mask colors and outlines, grid columns, and folder selections."
                + "\n\nThis operation cannot be undone. Do you wish to continue?";
            return MessageService.ShowMessage(owner, message, caption, OKCANCEL, MessageIcon.WarningQuestion)
                == DevExpress.Mvvm.MessageResult.OK;
        }

        /// <summary>
        /// selection is formatted through its ToString, so the text shows whatever name that
        /// returns for the chosen JobType.
        /// </summary>
        void IProcDefMetricMessageService.UnsupportedAnalysisType(object owner, JobType selection)
        {
            var caption = ApplyMetricsToAnalysisDefinition;
            var message = string.Format("{0} are not supported for the selected {1}",
                "User Defined Metrics",
                selection);

            MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// Plain warning under the shared caption; the caller decides that metrics are missing.
        /// </summary>
        void IProcDefMetricMessageService.MetricsRequiredOperation(object owner)
        {
            var caption = ApplyMetricsToAnalysisDefinition;
            var message = "User Defined Metrics are required for this operation.";

            MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// Shown when the caller's lookup found no definitions that could receive the metrics.
        /// </summary>
        void IProcDefMetricMessageService.ThereAreNoProcDefsThisCanApplyMetricsTo(object owner)
        {
            var caption = ApplyMetricsToAnalysisDefinition;
            var message = "There are no Analysis Definitions to apply User Defined Metrics to.";

            MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// True on OK means the caller goes on and leaves the by-scan normalized metrics off the
        /// selected definition; false means stop. MessageButton.OKCancel here is the same set as
        /// OKCANCEL.
        /// </summary>
        bool IProcDefMetricMessageService.ContinueAndRemoveByScanMetrics(object owner)
        {
            var caption = ApplyMetricsToAnalysisDefinition;
            var message = "This analysis contains User Defined Metrics that are normalized by scan. " +
                          "These metrics will not be applied to the selected definition.<br><br>Do you wish to continue?";

            return MessageService.ShowMessage(owner, message, caption, MessageButton.OKCancel, MessageIcon.WarningQuestion)
                == DevExpress.Mvvm.MessageResult.OK;
        }

        /// <summary>
        /// True on OK means the caller may go ahead and replace any metrics already on the chosen
        /// definition.
        /// </summary>
        bool IProcDefMetricMessageService.ContinueAndAnyExistingMetricsOverwritten(object owner)
        {
            var caption = ApplyMetricsToAnalysisDefinition;
            var message = "Any previously defined User Defined Metrics for the selected " +
                          "definition will be deleted as a result of this operation.<br><br>Do you wish to continue?";

            return MessageService.ShowMessage(owner, message, caption, MessageButton.OKCancel, MessageIcon.WarningQuestion)
                == DevExpress.Mvvm.MessageResult.OK;
        }

        /// <summary>
        /// Keeps the main message short and puts the full exception report from GetFullReport in
        /// the expandable details. ex is used directly, so callers must pass a non-null exception.
        /// </summary>
        void IProcDefMetricMessageService.UnknownErrorGettingProcDefsThisCanApplyMetricsTo(object owner, Exception ex)
        {
            var caption = ApplyMetricsToAnalysisDefinition;
            var message = "There was an unexpected error loading Analysis Definitions.";
            var details = ex.GetFullReport();

            MessageService.ShowDetailsMessage(owner, message, details, caption, MessageIcon.Warning);
        }

        /// <summary>
        /// Same layout and precondition as the loading error above, for a failure while applying
        /// the metrics.
        /// </summary>
        void IProcDefMetricMessageService.UnknownErrorApplyingMetrics(object owner, Exception ex)
        {
            var caption = ApplyMetricsToAnalysisDefinition;
            var message = "There was an unexpected error applying the User Defined Metrics.";
            var details = ex.GetFullReport();

            MessageService.ShowDetailsMessage(owner, message, details, caption, MessageIcon.Warning);
        }

        /// <summary>
        /// Raised by the wizard when the caller finds no metric chosen; it blocks moving to the
        /// next step.
        /// </summary>
        void ISubPopWizardMessageService.NoMetricsSelected(object owner)
        {
            const string CAPTION = "No Metrics Selected";
            const string MESSAGE = "You must select at least on Metric to continue";

            MessageService.ShowMessage(owner, MESSAGE, CAPTION, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// Whether a classification name counts as empty is decided by the caller; this only
        /// reports it.
        /// </summary>
        void ISubPopWizardMessageService.ClassificationsCantBeBlank(object owner)
        {
            const string CAPTION = "Missing Classification Names";
            const string MESSAGE = "One or more Classification names are empty. Metric classification names are required.";

            MessageService.ShowMessage(owner, MESSAGE, CAPTION, MessageButton.OK, MessageIcon.Warning);
        }

        void ISubPopWizardMessageService.NoWellsSelected(object owner)
        {
            const string CAPTION = "No Wells Selected";
            const string MESSAGE = "You must select at least one Well to continue";

            MessageService.ShowMessage(owner, MESSAGE, CAPTION, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// True on OK means the caller discards the changed replicate selections and closes. False
        /// keeps the wizard open with the selections as they are.
        /// </summary>
        bool ISubPopWizardMessageService.ConfirmLoseReplicateSelections(object owner)
        {
            const string CAPTION = "Confirm Close";
            const string MESSAGE = "Selections have changed. Are you sure you want to lose these changes?";

            return MessageService.ShowMessage(owner, MESSAGE, CAPTION, OKCANCEL, MessageIcon.Question)
                == DevExpress.Mvvm.MessageResult.OK;
        }

        void ISubPopWizardMessageService.NoScanTimesSelected(object owner)
        {
            const string CAPTION = "No scan times selected";
            const string MESSAGE = "You must select at least one scan time to continue";

            MessageService.ShowMessage(owner, MESSAGE, CAPTION, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// swellTerminology fills both the caption and the text, so the caller's term (for example
        /// "wells") appears in the title and the sentence alike.
        /// </summary>
        void ISubPopWizardMessageService.NoSwellsSelected(object owner, string swellTerminology)
        {
            var caption = $"No {swellTerminology} selected";
            var message = $"You must select at least one {swellTerminology} to continue.";
            MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// Same caption and text as ProcDefNameRequired in the analysis job service, so both
        /// wizards report a missing name the same way.
        /// </summary>
        void ISubPopWizardMessageService.GatingDefNameRequired(object owner)
        {
            const string CAPTION = "Required Field Missing";
            var message = "An Analysis Definition Name is required.";

            MessageService.ShowMessage(owner, message, CAPTION, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// field names the input that failed. Which characters count as invalid is decided by the
        /// caller.
        /// </summary>
        void ISubPopWizardMessageService.GatingDefInvalidChars(object owner, string field)
        {
            const string CAPTION = "Invalid Characters";
            var message = $"The {field} field contains invalid characters. Please remove these characters before continuing.";

            MessageService.ShowMessage(owner, message, CAPTION, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// The rejected name is quoted back so the user can see which entry clashes.
        /// </summary>
        void ISubPopWizardMessageService.UniqueGatingDefNameRequired(object owner, string gatingDefName)
        {
            const string CAPTION = "Duplicate Name";
            var message = $"The name '{gatingDefName}' is already in use. Please enter a new name.";

            MessageService.ShowMessage(owner, message, CAPTION, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// Points the user to creating a new definition when the caller finds none that fit.
        /// </summary>
        void ISubPopWizardMessageService.NoCompatibleGatingProcDefs(object owner)
        {
            const string CAPTION = "Create New First";
            var message = "There are no compatible Classification Definitions. You must use 'Create New Classification Definition'.";

            MessageService.ShowMessage(owner, message, CAPTION, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// The comparison puts OK on the left, but the meaning is unchanged: true only when the
        /// user chooses OK.
        /// </summary>
        bool ISubPopWizardMessageService.ConfirmCancellingWizard(object owner)
        {
            const string CAPTION = "Confirm Exit";
            const string MESSAGE = "Are you sure you want to exit without generating classes of cells?";

            return DevExpress.Mvvm.MessageResult.OK ==
                MessageService.ShowMessage(owner, MESSAGE, CAPTION, OKCANCEL, MessageIcon.Question);
        }

        void ISubPopWizardMessageService.ClassificationNamesNotUnique(object owner)
        {
            const string CAPTION = "Identical Classification Names";
            const string MESSAGE = "The Classification names in the Analysis Definition must be unique.";

            MessageService.ShowMessage(owner, MESSAGE, CAPTION, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// gridRefreshNote true appends " The grid will be refreshed." to the sentence. The dialog
        /// uses the WarningQuestion icon even though only an OK button is offered.
        /// </summary>
        void IAnalysisJobMessageService.JobLoadFailed(object owner, bool gridRefreshNote)
        {
            var message = new StringBuilder();
            message.Append("The Analysis could not be loaded because it has been deleted.");
            if (gridRefreshNote)
                message.Append(" The grid will be refreshed.");

            MessageService.ShowMessage(owner, message.ToString(), "Analysis Load Failed", MessageButton.OK, MessageIcon.WarningQuestion);
        }

        /// <summary>
        /// The message is the read-failure sentence, a "&lt;br&gt;", then the shared
        /// cause-and-remedy text. A null ex gives empty details instead of calling GetFullReport.
        /// The helper is reached through Instance rather than called directly.
        /// </summary>
        void IAnalysisJobMessageService.LoadAlysJobDetailsFailed_CantReadJobDB(object owner, Exception ex)
        {
            var msg = new StringBuilder();
            msg.Append("The Analysis details cannot be loaded due to a read failure.");
            msg.Append("<br>");
            Instance.AppendViewJobOrDetailsOrExportProcDefFailedReasonAndResponseMessage(msg);

            var message = msg.ToString();

            const string CAPTION = "Unable to Load Analysis Details";
            var dets = ex != null ? ex.GetFullReport() : "";
            MessageService.ShowDetailsMessage(owner, message, dets, CAPTION, MessageIcon.Warning);
        }

        /// <summary>
        /// Differs from the read-failure version only in its first sentence; the remedy text,
        /// caption and null handling are the same.
        /// </summary>
        void IAnalysisJobMessageService.LoadAlysJobDetailsFailed_GeneralException(object owner, Exception ex)
        {
            var msg = new StringBuilder();
            msg.Append("The Analysis details cannot be loaded because of an error.");
            msg.Append("<br>");
            Instance.AppendViewJobOrDetailsOrExportProcDefFailedReasonAndResponseMessage(msg);

            var message = msg.ToString();

            const string CAPTION = "Unable to Load Analysis Details";
            var dets = ex != null ? ex.GetFullReport() : "";
            MessageService.ShowDetailsMessage(owner, message, dets, CAPTION, MessageIcon.Warning);
        }

        /// <summary>
        /// Blocks opening a job that is still running or queued; the caller checks the status
        /// before calling.
        /// </summary>
        void IAnalysisJobMessageService.CannotOpenInCompleteStatusJob(object owner)
        {
            var message = "The selected Analysis cannot be opened because it is either currently running or in the Analysis Queue.";

            const string CAPTION = "Cannot Open Analysis";
            MessageService.ShowMessage(owner, message, CAPTION, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// Appends the explanation shared by both load-failure dialogs: the likely cause, a
        /// power-supply recommendation, a "&lt;br&gt;" break, and the instruction to delete and
        /// relaunch the Analysis. The last AppendLine leaves a trailing newline on the builder.
        /// </summary>
        private void AppendViewJobOrDetailsOrExportProcDefFailedReasonAndResponseMessage(StringBuilder sb)
        {
            sb.Append("This can be caused by an unexpected shutdown, such as a power outage. <br>"
                      + "Solletra BioScience recommends an Uninterruptable Power Supply (UPS) for your IncuCyte.<br>");
            sb.Append("<br>");
            sb.AppendLine("Unfortunately, you will need to delete this Analysis and launch it again.");
        }

        /// <summary>
        /// Reports a rename that failed because the job was deleted. The text says the grid will be
        /// refreshed, and the caller must do that refresh.
        /// </summary>
        void IAnalysisJobMessageService.JobRenameFailed(object owner)
        {
            var message = "The Analysis could not be renamed because it was deleted. The grid will be refreshed.";
            MessageService.ShowMessage(owner, message, "Analysis Rename Failed", MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// Like the rename failure, this text promises a grid refresh that the caller must perform.
        /// </summary>
        void IAnalysisJobMessageService.JobProcDefLoadingFailed(object owner)
        {
            var message = "The Analysis Definition could not be exported because the Analysis was deleted. The grid will be refreshed.";
            MessageService.ShowMessage(owner, message, "Analysis Definition Export Failed", MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// The text, caption, buttons and icon all come from the spec built for the "Analysis" job
        /// kind. Buttons and Icon are read through .Value, so the spec must supply both.
        /// </summary>
        void IAnalysisJobMessageService.UserLacksPermissionToDeleteAnalysisJob(
            object owner,
            string jobDescription)
        {
            var ms = GetMessageSpec_UserLacksDeleteJobPermission("Analysis", jobDescription);
            MessageService.ShowMessage(owner, ms.Text, ms.Caption, ms.Buttons.Value, ms.Icon.Value);
        }

        /// <summary>
        /// With hasChildAnalyses true the text becomes "Are you sure you want to delete this
        /// Analysis and its child analyses?"; with false it ends at "this Analysis?". Returns true
        /// only on OK.
        /// </summary>
        bool IAnalysisJobMessageService.AlysJobDeleteConfirmation(object owner, bool hasChildAnalyses)
        {
            var message = "Are you sure you want to delete this Analysis";
            if (hasChildAnalyses)
                message += " and its child analyses";
            message += "?";

            return MessageService.ShowMessage(owner, message, "Confirm Delete", OKCANCEL, MessageIcon.Question)
                == DevExpress.Mvvm.MessageResult.OK;
        }

        /// <summary>
        /// Only blocks the launch: the user must save or undo the unmixing changes before the
        /// caller lets the launch go ahead.
        /// </summary>
        void IAnalysisJobMessageService.CannotLaunchJobWithUnsavedUnmixing(object owner)
        {
            var message = "You have unsaved changes to the Spectral Unmixing values."
                          + "<br>"
                          + "<br>Save or undo these changes prior to launching an Analysis.";

            MessageService.ShowMessage(owner, message, "Pending Spectral Unmixing Changes", MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// True on OK means the caller continues the launch with no Spectral Unmixing defined.
        /// </summary>
        bool IAnalysisJobMessageService.ConfirmLaunchJobWithNoSpectralUnmixing(object owner)
        {
            return MessageService.ShowMessage(
                        owner,
                        "You are about to launch an analysis with no Spectral Unmixing defined.<br><br>Are you sure you want to continue?",
                        "No Spectral Unmixing",
                        OKCANCEL,
                        MessageIcon.WarningQuestion)
                == DevExpress.Mvvm.MessageResult.OK;
        }

        /// <summary>
        /// Same text and caption as GatingDefNameRequired in the wizard service.
        /// </summary>
        void IAnalysisJobMessageService.ProcDefNameRequired(object owner)
        {
            const string CAPTION = "Required Field Missing";
            var message = "An Analysis Definition Name is required.";

            MessageService.ShowMessage(owner, message, CAPTION, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// renameHint chooses the ending. True adds two "&lt;br&gt;" breaks and the instruction to
        /// rename the existing one before importing; false adds "Please enter a new name." For
        /// example, 'Basic' with renameHint false reads "The name 'Basic' is already in use. Please
        /// enter a new name."
        /// </summary>
        void IAnalysisJobMessageService.UniqueProcDefNameRequired(object owner, string procdefName, bool renameHint)
        {
            var message = $"The name '{procdefName}' is already in use. ";
            if (renameHint)
                message += "<br><br>You must rename the existing one before you can import another of the same name.";
            else
                message += "Please enter a new name.";

            MessageService.ShowMessage(owner, message, "Duplicate Name", MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// The caller supplies the whole text, so each wizard can word its own exit warning; only
        /// the caption and buttons are fixed. Returns true only on OK.
        /// </summary>
        bool IAnalysisJobMessageService.ConfirmCancellingWizard(object owner, string mesg)
        {
            return MessageService
                    .ShowMessage(owner, mesg, "Confirm Exit",
                        OKCANCEL, MessageIcon.Question)
                == DevExpress.Mvvm.MessageResult.OK;
        }

        /// <summary>
        /// Counterpart of NoCompatibleGatingProcDefs, pointing to 'Create New Analysis Definition'.
        /// </summary>
        void IAnalysisJobMessageService.NoCompatibleProcDefs(object owner)
        {
            const string CAPTION = "Create New First";

            var message = "There are no compatible Analysis Definitions." +
                          " You must use 'Create New Analysis Definition'.";

            MessageService.ShowMessage(owner, message, CAPTION, MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// Asks the user to wait; the caller detects that a preview is still running.
        /// </summary>
        void IAnalysisJobMessageService.ProcDefCurrentlyPreviewing(object owner)
        {
            MessageService.ShowMessage(owner, $"Please wait until the current preview has completed.",
                $"Previewing", MessageButton.OK, MessageIcon.Warning);
        }

        /// <summary>
        /// Shown when the caller finds the definition has not been previewed yet; continuing needs
        /// a preview first.
        /// </summary>
        void IAnalysisJobMessageService.ProcDefIncomplete(object owner)
        {
            MessageService.ShowMessage(
                owner,
                "Please preview the Analysis Definition before continuing.",
                "Preview Required",
                MessageButton.OK, MessageIcon.Warning);
        }
    }
}
