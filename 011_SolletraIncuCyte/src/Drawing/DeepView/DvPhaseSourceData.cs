/*
 * Pairs a source data spec with its 8-bit single-channel image; both are set only by the
 * constructor.
 */
using Solletra.Drawing;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvPhaseSourceData
    {
        public DvPhaseSourceData(DvSourceDataSpec spec, IImage8uC1Data data)
        {
            DataSpec = spec;
            Data = data;
        }

        public DvSourceDataSpec DataSpec { get; private set; }
        public IImage8uC1Data Data { get; private set;  }
    }
}
