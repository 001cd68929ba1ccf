/*
 * Implements a wizard page that embeds a scrollable deep-view vessel viewer for picking image
 * sites for subpopulation gating. The viewer is loaded only when the view model raises
 * OnInitialize, using the scan vessel, job and deep-view providers supplied by the wizard manager
 * and its gating API. Selection is synced in both directions. Changes to the viewer's export sites
 * are passed to the view model as a well selection, and changes to the view model's replicate
 * wells become a custom image selection in the viewer. Activating and deactivating the page
 * bracket the viewer's wizard transitions and switch whole-well selection on and off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Exports.DeepViews;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.VesselViewing;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes;
using Swell = Solletra.IncuCyte.Models.Domain.Vessels.Swell;
using TableLayoutPanel = Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.WizardTableLayout;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
  [ViewType("Analysis.Subpopulation.SelectImageSite")]
  public class SelectImageSiteView : SelectImageSiteViewBase
  {
    private IContainer components = null;
    private MVVMContext _mvvmContext;
    private ScrollableDvControlFormControl _deepViewControl;

    public SelectImageSiteView()
    {
      ViewModel = _mvvmContext.GetViewModel<SelectImageSiteViewModel>();
      _mvvmContext.RegisterService(this);

      InitializeStyles();
      InitializeProperties();
      InitializeEventing();

      MVVMContextFluentAPI<SelectImageSiteViewModel> fluentApi = _mvvmContext.OfType<SelectImageSiteViewModel>();
      InitializeBindings(fluentApi);
      BindCommands(fluentApi);

      // The viewer setup waits for OnInitialize because it needs the manager's job, scan vessel
      // and viewport state.
      ViewModel.OnInitialize += () =>
      {
        var manager = ViewModel.Manager;
        ISubPopGatingAnalysisWizardApi api = manager.GatingWizardApi;
        SearchJob searchJob = null;
        // Without a job, searchJob stays null and is passed to LoadContext as null.
        if (manager.Job != null)
        {
          searchJob = api.GetSearchJob(manager.Job.ID);
        }

        ScanVessel scanVessel = manager.ScanVessel;
        DvDataFetcher dataFetcher = new DvDataFetcher(api.DeepViewImageProviderApi());
        // manager.ScanVessel is dereferenced with no null check, so it must be set before
        // OnInitialize is raised.
        TimeRangeScanPatternSet timeRangeScanPatterns = api.GetScannedScanPatterns(scanVessel.ID());
        ScanDateTime firstScan = api.VesselFirstScannedAt(scanVessel.ID());

        // The flag is set on the same ViewPortInfo object that is handed to LoadContext below, so
        // the viewer receives it at load time.
        manager.ViewPortInfo.ForceMinZoom = true;

        _deepViewControl.LoadContext(scanVessel.ID(), dataFetcher, timeRangeScanPatterns,
          firstScan, api.DeepViewDemoApi(),
          new DvSubPopGatingSelectionMode(),
          manager.SerializedConfigManager,
          manager.ViewPortInfo,
          false, null,
          searchJob,
          scanVessel.ScanTime());

        _deepViewControl.DvPlateMapControls.ParentVm = ViewModel;

        // Export-site changes are subscribed only after the viewer's context is loaded.
        _deepViewControl.UiState.ExportSitesChanged += OnImageSelectionChanged;
      };
    }

    /// <summary>
    /// The three Initialize hooks are empty and run in this order from the constructor, before the
    /// bindings are set up.
    /// </summary>
    public void InitializeStyles()
    {
    }

    public void InitializeProperties()
    {
    }

    public void InitializeEventing()
    {
    }

    private void InitializeBindings(MVVMContextFluentAPI<SelectImageSiteViewModel> fluentApi)
    {
      // Every new ReplicateSelections list from the view model replaces the viewer's image
      // selection.
      fluentApi.SetTrigger(vm => vm.ReplicateSelections, OnVmReplicateWellsChanged);
    }

    private void BindCommands(MVVMContextFluentAPI<SelectImageSiteViewModel> fluentApi)
    {
    }

    protected override void OnActivateView()
    {
      // The viewer's transition hook runs first, then whole-well selection is enabled for as long
      // as the page is active.
      base.OnActivateView();
      _deepViewControl.AfterWizardTransition();
      _deepViewControl.UiState.ImageCollectionSelectionMode.SelectAllImagesInWell = true;

      // AvailableSwells is refreshed on each activation from the scan pattern that applies at the
      // vessel's scan time.
      ViewModel.AvailableSwells = _deepViewControl.UiState.Job.ScanPattern(_deepViewControl.UiState.ScanVessel.ScanTime()).Swells.ToList();
    }

    protected override void OnDeactivateView()
    {
      // This mirrors OnActivateView, undoing the whole-well selection mode when leaving the page.
      base.OnDeactivateView();
      _deepViewControl.BeforeWizardTransition();
      _deepViewControl.UiState.ImageCollectionSelectionMode.SelectAllImagesInWell = false;
    }

    private void OnImageSelectionChanged()
    {
      var selection = _deepViewControl.UiState.ExportSites;
      // The view model converts the selected image sites into a well selection.
      ViewModel.ConvertImageSelectionToWellSelection(selection);
    }

    void OnVmReplicateWellsChanged(System.Collections.Generic.List<Swell> swells)
    {
      var selectedImageSites = new System.Collections.Generic.List<ImageSite>();
      foreach (Swell swell in swells)
      {
        // Swells outside the current scan pattern are skipped. For example, with wells A1 and B2
        // requested and only A1 scanned, the viewer gets a single site.
        if (!_deepViewControl.UiState.Job.ScanPattern(_deepViewControl.UiState.ScanVessel.ScanTime()).Swells.Contains(swell))
        {
          continue;
        }

        // Each kept swell is represented by its site 0.
        ImageSite imageSite = new ImageSite(swell, new SwellSite(0));
        selectedImageSites.Add(imageSite);
      }

      // An empty or fully filtered list is passed on as an empty custom collection.
      _deepViewControl.UiState.ImageCollectionSelectionMode.SelectCustomCollection(selectedImageSites);
    }

    protected override void Dispose(bool disposing)
    {
      // Disposing components also disposes the MVVM context created with that container.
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
      ExportDesignerSettingsContext exportDesignerSettingsContext1 = new ExportDesignerSettingsContext();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectImageSiteView));
      this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
      this._deepViewControl = new Solletra.IncuCyte.Win.VesselViewing.ScrollableDvControlFormControl();
      ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
      this.SuspendLayout();
      // 
      // _mvvmContext
      // 
      this._mvvmContext.ContainerControl = this;
      this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.SelectImageSiteViewModel);
      // 
      // _deepViewControl
      // 
      this._deepViewControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._deepViewControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(40)))), ((int)(((byte)(64)))));
      this._deepViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
      exportDesignerSettingsContext1.CropPercent = ((System.Drawing.RectangleF)(resources.GetObject("exportDesignerSettingsContext1.CropPercent")));
      exportDesignerSettingsContext1.FramesPerSecond = 1;
      exportDesignerSettingsContext1.Quality = 9;
      exportDesignerSettingsContext1.Scale = 1F;
      this._deepViewControl.ExportSettingsContext = exportDesignerSettingsContext1;
      this._deepViewControl.Location = new System.Drawing.Point(0, 0);
      this._deepViewControl.Name = "_deepViewControl";
      this._deepViewControl.PreviewProgressBarHeight = 20;
      this._deepViewControl.Size = new System.Drawing.Size(792, 524);
      this._deepViewControl.TabIndex = 0;
      // 
      // SelectImageSiteView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this._deepViewControl);
      this.Name = "SelectImageSiteView";
      this.Size = new System.Drawing.Size(792, 524);
      ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion Component Designer generated code
  }

  /// <summary>
  /// Gives the view a non-generic base class bound to SelectImageSiteViewModel.
  /// </summary>
  public class SelectImageSiteViewBase : IcControlViewBase<SelectImageSiteViewModel>
  {
  }
}
