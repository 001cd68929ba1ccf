/*
 * A Windows Forms control that lists fluorescence calibration tests in a read-only grid and can
 * start a new calibration. LoadContext stores the API, build type and edition, enables the control
 * only when the current cube has at least one color, and fills the grid, while ClearContext drops
 * the API and empties the grid. Double-clicking a row opens a CalTestViewerForm for that row's
 * test ID. RunTest goes through a fixed chain of checks, each of which can show a message and
 * stop, before it runs the test. Both entry points do nothing until an API has been loaded.
 */
#region using
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.MainViews.Admin.CalTestViewer;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
#endregion

namespace Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests
{
    public class FLRCalTests : IcControlBase
    {
        /// <summary>
        /// Null means no context is loaded; the double-click handler and RunTest both return early
        /// while it is null.
        /// </summary>
        private IFlrCalTestApi _api;

        public FLRCalTests()
        {
            // This runs before the DesignMode check, so the find panel is hidden in the designer
            // as well; the rest of the setup runs only at run time.
            gridView1.OptionsFind.AlwaysVisible = false;

            if (DesignMode) return;

            var ssh = new CalTestGridCustomStyleHelper(gridView1);
            gridView1.OptionsSelection.EnableAppearanceFocusedRow = true;

            // NO editing in this window
            gridView1.OptionsBehavior.EditorShowMode = EditorShowMode.Click;

            // Double-click event to pop-up the calibration viewer
            gridView1.DoubleClick += gridView1_DoubleClick;

            // Tooltips
            var superTip1 = new SuperToolTip();
            superTip1.Items.Add(new ToolTipTitleItem { Text = @"Fluorescence Calibration Setup" });
            superTip1.Items.Add(new ToolTipItem
            {
                Text =
                    @"The Fluorescence Calibration must be run periodically for every color Optical Module." + Environment.NewLine +
                    @"Put a Calibration Tray in the front tray position with a loaded Solletra BioScience Fluorescence Calibration Slide placed in the slot at the top of the tray."
            });
            superTip1.Items.Add(new ToolTipItem
            {
                Text = @"To view the details of a calibration or test, double-click a row of the table."
            });
            groupControl1.SetSuperTip(superTip1);

            // Disable editing for now
            foreach (GridColumn col in gridView1.Columns) col.OptionsColumn.ReadOnly = true;
            // This replaces the designer's placeholder caption for the column bound to CubeName.
            gridColumn2.Caption = @"Optical Module";
        }

        public void LoadContext(IFlrCalTestApi iFlrCalTestApi, BuildType buildType, IcEdition icEdition)
        {
            // A null API clears the grid rather than leaving the previous context's rows on
            // screen.
            if (iFlrCalTestApi == null)
            {
                ClearContext();
                return;
            }

            _api = iFlrCalTestApi;
            BuildType = buildType;
            IcEdition = icEdition;
            
            // A cube with no colors disables the whole control, but the grid below is still filled
            // with past tests.
            Enabled = _api.GetCurrentCube().Colors.All.Any();

            _calTestGrid.DataSource = _api.GetFlrCalTests().ToList();
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (_api == null) return;

            var ws = ServiceContainer.Default.GetService<IWaitService>(ServiceSearchMode.PreferLocal);
            try
            {
                ws.ShowIndicator("Opening Fluorescence Calibration");
                
                // The hit test uses the current mouse position in grid coordinates, so
                // double-clicks on headers or empty space open nothing.
                var view = (GridView)sender;
                var pt = view.GridControl.PointToClient(MousePosition);
                var info = view.CalcHitInfo(pt);
                if (info.InRow || info.InRowCell)
                {
                    var selected = gridView1.GetSelectedRows();
                    // Returning here still passes through the finally block, so the wait indicator
                    // is hidden on every path.
                    if (selected.Count() < 1) return;

                    var row = selected[0];
                    // Rows that are not SearchFLRCalTest are ignored; the matched row supplies the
                    // CalTestID that the viewer loads.
                    if (!(gridView1.GetRow(row) is SearchFLRCalTest o)) return;

                    var f = new CalTestViewerForm();
                    f.LoadContext(_api.ViewableCalTestsApi(), CalTestTypeCode.FlrCalTest, o.CalTestID);
                    f.Show();
                    f.Activate();
                }
            }
            finally
            {
                ws.HideIndicator();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // This forces the grid to recompute its layout whenever the control is shown or
            // hidden.
            gridView1.LayoutChanged();
        }

        public void RunTest()
        {
            if (_api == null) return;

            // The checks run in order: demo session, licensing, automation mode, device activity,
            // objectives, and then user confirmation. The first one that fails shows its message
            // and stops.
            if (_api.SessionType().IsDemo)
            {
                ServiceContainer.Default.GetRequiredService<IDemoMessageService>(ServiceSearchMode.PreferLocal).CannotRunFlrCalTest(this);
                return;
            }

            if (!_api.IsLicensingValid())
            {
                ServiceContainer.Default.GetRequiredService<ICalTestMessageService>(ServiceSearchMode.PreferLocal).LicensingInvalidBlocksCalibration(this);
                return;
            }

            if (_api.GetIsAutomationMode())
            {
                ServiceContainer.Default.GetRequiredService<ICalTestMessageService>(ServiceSearchMode.PreferLocal).FlrCalTestDisallowedInAutomationMode(this);
                return;
            }

            var activity = _api.DeviceActivity(false);
            if (activity.IsFlrCalTestAllowed)
            {
                // The minute count is only used in the message shown after the test starts. If no
                // objective is found, the run stops before the user is asked about the tray.
                var minutes = 0;
                try
                {
                    minutes = _api.FlrCalTestMinutesForCalibration();

                }
                catch (ObjectiveNotFoundException)
                {
                    ServiceContainer.Default.GetRequiredService<ICalTestMessageService>(ServiceSearchMode.PreferLocal).ObjectivesNotFound(this);
                    return;
                }

                // The test runs only when the user confirms that the tray is in place; declining
                // ends the run silently.
                if (ConfirmTrayInPosition())
                {
                    _api.RunFlrCalTest();                    
                    ServiceContainer.Default.GetRequiredService<ICalTestMessageService>(ServiceSearchMode.PreferLocal).RunCalTest(this, minutes);
                }
            }
            else
            {
                ServiceContainer.Default.GetRequiredService<ICalTestMessageService>(ServiceSearchMode.PreferLocal).FlrCalTestNotAllowed(this, activity);
            }
        }

        private bool ConfirmTrayInPosition()
        {
            // BuildType and IcEdition come from LoadContext, which RunTest's null-API check
            // ensures has run.
            return ServiceContainer.Default.GetRequiredService<ICalTestMessageService>(ServiceSearchMode.PreferLocal).ConfirmFlrCalTest(this, BuildType, IcEdition);
        }

        public void ClearContext()
        {
            // Only the API and the grid are reset; Enabled, BuildType and IcEdition keep their
            // last values.
            _api = null;

            _calTestGrid.DataSource = null;
        }

        #region Windows Form Designer generated code


        

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, not from a finalizer.
        /// </summary>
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
            gridView1 = new Solletra.IncuCyte.Win.Controls.CustomGridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            _calTestGrid = new Solletra.IncuCyte.Win.Controls.CustomGridControl();
            groupControl1 = new Solletra.IncuCyte.Win.Controls.SnGroupBox();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_calTestGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            SuspendLayout();
            // 
            // gridView1
            // 
            gridView1.ActionButtonEnabled = false;
            gridView1.ActionButtonImage = null;
            gridView1.ActionTooltip = null;
            gridView1.AllowActionButtonSkinning = true;
            gridView1.AllowsGrouping = false;
            gridView1.AllowsMultiSelect = false;
            gridView1.Appearance.HeaderPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.NoWrap;
            gridView1.AutoRefreshEnabled = false;
            gridView1.AutoRefreshInterval = 10000D;
            gridView1.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4 });
            gridView1.EmptyTextString = "No items exist in this view";
            gridView1.GridControl = _calTestGrid;
            gridView1.GrouperSorter = null;
            gridView1.GroupingTooltip = null;
            gridView1.HasAction = false;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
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
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Magnification";
            gridColumn1.FieldName = "ObjectiveName";
            gridColumn1.MaxWidth = 100;
            gridColumn1.MinWidth = 100;
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Set by code";
            gridColumn2.FieldName = "CubeName";
            gridColumn2.MaxWidth = 125;
            gridColumn2.MinWidth = 125;
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 125;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Date/Time";
            gridColumn3.DisplayFormat.FormatString = "G";
            gridColumn3.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn3.FieldName = "DateTime";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 102;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Result";
            gridColumn4.FieldName = "Result";
            gridColumn4.MaxWidth = 60;
            gridColumn4.MinWidth = 60;
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 60;
            // 
            // _calTestGrid
            // 
            _calTestGrid.ExpandColumnCaption = "";
            _calTestGrid.Location = new Point(3, 43);
            _calTestGrid.MainView = gridView1;
            _calTestGrid.Name = "_calTestGrid";
            _calTestGrid.ReverseScrollWheel = false;
            _calTestGrid.Size = new Size(414, 128);
            _calTestGrid.TabIndex = 4;
            _calTestGrid.ViewCollection.AddRange(new BaseView[] { gridView1 });
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.BackColor = Color.FromArgb(120, 120, 120);
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            groupControl1.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            groupControl1.AppearanceCaption.Options.UseBackColor = true;
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.AppearanceCaption.Options.UseForeColor = true;
            groupControl1.Controls.Add(_calTestGrid);
            groupControl1.HeaderHeight = 36;
            groupControl1.Location = new Point(2, 0);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new Size(421, 175);
            groupControl1.TabIndex = 10;
            groupControl1.Text = "Fluorescence Calibration";
            // 
            // FLRCalTests
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(groupControl1);
            Name = "FLRCalTests";
            Size = new Size(426, 181);
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)_calTestGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ResumeLayout(false);

        }


        #endregion

        private System.ComponentModel.IContainer components = null;
        private CustomGridView gridView1;
        private CustomGridControl _calTestGrid;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private SnGroupBox groupControl1;
        /// <summary>
        /// These are set only by LoadContext and are read only when building the tray confirmation
        /// prompt.
        /// </summary>
        private BuildType BuildType;
        private IcEdition IcEdition;

        #endregion
    }
}
