using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.VesselViewing;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;

namespace Solletra.Win.VesselViewing.DeepViews.DateTimes
{
    /// <summary>
    /// The deep view flyout's list of the vessel's scan times, in the flyout's time tree element.
    /// </summary>
    public class DvDateTimePicker : SnDateTimePicker, IDvFlyoutControlContainer
    {
        private DeepViewUIState _uiState;

        /// <summary>
        /// Handled before the flyout's own handler loads the new time's vessel, so the time
        /// buttons see where the new time stands.
        /// </summary>
        public DvDateTimePicker()
        {
            SelectedTimeChanged += dt => NoteTimeNavigation();
        }

        /// <summary>
        /// Lists the scan times relative to the first scan and selects the given time (the
        /// latest when null); selectedTimes, when given, selects several. The ui state's
        /// next, previous and first time requests (time buttons, slide show) step this list.
        /// </summary>
        public void LoadContext(DeepViewUIState uiState, ScanDateTime firstScanTime, IEnumerable<ScanDateTime> scans,
            IEnumerable<ScanDateTime> selectedTimes, ScanDateTime selected)
        {
            if (_uiState != null)
            {
                _uiState.NextTimeRequested -= NextTime;
                _uiState.PreviousTimeRequested -= PrevTime;
                _uiState.FirstTimeRequested -= SelectFirstTime;
            }
            _uiState = uiState;
            _uiState.NextTimeRequested += NextTime;
            _uiState.PreviousTimeRequested += PrevTime;
            _uiState.FirstTimeRequested += SelectFirstTime;
            LoadContext(scans.ToList(), firstScanTime, selected);
            if (selectedTimes != null)
                SelectedScanDateTimes = selectedTimes;
            NoteTimeNavigation();
        }

        private void NoteTimeNavigation()
        {
            if (_uiState == null)
                return;
            _uiState.AtFirstTime = AtFirstTime;
            _uiState.AtLastTime = AtLastTime;
            _uiState.NextAvailableTime = NextDateTime;
            _uiState.PreviousAvailableTime = PreviousDateTime;
        }

        public void GoToScanTime(ScanDateTime sdt)
        {
            if (sdt != null)
                SelectedScanDateTimes = new[] { sdt };
        }

        public AccordionControlElement GetAccordionElement(IDvFlyoutAccordionElementList elems)
        {
            return elems.TimeTreeElement;
        }
    }
}
