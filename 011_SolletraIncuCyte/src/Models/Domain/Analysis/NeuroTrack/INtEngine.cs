/*
 * Declares the NeuroTrack job engine. Train builds a phase model from 8-bit images. Process takes
 * a phase neurite image, a color neurite image and a nucleus image, and GetMetrics returns one
 * NtMetrics. Train and Process return the engine, so calls can be chained. Other getters read back
 * phase and color cell labels, 8-bit neurite masks, and cell and nucleus object lists. The color
 * neurite and nucleus channels also have 16-bit background images, histograms, and row and column
 * counts.
 */
using Solletra.Drawing;

using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack
{
    public interface INtEngine : IJobEngine
    {
        //
        // training methods
        //

        INtEngine Train( System.Collections.Generic.IEnumerable<IImage8uC1Data> imgData );

        /// <summary>
        /// Lets a caller check for a trained phase model before calling GetPhaseModel.
        /// </summary>
        bool IsPhaseTrained();
        PhaseModel GetPhaseModel();

        //
        // analysis methods
        //

        INtEngine Process(
            IImage8uC1Data PhaseNeuriteImage,
            IFlrImageData ColorNeuriteImage,
            IFlrImageData NucleusImage
            );

        //
        // result methods
        //

        NtMetrics GetMetrics();

        //
        // phase cell methods
        //

        void GetPhaseCellLabels( IImage32uC1Data image );

        void GetPhaseCellsLabelsPyramid( ILockingImage32uC1List imgPyramid );


        //
        // phase neurite methods
        //

        void GetPhaseNeuriteMask( IImage8uC1Data image );

        /// <summary>
        /// Neurite masks are 8-bit images, unlike the 32-bit cell and nucleus label images.
        /// </summary>
        void GetPhaseNeuriteMaskPyramid( ILockingImage8uC1List imgPyramid );

        /// <summary>
        /// Returns phase cell objects despite sitting under the neurite heading;
        /// includeFailedObjects chooses whether failed ones are kept.
        /// </summary>
        System.Collections.Generic.List<PhaseObject> GetPhaseCells( bool includeFailedObjects );


        //
        // color cell methods
        //

        void GetColorCellLabels( IImage32uC1Data image );

        void GetColorCellsLabelsPyramid( ILockingImage32uC1List imgPyramid );

        //
        // color neurite methods
        //

        void GetColorNeuriteMask( IImage8uC1Data image );

        void GetColorNeuriteMaskPyramid( ILockingImage8uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> GetColorCells(bool includeFailedObjects);

        void getColorNeuriteBackgroundImage( IImage16uC1Data image );

        void getColorNeuriteBackgroundImagePyramid( ILockingImage16uC1List imgPyramid );

        System.Collections.Generic.List<uint> getColorNeuritesBackgroundSubHistogram();

        /// <summary>
        /// Unsigned background counts for the color neurite channel; the nucleus channel has a
        /// matching pair.
        /// </summary>
        uint getColorNeuriteBackgroundNRows();
        uint getColorNeuriteBackgroundNCols();


        //
        // nucleus methods
        //

         void GetNucleusLabels( IImage32uC1Data image );

        void GetNucleusLabelsPyramid( ILockingImage32uC1List imgPyramid );

        System.Collections.Generic.List<BasicColorObject> GetNuclei( bool includeFailedObjects );

        void getNucleusBackgroundImage( IImage16uC1Data image );

        void getNucleusBackgroundImagePyramid( ILockingImage16uC1List imgPyramid );

        System.Collections.Generic.List<uint> getNucleusBackgroundSubHistogram();

        uint getNucleusBackgroundNRows();
        uint getNucleusBackgroundNCols();

        //
        // job control methods
        //

        void terminateTraining();
    }
}
