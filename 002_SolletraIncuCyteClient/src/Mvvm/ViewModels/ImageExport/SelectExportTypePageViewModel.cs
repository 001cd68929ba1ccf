/*
 * The first page of the image export wizard, where the user chooses between exporting images as
 * displayed or as stored. The choice is kept on the shared Manager, and the page's description
 * text follows it.
 */
using DevExpress.Mvvm.DataAnnotations;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport
{
    /// <summary>First page: export as displayed in the viewer or as stored.</summary>
    public class SelectExportTypePageViewModel : ImageExportPageViewModel
    {
        private const string AsDisplayedDescription = "Export images or movies as they are displayed: blended channels, overlays, time stamp and legend, cropped and scaled in the designer.";
        private const string AsStoredDescription = "Export the images as they are stored, one image type at a time, without display adjustments.";

        public virtual string ExportTypeDescription { get; protected set; }

        [BindableProperty(false)]
        public bool IsAsDisplayed
        {
            // Reads go straight to Manager. Writes also swap the description, so
            // ExportTypeDescription stays null until this setter has run once.
            get { return Manager.IsAsDisplayed; }
            set
            {
                Manager.IsAsDisplayed = value;
                ExportTypeDescription = value ? AsDisplayedDescription : AsStoredDescription;
            }
        }

        /// <summary>
        /// Quick export skips this page, whatever the as-displayed choice.
        /// </summary>
        public override bool IsSkippedFor(bool isQuickExport, bool isAsDisplayed) => isQuickExport;
    }
}
