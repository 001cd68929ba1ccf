using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using SolletraLib.BasicObjectCounting;
using SolletraLib.Imaging;

namespace MivoVio.BasicObjectCounting
{
    public class BasicObjectCountingFactory
    {
        /// <summary>
        /// Creates the native basic object-counting engine for the job's engine version, masked to the
        /// well when the image holds a whole well, at the images' microns per pixel, with the definition's
        /// trained phase model and its phase, colour and overlap object filters, and hands it to its
        /// wrapper through the engine pointer slot.
        /// </summary>
        public static unsafe IBaEngine create(BaEngDef engineDef, ImageSize imageSize, bool wellMasked, IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<IBasicObjectCountingEngine, NativeLayouts.ot>(version, wellMasked, imageSize, engineDef.Phase.PhaseModel, engine =>
            {
                EngineResults.SetPhaseFilter(engine, 0, engineDef.Phase.ObjectFilters);
                EngineResults.SetColorFilter(engine, 1, engineDef.ColorEngDefs.Color1?.ObjectFilters);
                EngineResults.SetColorFilter(engine, 2, engineDef.ColorEngDefs.Color2?.ObjectFilters);
                EngineResults.SetColorFilter(engine, 3, engineDef.ColorEngDefs.Color3?.ObjectFilters);
                SetOverlapFilter(engine, 12, engineDef.OverlapEngDefs.Overlap12?.ObjectFilters);
                SetOverlapFilter(engine, 13, engineDef.OverlapEngDefs.Overlap13?.ObjectFilters);
                SetOverlapFilter(engine, 23, engineDef.OverlapEngDefs.Overlap23?.ObjectFilters);
                SetOverlapFilter(engine, 123, engineDef.OverlapEngDefs.Overlap123?.ObjectFilters);
            });
            return new EngineInteropA(&slot);
        }

        private static void SetOverlapFilter(ObjectSegmenter engine, int channels, OverlapFilters f)
        {
            if (f == null) return;
            ObjectFilter filter = EngineResults.Filter(engine, f.Area.Min.Value, f.Area.Max.Value, null, null);
            var means = new[] { null, f.C1MeanIntensity, f.C2MeanIntensity, f.C3MeanIntensity };
            var totals = new[] { null, f.C1IntegratedIntensity, f.C2IntegratedIntensity, f.C3IntegratedIntensity };
            for (int i = 1; i < 4; i++)
            {
                filter.MinMean[i] = means[i].Min.Value;
                filter.MaxMean[i] = means[i].Max.Value;
                filter.MinIntegrated[i] = totals[i].Min.Value;
                filter.MaxIntegrated[i] = totals[i].Max.Value;
            }
            engine.Filters[channels] = filter;
        }
    }
}
