/*
 * Declares an organoid engine, which is also an IJobEngine. Its process method takes an 8-bit
 * single-channel brightfield image and a z-max image. Its getters then give labels, a corrected
 * brightfield image, objects and image metrics.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC
{
    public interface IOrganoidEngine : IJobEngine
    {
        IOrganoidEngine process(IImage8uC1Data brightFieldImage, IImage8uC1Data zMaxImage);

        void getLabeled(IImage32uC1Data image);

        void getLabeledPyramid(ILockingImage32uC1List imgPyramid);

        void getBFCorrectedImage(IImage8uC1Data image);

        void getBFCorrectedImagePyramid(ILockingImage8uC1List imgPyramid);

        List<SphBfObject> getObjects(bool includeFailedObjects);

        SphBfMetrics getImageMetrics();
    }
}
