/*
 * Fills the base helper's image list with the engine's getPhaseLabelsPyramid output, so
 * GetResultLabels on this helper returns that label pyramid.
 */
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.BasicAnalyzer.Helpers
{
    public class BaPhTaskProcessorHelper : BaTaskProcessorHelper
    {
        #region Overrides of BaTaskProcessorHelper

        protected override void GetPyramidsInto(IBaPhaseFlrFlrEngine e, ILockingImage32uC1List i)
        {
            e.getPhaseLabelsPyramid(i);
        }

        #endregion
    }
}
