/*
 * Checks the version sets that VersionRepository exposes for each analysis type, and the rules the
 * set classes enforce as they are built. Each listed set must hold exactly one version, found by
 * its id and accepting only definition version 1. Retraining depends on training-compatible
 * groups, and duplicate ids or overlapping groups throw InteropException.
 */
using System.Linq;
using VelveVo.Processing;
using Xunit;

namespace VelveVo.Tests
{
    // The engine version register that every analysis type's EngineVersions and IsRetrainingRequired read.
    public class VersionRepositoryTests
    {
        [Fact]
        public void EveryAnalysisTypeHasVersionsAcceptingDefinitionVersionOne()
        {
            ISupportedVersionSet[] sets =
            {
                VersionRepository.ATP, VersionRepository.Angiogenesis, VersionRepository.Chemotaxis, VersionRepository.ChemotaxisTop,
                VersionRepository.CountingPhaseFlrFlr, VersionRepository.NeuriteOutgrowth, VersionRepository.ScratchWound,
                VersionRepository.Spheroid, VersionRepository.SSA, VersionRepository.SubPopulation, VersionRepository.SubPopulationGating,
                VersionRepository.AdherentSubPopulation, VersionRepository.OrganoidQC, VersionRepository.SpheroidInvasion,
            };
            foreach (ISupportedVersionSet set in sets)
            {
                // Single throws unless the set holds exactly one version, so this line also
                // asserts the count.
                JobVersion v = set.SupportedVersions.Single();
                Assert.True(set.IsVersionIDSupported(v.VersionID));
                // Same requires the lookup to return the stored instance, not an equal copy.
                Assert.Same(v, set.VersionForVersionID(v.VersionID));
                Assert.Equal(new ushort[] { 1 }, set.SupportedDefVersions());
                Assert.Equal(new[] { v }, set.SupportedVersionsForDefVersion(1));
                Assert.Empty(set.SupportedVersionsForDefVersion(2));
            }
            Assert.Equal(32, VersionRepository.CountingPhaseFlrFlr.SupportedVersions.Single().VersionID);
            Assert.Equal("1.1", VersionRepository.NeuriteOutgrowth.SupportedVersions.Single().VersionName);
        }

        [Fact]
        public void RetrainingIsSkippedOnlyForTheSameVersionOrOneTrainingGroup()
        {
            ISupportedVersionSet counting = VersionRepository.CountingPhaseFlrFlr;
            // Per the test name, 30 and 31 share a training group, so moving between them needs no
            // retraining. The same id never needs it, while 31 to 32 does.
            Assert.False(counting.IsRetrainingRequired(30, 31));
            Assert.False(counting.IsRetrainingRequired(32, 32));
            Assert.True(counting.IsRetrainingRequired(31, 32));
            Assert.True(VersionRepository.ScratchWound.IsRetrainingRequired(15, 17));
            // ScratchWound needs retraining from 15 to 17 but not from 16 to 15, and Chemotaxis
            // needs none from 1 to 2.
            Assert.False(VersionRepository.ScratchWound.IsRetrainingRequired(16, 15));
            Assert.False(VersionRepository.Chemotaxis.IsRetrainingRequired(1, 2));
        }

        [Fact]
        public void DuplicateVersionsAndOverlappingGroupsAreRejected()
        {
            var set = new TrainedSupportedVersionSet();
            set.AddVersion(new JobVersion(3, "3.0", new ushort[] { 1, 2 }));
            // A second version with id 3 throws despite its different name, and it isn't kept, as
            // Assert.Single below confirms.
            Assert.Throws<InteropException>(() => set.AddVersion(new JobVersion(3, "3.1", new ushort[] { 2 })));
            Assert.Throws<InteropException>(() => new SupportedVersionSet(new[] { new JobVersion(4, "a", new ushort[0]), new JobVersion(4, "b", new ushort[0]) }));
            // Looking up an unknown id throws rather than returning null.
            Assert.Throws<InteropException>(() => set.VersionForVersionID(9));

            set.AddTrainingCompatableGroup(new ushort[] { 1, 2 });
            // The group {5, 2} overlaps the existing one through 2, so it throws. Version 5 then
            // stays outside any group, and 1 to 5 needs retraining.
            Assert.Throws<InteropException>(() => set.AddTrainingCompatableGroup(new ushort[] { 5, 2 }));
            Assert.True(set.IsRetrainingRequired(1, 5));
            Assert.Single(set.SupportedVersions);
        }
    }
}
