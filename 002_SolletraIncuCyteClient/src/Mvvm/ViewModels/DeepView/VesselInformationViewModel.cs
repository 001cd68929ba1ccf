/*
 * Fills the vessel information window from the scan vessel it is given. Setting Vessel reads the
 * acquisition settings, the notebook fields and the plate map, and setting the search job or the
 * grid API reloads the analysis job's details. The edited notebook fields and analysis notes are
 * compared with their loaded values. Save writes the differences back through the documentation
 * and job APIs, and ConfirmClose asks before they are dropped. VesselDocApi should be set before
 * Vessel, because loading the map reads its plate map services at that moment.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.PlateMaps;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView
{
    /// <summary>
    /// The vessel notebook window of Deep View: how the vessel was scanned, its name, cell type,
    /// passage and notes (editable with the notebook permission), its plate map, and for an
    /// analysis job the job's details and notes. OK saves the changes and closes.
    /// </summary>
    public class VesselInformationViewModel : IcViewModelBase
    {
        /// <summary>
        /// The documentation as last loaded or saved. It is the baseline that IsNotebookChanged
        /// compares the editable fields against.
        /// </summary>
        private VesselDocumentation _documentation;
        /// <summary>
        /// The current search job's notes as loaded, used to tell whether AnalysisNotes was edited.
        /// </summary>
        private string _originalAnalysisNotes;
        /// <summary>
        /// Set when a plate map action reports a change. It counts as a notebook change until the
        /// next save clears it.
        /// </summary>
        private bool _plateMapChanged;

        #region Acquisition (read-only)

        public virtual string VesselType { get; protected set; }
        public virtual string ScanType { get; protected set; }
        public virtual bool PhaseCollected { get; protected set; }
        public virtual string PhaseName { get; protected set; }
        public virtual bool Color1Collected { get; protected set; }
        public virtual bool Color1AcqTimeVisible { get; protected set; }
        public virtual bool Color1StareTimeVisible { get; protected set; }
        public virtual string Color1Name { get; protected set; }
        public virtual decimal Color1AcquisitionTime { get; protected set; }
        public virtual decimal Color1StareTime { get; protected set; }
        public virtual bool Color2Collected { get; protected set; }
        public virtual string Color2Name { get; protected set; }
        public virtual decimal Color2AcquisitionTime { get; protected set; }
        public virtual bool Color3Collected { get; protected set; }
        public virtual string Color3Name { get; protected set; }
        public virtual decimal Color3AcquisitionTime { get; protected set; }
        public virtual string Objective { get; protected set; }
        public virtual string FilterModule { get; protected set; }
        public virtual bool WideModeAvailable { get; protected set; }
        public virtual bool WideMode { get; protected set; }
        public virtual string WellArea { get; protected set; }
        public virtual string WellAreaLabel { get; protected set; }
        public virtual string Location { get; protected set; }
        public virtual string VesselId { get; protected set; }
        public virtual string Owner { get; protected set; }

        #endregion

        #region Notebook (editable)

        public virtual string Name { get; set; }
        public virtual string CellType { get; set; }
        public virtual string Passage { get; set; }
        public virtual string Notes { get; set; }

        #endregion

        #region Plate map

        public virtual bool SupportsPlateMap { get; protected set; }
        public virtual PlateMap PlateMap { get; protected set; }
        public virtual bool PlateMapExists { get; protected set; }
        public virtual bool PlateMapIsValid { get; protected set; }
        /// <summary>
        /// Viewing the map requires both flags. PlateMapIsValid only says that a map object, stored
        /// or empty, was built.
        /// </summary>
        public bool PlateMapExistsAndIsValid => PlateMapExists && PlateMapIsValid;

        /// <summary>
        /// Tells the view that the values inside the same plate map changed.
        /// </summary>
        [BindableProperty(false)]
        public Action<PlateMap> OnPlateMapValuesChanged { get; set; }

        #endregion

        #region Analysis job

        public virtual SearchJob SearchJobInfo { get; set; }
        public virtual IAlysJobDetailsApi AnalysisJobDetailApi { get; set; }
        public virtual IAlysJobGridApi AnalysisJobGridApi { get; set; }
        [BindableProperty(false)]
        public JobDetails JobDetailsInfo { get; private set; }
        [BindableProperty(false)]
        public bool LoadingAnalysisInfo { get; set; }
        /// <summary>The job's analysis definition as edited in the details control; null until edited.</summary>
        [BindableProperty(false)]
        public ProcDef AnalysisDefinition { get; set; }
        [BindableProperty(false)]
        public bool DoesProcDefHaveOtherValidationIssues { get; set; }
        [BindableProperty(false)]
        public bool DoesProcDefHavePreValidationIssues { get; set; }
        /// <summary>
        /// Null means untouched. IsAnalysisNotesChanged counts only a non-null value that differs
        /// from the loaded notes.
        /// </summary>
        [BindableProperty(false)]
        public string AnalysisNotes { get; set; }

        #endregion

        public virtual User CurrentUser { get; set; }

        [BindableProperty(false)]
        public IVesselDocumentationEditorApi VesselDocApi { get; set; }

        [BindableProperty(false)]
        public ScanVessel Vessel
        {
            get => _vessel;
            set
            {
                // Every assignment reloads everything, even for the same vessel. A null vessel is
                // stored, but the values shown so far stay in place because LoadVessel returns
                // early.
                _vessel = value;
                LoadVessel();
            }
        }
        private ScanVessel _vessel;

        [ServiceProperty(false)]
        protected virtual IPlateMapsService PlateMapsService => this.GetRequiredService<IPlateMapsService>();

        [ServiceProperty(false)]
        protected virtual IAnalysisJobMessageService AnalysisJobMessageService => this.GetRequiredService<IAnalysisJobMessageService>();

        /// <summary>
        /// Without a user or without the permission, notebook edits never count as changes for
        /// saving or closing, and plate map changes are refused.
        /// </summary>
        private bool CanEditNotebook => CurrentUser?.PermissionLevel.CanEditVesselNotebook ?? false;

        /// <summary>
        /// Passage is compared as text against the stored integer in invariant form. For example, a
        /// stored 5 against "5" is unchanged, while "05" counts as changed.
        /// </summary>
        private bool IsNotebookChanged => _documentation != null
            && (_plateMapChanged || Name != _documentation.Label || Notes != _documentation.Notes || CellType != _documentation.CellType
                || Passage != _documentation.Passage.ToString(CultureInfo.InvariantCulture));

        private bool IsAnalysisNotesChanged => SearchJobInfo != null && AnalysisNotes != null && AnalysisNotes != _originalAnalysisNotes;

        /// <summary>
        /// Called when SearchJobInfo changes, by the view model's On...Changed naming convention.
        /// It takes the new job's notes as the baseline and drops the notes and definition edited
        /// for the previous job before reloading the details.
        /// </summary>
        protected void OnSearchJobInfoChanged()
        {
            _originalAnalysisNotes = SearchJobInfo?.Notes;
            AnalysisNotes = null;
            AnalysisDefinition = null;
            LoadJobDetails();
        }

        /// <summary>
        /// Follows the same convention, so setting the grid API after the job still loads the
        /// details.
        /// </summary>
        protected void OnAnalysisJobGridApiChanged() => LoadJobDetails();

        private void LoadJobDetails()
        {
            // Details are fetched only when both a job and the grid API exist, and otherwise they
            // are cleared.
            JobDetailsInfo = SearchJobInfo != null ? AnalysisJobGridApi?.GetJobDetails(SearchJobInfo.JobID) : null;
        }

        private void LoadVessel()
        {
            var v = _vessel;
            if (v == null)
                return;
            _documentation = v.Documentation();
            VesselId = v.ID().ToString(CultureInfo.InvariantCulture);
            VesselType = v.VesselType()?.Name;
            ScanType = v.ScanTypeDisplayText;

            // Channels are read from the vessel as its base Vessel type. Missing channels read as
            // not collected, with zero times.
            IImageChannelSet channels = ((Vessel)v).ImageChannels;
            PhaseCollected = channels?.Phase?.GetCollected() ?? false;
            PhaseName = "Phase";
            var colors = channels?.Colors;
            Color1Collected = colors?.Color1Collected ?? false;
            Color1Name = colors?.Color1?.ColorName;
            Color1AcquisitionTime = colors?.Color1?.GetAcquisitionTime() ?? 0;
            Color1StareTime = colors?.Color1?.GetStareTime() ?? 0;
            Color1AcqTimeVisible = Color1Collected;
            // The stare time shows only for a collected color 1 with a stare time above zero.
            Color1StareTimeVisible = Color1Collected && Color1StareTime > 0;
            Color2Collected = colors?.Color2Collected ?? false;
            Color2Name = colors?.Color2?.ColorName;
            Color2AcquisitionTime = colors?.Color2?.GetAcquisitionTime() ?? 0;
            Color3Collected = colors?.Color3Collected ?? false;
            Color3Name = colors?.Color3?.ColorName;
            Color3AcquisitionTime = colors?.Color3?.GetAcquisitionTime() ?? 0;

            Objective = v.OpticsConfig?.Objective?.Name;
            FilterModule = v.OpticsConfig?.Cube?.Name;
            WideMode = v.WideMode();
            // Wide mode is shown only when the vessel was scanned in it, so this flag mirrors
            // WideMode.
            WideModeAvailable = WideMode;
            bool allWell = v.AcquisitionType()?.AllWell ?? false;
            WellAreaLabel = allWell ? "Vessel Area" : "Well Area";
            // The area shows for whole-vessel acquisition or when the vessel type has a well area,
            // otherwise it is null. For example, 0.3215 is shown as "0.32 mm²".
            WellArea = allWell || v.VesselType()?.SwellArea_mmSq != null
                ? string.Format(CultureInfo.CurrentCulture, "{0:0.##} mm²", v.SwellGrowthArea_mmSq())
                : null;
            // Tray positions are zero-based, so index 2 shows as "Tray 3", followed by the cutout
            // name when there is one. Without trays only the cutout name shows.
            Location = v.TotalTrayCount() > 0
                ? "Tray " + (v.TrayPositionIndex() + 1) + (string.IsNullOrEmpty(v.CutoutName()) ? "" : ", " + v.CutoutName())
                : v.CutoutName();

            Owner = _documentation?.UserName;
            Name = _documentation?.Label;
            CellType = _documentation?.CellType;
            // Passage is shown in invariant form, the same form IsNotebookChanged compares
            // against.
            Passage = _documentation?.Passage.ToString(CultureInfo.InvariantCulture);
            Notes = _documentation?.Notes;

            SupportsPlateMap = v.VesselType()?.SupportsPlateMaps ?? false;
            LoadPlateMap();
        }

        private void LoadPlateMap()
        {
            PlateMapExists = _documentation?.MapExists ?? false;
            var services = VesselDocApi?.PlateMapServices();
            // Without a map the view draws an empty one of the vessel's size.
            var size = _vessel?.VesselType()?.SizeInSwells;
            // A stored map is read through the plate map services, and null is passed when those
            // are missing. Without a stored map an empty map of the vessel's swell grid is made,
            // height first. For example, 8 rows by 12 columns gives new PlateMap(8, 12). A vessel
            // type without a size gives no map.
            PlateMap = PlateMapExists ? _documentation.GetMap(services == null ? (Func<int, PlateMapLoadContext>)null : services.GetPlateMap)
                : size == null ? null : new PlateMap(size.Value.Height, size.Value.Width);
            PlateMapIsValid = PlateMap != null;
            // Raised on every load, including the first one, and with null when no map could be
            // built.
            OnPlateMapValuesChanged?.Invoke(PlateMap);
        }

        /// <summary>
        /// Saving is refused while the edited analysis definition has validation issues.
        /// </summary>
        public bool CanSave() => !DoesProcDefHavePreValidationIssues && !DoesProcDefHaveOtherValidationIssues;

        /// <summary>
        /// Saves the notebook (with the permission), the analysis notes and the analysis
        /// definition's object names, then closes the window.
        /// </summary>
        public void Save()
        {
            // Returns without closing, so the window stays open while the definition has issues.
            if (!CanSave())
                return;
            if (CanEditNotebook && IsNotebookChanged && VesselDocApi != null)
            {
                var baseline = new VesselDocumentationState(_documentation);
                // Passage text that is not an integer keeps the stored value; for example, "abc"
                // keeps 5. The map reference is carried over unchanged.
                var update = new VesselDocumentation(_documentation)
                {
                    Label = Name,
                    Notes = Notes,
                    CellType = CellType,
                    Passage = int.TryParse(Passage, NumberStyles.Integer, CultureInfo.CurrentCulture, out int passage) ? passage : _documentation.Passage,
                    MapRef = _documentation.MapRef
                };
                // A map that applies cell types sets the vessel's cell type and passage.
                update.MapAlignCellTypePassage(update.GetMap()?.GetAppliedCellTypePassageReport());
                // The vessel takes the stored documentation: its new version and plate map ID.
                var saved = VesselDocApi.UpdateDocumentation(update, baseline);
                // When the API returns nothing, the vessel takes the local update instead.
                _vessel.UpdateDocumentation(saved != null ? new VesselDocumentation(saved) : update);
                _documentation = _vessel.Documentation();
                // The reloaded documentation becomes the new baseline, so the saved edits no
                // longer count as changes.
                _plateMapChanged = false;
            }
            // Analysis changes are written only when both a job and the details API exist.
            if (SearchJobInfo != null && AnalysisJobDetailApi != null)
            {
                if (IsAnalysisNotesChanged)
                {
                    AnalysisJobDetailApi.UpdateJobNotes(SearchJobInfo.JobID, AnalysisNotes);
                    SearchJobInfo.Notes = AnalysisNotes;
                    // Updating the shared job object and the baseline makes the saved notes count
                    // as unchanged.
                    _originalAnalysisNotes = AnalysisNotes;
                }
                if (AnalysisDefinition != null)
                {
                    AnalysisJobDetailApi.UpdateJobProcDefObjectNames(SearchJobInfo.JobID, AnalysisDefinition);
                    // Views registered for this token receive the saved definition. Clearing it
                    // afterwards stops ConfirmClose from reporting it as unsaved.
                    Messenger.Default.Send(AnalysisDefinition, MessageIdentifiers.AnalysisDefinitionObjectNameUpdate);
                    AnalysisDefinition = null;
                }
            }
            IgnoreUnsavedChangesOnClose = true;
            WindowingService.Close(UniqueId);
        }

        /// <summary>
        /// True when the window may close: nothing changed, or the user agrees to drop the changes.
        /// </summary>
        [Command(false)]
        public bool ConfirmClose()
        {
            // Notebook edits count only with the edit permission. Any definition still held counts
            // as changed, whether or not it differs.
            bool notesChanged = (CanEditNotebook && IsNotebookChanged) || IsAnalysisNotesChanged;
            bool definitionChanged = AnalysisDefinition != null;
            if (!notesChanged && !definitionChanged)
                return true;
            return AnalysisJobMessageService.AreYouSureToDiscardUnsavedAlysJobChanges(ViewService.GetView(), notesChanged, definitionChanged);
        }

        /// <summary>
        /// Adds a note below the existing ones, stamped with the time and the user.
        /// </summary>
        public void ShowAddNote()
        {
            AddVesselInformationNoteViewModel dialog = null;
            // The init callback keeps the dialog's view model and shows it the current notes. A
            // dialog that is cancelled or never created leaves Notes untouched.
            var result = WindowingService.ShowDialog<AddVesselInformationNoteViewModel>(ViewService.GetView(), "DeepView.AddVesselInformationNote", "Add Note", this,
                null, vm =>
                {
                    dialog = vm;
                    vm.OriginalNotes = Notes;
                });
            if (result != MessageResult.OK || dialog == null)
                return;
            // The entry is the short current-culture date and time, the user name, a colon and the
            // trimmed note. It goes on its own line after any existing notes.
            string entry = DateTime.Now.ToString("g", CultureInfo.CurrentCulture) + " " + CurrentUser?.UserName + ": " + dialog.NewNote.Trim();
            Notes = string.IsNullOrEmpty(Notes) ? entry : Notes + Environment.NewLine + entry;
        }

        public void CopyNotes()
        {
            // Empty notes are not copied, which leaves the clipboard as it was.
            if (!string.IsNullOrEmpty(Notes))
                Clipboard.SetText(Notes);
        }

        public void ViewReadOnlyPlateMap()
        {
            if (PlateMapExistsAndIsValid)
                PlateMapsService.ViewReadOnlyPlateMap(PlateMap, Name);
        }

        /// <summary>
        /// Each editing action runs through ChangePlateMap, which needs services, a vessel and the
        /// notebook permission.
        /// </summary>
        public void ShowCreatePlateMap() => ChangePlateMap(s => PlateMapsService.CreatePlateMap(s, Vessel));

        public void ShowEditPlateMap() => ChangePlateMap(s => PlateMapsService.EditPlateMap(s, Vessel));

        public void ShowImportPlateMap() => ChangePlateMap(s => PlateMapsService.ImportPlateMap(s, Vessel));

        public void RemovePlateMap() => ChangePlateMap(s => PlateMapsService.RemovePlateMap(s, Vessel));

        public void ShowExportPlateMap()
        {
            var services = VesselDocApi?.PlateMapServices();
            // Exporting needs no edit permission, unlike the other map actions.
            if (services != null && Vessel != null)
                PlateMapsService.ExportPlateMap(services, Vessel);
        }

        private void ChangePlateMap(Func<IPlateMapServices, bool> change)
        {
            var services = VesselDocApi?.PlateMapServices();
            if (services == null || Vessel == null || !CanEditNotebook)
                return;
            // The service returns whether the map changed. Only then is the change flagged and the
            // map reloaded.
            if (change(services))
            {
                _plateMapChanged = true;
                LoadPlateMap();
            }
        }
    }
}
