/*
 * Declares an angiogenesis engine, an IJobEngine, whose process call takes a tube image and a
 * nucleus image and returns the engine. The tube accessors give tube and skeleton labels, a
 * background image with its histogram and size, tube objects and tube metrics. The nucleus
 * accessors mirror these with nucleus labels, background, nuclei and nucleus metrics.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Jobs;
namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis
{
    using System.Collections.Generic;
    using Drawing;
    using ProcDefs;
    using Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
    using SegmentNucleus;
    using SegmentTube;

    public interface IAngEngine : IJobEngine
    {
        IAngEngine process(IFlrImageData tubeImage, IFlrImageData nucleusImage);

        #region ANG TUBE
        /// <summary>
        /// Label and background accessors come in single-image and pyramid forms. Each takes the
        /// image object as an argument and returns nothing.
        /// </summary>
        void getTubeLabels(IImage32uC1Data image);

        void getTubeLabelsPyramid(ILockingImage32uC1List imgPyramid);

        void getSkeletonLabels(IImage32uC1Data image);

        void getSkeletonLabelsPyramid(ILockingImage32uC1List imgPyramid);

        void getTubeBackgroundImage(IImage16uC1Data image);

        void getTubeBackgroundImagePyramid(ILockingImage16uC1List imgPyramid);

        List<uint> getTubeBackgroundSubHistogram();

        /// <summary>
        /// Background sizes are uint, unlike the signed int pixel sizes on vessel records.
        /// </summary>
        uint getTubeBackgroundNRows();

        uint getTubeBackgroundNCols();

        List<AngTubeObject> getTubes(bool includeFailedObjects);

        AngTubeMetrics getTubeMetrics();
        #endregion

        #region ANG NUCLEUS
        void getNucleusLabels(IImage32uC1Data image);

        void getNucleusLabelsPyramid(ILockingImage32uC1List imgPyramid);

        void getNucleusBackgroundImage(IImage16uC1Data image);

        void getNucleusBackgroundImagePyramid(ILockingImage16uC1List imgPyramid);

        List<uint> getNucleusBackgroundSubHistogram();

        uint getNucleusBackgroundNRows();

        uint getNucleusBackgroundNCols();
        
        /// <summary>
        /// Nuclei come back as the generic BasicColorObject, not as a nucleus-specific type.
        /// </summary>
        List<BasicColorObject> getNuclei(bool includeFailedObjects);

        AngNucleusMetrics getNucleusMetrics();
        #endregion
    }
}
