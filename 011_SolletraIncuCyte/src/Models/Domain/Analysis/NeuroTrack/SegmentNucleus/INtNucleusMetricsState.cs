namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus
{
    public interface INtNucleusMetricsState
    {
        /// <summary>
        /// Confluence Percent (Percentage of nucleus mask area compared to the unmasked image area)
        /// </summary>
        /// <remarks>
        /// Confluence is percentage of GFP mask area to valid area of image * 100
        /// </remarks>
        float Confluence_Percent { get; }

        /// <summary>
        /// Mean Eccentricity (Ratio of distance between foci of ellipse that has same second moments as region to length 
        /// of major axis)
        /// </summary>  
        /// <remarks>
        /// Value between 0 and 1
        /// </remarks>
        float MeanEccentricity { get; }

        /// <summary>
        /// Mean Intensity of nuclear compartment(s)
        /// </summary>
        float MeanIntensity { get; }

        /// <summary>
        /// Raw count of nuclei.
        /// </summary>
        int NucleusCount { get; }

        /// <summary>
        /// Area in square micrometres. The per-square-millimetre values in INtNucleusMetrics are
        /// normalized by this area.
        /// </summary>
        float ProcessedArea_umSq { get; }

        /// <summary>
        /// Total Integrated Intensity of nuclear compartment(s)
        /// </summary>
        float TotalIntegratedIntensity_au { get; }
    }
}
