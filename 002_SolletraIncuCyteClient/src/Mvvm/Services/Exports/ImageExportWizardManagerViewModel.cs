using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport;
using Solletra.IncuCyte.Exports.DeepViews;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.Log;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Exports
{
    /// <summary>
    /// The image and movie export wizard: its pages share the export context, and completing it
    /// hands the file description to the image export service that opened it.
    /// </summary>
    public class ImageExportWizardManagerViewModel : ExportWizardManagerViewModelBase
    {
        [BindableProperty(false)]
        public DvImageExportType ExportType { get; private set; }

        [BindableProperty(false)]
        public IImageExportApi Api { get; private set; }

        [BindableProperty(false)]
        public DvImageExportContext ExportContext { get; private set; }

        [BindableProperty(false)]
        public string SerializedConfigManager { get; private set; }

        [BindableProperty(false)]
        public DvViewportInfo ViewPortInfo { get; private set; }

        [BindableProperty(false)]
        public GUILogger Logger => GUILogger.Instance;

        /// <summary>Time stamps count from the experiment start rather than the first exported scan.</summary>
        [BindableProperty(false)]
        public bool AlignTimestampsWithExport => Api.UserPrefs().AlignExportTimeStampWithExperiment;

        /// <summary>
        /// A quick export opens on the designer before its window is shown, so messages wait for
        /// the window; in the full wizard the window is already up.
        /// </summary>
        [BindableProperty(false)]
        public bool ShowLoadingMessageImmediate => !(ExportType is DvQuickExport);

        /// <summary>As displayed (blended, designed) or as stored (the saved image types); pages follow it.</summary>
        [BindableProperty(false)]
        public bool IsAsDisplayed
        {
            get { return ExportContext.IsAsDisplayed; }
            set
            {
                ExportContext.IsAsDisplayed = value;
                UpdateSkippedPages();
            }
        }

        [Command(false)]
        public void LoadContext(DvImageExportType exportType, IImageExportApi api, DvImageExportContext context,
            string serializedConfigManager, DvViewportInfo viewPortInfo)
        {
            ExportType = exportType;
            Api = api;
            ExportContext = context;
            SerializedConfigManager = serializedConfigManager;
            ViewPortInfo = viewPortInfo;
        }

        public override IEnumerable<string> GetPageViews()
        {
            return new[]
            {
                "ImageAndMoveExport.ExportType", "ImageAndMoveExport.SelectImageSite",
                "ImageAndMoveExport.SelectTimeAndSequence", "ImageAndMoveExport.SelectImageType",
                "ImageAndMoveExport.ExportDesigner", "ImageAndMoveExport.SpecifyFileInfo"
            };
        }

        /// <summary>Each page says whether it is shown for this kind of export.</summary>
        [Command(false)]
        public void UpdateSkippedPages()
        {
            if (Wizard == null)
                return;
            foreach (var page in Wizard.Pages.OfType<ImageExportPageViewModel>())
                page.IsSkipped = page.IsSkippedFor(ExportType is DvQuickExport, IsAsDisplayed);
        }

        public override bool CanComplete() => ExportContext?.SequenceExportFileInfo?.Exporter != null;

        public override bool Complete()
        {
            var service = ((ISupportParentViewModel)this).ParentViewModel as IImageExportService
                ?? DevExpress.Mvvm.ServiceContainer.Default.GetService<IImageExportService>();
            return service.LaunchExport(ExportContext.SequenceExportFileInfo, this);
        }
    }
}
