/*
 * Edits a vessel graph's titles and font size on a copy. Initialize copies the five values, so
 * edits leave the caller's object untouched until Save passes the copy to the callback and closes
 * the window.
 */
using System;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>Edits a copy of the vessel graph's titles; Save hands the copy back.</summary>
    public class VesselGraphTitlesViewModel : IcViewModelBase
    {
        private Action<VesselGraphTitles> _onSave;

        public virtual VesselGraphTitles EditValue { get; set; } = new VesselGraphTitles();

        public void Initialize(VesselGraphTitles titles, Action<VesselGraphTitles> onSave)
        {
            // Throws if titles is null; closing without Save discards the copy.
            EditValue = new VesselGraphTitles { FontSize = titles.FontSize, Title1 = titles.Title1, Title2 = titles.Title2, Title3 = titles.Title3, Title4 = titles.Title4 };
            _onSave = onSave;
        }

        public void Save()
        {
            _onSave?.Invoke(EditValue);
            WindowingService.Close(UniqueId);
        }
    }
}
