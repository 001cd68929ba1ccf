/*
 * Holds one prebuilt version set per assay kind, built once in the static constructor and handed
 * out through get-only properties. The constructor creates each set and adds a single JobVersion
 * made from a numeric value, a version string and an affected-versions list that holds just 1. For
 * four of the trained sets it also registers one training-compatible group. Two scratch lists are
 * reused for every set, each cleared and refilled before its next use. The runtime runs the static
 * constructor before the first property access, so callers only ever read fully built sets.
 */
using System.Collections.Generic;

namespace VelveVo.Processing
{
    /// <summary>
    /// Static and stateless apart from the fields the static constructor fills, so every caller
    /// shares the same set instances.
    /// </summary>
    public static class VersionRepository
    {
        /// <summary>
        /// Each property hands back the stored set typed as ISupportedVersionSet, so callers can
        /// use only the members of that interface, not the concrete type's AddVersion or
        /// AddTrainingCompatableGroup.
        /// </summary>
        public static ISupportedVersionSet ATP
        {
            get { return VersionRepository._atp; }
        }
        public static ISupportedVersionSet Angiogenesis
        {
            get { return VersionRepository._angiogenesis; }
        }
        public static ISupportedVersionSet Chemotaxis
        {
            get { return VersionRepository._chemotaxis; }
        }
        public static ISupportedVersionSet ChemotaxisTop
        {
            get { return VersionRepository._chemotaxisTop; }
        }
        public static ISupportedVersionSet CountingPhaseFlrFlr
        {
            get { return VersionRepository._countingPhaseFlrFlr; }
        }
        public static ISupportedVersionSet NeuriteOutgrowth
        {
            get { return VersionRepository._neuriteOutgrowth; }
        }
        public static ISupportedVersionSet ScratchWound
        {
            get { return VersionRepository._scratchWound; }
        }
        public static ISupportedVersionSet Spheroid
        {
            get { return VersionRepository._spheroid; }
        }
        public static ISupportedVersionSet SSA
        {
            get { return VersionRepository._SSA; }
        }
        public static ISupportedVersionSet SubPopulation
        {
            get { return VersionRepository._subPopulation; }
        }
        public static ISupportedVersionSet SubPopulationGating
        {
            get { return VersionRepository._subPopulationGating; }
        }
        public static ISupportedVersionSet AdherentSubPopulation
        {
            get { return VersionRepository._adherentSubPopulation; }
        }
        public static ISupportedVersionSet OrganoidQC
        {
            get { return VersionRepository._organoidQC; }
        }
        public static ISupportedVersionSet SpheroidInvasion
        {
            get { return VersionRepository._spheroidInvasion; }
        }

        /// <summary>
        /// The null initializers run before the static constructor body, which replaces every one
        /// of them, so the nulls never reach a caller.
        /// </summary>
        private static SupportedVersionSet _atp = null;
        private static SupportedVersionSet _angiogenesis = null;
        private static SupportedVersionSet _chemotaxis = null;
        /// <summary>
        /// The fields from here down use TrainedSupportedVersionSet, the type that offers
        /// AddTrainingCompatableGroup; the three above it are plain SupportedVersionSet instances
        /// with no group.
        /// </summary>
        private static TrainedSupportedVersionSet _chemotaxisTop = null;        
        private static TrainedSupportedVersionSet _countingPhaseFlrFlr = null;
        private static TrainedSupportedVersionSet _neuriteOutgrowth = null;
        private static TrainedSupportedVersionSet _scratchWound = null;
        private static TrainedSupportedVersionSet _spheroid = null;        
        private static TrainedSupportedVersionSet _SSA = null;
        private static TrainedSupportedVersionSet _subPopulation = null;
        private static TrainedSupportedVersionSet _subPopulationGating = null;
        private static TrainedSupportedVersionSet _adherentSubPopulation = null;
        private static TrainedSupportedVersionSet _organoidQC = null;
        private static TrainedSupportedVersionSet _spheroidInvasion = null;

        /// <summary>
        /// Builds every set in a fixed order, each block following the same pattern: create the
        /// set, clear and refill the scratch list, add one JobVersion, and for some trained sets
        /// add a compatible group.
        /// </summary>
        static VersionRepository()
        {
            // One list is reused for every JobVersion rather than allocated per set; each block
            // clears it first so the previous set's entries are dropped.
            List<ushort> defaultAffectedVersions = new List<ushort>();
            // Likewise shared, and used only by the trained sets that register a compatible group.
            List<ushort> defaultCompatableGroup = new List<ushort>();

            // ATP
            VersionRepository._atp = new SupportedVersionSet();
            defaultAffectedVersions.Clear();
            defaultAffectedVersions.Add(1);
            // ATP gets numeric value 1 with string "1.0"; the affected list at this call is
            // exactly {1}.
            VersionRepository._atp.AddVersion(new JobVersion(1, "1.0", defaultAffectedVersions));

            // Angiogenesis
            VersionRepository._angiogenesis = new SupportedVersionSet();
            defaultAffectedVersions.Clear();
            defaultAffectedVersions.Add(1);
            VersionRepository._angiogenesis.AddVersion(new JobVersion(12, "1.0", defaultAffectedVersions));

            // Chemotaxis
            VersionRepository._chemotaxis = new SupportedVersionSet();
            defaultAffectedVersions.Clear();
            defaultAffectedVersions.Add(1);
            // Chemotaxis and Chemotaxis (Top) below both use numeric value 2 with "1.0", but they
            // are stored in separate set objects of different types.
            VersionRepository._chemotaxis.AddVersion(new JobVersion(2, "1.0", defaultAffectedVersions));

            // Chemotaxis (Top)
            VersionRepository._chemotaxisTop = new TrainedSupportedVersionSet();
            defaultAffectedVersions.Clear();
            defaultAffectedVersions.Add(1);
            VersionRepository._chemotaxisTop.AddVersion(new JobVersion(2, "1.0", defaultAffectedVersions));
            defaultCompatableGroup.Clear();
            defaultCompatableGroup.Add(1);
            // The group for Chemotaxis (Top) is the single-element list {1}.
            VersionRepository._chemotaxisTop.AddTrainingCompatableGroup(defaultCompatableGroup);

            // Counting Phase Flr-Flr
            VersionRepository._countingPhaseFlrFlr = new TrainedSupportedVersionSet();
            defaultAffectedVersions.Clear();
            defaultAffectedVersions.Add(1);
			// This set uses numeric value 32 with string "1.0", so the number and the string vary
			// independently.
			VersionRepository._countingPhaseFlrFlr.AddVersion(new JobVersion(32, "1.0", defaultAffectedVersions));
            defaultCompatableGroup.Clear();
            defaultCompatableGroup.Add(30);
            defaultCompatableGroup.Add(31);
            // Two entries go in one call, giving a single group {30, 31}, not two groups.
            VersionRepository._countingPhaseFlrFlr.AddTrainingCompatableGroup(defaultCompatableGroup);

            // Neurite Outgrowth
            VersionRepository._neuriteOutgrowth = new TrainedSupportedVersionSet();
			defaultAffectedVersions.Clear();
			defaultAffectedVersions.Add(1);
			// Neurite Outgrowth is the only set here whose version string is "1.1"; its group is
			// {14}.
			VersionRepository._neuriteOutgrowth.AddVersion(new JobVersion(15, "1.1", defaultAffectedVersions));
			defaultCompatableGroup.Clear();
			defaultCompatableGroup.Add(14);
			VersionRepository._neuriteOutgrowth.AddTrainingCompatableGroup(defaultCompatableGroup);

            // Scratch Wound
            VersionRepository._scratchWound = new TrainedSupportedVersionSet();
			defaultAffectedVersions.Clear();
			defaultAffectedVersions.Add(1);
			VersionRepository._scratchWound.AddVersion(new JobVersion(17, "1.0", defaultAffectedVersions));
			defaultCompatableGroup.Clear();
			defaultCompatableGroup.Add(15);
			defaultCompatableGroup.Add(16);
			// The group for Scratch Wound is {15, 16}, again added as one group alongside numeric
			// value 17.
			VersionRepository._scratchWound.AddTrainingCompatableGroup(defaultCompatableGroup);

            // Spheroid
            VersionRepository._spheroid = new TrainedSupportedVersionSet();
            // Spheroid and every trained set after it add a version but no compatible group, so
            // the group list is left unused from here on.
            defaultAffectedVersions.Clear();
            defaultAffectedVersions.Add(1);
            VersionRepository._spheroid.AddVersion(new JobVersion(2, "1.0", defaultAffectedVersions));

            // SSA
            VersionRepository._SSA = new TrainedSupportedVersionSet();
            defaultAffectedVersions.Clear();
            defaultAffectedVersions.Add(1);
            VersionRepository._SSA.AddVersion(new JobVersion(1, "1.0", defaultAffectedVersions));

            // Sub-Population
            VersionRepository._subPopulation = new TrainedSupportedVersionSet();
            defaultAffectedVersions.Clear();
            defaultAffectedVersions.Add(1);
            VersionRepository._subPopulation.AddVersion(new JobVersion(1, "1.0", defaultAffectedVersions));

            // Sub-Population Gating
            VersionRepository._subPopulationGating = new TrainedSupportedVersionSet();
            defaultAffectedVersions.Clear();
            defaultAffectedVersions.Add(1);
            VersionRepository._subPopulationGating.AddVersion(new JobVersion(2, "1.0", defaultAffectedVersions));

			// Adherent Sub-Population
			VersionRepository._adherentSubPopulation = new TrainedSupportedVersionSet();
			defaultAffectedVersions.Clear();
			defaultAffectedVersions.Add(1);
			VersionRepository._adherentSubPopulation.AddVersion(new JobVersion(1, "1.0", defaultAffectedVersions));

            // Organoid QC
            VersionRepository._organoidQC = new TrainedSupportedVersionSet();
            defaultAffectedVersions.Clear();
            defaultAffectedVersions.Add(1);
            VersionRepository._organoidQC.AddVersion(new JobVersion(1, "1.0", defaultAffectedVersions));

            // Spheroid Invasion
            VersionRepository._spheroidInvasion = new TrainedSupportedVersionSet();
            defaultAffectedVersions.Clear();
            defaultAffectedVersions.Add(1);
            // Last set built; when this returns, all fourteen fields hold sets and the scratch
            // lists go out of scope.
            VersionRepository._spheroidInvasion.AddVersion(new JobVersion(1, "1.0", defaultAffectedVersions));
        }
    }
}
