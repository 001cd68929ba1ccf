/*
 * Holds the phase-channel scratch wound metrics (width, confluence, relative wound density and fit
 * score), with the object count kept in the inherited Count.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using System.Diagnostics.CodeAnalysis;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase
{
    public class SwPhaseMetrics : ChannelMetrics, ISwPhaseMetrics
    {
        private SwPhaseMetrics()
        {
        }
        
        /// <summary>
        /// Takes the fit score first even though it is assigned last, so callers must keep this
        /// argument order.
        /// </summary>
        public SwPhaseMetrics(float aFitScore, float aWidth, float aConfluence,
            float aRelativeWoundDensity, int aObjectCount)
        {
            Width = aWidth;
            Confluence = aConfluence;
            RelativeWoundDensity = aRelativeWoundDensity;
            FitScore = aFitScore;
            ObjectCount = aObjectCount;
        }
        
        public float Width { get; set; }
        public float Confluence { get; set; }
        public float RelativeWoundDensity { get; set; }
        public float FitScore { get; set; }
        

        /// <summary>
        /// Aliases the inherited Count, so setting either one changes both.
        /// </summary>
        public int ObjectCount { get { return Count; } set { Count = value; } }
    }
}
