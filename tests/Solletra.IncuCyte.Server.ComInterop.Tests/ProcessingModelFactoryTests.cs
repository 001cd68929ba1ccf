/*
 * Checks that the server-side processing-model factory gives every analysis type a positive memory
 * and duration estimate that rises with image size. EveryType builds one task-processor
 * configuration per type and asks the factory for a model. All the configurations share one job
 * version, one set of thread counts and one channel config, and their procedure definitions are
 * created uninitialized through Bare. The two chemotaxis variants use their own factory methods.
 * The test runs this for a small and a large image and compares the resulting lists by position,
 * so both runs must yield the types in the same order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Server.ComInterop;
using Xunit;

namespace Solletra.IncuCyte.Server.ComInterop.Tests
{
    /// <summary>
    /// The server asks the processing-model factory for each analysis type's memory and time
    /// estimate from its task configuration.
    /// </summary>
    public class ProcessingModelFactoryTests
    {
        // The estimates read the configuration's image size; the definitions stand bare.
        private static T Bare<T>() { return (T)FormatterServices.GetUninitializedObject(typeof(T)); }

        /// <summary>
        /// Yields twelve models lazily in a fixed order. The index in the test's failure messages
        /// is this position: 0 for angiogenesis through 11 for adherent sub-population.
        /// </summary>
        private static IEnumerable<IProcessingModel> EveryType(IProcessingModelFactory f, ImageSize size)
        {
            var v = new JobVersion(1, "1");
            var n = new JobEngineThreadCounts();
            // One channel config, built from null, fills every channel slot. The zeros and empty
            // strings fill arguments the test never compares.
            var c = new ColorSegmentChannelConfig(null);
            yield return f.Create(new AngTaskProcessorConfig(v, Bare<AngProcDef>(), size, c, null, n, 0, "", "", ""));
            yield return f.Create(new BaTaskProcessorConfig(v, Bare<BaProcDef>(), true, size, c, c, n, 0, "", "", ""));
            yield return f.Create(new NtTaskProcessorConfig(v, Bare<NtProcDef>(), size, c, c, n, 0, "", "", ""));
            yield return f.Create(new SwTaskProcessorConfig(v, Bare<SwProcDef>(), size, c, c, c, n, 0, "", "", ""));
            // Both chemotaxis variants take the same ChemoTaskProcessorConfig type and are routed
            // through separate methods, CreateChemoDualPlane and CreateChemoTop.
            yield return f.CreateChemoDualPlane(new ChemoTaskProcessorConfig(v, Bare<ChemoDualPlaneProcDef>(), size, c, c, c, n, 0, "", "", ""));
            yield return f.CreateChemoTop(new ChemoTaskProcessorConfig(v, Bare<ChemoTopProcDef>(), size, c, c, c, n, 0, "", "", ""));
            yield return f.Create(new SphTaskProcessorConfig(v, Bare<SphProcDef>(), false, size, c, c, n, 0, "", "", ""));
            yield return f.Create(new SsaTaskProcessorConfig(v, Bare<SsaProcDef>(), size, c, 20, n, 0, "", "", ""));
            yield return f.Create(new SubPopTaskProcessorConfig(v, Bare<SubPopProcDef>(), size, c, c, n, 0, "", "", ""));
            // Unlike the other configurations, the gating configuration takes the image size as
            // its last argument and has no channel config.
            yield return f.Create(new SubPopGatingTaskProcessorConfig(v, Bare<SubPopGatingProcDef>(), n, 0, "", "", size));
            yield return f.Create(new AtpTaskProcessorConfig(v, Bare<AtpProcDef>(), size, c, c, n, 0, "", "", ""));
            yield return f.Create(new AdherentSubPopTaskProcessorConfig(v, Bare<AdherentSubPopProcDef>(), size, c, c, c, n, 0, "", "", ""));
        }

        [Fact]
        public void EveryAnalysisTypeGetsAValidEstimateThatGrowsWithTheImage()
        {
            var factory = new SrProcessingModelFactory();
            // 640 x 480 against 1408 x 1040, with the same third argument 1.24. The large image
            // has 1,464,320 pixels against 307,200, about 4.8 times as many, so each estimate
            // should rise.
            var small = new List<IProcessingModel>(EveryType(factory, new ImageSize(640, 480, 1.24f)));
            var large = new List<IProcessingModel>(EveryType(factory, new ImageSize(1408, 1040, 1.24f)));

            // Twelve is the number of yields in EveryType. A type added there needs this count
            // raised.
            Assert.Equal(12, small.Count);
            for (int i = 0; i < small.Count; i++)
            {
                Assert.True(small[i].IsValid, "type " + i);
                // Only positivity is required for the processing duration. Growth with image size
                // is checked on memory and on total duration.
                Assert.True(small[i].Memory_MB > 0 && small[i].ProcessingDuration_millisec > 0, "type " + i);
                Assert.True(large[i].Memory_MB > small[i].Memory_MB, "type " + i);
                Assert.True(large[i].TotalDuration_millisec > small[i].TotalDuration_millisec, "type " + i);
            }
        }
    }
}
