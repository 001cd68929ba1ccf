/*
 * Shows the vessel notebook page of the add-vessel wizard and keeps its name, cell type, passage
 * and notes editors bound to VesselNotebookWizardPageViewModel through the MVVM context. The
 * constructor applies styles, limits, tooltips and control events first, then takes the view
 * model, registers the view as IAddVesselVesselNotebookService, and binds properties, triggers and
 * the five plate map buttons. The plate map preview is a PlateMapGrid painted into the picture
 * box. The grid is built on activation or on the first UpdatePlateMap call that finds a plate map,
 * and it is refilled whenever the view model calls UpdatePlateMap through the service.
 */
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Models.PlateMaps;
using Solletra.IncuCyte.Win.PlateMaps;
using Solletra.Win.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    [ViewType("Scheduling.AddVessel.VesselNotebook")]
    public partial class VesselNotebookWizardPageView : VesselNotebookWizardPageViewBase, IAddVesselVesselNotebookService
    {
        /// <summary>
        /// Position of the Delete button in the passage editor's button list; the designer adds
        /// Combo first and Delete second.
        /// </summary>
        private const int CLEAR_PASSAGE_BUTTON_INDEX = 1;
        /// <summary>
        /// HTML caption markup for a red asterisk. It renders as markup only where the caption
        /// allows HTML, which is enabled for the name item.
        /// </summary>
        private const string INVALID_VALUE_PREFIX = " <b><color=red>*</color></b>";
        /// <summary>
        /// Null until a plate map is present; the paint handler skips drawing while it is null.
        /// </summary>
        private PlateMapGrid _plateMapGrid;

        public VesselNotebookWizardPageView()
        {
            // Render properties to UI controls.
            InitializeStyles();
            // Editor limits must be set before the bindings are made, so that bound values are
            // validated against them.
            InitializeProperties();
            // Set tooltips.
            SetTooltips();
            // Subscribe to standard events.
            InitializeEventing();
            // Initialize MVVM.
            ViewModel = _mvvmContext.GetViewModel<VesselNotebookWizardPageViewModel>();
            // The view registers itself as a service so the view model can ask it to redraw the
            // plate map.
            _mvvmContext.RegisterService(this);
            var fluentApi = _mvvmContext.OfType<VesselNotebookWizardPageViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        #region Initialization

        private void InitializeStyles()
        {
            _createPlateMapSimpleButton.ApplyIconButtonLookAndFeel();
            _editPlateMapSimpleButton.ApplyIconButtonLookAndFeel();
            _importPlateMapSimpleButton.ApplyIconButtonLookAndFeel();
            _exportPlateMapSimpleButton.ApplyIconButtonLookAndFeel();
            _removePlateMapSimpleButton.ApplyIconButtonLookAndFeel();
            _passageSpinEdit.ApplyStandardLookAndFeel();
        }

        private void InitializeProperties()
        {
            _nameLayoutControlItem.AllowHtmlStringInCaption = true;
            _nameTextEdit.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Name.MaxLen;
            _nameTextEdit.Properties.NullValuePromptShowForEmptyValue = true;
            _nameTextEdit.Properties.NullValuePrompt = "Enter Name";
            _cellTypeTextEdit.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.CellType.MaxLen;
            _passageSpinEdit.Properties.MinValue = IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Passage.MinValueUI;
            _passageSpinEdit.Properties.MaxValue = IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Passage.MaxValue;
        }

        private void SetTooltips()
        {
            _passageSpinEdit.Properties.Buttons[CLEAR_PASSAGE_BUTTON_INDEX].SuperTip = ControlExtensions.CreateSuperTip("Clear passage");
            _plateMapDoubleBufferedPictureBox.SetSuperTip("Left-click to view the full plate map");
            _createPlateMapSimpleButton.SetSuperTip("Create plate map");
            _editPlateMapSimpleButton.SetSuperTip("Edit plate map");
            _importPlateMapSimpleButton.SetSuperTip("Import plate map from disk");
            _exportPlateMapSimpleButton.SetSuperTip("Save plate map to disk");
            _removePlateMapSimpleButton.SetSuperTip("Remove plate map");
        }

        private void InitializeEventing()
        {
            _passageSpinEdit.ButtonClick += _passageSpinEdit_ButtonClick;
            _plateMapDoubleBufferedPictureBox.Paint += _plateMapPictureBox_Paint;
            _plateMapDoubleBufferedPictureBox.Resize += _plateMapPictureBox_Resize;
            _plateMapDoubleBufferedPictureBox.Click += _plateMapPictureBox_Click;
        }

        private void InitializeBindings(MVVMContextFluentAPI<VesselNotebookWizardPageViewModel> fluentApi)
        {
            fluentApi.SetBinding(_nameTextEdit, t => t.EditValue, x => x.Name);
            fluentApi.SetTrigger(x => x.Name, OnNameChanged);
            fluentApi.SetBinding(_cellTypeTextEdit, t => t.EditValue, x => x.CellType);
            // The spin editor holds a decimal or null, but the view model uses int?. The back
            // conversion maps null to null and anything else through Convert.ToInt32, so an edit
            // value of 3m becomes 3.
            fluentApi.SetBinding(_passageSpinEdit,
                (SpinEdit s) => s.EditValue,
                (VesselNotebookWizardPageViewModel vm) => vm.Passage,
                (int? passage) => passage,
                (object value) =>
                {
                    if (value != null)
                    {
                        return Convert.ToInt32(value);
                    }
                    return null;
                });
            fluentApi.SetBinding(_notesMemoEdit, m => m.EditValue, x => x.Notes);
            fluentApi.SetTrigger(x => x.SupportsPlateMap, OnSupportsPlateMapChanged);
            // LayoutVisibilityConvertor turns the bool into a layout visibility, so the whole
            // plate map group, with its buttons, hides when plate maps are unsupported.
            fluentApi.SetBinding(_plateMapLayoutControlGroup, l => l.Visibility, x => x.SupportsPlateMap,
                DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_plateMapLayoutControlItem,
                l => l.Enabled, vm => vm.PlateMapExists);
        }

        /// <summary>
        /// A blank or whitespace name, such as "  ", gets an asterisk and a prompt tooltip. Any
        /// other name goes through CheckInvalidChars, which rewrites both caption and tooltip and
        /// so clears an earlier marker.
        /// </summary>
        private void OnNameChanged(string name)
        {
            string labelText = "Name";
            if (string.IsNullOrWhiteSpace(name))
            {
                _nameLayoutControlItem.Text = labelText + INVALID_VALUE_PREFIX;
                _nameLayoutControlItem.OptionsToolTip.ToolTip = "Please enter a name for the vessel";
                return;
            }

            CheckInvalidChars(_nameLayoutControlItem, labelText);
        }

        private void OnCellTypeChanged(string name)
        {
            CheckInvalidChars(_cellTypeLayoutControlItem, "Cell Type");
        }

        private void OnNotesChanged(string name)
        {
            CheckInvalidChars(_notesLayoutControlItem, "Notes");
        }

        /// <summary>
        /// Reads the text of the item's hosted control rather than a passed value. It rewrites the
        /// caption and tooltip on every call, so valid text resets both to the plain label and an
        /// empty tooltip.
        /// </summary>
        private void CheckInvalidChars(DevExpress.XtraLayout.LayoutControlItem lci, string labelText)
        {
            string toolTipText = "";
            if (!lci.Control.Text.IsValidForXml())
            {
                labelText += INVALID_VALUE_PREFIX;
                toolTipText = "This field contains invalid characters. Please remove these characters before continuing.";
            }

            lci.Text = labelText;
            lci.OptionsToolTip.ToolTip = toolTipText;
        }

        /// <summary>
        /// Caps the notes item's height at 100 while the plate map group is shown. When plate maps
        /// are unsupported it sets 0, which the layout control treats as no height limit, so the
        /// notes area fills the freed space.
        /// </summary>
        private void OnSupportsPlateMapChanged(bool supportsPlateMap)
        {
            //  Notes Size.
            var maxSize = new Size(_notesLayoutControlItem.MaxSize.Width, supportsPlateMap ? 100 : 0);
            _notesLayoutControlItem.MaxSize = maxSize;
        }  

        private void BindCommands(MVVMContextFluentAPI<VesselNotebookWizardPageViewModel> fluentApi)
        {
            fluentApi.BindCommand(_createPlateMapSimpleButton, vm => vm.CreatePlateMap());
            fluentApi.BindCommand(_editPlateMapSimpleButton, vm => vm.EditPlateMap());
            fluentApi.BindCommand(_importPlateMapSimpleButton, vm => vm.ImportPlateMap());
            fluentApi.BindCommand(_exportPlateMapSimpleButton, vm => vm.ExportPlateMap());
            fluentApi.BindCommand(_removePlateMapSimpleButton, vm => vm.RemovePlateMap());
        }

        #endregion

        #region VisualElementView

        /// <summary>
        /// The grid is only built when a plate map is present. The name editor gets focus in either
        /// case.
        /// </summary>
        protected override void OnActivateView()
        {
            if (ViewModel.SupportsPlateMap && ViewModel.PlateMap != null)
            {
                CreatePlateMapGrid();
                this.UpdatePlateMap();
            }
            _nameTextEdit.Focus();
        }

        /// <summary>
        /// Requires ViewModel.PlateMap to be non-null. The grid takes its columns and rows from the
        /// plate map size. A missing map gives IsEmptyPlateMap true and IsInvalidPlateMap false. A
        /// map that exists but is invalid sets both flags true. A valid map clears both.
        /// </summary>
        private void CreatePlateMapGrid()
        {
            Size size = ViewModel.PlateMap.Size;
            _plateMapGrid = new PlateMapGrid(size.Width, size.Height); 
            _plateMapGrid.ShowHeaders = true;
            _plateMapGrid.HeaderSelectionEnabled = true;
            _plateMapGrid.HideAllSelector = true;
            _plateMapGrid.IsEmptyPlateMap = !ViewModel.PlateMapExistsAndIsValid;
            _plateMapGrid.IsInvalidPlateMap = ViewModel.PlateMapExists && !ViewModel.PlateMapIsValid;
            _plateMapGrid.Font = RegistryPreferences.One.PlateMapEditorFont;
        }

        #endregion

        #region Event handling

        /// <summary>
        /// The Combo button at index 0 is left to the editor; only the Delete button clears the
        /// value, which the binding then passes to the view model as null.
        /// </summary>
        private void _passageSpinEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index != CLEAR_PASSAGE_BUTTON_INDEX)
            {
                return;
            }

            _passageSpinEdit.EditValue = null;
        }

        private void _plateMapPictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Paints the grid across the picture box's whole client area in screen mode.
            _plateMapGrid?.Paint(e.Graphics, _plateMapDoubleBufferedPictureBox.ClientRectangle, PlateMapPaintMode.Screen);
        }

        private void _plateMapPictureBox_Resize(object sender, EventArgs e)
        {
            // Forces a repaint so the grid is redrawn to fit the new client rectangle.
            _plateMapDoubleBufferedPictureBox.Invalidate();
        }

        private void _plateMapPictureBox_Click(object sender, EventArgs e)
        {
            ViewModel.ViewReadOnlyPlateMap();
        }

        #endregion

        #region Implementation of IAddVesselVesselNotebookService

        /// <summary>
        /// Explicit interface member that forwards to the private UpdatePlateMap.
        /// </summary>
        void IAddVesselVesselNotebookService.UpdatePlateMap()
        {
            this.UpdatePlateMap();
        }

        /// <summary>
        /// Builds the grid lazily if none exists. An existing grid is kept, so its size and flags
        /// stay as set when it was created, and only the well contents are reapplied from the plate
        /// map before repainting.
        /// </summary>
        private void UpdatePlateMap()
        {
            if (ViewModel.SupportsPlateMap && ViewModel.PlateMap != null)
            {
                if (_plateMapGrid == null)
                {
                    CreatePlateMapGrid();
                }
                WellDescriptionGenerator.ApplyPlateMapToGrid(ViewModel.PlateMap, _plateMapGrid);
                _plateMapDoubleBufferedPictureBox.Invalidate();
            }
        }

        #endregion
    }
}
