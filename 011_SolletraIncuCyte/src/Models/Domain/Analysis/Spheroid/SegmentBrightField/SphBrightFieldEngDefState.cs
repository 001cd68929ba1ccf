/*
 * Serializable snapshots of brightfield engine settings and their object filters.
 * SphBrightFieldEngDefState is built from a live definition and is later read back by that
 * definition's state constructor. Area and size are nullable so that a missing value can be told
 * apart; on load, a missing value becomes 0. The filter state flattens each min/max range of the
 * live filters into a pair of nullable fields, covering area, intensity for three colors, and
 * eccentricity.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField
{
   [DataContractAttribute]
    [KnownType("GetKnownTypes")]
    public class SphBrightFieldEngDefState
    {
        [DataMember]
        public float? HoleFillArea_um2;

        [DataMember]
        public SphBrightFieldObjectFiltersState ObjectFilters;

        [DataMember]
        public int? SizeAdjustment_pixels;

        [DataMember]
        public int ThreshAboveBkg;

        /// <summary>
        /// Absent from definitions saved before it existed, which load with it off.
        /// </summary>
        [DataMember]
        public bool DoBackgroundCorrection;

        /// <summary>
        /// Neither ComputeC1Metrics nor ComputeC2Metrics carries DataMember, so data-contract
        /// serialization does not include them. Neither constructor sets them.
        /// </summary>
        public bool ComputeC1Metrics;

        public bool ComputeC2Metrics;

        /// <summary>
        /// A new state starts with empty filter limits and a threshold of 50, which matches the
        /// default live definition.
        /// </summary>
        public SphBrightFieldEngDefState()
        { 
            ObjectFilters = new SphBrightFieldObjectFiltersState();
            ThreshAboveBkg = 50; //engine value
        }

        public SphBrightFieldEngDefState(SphBrightFieldEngDef aDef)
        {
            // Both nullable fields are always filled from this path, so a state taken from a live
            // definition never leaves them null.
            HoleFillArea_um2 = aDef.HoleFillArea;
            ObjectFilters = new SphBrightFieldObjectFiltersState(aDef.ObjectFilters);
            SizeAdjustment_pixels = aDef.SizeAdjustment;
            ThreshAboveBkg = aDef.ThreshAboveBkg;
            DoBackgroundCorrection = aDef.DoBackgroundCorrection;
        }
        private void todo_ComputeC1Metrics()
        {
            
        }
        private void todo_ComputeC2Metrics()
        {
            
        }
    }

    /// <summary>
    /// Serializable min/max pairs for object filters. Every limit is a DataMember, so area,
    /// intensity and eccentricity limits are all saved.
    /// </summary>
    [DataContractAttribute]
    [KnownType("GetKnownTypes")]
    public class SphBrightFieldObjectFiltersState
    {
        //Object Filters For Core States

        [DataMember]
        public float? MinArea;
        [DataMember]
        public float? MaxArea;

        [DataMember]
        public float? MinC1IntegratedIntensity;
        [DataMember]
        public float? MaxC1IntegratedIntensity;
        [DataMember]
        public float? MinC1MeanIntensity;
        [DataMember]
        public float? MaxC1MeanIntensity;

        [DataMember]
        public float? MinC2IntegratedIntensity;
        [DataMember]
        public float? MaxC2IntegratedIntensity;
        [DataMember]
        public float? MinC2MeanIntensity;
        [DataMember]
        public float? MaxC2MeanIntensity;

        [DataMember]
        public float? MinC3IntegratedIntensity;
        [DataMember]
        public float? MaxC3IntegratedIntensity;
        [DataMember]
        public float? MinC3MeanIntensity;
        [DataMember]
        public float? MaxC3MeanIntensity;

        [DataMember]
        public float? MinEccentricity;
        [DataMember]
        public float? MaxEccentricity;

        public SphBrightFieldObjectFiltersState()
        {
        }

        /// <summary>
        /// Copies each filter's Min and Max values pair by pair into the matching nullable fields.
        /// </summary>
        public SphBrightFieldObjectFiltersState(SphBrightFieldObjectFilters val)
        {
            MinArea = val.Area.Min.Value;
            MaxArea = val.Area.Max.Value;
            MinC1IntegratedIntensity = val.C1IntegratedIntensity.Min.Value;
            MaxC1IntegratedIntensity = val.C1IntegratedIntensity.Max.Value;
            MinC1MeanIntensity = val.C1MeanIntensity.Min.Value;
            MaxC1MeanIntensity = val.C1MeanIntensity.Max.Value;
            MinC2IntegratedIntensity = val.C2IntegratedIntensity.Min.Value;
            MaxC2IntegratedIntensity = val.C2IntegratedIntensity.Max.Value;
            MinC2MeanIntensity = val.C2MeanIntensity.Min.Value;
            MaxC2MeanIntensity = val.C2MeanIntensity.Max.Value;
            MinC3IntegratedIntensity = val.C3IntegratedIntensity.Min.Value;
            MaxC3IntegratedIntensity = val.C3IntegratedIntensity.Max.Value;
            MinC3MeanIntensity = val.C3MeanIntensity.Min.Value;
            MaxC3MeanIntensity = val.C3MeanIntensity.Max.Value;
            MinEccentricity = val.Eccentricity.Min.Value;
            MaxEccentricity = val.Eccentricity.Max.Value;
        }
    }
}
