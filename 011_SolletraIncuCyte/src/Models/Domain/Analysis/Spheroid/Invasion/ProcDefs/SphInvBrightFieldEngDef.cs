/*
 * Holds the editable bright-field segmentation settings for spheroid invasion: a hole-fill area, a
 * size adjustment, and, for both the core and the invading cells, a threshold above background
 * plus an object-filter set. It is built either with defaults or from a saved
 * SphInvBrightFieldEngDefState, and the factory method picks between the two according to whether
 * the state is null. Every scalar setter first calls the shared IAssertEditable owner, and both
 * filter sets get the same owner, so one editability check governs the whole definition.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField.SphInvasion;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs
{
    public class SphInvBrightFieldEngDef
    {
        #region Constructors
        /// <summary>
        /// Defaults: both thresholds start at 50 and both filter sets are built without saved
        /// state, while hole-fill area and size adjustment keep their zero field defaults.
        /// </summary>
        public SphInvBrightFieldEngDef(IAssertEditable aAssertEditable)
        {
            AssertEditable = aAssertEditable;
            CoreObjectFilters = new SphBrightFieldObjectFilters(aAssertEditable);
            _coreThreshAboveBkg = 50;
            _invadingCellsThreshAboveBkg = 50;
            InvadingCellsFilters = new SphBrightFieldObjectFilters(aAssertEditable);
        }

        public SphInvBrightFieldEngDef(SphInvBrightFieldEngDefState aState, IAssertEditable aAssertEditable)
        {
            AssertEditable = aAssertEditable;
            // GetValueOrDefault turns a missing saved value into 0, so state written without these
            // fields loads as 0 instead of failing.
            _HoleFillArea = aState.HoleFillArea_um2.GetValueOrDefault();
            _SizeAdjustment = aState.SizeAdjustment_pixels.GetValueOrDefault();
            _coreThreshAboveBkg = aState.CoreThreshAboveBkg;
            CoreObjectFilters = new SphBrightFieldObjectFilters(aState.CoreObjectFilters, aAssertEditable);
            _invadingCellsThreshAboveBkg = aState.InvadingCellsThreshAboveBkg;
            InvadingCellsFilters = new SphBrightFieldObjectFilters(aState.InvadingCellsFilters, aAssertEditable);
        }
        #endregion Constructors

        #region Factories
        public static SphInvBrightFieldEngDef CreateSphInvBrightFieldEngDef(SphInvBrightFieldEngDefState aState, IAssertEditable aAssertEditable)
        {
            if (aState == null)
            {
                // A null state yields the default settings, with both thresholds at 50, instead of
                // a null dereference inside the state constructor.
                return new SphInvBrightFieldEngDef(aAssertEditable);                
            }
            return new SphInvBrightFieldEngDef(aState, aAssertEditable);
        }
        #endregion Factories

        #region Properties
        #region HoleFillArea
        public float HoleFillArea
        {
            get { return _HoleFillArea; }
            set
            {
                // The check runs before the assignment, so if it throws, the old value stays in
                // place.
                AssertEditable.AssertEditable();
                _HoleFillArea = value;
            }
        }
        #endregion HoleFillArea

        #region SizeAdjustment
        public int SizeAdjustment
        {
            get { return _SizeAdjustment; }
            set
            {
                AssertEditable.AssertEditable();
                _SizeAdjustment = value;
            }
        }
        #endregion SizeAdjustment
        public int CoreThreshAboveBkg
        {
            get { return _coreThreshAboveBkg; }
            set
            {
                AssertEditable.AssertEditable();
                _coreThreshAboveBkg = value;
            }
        }

        public SphBrightFieldObjectFilters CoreObjectFilters { get; private set; }

        public int InvadingCellsThreshAboveBkg
        {
            get { return _invadingCellsThreshAboveBkg; }
            set
            {
                AssertEditable.AssertEditable();
                _invadingCellsThreshAboveBkg = value;
            }
        }

        public SphBrightFieldObjectFilters InvadingCellsFilters { get; private set; }
        #endregion Properties

        #region Private Fields
        private IAssertEditable AssertEditable;
        private float _HoleFillArea;
        private int _SizeAdjustment;
        private int _coreThreshAboveBkg;
        private int _invadingCellsThreshAboveBkg;
        #endregion Private Fields
    }
}
