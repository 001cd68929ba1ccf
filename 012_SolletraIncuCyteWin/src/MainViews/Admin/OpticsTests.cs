/*
 * Shows the optics calibration test history for one device in a read-only grid and starts new
 * optics tests. LoadContext stores the API, build type and edition and fills the grid from
 * GetOpticsTests; ClearContext or a null API drops them. Double-clicking a row opens a
 * CalTestViewerForm for that test's ID. RunTest walks a chain of checks (demo session, licensing,
 * automation mode, device permission, objective lookup, user confirmation) before calling
 * RunOpticsCalTest. Both the double-click handler and RunTest do nothing while no API is loaded.
 */
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.MainViews.Admin.CalTestViewer;
using Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using DevExpress.Mvvm;
using DevExpress.XtraGrid.Views.Grid;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.Mvvm.Services;
using Solletra.Win;
using Solletra.Win.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    /// <summary>
    /// The grid on the Devices > Diagnostics form.
    /// </summary>
    public class OpticsTests : IcControlBase
    {
        /// <summary>
        /// Null until LoadContext gets a non-null API, and null again after ClearContext; the
        /// double-click handler and RunTest both return early while it is null.
        /// </summary>
        private IOpticsCalTestApi _api;
        /// <summary>
        /// Kept from LoadContext only to pass, together with IcEdition, to the confirmation prompt
        /// in ConfirmTrayInPosition.
        /// </summary>
        private BuildType BuildType;
        private IcEdition IcEdition;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor sets styles and sets options on child controls.
        /// </summary>
        public OpticsTests()
        {
            // Set before the DesignMode check, so the find panel stays hidden in the designer as
            // well.
            this.gridView1.OptionsFind.AlwaysVisible = false;

            // In the designer the rest is skipped: the styling helper, the double-click handler,
            // the tooltip, the read-only columns and the caption.
            if (DesignMode)
                return;

            new CalTestGridCustomStyleHelper(gridView1);
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = true;
            this.gridView1.DoubleClick += DevicesCalTestsGrid_DoubleClick;

            // Tooltip for the group box header: a title, then one line on how to set up the test
            // and one on how to open details.
            DevExpress.Utils.SuperToolTip toolTip = new DevExpress.Utils.SuperToolTip();
            toolTip.Items.Add(new DevExpress.Utils.ToolTipTitleItem()
            {
                Text = "Optics Test Setup",
            });
            toolTip.Items.Add(new DevExpress.Utils.ToolTipItem()
            {
                Text = "An Optics Test should be run periodically for every Optical Module." + Environment.NewLine +
                    "A Calibration Tray must be used in the front tray position with an Solletra BioScience Fluorescence Calibration Slide (loaded or dry) placed in the slot at the top of the tray.",
            });
            toolTip.Items.Add(new DevExpress.Utils.ToolTipItem()
            {
                Text = "To view the details of a calibration or test, double-click a row of the table.",
            });
            groupControl1.SetSuperTip(toolTip);

            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView1.Columns)
            {
                column.OptionsColumn.ReadOnly = true;
            }

            this.gridColumn3.Caption = "Optical Module";
        }

        /// <summary>
        /// Opens a CalTest details window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DevicesCalTestsGrid_DoubleClick(object sender, EventArgs e)
        {
            if (_api == null)
            {
                return;
            }

            IWaitService waitService = ServiceContainer.Default.GetService<IWaitService>();
            try
            {
                // The indicator is shown before the hit test, and the finally block hides it on
                // every exit, including the early returns below.
                waitService.ShowIndicator("Opening Optics Test");
                GridView view = (GridView)sender;
                // MousePosition is in screen coordinates; converting it to the grid's client space
                // lets CalcHitInfo tell a row hit from a header or empty-area hit, so
                // double-clicking those opens nothing.
                Point pt = view.GridControl.PointToClient(Control.MousePosition);
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(pt);
                if (info.InRow || info.InRowCell)
                {
                    // The test comes from the first selected row rather than from the hit-tested
                    // row.
                    int[] rows = gridView1.GetSelectedRows();
                    if (rows.Count() < 1)
                    {
                        return;
                    }
                    var selectedRow = rows[0];

                    // The as-cast yields null for any row whose object is not a
                    // SearchOpticsCalTest, which ends the handler quietly.
                    var selectedTest = gridView1.GetRow(selectedRow) as SearchOpticsCalTest;
                    if (selectedTest == null)
                    {
                        return;
                    }
                    // A new, non-modal viewer is created on each double-click, loaded with the
                    // viewable-tests API and the clicked test's CalTestID.
                    CalTestViewerForm form = new CalTestViewerForm();
                    form.LoadContext(_api.ViewableCalTestsApi(), CalTestTypeCode.OpticsCalTest, selectedTest.CalTestID);
                    form.Show();
                    form.Activate();
                }
            }
            finally
            {
                waitService.HideIndicator();
            }
        }

        /// <summary>
        /// Load data to this control.
        /// </summary>
        public void LoadContext(IOpticsCalTestApi iOpticsCalTestApi, BuildType buildType, IcEdition icEdition)
        {
            if (iOpticsCalTestApi == null)
            {
                // A null API leaves the control empty rather than keeping an older context.
                ClearContext();
                return;
            }

            this.BuildType = buildType;
            this.IcEdition = icEdition;
            // The grid then gets a list copy of GetOpticsTests taken at this moment; new results
            // appear only after LoadContext is called again.
            _api = iOpticsCalTestApi;

            //Load the Cal Tests grid
            _calTestGrid.DataSource = _api.GetOpticsTests().ToList();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // After the base handler runs, LayoutChanged makes the grid recompute its layout now
            // that its visibility has changed.
            base.OnVisibleChanged(e);
            gridView1.LayoutChanged();
        }

        /// <summary>
        /// Clears all loaded controls, free memory.
        /// </summary>
        public void ClearContext()
        {
            // Dropping the API turns off double-click and RunTest until LoadContext is called
            // again.
            _api = null;
            _calTestGrid.DataSource = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._calTestGrid = new CustomGridControl();
            this.gridView1 = new CustomGridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new Solletra.IncuCyte.Win.Controls.SnGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this._calTestGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _calTestGrid
            // 
            this._calTestGrid.ExpandColumnCaption = "";
            this._calTestGrid.Location = new System.Drawing.Point(3, 43);
            this._calTestGrid.MainView = this.gridView1;
            this._calTestGrid.Name = "_calTestGrid";
            this._calTestGrid.ReverseScrollWheel = false;
            this._calTestGrid.Size = new System.Drawing.Size(414, 128);
            this._calTestGrid.TabIndex = 0;
            this._calTestGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.ActionButtonEnabled = false;
            this.gridView1.ActionButtonImage = null;
            this.gridView1.ActionTooltip = null;
            this.gridView1.AllowActionButtonSkinning = true;
            this.gridView1.AllowsGrouping = false;
            this.gridView1.AllowsMultiSelect = false;
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.AutoRefreshEnabled = false;
            this.gridView1.AutoRefreshInterval = 10000;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn4});
            this.gridView1.EmptyTextString = "No items exist in this view";
            this.gridView1.GridControl = this._calTestGrid;
            this.gridView1.GrouperSorter = null;
            this.gridView1.GroupingTooltip = null;
            this.gridView1.HasAction = false;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RefreshButtonTooltip = null;
            this.gridView1.SearchControlTooltip = null;
            this.gridView1.SelectedItem = null;
            this.gridView1.ShowEmptyText = false;
            this.gridView1.ShowFindOptions = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Magnification";
            this.gridColumn1.FieldName = "ObjectiveName";
            this.gridColumn1.MaxWidth = 100;
            this.gridColumn1.MinWidth = 100;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Set by code";
            this.gridColumn3.FieldName = "CubeName";
            this.gridColumn3.MaxWidth = 125;
            this.gridColumn3.MinWidth = 125;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 125;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Date/Time";
            this.gridColumn2.DisplayFormat.FormatString = "G";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "DateTime";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 102;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Result";
            this.gridColumn4.FieldName = "Result";
            this.gridColumn4.MaxWidth = 60;
            this.gridColumn4.MinWidth = 60;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 60;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.groupControl1.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseForeColor = true;
            this.groupControl1.Controls.Add(this._calTestGrid);
            this.groupControl1.HeaderHeight = 36;
            this.groupControl1.Location = new System.Drawing.Point(2, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(421, 175);
            this.groupControl1.TabIndex = 9;
            this.groupControl1.Text = "Optics Test";
            // 
            // OpticsTests
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupControl1);
            this.Name = "OpticsTests";
            this.Size = new System.Drawing.Size(426, 181);
            ((System.ComponentModel.ISupportInitialize)(this._calTestGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Start an optics calibration
        /// </summary>
        public void RunTest()
        {
            // Without a loaded API, RunTest does nothing, not even show a message.
            if (_api == null)
                return;

            // Device activity is read before any check, though only the final two branches use it.
            DeviceActivity device = _api.DeviceActivity(false);
            // The checks run in this order, and the first one that fails shows its message and
            // ends the call: demo session, invalid licensing, automation mode, then the device's
            // IsOpticsCalTestAllowed flag.
            if (_api.SessionType().IsDemo)
            {
                IDemoMessageService service = ServiceContainer.Default.GetRequiredService<IDemoMessageService>();
                service.CannotRunOpticsCalTest(this);
            }
            else if (!_api.IsLicensingValid())
            {
                ICalTestMessageService service = ServiceContainer.Default.GetRequiredService<ICalTestMessageService>();
                service.LicensingInvalidBlocksCalibration(this);
            }
            else if (_api.GetIsAutomationMode())
            {
                ICalTestMessageService service = ServiceContainer.Default.GetRequiredService<ICalTestMessageService>();
                service.OpticsCalTestDisallowedInAutomationMode(this);
            }
            else if (device.IsOpticsCalTestAllowed)
            {
                // The duration is fetched before the user is asked, so a missing objective ends
                // the call without a confirmation prompt.
                int minutesForCalibration = 0;
                try
                {
                    minutesForCalibration = _api.OpticsCalTestMinutesForCalibration();
                }
                catch (ObjectiveNotFoundException)
                {
                    ICalTestMessageService service = ServiceContainer.Default.GetRequiredService<ICalTestMessageService>();
                    service.ObjectivesNotFound(this);
                    return;
                }
                // The test starts only if the user confirms; the info message then reports the
                // minutes read above.
                if (ConfirmTrayInPosition())
                {
                    _api.RunOpticsCalTest();
                    ICalTestMessageService service = ServiceContainer.Default.GetRequiredService<ICalTestMessageService>();
                    service.RunCalTest(this, minutesForCalibration);
                }
            }
            else
            {
                ICalTestMessageService service = ServiceContainer.Default.GetRequiredService<ICalTestMessageService>();
                service.OpticsCalTestNotAllowed(this, device);
            }
        }

        /// <summary>
        /// Called prior to starting a calibration. Alert the user to ensure that the calibration slide
        /// is in the cal tray and the cal tray is in the slide.
        /// </summary>
        /// <returns></returns>
        private bool ConfirmTrayInPosition()
        {
            // The result of this confirmation dialog, shown with the stored build type and
            // edition, decides whether RunTest starts the test.
            ICalTestMessageService service = ServiceContainer.Default.GetRequiredService<ICalTestMessageService>();
            return service.ConfirmOpticsCalTest(this, BuildType, IcEdition);
        }


        private CustomGridControl _calTestGrid;
        private CustomGridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private Solletra.IncuCyte.Win.Controls.SnGroupBox groupControl1;
    }
}
