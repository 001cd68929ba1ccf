/*
 * Declares an ATP analysis engine, itself an IJobEngine, that trains a phase model from 8-bit
 * images and processes a phase image together with FRET and acceptor fluorescence images. Its
 * accessors expose phase labels, objects and metrics, and FRET and acceptor background images with
 * their histograms and sizes. They also expose ATP labels, a 16-bit ratio image with its
 * histogram, scale and bias, and ATP objects and metrics. Both train and process return the
 * engine, so calls can be chained.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Jobs;
namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP
{
    using System.Collections.Generic;
    using Drawing;
    using Analysis.ProcDefs;
    using Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

    public interface IAtpAnalysisEngine : IJobEngine
    {
        #region TRAIN ATP and PHASE models
        IAtpAnalysisEngine train(IEnumerable<IImage8uC1Data> imgData);

        void terminateTraining();
        #endregion

        /// <remarks>Throws if not trained; test with isPhaseTrained</remarks>
        PhaseModel getPhaseModel();

        /// <summary>
        /// The phase model getter above throws when untrained, so test this first.
        /// </summary>
        bool isPhaseTrained();

        IAtpAnalysisEngine process(IImage8uC1Data phaseImage, IFlrImageData FretImage, IFlrImageData AcceptorImage);

        void getPhaseLabels(IImage32uC1Data image);
        void getPhaseLabelsPyramid(ILockingImage32uC1List imgPyramid);

        List<PhaseObject> getPhaseObjects(bool includeFailedObjects);
        PhaseMetrics getPhaseImageMetrics();

        /// <summary>
        /// Each image accessor comes in a single-image form and a pyramid form that takes a locking
        /// list. Both take the image object as an argument and return nothing.
        /// </summary>
        void getFretBackgroundImage(IImage16uC1Data image);

        void getFretBackgroundImagePyramid(ILockingImage16uC1List imgPyramid);

        List<uint> getFretBackgroundSubHistogram();

        /// <summary>
        /// Row and column counts are uint, so casting them to int can overflow for values above
        /// int.MaxValue.
        /// </summary>
        uint getFretBackgroundNRows();

        uint getFretBackgroundNCols();

        void getAcceptorBackgroundImage(IImage16uC1Data image);

        void getAcceptorBackgroundImagePyramid(ILockingImage16uC1List imgPyramid);

        List<uint> getAcceptorBackgroundSubHistogram();

        uint getAcceptorBackgroundNRows();

        uint getAcceptorBackgroundNCols();

        void getATPLabels(IImage32uC1Data image);

        void getATPLabelsPyramid(ILockingImage32uC1List imgPyramid);

        void getATPRatioImage(IImage16uC1Data image);

        List<uint> getATPRatioImageHistogram();

        void getATPRatioImagePyramid(ILockingImage16uC1List imgPyramid);

        /// <summary>
        /// Scale and bias are floats returned alongside the 16-bit ratio image.
        /// </summary>
        float getATPRatioImageScale();

        float getATPRatioImageBias();

        List<ATPObject> getATPObjects(bool includeFailedObjects);

        ATPMetrics getATPMetrics();
    }
}
