using System.Collections.Generic;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Exports.DeepViews
{
    /// <summary>
    /// A request manager for exports.
    /// The main purpose is to allow more control over which channels are loaded.
    /// </summary>
    public class ExportDvRequestManager : DvRequestManager
    {
        public ExportDvRequestManager()
        {
        }

        public IDvEngine Engine
        {
            get { return _engine; }
        }

        public int ScanIDForScanDateTime(ScanDateTime sdt)
        {
            return ScanIDFromScanDateTime(sdt);
        }

        /// <summary>
        /// Replaces all current views with just this one, then reconfigures the base manager before
        /// applying the views. Setting the list before Configure means the configuration sees the
        /// new view.
        /// </summary>
        public void SetView(DvViewableImageSite view)
        {
            this._currentViews = new List<DvViewableImageSite> { view };
            base.Configure();
            base.SetViews();
        }
    }
}
