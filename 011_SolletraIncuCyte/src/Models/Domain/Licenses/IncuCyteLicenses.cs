/*
 * Answers license questions by wrapping a license set validator, which is either passed in or
 * built from a license file, a signature file and two hash strings. Queries depend on the
 * validator's overall IsLicensingValid. When it is false, feature checks return false, expiry
 * queries return DateTime.MinValue, lists are empty and Edition reports LicensingInvalid. Feature
 * and per-type queries look up the matching entry in the validator's LicenseSet and treat a
 * missing entry as unlicensed. The per-license checks catch any exception, write its full report
 * to the trace and fall back to false or MinValue.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Licenses {
    public class IncuCyteLicenses : IIncuCyteLicenses {
        /// <summary>
        /// The only source of license state. It is set once by the constructor and never replaced.
        /// </summary>
        private LicenseValidation.ILicenseSetValidator Validator;
        public IncuCyteLicenses(string aLicenseFileName,
            string aSignatureFileName, 
            string aHashA,
            string aHashB) 
            : this(new LicenseValidation.LicenseSetValidator(aLicenseFileName, aSignatureFileName, aHashA, aHashB)) {
        }
        public IncuCyteLicenses(LicenseValidation.ILicenseSetValidator aValidator) {
            SnAssert.NotNull(aValidator);
            this.Validator = aValidator;
        }

        /// <summary>
        /// Sentinel dates taken from IcLicense. LicensesReport compares expiry dates against Never
        /// and Unlimited to leave out the expiry text.
        /// </summary>
        public static DateTime Never {
            get { return LicenseValidation.IcLicense.Never; }
        }

        public static DateTime Unlimited {
            get { return LicenseValidation.IcLicense.Unlimited; }
        }

        public bool IsLicensingValid {
            get { return this.Validator.IsLicensingValid; }
        }

        public bool HasControllerUpdatesLicense {
            get {
                // The ControllerUpdates entry is read here, before GetIsValid's try block, so only
                // exceptions raised inside GetIsValid are caught and traced.
                return GetIsValid(this.Validator.LicenseSet.ControllerUpdates);
            }
        }

        /// <summary>
        /// True only when licensing as a whole is valid, the license entry exists and the entry
        /// reports itself valid. Any exception is traced and counts as not valid.
        /// </summary>
        private bool GetIsValid(LicenseValidation.IcLicense val) {
            try {
                return this.IsLicensingValid && val != null && val.IsValid;
            } catch (Exception ex) {
                SnTrace.WriteLine(ex.GetFullReport());
                return false;
            }
        }

        public DateTime ControllerUpdatesLicenseValidUntil {
            get {
                return GetValidUntil(this.Validator.LicenseSet.ControllerUpdates);
            }
        }

        /// <summary>
        /// Returns the entry's ValidUntil only when licensing is valid and the entry exists. In
        /// every other case, including an exception, the result is DateTime.MinValue.
        /// </summary>
        private DateTime GetValidUntil(LicenseValidation.IcLicense val) {
            try {
                if (this.IsLicensingValid && val != null)
                    return val.ValidUntil;
            } catch (Exception ex) {
                SnTrace.WriteLine(ex.GetFullReport());
            }
            return DateTime.MinValue;
        }

        public bool HasColorCubeLicense { get { return GetIsValid(this.Validator.LicenseSet.ColorCubeSupport); } }

        public DateTime ColorCubeLicenseValidUntil { get { return GetValidUntil(this.Validator.LicenseSet.ColorCubeSupport); } }

        public bool HasMayCreateDemosLicense { get { return GetIsValid(this.Validator.LicenseSet.MayCreateDemos); } }

        public DateTime MayCreateDemosLicenseValidUntil { get { return GetValidUntil(this.Validator.LicenseSet.MayCreateDemos); } }

        public bool HasSnaAnyColorLicense { get { return GetIsValid(this.Validator.LicenseSet.SnaAnyColor); } }

        public DateTime SnaAnyColorLicenseValidUntil { get { return GetValidUntil(this.Validator.LicenseSet.SnaAnyColor); } }

        public IEnumerable<Acquisition.AcquisitionTypeCode> LicensedAcquisitionTypes {
            get {
                // A null list of acquisition type licenses is treated the same as having none.
                if (this.IsLicensingValid == false || this.Validator.LicenseSet.AcquisitionTypes == null)
                    return new Acquisition.AcquisitionTypeCode[] { };
                // Deferred LINQ query: the IsValid filter runs when the caller enumerates the
                // result, not when the property is read.
                return this.Validator.LicenseSet.AcquisitionTypes.Where(val => val.IsValid).Select(val => val.AcquisitionType);
            }
        }

        /// <summary>
        /// Same pattern as LicensedAcquisitionTypes, but it asks the validator for IsLicensingValid
        /// directly.
        /// </summary>
        public IEnumerable<Jobs.JobTypeCode> LicensedAlysJobTypes {
            get {
                if (this.Validator.IsLicensingValid == false || this.Validator.LicenseSet.AlysJobTypes == null)
                    return new Jobs.JobTypeCode[] { };
                return this.Validator.LicenseSet.AlysJobTypes.Where(val => val.IsValid).Select(val => val.AlysJobType);
            }
        }

        /// <summary>
        /// Returns false for a code whose AcquisitionType does not require a license, before
        /// licensing validity is checked. Otherwise it needs valid licensing and a valid entry for
        /// that code in the license set.
        /// </summary>
        public bool IsLicensedAcquisitionType(Acquisition.AcquisitionTypeCode val) {
            try {
                if (val.ToAcquisitionType().RequiresLicense == false)
                    return false;
                if (this.IsLicensingValid == false)
                    return false;
                var lic = this.Validator.LicenseSet.GetAcquisitionType(val);
                return lic != null && lic.IsValid;
            } catch (Exception ex) {
                SnTrace.WriteLine(ex.GetFullReport());
                return false;
            }
        }

        /// <summary>
        /// A type that needs no license reports Unlimited. A licensed type reports its entry's
        /// ValidUntil. Invalid licensing, a missing entry or an exception all give
        /// DateTime.MinValue.
        /// </summary>
        public DateTime AcquisitionTypeLicenseValidUntil(Acquisition.AcquisitionTypeCode val) {
            try {
                if (val.ToAcquisitionType().RequiresLicense == false)
                    return LicenseValidation.IcLicense.Unlimited;

                if (this.IsLicensingValid)
                {
                    var lic = this.Validator.LicenseSet.GetAcquisitionType(val);
                    if (lic != null)
                        return lic.ValidUntil;
                }
            } catch (Exception ex) {
                SnTrace.WriteLine(ex.GetFullReport());
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Mirrors IsLicensedAcquisitionType for analysis job types. A job type that needs no
        /// license gives false.
        /// </summary>
        public bool IsLicensedAlysJobType(Jobs.JobTypeCode val) {
            try {
                if (val.ToJobType().RequiresLicense == false)
                    return false;
                if (this.IsLicensingValid == false)
                    return false;
                var lic = this.Validator.LicenseSet.GetAlysJobType(val);
                return lic != null && lic.IsValid;
            } catch (Exception ex) {
                SnTrace.WriteLine(ex.GetFullReport());
                return false;
            }
        }

        /// <summary>
        /// Mirrors AcquisitionTypeLicenseValidUntil for job types: Unlimited when no license is
        /// needed, otherwise the entry's date or MinValue.
        /// </summary>
        public DateTime AlysJobTypeLicenseValidUntil(Jobs.JobTypeCode val) {
            try {
                if (val.ToJobType().RequiresLicense == false)
                    return LicenseValidation.IcLicense.Unlimited;

                if (this.IsLicensingValid)
                {
                    var lic = this.Validator.LicenseSet.GetAlysJobType(val);
                    if (lic != null)
                        return lic.ValidUntil;
                }
            } catch (Exception ex) {
                SnTrace.WriteLine(ex.GetFullReport());
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// The edition comes from the license set only while licensing is valid.
        /// </summary>
        public Devices.Editions.IcEditionCode Edition {
            get {
                if (this.IsLicensingValid)
                    return this.Validator.LicenseSet.Edition;
                return Devices.Editions.IcEditionCode.LicensingInvalid;
            }
        }

        /// <summary>
        /// Returns the license set's ID sequence as it is, or an empty array when licensing is
        /// invalid.
        /// </summary>
        public IEnumerable<int> LicensedObjectiveIDs {
            get {
                if (this.IsLicensingValid) {
                    return this.Validator.LicenseSet.LicensedObjectiveIDs;
                }
                return new int[0];
            }
        }
    }
}
