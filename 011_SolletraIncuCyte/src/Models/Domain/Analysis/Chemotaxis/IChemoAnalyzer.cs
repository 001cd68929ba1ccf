/*
 * Declares the chemotaxis analysis engine. A single Process call takes a pore mask, top and bottom
 * phase masks, and top and bottom images for each of FLR1 to FLR3. Process returns the analyzer
 * itself, so the result getters can be chained after it. Unlike IBaEngine and IChemoTopAnalyzer,
 * it declares no training methods. For each plane, the phase getters give labels, label pyramids,
 * objects and metrics. For each FLR channel and plane, the getters add a 16-bit processed image,
 * its pyramid and a histogram.
 */
using Solletra.Drawing;

using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis
{
    public interface IChemoAnalyzer : IJobEngine
    {
        //
        // analysis methods
        //

        IChemoAnalyzer Process(
            IImage8uC1Data poreMask,

            IImage8uC1Data phaseTopMask,
            IImage8uC1Data phaseBottomMask,

            IFlrImageData flr1TopImage,
            IFlrImageData flr1BottomImage,

            IFlrImageData flr2TopImage,
            IFlrImageData flr2BottomImage,

            IFlrImageData flr3TopImage,
            IFlrImageData flr3BottomImage
            );

        //
        // result methods
        //

        void GetPhaseTopLabels( IImage32uC1Data image );

        /// <summary>
        /// Fills a locking list of 32-bit images with the top-plane phase labels in pyramid form,
        /// rather than a single image.
        /// </summary>
        void GetPhaseTopLabelsPyramid( ILockingImage32uC1List imgPyramid );

        /// <summary>
        /// Passing true keeps objects marked as failed in the list; false leaves them out.
        /// </summary>
        System.Collections.Generic.List<PhaseObject> GetPhaseTopObjects( bool includeFailedObjects );

        PhaseMetrics GetPhaseTopImageMetrics();

        /// <summary>
        /// The bottom-plane phase getters mirror the top-plane set one for one.
        /// </summary>
        void GetPhaseBottomLabels( IImage32uC1Data image );

        void GetPhaseBottomLabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<PhaseObject> GetPhaseBottomObjects( bool includeFailedObjects );

        PhaseMetrics GetPhaseBottomImageMetrics();

        void GetFlr1TopLabels( IImage32uC1Data image );

        void GetFlr1TopLabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> GetFlr1TopObjects( bool includeFailedObjects );

        BasicColorMetrics GetFlr1TopImageMetrics();
        
        /// <summary>
        /// Processed images are 16-bit single-channel images, while label images stay 32-bit.
        /// </summary>
        void GetFlr1TopProcessedImage( IImage16uC1Data image );

        void GetFlr1TopProcessedImagePyramid( ILockingImage16uC1List imgPyramid );

        /// <summary>
        /// Histogram getters start with lower-case get and upper-case FLR, unlike the other getters
        /// here, so implementers must match the names exactly.
        /// </summary>
        System.Collections.Generic.List<uint> getFLR1TopProcessedImageHistogram();

        /// <summary>
        /// Each FLR channel and plane has seven getters: labels, label pyramid, objects, metrics,
        /// processed image, processed pyramid and histogram.
        /// </summary>
        void GetFlr1BottomLabels( IImage32uC1Data image );

        void GetFlr1BottomLabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> GetFlr1BottomObjects( bool includeFailedObjects );

        BasicColorMetrics GetFlr1BottomImageMetrics();

        void GetFlr1BottomProcessedImage( IImage16uC1Data image );

        void GetFlr1BottomProcessedImagePyramid( ILockingImage16uC1List imgPyramid );

        System.Collections.Generic.List<uint> getFLR1BottomProcessedImageHistogram();

        void GetFlr2TopLabels( IImage32uC1Data image );

        void GetFlr2TopLabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> GetFlr2TopObjects( bool includeFailedObjects );

        BasicColorMetrics GetFlr2TopImageMetrics();
 
        void GetFlr2TopProcessedImage( IImage16uC1Data image );

        void GetFlr2TopProcessedImagePyramid( ILockingImage16uC1List imgPyramid );

        System.Collections.Generic.List<uint> getFLR2TopProcessedImageHistogram();


        void GetFlr2BottomLabels( IImage32uC1Data image );

        void GetFlr2BottomLabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> GetFlr2BottomObjects( bool includeFailedObjects );

        BasicColorMetrics GetFlr2BottomImageMetrics();
 
        void GetFlr2BottomProcessedImage( IImage16uC1Data image );

        void GetFlr2BottomProcessedImagePyramid( ILockingImage16uC1List imgPyramid );

        System.Collections.Generic.List<uint> getFLR2BottomProcessedImageHistogram();

        void GetFlr3TopLabels( IImage32uC1Data image );

        void GetFlr3TopLabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> GetFlr3TopObjects( bool includeFailedObjects );

        BasicColorMetrics GetFlr3TopImageMetrics();
 
        void GetFlr3TopProcessedImage( IImage16uC1Data image );

        void GetFlr3TopProcessedImagePyramid( ILockingImage16uC1List imgPyramid );

        System.Collections.Generic.List<uint> getFLR3TopProcessedImageHistogram();


        void GetFlr3BottomLabels( IImage32uC1Data image );

        void GetFlr3BottomLabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> GetFlr3BottomObjects( bool includeFailedObjects );

        BasicColorMetrics GetFlr3BottomImageMetrics();
 
        void GetFlr3BottomProcessedImage( IImage16uC1Data image );

        void GetFlr3BottomProcessedImagePyramid( ILockingImage16uC1List imgPyramid );

        /// <summary>
        /// This interface declares no background row or column counts, unlike the top-only
        /// analyzer.
        /// </summary>
        System.Collections.Generic.List<uint> getFLR3BottomProcessedImageHistogram();
    }
}
