/*
 * Declares the per-colour outputs shared by spheroid engines. For each of three FLR channels there
 * are labels as a 32-bit image or pyramid, objects, metrics, a 16-bit background image or pyramid,
 * a background sub-histogram and the background row and column counts. No processing step is
 * declared here; the derived interfaces add the process overloads.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid
{
    public interface IBaseSpheroidEngine : IJobEngine
    {
        void getFlr1Labels( IImage32uC1Data image );
        /// <summary>
        /// Pyramid variants take a locking image list instead of a single image.
        /// </summary>
        void getFlr1LabelsPyramid( ILockingImage32uC1List imgPyramid );
        /// <summary>
        /// The flag decides whether objects that failed are included in the list.
        /// </summary>
        List<BasicColorObject> getFlr1Objects( bool includeFailedObjects );
        SphColorMetrics getFlr1ImageMetrics();
        void getFlr1BackgroundImage( IImage16uC1Data image );
        void getFlr1BackgroundImagePyramid( ILockingImage16uC1List imgPyramid );
        /// <summary>
        /// The histogram getters spell FLR in capitals, unlike the other members, so callers must
        /// match that case.
        /// </summary>
        List<uint> getFLR1BackgroundSubHistogram();
        uint getFlr1BackgroundNRows();
        uint getFlr1BackgroundNCols();

        void getFlr2Labels( IImage32uC1Data image );
        void getFlr2LabelsPyramid( ILockingImage32uC1List imgPyramid );
        List<BasicColorObject> getFlr2Objects( bool includeFailedObjects );
        SphColorMetrics getFlr2ImageMetrics();
        void getFlr2BackgroundImage( IImage16uC1Data image );
        void getFlr2BackgroundImagePyramid( ILockingImage16uC1List imgPyramid );
        List<uint> getFLR2BackgroundSubHistogram();
        uint getFlr2BackgroundNRows();
        uint getFlr2BackgroundNCols();

        void getFlr3Labels( IImage32uC1Data image );
        void getFlr3LabelsPyramid( ILockingImage32uC1List imgPyramid );
        List<BasicColorObject> getFlr3Objects( bool includeFailedObjects );
        SphColorMetrics getFlr3ImageMetrics();
        void getFlr3BackgroundImage( IImage16uC1Data image );
        void getFlr3BackgroundImagePyramid( ILockingImage16uC1List imgPyramid );
        List<uint> getFLR3BackgroundSubHistogram();
        uint getFlr3BackgroundNRows();
        uint getFlr3BackgroundNCols();
    }
}
