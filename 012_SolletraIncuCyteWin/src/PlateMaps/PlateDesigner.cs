/*
 * Runs a Windows Forms editor for one plate map. A PlateMapGrid painted on a panel shows the
 * wells, and four reference-item lists (compounds, cell types, growth conditions, indicators) sit
 * beside it; their header buttons create, edit, delete, select by or apply items to the selected
 * wells. Every model change goes through the PlateMapActioneer given to the constructor, and its
 * MapSet, PlateMapChanged, ReferenceItemsChanged and CurrentStateVisualizationChanged events drive
 * rebuilding of the grid, lists, title and undo buttons. Left clicks on wells toggle the grid
 * selection and load it into Map.WellSetEditor, which the apply actions then fill. The actioneer
 * session opens in the constructor and ends only when closing is not cancelled; the actioneer
 * event subscriptions are removed once the form has closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Models.PlateMaps;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.PlateMaps
{
    public class PlateDesigner : IcFormBase
    {
        /// <summary>
        /// Builds the editor for a command-line start. The first argument, when present, is treated
        /// as the file to open; otherwise a default standalone actioneer is used. The icon is set
        /// on the form after it is built.
        /// </summary>
        public static PlateDesigner CreateForProgram(string[] args)
        {
            var p = args != null && args.Length > 0 ? CreateStandalone(args[0]) : CreateStandalone();
            p.Icon = Properties.Resources.PlateMapEditorNewColor;
            return p;
        }

        public static PlateDesigner CreateStandalone()
        {
            return CreateStandalone(StandalonePlateMapDesignerActioneer.CreateDefault());
        }

        public static PlateDesigner CreateStandalone(string filename)
        {
            return CreateStandalone(StandalonePlateMapDesignerActioneer.CreateDefault(filename));
        }

        /// <summary>
        /// Every standalone factory ends here. IsStandAlonePlateMap tests for this actioneer type,
        /// so forms built this way show Save As and hide the OK row.
        /// </summary>
        public static PlateDesigner CreateStandalone(StandalonePlateMapDesignerActioneer a)
        {
            return new PlateDesigner(a);
        }

        #region Designer

            /// <summary>
            /// Draws and hit-tests the wells. MapSet replaces it with a new instance each time it
            /// runs, so code must read the field each time rather than keep an older grid.
            /// </summary>
            private PlateMapGrid _grid;
            /// <summary>
            /// Hover tip for the plate panel; the &lt;br&gt; markup splits the four hints onto
            /// separate lines.
            /// </summary>
            readonly DevExpress.Utils.SuperToolTip _designerToolTip = ControlExtensions.CreateSuperTip("• Click and drag to select areas.<br>• Click to toggle individual well selection.<br>• Use the lists on the left to populate the selected wells.<br>• Right - click a selection to edit well contents.");

            private System.ComponentModel.IContainer components;
            private System.Windows.Forms.Timer _animateTimer;
            private DevExpress.XtraEditors.ListBoxControl _growthConditionList;
            private DevExpress.XtraEditors.ListBoxControl _cellTypeList;
            private DevExpress.XtraEditors.ListBoxControl _compoundList;
            private System.Drawing.Printing.PrintDocument _printDocument;
            private System.Windows.Forms.PrintPreviewDialog _printPreviewDialog;
            private System.Windows.Forms.PrintDialog _printDialog;
            private DevExpress.XtraEditors.MemoEdit _notesBox;
            private System.Windows.Forms.Timer _notesChangeTimer;
            private Solletra.Win.Controls.SnSimpleButton _okButton;
            private System.Windows.Forms.FontDialog _fontDialog;
            private DevExpress.XtraBars.BarManager _menuManager;
            private DevExpress.XtraBars.Bar _actionToolBar;
            private DevExpress.XtraBars.BarButtonItem _newMenuItem;
            private DevExpress.XtraBars.BarButtonItem _saveMenuItem;
            private DevExpress.XtraBars.BarButtonItem _saveAsMenuItem;
            private DevExpress.XtraBars.BarButtonItem _loadMenuItem;
            private DevExpress.XtraBars.BarButtonItem _printPreviewMenuItem;
            private DevExpress.XtraBars.BarButtonItem _printMenuItem;
            private DevExpress.XtraBars.BarButtonItem _fontMenuItem;
            private DevExpress.XtraBars.BarButtonItem _deselectAllMenuItem;
            private DevExpress.XtraBars.BarCheckItem _maintainSelectionCheckItem;
            private DevExpress.XtraBars.BarDockControl barDockControlTop;
            private DevExpress.XtraBars.BarDockControl barDockControlBottom;
            private DevExpress.XtraBars.BarDockControl barDockControlLeft;
            private DevExpress.XtraBars.BarDockControl barDockControlRight;
            private DevExpress.XtraBars.BarButtonItem _undoMenuItem;
            private DevExpress.XtraBars.BarButtonItem _redoMenuItem;
            private DevExpress.XtraBars.PopupMenu _undoActionsMenu;
            private DevExpress.XtraBars.PopupMenu _redoActionsMenu;
            private Solletra.Win.Controls.SnLayoutControl _layoutControl;
            private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
            private DevExpress.XtraLayout.LayoutControlGroup _actionLayoutControlGroup;
            private DevExpress.XtraLayout.LayoutControlItem _okLayoutControlItem;
            private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
            private DevExpress.XtraEditors.PanelControl _plateDesignerPanelControl;
            private DevExpress.XtraLayout.LayoutControlItem _plateDesignerLayoutControlItem;
            private Solletra.IncuCyte.Win.Controls.SnGroupBox _compoundsGroupControl;
            private DevExpress.XtraLayout.LayoutControlItem _compoundsLayoutControlItem;
            private Solletra.IncuCyte.Win.Controls.SnGroupBox _notesGroupControl;
            private Solletra.IncuCyte.Win.Controls.SnGroupBox _growthConditionsGroupControl;
            private Solletra.IncuCyte.Win.Controls.SnGroupBox _cellsGroupControl;
            private DevExpress.XtraLayout.LayoutControlItem _cellsLayoutControlItem;
            private DevExpress.XtraLayout.LayoutControlItem _growthConditionsLayoutControlItem;
            private DevExpress.XtraLayout.LayoutControlItem _notesLayoutControlItem;
            private DevExpress.XtraBars.BarButtonItem _exportAsImageBarButtonItem;
            private Solletra.IncuCyte.Win.Controls.SnGroupBox _sensorsGroupControl;
            private DevExpress.XtraLayout.LayoutControlItem _sensorsLayoutControlItem;
            private DevExpress.XtraEditors.ListBoxControl _sensorsList;
            private DevExpress.XtraEditors.LabelControl _sensorsGuideLabelControl;
            private DevExpress.XtraLayout.LayoutControlItem _sensorsGuideLayoutControlItem;

        #endregion

        /// <summary>
        /// True only while MapSet copies the map's notes into the notes box, so the TextChanged
        /// handler does not mistake that assignment for a user edit that needs an undo step.
        /// </summary>
        private bool BindingNotesBox;
        /// <summary>
        /// Set by the first notes keystroke after an undo step was recorded, and cleared when that
        /// burst of typing is closed by the timer, by leaving the box or by a save. A burst
        /// therefore records one step at its start and one at its end.
        /// </summary>
        private bool NotesChangedSinceActionPerformed;
        /// <summary>
        /// Last pointer position over the plate panel. MouseMove compares against it so the hint is
        /// hidden only when the pointer has actually moved.
        /// </summary>
        private Point _lastDesignerPosition = Point.Empty;
        /// <summary>
        /// Popup for editing the contents of the selected wells. It is created once with the form
        /// and reused by every qualifying right-click.
        /// </summary>
        SelectionEditor selectionEditor = new SelectionEditor();

        /// <summary>
        /// Setup order matters here. The header buttons must exist before MapSet runs, because
        /// MapSet calls the list selection handlers, which look those buttons up by tag and also
        /// read the new grid's selected wells.
        /// </summary>
        public PlateDesigner(PlateMapActioneer a)
        {
            // Turns off standard double-click handling for the form itself; the four list boxes
            // handle their own DoubleClick events.
            SetStyle(ControlStyles.StandardDoubleClick, false);

            SnAssert.NotNull(a);
            // Opens the actioneer session before anything reads Map; OnClosing ends it unless the
            // close is cancelled.
            a.BeginSession();

            Actioneer = a;

            // Adds the New, Edit, Delete, SelectAll and Apply header buttons to the compound, cell
            // and growth-condition groups; MapSet needs them later.
            InitializeStyles();

            // Handlers are attached before the first MapSet, so the selection restores made while
            // the lists are first filled already update the header buttons.
            InitializeEventing();

            // Adds the indicator header buttons. _sensorsList_SelectedIndexChanged looks them up
            // when MapSet runs, so this step must come first.
            InitializeAtpPlateMap();

            // Builds the grid for the current map, fills the lists and the notes box, and paints
            // it.
            MapSet();

            // Called directly once so the title and the undo/redo enabled states show the starting
            // state before any actioneer event arrives.
            Actioneer_CurrentStateVisualizationChanged(this, EventArgs.Empty);

            // Standalone editing works on files and offers Save As. The OK row is shown only when
            // a different actioneer type hosts the editor.
            _saveAsMenuItem.SetVisible(IsStandAlonePlateMap);
            _actionLayoutControlGroup.SetVisible(!IsStandAlonePlateMap);

            this.IcSizeToWorkingArea();
        }

        /// <summary>
        /// Styles the indicator group and list and adds their three header buttons, then shows or
        /// hides the indicator sections.
        /// </summary>
        void InitializeAtpPlateMap()
        {
            _sensorsGroupControl.ApplyStandardLookAndFeel();
            _sensorsList.ApplyStandardLookAndFeel();
            InitializeAtpContentActions(_sensorsGroupControl, "Indicator");
            UpdateAtpPlateMap();
        }

        /// <summary>
        /// Shows or hides the indicator list and its guide label together, based on SensorsEnabled.
        /// It runs again after New and Open, because the replacement map can change that flag.
        /// </summary>
        private void UpdateAtpPlateMap()
        {
            _sensorsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean(Actioneer.SensorsEnabled);
            _sensorsGuideLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean(Actioneer.SensorsEnabled);
        }

        /// <summary>
        /// Applies the standard look to the layout, groups, lists, notes box and OK button. It also
        /// adds the header buttons for the three standard lists and sets the plate panel's hover
        /// tip.
        /// </summary>
        void InitializeStyles()
        {
            barDockControlTop.Appearance.BackColor = SolletraWinConstants.BackColorOffLight;
            _layoutControl.ApplyStandardLookAndFeel();

            _compoundsGroupControl.ApplyStandardLookAndFeel();
            _cellsGroupControl.ApplyStandardLookAndFeel();
            _growthConditionsGroupControl.ApplyStandardLookAndFeel();
            _notesGroupControl.ApplyStandardLookAndFeel();

            InitializeContentActions(_compoundsGroupControl, "Compound");
            InitializeContentActions(_cellsGroupControl, "Cell");
            InitializeContentActions(_growthConditionsGroupControl, "Growth Condition");

            _compoundList.ApplyStandardLookAndFeel();
            _cellTypeList.ApplyStandardLookAndFeel();
            _growthConditionList.ApplyStandardLookAndFeel();

            _notesBox.ApplyStandardLookAndFeel(false);

            _okButton.ApplyStandardLookAndFeel(_okLayoutControlItem, true);

            _plateDesignerPanelControl.SetSuperTip(_designerToolTip);

            // An alpha of 127 out of 255 makes the hover and pressed backgrounds of the
            // keep-selection toggle a roughly half-transparent ActiveColor.
            _maintainSelectionCheckItem.ItemAppearance.Hovered.BackColor = Color.FromArgb(127, SolletraWinConstants.ActiveColor);
            _maintainSelectionCheckItem.ItemAppearance.Pressed.BackColor = Color.FromArgb(127, SolletraWinConstants.ActiveColor);
        }

        /// <summary>
        /// Adds one header button per ContentAction value, in the enum's value order: New, Edit,
        /// Delete, SelectAll, Apply. The action is kept in Tag; the group's click handler casts it
        /// back to dispatch the click, and GetContentActionButton matches it to enable or disable
        /// the button.
        /// </summary>
        private void InitializeContentActions(DevExpress.XtraEditors.GroupControl group, string contentType)
        {
            group.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            foreach (var value in Enum.GetNames(typeof(ContentAction)))
            {
                ContentAction ca;
                // GetNames yields only names the enum defines, so the parse is expected to
                // succeed; the assert reports a mismatch.
                SnAssert.IsTrue(Enum.TryParse<ContentAction>(value, out ca));

                var button = new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton();
                button.Tag = ca;
                button.UseCaption = false;

                // A value with no case below would still get a button, just with no image or
                // tooltip.
                switch (ca)
                {
                    case ContentAction.Apply:
                        button.Image = new Bitmap(Properties.Resources.addflat_16x16).ChangeColor(Color.GhostWhite);
                        // The plural is formed by appending "s", so "Compound" gives "Add
                        // Compounds to Plate".
                        button.SuperTip = ControlExtensions.CreateSuperTip("Add " + contentType + "s to Plate");
                        break;
                    case ContentAction.Delete:
                        button.Image = new Bitmap(Properties.Resources.trash_red_16x16).ChangeColor(Color.FromArgb(217,15,15));
                        button.SuperTip = ControlExtensions.CreateSuperTip("Delete Selected " + contentType);
                        break;
                    case ContentAction.Edit:
                        button.Image = Properties.Resources.edit_16x16;
                        button.SuperTip = ControlExtensions.CreateSuperTip("Edit Selected " + contentType);
                        break;
                    case ContentAction.New:
                        button.Image = Properties.Resources.new_16x16;
                        button.SuperTip = ControlExtensions.CreateSuperTip("Create New " + contentType);
                        break;
                    case ContentAction.SelectAll:
                        button.Image = new Bitmap(Properties.Resources.SelectAll_16x16).ChangeColor(Color.GhostWhite);
                        button.SuperTip = ControlExtensions.CreateSuperTip("Select All Wells Containing Selected " + contentType);
                        break;
                }
                group.CustomHeaderButtons.Add(button);
            }
        }

        /// <summary>
        /// Indicators get only Edit, SelectAll and Apply buttons, added in that order. With no New
        /// or Delete button on this group, the indicator code must never look up those two actions
        /// here.
        /// </summary>
        private void InitializeAtpContentActions(DevExpress.XtraEditors.GroupControl group, string contentType)
        {
            group.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;

            {
                var button = new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton();
                button.Image = Properties.Resources.edit_16x16;
                button.SuperTip = ControlExtensions.CreateSuperTip("Edit Selected " + contentType);
                button.Tag = ContentAction.Edit;
                button.UseCaption = false;
                group.CustomHeaderButtons.Add(button);
            }
            {
                var button = new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton();
                button.Image = new Bitmap(Properties.Resources.SelectAll_16x16).ChangeColor(Color.GhostWhite);
                button.SuperTip = ControlExtensions.CreateSuperTip("Select All Wells Containing Selected " + contentType);
                button.Tag = ContentAction.SelectAll;
                button.UseCaption = false;
                group.CustomHeaderButtons.Add(button);
            }
            {
                var button = new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton();
                button.Image = new Bitmap(Properties.Resources.addflat_16x16).ChangeColor(Color.GhostWhite);
                button.SuperTip = ControlExtensions.CreateSuperTip("Add " + contentType + "s to Plate");
                button.Tag = ContentAction.Apply;
                button.UseCaption = false;
                group.CustomHeaderButtons.Add(button);
            }
        }

        /// <summary>
        /// Connects actioneer events to grid, list and title refreshes. It also connects each
        /// group's header buttons and list events, the notes box and its debounce timer, the
        /// toolbar items, the plate panel's paint, mouse and resize events, and form activation and
        /// keys.
        /// </summary>
        void InitializeEventing()
        {
            Actioneer.CurrentStateVisualizationChanged += new EventHandler(Actioneer_CurrentStateVisualizationChanged);
            Actioneer.ReferenceItemsChanged += new EventHandler(Actioneer_ReferenceItemsChanged);
            Actioneer.PlateMapChanged += new EventHandler(PlatemapChanged);
            Actioneer.MapSet += new EventHandler(Actioneer_MapSet);
            // _animateTimer is enabled when it is created, so each tick invalidates the plate
            // panel even when nothing else has changed.
            _animateTimer.Tick += new EventHandler(RedrawPlatemap);
            _compoundsGroupControl.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(OnCompoundActionClicked);
            _compoundList.SelectedIndexChanged += new EventHandler(_compoundList_SelectedIndexChanged);
            _compoundList.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(CustomDrawItem);
            _compoundList.DoubleClick += new EventHandler(_compoundList_DoubleClick);
            _cellsGroupControl.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(OnCellActionClicked);
            _cellTypeList.SelectedIndexChanged += new EventHandler(_cellTypeList_SelectedIndexChanged);
            _cellTypeList.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(CustomDrawItem);
            _cellTypeList.DoubleClick += new EventHandler(_cellTypeList_DoubleClick);
            _growthConditionsGroupControl.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(OnGrowthConditionActionClicked);
            _growthConditionList.SelectedIndexChanged += new EventHandler(_growthConditionList_SelectedIndexChanged);
            _growthConditionList.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(CustomDrawItem);
            _growthConditionList.DoubleClick += new EventHandler(_growthConditionList_DoubleClick);
            _sensorsGroupControl.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(OnSensorsActionClicked);
            _sensorsList.SelectedIndexChanged += new EventHandler(_sensorsList_SelectedIndexChanged);
            _sensorsList.DrawItem += CustomDrawItem;
            _sensorsList.DoubleClick += _sensorsList_DoubleClick;

            _notesBox.TextChanged += new EventHandler(_notesBox_TextChanged);
            _notesBox.Leave += new EventHandler(_notesBox_Leave);
            // The notes timer closes a burst of typing once the interval passes with no new
            // keystroke, because TextChanged restarts it on every change.
            _notesChangeTimer.Tick += new EventHandler(_notesChangeTimer_Tick);
            _okButton.Click += new EventHandler(_okButton_Click);

            _newMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_newMenuItem_ItemClick);
            _saveMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_saveMenuItem_ItemClick);
            _saveAsMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_saveAsMenuItem_ItemClick);
            _loadMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_loadMenuItem_ItemClick);

            _undoActionsMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(_undoActionsMenu_BeforePopup);
            _redoActionsMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(_redoActionsMenu_BeforePopup);
            _exportAsImageBarButtonItem.ItemClick += OnExportAsImageClicked;

            _printPreviewMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_printPreviewMenuItem_ItemClick);
            _printMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_printMenuItem_ItemClick);
            _fontMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_fontMenuItem_ItemClick);
            _deselectAllMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(_deselectAllMenuItem_ItemClick);

            _plateDesignerPanelControl.Paint += new PaintEventHandler(PlateDesigner_Paint);
            _plateDesignerPanelControl.MouseDown += new MouseEventHandler(PlateDesigner_MouseDown);
            _plateDesignerPanelControl.MouseLeave += new EventHandler(PlateDesigner_MouseLeave);
            _plateDesignerPanelControl.MouseMove += new MouseEventHandler(PlateDesigner_MouseMove);
            _plateDesignerPanelControl.MouseUp += new MouseEventHandler(PlateDesigner_MouseUp);
            _plateDesignerPanelControl.Resize += new EventHandler(PlateDesigner_Resize);

            Activated += new EventHandler(PlateDesigner_Activated);
            Deactivate += new EventHandler(PlateDesigner_Deactivate);
            // KeyPreview is on, so the form receives these key events before the focused child
            // control does.
            KeyDown += new KeyEventHandler(PlateDesigner_KeyDown);
            KeyUp += new KeyEventHandler(PlateDesigner_KeyUp);
        }

        /// <summary>
        /// Dispatches a compound header button by the ContentAction in its Tag. Each of the five
        /// actions has a case.
        /// </summary>
        private void OnCompoundActionClicked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            switch ((ContentAction)e.Button.Properties.Tag)
            {
                case ContentAction.Apply:
                    this.applyCompound_Click(sender, e);
                    break;
                case ContentAction.Delete:
                    this.deleteCompound_Click(sender, e);
                    break;
                case ContentAction.Edit:
                    this.editCompound_Click(sender, e);
                    break;
                case ContentAction.New:
                    this.newCompound_Click(sender, e);
                    break;
                case ContentAction.SelectAll:
                    this._selectAllCompound_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Same dispatch for the cell-type group's five header buttons.
        /// </summary>
        private void OnCellActionClicked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            switch ((ContentAction)e.Button.Properties.Tag)
            {
                case ContentAction.Apply:
                    this.applyCells_Click(sender, e);
                    break;
                case ContentAction.Delete:
                    this.deleteCellType_Click(sender, e);
                    break;
                case ContentAction.Edit:
                    this.editCellType_Click(sender, e);
                    break;
                case ContentAction.New:
                    this.newCellType_Click(sender, e);
                    break;
                case ContentAction.SelectAll:
                    this._selectAllCells_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Same dispatch for the growth-condition group's five header buttons.
        /// </summary>
        private void OnGrowthConditionActionClicked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            switch ((ContentAction)e.Button.Properties.Tag)
            {
                case ContentAction.Apply:
                    this.applyGrowthCondition_Click(sender, e);
                    break;
                case ContentAction.Delete:
                    this.deleteGrowthCondition_Click(sender, e);
                    break;
                case ContentAction.Edit:
                    this.editGrowthCondition_Click(sender, e);
                    break;
                case ContentAction.New:
                    this.newGrowthCondition_Click(sender, e);
                    break;
                case ContentAction.SelectAll:
                    this._selectAllGrowthConditions_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Dispatches the indicator buttons. The indicator header has no Delete button, and the
        /// Delete case does nothing.
        /// </summary>
        private void OnSensorsActionClicked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            switch ((ContentAction)e.Button.Properties.Tag)
            {
                case ContentAction.Apply:
                    this.applySensor_Click(sender, e);
                    break;
                case ContentAction.Edit:
                    this.editSensor_Click(sender, e);
                    break;
                case ContentAction.SelectAll:
                    this._selectAllSensors_Click(sender, e);
                    break;
                case ContentAction.Delete:
                    break;
            }
        }

        /// <summary>
        /// Opens the editor for the selected indicator. It passes an extra true argument that the
        /// compound, cell and growth-condition editors do not pass.
        /// </summary>
        void editSensor_Click(object sender, EventArgs e)
        {
            new ReferenceItemEditor(Map.ReferenceItemManager, SelectedReferenceSensor, true).ShowDialog();
        }

        /// <summary>
        /// Adds the selected indicator to every well currently loaded in the WellSetEditor, which
        /// is the grid selection from the last selection update. The selection is then cleared
        /// unless the keep-selection toggle is checked, and UpdateSelection reloads the editor and
        /// refreshes the buttons.
        /// </summary>
        void applySensor_Click(object sender, EventArgs e)
        {
            Map.WellSetEditor.Add(new WellSensor(SelectedReferenceSensor));
            
            if (!_maintainSelectionCheckItem.Checked)
                _grid.SelectedWells.Clear();

            UpdateSelection();
        }

        /// <summary>
        /// True only when the actioneer is a StandalonePlateMapDesignerActioneer. It decides Save
        /// As and OK-row visibility and which save Ctrl+S runs.
        /// </summary>
        bool IsStandAlonePlateMap
        {
            get
            {
                return (Actioneer as StandalonePlateMapDesignerActioneer) != null;
            }
        }

        void Actioneer_CurrentStateVisualizationChanged(object sender, EventArgs e)
        {
            UpdateTitle();
            UpdateUndoRedoButtonState();
        }

        /// <summary>
        /// Enables the undo and redo toolbar items from the actioneer's stacks; it runs on every
        /// CurrentStateVisualizationChanged.
        /// </summary>
        public void UpdateUndoRedoButtonState()
        {
            _undoMenuItem.Enabled = Actioneer.UndoAvailable();
            _redoMenuItem.Enabled = Actioneer.RedoAvailable();
        }

    #region PlateMapImpl

        /// <summary>
        /// Reading Handle forces the selection editor's window handle to be created at load time,
        /// before the first right-click shows it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            var h = selectionEditor.Handle;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public PlateMapActioneer Actioneer { get; private set; }

        /// <summary>
        /// Always read through the actioneer, so after the actioneer swaps maps this already
        /// returns the new map.
        /// </summary>
        PlateMap Map { get { return Actioneer.Map; } }

        void Actioneer_MapSet(object sender, EventArgs e)
        {
            MapSet();
        }

        /// <summary>
        /// Rebuilds everything that depends on the current map. It creates a fresh grid sized from
        /// Map.Size, restores the saved font, refills the lists, refreshes the buttons, loads the
        /// notes and repaints.
        /// </summary>
        void MapSet()
        {
            // Detaches the previous grid, so clicks on it no longer reach this form once it is
            // replaced.
            if (_grid != null)
                _grid.WellsClicked -= new WellsEventHandler(grid_WellsClicked);

            var size = Map.Size;
            _grid = new PlateMapGrid(size.Width, size.Height);


            _grid.WellsClicked += new WellsEventHandler(grid_WellsClicked);
            _grid.ShowHeaders = true;
            _grid.HeaderSelectionEnabled = true;

            // Uses the font saved in preferences; the font menu item writes the user's choice back
            // to the same setting.
            _grid.Font = RegistryPreferences.One.PlateMapEditorFont;

            UpdateReferenceItems();
            // Runs after the new grid exists, because Apply enablement reads the grid's selected
            // wells.
            UpdateReferenceItemEditorButtons();
            _grid.Activate();

            // The guard makes _notesBox_TextChanged ignore this assignment, so loading the notes
            // does not write Map.Notes or record an undo step.
            BindingNotesBox = true;
            _notesBox.Text = Map.Notes;
            BindingNotesBox = false;
            // A freshly set map has no pending notes burst, so any flag left from the previous map
            // is dropped.
            NotesChangedSinceActionPerformed = false;

            UpdateTitle();

            // Pushes the map's well contents into the new grid and invalidates the panel.
            PlatemapChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Builds the window caption. For example, a map titled T with undo/redo changes gives
        /// "Plate Map Editor - T*". In developer mode a parenthesised debug name, plus the vessel
        /// description when there is one, follows "Plate Map Editor".
        /// </summary>
        void UpdateTitle()
        {
            string devString = null;
            if (SnDev.DoDeveloperBehavior())
            {
                var vessel = Actioneer as VesselPlateMapActioneer;
                devString = string.Format("({0}{1})", Actioneer.DebugShortName, vessel == null ? null : vessel.Vessel.DevDescription());
            }

            var changedString = Actioneer.HasUndoRedoChanges ? "*" : "";
            this.Text = string.Format("Plate Map Editor{0} - {1}{2}", devString, Actioneer.PlateMapTitle, changedString);
        }

        /// <summary>
        /// Configures a landscape page with margins of 75 hundredths of an inch on every side. It
        /// also sets up page drawing: title, then logo, notes, date, and finally the grid in
        /// whatever height remains.
        /// </summary>
        void SetupPrintDocument()
        {
            _printDocument.DefaultPageSettings = new PageSettings()
            {
                Landscape = true,
                Margins = new Margins(75, 75, 75, 75),
            };
            _printDocument.PrintPage += delegate(object s, PrintPageEventArgs args)
            {
                using (var titleFont = new Font("Arial", 14, GraphicsUnit.Point))
                using (var noteFont = new Font("Arial", 8, GraphicsUnit.Point))
                {
                    // offset tracks the next free y position as each block is drawn down the page.
                    float offset = args.MarginBounds.Y;

                    string title = Actioneer.PlateMapTitle;
                    var titleSize = args.Graphics.MeasureString(title, titleFont, args.MarginBounds.Size);
                    // The title's measured height plus a 7-unit gap is reserved before the notes
                    // start.
                    offset += titleSize.Height + 7;
                    args.Graphics.DrawString(title, titleFont, Brushes.Black, args.MarginBounds);

                    // get the image bounds to calculate the drawn size
                    var bitmap = Properties.Resources.IncuCyteTextMark_Dark187x53;
                    var graphicsUnit = GraphicsUnit.Display;
                    // The logo is scaled to the title's height, keeping its aspect ratio, and
                    // right-aligned at the top margin. For example, bounds of 200 by 50 give r =
                    // 4, so a 20-unit title height draws it 80 wide starting at Right - 80.
                    var bounds = bitmap.GetBounds(ref graphicsUnit);
                    var r = bounds.Width / bounds.Height;
                    var width = titleSize.Height * r;
                    args.Graphics.DrawImage(bitmap, args.MarginBounds.Right - width, args.MarginBounds.Top, width, titleSize.Height);

                    // The notes rectangle starts below the title and extends to the bottom margin,
                    // so long notes wrap within the margin width.
                    var noteRect = (RectangleF)args.MarginBounds;
                    var bottom = noteRect.Bottom;
                    noteRect.Y = offset;
                    noteRect.Height = bottom - noteRect.Top;
                    var notes = _notesBox.Text.Trim();
                    // The notes' measured height plus a 14-unit gap moves offset down to where the
                    // grid starts.
                    offset += args.Graphics.MeasureString(notes, noteFont, noteRect.Size).Height + 14;
                    args.Graphics.DrawString(notes, noteFont, Brushes.Black, noteRect);

                    var date = DateTime.Now.Date.ToLongDateString();
                    var dateSize = args.Graphics.MeasureString(date, noteFont);
                    // Reserves the date's height plus 7 at the bottom, so the grid stops above the
                    // date drawn in the bottom-right corner.
                    float bottomMargin = dateSize.Height + 7;
                    args.Graphics.DrawString(date, noteFont, Brushes.Black, new PointF(noteRect.Right - dateSize.Width, noteRect.Bottom - dateSize.Height));

                    // The grid gets the band between offset and the reserved bottom. For example,
                    // with offset 150, a margin bottom of 775 and a date height of 13,
                    // bottomMargin is 20 and the grid is 775 - 150 - 20 = 605 tall.
                    var r2 = args.MarginBounds;
                    r2.Y = (int)offset;
                    r2.Height = (int)(args.MarginBounds.Bottom - offset - bottomMargin);
                    _grid.Paint(args.Graphics, r2, PlateMapPaintMode.Print);
                }
            };
        }

        /// <summary>
        /// Runs on every PlateMapChanged and at the end of MapSet. It copies the map's well
        /// contents into the grid's display data, then invalidates the panel.
        /// </summary>
        private void PlatemapChanged(object sender, EventArgs e)
        {
            WellDescriptionGenerator.ApplyPlateMapToGrid(Map, _grid);
            RedrawPlatemap(this, EventArgs.Empty);
        }

        private void Actioneer_ReferenceItemsChanged(object sender, EventArgs e)
        {
            UpdateReferenceItems();
        }

        /// <summary>
        /// Refills each of the four lists from the reference item manager while keeping the user's
        /// selection. Each list's current item is read first, the list is rebuilt, and the
        /// selection is restored by Equals; if the item is gone, the selection ends up cleared.
        /// </summary>
        private void UpdateReferenceItems()
        {
            var selectedGrowthCondition = SelectedReferenceGrowthCondition;
            _growthConditionList.Items.Clear();
            foreach (var gc in Map.ReferenceItemManager.Items.GrowthConditions())
                _growthConditionList.Items.Add(new ListViewItem(gc.CalculatedDescription) { Tag = gc, Name = gc.CalculatedDescription });
            SelectedReferenceGrowthCondition = selectedGrowthCondition;

            var selectedCellType = SelectedReferenceCellType;
            _cellTypeList.Items.Clear();
            foreach (var ct in Map.ReferenceItemManager.Items.CellTypes())
                _cellTypeList.Items.Add(new ListViewItem(ct.CalculatedDescription) { Tag = ct, Name = ct.CalculatedDescription });
            SelectedReferenceCellType = selectedCellType;

            var selectedCompound = SelectedReferenceCompound;
            _compoundList.Items.Clear();
            foreach (var c in Map.ReferenceItemManager.Items.Compounds())
                _compoundList.Items.Add(new ListViewItem(c.CalculatedDescription) { Tag = c, Name = c.CalculatedDescription });
            SelectedReferenceCompound = selectedCompound;

            var selectedSensor = SelectedReferenceSensor;
            _sensorsList.Items.Clear();
            foreach (var s in Map.ReferenceItemManager.Items.Sensors())
                _sensorsList.Items.Add(new ListViewItem(s.CalculatedDescription) { Tag = s, Name = s.CalculatedDescription });
            SelectedReferenceSensor = selectedSensor;

            // Restoring selections may leave items unselected, so the header buttons are
            // re-evaluated once all four lists are rebuilt.
            UpdateReferenceItemEditorButtons();
        }

        /// <summary>
        /// Re-runs all four list selection handlers so each group's enabled states and Apply
        /// tooltip match the current item and well selection. It is needed after well selection
        /// changes, because Apply also requires at least one selected well.
        /// </summary>
        private void UpdateReferenceItemEditorButtons()
        {
            _growthConditionList_SelectedIndexChanged(this, EventArgs.Empty);
            _cellTypeList_SelectedIndexChanged(this, EventArgs.Empty);
            _compoundList_SelectedIndexChanged(this, EventArgs.Empty);
            _sensorsList_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handles clicks that the grid reports with the affected well locations. A right-click
        /// opens the well editor, and a left click or drag toggles the selection.
        /// </summary>
        private void grid_WellsClicked(object sender, MouseEventArgs e, IEnumerable<Point> wellLocations)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                var selectedWells = _grid.SelectedWells;

                // open the well editor only when a single clicked well lies on the current selection
                if (selectedWells.Any() && wellLocations.Count() == 1 && _grid.SelectedWells.Contains(wellLocations.First()))
                {
                    // The popup edits the WellSetEditor, which holds the wells loaded by the last
                    // left-click update.
                    this.selectionEditor.SetDataSource(Map.WellSetEditor);
                    // Places the popup at the best position near the cursor, sized to the editor.
                    var bestPosition = WindowPositioner.GetBestPopupWindowPosition(selectionEditor.Size, Cursor.Position);
                    selectionEditor.SetDesktopLocation(bestPosition.X, bestPosition.Y);
                    this.selectionEditor.Show(this);
                }
            }
            
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // If any clicked well is unselected, only the unselected ones are toggled, so they
                // are added; if all are already selected, they are all toggled off. For example,
                // dragging over three wells of which one is selected adds the other two, and
                // repeating the drag then removes all three.
                var toggles = wellLocations.Any(w => !_grid.SelectedWells.Contains(w))
                    ? wellLocations.Where(w => !_grid.SelectedWells.Contains(w))
                    : wellLocations;

                foreach (var l in toggles)
                    if (_grid.SelectedWells.Contains(l))
                        _grid.SelectedWells.Remove(l);
                    else
                        _grid.SelectedWells.Add(l);

                // Tells the grid its selection set changed.
                _grid.SelectionChanged();

                // Grid points keep the column in X and the row in Y, as SetSelection builds them;
                // they are passed to Swell Y first, then X.
                Map.WellSetEditor.LoadWells(
                    _grid.SelectedWells.Select(w => new Swell(w.Y, w.X)));

                // Apply buttons depend on there being selected wells, so their state is refreshed
                // after every selection change.
                UpdateReferenceItemEditorButtons();
            }
        }

        private void RedrawPlatemap(object sender, EventArgs e)
        {
            _plateDesignerPanelControl.Invalidate();
        }

    #endregion

    #region List boxes

        /// <summary>
        /// Owner-draws a reference list row. It fills the background, using ActiveColor when the
        /// row is selected, draws a square color swatch outlined in black, and then draws the
        /// item's description. For example, a 20-pixel row gets a 17 by 17 swatch at (left+2,
        /// top+1), and its text starts 26 pixels from the left edge.
        /// </summary>
        private void CustomDrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {

            if (e.Index == -1) return;
            var dropRect = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 1, e.Bounds.Height - 3, e.Bounds.Height - 3);
            // Relies on every list entry being a ListViewItem whose Tag is a ReferenceItem, as
            // UpdateReferenceItems adds them.
            var item = ((sender as DevExpress.XtraEditors.ListBoxControl).Items[e.Index] as ListViewItem).Tag as ReferenceItem;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                using (var b = new SolidBrush(SolletraWinConstants.ActiveColor))
                    e.Graphics.FillRectangle(b, e.Bounds);
            }
            else
                e.Appearance.DrawBackground(e.Cache, e.Bounds);

            using (var b = new SolidBrush(item.Color))
                e.Graphics.FillRectangle(b, dropRect);
            e.Graphics.DrawRectangle(Pens.Black, dropRect);

            Color fontColor;
            // Text is white on the selected background; otherwise it uses the appearance's
            // foreground color.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                fontColor = Color.White;
            else
                fontColor = e.Appearance.ForeColor;

            using (var b = new SolidBrush(fontColor))
            {
                var textDrawRect = new Rectangle(
                    e.Bounds.X + e.Bounds.Height + 6, e.Bounds.Y,
                    e.Bounds.Width - e.Bounds.Height - 6, e.Bounds.Height);

                e.Cache.DrawString(item.CalculatedDescription, e.Appearance.Font, b,
                                textDrawRect, e.Appearance.GetStringFormat());
            }

            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                DevExpress.Utils.Paint.XPaint.Graphics.DrawFocusRectangle(e.Cache.Graphics,
                                                                e.Bounds, e.Appearance.ForeColor, e.Appearance.BackColor);

            // Marking the event handled stops the list from drawing its default content over this.
            e.Handled = true;
        }

        /// <summary>
        /// The grid is activated and deactivated along with the form.
        /// </summary>
        private void PlateDesigner_Activated(object sender, EventArgs e)
        {
            _grid.Activate();
        }

        private void PlateDesigner_Deactivate(object sender, EventArgs e)
        {
            _grid.Deactivate();
        }

        /// <summary>
        /// Escape clears the well selection. The handler it calls does not use its event arguments,
        /// so null is passed.
        /// </summary>
        private void PlateDesigner_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                _deselectAllMenuItem_ItemClick(sender, null);
        }

        /// <summary>
        /// Splits the left column's free height equally among the compound, cell and
        /// growth-condition groups. The notes, spacer and (when enabled) indicator rows are
        /// subtracted first. For example, with the default sizes: 730 - 102 - 36 = 592, then minus
        /// 90 and 35 for the indicator rows gives 467, and 467 / 3 = 155 each; the guide label
        /// width becomes 1086 × 0.3, truncated to 325.
        /// </summary>
        private void PlateDesigner_Resize(object sender, EventArgs e)
        {
            int height = _rootLayoutControlGroup.Height;
            height -= _notesLayoutControlItem.Height;
            height -= emptySpaceItem1.Height;

            var width = _rootLayoutControlGroup.Width;
            if (Actioneer.SensorsEnabled)
            {
                height -= _sensorsLayoutControlItem.Height;
                height -= _sensorsGuideLayoutControlItem.Height;
                _sensorsGuideLayoutControlItem.Width = (int) (width * 0.3f);
            }
            height = height / 3;

            _compoundsLayoutControlItem.Height = height;
            _cellsLayoutControlItem.Height = height;
            _growthConditionsLayoutControlItem.Height = height;
            _plateDesignerPanelControl.Invalidate();
        }

    #endregion

    #region Designer Functions

        /// <summary>
        /// Mouse events are forwarded to the grid with the panel's client rectangle, so the grid
        /// can map pointer positions to wells for the current panel size.
        /// </summary>
        private void PlateDesigner_MouseLeave(object sender, EventArgs e)
        {
            _grid.MouseExit();
        }

        private void PlateDesigner_MouseUp(object sender, MouseEventArgs e)
        {
            _grid.MouseUp(e, _plateDesignerPanelControl.ClientRectangle);
        }

        private void PlateDesigner_MouseDown(object sender, MouseEventArgs e)
        {
            _grid.MouseDown(e, _plateDesignerPanelControl.ClientRectangle);
        }

        /// <summary>
        /// Hides a visible tooltip hint once the pointer actually moves, forwards the move to the
        /// grid, and repaints.
        /// </summary>
        private void PlateDesigner_MouseMove(object sender, MouseEventArgs e)
        {
            if (ControlExtensions.IsHintVisible(DevExpress.Utils.ToolTipController.DefaultController) 
                && _lastDesignerPosition != e.Location)
            {
                DevExpress.Utils.ToolTipController.DefaultController.HideHint();
            }
            _lastDesignerPosition = e.Location;
            _grid.MouseMove(e.Location, _plateDesignerPanelControl.ClientRectangle);

            RedrawPlatemap(this, e);
        }

        /// <summary>
        /// Screen mode here; printing and image export draw the same grid in Print mode.
        /// </summary>
        private void PlateDesigner_Paint(object sender, PaintEventArgs e)
        {
            _grid.Paint(e.Graphics, _plateDesignerPanelControl.ClientRectangle, PlateMapPaintMode.Screen);
        }

        /// <summary>
        /// Simulates a left click on no wells. Nothing is toggled, but the grid is notified, the
        /// WellSetEditor is reloaded from the current selection and the buttons are refreshed;
        /// callers use it after changing SelectedWells directly.
        /// </summary>
        private void UpdateSelection()
        {
            grid_WellsClicked(this, new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, 0, 0, 0), new Point[0]);
        }

    #endregion

        /// <summary>
        /// Returns the reference item held by the selected row, or null. The setter selects the
        /// first row whose item Equals the value; assigning null, or an item not in the list,
        /// leaves no row selected.
        /// </summary>
        private GrowthCondition SelectedReferenceGrowthCondition
        {
            get
            {
                return _growthConditionList.SelectedItem == null ? null : (_growthConditionList.SelectedItem as ListViewItem).Tag as GrowthCondition;
            }
            set
            {
                _growthConditionList.SelectedItem = _growthConditionList.Items.Cast<ListViewItem>().
                    Where(i => (i.Tag as GrowthCondition).Equals(value)).FirstOrDefault();
            }
        }

        private CellType SelectedReferenceCellType
        {
            get
            {
                return _cellTypeList.SelectedItem == null ? null : (_cellTypeList.SelectedItem as ListViewItem).Tag as CellType;
            }
            set
            {
                _cellTypeList.SelectedItem = _cellTypeList.Items.Cast<ListViewItem>().
                    Where(i => (i.Tag as CellType).Equals(value)).FirstOrDefault();
            }
        }

        private Compound SelectedReferenceCompound
        {
            get {
                return _compoundList.SelectedItem == null ? null : (_compoundList.SelectedItem as ListViewItem).Tag as Compound;
            }
            set {
                _compoundList.SelectedItem = _compoundList.Items.Cast<ListViewItem>().
                    Where(i => (i.Tag as Compound).Equals(value)).FirstOrDefault();
            }
        }

        private Sensor SelectedReferenceSensor
        {
            get
            {
                return _sensorsList.SelectedItem == null ? null : (_sensorsList.SelectedItem as ListViewItem).Tag as Sensor;
            }
            set
            {
                _sensorsList.SelectedItem = _sensorsList.Items.Cast<ListViewItem>().
                    Where(i => (i.Tag as Sensor).Equals(value)).FirstOrDefault();
            }
        }

        /// <summary>
        /// Replaces the map through the actioneer, then updates the indicator sections' visibility
        /// for the new map.
        /// </summary>
        void _newMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Actioneer.NewMap(this);
            UpdateAtpPlateMap();
        }

        /// <summary>
        /// Saves only if the actioneer's validation passes. A successful save closes any notes
        /// burst without recording another undo step.
        /// </summary>
        void _saveMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!Actioneer.ValidateSaveMessaged(this))
                return;
            
            Actioneer.SaveToFile(this);
            this.NotesChangedSinceActionPerformed = false;
        }

        void _saveAsMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!Actioneer.ValidateSaveMessaged(this))
                return;

            Actioneer.SaveAsToFile(this);
            this.NotesChangedSinceActionPerformed = false;
        }

        /// <summary>
        /// Save path for vessel-hosted editing, reached from Ctrl+S when the editor is not
        /// standalone. Other actioneer types make it return without saving.
        /// </summary>
        void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var actioneer = Actioneer as VesselPlateMapActioneer;
            if (actioneer == null)
                return;

            if (!actioneer.ValidateSaveMessaged(this))
                return;

            actioneer.Save(this);
            this.NotesChangedSinceActionPerformed = false;
        }

        /// <summary>
        /// Loads a map through the actioneer, then updates indicator visibility.
        /// </summary>
        void _loadMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Actioneer.LoadFromFile(this);
            UpdateAtpPlateMap();
        }

        /// <summary>
        /// The print document is configured before the preview dialog renders it.
        /// </summary>
        private void _printPreviewMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetupPrintDocument();
            _printPreviewDialog.ShowDialog(this);
        }

        /// <summary>
        /// Prints only when the user confirms the print dialog.
        /// </summary>
        private void _printMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetupPrintDocument();
            if (_printDialog.ShowDialog(this) == DialogResult.OK)
                _printDocument.Print();
        }

        /// <summary>
        /// Adds the new growth condition only if its editor returns OK, then tries to select it by
        /// reference identity; if the list does not hold that instance, the selection is cleared.
        /// </summary>
        private void newGrowthCondition_Click(object sender, EventArgs e)
        {
            var gc = new GrowthCondition();
            if (new ReferenceItemEditor(Map.ReferenceItemManager, gc).ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;

            Map.ReferenceItemManager.Add(gc);

            _growthConditionList.SelectedItem = _growthConditionList.Items.Cast<ListViewItem>().
                Where(i => i.Tag == gc).FirstOrDefault();
        }

        /// <summary>
        /// Opens the editor for the selected growth condition.
        /// </summary>
        private void editGrowthCondition_Click(object sender, EventArgs e)
        {
            var gc = SelectedReferenceGrowthCondition;
            new ReferenceItemEditor(Map.ReferenceItemManager, gc).ShowDialog();
        }

        /// <summary>
        /// Removes the selected growth condition only after the plate-map message service confirms
        /// the removal with the user.
        /// </summary>
        private void deleteGrowthCondition_Click(object sender, EventArgs e)
        {
            var gc = SelectedReferenceGrowthCondition;
            var svc = ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>();
            if (svc.ConfirmItemRemovalFromPlateMap(this, gc.DisplayName))
                Map.ReferenceItemManager.Remove(gc);
        }

        /// <summary>
        /// Adds the selected growth condition to the loaded wells, then clears the selection unless
        /// keep-selection is checked and resyncs.
        /// </summary>
        private void applyGrowthCondition_Click(object sender, EventArgs e)
        {
            Map.WellSetEditor.Add(new WellGrowthCondition(SelectedReferenceGrowthCondition));

            if (!_maintainSelectionCheckItem.Checked)
                _grid.SelectedWells.Clear();

            UpdateSelection();
        }

        /// <summary>
        /// Same create-then-select flow as for growth conditions, applied to cell types.
        /// </summary>
        private void newCellType_Click(object sender, EventArgs e)
        {
            var ct = new CellType();
            if (new ReferenceItemEditor(Map.ReferenceItemManager, ct).ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;

            Map.ReferenceItemManager.Add(ct);

            _cellTypeList.SelectedItem = _cellTypeList.Items.Cast<ListViewItem>().
                Where(i => i.Tag == ct).FirstOrDefault();
        }

        private void editCellType_Click(object sender, EventArgs e)
        {
            var ct = SelectedReferenceCellType;
            new ReferenceItemEditor(Map.ReferenceItemManager, ct).ShowDialog();
        }

        /// <summary>
        /// Removes the selected cell type after confirmation, like the growth-condition delete.
        /// </summary>
        private void deleteCellType_Click(object sender, EventArgs e)
        {
            var ct = SelectedReferenceCellType;
            var svc = ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>();
            if (svc.ConfirmItemRemovalFromPlateMap(this, ct.DisplayName))
                Map.ReferenceItemManager.Remove(ct);
        }

        /// <summary>
        /// Chooses the applicator's starting values from the plate's total well count, Columns ×
        /// Rows. For example, a 16 × 24 grid gives 384 and starts at 10000, 1000 and 2000. Counts
        /// not in the table use the same values as 96.
        /// </summary>
        private void applyCells_Click(object sender, EventArgs e)
        {
            var ct = SelectedReferenceCellType;
            int defaultCellCount;
            int defaultCellVolume;
            int defaultMediaVolume;
            var wellCount = _grid.Columns * _grid.Rows;
            switch (wellCount)
            {
                case 384:
                    defaultCellCount = 10000;
                    defaultCellVolume = 1000;
                    defaultMediaVolume = 2000;
                    break;
                case 96:
                    defaultCellCount = 35000;
                    defaultCellVolume = 5000;
                    defaultMediaVolume = 5000;
                    break;
                case 48:
                    defaultCellCount = 70000;
                    defaultCellVolume = 10000;
                    defaultMediaVolume = 10000;
                    break;
                case 24:
                    defaultCellCount = 150000;
                    defaultCellVolume = 20000;
                    defaultMediaVolume = 25000;
                    break;
                case 12:
                    defaultCellCount = 300000;
                    defaultCellVolume = 50000;
                    defaultMediaVolume = 150000;
                    break;
                case 6:
                    defaultCellCount = 500000;
                    defaultCellVolume = 100000;
                    defaultMediaVolume = 100000;
                    break;
                default:
                    defaultCellCount = 35000;
                    defaultCellVolume = 5000;
                    defaultMediaVolume = 5000;
                    break;
            }

            // The applicator receives the selected wells and the grid font. The map is changed
            // only when it returns OK; cancelling leaves the selection untouched.
            using (var form = new CellTypeApplicator(ct, defaultCellCount, defaultCellVolume, _grid.SelectedWells, _grid.Font, defaultMediaVolume))
            {
                if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                form.ApplyToPlateMap(Map);

                if (!_maintainSelectionCheckItem.Checked)
                    _grid.SelectedWells.Clear();

                UpdateSelection();
            }
        }

        /// <summary>
        /// Same create-then-select flow, for compounds, with the editor dialog disposed afterwards.
        /// </summary>
        private void newCompound_Click(object sender, EventArgs e)
        {
            var c = new Compound();
            using (var form = new ReferenceItemEditor(Map.ReferenceItemManager, c))
            {
                if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                Map.ReferenceItemManager.Add(c);

                _compoundList.SelectedItem = _compoundList.Items.Cast<ListViewItem>().
                    Where(i => i.Tag == c).FirstOrDefault();
            }
        }

        private void editCompound_Click(object sender, EventArgs e)
        {
            var c = SelectedReferenceCompound;
            new ReferenceItemEditor(Map.ReferenceItemManager, c).ShowDialog();
        }

        /// <summary>
        /// Removes the selected compound after confirmation.
        /// </summary>
        private void deleteCompound_Click(object sender, EventArgs e)
        {
            var c = SelectedReferenceCompound;
            var svc = ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>();
            if (svc.ConfirmItemRemovalFromPlateMap(this, c.DisplayName))
                Map.ReferenceItemManager.Remove(c);
        }

        /// <summary>
        /// The compound applicator receives the manager along with the selected wells. It writes to
        /// the map only on OK, after which the selection is cleared unless kept.
        /// </summary>
        private void applyCompound_Click(object sender, EventArgs e)
        {
            using (var form = new CompoundApplicator(SelectedReferenceCompound, _grid.SelectedWells, _grid.Font, Map.ReferenceItemManager))
            {
                if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                form.ApplyToPlateMap(Map);

                if (!_maintainSelectionCheckItem.Checked)
                    _grid.SelectedWells.Clear();

                UpdateSelection();
            }
        }

        /// <summary>
        /// Enables the growth-condition buttons when an item is selected. The Apply tooltip names
        /// the selected item, or falls back to "Growth Condition".
        /// </summary>
        private void _growthConditionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selected = _growthConditionList.SelectedItem != null;

            UpdateContentActionButtons(
                _growthConditionsGroupControl,
                selected,
                selected ? SelectedReferenceGrowthCondition.DisplayName : "Growth Condition");
        }

        private void _cellTypeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selected = _cellTypeList.SelectedItem != null;

            UpdateContentActionButtons(
                _cellsGroupControl,
                selected,
                selected ? SelectedReferenceCellType.DisplayName : "Cells");
        }

        private void _compoundList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selected = _compoundList.SelectedItem != null;

            UpdateContentActionButtons(
                _compoundsGroupControl,
                selected,
                selected ? SelectedReferenceCompound.DisplayName : "Compound");
        }

        /// <summary>
        /// The indicator version skips Delete, because the indicator header has no Delete button
        /// for GetContentActionButton to find.
        /// </summary>
        private void _sensorsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selected = _sensorsList.SelectedItem != null;
            var name = selected ? SelectedReferenceSensor.DisplayName : "Indicator";

            GetContentActionButton(_sensorsGroupControl, ContentAction.Edit).Enabled = selected;
            GetContentActionButton(_sensorsGroupControl, ContentAction.SelectAll).Enabled = selected;
            var apply = GetContentActionButton(_sensorsGroupControl, ContentAction.Apply);

            apply.Enabled = selected && _grid.SelectedWells.Any();
            apply.SuperTip = ControlExtensions.CreateSuperTip("Add " + name + " to Plate...");
        }

        /// <summary>
        /// Edit, Delete and SelectAll need only a selected item; Apply also needs at least one
        /// selected well. The tooltip reads, for example, "Add Cells to Plate..." when nothing is
        /// selected.
        /// </summary>
        private void UpdateContentActionButtons(DevExpress.XtraEditors.GroupControl groupBox, bool selectedItem, string itemName)
        {
            GetContentActionButton(groupBox, ContentAction.Edit).Enabled = selectedItem;
            GetContentActionButton(groupBox, ContentAction.Delete).Enabled = selectedItem;
            GetContentActionButton(groupBox, ContentAction.SelectAll).Enabled = selectedItem;
            var apply = GetContentActionButton(groupBox, ContentAction.Apply);
            apply.Enabled = selectedItem && _grid.SelectedWells.Any();
            apply.SuperTip = ControlExtensions.CreateSuperTip("Add " + itemName + " to Plate...");
        }

        /// <summary>
        /// Finds the header button whose Tag equals the action; the group is expected to have one.
        /// </summary>
        private DevExpress.XtraEditors.ButtonPanel.IButtonProperties GetContentActionButton(DevExpress.XtraEditors.GroupControl groupBox, ContentAction contentAction)
        {
            return groupBox.CustomHeaderButtons.FindFirst(b => b.Properties.Tag.Equals(contentAction)).Properties;
        }

        /// <summary>
        /// Double-clicking a list edits the selected item; with no selection it does nothing.
        /// </summary>
        private void _growthConditionList_DoubleClick(object sender, EventArgs e)
        {
            if (_growthConditionList.SelectedItem != null)
                editGrowthCondition_Click(this, e);
        }

        private void _cellTypeList_DoubleClick(object sender, EventArgs e)
        {
            if (_cellTypeList.SelectedItem != null)
                editCellType_Click(sender, e);
        }

        private void _compoundList_DoubleClick(object sender, EventArgs e)
        {
            if (_compoundList.SelectedItem != null)
                editCompound_Click(sender, e);
        }

        private void _sensorsList_DoubleClick(object sender, EventArgs e)
        {
            if (_sensorsList.SelectedItem != null)
                editSensor_Click(sender, e);
        }

        /// <summary>
        /// Each SelectAll button selects every well that holds the list's current item.
        /// </summary>
        private void _selectAllCompound_Click(object sender, EventArgs e)
        {
            this.SetSelection(SelectedReferenceCompound);
        }

        private void _selectAllCells_Click(object sender, EventArgs e)
        {
            this.SetSelection(SelectedReferenceCellType);
        }

        private void _selectAllGrowthConditions_Click(object sender, EventArgs e)
        {
            this.SetSelection(SelectedReferenceGrowthCondition);
        }

        private void _selectAllSensors_Click(object sender, EventArgs e)
        {
            this.SetSelection(SelectedReferenceSensor);
        }
        /// <summary>
        /// Clears the selection and sets the selection to the wells in the plate item
        /// </summary>
        /// <param name="i">Item to select the wells with</param>
        private void SetSelection(ReferenceItem i) {
            // Replaces the whole selection, building points with the zero-based column in X and
            // the row in Y to match the grid's own points.
            _grid.SelectedWells.Clear();
            foreach (var w in this.Map.WellSetEditor.GetAllWellsWithReferenceItem(i))
                _grid.SelectedWells.Add(new Point(w.ColumnZeroBased, w.RowZeroBased));
            UpdateSelection();
        }

        /// <summary>
        /// Writes each edit straight into Map.Notes and restarts the timer, so it fires only after
        /// typing pauses. The first edit of a burst also records an undo step through
        /// PlateActionPerformed.
        /// </summary>
        private void _notesBox_TextChanged(object sender, EventArgs e)
        {
            if (BindingNotesBox)
                return;

            Map.Notes = _notesBox.Text;
            _notesChangeTimer.Stop();
            _notesChangeTimer.Start();
            if (!this.NotesChangedSinceActionPerformed)
            {
                Actioneer.PlateActionPerformed();
            }
            this.NotesChangedSinceActionPerformed = true;
        }

        /// <summary>
        /// Records a second undo step if the notes changed since the last one and clears the flag.
        /// A flag that is already false makes this a no-op.
        /// </summary>
        private void GenerateUndoStackIfNotesChanges()
        {
            if (this.NotesChangedSinceActionPerformed)
            {
                Actioneer.PlateActionPerformed();
            }
            this.NotesChangedSinceActionPerformed = false;
        }

        private void _notesBox_Leave(object sender, EventArgs e)
        {
            this.GenerateUndoStackIfNotesChanges();
        }

        /// <summary>
        /// The tick does not stop the timer, so later ticks find the flag cleared and do nothing
        /// until the next edit.
        /// </summary>
        private void _notesChangeTimer_Tick(object sender, EventArgs e)
        {
            this.GenerateUndoStackIfNotesChanges();
        }

        /// <summary>
        /// Clears the well selection and resyncs; also reached from Escape.
        /// </summary>
        private void _deselectAllMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _grid.SelectedWells.Clear();
            UpdateSelection();
        }

        /// <summary>
        /// The actioneer may cancel the close, for example to keep unsaved changes, so the session
        /// is ended only when the close proceeds.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            Actioneer.Closing(this, e);
            if (!e.Cancel)
                Actioneer.EndSession();
        }

        /// <summary>
        /// Stops the redraw timer and unhooks the actioneer events, so the actioneer no longer
        /// calls into, or holds a reference to, the closed form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            _animateTimer.Stop();
            Actioneer.CurrentStateVisualizationChanged -= new EventHandler(Actioneer_CurrentStateVisualizationChanged);
            Actioneer.ReferenceItemsChanged -= new EventHandler(Actioneer_ReferenceItemsChanged);
            Actioneer.PlateMapChanged -= new EventHandler(PlatemapChanged);
            Actioneer.MapSet -= new EventHandler(Actioneer_MapSet);
        }

        /// <summary>
        /// The undo and redo dropdowns are rebuilt from the actioneer's stacks every time they
        /// open, so they always show the current history.
        /// </summary>
        private void _undoActionsMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PopulateUndoRedoDropdown(_undoActionsMenu, Actioneer.UndoStack, UndoItemClick);
        }

        private void _redoActionsMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PopulateUndoRedoDropdown(_redoActionsMenu, Actioneer.RedoStack, RedoItemClick);
        }

        private void _undoMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Actioneer.Undo();
        }

        private void _redoMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Actioneer.Redo();
        }

        /// <summary>
        /// Lists up to 10 states, newest first, from the end of the stack. For example, with 3
        /// states, "Undo 1 action" holds stateList[2] and "Undo 3 actions" holds stateList[0].
        /// </summary>
        private void PopulateUndoRedoDropdown(DevExpress.XtraBars.PopupMenu menu, List<PlateMap> stateList, DevExpress.XtraBars.ItemClickEventHandler handler)
        {
            menu.ClearLinks();
            foreach (var i in Enumerable.Range(0, Math.Min(10, stateList.Count)))
            {
                var state = stateList[stateList.Count - 1 - i];
                var button = new DevExpress.XtraBars.BarButtonItem(_menuManager, string.Format("{0} {1} action{2}",
                    menu == _undoActionsMenu ? "Undo" : "Redo", i + 1, i + 1 == 1 ? "" : "s"));
                button.ItemClick += handler;
                button.Tag = state;
                menu.AddItem(button);
            }
        }

        /// <summary>
        /// Jumps straight to the state stored on the chosen dropdown entry.
        /// </summary>
        private void UndoItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var plateMap = e.Item.Tag as PlateMap;
            Actioneer.UndoTo(plateMap);
        }

        private void RedoItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var plateMap = e.Item.Tag as PlateMap;
            Actioneer.RedoTo(plateMap);
        }

        /// <summary>
        /// Ctrl shortcuts: Z undoes (Shift+Z redoes), Y redoes, S saves, O opens, N makes a new
        /// map, P prints and X closes. Handled is reset only for other keys, so unmatched Ctrl
        /// combinations still reach the focused control.
        /// </summary>
        private void PlateDesigner_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                e.Handled = true;

                switch (e.KeyCode)
                {
                    case Keys.Z:
                        if (e.Shift) _redoMenuItem_ItemClick(this, null);
                        else _undoMenuItem_ItemClick(this, null);
                        break;
                    case Keys.S:
                        if (IsStandAlonePlateMap) _saveMenuItem_ItemClick(this, null);
                        else saveToolStripMenuItem_Click(this, e);
                        break;
                    case Keys.Y:
                        _redoMenuItem_ItemClick(this, null);
                        break;
                    case Keys.O:
                        _loadMenuItem_ItemClick(this, null);
                        break;
                    case Keys.N:
                        _newMenuItem_ItemClick(this, null);
                        break;
                    case Keys.P:
                        _printMenuItem_ItemClick(this, null);
                        break;
                    case Keys.X:
                        this.Close();
                        break;
                    default:
                        e.Handled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Validates, saves through the actioneer's primary save, then closes with DialogResult.OK;
        /// a failed validation keeps the form open.
        /// </summary>
        void _okButton_Click(object sender, EventArgs e)
        {
            if (!Actioneer.ValidateSaveMessaged(this))
                return;

            Actioneer.PrimarySave(this);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Header button actions, stored in each button's Tag; values start at 1.
        /// </summary>
        enum ContentAction
        {
            New = 1,
            Edit = 2,
            Delete = 3,
            SelectAll = 4,
            Apply = 5,
        }

        /// <summary>
        /// The dialog starts from the current grid font and is capped at 72 points. On OK, the
        /// chosen font goes to both the grid and the saved preference, so it also applies to print
        /// and export.
        /// </summary>
        private void _fontMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _fontDialog.Font = _grid.Font;
            _fontDialog.MaxSize = 72;
            if (_fontDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                RegistryPreferences.One.PlateMapEditorFont = _grid.Font = _fontDialog.Font;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Exports the grid in Print mode to an image of the size the user picks. The grid is drawn
        /// inset by 1 pixel on each side, so an 800 × 600 export draws into (1, 1, 798, 598).
        /// Nothing is written if the dialog is cancelled or no filename is returned.
        /// </summary>
        void OnExportAsImageClicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var form = new ImageExportOptions(_plateDesignerPanelControl.ClientRectangle.Size))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;

                    var path = form.RequestFilename("Export Plate Map As");
                    if (path == null)
                        return;

                    var size = form.SelectedSize;
                    using (var img = new Bitmap(size.Width, size.Height))
                    {
                        var ppmm = 1f;
                        using (var g = Graphics.FromImage(img))
                            _grid.Paint(g, new RectangleF(ppmm, ppmm, size.Width - 2 * ppmm, size.Height - 2 * ppmm), PlateMapPaintMode.Print);
                        img.Save(path, form.SelectedFormat);
                    }
                    
            }
        }
        /// <summary>
        /// Disposes the component container, which owns the timers created with it, before the base
        /// disposal.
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
        /// Creates and lays out every control. The left column holds compounds, cells, growth
        /// conditions, indicators, the guide label and notes. The plate panel spans four rows to
        /// the right, and the OK row sits at the bottom. It also sets the notes debounce interval
        /// to 1750 ms, enables the redraw timer, adds the toolbar items and turns on KeyPreview so
        /// form-level shortcuts work.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlateDesigner));
            this._animateTimer = new System.Windows.Forms.Timer(this.components);
            this._compoundList = new DevExpress.XtraEditors.ListBoxControl();
            this._cellTypeList = new DevExpress.XtraEditors.ListBoxControl();
            this._growthConditionList = new DevExpress.XtraEditors.ListBoxControl();
            this._printDocument = new System.Drawing.Printing.PrintDocument();
            this._printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this._printDialog = new System.Windows.Forms.PrintDialog();
            this._notesBox = new DevExpress.XtraEditors.MemoEdit();
            this._notesChangeTimer = new System.Windows.Forms.Timer();
            this._okButton = new Solletra.Win.Controls.SnSimpleButton();
            this._fontDialog = new System.Windows.Forms.FontDialog();
            this._menuManager = new DevExpress.XtraBars.BarManager();
            this._actionToolBar = new DevExpress.XtraBars.Bar();
            this._newMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this._saveMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this._saveAsMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this._loadMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this._undoMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this._undoActionsMenu = new DevExpress.XtraBars.PopupMenu();
            this._redoMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this._redoActionsMenu = new DevExpress.XtraBars.PopupMenu();
            this._exportAsImageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._printPreviewMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this._printMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this._fontMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this._maintainSelectionCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._deselectAllMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._sensorsGuideLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._sensorsGroupControl = new Solletra.IncuCyte.Win.Controls.SnGroupBox();
            this._sensorsList = new DevExpress.XtraEditors.ListBoxControl();
            this._notesGroupControl = new Solletra.IncuCyte.Win.Controls.SnGroupBox();
            this._growthConditionsGroupControl = new Solletra.IncuCyte.Win.Controls.SnGroupBox();
            this._cellsGroupControl = new Solletra.IncuCyte.Win.Controls.SnGroupBox();
            this._compoundsGroupControl = new Solletra.IncuCyte.Win.Controls.SnGroupBox();
            this._plateDesignerPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._actionLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._okLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._plateDesignerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._compoundsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._cellsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._growthConditionsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._notesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._sensorsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._sensorsGuideLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._compoundList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._growthConditionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._undoActionsMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._redoActionsMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sensorsGroupControl)).BeginInit();
            this._sensorsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sensorsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesGroupControl)).BeginInit();
            this._notesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._growthConditionsGroupControl)).BeginInit();
            this._growthConditionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cellsGroupControl)).BeginInit();
            this._cellsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._compoundsGroupControl)).BeginInit();
            this._compoundsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._plateDesignerPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateDesignerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._compoundsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._growthConditionsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensorsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensorsGuideLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _animateTimer
            // 
            this._animateTimer.Enabled = true;
            // 
            // _compoundList
            // 
            this._compoundList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._compoundList.Cursor = System.Windows.Forms.Cursors.Default;
            this._compoundList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._compoundList.Location = new System.Drawing.Point(2, 43);
            this._compoundList.Name = "_compoundList";
            this._compoundList.Size = new System.Drawing.Size(312, 95);
            this._compoundList.TabIndex = 1;
            // 
            // _cellTypeList
            // 
            this._cellTypeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._cellTypeList.Cursor = System.Windows.Forms.Cursors.Default;
            this._cellTypeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._cellTypeList.Location = new System.Drawing.Point(2, 43);
            this._cellTypeList.Name = "_cellTypeList";
            this._cellTypeList.Size = new System.Drawing.Size(312, 95);
            this._cellTypeList.TabIndex = 1;
            // 
            // _growthConditionList
            // 
            this._growthConditionList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._growthConditionList.Cursor = System.Windows.Forms.Cursors.Default;
            this._growthConditionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._growthConditionList.Location = new System.Drawing.Point(2, 43);
            this._growthConditionList.Name = "_growthConditionList";
            this._growthConditionList.Size = new System.Drawing.Size(312, 95);
            this._growthConditionList.TabIndex = 1;
            // 
            // _printDocument
            // 
            this._printDocument.DocumentName = "Plate Map";
            // 
            // _printPreviewDialog
            // 
            this._printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this._printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this._printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this._printPreviewDialog.Document = this._printDocument;
            this._printPreviewDialog.Enabled = true;
            this._printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("_printPreviewDialog.Icon")));
            this._printPreviewDialog.Name = "_printPreviewDialog";
            this._printPreviewDialog.ShowIcon = false;
            this._printPreviewDialog.UseAntiAlias = true;
            this._printPreviewDialog.Visible = false;
            // 
            // _printDialog
            // 
            this._printDialog.Document = this._printDocument;
            this._printDialog.UseEXDialog = true;
            // 
            // _notesBox
            // 
            this._notesBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._notesBox.Location = new System.Drawing.Point(2, 43);
            this._notesBox.Name = "_notesBox";
            this._notesBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._notesBox.Size = new System.Drawing.Size(312, 53);
            this._notesBox.TabIndex = 0;
            // 
            // _notesChangeTimer
            // 
            this._notesChangeTimer.Interval = 1750;
            // 
            // _okButton
            // 
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.AutoWidthInLayoutControl = true;
            this._okButton.Location = new System.Drawing.Point(1053, 696);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(21, 22);
            this._okButton.TabIndex = 5;
            this._okButton.Text = "OK";
            // 
            // _fontDialog
            // 
            this._fontDialog.ShowEffects = false;
            // 
            // _menuManager
            // 
            this._menuManager.AllowCustomization = false;
            this._menuManager.AllowShowToolbarsPopup = false;
            this._menuManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this._actionToolBar});
            this._menuManager.DockControls.Add(this.barDockControlTop);
            this._menuManager.DockControls.Add(this.barDockControlBottom);
            this._menuManager.DockControls.Add(this.barDockControlLeft);
            this._menuManager.DockControls.Add(this.barDockControlRight);
            this._menuManager.Form = this;
            this._menuManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._newMenuItem,
            this._saveMenuItem,
            this._saveAsMenuItem,
            this._loadMenuItem,
            this._undoMenuItem,
            this._redoMenuItem,
            this._printPreviewMenuItem,
            this._printMenuItem,
            this._fontMenuItem,
            this._maintainSelectionCheckItem,
            this._deselectAllMenuItem,
            this._exportAsImageBarButtonItem});
            this._menuManager.MaxItemId = 14;
            // 
            // _actionToolBar
            // 
            this._actionToolBar.BarName = "Tools";
            this._actionToolBar.DockCol = 0;
            this._actionToolBar.DockRow = 0;
            this._actionToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this._actionToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._newMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._saveMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._saveAsMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._loadMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this._undoMenuItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this._redoMenuItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this._exportAsImageBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._printPreviewMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._printMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._fontMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._maintainSelectionCheckItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._deselectAllMenuItem)});
            this._actionToolBar.OptionsBar.AllowQuickCustomization = false;
            this._actionToolBar.OptionsBar.DrawBorder = false;
            this._actionToolBar.OptionsBar.DrawDragBorder = false;
            this._actionToolBar.Text = "Tools";
            // 
            // _newMenuItem
            // 
            this._newMenuItem.Caption = "New Plate Map";
            this._newMenuItem.Id = 0;
            this._newMenuItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.new_16x16;
            this._newMenuItem.Name = "_newMenuItem";
            // 
            // _saveMenuItem
            // 
            this._saveMenuItem.Caption = "Save to File";
            this._saveMenuItem.Id = 1;
            this._saveMenuItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Save_16x16;
            this._saveMenuItem.Name = "_saveMenuItem";
            // 
            // _saveAsMenuItem
            // 
            this._saveAsMenuItem.Caption = "Save As";
            this._saveAsMenuItem.Id = 2;
            this._saveAsMenuItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.SaveAs_16x16;
            this._saveAsMenuItem.Name = "_saveAsMenuItem";
            // 
            // _loadMenuItem
            // 
            this._loadMenuItem.Caption = "Open from File";
            this._loadMenuItem.Id = 3;
            this._loadMenuItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Open_16x16;
            this._loadMenuItem.Name = "_loadMenuItem";
            // 
            // _undoMenuItem
            // 
            this._undoMenuItem.ActAsDropDown = true;
            this._undoMenuItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this._undoMenuItem.Caption = "Undo";
            this._undoMenuItem.DropDownControl = this._undoActionsMenu;
            this._undoMenuItem.Id = 11;
            this._undoMenuItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.undoflat_16x16;
            this._undoMenuItem.Name = "_undoMenuItem";
            // 
            // _undoActionsMenu
            // 
            this._undoActionsMenu.Manager = this._menuManager;
            this._undoActionsMenu.Name = "_undoActionsMenu";
            // 
            // _redoMenuItem
            // 
            this._redoMenuItem.ActAsDropDown = true;
            this._redoMenuItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this._redoMenuItem.Caption = "Redo";
            this._redoMenuItem.DropDownControl = this._redoActionsMenu;
            this._redoMenuItem.Id = 12;
            this._redoMenuItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.redoflat_16x16;
            this._redoMenuItem.Name = "_redoMenuItem";
            // 
            // _redoActionsMenu
            // 
            this._redoActionsMenu.Manager = this._menuManager;
            this._redoActionsMenu.Name = "_redoActionsMenu";
            // 
            // _exportAsImageBarButtonItem
            // 
            this._exportAsImageBarButtonItem.Caption = "Export as Image";
            this._exportAsImageBarButtonItem.Id = 13;
            this._exportAsImageBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.exportimage_16x16;
            this._exportAsImageBarButtonItem.Name = "_exportAsImageBarButtonItem";
            // 
            // _printPreviewMenuItem
            // 
            this._printPreviewMenuItem.Caption = "Print Preview";
            this._printPreviewMenuItem.Id = 6;
            this._printPreviewMenuItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.PreviewFlat_16x16;
            this._printPreviewMenuItem.ImageOptions.LargeImage = global::Solletra.IncuCyte.Win.Properties.Resources.preview_32x32;
            this._printPreviewMenuItem.Name = "_printPreviewMenuItem";
            // 
            // _printMenuItem
            // 
            this._printMenuItem.Caption = "Print Plate Map";
            this._printMenuItem.Id = 7;
            this._printMenuItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.PrintFlat_16x16;
            this._printMenuItem.ImageOptions.LargeImage = global::Solletra.IncuCyte.Win.Properties.Resources.print_32x32;
            this._printMenuItem.Name = "_printMenuItem";
            // 
            // _fontMenuItem
            // 
            this._fontMenuItem.Caption = "Set Font for Display, Print, and Export";
            this._fontMenuItem.Id = 8;
            this._fontMenuItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.ChangeFontStyleFlat_16x16;
            this._fontMenuItem.Name = "_fontMenuItem";
            // 
            // _maintainSelectionCheckItem
            // 
            this._maintainSelectionCheckItem.Caption = "Keep current selection after adding to wells";
            this._maintainSelectionCheckItem.Id = 9;
            this._maintainSelectionCheckItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.keepselection_16x16;
            this._maintainSelectionCheckItem.Name = "_maintainSelectionCheckItem";
            // 
            // _deselectAllMenuItem
            // 
            this._deselectAllMenuItem.Caption = "Deselect All Wells";
            this._deselectAllMenuItem.Id = 10;
            this._deselectAllMenuItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.clearselection_16x16;
            this._deselectAllMenuItem.Name = "_deselectAllMenuItem";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this._menuManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1086, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 761);
            this.barDockControlBottom.Manager = this._menuManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1086, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Manager = this._menuManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 730);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1086, 31);
            this.barDockControlRight.Manager = this._menuManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 730);
            // 
            // _layoutControl
            // 
            this._layoutControl.AllowCustomization = false;
            this._layoutControl.Controls.Add(this._sensorsGuideLabelControl);
            this._layoutControl.Controls.Add(this._sensorsGroupControl);
            this._layoutControl.Controls.Add(this._notesGroupControl);
            this._layoutControl.Controls.Add(this._growthConditionsGroupControl);
            this._layoutControl.Controls.Add(this._cellsGroupControl);
            this._layoutControl.Controls.Add(this._compoundsGroupControl);
            this._layoutControl.Controls.Add(this._plateDesignerPanelControl);
            this._layoutControl.Controls.Add(this._okButton);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 31);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(690, 477, 693, 496);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1086, 730);
            this._layoutControl.TabIndex = 11;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _sensorsGuideLabelControl
            // 
            this._sensorsGuideLabelControl.Appearance.Options.UseTextOptions = true;
            this._sensorsGuideLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._sensorsGuideLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._sensorsGuideLabelControl.Location = new System.Drawing.Point(19, 549);
            this._sensorsGuideLabelControl.Name = "_sensorsGuideLabelControl";
            this._sensorsGuideLabelControl.Size = new System.Drawing.Size(309, 26);
            this._sensorsGuideLabelControl.TabIndex = 12;
            this._sensorsGuideLabelControl.Text = "Additional labels for corresponding ATP and Control wells must match to calculate" +
    " the corrected ATP ratio.";
            // 
            // _sensorsGroupControl
            // 
            this._sensorsGroupControl.Controls.Add(this._sensorsList);
            this._sensorsGroupControl.HeaderHeight = 36;
            this._sensorsGroupControl.Location = new System.Drawing.Point(12, 459);
            this._sensorsGroupControl.Name = "_sensorsGroupControl";
            this._sensorsGroupControl.Size = new System.Drawing.Size(316, 86);
            this._sensorsGroupControl.TabIndex = 11;
            this._sensorsGroupControl.Text = "Indicators";
            // 
            // _sensorsList
            // 
            this._sensorsList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._sensorsList.Cursor = System.Windows.Forms.Cursors.Default;
            this._sensorsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._sensorsList.Location = new System.Drawing.Point(2, 43);
            this._sensorsList.Name = "_sensorsList";
            this._sensorsList.Size = new System.Drawing.Size(312, 41);
            this._sensorsList.TabIndex = 0;
            // 
            // _notesGroupControl
            // 
            this._notesGroupControl.Controls.Add(this._notesBox);
            this._notesGroupControl.HeaderHeight = 36;
            this._notesGroupControl.Location = new System.Drawing.Point(12, 584);
            this._notesGroupControl.Name = "_notesGroupControl";
            this._notesGroupControl.Size = new System.Drawing.Size(316, 98);
            this._notesGroupControl.TabIndex = 10;
            this._notesGroupControl.Text = "Notes";
            // 
            // _growthConditionsGroupControl
            // 
            this._growthConditionsGroupControl.Controls.Add(this._growthConditionList);
            this._growthConditionsGroupControl.HeaderHeight = 36;
            this._growthConditionsGroupControl.Location = new System.Drawing.Point(12, 310);
            this._growthConditionsGroupControl.Name = "_growthConditionsGroupControl";
            this._growthConditionsGroupControl.Size = new System.Drawing.Size(316, 140);
            this._growthConditionsGroupControl.TabIndex = 9;
            this._growthConditionsGroupControl.Text = "Growth Conditions";
            // 
            // _cellsGroupControl
            // 
            this._cellsGroupControl.Controls.Add(this._cellTypeList);
            this._cellsGroupControl.HeaderHeight = 36;
            this._cellsGroupControl.Location = new System.Drawing.Point(12, 161);
            this._cellsGroupControl.Name = "_cellsGroupControl";
            this._cellsGroupControl.Size = new System.Drawing.Size(316, 140);
            this._cellsGroupControl.TabIndex = 8;
            this._cellsGroupControl.Text = "Cells";
            // 
            // _compoundsGroupControl
            // 
            this._compoundsGroupControl.Controls.Add(this._compoundList);
            this._compoundsGroupControl.HeaderHeight = 36;
            this._compoundsGroupControl.Location = new System.Drawing.Point(12, 12);
            this._compoundsGroupControl.Name = "_compoundsGroupControl";
            this._compoundsGroupControl.Size = new System.Drawing.Size(316, 140);
            this._compoundsGroupControl.TabIndex = 7;
            this._compoundsGroupControl.Text = "Compounds";
            // 
            // _plateDesignerPanelControl
            // 
            this._plateDesignerPanelControl.Location = new System.Drawing.Point(342, 12);
            this._plateDesignerPanelControl.Name = "_plateDesignerPanelControl";
            this._plateDesignerPanelControl.Size = new System.Drawing.Size(732, 670);
            this._plateDesignerPanelControl.TabIndex = 6;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._actionLayoutControlGroup,
            this._plateDesignerLayoutControlItem,
            this._compoundsLayoutControlItem,
            this._cellsLayoutControlItem,
            this._growthConditionsLayoutControlItem,
            this._notesLayoutControlItem,
            this._sensorsLayoutControlItem,
            this._sensorsGuideLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "layoutControlGroup2";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1086, 730);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _actionLayoutControlGroup
            // 
            this._actionLayoutControlGroup.GroupBordersVisible = false;
            this._actionLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._okLayoutControlItem,
            this.emptySpaceItem1});
            this._actionLayoutControlGroup.Location = new System.Drawing.Point(0, 674);
            this._actionLayoutControlGroup.Name = "_actionLayoutControlGroup";
            this._actionLayoutControlGroup.OptionsTableLayoutItem.ColumnSpan = 2;
            this._actionLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 4;
            this._actionLayoutControlGroup.Size = new System.Drawing.Size(1066, 36);
            // 
            // _okLayoutControlItem
            // 
            this._okLayoutControlItem.Control = this._okButton;
            this._okLayoutControlItem.Location = new System.Drawing.Point(1041, 0);
            this._okLayoutControlItem.Name = "_okLayoutControlItem";
            this._okLayoutControlItem.Size = new System.Drawing.Size(25, 36);
            this._okLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this._okLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._okLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1041, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _plateDesignerLayoutControlItem
            // 
            this._plateDesignerLayoutControlItem.Control = this._plateDesignerPanelControl;
            this._plateDesignerLayoutControlItem.Location = new System.Drawing.Point(320, 0);
            this._plateDesignerLayoutControlItem.Name = "_plateDesignerLayoutControlItem";
            this._plateDesignerLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._plateDesignerLayoutControlItem.OptionsTableLayoutItem.RowSpan = 4;
            this._plateDesignerLayoutControlItem.Size = new System.Drawing.Size(746, 674);
            this._plateDesignerLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this._plateDesignerLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._plateDesignerLayoutControlItem.TextVisible = false;
            // 
            // _compoundsLayoutControlItem
            // 
            this._compoundsLayoutControlItem.Control = this._compoundsGroupControl;
            this._compoundsLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._compoundsLayoutControlItem.Name = "_compoundsLayoutControlItem";
            this._compoundsLayoutControlItem.Size = new System.Drawing.Size(320, 149);
            this._compoundsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this._compoundsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._compoundsLayoutControlItem.TextVisible = false;
            // 
            // _cellsLayoutControlItem
            // 
            this._cellsLayoutControlItem.Control = this._cellsGroupControl;
            this._cellsLayoutControlItem.Location = new System.Drawing.Point(0, 149);
            this._cellsLayoutControlItem.Name = "_cellsLayoutControlItem";
            this._cellsLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._cellsLayoutControlItem.Size = new System.Drawing.Size(320, 149);
            this._cellsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this._cellsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._cellsLayoutControlItem.TextVisible = false;
            // 
            // _growthConditionsLayoutControlItem
            // 
            this._growthConditionsLayoutControlItem.Control = this._growthConditionsGroupControl;
            this._growthConditionsLayoutControlItem.Location = new System.Drawing.Point(0, 298);
            this._growthConditionsLayoutControlItem.Name = "_growthConditionsLayoutControlItem";
            this._growthConditionsLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._growthConditionsLayoutControlItem.Size = new System.Drawing.Size(320, 149);
            this._growthConditionsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            this._growthConditionsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._growthConditionsLayoutControlItem.TextVisible = false;
            // 
            // _notesLayoutControlItem
            // 
            this._notesLayoutControlItem.Control = this._notesGroupControl;
            this._notesLayoutControlItem.Location = new System.Drawing.Point(0, 572);
            this._notesLayoutControlItem.MaxSize = new System.Drawing.Size(0, 102);
            this._notesLayoutControlItem.MinSize = new System.Drawing.Size(18, 102);
            this._notesLayoutControlItem.Name = "_notesLayoutControlItem";
            this._notesLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._notesLayoutControlItem.Size = new System.Drawing.Size(320, 102);
            this._notesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._notesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._notesLayoutControlItem.TextVisible = false;
            // 
            // _sensorsLayoutControlItem
            // 
            this._sensorsLayoutControlItem.Control = this._sensorsGroupControl;
            this._sensorsLayoutControlItem.Location = new System.Drawing.Point(0, 447);
            this._sensorsLayoutControlItem.MaxSize = new System.Drawing.Size(0, 90);
            this._sensorsLayoutControlItem.MinSize = new System.Drawing.Size(58, 90);
            this._sensorsLayoutControlItem.Name = "_sensorsLayoutControlItem";
            this._sensorsLayoutControlItem.Size = new System.Drawing.Size(320, 90);
            this._sensorsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._sensorsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._sensorsLayoutControlItem.TextVisible = false;
            // 
            // _sensorsGuideLayoutControlItem
            // 
            this._sensorsGuideLayoutControlItem.Control = this._sensorsGuideLabelControl;
            this._sensorsGuideLayoutControlItem.Location = new System.Drawing.Point(0, 537);
            this._sensorsGuideLayoutControlItem.Name = "_sensorsGuideLayoutControlItem";
            this._sensorsGuideLayoutControlItem.Size = new System.Drawing.Size(320, 35);
            this._sensorsGuideLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(7, 0, 0, 5);
            this._sensorsGuideLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._sensorsGuideLayoutControlItem.TextVisible = false;
            // 
            // PlateDesigner
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1086, 761);
            this.Controls.Add(this._layoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(550, 607);
            this.Name = "PlateDesigner";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "[title bar]";
            ((System.ComponentModel.ISupportInitialize)(this._compoundList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._growthConditionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._undoActionsMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._redoActionsMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._sensorsGroupControl)).EndInit();
            this._sensorsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._sensorsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesGroupControl)).EndInit();
            this._notesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._growthConditionsGroupControl)).EndInit();
            this._growthConditionsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cellsGroupControl)).EndInit();
            this._cellsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._compoundsGroupControl)).EndInit();
            this._compoundsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._plateDesignerPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateDesignerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._compoundsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._growthConditionsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensorsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensorsGuideLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
