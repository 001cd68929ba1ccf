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
                EngineResults.SetFilters(engine, engineDef.Phase, engineDef.ColorEngDefs);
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
            ObjectFilter filter = EngineResults.Filter(engine, f.Area, null);
            EngineResults.Intensity(filter, 1, f.C1MeanIntensity, f.C1IntegratedIntensity);
            EngineResults.Intensity(filter, 2, f.C2MeanIntensity, f.C2IntegratedIntensity);
            engine.Filters[channels] = EngineResults.Intensity(filter, 3, f.C3MeanIntensity, f.C3IntegratedIntensity);
        }
    }
}
