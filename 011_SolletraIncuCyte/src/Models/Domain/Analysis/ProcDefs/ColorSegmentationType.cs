namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    using System;
    using System.Collections.Generic;
    using Solletra.IncuCyte.Models.Domain.UIs;

    /// <summary>
    ///   Color Segmentation Types.
    /// </summary>
    public abstract class ColorSegmentationType : ICustomTreeNodeBase {
        /// <summary>
        ///   Gets ColorSegmentationType code to be used in communication with IncuCyte Client Services.
        /// </summary>
        public abstract ColorSegmentationTypeCode TypeCode { get; }

        /// <summary>
        ///   Gets description to be used in communication with IncuCyte Client Services.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        ///   Gets a value indicating whether background subtraction is on.
        /// </summary>
        public abstract bool BackSubOn { get; }

        /// <summary>
        /// Gets the default background threshold 1 for UI purposes.
        /// </summary>
        public abstract System.Nullable<float> DefaultBackgroundThreshold1 { get; }

        /// <summary>
        /// Gets a the set of available color segmentation operations.
        /// </summary>
        public static IEnumerable<ColorSegmentationType> All {
            get {
                // Every value of the enum is listed in declaration order, including NoMask, so a
                // new code must also be handled in ToColorSegmentationType, or enumerating All
                // throws.
                foreach (ColorSegmentationTypeCode typeCode in Enum.GetValues(
                             typeof(ColorSegmentationTypeCode))) {
                    yield return typeCode.ToColorSegmentationType();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether these segmentation types produce masks (all essentially except for
        /// mask less types).
        /// </summary>
        public virtual bool MakesMask => true;

        /// <summary>
        /// Gets the default hysteresis factor for UI purposes.
        /// </summary>
        public virtual System.Nullable<float> DefaultHysteresisFactor => null;

        /// <summary>
        /// Gets the radius value from the segmentation def if the segmen type has one.
        /// </summary>
        /// <param name="parms">
        ///   Color segmentation def for the object.
        /// </param>
        /// <returns>
        /// Radius or null if not defined for the segmentation type.
        /// </returns>
        public virtual System.Nullable<float> GetRadius(ColorSegmentationEngDef parms) {
            // The base returns null, so only types that override this method give a radius to the
            // state.
            return null;
        }

        /// <summary>
        /// Gets the hysteresis value from the segmentation def if the segmen type has one.
        /// </summary>
        /// <param name="parms">
        ///   Color segmentation def for the object.
        /// </param>
        /// <returns>
        /// hysteresis factor or null if not defined for the segmentation type.
        /// </returns>
        public virtual System.Nullable<float> GetHysteresisFactor(ColorSegmentationEngDef parms) {
            return null;
        }

        /// <summary>
        ///   Gets a value indicating whether non-segmentation items should be disabled by the UI for the object.
        /// </summary>
        public virtual bool DisableNonSegmentationItems => false;

        /// <summary>
        ///   Gets a value indicating whether object name should be disabled by the UI for the object.
        /// </summary>
        public virtual bool DisableObjectName => false;

        /// <summary>
        /// Determines if this object is equal to anohter.
        /// </summary>
        /// <param name="obj">Other object.</param>
        /// <returns>True or false; equal or not equal.</returns>
        public override bool Equals(object obj) {
            // Equality depends only on TypeCode, matching how the type instances are cached.
            var other = obj as ColorSegmentationType;
            if (other == null) {
                return false;
            }

            return this.TypeCode == other.TypeCode;
        }

        /// <summary>
        /// Returns hash code for this object.
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode() {
            return this.TypeCode.GetHashCode();
        }

        /// <summary>
        /// Returns the description of this ColorSegmentationType as its string description.
        /// </summary>
        /// <returns>String description Returned.</returns>
        public override string ToString() {
            return this.Description;
        }

        /// <summary>
        /// Gets text of this type.
        ///    (The intention here is to completely satisfy the ICustomTreeNodeBase interface, so that
        ///      instances of classes that derive from this may be thrown directly into treeviews).
        /// </summary>
        public string Text => this.Description;

        /// <summary>
        /// Gets a value indicating whether ' - Top' and ' - Bottom' should be removed from metrics with filters that
        ///   include color segmentation objects whose colors have scan layers. In other words, Color (but not
        ///   Phase) objects that contain scan layers.
        ///
        ///   Specifically we want them removed if there is more than one segmentation type.
        /// </summary>
        public bool MustRemoveMetricDescriptionTopBottomSuffix => false;

        /// <summary>
        /// Gets group of this type.
        ///    (The intention here is to completely satisfy the ICustomTreeNodeBase interface, so that
        ///      instances of classes that derive from this may be thrown directly into treeviews).
        /// </summary>
        public CustomTreeGroup Group => new CustomTreeGroup(
            this.BackSubOn ? "Background Subtraction" : "No Background Subtraction");
    }
}
