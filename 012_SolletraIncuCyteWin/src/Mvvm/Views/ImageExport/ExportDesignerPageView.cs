/*
 * Hosts an export designer control as a wizard page, bound to ExportDesignerPageViewModel through
 * a DevExpress MVVM context. On activation it reads crop, frame rate, scale and quality from the
 * shared export context. If no designer config is stored there yet, it also gives the designer a
 * deferred loader that walks the export sequences and returns the first frame with a usable image.
 * On deactivation it writes the designer's config and settings back to the export context, so the
 * next activation skips reloading. A large-image warning is shown at most once per view instance.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsDisplayed;
using System;
using System.Windows.Forms;
using DevExpress.Utils.MVVM.UI;
using DevExpress.Utils.MVVM;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Exports.DeepViews;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Exports;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport
{
    [ViewType("ImageAndMoveExport.ExportDesigner")]
    public class ExportDesignerPageView : ExportDesignerPageViewBase
    {
        private ToolTip _tt = new ToolTip();
        private bool _largeMessageShownOnce;

        private DvFlyoutButtonImageManager _sel = new DvFlyoutButtonImageManager();
        private DvFlyoutButtonImageManager _dSel = new DvFlyoutButtonImageManager();
        private IContainer components;
        private MVVMContext _mvvmContext;
        private Solletra.IncuCyte.Win.Exports.ExportDesigner exportDesigner1;
        public ExportDesignerPageView()
        {
            // Relies on InitializeComponent, the override below, having already created
            // _mvvmContext; otherwise this dereferences null.
            ViewModel = _mvvmContext.GetViewModel<ExportDesignerPageViewModel>();
            // Registers this view with the MVVM context so the view model can resolve it as a
            // service.
            _mvvmContext.RegisterService(this);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The page is marked valid, and back and forward navigation are allowed, every time it
            // loads, whatever the designer state.
            ViewModel.IsValid = true;
            ViewModel.CanGoBack = true;

            ViewModel.Manager.Wizard.CanGoForward = true;
        }

        /// <summary>
        /// Re-enumerates the export sites on each read; passed into the after-load context.
        /// </summary>
        private bool ExportContainsMultipleSequences => ViewModel.Manager.ExportContext.ExportSites.Count() > 1;

        /// <summary>
        /// Called through the delegate handed to the designer, not directly. Returns the first
        /// frame that yields an image, or null after telling the user nothing is exportable.
        /// </summary>
        private ExportDesignerAfterLoadContext LoadExportDesignerContext()
        {
            var vesselId = ViewModel.Manager.ExportContext.VesselId;
            var scanDateTime = ViewModel.Manager.ExportContext.InitialScanDateTime;

            var scanv = ViewModel.Manager.Api.DeepViewDemoApi().GetScanVessel(vesselId, scanDateTime);
            var sequences = ImageExportService.CreateSequences(ViewModel.Manager.ExportContext, ViewModel.Manager.Api.UserPrefs().AlignExportTimeStampWithExperiment);

            // if no sequences, show message and return null
            var areaName = scanv.VesselType().Terminology.GetImagableAreaName(false, scanv.AcquisitionType().AllWell);
            // Distinct Swell values decide the plural form in the no-sequences message. Sites in
            // A1, A1 and B2 give 2, so the plural area name is used.
            var swellCount = ViewModel.Manager.ExportContext.ExportSites.Select(s => s.Swell).Distinct().Count();
            var wellTerminologyPluralAsNeeded =
                scanv.VesselType().Terminology.GetImagableAreaName(swellCount > 1, scanv.AcquisitionType().AllWell);

            // Stays true only if the very first state tried, in the first sequence, gives the
            // image; any skipped state or finished sequence clears it.
            var first = true;
            var prov = ViewModel.Manager.ExportContext.ImageExportProviderContext.ImageExportProvider;

            foreach (var sspec in sequences)
            {
                while (sspec.SequenceProvider.MoveNextForDesignerLoad())
                {
                    if (sspec.SequenceProvider != null
                        && sspec.SequenceProvider.CurrentImageExportProviderState != null)
                    {
                        var fp = sspec.SequenceProvider.CurrentImageExportProviderState.ExportFormatProvider(DefaultImageTypeCodeForDesigner);
                        if (fp != null)
                        {
                            // Cloning gives the returned context its own image, which outlives the
                            // provider state disposed below.
                            if (fp.Image.Clone() is System.Drawing.Image img)
                            {
                                var islp = new ExportDesignerImageSetProvider(prov, DefaultImageTypeCodeForDesigner, sspec.Area, sspec.Site);
                                var ctx = new ExportDesignerAfterLoadContext(sspec.SequenceProvider.CurrentImageExportProviderState.ImageSize,
                                sspec.SequenceProvider.CurrentImageExportProviderState.ImageStackTimeSpace.ScanDateTime.ToDateTime(),
                                sspec.SequenceProvider.CurrentImageExportProviderState.ImageMarkExportContext, islp,
                                sspec.SequenceProvider.CurrentImageExportProviderState.ImageExportApi.MovieSettingsApi(),
                                img, sspec.Area, sspec.Site, first, areaName, ExportContainsMultipleSequences);

                                // Disposed only after every value the context needs has been read
                                // from the state.
                                sspec.SequenceProvider.CurrentImageExportProviderState.Dispose();

                                return ctx;
                            }
                        }
                    }
                    first = false;
                }

                first = false;
            }

            // Reached only when every sequence is exhausted without an image. Invoke shows the
            // message on this control's thread.
            Invoke(new Action(delegate
            {
                ServiceContainer.Default.GetRequiredService<IExportMessageService>().NoExportableSequences(this, wellTerminologyPluralAsNeeded);
            }));
            return null;
        }

        /// <summary>
        /// The image type requested from every format provider, and passed to the designer on load.
        /// </summary>
        private string DefaultImageTypeCodeForDesigner => "blended_display" + "_tiff";

        protected override void OnDeactivateView()
        {
            base.OnDeactivateView();
            // Storing a non-null config is what makes OnActivateView skip LoadContext next time.
            var cfg = exportDesigner1.ExportDesignerConfig;
            //save config to context
            ViewModel.Manager.ExportContext.ExportDesignerConfig = cfg;
            var ctx = ViewModel.Manager.ExportContext;
            ctx.ExportDesignerCropPercent = cfg.CropPercent;
            ctx.ExportDesignerFps = cfg.FramesPerSecond;
            ctx.ExportDesignerScale = cfg.ImageScale;
            ctx.ExportDesignerQuality = cfg.Quality;
        }
        protected override void OnActivateView()
        {
            base.OnActivateView();

            try
            {

                var ctx = ViewModel.Manager.ExportContext;

                // On first activation these are whatever defaults the export context holds.
                var cropPct = ctx.ExportDesignerCropPercent;
                var fps = ctx.ExportDesignerFps;
                var scale = ctx.ExportDesignerScale;
                var quality = ctx.ExportDesignerQuality;
                // Loading happens only without a saved config; the designer receives lp and calls
                // LoadExportDesignerContext itself.
                if (ViewModel.Manager.ExportContext.ExportDesignerConfig == null)
                {
                    Func<ExportDesignerAfterLoadContext> lp = () => LoadExportDesignerContext();

                    var movieSpeed = ViewModel.Manager.ExportContext.ImageExportProviderContext;



                    exportDesigner1.LoadContext(ViewModel.Manager.Api.UserPrefs(),
                        ViewModel.Manager.ExportContext, lp, cropPct,
                        Size.Empty,
                        quality, fps, DefaultImageTypeCodeForDesigner, ViewModel.Manager.ShowLoadingMessageImmediate, ViewModel.Manager.Api);
                }

                // Runs on every activation, so saved values are reapplied even when loading was
                // skipped.
                exportDesigner1.ApplySettings(cropPct, scale, quality, fps, autoScale: ViewModel.DoAutoScaling);
            }
            catch (Exception e)
            {
                // Failures are traced and logged but not rethrown, so the warning step below still
                // runs.
                SnTrace.WriteLine(e);
                ViewModel.Manager.Logger.WriteLog(e, "ExportDesigner - ActivateView");
            }

            // When loading messages are immediate, the warning shows now; otherwise it waits for
            // the parent form's Shown event.
            if (ViewModel.Manager.ShowLoadingMessageImmediate)
            {
                ShowWarning();
            }
            else
            {
                //This is a close enough substitute....
                TopLevelControl.FindForm().Shown += ExportDesignerPageView_Shown;
            }
        }
        private void ExportDesignerPageView_Shown(object sender, EventArgs e)
        {
            ShowWarning();
        }
        private void ShowWarning()
        {
            // Shown only for large image sizes, and only once per view instance, however often
            // Shown or activation fire.
            if (ViewModel.Manager.ExportContext.IsLargeImageSize && !_largeMessageShownOnce)
            {
                ServiceContainer.Default.GetService<IImageExportMessageService>().WarnUserAllWellMovieOrImageSetExport(this, ViewModel.Manager.Api.UserPrefs());
                _largeMessageShownOnce = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns _mvvmContext, so disposing it releases the MVVM
            // context too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the MVVM context with its view model type and docks the designer to fill the
        /// page.
        /// </summary>
        protected override void InitializeComponent()
        {

            components = new System.ComponentModel.Container();
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(components);
            this.exportDesigner1 = new ExportDesigner();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();

            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsDisplayed.ExportDesignerPageViewModel);
            this.exportDesigner1.Dock = DockStyle.Fill;
            this.exportDesigner1.Location = new System.Drawing.Point(0, 0);
            this.exportDesigner1.MinimumSize = new System.Drawing.Size(940, 591);
            this.exportDesigner1.Name = "exportDesigner1";
            this.exportDesigner1.Size = new System.Drawing.Size(943, 591);
            this.exportDesigner1.TabIndex = 0;
            this.Controls.Add(this.exportDesigner1);
            this.MinimumSize = new System.Drawing.Size(935, 590);
            this.Name = "ExportDesignerPageView";
            this.Size = new System.Drawing.Size(943, 590);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
