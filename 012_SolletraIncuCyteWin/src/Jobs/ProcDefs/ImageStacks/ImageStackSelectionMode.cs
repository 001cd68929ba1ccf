/*
 * Two-member selection mode in which First is 0 and therefore the default, and Last is 1.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Win.Jobs.ProcDefs.ImageStacks
{
    public enum ImageStackSelectionMode { First, Last };
}
