/*
 * Decides whether the license file is valid for this device by combining a check of its detached
 * signature with a comparison of the license's DeviceTag against the two hash values given at
 * construction. The license set is loaded from file on first use and kept, and the combined result
 * is computed once and cached.
 */
using System;
using System.IO;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Acquisition;

using Solletra.IncuCyte.Models.Devices.Editions;

using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.LicenseValidation {
    public sealed class LicenseSetValidator : ILicenseSetValidator {

        string _licenseFilename;
        string _signatureFilename;
        string _hashA;
        string _hashB;

        public LicenseSetValidator( string aLicenseFilename, string aSignatureFilename, string aHashA, string aHashB ) {
            _licenseFilename = aLicenseFilename;
            _signatureFilename = aSignatureFilename;
            _hashA = aHashA;
            _hashB = aHashB;
        }


        #region ILicenseSetValidator Members

        IcLicenseSet _LicenseSet;
        public IcLicenseSet LicenseSet {
            get {
				if ( _LicenseSet == null ) {
					var fi = new FileInfo( _licenseFilename );
					_LicenseSet = IcLicenseSet.Load( fi );
				}
                return _LicenseSet;
            }
        }

        bool? _IsLicensingValid;
        public bool IsLicensingValid {
            get {
                try {
                    // A result is cached only when it is computed without an exception; if loading
                    // or comparing throws, false is returned and the next call tries again.
                    if ( !_IsLicensingValid.HasValue ) {
                        // Verify the signature on the license
                        bool signatureValid = this.IsValidSignature;

                        // Verify the License is for the controller device with this serial number
                        bool deviceTagValid = ( LicenseSet.DeviceTag == _hashA && _hashA == _hashB );

                        _IsLicensingValid = signatureValid && deviceTagValid;
                    }
                    return _IsLicensingValid.Value;
                } catch ( Exception e ) {
                    SnTrace.WriteLine( "LicenseValidation.Service.IsLicensingValid: ERROR: " + e.ToString() );
                    return false;
                }
            }
        }

        /// <summary>
        /// This result is not cached: each read verifies the files again, and any exception counts
        /// as an invalid signature.
        /// </summary>
        public bool IsValidSignature {
            get {
                try {
                    return GetIsValidSignature( _licenseFilename, _signatureFilename );
                } catch ( Exception e ) {
                    SnTrace.WriteLine( "LicenseValidation.Service.IsValidSignature: ERROR: " + e.ToString() );
					return false;
				}
            }
        }

		/// <summary>
		/// With no public key file given, null is passed on to DigitalSignatureHandler; the
		/// instance property always takes that path.
		/// </summary>
		public static bool GetIsValidSignature( string licenseFilename, string signatureFilename, string publicKeyFilename = null ) {
			var dsh = new DigitalSignatureHandler( null, publicKeyFilename );
			return dsh.IsValidDataSignature( licenseFilename, signatureFilename );
		}


        #endregion ILicenseSetValidator

    }


}
