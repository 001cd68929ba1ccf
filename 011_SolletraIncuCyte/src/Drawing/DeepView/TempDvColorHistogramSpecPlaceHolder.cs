/*
 * Pairs a histogram mode with the IDs of partner channels.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class TempDvColorHistogramSpecPlaceHolder
    {
        public DvColorHistogramModeCode HistogramMode;
        public IEnumerable<uint> PartnerChannelIDs;
    }
}
