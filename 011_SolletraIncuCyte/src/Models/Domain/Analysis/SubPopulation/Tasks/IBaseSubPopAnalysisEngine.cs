/*
 * Declares the outputs that both the adherent and the non-adherent engine contracts inherit: a
 * label pyramid, the list of objects, and the summary metrics. For each of three FLR channels it
 * also gives a background image, the image's pyramid, a sub-histogram, and row and column counts.
 * The image and pyramid getters take a caller-supplied object and return nothing.
 */
using System.Collections.Generic;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks
{
    public interface IBaseSubPopAnalysisEngine :
        IJobEngine
    {
        void getSubPopLabelsPyramid(ILockingImage32uC1List imgPyramid);

        List<SubPopObject> getSubPopObjects(bool includeFailedObjects);
        SubPopMetrics getSubPopMetrics();

        void getFLR1BackgroundImage(IImage16uC1Data image);
        void getFLR1BackgroundImagePyramid(ILockingImage16uC1List imgPyramid);
        List<uint> getFLR1BackgroundSubHistogram();
        uint getFLR1BackgroundNRows();
        uint getFLR1BackgroundNCols();

        void getFLR2BackgroundImage(IImage16uC1Data image);
        void getFLR2BackgroundImagePyramid(ILockingImage16uC1List imgPyramid);
        List<uint> getFLR2BackgroundSubHistogram();
        uint getFLR2BackgroundNRows();
        uint getFLR2BackgroundNCols();

        void getFLR3BackgroundImage(IImage16uC1Data image);
        void getFLR3BackgroundImagePyramid(ILockingImage16uC1List imgPyramid);
        List<uint> getFLR3BackgroundSubHistogram();
        uint getFLR3BackgroundNRows();
        uint getFLR3BackgroundNCols();
    }
}
