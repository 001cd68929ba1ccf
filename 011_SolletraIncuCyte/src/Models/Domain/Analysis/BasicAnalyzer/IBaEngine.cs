/*
 * Declares the job engine for basic image analysis, which works in three steps. A train step
 * builds a phase model from 8-bit single-channel images. A process step takes one phase image plus
 * three FLR images. Getters then read results back out. Both train and process return the engine
 * itself, so a caller can chain a process call and then the getters. Each of the two steps also
 * has an overload that takes ChipDescriptor data. Result getters cover phase, FLR1 to FLR3, and
 * the cross-channel groups 12, 13, 23 and 123. Each group offers labels as a 32-bit image or
 * pyramid, an object list and image metrics.
 */
using Solletra.Drawing;

using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer
{
    public interface IBaEngine : IJobEngine
    {
        //
        // training methods
        //

        IBaEngine train( System.Collections.Generic.IEnumerable<IImage8uC1Data> imgData );

        /// <summary>
        /// Takes chip descriptors as a second, separate sequence; nothing in the signature ties its
        /// length to the training image sequence.
        /// </summary>
        IBaEngine train( System.Collections.Generic.IEnumerable<IImage8uC1Data> imgData, System.Collections.Generic.IEnumerable<ChipDescriptor> chipData );

        /// <summary>
        /// Takes no arguments and returns nothing, so it can only request a stop and gives no
        /// report of how far training got.
        /// </summary>
        void terminateTraining();

        PhaseModel getPhaseModel();

        /// <summary>
        /// Lets a caller check for a trained phase model before calling getPhaseModel.
        /// </summary>
        bool isPhaseTrained();

        //
        // analysis methods
        //

        IBaEngine process(
            IImage8uC1Data phaseImage,
            IFlrImageData FLR1Image,
            IFlrImageData FLR2Image,
            IFlrImageData FLR3Image
            );

        /// <summary>
        /// Same inputs as the four-image process plus a ChipDescriptor; it also returns the engine,
        /// so result getters can be chained after it.
        /// </summary>
        IBaEngine process(
            IImage8uC1Data phaseImage,
            IFlrImageData FLR1Image,
            IFlrImageData FLR2Image,
            IFlrImageData FLR3Image,
            ChipDescriptor chipData
            );

        //
        // result methods
        //

        void getPhaseLabels( IImage32uC1Data image );

        /// <summary>
        /// Pyramid form of the phase labels: it fills a locking list of 32-bit images instead of
        /// one image.
        /// </summary>
        void getPhaseLabelsPyramid( ILockingImage32uC1List imgPyramid );

        /// <summary>
        /// includeFailedObjects chooses whether objects marked as failed also appear in the
        /// returned list.
        /// </summary>
        System.Collections.Generic.List<PhaseObject> getPhaseObjects( bool includeFailedObjects );

        PhaseMetrics getPhaseImageMetrics();

        void getFlr1Labels( IImage32uC1Data image );

        void getFlr1LabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> getFlr1Objects( bool includeFailedObjects );

        BasicColorMetrics getFlr1ImageMetrics();

        /// <summary>
        /// Background getters use 16-bit single-channel images, unlike the 32-bit label images.
        /// </summary>
        void getFlr1BackgroundImage( IImage16uC1Data image );

        void getFlr1BackgroundImagePyramid( ILockingImage16uC1List imgPyramid );

        /// <summary>
        /// The FLR1 and FLR2 histogram getters are spelled with upper-case FLR, but the FLR3 one
        /// uses Flr, so implementers must match each name exactly.
        /// </summary>
        System.Collections.Generic.List<uint> getFLR1BackgroundSubHistogram();

        /// <summary>
        /// Row and column counts for the FLR1 background, returned as unsigned values.
        /// </summary>
        uint getFlr1BackgroundNRows();
        uint getFlr1BackgroundNCols();

        void getFlr2Labels( IImage32uC1Data image );

        void getFlr2LabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> getFlr2Objects( bool includeFailedObjects );

        BasicColorMetrics getFlr2ImageMetrics();

        void getFlr2BackgroundImage( IImage16uC1Data image );

        void getFlr2BackgroundImagePyramid( ILockingImage16uC1List imgPyramid );

        System.Collections.Generic.List<uint> getFLR2BackgroundSubHistogram();

        uint getFlr2BackgroundNRows();
        uint getFlr2BackgroundNCols();

        void getFlr3Labels( IImage32uC1Data image );

        void getFlr3LabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> getFlr3Objects( bool includeFailedObjects );

        BasicColorMetrics getFlr3ImageMetrics();

        void getFlr3BackgroundImage( IImage16uC1Data image );

        void getFlr3BackgroundImagePyramid( ILockingImage16uC1List imgPyramid );

        System.Collections.Generic.List<uint> getFlr3BackgroundSubHistogram();

        uint getFlr3BackgroundNRows();
        uint getFlr3BackgroundNCols();

        /// <summary>
        /// Cross-channel getters return OverlapObject lists and OverlapMetrics rather than the
        /// per-channel object and metric types.
        /// </summary>
        void getCrossChannel12Labels( IImage32uC1Data image );

        void getCrossChannel12LabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<OverlapObject> getCrossChannel12Objects( bool includeFailedObjects );

        OverlapMetrics getCrossChannel12ImageMetrics();

        void getCrossChannel13Labels( IImage32uC1Data image );

        void getCrossChannel13LabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<OverlapObject> getCrossChannel13Objects( bool includeFailedObjects );

        OverlapMetrics getCrossChannel13ImageMetrics();

        void getCrossChannel23Labels( IImage32uC1Data image );

        void getCrossChannel23LabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<OverlapObject> getCrossChannel23Objects( bool includeFailedObjects );

        OverlapMetrics getCrossChannel23ImageMetrics();

        /// <summary>
        /// The 123 group follows the same labels, pyramid, objects and metrics pattern as the
        /// pairwise groups.
        /// </summary>
        void getCrossChannel123Labels( IImage32uC1Data image );

        void getCrossChannel123LabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<OverlapObject> getCrossChannel123Objects( bool includeFailedObjects );

        OverlapMetrics getCrossChannel123ImageMetrics();
    }
}
