/*
 * Holds a feature flag with an optional expiry date and an override flag, and decides validity
 * from all three; the constructors and SetValues copy these from another instance or reset them.
 */
using System;

namespace Solletra.IncuCyte.LicenseValidation {

    public class LicenseFeature {
        public bool Value;
        public DateTime? ValidUntil;
        public bool ValidUntilRevoked;

        /// <summary>
        /// One argument sets both flags alike, so LicenseFeature(true) is valid whatever the date
        /// and LicenseFeature(false) never is.
        /// </summary>
        public LicenseFeature( bool value ) : this( value, value ) { }
        public LicenseFeature( bool value, bool validUntilRevoked ) {
            SetValues( null );
            Value = value;
            ValidUntilRevoked = validUntilRevoked;
        }

        public LicenseFeature( LicenseFeature feature = null ) {
            SetValues( feature );
        }

        public void SetValues( LicenseFeature feature ) {
            SetValuesWithoutValue( feature );

            if ( feature != null ) {
                Value = feature.Value;
            } else {
                Value = false;
            }
        }

        public void SetValuesWithoutValue( LicenseFeature feature ) {
            if ( feature != null ) {
                ValidUntil = feature.ValidUntil;
                ValidUntilRevoked = feature.ValidUntilRevoked;
            } else {
                // By default a license should fail
                ValidUntil = DateTime.Now.EndOfDay();
                ValidUntilRevoked = false;
            }
        }

        /// <summary>
        /// Value must be true, and then either the expiry day's end has not passed or
        /// ValidUntilRevoked is set; with no expiry date, only ValidUntilRevoked can make the
        /// feature valid.
        /// </summary>
        public bool IsValid() {
            return ( Value &&
                ( ( ValidUntil.HasValue && ValidUntil.Value.EndOfDay() >= DateTime.Now ) || ValidUntilRevoked )
            );
        }
    }
}
