/*
 * Declares a chemotaxis engine for the top plane alone. train builds a phase model from pore masks
 * given alongside images. process analyses one pore mask, one phase image and three FLR images.
 * The getters return phase and FLR1 to FLR3 results. Both train and process return the analyzer,
 * so calls can be chained. Each FLR channel offers labels, objects, metrics, a 16-bit background
 * image and its pyramid, a background histogram, and row and column counts.
 */
using Solletra.Drawing;

using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis
{
    public interface IChemoTopAnalyzer : IJobEngine
    {
        //
        // training methods
        //

        IChemoTopAnalyzer train( System.Collections.Generic.IEnumerable<IImage8uC1Data> poreMasks, System.Collections.Generic.IEnumerable<IImage8uC1Data> imgData );

        /// <summary>
        /// Takes no arguments and returns nothing, so it only requests a stop of training.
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

        IChemoTopAnalyzer process(
            IImage8uC1Data poreMask,
            IImage8uC1Data phaseImage,
            IFlrImageData FLR1Image,
            IFlrImageData FLR2Image,
            IFlrImageData FLR3Image
            );

        //
        // result methods
        //

        void getPhaseLabels( IImage32uC1Data image );

        /// <summary>
        /// Pyramid getters start with upper-case Get while the single-image getters use lower-case
        /// get, so names differ by case within one channel.
        /// </summary>
        void GetPhaseLabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<PhaseObject> getPhaseObjects( bool includeFailedObjects );

        PhaseMetrics getPhaseImageMetrics();


        void getFlr1Labels( IImage32uC1Data image );

        void GetFlr1LabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> getFlr1Objects( bool includeFailedObjects );

        BasicColorMetrics getFlr1ImageMetrics();

        void getFlr1BackgroundImage( IImage16uC1Data image );

        void getFlr1BackgroundImagePyramid( ILockingImage16uC1List imgPyramid );

        System.Collections.Generic.List<uint> getFLR1BackgroundSubHistogram();

        /// <summary>
        /// Background row and column counts are unsigned, so zero is the lowest value an
        /// implementation can report.
        /// </summary>
        uint getFlr1BackgroundNRows();
        uint getFlr1BackgroundNCols();


        void getFlr2Labels( IImage32uC1Data image );

        void GetFlr2LabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> getFlr2Objects( bool includeFailedObjects );

        BasicColorMetrics getFlr2ImageMetrics();

        void getFlr2BackgroundImage( IImage16uC1Data image );

        void getFlr2BackgroundImagePyramid( ILockingImage16uC1List imgPyramid );

        System.Collections.Generic.List<uint> getFLR2BackgroundSubHistogram();

        uint getFlr2BackgroundNRows();
        uint getFlr2BackgroundNCols();


        void getFlr3Labels( IImage32uC1Data image );

        void GetFlr3LabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> getFlr3Objects( bool includeFailedObjects );

        BasicColorMetrics getFlr3ImageMetrics();

        void getFlr3BackgroundImage( IImage16uC1Data image );

        void getFlr3BackgroundImagePyramid( ILockingImage16uC1List imgPyramid );

        System.Collections.Generic.List<uint> getFLR3BackgroundSubHistogram();

        uint getFlr3BackgroundNRows();
        uint getFlr3BackgroundNCols();
    }
}
