/*
 * Holds the phase and three colour metric sets for both planes. Each set is given once to the
 * constructor and exposed through a get-only property. No argument is checked, so any property may
 * be null, as happens when ChemoTaskResult passes a metric from a missing channel result.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics
{
   using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
   using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

   /// <summary>
   /// Metrics for all planes
   /// </summary>
   public class ChemoMetrics : IChemoMetrics
   {
      /// <summary>
      /// Arguments come as phase, C1, C2, C3, each as top then bottom. The colour ones all share a
      /// type, so swapping two of them still compiles.
      /// </summary>
      public ChemoMetrics(IPhaseMetrics pTop
                              , IPhaseMetrics pBottom
                              , IBasicColorMetrics c1Top
                              , IBasicColorMetrics c1Bottom
                              , IBasicColorMetrics c2Top
                              , IBasicColorMetrics c2Bottom
                              , IBasicColorMetrics c3Top
                              , IBasicColorMetrics c3Bottom)
      {
         PhaseTopMetrics = pTop;
         PhaseBottomMetrics = pBottom;

         Color1TopMetrics = c1Top;
         Color1BottomMetrics = c1Bottom;

         Color2TopMetrics = c2Top;
         Color2BottomMetrics = c2Bottom;

         Color3TopMetrics = c3Top;
         Color3BottomMetrics = c3Bottom;
      }

      public IPhaseMetrics PhaseTopMetrics { get; }
      public IPhaseMetrics PhaseBottomMetrics { get; }

      public IBasicColorMetrics Color1TopMetrics { get; }
      public IBasicColorMetrics Color1BottomMetrics { get; }

      public IBasicColorMetrics Color2TopMetrics { get; }
      public IBasicColorMetrics Color2BottomMetrics { get; }

      public IBasicColorMetrics Color3TopMetrics { get; }
      public IBasicColorMetrics Color3BottomMetrics { get; }
   }
}
