/*
 * Implements a wizard page that lists existing gating processing definitions in a grid and shows
 * the selected one in a read-only side editor. The view model's ProcDefs list drives the grid
 * through a trigger, and the grid's selection events flow back through SelectProcDef. That method
 * loads the editor and hands the view model a fresh copy of the selection. Double-clicking a
 * definition advances the wizard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Jobs.ProcDefs;
using Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
  [ViewType("Analysis.Subpopulation.SelectExistingDefinition")]
  public class SelectExistingGatingDefView : SelectExistingGatingDefViewBase
  {
    private IContainer components = null;
    private MVVMContext _mvvmContext;
    private WizardTableLayout _table;
    private ProcDefEditor _procDefEditor;
    private Panel _gridPanel;
    private ProcDefGrid _procDefGrid;

    /// <summary>
    /// The constructor body uses _mvvmContext and _procDefGrid without creating them, so they must
    /// already exist by the time it runs.
    /// </summary>
    public SelectExistingGatingDefView()
    {
      ViewModel = _mvvmContext.GetViewModel<SelectExistingGatingDefViewModel>();
      _mvvmContext.RegisterService(this);

      MVVMContextFluentAPI<SelectExistingGatingDefViewModel> fluentApi = _mvvmContext.OfType<SelectExistingGatingDefViewModel>();
      BindCommands(fluentApi);

      // These settings override the designer values for the same grid; the context menu is enabled
      // there and turned off here.
      _procDefGrid.ShowContextMenu = false;
      _procDefGrid.SelectedRowChanged += _procDefGrid_ProcDefSelected;
      // The grid's ProcDefSelected event is treated as a confirm action and moves the wizard on,
      // not as a selection change.
      _procDefGrid.ProcDefSelected += _procDefGrid_DoubleClick;
      _procDefGrid.ObjectiveColumnVisible = false;
      _procDefGrid.FilterColumnVisible = false;
      _procDefGrid.ReadOnlyColumnVisible = false;

      _procDefGrid.MaximizeGridSizeAndHideButtons();
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
      // Each time the page becomes visible, the editor and the view model are resynced with
      // whatever row the grid currently holds.
      if (Visible)
      {
        SelectProcDef();
      }
    }

    private void BindCommands(MVVMContextFluentAPI<SelectExistingGatingDefViewModel> fluentApi)
    {
      // The grid is rebuilt on every change to ProcDefs, not just the first one.
      fluentApi.SetTrigger(vm => vm.ProcDefs, LoadProcDefGrid);
    }

    private void LoadProcDefGrid(IEnumerable<ProcDef> procDefs)
    {
      var procDefContext = new AnalysisGatingProcDefContext(ViewModel.ProcDefGridApi, procDefs);
      _procDefGrid.LoadContext(procDefContext);
      _procDefGrid.UseWaitService = false;
      // On an empty list no row is selected, so SelectedProcDef stays null.
      if (procDefs.Any())
      {
        _procDefGrid.GridSelectProcDef(procDefs.FirstOrDefault());
      }
      UpdateColumnChooserVisibility(true);
    }

    void _procDefGrid_DoubleClick()
    {
      ViewModel.Manager.Wizard.GoToNextPage();
    }

    public event Action SelectionChanged;
    void _procDefGrid_ProcDefSelected()
    {
      SelectProcDef();
    }

    void SelectProcDef()
    {
      // Listeners are told before the null check, so they also hear about a cleared selection.
      if (SelectionChanged != null)
      {
        SelectionChanged();
      }
      // Redrawing of the editor is suspended while it reloads and expands its first segment.
      using (new DrawingSuspender(_procDefEditor))
      {
        SubPopGatingProcDef procDef = SelectedProcDef;
        if (procDef == null)
        {
          // Returning here leaves the method entirely, so the view model's SelectedProcDef keeps
          // its previous value when nothing is selected.
          return;
        }

        _procDefEditor.LoadContext(procDef, ViewModel.ImageStackGridApi, false, false, false, true);
        _procDefEditor.ExpandFirstAvailableSegment(false);
      }
      // The view model gets a copy built with its own usage flag, copying user and scan vessel, so
      // edits never touch the listed definition.
      ViewModel.SelectedProcDef = (SubPopGatingProcDef) SelectedProcDef.CreateCopy(isUseExistingUsage:ViewModel.IsUseExistingUsage, copyingUser:ViewModel.CopyingUser, selectedScanVessel:ViewModel.SelectedScanVessel);
    }

    public void TransitionCompleted()
    {
      if (SelectedProcDef == null)
      {
        return;
      }
      // Segment expansion on load is only re-enabled when a definition is actually selected.
      _procDefEditor.ExpandFirstSegmentOnLoad = true;
    }

    public SubPopGatingProcDef SelectedProcDef
    {
      get
      {
        // The grid holds a search-result row, and only its ID is used to look up the full
        // definition in ViewModel.ProcDefs.
        if (_procDefGrid.SelectedSearchProcDef == null)
        {
          return null;
        }
        int selectedId = _procDefGrid.SelectedSearchProcDef.ID;
        // If IDs repeat, the first match in ProcDefs wins.
        var result = ViewModel.ProcDefs.Where(p => p.ID == selectedId).FirstOrDefault();
        SnAssert.NotNull(result);
        return result;
      }
    }

    public void UpdateColumnChooserVisibility(bool visible)
    {
      if (visible)
      {
        _procDefGrid.ReShowColumnChooser();
        return;
      }
      _procDefGrid.HideColumnChooser();
    }

    #region Messaging

    public bool IsOkToCloseMessaged()
    {
      // Closing is never blocked by this page.
      return true;
    }

    #endregion Messaging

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
      this.components = new System.ComponentModel.Container();
      this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
      this._table = new Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.WizardTableLayout();
      this._procDefEditor = new Solletra.IncuCyte.Win.Jobs.ProcDefEditor();
      this._gridPanel = new System.Windows.Forms.Panel();
      this._procDefGrid = new Solletra.IncuCyte.Win.Jobs.ProcDefs.ProcDefGrid();
      ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
      this._table.SuspendLayout();
      this._gridPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // _mvvmContext
      // 
      this._mvvmContext.ContainerControl = this;
      this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.SelectExistingGatingDefViewModel);
      // 
      // _table
      // 
      this._table.ColumnCount = 2;
      this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 325F));
      this._table.Controls.Add(this._procDefEditor, 1, 0);
      this._table.Controls.Add(this._gridPanel, 0, 0);
      this._table.Dock = System.Windows.Forms.DockStyle.Fill;
      this._table.Location = new System.Drawing.Point(0, 0);
      this._table.Name = "_table";
      this._table.RowCount = 1;
      this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._table.Size = new System.Drawing.Size(959, 531);
      this._table.TabIndex = 7;
      // 
      // _procDefEditor
      // 
      this._procDefEditor.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
      this._procDefEditor.Appearance.Options.UseBackColor = true;
      this._procDefEditor.AutoSize = true;
      this._procDefEditor.CollapseTriggered = null;
      this._procDefEditor.Dock = System.Windows.Forms.DockStyle.Right;
      this._procDefEditor.ExpandFirstSegmentOnLoad = true;
      this._procDefEditor.FlyoutPanel = null;
      this._procDefEditor.Location = new System.Drawing.Point(634, 0);
      this._procDefEditor.Margin = new System.Windows.Forms.Padding(0);
      this._procDefEditor.MinimumSize = new System.Drawing.Size(325, 500);
      this._procDefEditor.Name = "_procDefEditor";
      this._procDefEditor.ShowTitleElement = true;
      this._procDefEditor.Size = new System.Drawing.Size(325, 531);
      this._procDefEditor.TabIndex = 0;
      // 
      // _gridPanel
      // 
      this._gridPanel.Controls.Add(this._procDefGrid);
      this._gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._gridPanel.Location = new System.Drawing.Point(3, 3);
      this._gridPanel.Name = "_gridPanel";
      this._gridPanel.Size = new System.Drawing.Size(628, 525);
      this._gridPanel.TabIndex = 1;
      // 
      // _procDefGrid
      // 
      this._procDefGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._procDefGrid.AutoScroll = true;
      this._procDefGrid.FilterColumnVisible = false;
      this._procDefGrid.Location = new System.Drawing.Point(0, 0);
      this._procDefGrid.MinimumSize = new System.Drawing.Size(628, 525);
      this._procDefGrid.Name = "_procDefGrid";
      this._procDefGrid.ObjectiveColumnVisible = false;
      this._procDefGrid.ReadOnlyColumnVisible = false;
      this._procDefGrid.ShowContextMenu = true;
      this._procDefGrid.Size = new System.Drawing.Size(628, 525);
      this._procDefGrid.TabIndex = 0;
      this._procDefGrid.UseWaitService = true;
      // 
      // SelectExistingGatingDefView
      // 
      this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this._table);
      this.Name = "SelectExistingGatingDefView";
      this.Size = new System.Drawing.Size(959, 531);
      ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
      this._table.ResumeLayout(false);
      this._table.PerformLayout();
      this._gridPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion Component Designer generated code
  }

  /// <summary>
  /// Gives the view a non-generic base class bound to SelectExistingGatingDefViewModel.
  /// </summary>
  public class SelectExistingGatingDefViewBase : IcControlViewBase<SelectExistingGatingDefViewModel>
  {
  }
}
