/*
 * A wizard page that hosts a deep-view vessel control for picking which image sites to export.
 * When the view model raises OnInitialize, it gathers the optional search job, a data fetcher, the
 * scanned scan patterns and the vessel's first-scan time, then loads them into the control. Site
 * selections flow into the shared export context on every change and again on each activation.
 * Changing sites also resets export times and designer config. Leaving the page builds a blender
 * delay loader from the control's state and hands it to the image export provider.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsDisplayed;
using System;
using System.Collections.Generic;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Exports;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes;
using Solletra.Log;

namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport
{
    [ViewType("ImageAndMoveExport.SelectImageSite")]
    public partial class SelectImageSiteView : SelectImageSitePageViewBase
    {
        public SelectImageSiteView()
        {
            ViewModel = _mvvmContext.GetViewModel<SelectImageSitePageViewModel>();
            _mvvmContext.RegisterService(this);
            // The handler reads Manager and ExportContext only when OnInitialize fires, not when
            // the constructor runs.
            ViewModel.OnInitialize += () =>
                                          {
                                              // Stays null when the context has no job id, and
                                              // that null is passed straight to LoadContext.
                                              SearchJob searchJob = null;
                                              if (ViewModel.Manager.ExportContext.JobId != null)
                                              {
                                                  searchJob = ViewModel.Manager.Api.GetSearchJob(ViewModel.Manager.ExportContext.JobId.Value);
                                              }
                                              var api = ViewModel.Manager.Api.DeepViewDemoApi();
                                              var dvDataFetcher = new DvDataFetcher(api.DeepViewImageProviderApi());
                                              var scannedScanPatterns = api.DeepViewImageProviderApi().GetScannedScanPatterns(ViewModel.Manager.ExportContext.VesselId);
                                              var firstScannedAt = api.ImageSiteNavigationAndImageDetailsApi().ImageSiteNavigatorApi().VesselFirstScannedAt(ViewModel.Manager.ExportContext.VesselId);
                                              // A LoadContext failure is written to both the trace
                                              // and the GUI log and then swallowed, so the page
                                              // still opens with whatever the control managed to
                                              // load.
                                              try
                                              {
                                                 _dvControl.LoadContext(ViewModel.Manager.ExportContext.VesselId, dvDataFetcher, scannedScanPatterns, firstScannedAt, api, new DvImageExportSelectionMode(), 
                                                                        ViewModel.Manager.SerializedConfigManager, ViewModel.Manager.ViewPortInfo, false, null, 
                                                                        searchJob, ViewModel.Manager.ExportContext.InitialScanDateTime, null, false, null, null);
                                              }
                                              catch (Exception ex)
                                              {
                                                  SnTrace.WriteLine(ex);
                                                  GUILogger.Instance.WriteLog(ex);
                                              }
                                              // Subscribed after the load attempt whether or not
                                              // it succeeded.
                                              _dvControl.UiState.ExportSitesChanged += UiState_ExportSitesChanged;
                                          };
        }

        /// <summary>
        /// The page starts valid with back and forward enabled, so no site selection is needed to
        /// continue.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ViewModel.IsValid = true;
            ViewModel.CanGoBack = true;
            ViewModel.Manager.Wizard.CanGoForward = true;
        }

        /// <summary>
        /// A new site selection discards later wizard choices: export times become an empty list
        /// and the designer config is set to null, so following pages must rebuild them.
        /// </summary>
        private void UiState_ExportSitesChanged()
        {
            ViewModel.Manager.ExportContext.ExportSites = _dvControl.UiState.ExportSites;
            ViewModel.Manager.ExportContext.ExportSitesImagesPerWell = _dvControl.UiState.ExportSiteImagesPerWell;
            ViewModel.Manager.ExportContext.ExportTimes = new List<ScanDateTime>();
            ViewModel.Manager.ExportContext.ExportDesignerConfig = null; 
        }

        protected override void OnActivateView()
        {
            base.OnActivateView();
            // Copies the sites again on activation so the context matches the control even when no
            // change event fired, for example when the user returns from another page.
            ViewModel.Manager.ExportContext.ExportSites = _dvControl.UiState.ExportSites;
            ViewModel.Manager.ExportContext.ExportSitesImagesPerWell = _dvControl.UiState.ExportSiteImagesPerWell;
            _dvControl.AfterWizardTransition();
        }

        protected override void OnDeactivateView()
        {
            base.OnDeactivateView();
            // BeforeWizardTransition is called before the loader below is built from the control's
            // UiState.
            _dvControl.BeforeWizardTransition();
            IDeepViewDemoApi demoApi = ViewModel.Manager.Api.DeepViewDemoApi();
            // The loader is created from the current UiState and this view, then stored on the
            // export provider for later steps.
            IncuCyte.Models.Domain.Images.Exports.BlenderExportDelayLoader blenderDelayLoader = DvImageAndMovieExporter.CreateBlenderDelayLoader(demoApi.DeepViewImageProviderApi(), _dvControl.UiState, this);
            ViewModel.Manager.ExportContext.ImageExportProviderContext.ImageExportProvider.BlenderDelayLoader = blenderDelayLoader;
        }
    }

    public class SelectImageSitePageViewBase : IcControlViewBase<SelectImageSitePageViewModel>
    {
    }
}
