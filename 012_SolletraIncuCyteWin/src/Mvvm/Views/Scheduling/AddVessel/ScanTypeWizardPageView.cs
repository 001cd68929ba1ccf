/*
 * Shows one check button per acquisition type in a left-hand column and, on the right, a title,
 * three images and an HTML description for the type under the mouse or, failing that, the selected
 * type. Each button's Checked state is two-way bound to the view model's ScanType, and
 * ResetAllOthers re-syncs the buttons whenever the page activates. InitializeScanTypes, reached
 * through the registered IAddVesselScanTypeService, writes each type code into the Tag of its
 * button and panel. It must run before hovering works, and it also hides or disables types and
 * renumbers table rows so available types come first. Hover descriptions carry red warnings built
 * by IsLicensedDescribed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using Solletra;

using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Win.Properties;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;


namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    
    /// <summary>
    /// Wizard page for picking the scan type of a vessel; the ViewType name lets the DevExpress
    /// MVVM layer locate this view, and the class itself serves as the IAddVesselScanTypeService
    /// that lays out the type buttons.
    /// </summary>
    [DevExpress.Utils.MVVM.UI.ViewType(@"Scheduling.AddVessel.ScanType")]
    public class ScanTypeWizardPageView : AcquisitionTypeWizardPageViewBase, IAddVesselScanTypeService
    {
        #region Fields

        // General constants for error messages used through this class
        private const string CONTACT_SOLLETRA =
            "Contact your Solletra sales representative for more information.";

        private const string UNLICENSED_ACQUISITION =
            "You do not currently have a license for this scan type.";

        /// <summary>
        /// Format string: {0} takes the acquisition type and {1} the required objectives text; used
        /// when both licenses are held but the active objective does not match.
        /// </summary>
        private string LICENSED_BUT_NOT_ACTIVE_OBJECTIVE =
            "{0} acquisition requires the {1} objective to be the active objective.";

        /// <summary>
        /// Format string with the same {0} type and {1} objectives placeholders; used whenever the
        /// objective itself is not licensed.
        /// </summary>
        private string UNLICENSED_OBJECTIVE =
            "{0} acquisition requires the instrument to be configured with a {1} objective.";

        // Each acquisition type takes two table rows: its item and a break line
        private const int ROW_INCREMENT_SIZE = 2;

        /// <summary>
        /// Name pattern of the designer's break-line items; {0} is a break index N, and break N
        /// sits at table row 2N-1, directly under the type item at row 2N-2.
        /// </summary>
        private const string TYPE_BREAK_LINE_ITEM_NAME_FORMAT =
            "_typeBreak{0}LayoutControlItem";

        // A dictionary of scan type metadata
        private readonly Dictionary<AcquisitionTypeCode, ScanTypeDescriptor>
            _scanTypeDescriptors =
                new Dictionary<AcquisitionTypeCode, ScanTypeDescriptor>();

        /// <summary>
        /// Component container; it is disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Types flagged ShowInAddVesselWizard, re-filtered from AcquisitionType.All on every read
        /// because the LINQ query is deferred.
        /// </summary>
        IEnumerable<AcquisitionType> AcquisitionTypesToDisplay
        {
            get
            {
                return AcquisitionType
                    .All
                    .Where(at => at.ShowInAddVesselWizard);
            }
        }

        /// <summary>
        /// Codes of the displayable types; SetDefaultDescription uses them to decide whether the
        /// selected type gets a description or the panel is blanked.
        /// </summary>
        IEnumerable<AcquisitionTypeCode> AcquisitionTypeCodesToDisplay
        {
            get { return AcquisitionTypesToDisplay.Select(at => at.TypeCode); }
        }

        #endregion


        #region Initialization

        /// <summary>
        /// The body uses _mvvmContext and every button, so those controls must already have been
        /// created by InitializeComponent when it runs; event hooks here only subscribe and do not
        /// read the view model.
        /// </summary>
        public ScanTypeWizardPageView() : base()
        {
            InitializeEventing();

            ViewModel = _mvvmContext.GetViewModel<ScanTypeWizardPageViewModel>();

            // Registers this view as a service so the view model can reach InitializeScanTypes
            // through IAddVesselScanTypeService.
            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<ScanTypeWizardPageViewModel>();

            InitializeBindings(fluentApi);
            BindCommands(fluentApi);

            // Handle each acquisition type button double- click
            _standardCheckButton.DoubleClick +=
                _anyButton_DoubleClick;

            _imageLockCheckButton.DoubleClick +=
                _anyButton_DoubleClick;

            _scratchWoundCheckButton.DoubleClick +=
                _anyButton_DoubleClick;

            _wholeWellCheckButton.DoubleClick +=
                _anyButton_DoubleClick;

            _dilutionCloningCheckButton.DoubleClick +=
                _anyButton_DoubleClick;

            _chemotaxisCheckButton.DoubleClick +=
                _anyButton_DoubleClick;

            _spheroidCheckButton.DoubleClick +=
                _anyButton_DoubleClick;

            _synapticActivityCheckButton.DoubleClick +=
                _anyButton_DoubleClick;

            _atpCheckButton.DoubleClick +=
                _anyButton_DoubleClick;

            _oqcCheckButton.DoubleClick +=
                _anyButton_DoubleClick;

            _flrQcCheckButton.DoubleClick +=
                _anyButton_DoubleClick;

            _imageLockQcCheckButton.DoubleClick +=
                _anyButton_DoubleClick;
        }

        private void _anyButton_DoubleClick(
            object sender,
            EventArgs e)
        {
            // The wizard is reached through the view model's Manager, so a page not yet attached
            // to a manager trips this assertion.
            SnAssert.IsTrue(ViewModel.Manager != null);

            var wizard = ViewModel.Manager.Wizard;

            // Advancing is left to the wizard's own rule; if the current page state does not allow
            // it, the double-click does nothing more than the clicks themselves.
            if (wizard.CanGoToNextPage())
            {
                wizard.GoToNextPage();
            }
        }

        #endregion


        #region Event Handling

        /// <summary>
        /// Both the button and its surrounding panel respond to hover, so the description changes
        /// even when the pointer is over the panel margin and not over the button text.
        /// </summary>
        private void InitializeEventing()
        {
            HandleMouseMovement(_standardCheckButton, _standardPanelControl);
            HandleMouseMovement(_imageLockCheckButton, _imageLockPanelControl);

            HandleMouseMovement(
                _scratchWoundCheckButton,
                _scratchWoundPanelControl);

            HandleMouseMovement(_wholeWellCheckButton, _wholeWellPanelControl);

            HandleMouseMovement(
                _dilutionCloningCheckButton,
                _dilutionCloningPanelControl);

            HandleMouseMovement(
                _chemotaxisCheckButton,
                _chemotaxisPanelControl);

            HandleMouseMovement(_spheroidCheckButton, _spheroidPanelControl);

            HandleMouseMovement(
                _synapticActivityCheckButton,
                _synapticActivityPanelControl);

            HandleMouseMovement(_atpCheckButton, _atpPanelControl);
            HandleMouseMovement(_oqcCheckButton, _oqcPanelControl);
            // The QC panels use the field names _imageLockQcPanel and _flrCalQcPanel, not the
            // PanelControl suffix used for the other types.
            HandleMouseMovement(_imageLockQcCheckButton, _imageLockQcPanel);
            HandleMouseMovement(_flrQcCheckButton, _flrCalQcPanel);
        }

        private void HandleMouseMovement(
            CheckButton button,
            PanelControl panel)
        {
            button.MouseEnter +=
                AcquisitionTypeMouseEnter;

            button.MouseLeave
                += AcquisitionTypeMouseLeave;

            panel.MouseEnter +=
                AcquisitionTypeMouseEnter;

            panel.MouseLeave +=
                AcquisitionTypeMouseLeave;
        }

        private void InitializeBindings(
            MVVMContextFluentAPI<ScanTypeWizardPageViewModel> fluentApi)
        {
            // Binds one button to ScanType. Toward the view, Checked is true only when ScanType
            // equals this button's code. Back toward the model, checking writes the code and
            // unchecking writes default(AcquisitionTypeCode).
            Action<CheckButton, AcquisitionTypeCode> bind = (btn, atc) =>
                {
                    // Example: with ScanType = Chemotaxis, only the Chemotaxis button shows as
                    // checked; unchecking it stores the enum's default value in ScanType.
                    fluentApi.SetBinding(
                        btn,
                        c => c.Checked,
                        vm => vm.ScanType,
                        atc2 => atc == atc2,
                        b => b
                            ? atc
                            : default(AcquisitionTypeCode));
                };

            bind(_standardCheckButton, AcquisitionTypeCode.Standard);
            bind(_imageLockCheckButton, AcquisitionTypeCode.ImageLock);
            bind(_scratchWoundCheckButton, AcquisitionTypeCode.ScratchWound);
            bind(_wholeWellCheckButton, AcquisitionTypeCode.WholeWell);
            bind(_dilutionCloningCheckButton, AcquisitionTypeCode.DilutionCloning);
            bind(_chemotaxisCheckButton, AcquisitionTypeCode.Chemotaxis);
            bind(_spheroidCheckButton, AcquisitionTypeCode.Spheroid);
            bind(_synapticActivityCheckButton, AcquisitionTypeCode.SpontaneousSynapticActivity);
            bind(_atpCheckButton, AcquisitionTypeCode.Atp);
            bind(_oqcCheckButton, AcquisitionTypeCode.OrganoidQC);
            bind(_imageLockQcCheckButton, AcquisitionTypeCode.ImageLockQC);
            bind(_flrQcCheckButton, AcquisitionTypeCode.FLRCalibrationSlideQC);
        }

        /// <summary>
        /// Receives the same fluent API as InitializeBindings; the body binds no commands.
        /// </summary>
        private void BindCommands(
            MVVMContextFluentAPI<ScanTypeWizardPageViewModel> fluentApi)
        {
        }

        #endregion


        #region AddVesselWizardPageViewBase overrides

        private void AcquisitionTypeMouseEnter(object sender, EventArgs e)
        {
            // The Tag is written by InitializeAcquisitionType for both the button and its parent
            // panel; before that runs, the Tag is null and unboxing it to the enum throws.
            var atc = (AcquisitionTypeCode)(sender as Control).Tag;

            UpdateDescriptionAndImages(atc);
        }

        private void UpdateDescriptionAndImages(AcquisitionTypeCode atc)
        {
            // Converts the code to its AcquisitionType so the name, images and description all
            // come from the same object.
            var scanType = atc.ToAcquisitionType();

            // The title uses FriendlyName, while the body text is the type description followed by
            // any license warnings.
            UpdateDescriptionAndImages(
                scanType.FriendlyName,
                GenerateDescription(scanType),
                scanType.Image1,
                scanType.Image2,
                scanType.Image3);
        }

        private void UpdateDescriptionAndImages(
            string title,
            string description,
            Image image1,
            Image image2,
            Image image3)
        {
            _scanTypeSimpleLabelItem.Text = title;
            _descriptionSimpleLabelItem.Text = description;

            _image1SimpleLabelItem.Image = image1;
            _image2SimpleLabelItem.Image = image2;
            _image3SimpleLabelItem.Image = image3;
        }

        /// <summary>
        /// Blanks the panel with single-space texts and no images; SetDefaultDescription uses it
        /// when the selected type is not one that is displayed.
        /// </summary>
        private void ClearDescriptionAndImages()
        {
            UpdateDescriptionAndImages(" ", " ", null, null, null);
        }

        /// <summary>
        /// Leaving any button or panel restores the selected type's description rather than
        /// clearing it.
        /// </summary>
        private void AcquisitionTypeMouseLeave(object sender, EventArgs e)
        {
            SetDefaultDescription();
        }

        /// <summary>
        /// Asks the view model four questions about the type, passes the answers to
        /// IsLicensedDescribed to collect warnings, and appends them to the type description. The
        /// boolean result of IsLicensedDescribed is not used here.
        /// </summary>
        private string GenerateDescription(AcquisitionType at)
        {
            var isLicensedAcqType =
                ViewModel.IsAcquisitionTypeLicensed(at.TypeCode);

            var isRequiredObjectiveActive =
                ViewModel.IsAcquisitionTypeValidForActiveOjective(at.TypeCode);

            var isLicensedObjective =
                ViewModel.IsRequiredObjectiveLicensed(at.TypeCode);

            var requiredObjectives =
                ViewModel.RequiredObjectivesForAcquisitionDescription(at.TypeCode);

            var errorMessages = new List<string>();

            IsLicensedDescribed(
                isLicensedAcqType,
                isLicensedObjective,
                isRequiredObjectiveActive,
                errorMessages,
                at,
                requiredObjectives);

            // Each message becomes its own red HTML block after two line breaks; the description
            // label has HTML captions enabled so these tags render. Example: a licensed type whose
            // objective is licensed but inactive yields Description + "<br><br><color=red>" + the
            // active-objective message + "</color>". With no messages, the description is returned
            // unchanged.
            var errorMessage = string.Join("", errorMessages.Select(em => "<br><br><color=red>" + em + "</color>"));

            return at.Description + errorMessage;
        }

        /// <summary>
        /// Builds the warning lines for a type. Only when both the type and its objective are
        /// licensed is the active objective checked; that path adds no contact line. Any unlicensed
        /// case appends CONTACT_SOLLETRA as the last message. Returns true only when all three
        /// checks pass.
        /// </summary>
        private bool IsLicensedDescribed(
            bool isLicensedAcqType,
            bool isLicensedObjective,
            bool isRequiredObjectiveActive,
            List<string> errorMessages,
            AcquisitionType acqType,
            string requiredObjectives)
        {
            // contactSolletra is set on every unlicensed branch; the contact line is added once,
            // after the branch-specific messages.
            var isOk = false;
            var contactSolletra = false;

            if (isLicensedAcqType)
            {
                if (isLicensedObjective)
                {
                    if (isRequiredObjectiveActive)
                    {
                        isOk = true;
                    }
                    else
                    {
                        // Example: the type is licensed and its objective licensed but not active,
                        // so this is the only message and no contact line follows.
                        errorMessages.Add(LICENSED_BUT_NOT_ACTIVE_OBJECTIVE.FormatSafe(acqType, requiredObjectives));
                        isOk = false;
                    }
                }
                else
                {
                    errorMessages.Add(UNLICENSED_OBJECTIVE.FormatSafe(
                        acqType,
                        requiredObjectives));

                    contactSolletra = true;
                    isOk = false;
                }
            }
            else
            {
                if (isLicensedObjective)
                {
                    // Type unlicensed but objective licensed: two lines in total, the
                    // unlicensed-type message and then the contact line.
                    errorMessages.Add(UNLICENSED_ACQUISITION);
                    contactSolletra = true;
                    isOk = false;
                }
                else
                {
                    errorMessages.Add(UNLICENSED_ACQUISITION);

                    // When neither the type nor the objective is licensed, the objective message
                    // is added only if the edition licenses objectives explicitly. Otherwise two
                    // lines result; with it, three: unlicensed type, unlicensed objective,
                    // contact.
                    if (ViewModel.EditionExplicitlyLicensesObjectives())
                    {
                        errorMessages.Add(UNLICENSED_OBJECTIVE.FormatSafe(
                        acqType,
                        requiredObjectives));
                    }

                    contactSolletra = true;
                    isOk = false;
                }
            }

            if (contactSolletra)
            {
                errorMessages.Add(CONTACT_SOLLETRA);
            }

            return isOk;
        }

        /// <summary>
        /// Tags every button, hides types that must not show, sorts their layout items into
        /// available and unavailable lists in call order, then writes table row indexes: available
        /// items first, then an optional break line, then visible unavailable items, and hidden
        /// ones last.
        /// </summary>
        void IAddVesselScanTypeService.InitializeScanTypes()
        {
            var availableList
                = new List<LayoutControlItem>();

            var unavailableLicenseList
                = new List<LayoutControlItem>();

            // Initializing local method
            Action<Control, AcquisitionTypeCode> iat =
                (c, atc) =>
                {
                    InitializeAcquisitionType(
                        c,
                        atc,
                        availableList,
                        unavailableLicenseList);
                };

            // QC acquisition types are initialized first
            iat(_imageLockQcCheckButton, AcquisitionTypeCode.ImageLockQC);
            // The call order fixes the order inside each list, so the QC types take the first rows
            // of whichever list they land in.
            iat(_flrQcCheckButton, AcquisitionTypeCode.FLRCalibrationSlideQC);

            iat(_standardCheckButton, AcquisitionTypeCode.Standard);
            iat(_imageLockCheckButton, AcquisitionTypeCode.ImageLock);
            iat(_scratchWoundCheckButton, AcquisitionTypeCode.ScratchWound);
            iat(_wholeWellCheckButton, AcquisitionTypeCode.WholeWell);
            iat(_dilutionCloningCheckButton, AcquisitionTypeCode.DilutionCloning);
            iat(_chemotaxisCheckButton, AcquisitionTypeCode.Chemotaxis);
            iat(_spheroidCheckButton, AcquisitionTypeCode.Spheroid);
            iat(_synapticActivityCheckButton, AcquisitionTypeCode.SpontaneousSynapticActivity);
            iat(_atpCheckButton, AcquisitionTypeCode.Atp);
            iat(_oqcCheckButton, AcquisitionTypeCode.OrganoidQC);

            // Rows advance by two, so type items land on even rows and the odd row after each one
            // is left to a break line.
            var currentRow = 0;

            foreach (var layoutControlItem in availableList)
            {
                // Example: three available items go to rows 0, 2 and 4, leaving currentRow at 6.
                layoutControlItem.OptionsTableLayoutItem.RowIndex = currentRow;

                currentRow += ROW_INCREMENT_SIZE;
            }

            // Crash resolution: there are cases where only few lines will be displayed including the
            // _typeBreakLine, meaning no scan type will follow. This ensures that classical break line
            // will not be displayed on an empty last area of the control. ie: QC scans are only available.
            if (unavailableLicenseList.Count > 0)
            {
                // Continuing the example, currentRow 6 gives index 3, so
                // _typeBreak3LayoutControlItem at row 5 is shown directly under the last available
                // type. Only breaks 1 through 7 are declared, and the null check covers an index
                // with no item of that name.
                var typeBreakLine = _rootLayoutControlGroup
                    .Items.FindByName(
                        string.Format(TYPE_BREAK_LINE_ITEM_NAME_FORMAT, currentRow / ROW_INCREMENT_SIZE))
                    as LayoutControlItem;

                if (typeBreakLine != null)
                {
                    // Break lines start with ContentVisible false in the designer, so only this
                    // one becomes visible.
                    typeBreakLine.ContentVisible = true;
                }
            }

            // Visible unavailable items, which are disabled, follow the available ones so they
            // stay grouped below the break line.
            foreach (var layoutControlItem
                in unavailableLicenseList
                    .Where(n => n.Visibility != LayoutVisibility.Never)
                    .ToList())
            {
                layoutControlItem.OptionsTableLayoutItem.RowIndex = currentRow;

                currentRow += ROW_INCREMENT_SIZE;
            }

            // Hidden items, which have Visibility Never and a height of 1, go last so they take
            // the trailing rows and leave no gap among visible types.
            foreach (var layoutControlItem
                in unavailableLicenseList
                    .Where(n => n.Visibility == LayoutVisibility.Never)
                    .ToList())
            {
                layoutControlItem.OptionsTableLayoutItem.RowIndex = currentRow;

                currentRow += ROW_INCREMENT_SIZE;
            }
        }

        private void InitializeAcquisitionType(
            Control acquisitionButton,
            AcquisitionTypeCode atc,
            List<LayoutControlItem> availableList,
            List<LayoutControlItem> unavailableLicenseList)
        {
            // Both the button and its parent panel are tagged because both raise the hover events
            // that read Tag.
            acquisitionButton.Tag = atc;
            acquisitionButton.Parent.Tag = atc;

            // The layout item wraps the parent panel, not the button, so the panel's item is the
            // one hidden and re-rowed.
            var item = _layoutControl.GetItemByControl(acquisitionButton.Parent);

            // If the acquisition type is not to be shown, this hides it from the GUI. Visibility of the line is collapsed
            // to keep an uniform margin and avoid having an empty row.
            if (!ViewModel.IsAcquisitionTypeLicensed(atc) && atc.ToAcquisitionType().HideEverywhereIfUnlicensed
                || (!ViewModel.IsAcquisitionTypeAvailable(atc) && ViewModel.AreQcScanTypesAvailable)
                || !ViewModel.IsAcquisitionTypeValidForCurrentCube(atc))
            {
                // The type is hidden when it is unlicensed and marked HideEverywhereIfUnlicensed,
                // when it is unavailable while QC scan types are available, or when it is not
                // valid for the current cube. Collapsing the item to height 1 avoids an empty row.
                acquisitionButton.Visible = false;
                item.Height = 1;
                item.Visibility = LayoutVisibility.Never;
            }

            // List membership depends only on availability, so a hidden but available type still
            // takes a row in the available block.
            if (ViewModel.IsAcquisitionTypeAvailable(atc))
            {
                availableList.Add(item);
            }
            else
            {
                unavailableLicenseList.Add(item);

                // Unavailable types stay visible unless hidden above, but their button is disabled
                // so it cannot be checked.
                acquisitionButton.Enabled = false;
            }
        }

        /// <summary>
        /// Each time the page is shown, the right side shows the selected type and the buttons are
        /// re-synced to ScanType.
        /// </summary>
        protected override void OnActivateView()
        {
            SetDefaultDescription();
            updateCheckStatus();
        }

        private void updateCheckStatus()
        {
            // Codes not listed here change no button state, so the buttons keep whatever state
            // they had.
            switch (ViewModel.ScanType)
            {
                case AcquisitionTypeCode.ScratchWound:
                    ResetAllOthers(_scratchWoundCheckButton);

                    break;
                case AcquisitionTypeCode.Chemotaxis:
                    ResetAllOthers(_chemotaxisCheckButton);

                    break;
                case AcquisitionTypeCode.DilutionCloning:
                    ResetAllOthers(_dilutionCloningCheckButton);

                    break;
                case AcquisitionTypeCode.ImageLock:
                    ResetAllOthers(_imageLockCheckButton);

                    break;
                case AcquisitionTypeCode.Standard:
                    ResetAllOthers(_standardCheckButton);

                    break;
                case AcquisitionTypeCode.WholeWell:
                    ResetAllOthers(_wholeWellCheckButton);

                    break;
                case AcquisitionTypeCode.Spheroid:
                    ResetAllOthers(_spheroidCheckButton);

                    break;
                case AcquisitionTypeCode.SpontaneousSynapticActivity:
                    ResetAllOthers(_synapticActivityCheckButton);

                    break;
                case AcquisitionTypeCode.Atp:
                    ResetAllOthers(_atpCheckButton);

                    break;
                case AcquisitionTypeCode.OrganoidQC:
                    ResetAllOthers(_oqcCheckButton);

                    break;
                case AcquisitionTypeCode.MultiSpheroid:
                case AcquisitionTypeCode.FocusCalibration:
                    // Nothing has to be done...no button are displayed
                    break;
                case AcquisitionTypeCode.ImageLockQC:
                    ResetAllOthers(_imageLockQcCheckButton);

                    break;
                case AcquisitionTypeCode.FLRCalibrationSlideQC:
                    ResetAllOthers(_flrQcCheckButton);

                    break;
            }
        }

        /// <summary>
        /// Checks exactly the given button and unchecks the other eleven, so at most one type looks
        /// selected even if check states changed outside the binding.
        /// </summary>
        private void ResetAllOthers(CheckButton excludedButton)
        {
            foreach (var b in new[]
                {
                    _standardCheckButton,
                    _imageLockCheckButton,
                    _scratchWoundCheckButton,
                    _wholeWellCheckButton,
                    _dilutionCloningCheckButton,
                    _chemotaxisCheckButton,
                    _spheroidCheckButton,
                    _synapticActivityCheckButton,
                    _atpCheckButton,
                    _oqcCheckButton,
                    _imageLockQcCheckButton,
                    _flrQcCheckButton
                })
            {
                if (b != excludedButton)
                {
                    b.Checked = false;
                }
                else
                {
                    b.Checked = true;
                }
            }
        }

        private void SetDefaultDescription()
        {
            // A selected code that is not displayed in this wizard gets a blank panel instead of
            // its own description.
            if (!(AcquisitionTypeCodesToDisplay.Contains(ViewModel.ScanType)))
            {
                ClearDescriptionAndImages();

                return;
            }

            UpdateDescriptionAndImages(ViewModel.ScanType);
        }

        #endregion


        /// <summary>
        /// Plain holder for a type's name, description and three images.
        /// </summary>
        class ScanTypeDescriptor
        {
            public string ScanType;
            public string Description;
            public Image Image1;
            public Image Image2;
            public Image Image3;

            /// <summary>
            /// Returns a new descriptor with only Description replaced; the string and Image
            /// references are shared with the original, not cloned.
            /// </summary>
            public ScanTypeDescriptor CreateWithModifiedDescription(string description)
            {
                return new ScanTypeDescriptor()
                    {
                        ScanType = this.ScanType,
                        Description = description,
                        Image1 = this.Image1,
                        Image2 = this.Image2,
                        Image3 = this.Image3
                    };
            }
        }

        #region Component initialization

        /// <summary>
        /// Disposes the component container when it is non-null, then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a table of three columns (20%, a 1-pixel divider, 80%) and 21 rows,
        /// with type panels on even rows and 1-pixel break lines on odd rows of the left column.
        /// The divider and description group each span 17 rows. Inside the group, a title row sits
        /// above a 210-pixel row of three 220-pixel image cells, with the description below. ATP
        /// and OQC start on the same row; InitializeScanTypes assigns the final rows.
        /// </summary>
        protected override void InitializeComponent()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition10 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition11 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition12 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition13 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition14 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition15 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition16 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition17 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition18 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition19 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition20 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition21 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition7 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition8 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition22 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition23 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition24 = new DevExpress.XtraLayout.RowDefinition();

            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._imageLockQcPanel = new DevExpress.XtraEditors.PanelControl();
            this._imageLockQcCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._flrCalQcPanel = new DevExpress.XtraEditors.PanelControl();
            this._flrQcCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._atpPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._atpCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._oqcPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._oqcCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._synapticActivityPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._synapticActivityCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._spheroidPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._spheroidCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._standardPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._standardCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._verticalLinePanelControl = new DevExpress.XtraEditors.PanelControl();
            this._chemotaxisPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._chemotaxisCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._dilutionCloningPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._dilutionCloningCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._wholeWellPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._wholeWellCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._scratchWoundPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._scratchWoundCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._imageLockPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._imageLockCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._typeBreak1PanelControl = new DevExpress.XtraEditors.PanelControl();
            this._typeBreak2PanelControl = new DevExpress.XtraEditors.PanelControl();
            this._typeBreak7PanelControl = new DevExpress.XtraEditors.PanelControl();
            this._typeBreak6PanelControl = new DevExpress.XtraEditors.PanelControl();
            this._typeBreak5PanelControl = new DevExpress.XtraEditors.PanelControl();
            this._typeBreak4PanelControl = new DevExpress.XtraEditors.PanelControl();
            this._typeBreak3PanelControl = new DevExpress.XtraEditors.PanelControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._verticalLineLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._typeBreak1LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._typeBreak2LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._typeBreak3LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._typeBreak4LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._typeBreak5LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._imageLockLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._scratchWoundLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._wholeWellLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._dilutionCloningLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._chemotaxisLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._descriptionLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._descriptionSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._scanTypeSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._image1SimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._image2SimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._image3SimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._spheroidLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._typeBreak6LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._synapticActivityLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._typeBreak7LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._atpLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._oqcLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._standardLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._flrCalQcLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._imgLockQcLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imageLockQcPanel)).BeginInit();
            this._imageLockQcPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._flrCalQcPanel)).BeginInit();
            this._flrCalQcPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._atpPanelControl)).BeginInit();
            this._atpPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._oqcPanelControl)).BeginInit();
            this._oqcPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._synapticActivityPanelControl)).BeginInit();
            this._synapticActivityPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spheroidPanelControl)).BeginInit();
            this._spheroidPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._standardPanelControl)).BeginInit();
            this._standardPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._verticalLinePanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._chemotaxisPanelControl)).BeginInit();
            this._chemotaxisPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionCloningPanelControl)).BeginInit();
            this._dilutionCloningPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._wholeWellPanelControl)).BeginInit();
            this._wholeWellPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._scratchWoundPanelControl)).BeginInit();
            this._scratchWoundPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imageLockPanelControl)).BeginInit();
            this._imageLockPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak1PanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak2PanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak7PanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak6PanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak5PanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak4PanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak3PanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._verticalLineLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak1LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak2LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak3LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak4LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak5LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageLockLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scratchWoundLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wholeWellLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionCloningLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._chemotaxisLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._descriptionLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._descriptionSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTypeSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._image1SimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._image2SimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._image3SimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spheroidLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak6LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._synapticActivityLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak7LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._atpLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._oqcLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._standardLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._flrCalQcLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._imgLockQcLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel.ScanTypeWizardPageViewModel);
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._imageLockQcPanel);
            this._layoutControl.Controls.Add(this._flrCalQcPanel);
            this._layoutControl.Controls.Add(this._atpPanelControl);
            this._layoutControl.Controls.Add(this._oqcPanelControl);
            this._layoutControl.Controls.Add(this._synapticActivityPanelControl);
            this._layoutControl.Controls.Add(this._spheroidPanelControl);
            this._layoutControl.Controls.Add(this._standardPanelControl);
            this._layoutControl.Controls.Add(this._verticalLinePanelControl);
            this._layoutControl.Controls.Add(this._chemotaxisPanelControl);
            this._layoutControl.Controls.Add(this._dilutionCloningPanelControl);
            this._layoutControl.Controls.Add(this._wholeWellPanelControl);
            this._layoutControl.Controls.Add(this._scratchWoundPanelControl);
            this._layoutControl.Controls.Add(this._imageLockPanelControl);
            this._layoutControl.Controls.Add(this._typeBreak1PanelControl);
            this._layoutControl.Controls.Add(this._typeBreak2PanelControl);
            this._layoutControl.Controls.Add(this._typeBreak7PanelControl);
            this._layoutControl.Controls.Add(this._typeBreak6PanelControl);
            this._layoutControl.Controls.Add(this._typeBreak5PanelControl);
            this._layoutControl.Controls.Add(this._typeBreak4PanelControl);
            this._layoutControl.Controls.Add(this._typeBreak3PanelControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1003, 83, 620, 814);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(917, 607);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _imageLockQcPanel
            // 
            this._imageLockQcPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._imageLockQcPanel.Controls.Add(this._imageLockQcCheckButton);
            this._imageLockQcPanel.Location = new System.Drawing.Point(12, 507);
            this._imageLockQcPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._imageLockQcPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._imageLockQcPanel.Name = "_imageLockQcPanel";
            this._imageLockQcPanel.Size = new System.Drawing.Size(175, 35);
            this._imageLockQcPanel.TabIndex = 28;
            // 
            // _imageLockQcCheckButton
            // 
            this._imageLockQcCheckButton.AllowFocus = false;
            this._imageLockQcCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._imageLockQcCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._imageLockQcCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this._imageLockQcCheckButton.Appearance.Options.UseBackColor = true;
            this._imageLockQcCheckButton.Appearance.Options.UseFont = true;
            this._imageLockQcCheckButton.Appearance.Options.UseTextOptions = true;
            this._imageLockQcCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._imageLockQcCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._imageLockQcCheckButton.AutoWidthInLayoutControl = true;
            this._imageLockQcCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._imageLockQcCheckButton.Location = new System.Drawing.Point(1, 0);
            this._imageLockQcCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._imageLockQcCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._imageLockQcCheckButton.Name = "_imageLockQcCheckButton";
            this._imageLockQcCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._imageLockQcCheckButton.Size = new System.Drawing.Size(153, 30);
            this._imageLockQcCheckButton.TabIndex = 25;
            this._imageLockQcCheckButton.Text = "ImageLock QC";
            // 
            // _flrCalQcPanel
            // 
            this._flrCalQcPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._flrCalQcPanel.Controls.Add(this._flrQcCheckButton);
            this._flrCalQcPanel.Location = new System.Drawing.Point(12, 561);
            this._flrCalQcPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._flrCalQcPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._flrCalQcPanel.Name = "_flrCalQcPanel";
            this._flrCalQcPanel.Size = new System.Drawing.Size(175, 36);
            this._flrCalQcPanel.TabIndex = 27;
            // 
            // _flrQcCheckButton
            // 
            this._flrQcCheckButton.AllowFocus = false;
            this._flrQcCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._flrQcCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._flrQcCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this._flrQcCheckButton.Appearance.Options.UseBackColor = true;
            this._flrQcCheckButton.Appearance.Options.UseFont = true;
            this._flrQcCheckButton.Appearance.Options.UseTextOptions = true;
            this._flrQcCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._flrQcCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._flrQcCheckButton.AutoWidthInLayoutControl = true;
            this._flrQcCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._flrQcCheckButton.Location = new System.Drawing.Point(3, 0);
            this._flrQcCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._flrQcCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._flrQcCheckButton.Name = "_flrQcCheckButton";
            this._flrQcCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._flrQcCheckButton.Size = new System.Drawing.Size(122, 30);
            this._flrQcCheckButton.TabIndex = 24;
            this._flrQcCheckButton.Text = "FLR Cal QC";
            // 
            // _atpPanelControl
            // 
            this._atpPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._atpPanelControl.Controls.Add(this._atpCheckButton);
            this._atpPanelControl.Location = new System.Drawing.Point(12, 452);
            this._atpPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._atpPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._atpPanelControl.Name = "_atpPanelControl";
            this._atpPanelControl.Size = new System.Drawing.Size(47, 30);
            this._atpPanelControl.TabIndex = 22;
            // 
            // _atpCheckButton
            // 
            this._atpCheckButton.AllowFocus = false;
            this._atpCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._atpCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._atpCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this._atpCheckButton.Appearance.Options.UseBackColor = true;
            this._atpCheckButton.Appearance.Options.UseFont = true;
            this._atpCheckButton.Appearance.Options.UseTextOptions = true;
            this._atpCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._atpCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._atpCheckButton.AutoWidthInLayoutControl = true;
            this._atpCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._atpCheckButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._atpCheckButton.Location = new System.Drawing.Point(0, 0);
            this._atpCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._atpCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._atpCheckButton.Name = "_atpCheckButton";
            this._atpCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._atpCheckButton.Size = new System.Drawing.Size(47, 30);
            this._atpCheckButton.TabIndex = 23;
            this._atpCheckButton.Text = "ATP";
            // 
            // _oqcPanelControl
            // 
            this._oqcPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._oqcPanelControl.Controls.Add(this._oqcCheckButton);
            this._oqcPanelControl.Location = new System.Drawing.Point(12, 452);
            this._oqcPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._oqcPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._oqcPanelControl.Name = "_oqcPanelControl";
            this._oqcPanelControl.Size = new System.Drawing.Size(47, 30);
            this._oqcPanelControl.TabIndex = 23;
            // 
            // _oqcCheckButton
            // 
            this._oqcCheckButton.AllowFocus = false;
            this._oqcCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._oqcCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._oqcCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this._oqcCheckButton.Appearance.Options.UseBackColor = true;
            this._oqcCheckButton.Appearance.Options.UseFont = true;
            this._oqcCheckButton.Appearance.Options.UseTextOptions = true;
            this._oqcCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._oqcCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._oqcCheckButton.AutoWidthInLayoutControl = true;
            this._oqcCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._oqcCheckButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._oqcCheckButton.Location = new System.Drawing.Point(0, 0);
            this._oqcCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._oqcCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._oqcCheckButton.Name = "_oqcCheckButton";
            this._oqcCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._oqcCheckButton.Size = new System.Drawing.Size(47, 30);
            this._oqcCheckButton.TabIndex = 23;
            this._oqcCheckButton.Text = "Organoid";
            // 
            // _synapticActivityPanelControl
            // 
            this._synapticActivityPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._synapticActivityPanelControl.Controls.Add(this._synapticActivityCheckButton);
            this._synapticActivityPanelControl.Location = new System.Drawing.Point(12, 397);
            this._synapticActivityPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._synapticActivityPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._synapticActivityPanelControl.Name = "_synapticActivityPanelControl";
            this._synapticActivityPanelControl.Size = new System.Drawing.Size(165, 30);
            this._synapticActivityPanelControl.TabIndex = 22;
            // 
            // _synapticActivityCheckButton
            // 
            this._synapticActivityCheckButton.AllowFocus = false;
            this._synapticActivityCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._synapticActivityCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._synapticActivityCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this._synapticActivityCheckButton.Appearance.Options.UseBackColor = true;
            this._synapticActivityCheckButton.Appearance.Options.UseFont = true;
            this._synapticActivityCheckButton.Appearance.Options.UseTextOptions = true;
            this._synapticActivityCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._synapticActivityCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._synapticActivityCheckButton.AutoWidthInLayoutControl = true;
            this._synapticActivityCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._synapticActivityCheckButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._synapticActivityCheckButton.Location = new System.Drawing.Point(0, 0);
            this._synapticActivityCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._synapticActivityCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._synapticActivityCheckButton.Name = "_synapticActivityCheckButton";
            this._synapticActivityCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._synapticActivityCheckButton.Size = new System.Drawing.Size(165, 30);
            this._synapticActivityCheckButton.TabIndex = 5;
            this._synapticActivityCheckButton.Text = "Neuronal Activity";
            // 
            // _spheroidPanelControl
            // 
            this._spheroidPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._spheroidPanelControl.Controls.Add(this._spheroidCheckButton);
            this._spheroidPanelControl.Location = new System.Drawing.Point(12, 342);
            this._spheroidPanelControl.Name = "_spheroidPanelControl";
            this._spheroidPanelControl.Size = new System.Drawing.Size(91, 30);
            this._spheroidPanelControl.TabIndex = 19;
            // 
            // _spheroidCheckButton
            // 
            this._spheroidCheckButton.AllowFocus = false;
            this._spheroidCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._spheroidCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._spheroidCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this._spheroidCheckButton.Appearance.Options.UseBackColor = true;
            this._spheroidCheckButton.Appearance.Options.UseFont = true;
            this._spheroidCheckButton.Appearance.Options.UseTextOptions = true;
            this._spheroidCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._spheroidCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._spheroidCheckButton.AutoWidthInLayoutControl = true;
            this._spheroidCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._spheroidCheckButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._spheroidCheckButton.Location = new System.Drawing.Point(0, 0);
            this._spheroidCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._spheroidCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._spheroidCheckButton.Name = "_spheroidCheckButton";
            this._spheroidCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._spheroidCheckButton.Size = new System.Drawing.Size(91, 30);
            this._spheroidCheckButton.TabIndex = 10;
            this._spheroidCheckButton.Text = "Spheroid";
            // 
            // _standardPanelControl
            // 
            this._standardPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._standardPanelControl.Controls.Add(this._standardCheckButton);
            this._standardPanelControl.Location = new System.Drawing.Point(12, 10);
            this._standardPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._standardPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._standardPanelControl.Name = "_standardPanelControl";
            this._standardPanelControl.Size = new System.Drawing.Size(92, 30);
            this._standardPanelControl.TabIndex = 16;
            // 
            // _standardCheckButton
            // 
            this._standardCheckButton.AllowFocus = false;
            this._standardCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._standardCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._standardCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this._standardCheckButton.Appearance.Options.UseBackColor = true;
            this._standardCheckButton.Appearance.Options.UseFont = true;
            this._standardCheckButton.Appearance.Options.UseTextOptions = true;
            this._standardCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._standardCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._standardCheckButton.AutoWidthInLayoutControl = true;
            this._standardCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._standardCheckButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._standardCheckButton.Location = new System.Drawing.Point(0, 0);
            this._standardCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._standardCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._standardCheckButton.Name = "_standardCheckButton";
            this._standardCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._standardCheckButton.Size = new System.Drawing.Size(92, 30);
            this._standardCheckButton.TabIndex = 4;
            this._standardCheckButton.Text = "Standard";
            // 
            // _verticalLinePanelControl
            // 
            this._verticalLinePanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._verticalLinePanelControl.Appearance.Options.UseBackColor = true;
            this._verticalLinePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._verticalLinePanelControl.Location = new System.Drawing.Point(189, 25);
            this._verticalLinePanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._verticalLinePanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._verticalLinePanelControl.Name = "_verticalLinePanelControl";
            this._verticalLinePanelControl.Size = new System.Drawing.Size(1, 448);
            this._verticalLinePanelControl.TabIndex = 10;
            // 
            // _chemotaxisPanelControl
            // 
            this._chemotaxisPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._chemotaxisPanelControl.Controls.Add(this._chemotaxisCheckButton);
            this._chemotaxisPanelControl.Location = new System.Drawing.Point(12, 287);
            this._chemotaxisPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._chemotaxisPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._chemotaxisPanelControl.Name = "_chemotaxisPanelControl";
            this._chemotaxisPanelControl.Size = new System.Drawing.Size(118, 30);
            this._chemotaxisPanelControl.TabIndex = 16;
            // 
            // _chemotaxisCheckButton
            // 
            this._chemotaxisCheckButton.AllowFocus = false;
            this._chemotaxisCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._chemotaxisCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._chemotaxisCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this._chemotaxisCheckButton.Appearance.Options.UseBackColor = true;
            this._chemotaxisCheckButton.Appearance.Options.UseFont = true;
            this._chemotaxisCheckButton.Appearance.Options.UseTextOptions = true;
            this._chemotaxisCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._chemotaxisCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._chemotaxisCheckButton.AutoWidthInLayoutControl = true;
            this._chemotaxisCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._chemotaxisCheckButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._chemotaxisCheckButton.Location = new System.Drawing.Point(0, 0);
            this._chemotaxisCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._chemotaxisCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._chemotaxisCheckButton.Name = "_chemotaxisCheckButton";
            this._chemotaxisCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._chemotaxisCheckButton.Size = new System.Drawing.Size(118, 30);
            this._chemotaxisCheckButton.TabIndex = 9;
            this._chemotaxisCheckButton.Text = "Chemotaxis";
            // 
            // _dilutionCloningPanelControl
            // 
            this._dilutionCloningPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._dilutionCloningPanelControl.Controls.Add(this._dilutionCloningCheckButton);
            this._dilutionCloningPanelControl.Location = new System.Drawing.Point(12, 232);
            this._dilutionCloningPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._dilutionCloningPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._dilutionCloningPanelControl.Name = "_dilutionCloningPanelControl";
            this._dilutionCloningPanelControl.Size = new System.Drawing.Size(152, 30);
            this._dilutionCloningPanelControl.TabIndex = 16;
            // 
            // _dilutionCloningCheckButton
            // 
            this._dilutionCloningCheckButton.AllowFocus = false;
            this._dilutionCloningCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._dilutionCloningCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._dilutionCloningCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this._dilutionCloningCheckButton.Appearance.Options.UseBackColor = true;
            this._dilutionCloningCheckButton.Appearance.Options.UseFont = true;
            this._dilutionCloningCheckButton.Appearance.Options.UseTextOptions = true;
            this._dilutionCloningCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._dilutionCloningCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._dilutionCloningCheckButton.AutoWidthInLayoutControl = true;
            this._dilutionCloningCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._dilutionCloningCheckButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dilutionCloningCheckButton.Location = new System.Drawing.Point(0, 0);
            this._dilutionCloningCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._dilutionCloningCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._dilutionCloningCheckButton.Name = "_dilutionCloningCheckButton";
            this._dilutionCloningCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._dilutionCloningCheckButton.Size = new System.Drawing.Size(152, 30);
            this._dilutionCloningCheckButton.TabIndex = 8;
            this._dilutionCloningCheckButton.Text = "Dilution Cloning";
            // 
            // _wholeWellPanelControl
            // 
            this._wholeWellPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._wholeWellPanelControl.Controls.Add(this._wholeWellCheckButton);
            this._wholeWellPanelControl.Location = new System.Drawing.Point(12, 177);
            this._wholeWellPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._wholeWellPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._wholeWellPanelControl.Name = "_wholeWellPanelControl";
            this._wholeWellPanelControl.Size = new System.Drawing.Size(115, 30);
            this._wholeWellPanelControl.TabIndex = 16;
            // 
            // _wholeWellCheckButton
            // 
            this._wholeWellCheckButton.AllowFocus = false;
            this._wholeWellCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._wholeWellCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._wholeWellCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this._wholeWellCheckButton.Appearance.Options.UseBackColor = true;
            this._wholeWellCheckButton.Appearance.Options.UseFont = true;
            this._wholeWellCheckButton.Appearance.Options.UseTextOptions = true;
            this._wholeWellCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._wholeWellCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._wholeWellCheckButton.AutoWidthInLayoutControl = true;
            this._wholeWellCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._wholeWellCheckButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._wholeWellCheckButton.Location = new System.Drawing.Point(0, 0);
            this._wholeWellCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._wholeWellCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._wholeWellCheckButton.Name = "_wholeWellCheckButton";
            this._wholeWellCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._wholeWellCheckButton.Size = new System.Drawing.Size(115, 30);
            this._wholeWellCheckButton.TabIndex = 7;
            this._wholeWellCheckButton.Text = "Whole Well";
            // 
            // _scratchWoundPanelControl
            // 
            this._scratchWoundPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._scratchWoundPanelControl.Controls.Add(this._scratchWoundCheckButton);
            this._scratchWoundPanelControl.Location = new System.Drawing.Point(12, 122);
            this._scratchWoundPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._scratchWoundPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._scratchWoundPanelControl.Name = "_scratchWoundPanelControl";
            this._scratchWoundPanelControl.Size = new System.Drawing.Size(152, 30);
            this._scratchWoundPanelControl.TabIndex = 16;
            // 
            // _scratchWoundCheckButton
            // 
            this._scratchWoundCheckButton.AllowFocus = false;
            this._scratchWoundCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._scratchWoundCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._scratchWoundCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this._scratchWoundCheckButton.Appearance.Options.UseBackColor = true;
            this._scratchWoundCheckButton.Appearance.Options.UseFont = true;
            this._scratchWoundCheckButton.Appearance.Options.UseTextOptions = true;
            this._scratchWoundCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._scratchWoundCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._scratchWoundCheckButton.AutoWidthInLayoutControl = true;
            this._scratchWoundCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._scratchWoundCheckButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scratchWoundCheckButton.Location = new System.Drawing.Point(0, 0);
            this._scratchWoundCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._scratchWoundCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._scratchWoundCheckButton.Name = "_scratchWoundCheckButton";
            this._scratchWoundCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._scratchWoundCheckButton.Size = new System.Drawing.Size(152, 30);
            this._scratchWoundCheckButton.TabIndex = 6;
            this._scratchWoundCheckButton.Text = "Scratch Wound";
            // 
            // _imageLockPanelControl
            // 
            this._imageLockPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._imageLockPanelControl.Controls.Add(this._imageLockCheckButton);
            this._imageLockPanelControl.Location = new System.Drawing.Point(12, 65);
            this._imageLockPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._imageLockPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._imageLockPanelControl.Name = "_imageLockPanelControl";
            this._imageLockPanelControl.Size = new System.Drawing.Size(116, 30);
            this._imageLockPanelControl.TabIndex = 16;
            // 
            // _imageLockCheckButton
            // 
            this._imageLockCheckButton.AllowFocus = false;
            this._imageLockCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._imageLockCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._imageLockCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 16F);
            this._imageLockCheckButton.Appearance.Options.UseBackColor = true;
            this._imageLockCheckButton.Appearance.Options.UseFont = true;
            this._imageLockCheckButton.Appearance.Options.UseTextOptions = true;
            this._imageLockCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._imageLockCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._imageLockCheckButton.AutoWidthInLayoutControl = true;
            this._imageLockCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._imageLockCheckButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._imageLockCheckButton.Location = new System.Drawing.Point(0, 0);
            this._imageLockCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._imageLockCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._imageLockCheckButton.Name = "_imageLockCheckButton";
            this._imageLockCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._imageLockCheckButton.Size = new System.Drawing.Size(116, 30);
            this._imageLockCheckButton.TabIndex = 5;
            this._imageLockCheckButton.Text = "Image Lock";
            // 
            // _typeBreak1PanelControl
            // 
            this._typeBreak1PanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._typeBreak1PanelControl.Appearance.Options.UseBackColor = true;
            this._typeBreak1PanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._typeBreak1PanelControl.Location = new System.Drawing.Point(20, 54);
            this._typeBreak1PanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._typeBreak1PanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._typeBreak1PanelControl.MaximumSize = new System.Drawing.Size(0, 1);
            this._typeBreak1PanelControl.MinimumSize = new System.Drawing.Size(0, 1);
            this._typeBreak1PanelControl.Name = "_typeBreak1PanelControl";
            this._typeBreak1PanelControl.Size = new System.Drawing.Size(159, 1);
            this._typeBreak1PanelControl.TabIndex = 11;
            // 
            // _typeBreak2PanelControl
            // 
            this._typeBreak2PanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._typeBreak2PanelControl.Appearance.Options.UseBackColor = true;
            this._typeBreak2PanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._typeBreak2PanelControl.Location = new System.Drawing.Point(20, 111);
            this._typeBreak2PanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._typeBreak2PanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._typeBreak2PanelControl.MaximumSize = new System.Drawing.Size(0, 1);
            this._typeBreak2PanelControl.MinimumSize = new System.Drawing.Size(0, 1);
            this._typeBreak2PanelControl.Name = "_typeBreak2PanelControl";
            this._typeBreak2PanelControl.Size = new System.Drawing.Size(159, 1);
            this._typeBreak2PanelControl.TabIndex = 12;
            // 
            // _typeBreak7PanelControl
            // 
            this._typeBreak7PanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._typeBreak7PanelControl.Appearance.Options.UseBackColor = true;
            this._typeBreak7PanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._typeBreak7PanelControl.Location = new System.Drawing.Point(20, 387);
            this._typeBreak7PanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._typeBreak7PanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._typeBreak7PanelControl.MaximumSize = new System.Drawing.Size(0, 1);
            this._typeBreak7PanelControl.MinimumSize = new System.Drawing.Size(0, 1);
            this._typeBreak7PanelControl.Name = "_typeBreak7PanelControl";
            this._typeBreak7PanelControl.Size = new System.Drawing.Size(159, 1);
            this._typeBreak7PanelControl.TabIndex = 11;
            // 
            // _typeBreak6PanelControl
            // 
            this._typeBreak6PanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._typeBreak6PanelControl.Appearance.Options.UseBackColor = true;
            this._typeBreak6PanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._typeBreak6PanelControl.Location = new System.Drawing.Point(20, 332);
            this._typeBreak6PanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._typeBreak6PanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._typeBreak6PanelControl.MaximumSize = new System.Drawing.Size(0, 1);
            this._typeBreak6PanelControl.MinimumSize = new System.Drawing.Size(0, 1);
            this._typeBreak6PanelControl.Name = "_typeBreak6PanelControl";
            this._typeBreak6PanelControl.Size = new System.Drawing.Size(159, 1);
            this._typeBreak6PanelControl.TabIndex = 20;
            // 
            // _typeBreak5PanelControl
            // 
            this._typeBreak5PanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._typeBreak5PanelControl.Appearance.Options.UseBackColor = true;
            this._typeBreak5PanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._typeBreak5PanelControl.Location = new System.Drawing.Point(20, 277);
            this._typeBreak5PanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._typeBreak5PanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._typeBreak5PanelControl.MaximumSize = new System.Drawing.Size(0, 1);
            this._typeBreak5PanelControl.MinimumSize = new System.Drawing.Size(0, 1);
            this._typeBreak5PanelControl.Name = "_typeBreak5PanelControl";
            this._typeBreak5PanelControl.Size = new System.Drawing.Size(159, 1);
            this._typeBreak5PanelControl.TabIndex = 15;
            // 
            // _typeBreak4PanelControl
            // 
            this._typeBreak4PanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._typeBreak4PanelControl.Appearance.Options.UseBackColor = true;
            this._typeBreak4PanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._typeBreak4PanelControl.Location = new System.Drawing.Point(20, 222);
            this._typeBreak4PanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._typeBreak4PanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._typeBreak4PanelControl.MaximumSize = new System.Drawing.Size(0, 1);
            this._typeBreak4PanelControl.MinimumSize = new System.Drawing.Size(0, 1);
            this._typeBreak4PanelControl.Name = "_typeBreak4PanelControl";
            this._typeBreak4PanelControl.Size = new System.Drawing.Size(159, 1);
            this._typeBreak4PanelControl.TabIndex = 14;
            // 
            // _typeBreak3PanelControl
            // 
            this._typeBreak3PanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._typeBreak3PanelControl.Appearance.Options.UseBackColor = true;
            this._typeBreak3PanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._typeBreak3PanelControl.Location = new System.Drawing.Point(20, 167);
            this._typeBreak3PanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._typeBreak3PanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._typeBreak3PanelControl.MaximumSize = new System.Drawing.Size(0, 1);
            this._typeBreak3PanelControl.MinimumSize = new System.Drawing.Size(0, 1);
            this._typeBreak3PanelControl.Name = "_typeBreak3PanelControl";
            this._typeBreak3PanelControl.Size = new System.Drawing.Size(159, 1);
            this._typeBreak3PanelControl.TabIndex = 13;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._verticalLineLayoutControlItem,
            this._typeBreak1LayoutControlItem,
            this._typeBreak2LayoutControlItem,
            this._typeBreak3LayoutControlItem,
            this._typeBreak4LayoutControlItem,
            this._typeBreak5LayoutControlItem,
            this._imageLockLayoutControlItem,
            this._scratchWoundLayoutControlItem,
            this._wholeWellLayoutControlItem,
            this._dilutionCloningLayoutControlItem,
            this._chemotaxisLayoutControlItem,
            this._descriptionLayoutControlGroup,
            this._spheroidLayoutControlItem,
            this._typeBreak6LayoutControlItem,
            this._synapticActivityLayoutControlItem,
            this._typeBreak7LayoutControlItem,
            this._atpLayoutControlItem,
            this._oqcLayoutControlItem,
            this._standardLayoutControlItem,
            this._flrCalQcLayoutControlItem,
            this._imgLockQcLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 20D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition2.Width = 1D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition3.Width = 80D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3});
            rowDefinition1.Height = 6.050568516163323D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition2.Height = 3.6303411096979934D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition3.Height = 6.050568516163323D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition4.Height = 3.6303411096979934D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition5.Height = 6.050568516163323D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition6.Height = 3.2877128376454516D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition7.Height = 6.050568516163323D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition8.Height = 3.2877128376454516D;
            rowDefinition8.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition9.Height = 6.050568516163323D;
            rowDefinition9.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition10.Height = 3.2877128376454516D;
            rowDefinition10.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition11.Height = 6.050568516163323D;
            rowDefinition11.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition12.Height = 3.2877128376454516D;
            rowDefinition12.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition13.Height = 6.050568516163323D;
            rowDefinition13.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition14.Height = 3.2877128376454516D;
            rowDefinition14.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition15.Height = 6.050568516163323D;
            rowDefinition15.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition16.Height = 3.2877128376454516D;
            rowDefinition16.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition17.Height = 6.050568516163323D;
            rowDefinition17.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition18.Height = 3.2877128376454516D;
            rowDefinition18.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition19.Height = 5.931929917807179D;
            rowDefinition19.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition20.Height = 3.2877128376454516D;
            rowDefinition20.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition21.Height = 6.050568516163323D;
            rowDefinition21.SizeType = System.Windows.Forms.SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5,
            rowDefinition6,
            rowDefinition7,
            rowDefinition8,
            rowDefinition9,
            rowDefinition10,
            rowDefinition11,
            rowDefinition12,
            rowDefinition13,
            rowDefinition14,
            rowDefinition15,
            rowDefinition16,
            rowDefinition17,
            rowDefinition18,
            rowDefinition19,
            rowDefinition20,
            rowDefinition21});
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(917, 607);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _verticalLineLayoutControlItem
            // 
            this._verticalLineLayoutControlItem.Control = this._verticalLinePanelControl;
            this._verticalLineLayoutControlItem.Location = new System.Drawing.Point(179, 0);
            this._verticalLineLayoutControlItem.Name = "_verticalLineLayoutControlItem";
            this._verticalLineLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._verticalLineLayoutControlItem.OptionsTableLayoutItem.RowSpan = 17;
            this._verticalLineLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this._verticalLineLayoutControlItem.Size = new System.Drawing.Size(1, 478);
            this._verticalLineLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 15);
            this._verticalLineLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._verticalLineLayoutControlItem.TextVisible = false;
            // 
            // _typeBreak1LayoutControlItem
            // 
            this._typeBreak1LayoutControlItem.ContentVisible = false;
            this._typeBreak1LayoutControlItem.Control = this._typeBreak1PanelControl;
            this._typeBreak1LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._typeBreak1LayoutControlItem.Location = new System.Drawing.Point(0, 34);
            this._typeBreak1LayoutControlItem.Name = "_typeBreak1LayoutControlItem";
            this._typeBreak1LayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._typeBreak1LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this._typeBreak1LayoutControlItem.Size = new System.Drawing.Size(179, 21);
            this._typeBreak1LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 0);
            this._typeBreak1LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._typeBreak1LayoutControlItem.TextVisible = false;
            this._typeBreak1LayoutControlItem.TrimClientAreaToControl = false;
            // 
            // _typeBreak2LayoutControlItem
            // 
            this._typeBreak2LayoutControlItem.ContentVisible = false;
            this._typeBreak2LayoutControlItem.Control = this._typeBreak2PanelControl;
            this._typeBreak2LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._typeBreak2LayoutControlItem.Location = new System.Drawing.Point(0, 91);
            this._typeBreak2LayoutControlItem.Name = "_typeBreak2LayoutControlItem";
            this._typeBreak2LayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._typeBreak2LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this._typeBreak2LayoutControlItem.Size = new System.Drawing.Size(179, 21);
            this._typeBreak2LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 0);
            this._typeBreak2LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._typeBreak2LayoutControlItem.TextVisible = false;
            this._typeBreak2LayoutControlItem.TrimClientAreaToControl = false;
            // 
            // _typeBreak3LayoutControlItem
            // 
            this._typeBreak3LayoutControlItem.ContentVisible = false;
            this._typeBreak3LayoutControlItem.Control = this._typeBreak3PanelControl;
            this._typeBreak3LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._typeBreak3LayoutControlItem.Location = new System.Drawing.Point(0, 148);
            this._typeBreak3LayoutControlItem.Name = "_typeBreak3LayoutControlItem";
            this._typeBreak3LayoutControlItem.OptionsTableLayoutItem.RowIndex = 5;
            this._typeBreak3LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this._typeBreak3LayoutControlItem.Size = new System.Drawing.Size(179, 19);
            this._typeBreak3LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 0);
            this._typeBreak3LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._typeBreak3LayoutControlItem.TextVisible = false;
            this._typeBreak3LayoutControlItem.TrimClientAreaToControl = false;
            // 
            // _typeBreak4LayoutControlItem
            // 
            this._typeBreak4LayoutControlItem.ContentVisible = false;
            this._typeBreak4LayoutControlItem.Control = this._typeBreak4PanelControl;
            this._typeBreak4LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._typeBreak4LayoutControlItem.Location = new System.Drawing.Point(0, 203);
            this._typeBreak4LayoutControlItem.Name = "_typeBreak4LayoutControlItem";
            this._typeBreak4LayoutControlItem.OptionsTableLayoutItem.RowIndex = 7;
            this._typeBreak4LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this._typeBreak4LayoutControlItem.Size = new System.Drawing.Size(179, 19);
            this._typeBreak4LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 0);
            this._typeBreak4LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._typeBreak4LayoutControlItem.TextVisible = false;
            this._typeBreak4LayoutControlItem.TrimClientAreaToControl = false;
            // 
            // _typeBreak5LayoutControlItem
            // 
            this._typeBreak5LayoutControlItem.ContentVisible = false;
            this._typeBreak5LayoutControlItem.Control = this._typeBreak5PanelControl;
            this._typeBreak5LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._typeBreak5LayoutControlItem.Location = new System.Drawing.Point(0, 258);
            this._typeBreak5LayoutControlItem.Name = "_typeBreak5LayoutControlItem";
            this._typeBreak5LayoutControlItem.OptionsTableLayoutItem.RowIndex = 9;
            this._typeBreak5LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this._typeBreak5LayoutControlItem.Size = new System.Drawing.Size(179, 19);
            this._typeBreak5LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 0);
            this._typeBreak5LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._typeBreak5LayoutControlItem.TextVisible = false;
            this._typeBreak5LayoutControlItem.TrimClientAreaToControl = false;
            // 
            // _imageLockLayoutControlItem
            // 
            this._imageLockLayoutControlItem.Control = this._imageLockPanelControl;
            this._imageLockLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._imageLockLayoutControlItem.Location = new System.Drawing.Point(0, 55);
            this._imageLockLayoutControlItem.Name = "_imageLockLayoutControlItem";
            this._imageLockLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._imageLockLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._imageLockLayoutControlItem.Size = new System.Drawing.Size(179, 36);
            this._imageLockLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._imageLockLayoutControlItem.TextVisible = false;
            // 
            // _scratchWoundLayoutControlItem
            // 
            this._scratchWoundLayoutControlItem.Control = this._scratchWoundPanelControl;
            this._scratchWoundLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._scratchWoundLayoutControlItem.Location = new System.Drawing.Point(0, 112);
            this._scratchWoundLayoutControlItem.Name = "_scratchWoundLayoutControlItem";
            this._scratchWoundLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
            this._scratchWoundLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._scratchWoundLayoutControlItem.Size = new System.Drawing.Size(179, 36);
            this._scratchWoundLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._scratchWoundLayoutControlItem.TextVisible = false;
            // 
            // _wholeWellLayoutControlItem
            // 
            this._wholeWellLayoutControlItem.Control = this._wholeWellPanelControl;
            this._wholeWellLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._wholeWellLayoutControlItem.Location = new System.Drawing.Point(0, 167);
            this._wholeWellLayoutControlItem.Name = "_wholeWellLayoutControlItem";
            this._wholeWellLayoutControlItem.OptionsTableLayoutItem.RowIndex = 6;
            this._wholeWellLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._wholeWellLayoutControlItem.Size = new System.Drawing.Size(179, 36);
            this._wholeWellLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._wholeWellLayoutControlItem.TextVisible = false;
            // 
            // _dilutionCloningLayoutControlItem
            // 
            this._dilutionCloningLayoutControlItem.Control = this._dilutionCloningPanelControl;
            this._dilutionCloningLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._dilutionCloningLayoutControlItem.Location = new System.Drawing.Point(0, 222);
            this._dilutionCloningLayoutControlItem.Name = "_dilutionCloningLayoutControlItem";
            this._dilutionCloningLayoutControlItem.OptionsTableLayoutItem.RowIndex = 8;
            this._dilutionCloningLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._dilutionCloningLayoutControlItem.Size = new System.Drawing.Size(179, 36);
            this._dilutionCloningLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._dilutionCloningLayoutControlItem.TextVisible = false;
            // 
            // _chemotaxisLayoutControlItem
            // 
            this._chemotaxisLayoutControlItem.Control = this._chemotaxisPanelControl;
            this._chemotaxisLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._chemotaxisLayoutControlItem.Location = new System.Drawing.Point(0, 277);
            this._chemotaxisLayoutControlItem.Name = "_chemotaxisLayoutControlItem";
            this._chemotaxisLayoutControlItem.OptionsTableLayoutItem.RowIndex = 10;
            this._chemotaxisLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._chemotaxisLayoutControlItem.Size = new System.Drawing.Size(179, 36);
            this._chemotaxisLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._chemotaxisLayoutControlItem.TextVisible = false;
            // 
            // _descriptionLayoutControlGroup
            // 
            this._descriptionLayoutControlGroup.GroupBordersVisible = false;
            this._descriptionLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._descriptionSimpleLabelItem,
            this._scanTypeSimpleLabelItem,
            this._image1SimpleLabelItem,
            this._image2SimpleLabelItem,
            this._image3SimpleLabelItem});
            this._descriptionLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._descriptionLayoutControlGroup.Location = new System.Drawing.Point(180, 0);
            this._descriptionLayoutControlGroup.Name = "_descriptionLayoutControlGroup";
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition4.Width = 50D;
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition5.Width = 220D;
            columnDefinition6.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition6.Width = 220D;
            columnDefinition7.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition7.Width = 220D;
            columnDefinition8.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition8.Width = 50D;
            this._descriptionLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition4,
            columnDefinition5,
            columnDefinition6,
            columnDefinition7,
            columnDefinition8});
            rowDefinition22.Height = 33.33333333333333D;
            rowDefinition22.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition23.Height = 210D;
            rowDefinition23.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition24.Height = 66.66666666666666D;
            rowDefinition24.SizeType = System.Windows.Forms.SizeType.Percent;
            this._descriptionLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition22,
            rowDefinition23,
            rowDefinition24});
            this._descriptionLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 2;
            this._descriptionLayoutControlGroup.OptionsTableLayoutItem.RowSpan = 17;
            this._descriptionLayoutControlGroup.Size = new System.Drawing.Size(717, 478);
            // 
            // _descriptionSimpleLabelItem
            // 
            this._descriptionSimpleLabelItem.AllowHotTrack = false;
            this._descriptionSimpleLabelItem.AllowHtmlStringInCaption = true;
            this._descriptionSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._descriptionSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._descriptionSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._descriptionSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._descriptionSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._descriptionSimpleLabelItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._descriptionSimpleLabelItem.Location = new System.Drawing.Point(28, 299);
            this._descriptionSimpleLabelItem.Name = "_descriptionSimpleLabelItem";
            this._descriptionSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._descriptionSimpleLabelItem.OptionsTableLayoutItem.ColumnSpan = 3;
            this._descriptionSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 2;
            this._descriptionSimpleLabelItem.Size = new System.Drawing.Size(660, 179);
            this._descriptionSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 25, 0);
            this._descriptionSimpleLabelItem.Text = "{Description set in code}";
            this._descriptionSimpleLabelItem.TextSize = new System.Drawing.Size(219, 18);
            // 
            // _scanTypeSimpleLabelItem
            // 
            this._scanTypeSimpleLabelItem.AllowHotTrack = false;
            this._scanTypeSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 20F);
            this._scanTypeSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._scanTypeSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._scanTypeSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._scanTypeSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this._scanTypeSimpleLabelItem.Location = new System.Drawing.Point(28, 0);
            this._scanTypeSimpleLabelItem.Name = "_scanTypeSimpleLabelItem";
            this._scanTypeSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._scanTypeSimpleLabelItem.OptionsTableLayoutItem.ColumnSpan = 3;
            this._scanTypeSimpleLabelItem.Size = new System.Drawing.Size(660, 89);
            this._scanTypeSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 25);
            this._scanTypeSimpleLabelItem.Text = "{Type set in code}";
            this._scanTypeSimpleLabelItem.TextSize = new System.Drawing.Size(219, 32);
            // 
            // _image1SimpleLabelItem
            // 
            this._image1SimpleLabelItem.AllowHotTrack = false;
            this._image1SimpleLabelItem.Location = new System.Drawing.Point(28, 89);
            this._image1SimpleLabelItem.Name = "_image1SimpleLabelItem";
            this._image1SimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._image1SimpleLabelItem.OptionsTableLayoutItem.RowIndex = 1;
            this._image1SimpleLabelItem.Size = new System.Drawing.Size(220, 210);
            this._image1SimpleLabelItem.Text = " ";
            this._image1SimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._image1SimpleLabelItem.TextSize = new System.Drawing.Size(3, 13);
            // 
            // _image2SimpleLabelItem
            // 
            this._image2SimpleLabelItem.AllowHotTrack = false;
            this._image2SimpleLabelItem.Location = new System.Drawing.Point(248, 89);
            this._image2SimpleLabelItem.Name = "_image2SimpleLabelItem";
            this._image2SimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._image2SimpleLabelItem.OptionsTableLayoutItem.RowIndex = 1;
            this._image2SimpleLabelItem.Size = new System.Drawing.Size(220, 210);
            this._image2SimpleLabelItem.Text = " ";
            this._image2SimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._image2SimpleLabelItem.TextSize = new System.Drawing.Size(3, 13);
            // 
            // _image3SimpleLabelItem
            // 
            this._image3SimpleLabelItem.AllowHotTrack = false;
            this._image3SimpleLabelItem.Location = new System.Drawing.Point(468, 89);
            this._image3SimpleLabelItem.Name = "_image3SimpleLabelItem";
            this._image3SimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 3;
            this._image3SimpleLabelItem.OptionsTableLayoutItem.RowIndex = 1;
            this._image3SimpleLabelItem.Size = new System.Drawing.Size(220, 210);
            this._image3SimpleLabelItem.Text = " ";
            this._image3SimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._image3SimpleLabelItem.TextSize = new System.Drawing.Size(3, 13);
            // 
            // _spheroidLayoutControlItem
            // 
            this._spheroidLayoutControlItem.Control = this._spheroidPanelControl;
            this._spheroidLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._spheroidLayoutControlItem.Location = new System.Drawing.Point(0, 332);
            this._spheroidLayoutControlItem.Name = "_spheroidLayoutControlItem";
            this._spheroidLayoutControlItem.OptionsTableLayoutItem.RowIndex = 12;
            this._spheroidLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._spheroidLayoutControlItem.Size = new System.Drawing.Size(179, 36);
            this._spheroidLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._spheroidLayoutControlItem.TextVisible = false;
            // 
            // _typeBreak6LayoutControlItem
            // 
            this._typeBreak6LayoutControlItem.ContentVisible = false;
            this._typeBreak6LayoutControlItem.Control = this._typeBreak6PanelControl;
            this._typeBreak6LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._typeBreak6LayoutControlItem.Location = new System.Drawing.Point(0, 313);
            this._typeBreak6LayoutControlItem.Name = "_typeBreak6LayoutControlItem";
            this._typeBreak6LayoutControlItem.OptionsTableLayoutItem.RowIndex = 11;
            this._typeBreak6LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this._typeBreak6LayoutControlItem.Size = new System.Drawing.Size(179, 19);
            this._typeBreak6LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 0);
            this._typeBreak6LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._typeBreak6LayoutControlItem.TextVisible = false;
            this._typeBreak6LayoutControlItem.TrimClientAreaToControl = false;
            // 
            // _synapticActivityLayoutControlItem
            // 
            this._synapticActivityLayoutControlItem.Control = this._synapticActivityPanelControl;
            this._synapticActivityLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._synapticActivityLayoutControlItem.Location = new System.Drawing.Point(0, 387);
            this._synapticActivityLayoutControlItem.Name = "_synapticActivityLayoutControlItem";
            this._synapticActivityLayoutControlItem.OptionsTableLayoutItem.RowIndex = 14;
            this._synapticActivityLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._synapticActivityLayoutControlItem.Size = new System.Drawing.Size(179, 36);
            this._synapticActivityLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._synapticActivityLayoutControlItem.TextVisible = false;
            // 
            // _typeBreak7LayoutControlItem
            // 
            this._typeBreak7LayoutControlItem.ContentVisible = false;
            this._typeBreak7LayoutControlItem.Control = this._typeBreak7PanelControl;
            this._typeBreak7LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._typeBreak7LayoutControlItem.CustomizationFormText = "_typeBreak1LayoutControlItem";
            this._typeBreak7LayoutControlItem.Location = new System.Drawing.Point(0, 368);
            this._typeBreak7LayoutControlItem.Name = "_typeBreak7LayoutControlItem";
            this._typeBreak7LayoutControlItem.OptionsTableLayoutItem.RowIndex = 13;
            this._typeBreak7LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this._typeBreak7LayoutControlItem.Size = new System.Drawing.Size(179, 19);
            this._typeBreak7LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 0);
            this._typeBreak7LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._typeBreak7LayoutControlItem.TextVisible = false;
            this._typeBreak7LayoutControlItem.TrimClientAreaToControl = false;
            // 
            // _atpLayoutControlItem
            // 
            this._atpLayoutControlItem.Control = this._atpPanelControl;
            this._atpLayoutControlItem.Location = new System.Drawing.Point(0, 442);
            this._atpLayoutControlItem.Name = "_atpLayoutControlItem";
            this._atpLayoutControlItem.OptionsTableLayoutItem.RowIndex = 16;
            this._atpLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._atpLayoutControlItem.Size = new System.Drawing.Size(179, 36);
            this._atpLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._atpLayoutControlItem.TextVisible = false;
            // 
            // _oqcLayoutControlItem
            // 
            this._oqcLayoutControlItem.Control = this._oqcPanelControl;
            this._oqcLayoutControlItem.Location = new System.Drawing.Point(0, 442);
            this._oqcLayoutControlItem.Name = "_oqcLayoutControlItem";
            this._oqcLayoutControlItem.OptionsTableLayoutItem.RowIndex = 16;
            this._oqcLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._oqcLayoutControlItem.Size = new System.Drawing.Size(179, 36);
            this._oqcLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._oqcLayoutControlItem.TextVisible = false;
            // 
            // _standardLayoutControlItem
            // 
            this._standardLayoutControlItem.Control = this._standardPanelControl;
            this._standardLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._standardLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._standardLayoutControlItem.Name = "_standardLayoutControlItem";
            this._standardLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._standardLayoutControlItem.Size = new System.Drawing.Size(179, 34);
            this._standardLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._standardLayoutControlItem.TextVisible = false;
            // 
            // _flrCalQcLayoutControlItem
            // 
            this._flrCalQcLayoutControlItem.Control = this._flrCalQcPanel;
            this._flrCalQcLayoutControlItem.Location = new System.Drawing.Point(0, 551);
            this._flrCalQcLayoutControlItem.Name = "_flrCalQcLayoutControlItem";
            this._flrCalQcLayoutControlItem.OptionsTableLayoutItem.RowIndex = 20;
            this._flrCalQcLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._flrCalQcLayoutControlItem.Size = new System.Drawing.Size(179, 36);
            this._flrCalQcLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._flrCalQcLayoutControlItem.TextVisible = false;
            // 
            // _imgLockQcLayoutControlItem
            // 
            this._imgLockQcLayoutControlItem.Control = this._imageLockQcPanel;
            this._imgLockQcLayoutControlItem.Location = new System.Drawing.Point(0, 497);
            this._imgLockQcLayoutControlItem.Name = "_imgLockQcLayoutControlItem";
            this._imgLockQcLayoutControlItem.OptionsTableLayoutItem.RowIndex = 18;
            this._imgLockQcLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._imgLockQcLayoutControlItem.Size = new System.Drawing.Size(179, 35);
            this._imgLockQcLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._imgLockQcLayoutControlItem.TextVisible = false;
            // 
            // ScanTypeWizardPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.MinimumSize = new System.Drawing.Size(857, 484);
            this.Name = "ScanTypeWizardPageView";
            this.Size = new System.Drawing.Size(917, 607);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._imageLockQcPanel)).EndInit();
            this._imageLockQcPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._flrCalQcPanel)).EndInit();
            this._flrCalQcPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._atpPanelControl)).EndInit();
            this._atpPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._oqcPanelControl)).EndInit();
            this._oqcPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._synapticActivityPanelControl)).EndInit();
            this._synapticActivityPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._spheroidPanelControl)).EndInit();
            this._spheroidPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._standardPanelControl)).EndInit();
            this._standardPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._verticalLinePanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._chemotaxisPanelControl)).EndInit();
            this._chemotaxisPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dilutionCloningPanelControl)).EndInit();
            this._dilutionCloningPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._wholeWellPanelControl)).EndInit();
            this._wholeWellPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._scratchWoundPanelControl)).EndInit();
            this._scratchWoundPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._imageLockPanelControl)).EndInit();
            this._imageLockPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak1PanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak2PanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak7PanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak6PanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak5PanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak4PanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak3PanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._verticalLineLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak1LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak2LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak3LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak4LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak5LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageLockLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scratchWoundLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wholeWellLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionCloningLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._chemotaxisLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._descriptionLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._descriptionSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTypeSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._image1SimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._image2SimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._image3SimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spheroidLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak6LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._synapticActivityLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._typeBreak7LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._atpLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._oqcLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._standardLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._flrCalQcLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._imgLockQcLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Fields - Controls

        /// <summary>
        /// Its ViewModelType is set in InitializeComponent; the constructor gets the view model
        /// from it and registers this view as a service.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

        private Solletra.Win.Controls.SnLayoutControl
            _layoutControl;

        /// <summary>
        /// Searched by name in InitializeScanTypes to find the break line that separates available
        /// from unavailable types.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup
            _rootLayoutControlGroup;

        private Solletra.Win.Controls.SnCheckButton
            _imageLockCheckButton;

        private Solletra.Win.Controls.SnCheckButton
            _standardCheckButton;

        private Solletra.Win.Controls.SnCheckButton
            _scratchWoundCheckButton;

        private Solletra.Win.Controls.SnCheckButton
            _chemotaxisCheckButton;

        private Solletra.Win.Controls.SnCheckButton
            _dilutionCloningCheckButton;

        private Solletra.Win.Controls.SnCheckButton
            _wholeWellCheckButton;

        private PanelControl
            _verticalLinePanelControl;

        private LayoutControlItem
            _verticalLineLayoutControlItem;

        private PanelControl
            _typeBreak5PanelControl;

        private PanelControl
            _typeBreak4PanelControl;

        private PanelControl
            _typeBreak3PanelControl;

        private PanelControl
            _typeBreak2PanelControl;

        private PanelControl
            _typeBreak1PanelControl;

        private LayoutControlItem
            _typeBreak1LayoutControlItem;

        private LayoutControlItem
            _typeBreak2LayoutControlItem;

        private LayoutControlItem
            _typeBreak3LayoutControlItem;

        private LayoutControlItem
            _typeBreak4LayoutControlItem;

        private LayoutControlItem
            _typeBreak5LayoutControlItem;

        /// <summary>
        /// HTML captions are enabled on this label, which is why the red color tags from
        /// GenerateDescription render as colored text.
        /// </summary>
        private SimpleLabelItem
            _descriptionSimpleLabelItem;

        private PanelControl
            _standardPanelControl;

        private PanelControl
            _imageLockPanelControl;

        private LayoutControlItem
            _imageLockLayoutControlItem;

        private PanelControl
            _scratchWoundPanelControl;

        private LayoutControlItem
            _scratchWoundLayoutControlItem;

        private PanelControl
            _wholeWellPanelControl;

        private LayoutControlItem
            _wholeWellLayoutControlItem;

        private PanelControl
            _dilutionCloningPanelControl;

        private LayoutControlItem
            _dilutionCloningLayoutControlItem;

        private PanelControl
            _chemotaxisPanelControl;

        private LayoutControlItem
            _chemotaxisLayoutControlItem;

        private LayoutControlGroup
            _descriptionLayoutControlGroup;

        private SimpleLabelItem
            _scanTypeSimpleLabelItem;

        private SimpleLabelItem
            _image1SimpleLabelItem;

        private SimpleLabelItem
            _image2SimpleLabelItem;

        private SimpleLabelItem
            _image3SimpleLabelItem;

        private DevExpress.XtraEditors.PanelControl _spheroidPanelControl;
        private Solletra.Win.Controls.SnCheckButton _spheroidCheckButton;
        private DevExpress.XtraLayout.LayoutControlItem _spheroidLayoutControlItem;
        private DevExpress.XtraEditors.PanelControl _typeBreak6PanelControl;
        private DevExpress.XtraLayout.LayoutControlItem _typeBreak6LayoutControlItem;
        private DevExpress.XtraEditors.PanelControl _synapticActivityPanelControl;
        private DevExpress.XtraEditors.PanelControl _atpPanelControl;
        private DevExpress.XtraLayout.LayoutControlItem _synapticActivityLayoutControlItem;
        private DevExpress.XtraEditors.PanelControl _typeBreak7PanelControl;
        private DevExpress.XtraLayout.LayoutControlItem _typeBreak7LayoutControlItem;
        private Solletra.Win.Controls.SnCheckButton _synapticActivityCheckButton;
        private Solletra.Win.Controls.SnCheckButton _atpCheckButton;
        private DevExpress.XtraLayout.LayoutControlItem _atpLayoutControlItem;
        private DevExpress.XtraEditors.PanelControl _oqcPanelControl;
        private Solletra.Win.Controls.SnCheckButton _oqcCheckButton;
        private DevExpress.XtraLayout.LayoutControlItem _oqcLayoutControlItem;
        private Solletra.Win.Controls.SnCheckButton _imageLockQcCheckButton;
        private Solletra.Win.Controls.SnCheckButton _flrQcCheckButton;
        private DevExpress.XtraLayout.LayoutControlItem _standardLayoutControlItem;
        /// <summary>
        /// Parent of the ImageLock QC button; GetItemByControl on it returns
        /// _imgLockQcLayoutControlItem, the item that InitializeAcquisitionType hides and moves.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl _imageLockQcPanel;
        /// <summary>
        /// Parent of the FLR QC button, paired in the same way with _flrCalQcLayoutControlItem.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl _flrCalQcPanel;
        private DevExpress.XtraLayout.LayoutControlItem _flrCalQcLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _imgLockQcLayoutControlItem;

        #endregion
    }
}
