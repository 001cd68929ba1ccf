/*
 * Form that hosts the analysis job status control and passes its context to it.
 */
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Forms;

namespace Solletra.IncuCyte.Win.Jobs.Statusing
{
    public partial class AlysJobStatusForm : IcFormBase
    {
        public AlysJobStatusForm()
        {
        }
    }
}
