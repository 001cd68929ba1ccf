/*
 * Declares the messages of the vessel view, grouped by concern: failures while opening a vessel or
 * a job, unmixing changes and image stacks, counting and printing marks and their groups, and
 * points of interest with their start and end times. The bool methods put a question to the user
 * and return the answer, and the caller acts only on true. Several methods take the user
 * preferences, so the implementation can read or record per-user settings for that hint.
 */
using System;
using System.Collections.Generic;
using Solletra.Collections;
using Solletra.IO;
using Solletra.IncuCyte.Client.Models.Tracking;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.HardwareControls;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
    /// <summary>
    /// The messages the desktop program shows for this area; the program's message box implements it.
    /// </summary>
    public interface IVesselViewMessageService
    {
        /// <summary>
        /// ex is the exception that stopped the vessel from opening, passed on so its details can
        /// be shown.
        /// </summary>
        void ViewVesselFailed_GeneralException(object owner, Exception ex);
        void WholeWellViewVesselWarningMessageIn64Bit(object owner, IncuCyteUserPreferences userPrefs);
        /// <summary>
        /// forAlysJobVsDetails tells the implementation which of the two views failed, so a single
        /// method serves both the job view and the details view.
        /// </summary>
        void ViewAlysJobOrDetailsFailed_CantReadJobDB(object owner, System.Exception ex, bool forAlysJobVsDetails);
        void ViewAlysJobOrDetailsFailed_GeneralException(object owner, System.Exception ex, bool forAlysJobVsDetails);
        void ViewAlysJobDetailsFailed_JobDeleted(object owner);
        bool ConfirmLoseUnmixingChanges(object owner);
        void MissingRequiredImageStackChannels(object owner);
        void MaxImagesReached(object owner);
        void SaveUnmixFailed(object owner);
        /// <summary>
        /// deleteMultiple lets the question be worded for one mark or for several.
        /// </summary>
        bool ConfirmDeleteCountingMarks(object owner, bool deleteMultiple);
        bool ConfirmDeletePrintingMarks(object owner, bool deleteMultiple);
        /// <summary>
        /// est carries the printing-mark estimate that the user confirms. The decline method below
        /// takes the same estimate when marking cannot go ahead.
        /// </summary>
        bool ConfirmVesselMarking(object owner, PrintingMarkEstimationInfo est);
        void DeclineVesselMarking(object owner, PrintingMarkEstimationInfo est);
        void ReservedImageMarkGroupName(object owner, string groupName);
        void UniqueGroupNameRequired(object owner, string groupName);
        void GroupNameCannotBeEmpty(object owner);
        void DeleteCountingMarksRequiresSelections(object owner);
        void DeletePrintingMarksRequiresSelections(object owner);
        bool ConfirmMarkGroupDelete(object owner);
        bool NotifyTemplateGroupDelete(object owner);
        void GroupExistsInVesselGroupsList(object owner, string groupName);
        /// <summary>
        /// deviceActivity is what the device is busy with, so the message can say why marking is
        /// refused.
        /// </summary>
        void DeclineVesselMarkingWhenDeviceBusy(object owner, DeviceActivity deviceActivity);
        bool MarkGroupHasUnsavedChanges(object owner);
        bool POIClearTimesMessage(object owner);
        void POINotAdded(object owner);
        void IllegalPOIStartTime(object owner);
        void IllegalPOIEndTime(object owner);
        void UnableToAddPrintingMark(object owner);
        void UnableToAddPOI(object owner);
        /// <summary>
        /// mark is the image mark that could not be edited or selected.
        /// </summary>
        void CannotEditImageMarks(object owner, BaseImageMark mark);
        void CannotSelectImageMark(object owner, BaseImageMark mark);
        void CannotSelectAllPOIs(object owner);
        void CannotSelectAllPrintingMarks(object owner);
        /// <summary>
        /// The point-of-interest and printing-mark hints from here on take the user preferences, as
        /// does POIFiltersRemoved, which also returns the user's answer.
        /// </summary>
        void POIFiltering(object owner, IncuCyteUserPreferences userPrefs);
        bool POIFiltersRemoved(object owner, IncuCyteUserPreferences userPrefs);
        void POIButtonClickMessage(object owner, IncuCyteUserPreferences userPrefs);
        void PrintingMarkButtonClickMessage(object owner, IncuCyteUserPreferences userPrefs);
        void POISetStartTimeMessage(object owner, IncuCyteUserPreferences userPrefs);
        void POISetEndTimeMessage(object owner, IncuCyteUserPreferences userPrefs);
    }
}
