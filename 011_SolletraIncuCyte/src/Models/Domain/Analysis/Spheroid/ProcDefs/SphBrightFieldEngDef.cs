/*
 * Brightfield engine settings for spheroid segmentation: hole-fill area, size adjustment,
 * threshold above background, the background-correction switch, and the object filters. Every
 * setter calls the injected editability check first. The same check is handed to the object
 * filters, so one owner decides whether the whole group can be edited. CreateSphBrightFieldEngDef
 * chooses between defaults and saved state.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs
{
    [DataContractAttribute]
    [KnownType("GetKnownTypes")]
    public class SphBrightFieldEngDef
    {
        #region Field declarations
        /// <summary>
        /// Injected by the owning definition and called by each setter before any field changes.
        /// </summary>
        private IAssertEditable AssertEditable;

        private float _HoleFillArea;
        private int _SizeAdjustment;
        private int _threshAboveBkg;
        private bool _doBackgroundCorrection;

        #endregion

        private void todo()
        {

            
        }
        #region Default Constructor


        /// <summary>
        /// Use the process definitions instead of calling this constructor directly.
        /// </summary>
        public SphBrightFieldEngDef(IAssertEditable aAssertEditable)
        {
            AssertEditable = aAssertEditable;
            ObjectFilters = new SphBrightFieldObjectFilters(aAssertEditable);
            // Only the threshold gets a non-zero default. The hole-fill area and size adjustment
            // start at zero, and background correction starts off.
            _threshAboveBkg = 50; // engine value
        }
        #endregion Default Constructor

        #region State Constructor

        /// <summary>
        /// Use the process definitions instead of calling this constructor directly.
        /// </summary> 
        public SphBrightFieldEngDef(SphBrightFieldEngDefState aState, IAssertEditable aAssertEditable)
        {
            AssertEditable = aAssertEditable;
            // A missing saved hole-fill area or size adjustment becomes 0 through
            // GetValueOrDefault, the same as a new default definition.
            _HoleFillArea = aState.HoleFillArea_um2.GetValueOrDefault();
            ObjectFilters = new SphBrightFieldObjectFilters(aState.ObjectFilters, aAssertEditable);
            _SizeAdjustment = aState.SizeAdjustment_pixels.GetValueOrDefault();
            _threshAboveBkg = aState.ThreshAboveBkg;
            _doBackgroundCorrection = aState.DoBackgroundCorrection;
        }
        #endregion State Constructor

        #region State Conversions
        /// <summary>
        /// A null state yields a default definition with threshold 50. Otherwise every value is
        /// restored from the state.
        /// </summary>
        public static SphBrightFieldEngDef CreateSphBrightFieldEngDef(SphBrightFieldEngDefState aState, IAssertEditable aAssertEditable)
        {
            if (aState == null) return new SphBrightFieldEngDef(aAssertEditable);
            return new SphBrightFieldEngDef(aState, aAssertEditable);
        }
        #endregion State Conversions
        public float HoleFillArea
        {
            get { return _HoleFillArea; }
            // The check runs before the assignment, so a failed check leaves the old value in
            // place.
            set { AssertEditable.AssertEditable(); _HoleFillArea = value; }
        }


        public int SizeAdjustment
        {
            get { return _SizeAdjustment; }
            set { AssertEditable.AssertEditable(); _SizeAdjustment = value; }
        }


        public int ThreshAboveBkg
        {
            get { return _threshAboveBkg; }
            set { AssertEditable.AssertEditable(); _threshAboveBkg = value; }
        }

        /// <summary>
        /// Whether the engine corrects the brightfield background itself (the embedded path).
        /// </summary>
        public bool DoBackgroundCorrection
        {
            get { return _doBackgroundCorrection; }
            set { AssertEditable.AssertEditable(); _doBackgroundCorrection = value; }
        }

        #region RelativeChildProperties

        public SphBrightFieldObjectFilters ObjectFilters { get; private set; }
        
        #endregion RelativeChildProperties
    }
}
