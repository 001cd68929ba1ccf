/*
 * Declares the scratch-wound engine. Train builds a phase model from a set of images. ProcessFirst
 * takes a phase image and three colour images, and Process takes the same plus an initial wound
 * mask and an RWD threshold and bias passed in by the caller. Getters then give the wound mask,
 * phase labels and objects, the metrics, and for each colour its labels, objects, background
 * image, sub-histogram and background size.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound
{
    public interface ISwEngine : IJobEngine
    {
        ISwEngine Train( IEnumerable<IImage8uC1Data> imgData );

        PhaseModel GetPhaseModel();

        bool IsTrained();

        /// <summary>
        /// It returns nothing and takes no input image, so the mask can only reach the caller
        /// through the image it is given.
        /// </summary>
        void GetScratchWoundMask( IImage8uC1Data image );

        void GetScratchWoundMaskPyramid( ILockingImage8uC1List imgPyramid );

        ISwEngine ProcessFirst( IImage8uC1Data phaseImage, IFlrImageData color1Image, IFlrImageData color2Image, IFlrImageData color3Image );
        float GetRWDThreshold();
        float GetRWDBias();

        /// <summary>
        /// The threshold and bias are arguments here, not read back from the engine, so the caller
        /// chooses which values apply.
        /// </summary>
        ISwEngine Process( IImage8uC1Data phaseImage, IImage8uC1Data initialSWMask, IFlrImageData color1Image, IFlrImageData color2Image, IFlrImageData color3Image, float RWDThresh, float rwdBias );

        void GetPhaseLabels( IImage32uC1Data image );

        void GetPhaseLabelsPyramid( ILockingImage32uC1List imgPyramid );

        SwMetrics GetSwMetrics();
        
        /// <summary>
        /// Phase objects and scratch-wound objects both come back as PhaseObject lists; the flag
        /// decides whether failed objects are included.
        /// </summary>
        List<PhaseObject> GetPhaseObjects( bool includeFailedObjects );

        List<PhaseObject> GetScratchWoundObjects( bool includeFailedObjects );

        void GetColor1Labels( IImage32uC1Data image );

        void GetColor1LabelsPyramid( ILockingImage32uC1List imgPyramid );

        List<BasicColorObject> GetColor1Objects( bool includeFailedObjects );

        /// <summary>
        /// Background images are 16-bit single-channel, unlike the 8-bit wound mask and the 32-bit
        /// label images.
        /// </summary>
        void GetColor1BackgroundImage( IImage16uC1Data image );

        void GetColor1BackgroundImagePyramid( ILockingImage16uC1List imgPyramid );

        List<uint> getColor1BackgroundSubHistogram();

        /// <summary>
        /// The background row and column counts are uint and are read apart from the image itself.
        /// </summary>
        uint getColor1BackgroundNRows();

        uint getColor1BackgroundNCols();

        void GetColor2Labels( IImage32uC1Data image );

        void GetColor2LabelsPyramid( ILockingImage32uC1List imgPyramid );

        List<BasicColorObject> GetColor2Objects( bool includeFailedObjects );

        void GetColor2BackgroundImage( IImage16uC1Data image );

        void GetColor2BackgroundImagePyramid( ILockingImage16uC1List imgPyramid );

        List<uint> getColor2BackgroundSubHistogram();

        uint getColor2BackgroundNRows();

        uint getColor2BackgroundNCols();

        void GetColor3Labels( IImage32uC1Data image );

        void GetColor3LabelsPyramid( ILockingImage32uC1List imgPyramid );

        List<BasicColorObject> GetColor3Objects( bool includeFailedObjects );

        void GetColor3BackgroundImage( IImage16uC1Data image );

        void GetColor3BackgroundImagePyramid( ILockingImage16uC1List imgPyramid );

        List<uint> getColor3BackgroundSubHistogram();

        uint getColor3BackgroundNRows();

        uint getColor3BackgroundNCols();

        void terminateTraining();
    }
}
