/*
 * Fills the base helper's image list with the engine's getFlr1LabelsPyramid output, so
 * GetResultLabels on this helper returns that label pyramid.
 */
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.BasicAnalyzer.Helpers
{
    public class BaC1TaskProcessorHelper : BaTaskProcessorHelper
    {
        #region Overrides of BaTaskProcessorHelper

        protected override void GetPyramidsInto(IBaPhaseFlrFlrEngine e, ILockingImage32uC1List i)
        {
            e.getFlr1LabelsPyramid(i);
        }

        #endregion
    }
}
