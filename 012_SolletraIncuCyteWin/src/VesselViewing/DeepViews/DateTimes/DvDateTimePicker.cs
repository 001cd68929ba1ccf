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
        /// <summary>
        /// Lists the scan times relative to the first scan and selects the given time (the
        /// latest when null); selectedTimes, when given, selects several.
        /// </summary>
        public void LoadContext(DeepViewUIState uiState, ScanDateTime firstScanTime, IEnumerable<ScanDateTime> scans,
            IEnumerable<ScanDateTime> selectedTimes, ScanDateTime selected)
        {
            LoadContext(scans.ToList(), firstScanTime, selected);
            if (selectedTimes != null)
                SelectedScanDateTimes = selectedTimes;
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
