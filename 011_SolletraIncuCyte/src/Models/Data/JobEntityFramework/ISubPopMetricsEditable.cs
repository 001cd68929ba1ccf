/*
 * Settable metrics for one subpopulation, tagged with a job task and an int Class. They cover
 * count, areas, eccentricity and texture. For each of FLR1 to FLR3 there is a mean intensity, a
 * mean integrated intensity and a total integrated intensity.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    public interface ISubPopMetricsEditable
    {
        int JobTaskID { get; set; }
        int Class { get; set; }
        int Count { get; set; }
        float TotalArea_umSq { get; set; }
        float ProcessedArea_umSq { get; set; }
        float MeanArea_umSq { get; set; }
        float MeanEccentricity { get; set; }
        float MeanTexture_au { get; set; }
        float MeanFLR1Intensity_au { get; set; }
        float MeanFLR1IntegratedIntensity_au { get; set; }
        float TotalFLR1IntegratedIntensity_au { get; set; }
        float MeanFLR2Intensity_au { get; set; }
        float MeanFLR2IntegratedIntensity_au { get; set; }
        float TotalFLR2IntegratedIntensity_au { get; set; }
        float MeanFLR3Intensity_au { get; set; }
        float MeanFLR3IntegratedIntensity_au { get; set; }
        float TotalFLR3IntegratedIntensity_au { get; set; }
        /// <summary>
        /// Five gate flags: one for area, one for eccentricity, and one mean-intensity gate per FLR
        /// channel. No gate is declared for texture.
        /// </summary>
        bool AreaGate { get; set; }
        bool EccentricityGate { get; set; }
        bool FLR1MeanIntensityGate { get; set; }
        bool FLR2MeanIntensityGate { get; set; }
        bool FLR3MeanIntensityGate { get; set; }
    }
}
