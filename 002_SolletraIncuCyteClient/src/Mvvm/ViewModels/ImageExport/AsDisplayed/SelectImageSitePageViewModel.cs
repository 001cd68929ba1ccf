using System.Linq;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsDisplayed
{
    /// <summary>The image sites to export, picked in a deep view.</summary>
    public class SelectImageSitePageViewModel : ImageExportPageViewModel
    {
        public override bool IsSkippedFor(bool isQuickExport, bool isAsDisplayed) => isQuickExport;

        /// <summary>Next needs at least one site (a well in all-well vessels).</summary>
        public override bool Validate()
        {
            if (Manager?.ExportContext.ExportSites.Any() != false)
                return base.Validate();
            this.GetService<IImageExportMessageService>()?.MustSelectAtLeastOneImageSite(ViewService.GetView(), Manager.ExportContext.IsAllWell);
            return false;
        }
    }
}
