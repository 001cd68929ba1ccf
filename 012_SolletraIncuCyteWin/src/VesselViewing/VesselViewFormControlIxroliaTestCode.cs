/*
 * Declares a class with an empty public constructor and one private member: IsNotDebug, which
 * returns the negation of SnDev.IsDebug, read afresh on each access. The class exposes no other
 * public members.
 */
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls;
using Solletra.Logging;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public class VesselViewFormControlIxroliaTestCode
    {
        bool IsNotDebug { get { return !SnDev.IsDebug; } }

        public VesselViewFormControlIxroliaTestCode() { }
    }
}
