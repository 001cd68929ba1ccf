/*
 * Reads one label pyramid out of an analysis engine. GetResultLabels creates an empty
 * Fi32ImageList, has the subclass's GetPyramidsInto fill it, and returns the list.
 */
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.BasicAnalyzer.Helpers
{
    public abstract class BaTaskProcessorHelper
    {
        public Fi32ImageList GetResultLabels(IBaPhaseFlrFlrEngine engine)
        {
            Fi32ImageList result = new Fi32ImageList();
            GetPyramidsInto(engine, result);
            return result;
        }

        protected abstract void GetPyramidsInto(IBaPhaseFlrFlrEngine e, ILockingImage32uC1List i);
    }
}
