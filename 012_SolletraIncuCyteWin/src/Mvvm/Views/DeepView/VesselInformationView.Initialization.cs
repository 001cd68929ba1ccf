/*
 * Builds the vessel information view by configuring its DevExpress controls, then connecting them
 * to a VesselInformationViewModel through the MVVM context. The constructor runs three setup
 * passes in a fixed order: styling, then initial control properties, then event subscriptions.
 * Only after that does it fetch the view model, register the view as a service and build the data
 * bindings and command mappings. Length and range limits for name, cell type and passage come from
 * the database column constants, so the editors match the stored columns.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Mvvm.Services;
using SpinEdit = DevExpress.XtraEditors.SpinEdit;
using Solletra.IncuCyte.Win.PlateMaps;
using Solletra.IncuCyte.Win.MainViews.Jobs;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;

namespace Solletra.IncuCyte.Win.Mvvm.Views.DeepView
{
    [ViewType("DeepView.VesselInformation")]
    public partial class VesselInformationView : VesselInformationViewBase, IWindowView
    {
        #region Constants

        /// <summary>
        /// Positions in the passage spin edit's Buttons collection; the delete position is used
        /// below to give the clear button its tooltip, so reordering those buttons would move the
        /// tooltip to the wrong one.
        /// </summary>
        private const int PASSAGE_BUTTON_COMBO_INDEX = 0;
        private const int PASSAGE_BUTTON_DELETE_INDEX = 1;

        #endregion Constants

        #region Fields


        #endregion Fields

        #region Constructor

        /// <summary>
        /// Every control is styled, configured and subscribed before any view model binding is
        /// created.
        /// </summary>
        public VesselInformationView()
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            // The view model is assigned before registration and binding, because both the
            // bindings and the command mappings below are built against it.
            ViewModel = _mvvmContext.GetViewModel<VesselInformationViewModel>();

            // Register the view as a service.
            _mvvmContext.RegisterService(this);

            // The same typed fluent mapping object is shared by the data bindings and the command
            // bindings.
            var mappings = _mvvmContext.OfType<VesselInformationViewModel>();

            // Bind the UI data.
            InitializeBindings(mappings);

            // Setup the command mappings
            BindCommands(mappings);

            // Set last, so this caption replaces whatever text the layout item carried from
            // earlier setup.
            _filterModuleLayoutControlItem.Text = "Optical Module";
        }

        #endregion Constructor
        
        #region Initialization

        private void InitializeStyles()
        {
            _vesselTypeTextEdit.ApplyStandardLookAndFeel(true);

            _scanTypeTextEdit.ApplyStandardLookAndFeel(true);

            _phaseCheckEdit.ApplyStandardLookAndFeel();
            // The check edit is not marked read-only, but its layout item is disabled, so the user
            // still can't toggle it.
            _phaseCheckEdit.Properties.ReadOnly = false;
            _phaseLayoutControlItem.Enabled = false;

            _color1CheckEdit.ApplyStandardLookAndFeel();
            _color1CheckEdit.Properties.ReadOnly = false;
            _color1LayoutControlItem.Enabled = false;

            _color2CheckEdit.ApplyStandardLookAndFeel();
            _color2CheckEdit.Properties.ReadOnly = false;
            _color2LayoutControlItem.Enabled = false;

            _color3CheckEdit.ApplyStandardLookAndFeel();
            _color3CheckEdit.Properties.ReadOnly = false;
            _color3LayoutControlItem.Enabled = false;

            // Acquisition, stare time, objective and filter module editors get the same styling as
            // the other scan-property fields.
            _color1AcquisitionTimeTextEdit.ApplyStandardLookAndFeel(true);
            _color1StareTimeTextEdit.ApplyStandardLookAndFeel(true);
            _color2AcquisitionTimeTextEdit.ApplyStandardLookAndFeel(true);
            _color3AcquisitionTimeTextEdit.ApplyStandardLookAndFeel(true);
            _objectiveTextEdit.ApplyStandardLookAndFeel(true);
            _filterModuleTextEdit.ApplyStandardLookAndFeel(true);
            _wideModeCheckEdit.ApplyStandardLookAndFeel();
            _wideModeCheckEdit.Properties.ReadOnly = false;
            _wideModeLayoutControlItem.Enabled = false;

            _wellAreaTextEdit.ApplyStandardLookAndFeel(true);
            _locationTextEdit.ApplyStandardLookAndFeel(true);

            _nameTextEdit.ApplyStandardLookAndFeel(false);
            _vesselIdTextEdit.ApplyStandardLookAndFeel(true);
            _ownerTextEdit.ApplyStandardLookAndFeel(true);

            _cellTypeTextEdit.ApplyStandardLookAndFeel(false);
            _passageSpinEdit.ApplyStandardLookAndFeel(false);
            _notesMemoEdit.ApplyStandardLookAndFeel(true);

            // The plate map and notes action buttons use the icon-button style rather than the
            // standard style given to the OK and copy-grid buttons.
            _createPlateMapSimpleButton.ApplyIconButtonLookAndFeel();
            _editPlateMapSimpleButton.ApplyIconButtonLookAndFeel();
            _importPlateMapSimpleButton.ApplyIconButtonLookAndFeel();
            _exportPlateMapSimpleButton.ApplyIconButtonLookAndFeel();
            _removePlateMapSimpleButton.ApplyIconButtonLookAndFeel();

            _createNoteSimpleButton.ApplyIconButtonLookAndFeel();

            _copyNotesSimpleButton.ApplyIconButtonLookAndFeel();

            _okSimpleButton.ApplyStandardLookAndFeel(_okLayoutControlItem, true);

            _copyGridSimpleButton.ApplyStandardLookAndFeel(_copyGridLayoutControlItem, true);

            _scanPropertiesLayoutControl.ApplyStandardLookAndFeel();
        }

        private void InitializeProperties()
        {
            // All accordion groups start collapsed, and the analysis group also starts hidden.
            _scanPropertiesGroupAccordionControlElement.Expanded = false;
            _plateMapGroupAccordionControlElement.Expanded = false;
            _notebookGroupAccordionControlElement.Expanded = false;
            _analysisGroupAccordionControlElement.Expanded = false;
            // This runs before InitializeEventing subscribes to VisibleChanged, so hiding the
            // group here raises no handler call.
            _analysisGroupAccordionControlElement.Visible = false;

            // Allows the name caption to carry HTML formatting.
            _nameLayoutControlItem.AllowHtmlStringInCaption = true;

            // The name length is capped at the database column's maximum; when the field is empty,
            // the "Enter Name" prompt shows in its place.
            _nameTextEdit.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Name.MaxLen;
            _nameTextEdit.Properties.NullValuePromptShowForEmptyValue = true;
            _nameTextEdit.Properties.NullValuePrompt = "Enter Name";

            _cellTypeTextEdit.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.CellType.MaxLen;

            // The bounds are cast to decimal because the spin edit's Min/Max properties are
            // decimal. The lower bound comes from the UI-specific minimum, while the upper bound
            // comes from the column maximum.
            _passageSpinEdit.Properties.MinValue = (decimal)IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Passage.MinValueUI;
            _passageSpinEdit.Properties.MaxValue = (decimal)IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Passage.MaxValue;

            // The tooltip is attached through the button collection by index, since the spin edit
            // button has no SetSuperTip extension like the simple buttons.
            _passageSpinEdit.Properties.Buttons[PASSAGE_BUTTON_DELETE_INDEX].SuperTip = ControlExtensions.CreateSuperTip("Clear passage", null, ToolTipIconType.None, null);

            // Each tooltip sets only a title; no body text, icon or extra content is given.
            _createPlateMapSimpleButton.SetSuperTip("Create plate map", null, ToolTipIconType.None, null);
            _editPlateMapSimpleButton.SetSuperTip("Edit plate map", null, ToolTipIconType.None, null);
            _importPlateMapSimpleButton.SetSuperTip("Import plate map from disk", null, ToolTipIconType.None, null);
            _exportPlateMapSimpleButton.SetSuperTip("Save plate map to disk", null, ToolTipIconType.None, null);
            _removePlateMapSimpleButton.SetSuperTip("Remove plate map", null, ToolTipIconType.None, null);

            _createNoteSimpleButton.SetSuperTip("Add new notes", null, ToolTipIconType.None, null);
            _copyNotesSimpleButton.SetSuperTip("Copy notes to clipboard", null, ToolTipIconType.None, null);

            _plateMapPictureBox.SetSuperTip("Click to view the full plate map", null, ToolTipIconType.None, null);
        }

        private void InitializeEventing()
        {
            // Load is subscribed here, so any work in the load handler happens after the
            // constructor has finished binding.
            this.Load += new System.EventHandler(VesselInformationView_Load);

            _accordionControl.Resize += new EventHandler(_accordionControl_Resize);
            // ExpandStateChanging fires before a group expands or collapses, which lets the
            // handler act ahead of the change.
            _accordionControl.ExpandStateChanging += new ExpandStateChangingEventHandler(_accordionControl_ExpandStateChanging);
            _analysisGroupAccordionControlElement.VisibleChanged += new EventHandler(_analysisGroupAccordionControlElement_VisibleChanged);

            // A single ButtonClick handler serves every spin edit button and must tell them apart,
            // such as the clear button at the delete index.
            _passageSpinEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(_passageSpinEdit_ButtonClick);

            // The picture box is painted and resized by handlers, and a mouse click on it opens
            // the full plate map, as its tooltip states.
            _plateMapPictureBox.Paint += new PaintEventHandler(_plateMapPictureBox_Paint);
            _plateMapPictureBox.Resize += new EventHandler(_plateMapPictureBox_Resize);
            _plateMapPictureBox.MouseClick += new MouseEventHandler(_plateMapPictureBox_MouseClick);

            _copyNotesSimpleButton.Click += new EventHandler(_copyNotesSimpleButton_Click);

            _copyGridSimpleButton.Click += new EventHandler(_copyGridSimpleButton_Click);

            // These analysis job details events are parameterless Actions, so their handlers
            // receive no sender or arguments.
            _analysisJobDetailsControl.TabPageSelectionChanged += new Action(_analysisJobDetailsControl_TabPageSelectionChanged);
            _analysisJobDetailsControl.NotesChanged += new Action(_analysisJobDetailsControl_NotesChanged);
            _analysisJobDetailsControl.ProcDefChanged += new Action(_analysisJobDetailsControl_ProcDefChanged);
        }

        #endregion Initialization
    }
}
