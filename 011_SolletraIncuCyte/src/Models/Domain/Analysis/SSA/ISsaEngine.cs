/*
 * Declares an SSA engine. Its process method takes a sequence of 8-bit frames with a key-frame
 * interval and two IFlrImageData images. Its getters then give a label pyramid, objects, metrics
 * and a mean intensity trace.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA
{
    public interface ISsaEngine : IJobEngine
    {
        ISsaEngine process( IEnumerable<IImage8uC1Data> imgSequence, uint keyFrameInterval, IFlrImageData FLR1Image, IFlrImageData FLR2Image );

        void getSSALabelsPyramid(ILockingImage32uC1List imgPyramid);

        List<SsaObject> getSSAObjects( bool includeFailedObjects );        

        SsaMetrics getSSAMetrics();

        List<float> getMeanIntensityTrace();
    }
}
