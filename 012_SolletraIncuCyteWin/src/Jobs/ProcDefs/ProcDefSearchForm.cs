/*
 * Shows a modal picker for analysis definitions: a grid on the left lists search results, and each
 * row change loads that definition read-only into the editor panel on the right as a preview.
 * Choosing a row through the grid's ProcDefSelected event or the OK button resolves the full
 * definition through the context, stores it in SelectedProcDef and closes with OK. LoadContext
 * must be called before the grid raises events, because both handlers use _context. A caller may
 * set SelectedProcDef before showing the form to have that row preselected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Jobs.ProcDefs
{
    public class ProcDefSearchForm : IcFormBase
    {
        private IProcDefContext _context;
        /// <summary>
        /// Passed to the editor preview's LoadContext; LoadContext defaults it to true.
        /// </summary>
        private bool _allWell;
        /// <summary>
        /// Passed to GetProcDefForEditOrSelect for both the preview and the final selection.
        /// </summary>
        private bool _includeGatingJobs;

        /// <summary>
        /// Set by the caller before showing to preselect a row in OnShown; after SelectProcDef
        /// runs, holds the resolved definition, or null when none was resolved.
        /// </summary>
        public ProcDef SelectedProcDef
        {
            get;
            set;
        }

        public SearchProcDef SelectedSearchProcDef
        {
            get
            {
                return _procDefGrid.SelectedSearchProcDef;
            }
        }

        public ProcDefSearchForm()
        {
            this.IcSizeToWorkingArea();
            // Replaces the ShowContextMenu = true set in InitializeComponent, so the picker grid
            // offers no context menu.
            _procDefGrid.ShowContextMenu = false;
            _procDefGrid.SelectedRowChanged += _procDefGrid_ProcDefSelected;

            this.SelectedProcDef = null;

            _okButton.ApplyStandardLookAndFeel(_okButtonControl, true);
        }

        public void LoadContext(IProcDefContext context, bool includeGatingJobs, bool allWell = true)
        {
            _context = context;
            _allWell = allWell;
            _includeGatingJobs = includeGatingJobs;
            _procDefGrid.LoadContext(context);
        }

        void _procDefGrid_ProcDefSelected()
        {
            // Drawing is suspended while the editor is reloaded and a segment expanded, so the
            // panel is not repainted between those steps.
            using (new DrawingSuspender(this._procDefEditor))
            {
                // The preview asks for a read-only definition; if the lookup yields null, the
                // previous preview stays in the editor.
                var status = ProcDefOperationStatus.ReadOnlyProcDef;
                var pDef = _context.GetProcDefForEditOrSelect(SelectedSearchProcDef, _includeGatingJobs, ref status, null);
                if (pDef == null)
                    return;

                _procDefEditor.LoadContext(pDef, _context.ProcessingDefinitionSetupApi().ImageStackGridApi(), false, _allWell, false, true);
                _procDefEditor.ExpandFirstAvailableSegment(false);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Runs once the form is first displayed, so a value the caller set between
            // construction and showing the form is applied.
            if (this.SelectedProcDef != null)
            {
                _procDefGrid.GridSelectProcDef(this.SelectedProcDef);
            }
        }

        private void _procDefControl_ProcDefSelected()
        {
            SelectProcDef();
        }

        private void SelectProcDef()
        {
            // Starts at Success; the context may change it through ref, and
            // DisplayProcDefStatusMessage then reports the result.
            var status = ProcDefOperationStatus.Success;
            SelectedProcDef = _context.GetProcDefForEditOrSelect(SelectedSearchProcDef, _includeGatingJobs, ref status, null);
            if (SelectedProcDef == null)
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().YouMustSelectProcDefToContinue(this);
                // None keeps the dialog open instead of taking the OK result the OK button
                // assigns, so the user can pick again.
                this.DialogResult = DialogResult.None;
                return;
            }

            IncuCyteUiActions.Jobs.DisplayProcDefStatusMessage(this, status);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Matches by ID: if the selected row has ID 7, this returns the first item in pdefs whose
        /// ID is 7. It returns null when no row is selected or no item matches.
        /// </summary>
        public ProcDef FindSelectedProcDefInList(IEnumerable<ProcDef> pdefs)
        {
            if(SelectedSearchProcDef == null)
                return null;

            return pdefs.Where(p => p.ID == SelectedSearchProcDef.ID).FirstOrDefault();
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            bool showWarning = false;
            // Only in the apply-metrics context must the user confirm that existing metrics will
            // be overwritten; declining sets Cancel, which ends the dialog without selecting.
            if (_context is ApplyMetricsToProcDefContext && !ServiceContainer.Default.GetRequiredService<IProcDefMetricMessageService>().ContinueAndAnyExistingMetricsOverwritten(this))
                showWarning = true;

            if (!showWarning)
            {
                SelectProcDef();
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        #region Dispose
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
        #endregion

        #region [ Windows Form Designer generated code ] *******************
        private IContainer components;
        private ProcDefGrid _procDefGrid;
        private SnLayoutControl snLayoutControl1;
        private SnPanelWithEmptyText _emptySpace;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem _procDefGridControl;
        private LayoutControlItem _emptySpaceControl;
        private SnBlueButton _okButton;
        private LayoutControlItem _okButtonControl;
        private ProcDefEditor _procDefEditor;
        private GroupControl _procDefEditorGroupControl;
        private LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Places the grid (662 wide) and the editor group (329 wide) side by side in the top row,
        /// with the empty panel and the OK button sharing the bottom row.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._procDefGrid = new Solletra.IncuCyte.Win.Jobs.ProcDefs.ProcDefGrid();
            this.snLayoutControl1 = new Solletra.Win.Controls.SnLayoutControl();
            this._procDefEditorGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._procDefEditor = new Solletra.IncuCyte.Win.Jobs.ProcDefEditor();
            this._okButton = new Solletra.IncuCyte.Win.Controls.SnBlueButton();
            this._emptySpace = new Solletra.IncuCyte.Win.Controls.SnPanelWithEmptyText();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this._procDefGridControl = new DevExpress.XtraLayout.LayoutControlItem();
            this._emptySpaceControl = new DevExpress.XtraLayout.LayoutControlItem();
            this._okButtonControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.snLayoutControl1)).BeginInit();
            this.snLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._procDefEditorGroupControl)).BeginInit();
            this._procDefEditorGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._procDefGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._emptySpaceControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._okButtonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // _procDefGrid
            // 
            this._procDefGrid.AutoScroll = true;
            this._procDefGrid.FilterColumnVisible = false;
            this._procDefGrid.Location = new System.Drawing.Point(12, 12);
            this._procDefGrid.MinimumSize = new System.Drawing.Size(658, 556);
            this._procDefGrid.Name = "_procDefGrid";
            this._procDefGrid.ObjectiveColumnVisible = false;
            this._procDefGrid.ReadOnlyColumnVisible = false;
            this._procDefGrid.ShowContextMenu = true;
            this._procDefGrid.Size = new System.Drawing.Size(658, 556);
            this._procDefGrid.TabIndex = 0;
            this._procDefGrid.UseWaitService = true;
            this._procDefGrid.ProcDefSelected += new Action(this._procDefControl_ProcDefSelected);
            // 
            // snLayoutControl1
            // 
            this.snLayoutControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.snLayoutControl1.Controls.Add(this._procDefEditorGroupControl);
            this.snLayoutControl1.Controls.Add(this._okButton);
            this.snLayoutControl1.Controls.Add(this._emptySpace);
            this.snLayoutControl1.Controls.Add(this._procDefGrid);
            this.snLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.snLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.snLayoutControl1.MinimumSize = new System.Drawing.Size(1011, 607);
            this.snLayoutControl1.Name = "snLayoutControl1";
            this.snLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(904, 359, 450, 400);
            this.snLayoutControl1.Root = this.layoutControlGroup1;
            this.snLayoutControl1.Size = new System.Drawing.Size(1011, 607);
            this.snLayoutControl1.TabIndex = 2;
            this.snLayoutControl1.Text = "snLayoutControl1";
            // 
            // _procDefEditorGroupControl
            // 
            this._procDefEditorGroupControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._procDefEditorGroupControl.Appearance.Options.UseBackColor = true;
            this._procDefEditorGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._procDefEditorGroupControl.Controls.Add(this._procDefEditor);
            this._procDefEditorGroupControl.Location = new System.Drawing.Point(674, 12);
            this._procDefEditorGroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._procDefEditorGroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._procDefEditorGroupControl.MaximumSize = new System.Drawing.Size(325, 0);
            this._procDefEditorGroupControl.Name = "_procDefEditorGroupControl";
            this._procDefEditorGroupControl.Size = new System.Drawing.Size(325, 556);
            this._procDefEditorGroupControl.TabIndex = 7;
            this._procDefEditorGroupControl.Text = " ";
            // 
            // _procDefEditor
            // 
            this._procDefEditor.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._procDefEditor.Appearance.Options.UseBackColor = true;
            this._procDefEditor.AutoSize = true;
            this._procDefEditor.CollapseTriggered = null;
            this._procDefEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._procDefEditor.ExpandFirstSegmentOnLoad = true;
            this._procDefEditor.FlyoutPanel = null;
            this._procDefEditor.Location = new System.Drawing.Point(0, 0);
            this._procDefEditor.Margin = new System.Windows.Forms.Padding(0);
            this._procDefEditor.MinimumSize = new System.Drawing.Size(325, 500);
            this._procDefEditor.Name = "_procDefEditor";
            this._procDefEditor.ShowTitleElement = true;
            this._procDefEditor.Size = new System.Drawing.Size(325, 556);
            this._procDefEditor.TabIndex = 1;
            // 
            // _okButton
            // 
            this._okButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._okButton.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._okButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._okButton.Appearance.Options.UseBackColor = true;
            this._okButton.Appearance.Options.UseFont = true;
            this._okButton.Appearance.Options.UseForeColor = true;
            this._okButton.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this._okButton.AppearanceDisabled.Options.UseForeColor = true;
            this._okButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._okButton.Location = new System.Drawing.Point(906, 572);
            this._okButton.MaximumSize = new System.Drawing.Size(93, 23);
            this._okButton.MinimumSize = new System.Drawing.Size(93, 23);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(93, 23);
            this._okButton.StyleController = this.snLayoutControl1;
            this._okButton.TabIndex = 6;
            this._okButton.Text = "OK";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _emptySpace
            // 
            this._emptySpace.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._emptySpace.Appearance.Options.UseFont = true;
            this._emptySpace.EmptyMessage = null;
            this._emptySpace.EmptyMessageFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._emptySpace.Location = new System.Drawing.Point(12, 572);
            this._emptySpace.Name = "_emptySpace";
            this._emptySpace.Size = new System.Drawing.Size(890, 23);
            this._emptySpace.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._procDefGridControl,
            this._emptySpaceControl,
            this._okButtonControl,
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1011, 607);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // _procDefGridControl
            // 
            this._procDefGridControl.Control = this._procDefGrid;
            this._procDefGridControl.Location = new System.Drawing.Point(0, 0);
            this._procDefGridControl.Name = "_procDefGridControl";
            this._procDefGridControl.Size = new System.Drawing.Size(662, 560);
            this._procDefGridControl.TextSize = new System.Drawing.Size(0, 0);
            this._procDefGridControl.TextVisible = false;
            // 
            // _emptySpaceControl
            // 
            this._emptySpaceControl.Control = this._emptySpace;
            this._emptySpaceControl.Location = new System.Drawing.Point(0, 560);
            this._emptySpaceControl.Name = "_emptySpaceControl";
            this._emptySpaceControl.Size = new System.Drawing.Size(894, 27);
            this._emptySpaceControl.TextSize = new System.Drawing.Size(0, 0);
            this._emptySpaceControl.TextVisible = false;
            // 
            // _okButtonControl
            // 
            this._okButtonControl.Control = this._okButton;
            this._okButtonControl.Location = new System.Drawing.Point(894, 560);
            this._okButtonControl.Name = "_okButtonControl";
            this._okButtonControl.Size = new System.Drawing.Size(97, 27);
            this._okButtonControl.TextSize = new System.Drawing.Size(0, 0);
            this._okButtonControl.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this._procDefEditorGroupControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(662, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(329, 560);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // ProcDefSearchForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1011, 607);
            this.Controls.Add(this.snLayoutControl1);
            this.MinimumSize = new System.Drawing.Size(1021, 639);
            this.Name = "ProcDefSearchForm";
            this.Text = "Analysis Definition Search";
            ((System.ComponentModel.ISupportInitialize)(this.snLayoutControl1)).EndInit();
            this.snLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._procDefEditorGroupControl)).EndInit();
            this._procDefEditorGroupControl.ResumeLayout(false);
            this._procDefEditorGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._procDefGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._emptySpaceControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._okButtonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
