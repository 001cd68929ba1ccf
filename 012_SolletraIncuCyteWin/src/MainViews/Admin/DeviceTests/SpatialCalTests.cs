/*
 * Lists the device's spatial calibration tests in a read-only grid and launches new tests.
 * LoadContext stores the API, build type and edition and fills the grid; when tray positions are
 * limited, only front-position tests are shown. Double-clicking a row opens a viewer for that
 * test, and RunTest passes a series of checks before asking the user to confirm the tray position
 * and starting the calibration. ClearContext, or LoadContext with a null API, empties the grid and
 * makes the double-click handler and RunTest do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.MainViews.Admin.CalTestViewer;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests
{
    public class SpatialCalTests : IcControlBase
    {
        /// <summary>
        /// Null until LoadContext gets an API; handlers return early while it is null.
        /// </summary>
        private ISpatialCalTestApi _api;
        private BuildType BuildType;
        private IcEdition IcEdition;
        private System.ComponentModel.IContainer components;
        private CustomGridView gridView1;
        private CustomGridControl _calTestGrid;
        private GridColumn _magnificationGridColumn;
        private GridColumn _positionGridColumn;
        private GridColumn _confirmGridColumn;
        private GridColumn _dateTimeGridColumn;
        private GridColumn _resultGridColumn;
        private SnGroupBox groupControl1;

        public SpatialCalTests()
        {
            gridView1.OptionsFind.AlwaysVisible = false;

            // In design mode the handler, tooltip and read-only columns are not set up.
            if (DesignMode) return;

            var o = new CalTestGridCustomStyleHelper(gridView1);


            gridView1.DoubleClick += gridView1_DoubleClick;

            var exposureTimesToolTip = new SuperToolTip();
            exposureTimesToolTip.Items.Add(new ToolTipTitleItem {Text = "Spatial Calibration Setup"});
            exposureTimesToolTip.Items.Add(new ToolTipItem {Text =
                "The Spatial Calibration must be run periodically in every tray position for each microscope objective" +
                $".{Environment.NewLine}" +
                "Place a Calibration Tray in the selected tray position and click ‘Run’."});
            exposureTimesToolTip.Items.Add(new ToolTipItem{Text = "To view the details of a calibration or test, double-click a row of the table."});
            groupControl1.SetSuperTip(exposureTimesToolTip);

            foreach (GridColumn c in gridView1.Columns)
                c.OptionsColumn.ReadOnly = true;
        }

        /// <summary>
        /// A null API clears the control instead of loading; the build type and edition then keep
        /// their previous values.
        /// </summary>
        public void LoadContext(ISpatialCalTestApi iSpatialCalTestApi, BuildType buildType, IcEdition icEdition)
        {
            if (iSpatialCalTestApi == null)
            {
                ClearContext();
                return;
            }

            _api = iSpatialCalTestApi;
            BuildType = buildType;
            IcEdition = icEdition;
            BuildCalTestGrid();
        }

        private void BuildCalTestGrid()
        {
            var tests = _api.GetSpatialCalTests().ToList();
            // When limited, every remaining row would show the front position, so the position
            // column is hidden.
            if (TrayPositionsLimited())
            {
                var frontPosition = DrawerTrayPositionCode.Front;
                tests.RemoveAll(x => x.PositionCode != frontPosition);

                _positionGridColumn.Visible = false;
            }
            _calTestGrid.DataSource = tests;
        }
        /// <summary>
        /// Limited when the edition is restricted to the front tray or the build type supports
        /// automation mode; the same value is passed to the tray position dialog.
        /// </summary>
        private bool TrayPositionsLimited() => IcEdition.RestrictedToFrontTray || BuildType.SupportsAutomationMode;

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (_api == null)
                return;

            IWaitService waitService = ServiceContainer.Default.GetService<IWaitService>();

            try
            {
                waitService.ShowIndicator("Opening Spatial Calibration");

                GridView view = (GridView)sender;                              
                // Converts the screen-coordinate mouse position into grid client coordinates for
                // the hit test.
                Point loc = view.GridControl.PointToClient(Control.MousePosition);
                var hitInfo = view.CalcHitInfo(loc);
                // Only double-clicks on a row or cell open a viewer; on every path, including
                // early returns, the finally block hides the wait indicator.
                if (hitInfo.InRow || hitInfo.InRowCell)
                {
                    var rows = gridView1.GetSelectedRows();
                    if (rows.Count() < 1)
                        return;

                    // Multi-select is off in the grid setup, so only the first selected row is
                    // used.
                    int row = rows[0];
                    var calTest = gridView1.GetRow(row) as SearchSpatialCalTest;

                    if (calTest == null)
                        return;

                    var form = new CalTestViewerForm();
                    form.LoadContext(_api.ViewableCalTestsApi(), CalTestTypeCode.SpatialCalTest, calTest.CalTestID);
                    form.Show();
                    form.Activate();
                }
            }
            finally
            {
                waitService.HideIndicator();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Makes the grid recalculate its layout whenever the control is shown or hidden.
            gridView1.LayoutChanged();
        }

        /// <summary>
        /// Checks run in order: demo session, licensing, automation mode, then whether device
        /// activity allows a spatial test; the first that fails shows its message and stops.
        /// </summary>
        public void RunTest()
        {
            if (_api == null)
                return;

            if (_api.SessionType().IsDemo)
            {
                var demoMessageSvc = ServiceContainer.Default.GetRequiredService<IDemoMessageService>();
                demoMessageSvc.CannotRunSpatialCalTest(this);
                return;
            }

            if (!_api.IsLicensingValid())
            {
                var calTestMessageService = ServiceContainer.Default.GetRequiredService<ICalTestMessageService>();
                calTestMessageService.LicensingInvalidBlocksCalibration(this);
                return;
            }

            if (_api.GetIsAutomationMode())
            {
                var calTestMessageService = ServiceContainer.Default.GetRequiredService<ICalTestMessageService>();
                calTestMessageService.SpatialCalTestDisallowedInAutomationMode(this);                
                return;
            }

            var activity = _api.DeviceActivity(false);
            if (activity.IsSpatialCalTestAllowed)
            {
                // A null config or RunTest false means the user did not confirm, so nothing runs.
                SpatialCalTestLaunchConfig launchConfig = ConfirmTrayInPosition();
                if (launchConfig != null && launchConfig.RunTest)
                {
                    _api.RunSpatialCalTest(launchConfig.DrawerPosition, launchConfig.Confirm);
                    // The duration is asked for the same confirm flag and drawer position, so the
                    // message matches the test just started.
                    int minutesForCalibration =
                        _api.SpatialCalTestMinutesForCalibration(launchConfig.Confirm, launchConfig.DrawerPosition);
                    var calTestMessageService = ServiceContainer.Default.GetRequiredService<ICalTestMessageService>();
                    calTestMessageService.RunCalTest(this, minutesForCalibration);
                }
            }
            else
            {
                var calTestMessageService = ServiceContainer.Default.GetRequiredService<ICalTestMessageService>();
                calTestMessageService.SpatialCalTestNotAllowed(this, activity);
            }
        }

        private SpatialCalTestLaunchConfig ConfirmTrayInPosition()
        {
            var form = new SpatialCalTestPositionControlForm(TrayPositionsLimited(), BuildType, IcEdition);
            // Blocks until the dialog closes, then its launch config is read.
            form.ShowDialog(this);
            return form.LaunchConfig;
        }

        public void ClearContext()
        {
            // With _api null, the double-click handler and RunTest return immediately.
            _api = null;
            _calTestGrid.DataSource = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a grid with five columns bound by FieldName to properties of the row objects;
        /// editing, filtering, grouping, column menus and multi-select are turned off, and the date
        /// column uses the general "G" date/time format.
        /// </summary>
        protected override void InitializeComponent()
        {
            _magnificationGridColumn = new GridColumn();
            _positionGridColumn = new GridColumn();
            _confirmGridColumn = new GridColumn();
            _dateTimeGridColumn = new GridColumn();
            _resultGridColumn = new GridColumn();
            _calTestGrid = new CustomGridControl();
            gridView1 = new CustomGridView();
            groupControl1 = new SnGroupBox();
            this.Appearance.BorderColor = System.Drawing.Color.Red;
            this.Appearance.Options.UseBorderColor = true;

            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            
            ((System.ComponentModel.ISupportInitialize) gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) _calTestGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize) groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            SuspendLayout();

            gridView1.ActionButtonEnabled = false;
            gridView1.ActionButtonImage = null;
            gridView1.ActionTooltip = null;
            gridView1.AllowActionButtonSkinning = true;
            gridView1.AllowsDelete = false;
            gridView1.AllowsGrouping = false;
            gridView1.AllowsMultiSelect = false;
            gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F,
                System.Drawing.FontStyle.Bold);
            gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            gridView1.AutoRefreshEnabled = false;
            gridView1.AutoRefreshInterval = 10000;
            gridView1.Columns.AddRange(
                new GridColumn[]
                {
                    _magnificationGridColumn, _positionGridColumn, _confirmGridColumn, _dateTimeGridColumn,
                    _resultGridColumn
                });
            gridView1.DeleteTooltip = null;
            gridView1.EmptyTextString = "No items exist in this view";
            gridView1.GridControl = _calTestGrid;
            gridView1.GrouperSorter = null;
            gridView1.GroupingTooltip = null;
            gridView1.HasAction = false;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            gridView1.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsSelection.UseIndicatorForSelection = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.RefreshButtonTooltip = null;
            gridView1.SearchControlTooltip = null;
            gridView1.SelectedItem = null;
            gridView1.ShowEmptyText = false;
            gridView1.ShowFindOptions = false;

            _magnificationGridColumn.Caption = "Magnification";
            _magnificationGridColumn.FieldName = "ObjectiveName";
            _magnificationGridColumn.MaxWidth = 120;
            _magnificationGridColumn.MinWidth = 100;
            _magnificationGridColumn.Name = "_magnificationGridColumn";
            _magnificationGridColumn.Visible = true;
            _magnificationGridColumn.VisibleIndex = 0;
            _magnificationGridColumn.Width = 110;

            _positionGridColumn.Caption = "Position";
            _positionGridColumn.FieldName = "Position";
            _positionGridColumn.MaxWidth = 80;
            _positionGridColumn.MinWidth = 80;
            _positionGridColumn.Name = "_positionGridColumn";
            _positionGridColumn.Visible = true;
            _positionGridColumn.VisibleIndex = 1;
            _positionGridColumn.Width = 80;

            _confirmGridColumn.Caption = "Confirm Test";
            _confirmGridColumn.FieldName = "ConfirmTest";
            _confirmGridColumn.MaxWidth = 120;
            _confirmGridColumn.MinWidth = 80;
            _confirmGridColumn.Name = "_confirmGridColumn";
            _confirmGridColumn.OptionsColumn.AllowEdit = false;
            _confirmGridColumn.Visible = true;
            _confirmGridColumn.VisibleIndex = 2;
            _confirmGridColumn.Width = 110;

            _dateTimeGridColumn.Caption = "Date/Time";
            _dateTimeGridColumn.DisplayFormat.FormatString = "G";
            _dateTimeGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            _dateTimeGridColumn.FieldName = "DateTime";
            _dateTimeGridColumn.MaxWidth = 140;
            _dateTimeGridColumn.MinWidth = 140;
            _dateTimeGridColumn.Name = "_dateTimeGridColumn";
            _dateTimeGridColumn.Visible = true;
            _dateTimeGridColumn.VisibleIndex = 3;
            _dateTimeGridColumn.Width = 140;

            _resultGridColumn.Caption = "Result";
            _resultGridColumn.FieldName = "Result";
            _resultGridColumn.MaxWidth = 120;
            _resultGridColumn.MinWidth = 65;
            _resultGridColumn.Name = "_resultGridColumn";
            _resultGridColumn.Visible = true;
            _resultGridColumn.VisibleIndex = 4;
            _resultGridColumn.Width = 100;

            _calTestGrid.ExpandColumnCaption = "";
            _calTestGrid.Location = new System.Drawing.Point(4, 46);
            _calTestGrid.MainView = gridView1;
            _calTestGrid.MaximumSize = new System.Drawing.Size(486, 315);
            _calTestGrid.Name = "_calTestGrid";
            _calTestGrid.ReverseScrollWheel = false;
            _calTestGrid.Size = new System.Drawing.Size(486, 314);
            _calTestGrid.TabIndex = 2;
            _calTestGrid.ViewCollection.AddRange(
                new BaseView[]
                {
                    gridView1
                });

            groupControl1.Controls.Add(_calTestGrid);
            groupControl1.Location = new System.Drawing.Point(7, 0);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(494, 363);
            groupControl1.TabIndex = 10;
            groupControl1.Text = "Spatial Calibration";
            groupControl1.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupControl1.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            groupControl1.AppearanceCaption.Options.UseBackColor = true;
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.AppearanceCaption.Options.UseForeColor = true;
            groupControl1.HeaderHeight = 36;

            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(groupControl1);
            Name = "SpatialCalTests";
            Size = new System.Drawing.Size(506, 371);
            ((System.ComponentModel.ISupportInitialize) gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize) _calTestGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }

    public class SpatialTestItemDisplayPair
    {
        public string Position;
        public DateTime DateTime;

        /// <summary>
        /// Pairs are equal when positions match ignoring case under the current culture and the
        /// date/times are exactly equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            SpatialTestItemDisplayPair pair = obj as SpatialTestItemDisplayPair;
            if (pair == null)
                return false;
            return pair.Position.Equals(Position, StringComparison.CurrentCultureIgnoreCase) &&
                   pair.DateTime.Equals(DateTime);
        }

        public override int GetHashCode()
        {
            // Combines the hashes of both fields with XOR.
            return this.Position.GetHashCode() ^ DateTime.GetHashCode();
        }
    }
}
