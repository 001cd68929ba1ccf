/*
 * Serializable settings for spheroid invasion brightfield segmentation. It keeps shared hole-fill
 * and size values and two independent segmentations, one for the core and one for invading cells,
 * each with its own filters and threshold. It can be built as defaults or copied from a live
 * invasion definition.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField.SphInvasion
{
   [DataContractAttribute]
    [KnownType("GetKnownTypes")]
    public class SphInvBrightFieldEngDefState
    {
        [DataMember]
        public float? HoleFillArea_um2;

        [DataMember]
        public int? SizeAdjustment_pixels;

       [DataMember]
        public SphBrightFieldObjectFiltersState CoreObjectFilters;
      
       [DataMember]
        public int CoreThreshAboveBkg;

       [DataMember]
        public SphBrightFieldObjectFiltersState InvadingCellsFilters;

       [DataMember]
        public int InvadingCellsThreshAboveBkg;

        /// <summary>
        /// The core and invading-cell settings start alike: empty filter limits and a threshold of
        /// 50 each. The hole-fill area and size adjustment stay null.
        /// </summary>
        public SphInvBrightFieldEngDefState()
        {
            CoreObjectFilters = new SphBrightFieldObjectFiltersState();
            CoreThreshAboveBkg = 50; //engine value
            InvadingCellsFilters = new SphBrightFieldObjectFiltersState();
            InvadingCellsThreshAboveBkg = 50; //engine value
        }

        /// <summary>
        /// Copies the shared values once, then each segmentation's filters and threshold
        /// separately. Each filter set is converted through the filter-state constructor.
        /// </summary>
        public SphInvBrightFieldEngDefState(SphInvBrightFieldEngDef aDef)
        {
            HoleFillArea_um2 = aDef.HoleFillArea;
            SizeAdjustment_pixels = aDef.SizeAdjustment;
            CoreThreshAboveBkg = aDef.CoreThreshAboveBkg;
            CoreObjectFilters = new SphBrightFieldObjectFiltersState(aDef.CoreObjectFilters);
            InvadingCellsFilters = new SphBrightFieldObjectFiltersState(aDef.InvadingCellsFilters);
            InvadingCellsThreshAboveBkg = aDef.InvadingCellsThreshAboveBkg;
        }
    }
}
