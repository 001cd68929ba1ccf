/*
 * Fills the base helper's image list with the engine's getCrossChannelLabelsPyramid output, so
 * GetResultLabels on this helper returns the cross-channel label pyramid rather than a
 * single-channel one.
 */
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.BasicAnalyzer.Helpers
{
    public class BaCrossChannelTaskProcessorHelper : BaTaskProcessorHelper
    {
        #region Overrides of BaTaskProcessorHelper

        protected override void GetPyramidsInto(IBaPhaseFlrFlrEngine e, ILockingImage32uC1List i)
        {
            e.getCrossChannelLabelsPyramid(i);
        }

        #endregion
    }
}
