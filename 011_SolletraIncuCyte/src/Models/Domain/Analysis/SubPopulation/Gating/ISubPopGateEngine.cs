using System.Collections.Generic;
using System.Drawing;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating
{
    /// <summary>
    /// Engine that gates segmented sub-population objects by their measured traits and builds
    /// density plots of the gating axes.
    /// </summary>
    public interface ISubPopGateEngine :
        IJobEngine
    {
        /// <summary>
        /// Returns the objects with their gates assigned; processedArea_umSq is given in square
        /// micrometres.
        /// </summary>
        List<SubPopObject> process(IImage32uC1Data labeledImage, float processedArea_umSq, List<SubPopObject> subPopObjects);

        /// <summary>
        /// Bins the input points over the given plot ranges, with optional log axes, and writes the
        /// thinned points and their density levels through the ref parameters; min and max density
        /// are outputs when bAutoScale is set.
        /// </summary>
        void downsample(List<PointF> inputData, // B,C,G,J,K,L gating axes
                        uint numXBins, // number of bins along X-axis used in input
                        uint numYBins, // number of bins along Y-axis used in input
                        float xPlotRangeMin, // X range min
                        float xPlotRangeMax, // X range max
                        float yPlotRangeMin, // Y range min
                        float yPlotRangeMax, // Y range max
                        bool bLogX,
                        bool bLogY,
                        uint numLevels, // number of levels to use in downsapling 1 to generate nice density labels
                        ref List<PointF> dsData, // downsampled output
                        ref List<uint> densityLabels,
                        bool bAutoScale,
                        ref float minDensity,
                        ref float maxDensity);

        /// <summary>
        /// Same as the overload above, but when bReturnContours is set it also returns numContours
        /// contour polylines, each with its own label.
        /// </summary>
        void downsample(List<PointF> inputData, // B,C,G,J,K,L gating axes
                        uint numXBins, // number of bins along X-axis used in input
                        uint numYBins, // number of bins along Y-axis used in input
                        float xPlotRangeMin, // X range min
                        float xPlotRangeMax, // X range max
                        float yPlotRangeMin, // Y range min
                        float yPlotRangeMax, // Y range max
                        bool bLogX,
                        bool bLogY,
                        uint numLevels, // number of levels to use in downsapling 1 to generate nice density labels
                        ref List<PointF> dsData, // downsampled output
                        ref List<uint> densityLabels,
                        bool bAutoScale,
                        ref float minDensity,
                        ref float maxDensity,
                        bool bReturnContours, //If this is true then the CreateContours will be called to generate the contours
                        uint numContours,
                        ref List<List<PointF>> contourCoords,
                        ref List<uint> contourLabels);

        void getGateLabels(IImage32uC1Data mask);
        void getGateLabelsPyramid(ILockingImage32uC1List imgPyramid);

        SubPopMetrics getClassMetrics(int classId);
        /// <summary>
        /// Maps a set of per-metric flags to a class id, which getClassMetrics then accepts.
        /// </summary>
        int getClassId(
            bool area, 
            bool eccentricity,
            bool flr1MeanIntensity, 
            bool flr2MeanIntensity, 
            bool flr3MeanIntensity);
    }
}
