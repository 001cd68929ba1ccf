using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Exports.DeepViews;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Exports
{
    /// <summary>
    /// How the image and movie export wizard was started: it presets the export context before the
    /// wizard opens.
    /// </summary>
    public abstract class DvImageExportType
    {
        public abstract void InitializeContext(DvImageExportContext context);
    }

    /// <summary>
    /// The export button of the deep view: every choice is left to the wizard's pages.
    /// </summary>
    public class DvStandardExportType : DvImageExportType
    {
        public override void InitializeContext(DvImageExportContext context)
        { }
    }

    /// <summary>
    /// Export of the one image site under the mouse, at the vessel's scan time, as an image set.
    /// </summary>
    public abstract class DvQuickExport : DvImageExportType
    {
        protected DvQuickExport(ImageSite imageSite, ScanVessel scanVessel, ISequenceProcessorFactory factory)
        {
            ImageSite = imageSite;
            ScanVessel = scanVessel;
            Factory = factory;
        }

        public ImageSite ImageSite { get; private set; }
        public ScanVessel ScanVessel { get; private set; }
        public ISequenceProcessorFactory Factory { get; private set; }

        protected abstract bool IsAsDisplayed { get; }

        public override void InitializeContext(DvImageExportContext context)
        {
            context.IsMovie = false;
            context.IsAsDisplayed = IsAsDisplayed;
            context.ExportSites = new List<ImageSite> { ImageSite };
            context.ExportSitesImagesPerWell = 1;
            context.ExportTimes = new List<ScanDateTime> { ScanVessel.ScanTime() };
            context.SelectedFactory = Factory;
            // The pick of the skipped time and sequence type page: the first type the factory accepts.
            context.SelectedImageType = context.AllDescriptions.FirstOrDefault(d => Factory.AcceptsExportFormat(d));
        }
    }

    public class DvAsDisplayedQuickExportType : DvQuickExport
    {
        public DvAsDisplayedQuickExportType(ImageSite imageSite, ScanVessel scanVessel, ISequenceProcessorFactory factory)
            : base(imageSite, scanVessel, factory)
        { }

        protected override bool IsAsDisplayed => true;
    }

    public class DvAsStoredQuickExportType : DvQuickExport
    {
        public DvAsStoredQuickExportType(ImageSite imageSite, ScanVessel scanVessel, ISequenceProcessorFactory factory)
            : base(imageSite, scanVessel, factory)
        { }

        protected override bool IsAsDisplayed => false;
    }
}
