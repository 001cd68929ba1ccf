namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///   Available phase types used to process images collected from IncuCyte instrument in
    ///   various filter colors ("Phase")
    /// </summary>
#pragma warning disable SA1649 // File name should match first type name
    public abstract class PhaseModelType {
#pragma warning restore SA1649 // File name should match first type name
        /// <summary>
        ///   Gets PhaseModelType code to be used in communication with IncuCyte Client Services.
        /// </summary>
        public abstract PhaseModelTypeCode TypeCode { get; }

        /// <summary>
        ///   Gets PhaseModelType NAME to be used in communication with IncuCyte Client Services.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets an enumeration of all currently used prediction models.
        /// </summary>
        public static IEnumerable<PhaseModelType> All {
            get {
                // Every enum value must map in ToPhaseModelType, or enumerating All throws when it
                // reaches the unmapped value.
                foreach (PhaseModelTypeCode typeCode in Enum.GetValues(
                             typeof(PhaseModelTypeCode))) {
                    yield return typeCode.ToPhaseModelType();
                }
            }
        }

        /// <summary>
        /// Determines if this object is equal to anohter.
        /// </summary>
        /// <param name="obj">Other object.</param>
        /// <returns>True or false; equal or not equal.</returns>
        public override bool Equals(object obj) {
            // Equality depends only on TypeCode, so a Name such as "Texture" has no effect on
            // comparison.
            var other = obj as PhaseModelType;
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
        /// Returns the name of this PhaseModelType without the text description.
        /// </summary>
        /// <returns>Name Returned.</returns>
        public override string ToString() {
            return this.Name;
        }
    }
}
