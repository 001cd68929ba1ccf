/*
 * Checks what restoring a processing definition from its stored state guarantees. Stored colour
 * segmentation codes map to one shared type object each, and a definition built read-only throws
 * ReadOnlyException from its setters and keeps its values. Stored tube filter limits land on the
 * matching filter properties. Two entity rows can share one colour, and a spheroid definition
 * keeps its derived type and values through a JSON round trip under the web API serializer
 * settings.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes;
using Newtonsoft.Json;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// A processing definition is restored from its stored state before an analysis job
    /// runs or the editor shows it; these are the rules that restoring and editing rest on.
    /// </summary>
    public class ProcDefValidationTests
    {
        [Fact]
        public void StoredSegmentationDefRestoresItsTypeAndAReadOnlyCopyRefusesEdits()
        {
            // HysteresisFactor is stored as null here so the restore can be checked for how it
            // fills a missing factor.
            var state = new ColorSegmentationEngDefState
            {
                SegmentationType = ColorSegmentationTypeCode.HysteresisThreshold,
                BackgroundThreshold1 = 30f,
                HysteresisFactor = null,
                BackgroundRadius_um = 12.5f,
            };

            // The second argument true builds the definition read-only; the same state is later
            // restored with false to show the flag alone decides whether edits are refused.
            var readOnlyDef = new ColorSegmentationEngDef(state, true);

            Assert.IsType<HysteresisThresholdColorSegmentationType>(readOnlyDef.SegmentationType);
            Assert.Equal(30f, readOnlyDef.BackgroundThreshold1);
            // A null stored factor comes back as 0f, not as null.
            Assert.Equal(0f, readOnlyDef.HysteresisFactor);
            // The stored BackgroundRadius_um is read back through BackgroundSubRadius.
            Assert.Equal(12.5f, readOnlyDef.BackgroundSubRadius);
            Assert.Throws<ReadOnlyException>(() => readOnlyDef.BackgroundThreshold1 = 40f);
            Assert.Throws<ReadOnlyException>(() => readOnlyDef.SegmentationType = ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType());
            // The refused assignment left the value at 30, so the read-only check happens before
            // anything is written.
            Assert.Equal(30f, readOnlyDef.BackgroundThreshold1);

            var editableDef = new ColorSegmentationEngDef(state, false);
            editableDef.BackgroundThreshold1 = 40f;
            Assert.Equal(40f, editableDef.BackgroundThreshold1);
        }

        [Fact]
        public void EveryStoredSegmentationCodeMapsToItsTypeAndAnUnknownCodeIsRejected()
        {
            // Enum.GetValues lists every declared code, so a code added later without a mapping
            // fails this loop.
            var codes = Enum.GetValues(typeof(ColorSegmentationTypeCode)).Cast<ColorSegmentationTypeCode>().ToList();

            foreach (var code in codes)
            {
                var type = code.ToColorSegmentationType();
                Assert.Equal(code, type.TypeCode);
                // Assert.Same proves the mapping hands back the same instance on each call, so
                // callers can compare types by reference.
                Assert.Same(type, code.ToColorSegmentationType());
            }

            // The background-subtracting methods are the ones the engine gets a subtraction radius for.
            var backSub = codes.Where(c => c.ToColorSegmentationType().BackSubOn).OrderBy(c => c).ToArray();
            // OrderBy sorts by the enum's underlying value, so the expected array has to follow
            // the declared numeric order of these four codes.
            Assert.Equal(new[]
            {
                ColorSegmentationTypeCode.TopHatBackSub,
                ColorSegmentationTypeCode.NoMaskTopHat,
                ColorSegmentationTypeCode.SurfaceFitBackSub,
                ColorSegmentationTypeCode.NoMaskSurfaceFit,
            }, backSub);

            // A cast value with no mapping throws UnexpectedCaseException instead of returning
            // null or a default type.
            Assert.Throws<UnexpectedCaseException>(() => ((ColorSegmentationTypeCode)99).ToColorSegmentationType());
        }

        [Fact]
        public void StoredTubeFiltersMapOntoTheirLimitsAndAMissingStateIsRejected()
        {
            var state = new AngTubeFiltersState
            {
                MinLength_um = 50f,
                MaxWidth_um = 20f,
                MinNuclei = 2,
                MaxNuclei = 9,
                MinLengthPerNucleus_um = 5f,
            };

            // The true argument makes the filters read-only, as the refused MaxLength assignment
            // below shows.
            var filters = AngTubeFilters.Create(state, true);

            Assert.Equal(50f, filters.MinLength);
            Assert.Equal(20f, filters.MaxWidth);
            Assert.Equal(2, filters.MinNucleusCount);
            Assert.Equal(9, filters.MaxNucleusCount);
            Assert.Equal(5f, filters.MinLengthPerNucleus);
            // MaxLength is never set in the state, and it reads back as null rather than zero.
            Assert.Null(filters.MaxLength);
            Assert.Throws<ReadOnlyException>(() => filters.MaxLength = 100f);

            // ThrowsAny accepts any exception type, so this only pins that a null state is
            // refused.
            Assert.ThrowsAny<Exception>(() => AngTubeFilters.Create(null, false));
        }

        [Fact]
        public void TwoStoredAngiogenesisDefinitionsOnOneColourBothKeepThatColour()
        {
            var green = new Models.Data.EntityFramework.CubeColor { CubeColorID = 1 };
            var first = new Models.Data.EntityFramework.AngProcDef { CubeColor = green };
            var second = new Models.Data.EntityFramework.AngProcDef { CubeColor = green };

            // CubeColorID is never set directly, yet it reads 1, so assigning the CubeColor
            // navigation property carries the colour's key over.
            Assert.Equal(1, first.CubeColorID);
            Assert.Same(green, first.CubeColor);
            // Both definitions hold the same colour instance rather than copies of it.
            Assert.Same(green, second.CubeColor);
        }

        [Fact]
        public void ASpheroidDefinitionSentAsWebApiJsonKeepsItsNameAndBrightFieldFilterLimits()
        {
            var settings = new JsonSerializerSettings();
            // These settings must write type information, because the cast on the deserialized
            // ProcDefState would throw InvalidCastException if the derived SphProcDefState were
            // not restored.
            Solletra.RootNamespaceTypes.SnJson.SetSerializerSettingsDefaultsForWebApiResponse(settings);
            var state = new SphProcDefState { Name = "Spheroids", BrightField = new SphBrightFieldEngDefState() };
            // ObjectFilters is used without being assigned, so a new SphBrightFieldEngDefState
            // already holds a filters object.
            state.BrightField.ObjectFilters.MinEccentricity = 0.2f;
            state.BrightField.ObjectFilters.MaxC1MeanIntensity = 40f;

            var back = (SphProcDefState)JsonConvert.DeserializeObject<ProcDefState>(JsonConvert.SerializeObject(state, settings), settings);

            Assert.Equal("Spheroids", back.Name);
            Assert.Equal(0.2f, back.BrightField.ObjectFilters.MinEccentricity);
            Assert.Equal(40f, back.BrightField.ObjectFilters.MaxC1MeanIntensity);
        }
    }
}
