/*
 * Provides one shared message box object that shows application dialogs, here the vessel-view
 * ones, through an IMessageService. That service is resolved from the default service container
 * when the instance is first used. The error methods pass fixed text, caption, buttons and icon
 * straight to the service. The tip and note methods first check a user-preference flag and return
 * without showing anything when it is set. Otherwise they show an opt-out message whose callback
 * writes the user's choice back to that same flag. A nested helper builds the caption and text
 * shown when an analysis job or its details cannot be viewed.
 */
using System;
using DevExpress.Mvvm;
using Solletra.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.Win.UserMessaging;
using System.Text;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Messaging
{
    public partial class ZoomMessageBox :
        ICalTestMessageService,
        ICreateCustomMetricMessageService,
        IEditMetricsMessageService,
        IUserPrefsMessageService,
        IProcDefMetricMessageService,
        ISubPopWizardMessageService,
        IAnalysisJobMessageService,
        IArchiveMessageService,
        IConnectionMessageService,
        IDeepViewMessageService,
        IDeepViewErrorHandlerService,
        IDemoMessageService,
        IExportMessageService,
        IGeneralMessageService,
        IGraphExportMessageService,
        IGraphSaveMessageService,
        IImageExportMessageService,
        IManagementMessageService,
        IManufacturingMessageService,
        IPlateMapMessageService,
        IScanMessageService,
        IScheduleMessageService,
        ISoftwareMessageService,
        IObjectExportMessageService,
        IVesselInformationMessageService,
        IVesselViewMessageService
    {
        /// <summary>
        /// Lazy delays construction, and with it the service lookup, until Instance is first read.
        /// The default Lazy mode is thread-safe, so only one object is ever created.
        /// </summary>
        private static readonly Lazy<ZoomMessageBox> _instance =
            new Lazy<ZoomMessageBox>(() =>
            {
                return new ZoomMessageBox();
            });

        public static ZoomMessageBox Instance
        {
            get { return _instance.Value; }
        }

        /// <summary>
        /// The constructor is private, so Instance is the only way to obtain an object.
        /// </summary>
        private ZoomMessageBox()
        {
            // The service is resolved once, so an IMessageService must be registered in
            // ServiceContainer.Default before Instance is first read. Later changes to that
            // registration are not seen.
            MessageService = ServiceContainer.Default.GetRequiredService<IMessageService>();
        }

        #region Private Instance Properties

        private IMessageService MessageService { get; }

        #endregion Private Instance Properties

        #region Private Instance Methods

        /// <summary>
        /// Builds an OK-only error spec with the capitalized job type in both caption and text. For
        /// "Analysis Job" the caption is "Cannot Delete Analysis Job".
        /// </summary>
        private MessageSpec GetMessageSpec_UserLacksDeleteJobPermission(string jobTypeCaptalized, string jobDescription)
        {
            var spec = new MessageSpec();
            spec.Buttons = MessageButton.OK;
            spec.Caption = $"Cannot Delete {jobTypeCaptalized}";
            spec.Icon = MessageIcon.Error;
            spec.Text = $"You do not have permissions to delete {jobTypeCaptalized} {jobDescription}.";
            return spec;
        }

        #endregion Private Instance Methods

        protected static class AlysJobs
        {
            public static class ViewJobOrDetailsFailed
            {
                /// <summary>
                /// Uses the " Details" suffix only when the failure concerns the details rather
                /// than the job itself. For a whole job it passes null instead.
                /// </summary>
                public static string GetCaption(bool forAlysJobNotJustDetails)
                {
                    string detailsIfNotAnalysisJob = forAlysJobNotJustDetails ? null : " Details";
                    return "Unable to View Analysis {0}".FormatSafe(detailsIfNotAnalysisJob);
                }

                /// <summary>
                /// The first flag picks the lowercase " details" suffix. The second picks between a
                /// read-failure reason and a general-error reason. The shared reason-and-response
                /// text is then appended after a blank line.
                /// </summary>
                public static string GetMessage(bool forAlysJobNotJustDetails, bool cantReadJobDbVsGeneralErr)
                {
                    StringBuilder sb = new StringBuilder();
                    string detailsIfNotAnalysisJob = forAlysJobNotJustDetails ? null : " details";
                    string dueToReadFailVsDueToErr = cantReadJobDbVsGeneralErr ? "due to a read failure" : "because of an error";

                    // The message uses <br> tags as line breaks, so the extra <br> that follows
                    // makes a blank line.
                    sb.AppendSafe(false, "The Analysis{0} cannot be viewed {1}.<br>", detailsIfNotAnalysisJob, dueToReadFailVsDueToErr);
                    sb.Append("<br>");
                    // Goes through Instance because this nested class is static and has no object
                    // of its own to call on.
                    Instance.AppendViewJobOrDetailsOrExportProcDefFailedReasonAndResponseMessage(sb);
                    return sb.ToString();
                }        
            }
        }

        #region IVesselViewMessageService Implementation

        /// <summary>
        /// The POI start/end rule is only reported here; nothing in this method checks the times.
        /// </summary>
        void IVesselViewMessageService.IllegalPOIEndTime(object owner) =>
            this.MessageService.ShowMessage(
                owner,
                @"The POI End Time was not set:  this time must be equal to or later than the current POI Start Time.",
                "Illegal End Time",
                MessageButton.OK,
                MessageIcon.Error);

        void IVesselViewMessageService.UnableToAddPrintingMark(object owner) =>
            this.MessageService.ShowMessage(
                owner,
                @"You cannot add the printing marks when the Show Marks check box is off.",
                "Unable to Add",
                MessageButton.OK,
                MessageIcon.Error);

        void IVesselViewMessageService.UnableToAddPOI(object owner) =>
            this.MessageService.ShowMessage(
                owner,
                @"You cannot add the POIs when the Show POIs check box is off.",
                "Unable to Add",
                MessageButton.OK,
                MessageIcon.Error);

        /// <summary>
        /// Reads mark.User.UserName, so the mark passed in must have a user set. The mark's own
        /// type description fills both the caption and the text.
        /// </summary>
        void IVesselViewMessageService.CannotEditImageMarks(object owner, BaseImageMark mark) =>
            this.MessageService.ShowMessage(
                owner,
                $"You cannot edit this {mark.MarkTypeDescription} because you are not the owner ({mark.User.UserName}).",
                $"Cannot Edit {mark.MarkTypeDescription}",
                MessageButton.OK,
                MessageIcon.Error);

        void IVesselViewMessageService.CannotSelectImageMark(object owner, BaseImageMark mark) =>
            this.MessageService.ShowMessage(
                owner,
                $"You cannot select this {mark.MarkTypeDescription} because you are not the owner ({mark.User.UserName}).",
                $"Cannot Select {mark.MarkTypeDescription}",
                MessageButton.OK,
                MessageIcon.Error);

        /// <summary>
        /// Breaks lines with &lt;br&gt; inside the text, whereas the tip messages further down
        /// build their lines with AppendLine.
        /// </summary>
        void IVesselViewMessageService.CannotSelectAllPOIs(object owner) =>
            this.MessageService.ShowMessage(
                owner,
                "You cannot Select All in the grid because you are not the owner of all of these Points of Interest.<br>See the \"User\" column for owner.",
                "Cannot Select All",
                MessageButton.OK,
                MessageIcon.Error);

        void IVesselViewMessageService.CannotSelectAllPrintingMarks(object owner) =>
            this.MessageService.ShowMessage(
                owner,
                "You cannot Select All in the grid because you are not the owner of all of these Printing Marks.<br>See the \"User\" column for owner.",
                "Cannot Select All",
                MessageButton.OK,
                MessageIcon.Error);

        /// <summary>
        /// Shows nothing once the user has opted out. Otherwise the callback stores the user's
        /// opt-out choice in the same flag checked above, so the note stops appearing after it is
        /// set.
        /// </summary>
        void IVesselViewMessageService.POIFiltering(object owner, IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs.DontShowColumnFiltersAppliedWarningMessageAgain)
                return;

            this.MessageService.ShowOptOutMessage(owner,
                "Note:  POIs that are filtered out of the grid will not be shown in images (or exports thereof) either.",
                "POI Filtering",
                b => userPrefs.DontShowColumnFiltersAppliedWarningMessageAgain = b,
                false,
                MessageButton.OK,
                MessageIcon.Information);
        }

        /// <summary>
        /// Returns true without asking once the user has opted out. Otherwise it returns true only
        /// when OK is chosen, so a caller can treat Cancel as the user declining.
        /// </summary>
        bool IVesselViewMessageService.POIFiltersRemoved(object owner, IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs.DontShowColumnFiltersDeleteWarningMessageAgain)
                return true;

            var result = this.MessageService.ShowOptOutMessage(owner,
                "Note:  any POIs that were filtered out of the grid will now be shown again in images (and exports thereof).",
                "POI Filters Removed",
                b => userPrefs.DontShowColumnFiltersDeleteWarningMessageAgain = b,
                false,
                MessageButton.OKCancel,
                MessageIcon.Information);
            return result == MessageResult.OK;
        }

        /// <summary>
        /// Builds a bulleted list with one AppendLine per line, so each entry ends with the
        /// environment's newline rather than &lt;br&gt;.
        /// </summary>
        void IVesselViewMessageService.POIButtonClickMessage(object owner, IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs.DontShowPOIButtonClickMessageAgain)
                return;

            var sb = new StringBuilder();
            sb.AppendLine("•  Click on the image to add a POI");
            sb.AppendLine("•  To move, click/hold/drag the POI");
            sb.AppendLine("•  Right-click on the POI to:");
            sb.AppendLine("     o  Assign the Start or End time to the current scan time");
            sb.AppendLine("     o  Clear the POI’s Start and End time");
            sb.AppendLine("     o  Delete the POI");

            this.MessageService.ShowOptOutMessage(owner,
                sb.ToString(),
                "Point of Interest Tips",
                b => userPrefs.DontShowPOIButtonClickMessageAgain = b,
                false,
                MessageButton.OK,
               MessageIcon.Information);
        }

        /// <summary>
        /// Follows the same opt-out pattern as the POI tips but uses its own preference flag, so
        /// turning off one set of tips leaves the other showing.
        /// </summary>
        void IVesselViewMessageService.PrintingMarkButtonClickMessage(object owner, IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs.DontShowPrintingMarkButtonClickMessageAgain)
                return;

            var sb = new StringBuilder();
            sb.AppendLine("•  Click on the image to define a Printing Mark location");
            sb.AppendLine("     o  The size cannot be changed");
            sb.AppendLine("•  Note the Printing Mark “grab points”");
            sb.AppendLine("     o  A central crosshair");
            sb.AppendLine("     o  Small circles on the perimeter");
            sb.AppendLine("•  To move a Printing Mark, click/hold/drag a grab point");
            sb.AppendLine("•  To delete a Printing Mark, right-click on a grab point ");
            sb.AppendLine("•  Use the “Mark Vessel” button to initiate marking with the IncuCyte Marking");
            sb.AppendLine("    Tool");

            this.MessageService.ShowOptOutMessage(owner,
                sb.ToString(),
                "Printing Mark Tips",
                b => userPrefs.DontShowPrintingMarkButtonClickMessageAgain = b,
                false,
                MessageButton.OK,
                MessageIcon.Information);
        }

        /// <summary>
        /// The start-time and end-time notes each have their own opt-out flag, so dismissing one
        /// does not silence the other.
        /// </summary>
        void IVesselViewMessageService.POISetStartTimeMessage(object owner, IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs.DontShowPOISetStartTimeMessageAgain)
                return;

            this.MessageService.ShowOptOutMessage(owner,
                "The POI Start Time will be set to the current scan time.  If an End Time is not set for this POI, then the last scan time will always be used.",
                "POI Start Time",
                b => userPrefs.DontShowPOISetStartTimeMessageAgain = b,
                false,
                MessageButton.OK,
                MessageIcon.Information);
        }

        /// <summary>
        /// Mirrors the start-time note for the end time. It says the first scan time is used when
        /// no Start Time is set.
        /// </summary>
        void IVesselViewMessageService.POISetEndTimeMessage(object owner, IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs.DontShowPOISetEndTimeMessageAgain)
                return;

            this.MessageService.ShowOptOutMessage(owner,
                "The POI End Time will be set to the current scan time.  If a Start Time is not set for this POI, then the first scan time will always be used.",
                "POI End Time",
                b => userPrefs.DontShowPOISetEndTimeMessageAgain = b,
                false,
                MessageButton.OK,
                MessageIcon.Information);
        }

        #endregion IVesselViewMessageService Implementation
    }
}
