/*
 * Builds human-readable license text from an IIncuCyteLicenses source.
 * GetAcquisitionOrAnalysisReportItems walks every acquisition type code and job type code enum
 * value and keeps those whose type is marked for the licenses report. Each kept value is wrapped
 * in a private YesNoBase subclass, which supplies its on flag, its expiry date and both
 * description texts; items from KolLicenseDescriber are appended last. GetDescription joins the
 * items' yes/no descriptions with the controller update line. The YesNoBase helpers format expiry
 * dates with an en-US day, month and year pattern and omit them for the Never and Unlimited
 * sentinels.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.Globalization;

namespace Solletra.IncuCyte.Models.Domain.Licenses {
    public class LicensesReport {
        private string NewLine;
        private IIncuCyteLicenses Licenses;
        /// <summary>
        /// Used only as an argument to KolLicenseDescriber.GetReportItems.
        /// </summary>
        private bool KolEnabled;
        /// <summary>
        /// A null or empty newLine falls back to Environment.NewLine. Only GetDescription uses this
        /// separator.
        /// </summary>
        public LicensesReport(IIncuCyteLicenses licenses, bool kolEnabled = false, string newLine = null) {
            SnAssert.NotNull(licenses);
            this.Licenses = licenses;
            this.KolEnabled = kolEnabled;
            if (string.IsNullOrEmpty(newLine))
                this.NewLine = Environment.NewLine;
            else
                this.NewLine = newLine;
        }

        public bool IsLicensingValid {
            get { return this.Licenses.IsLicensingValid; }
        }

        public const string Invalid = "Invalid";

        /// <summary>
        /// When licensing is invalid, the whole text is "Licensing: invalid" and no items are
        /// built. Otherwise, for two items A and B plus a controller line C, the result is
        /// "Licensing: A", followed by B and C, each on a new line after a run of spaces.
        /// </summary>
        public string GetDescription() {
            if (IsLicensingValid == false)
                return "Licensing: " + Invalid.ToLower();
            var sb = new List<string>();
            var groups = GetAcquisitionOrAnalysisReportItems();
            foreach (var item in groups)
                sb.Add(item.DescriptionYesNo);
            // The controller text is trimmed, which removes the leading space produced by
            // ValidUntilText. It is left out if it is blank.
            var cud = GetControllerUpdateDescription();
            if (!string.IsNullOrWhiteSpace(cud))
                sb.Add(cud.Trim());
            return "Licensing: " + sb.Delimit(NewLine + "           ");
        }

        /// <summary>
        /// Carries one license's on flag, expiry date and display name, and formats them. The
        /// acquisition and job type subclasses take the display name from their data source.
        /// </summary>
        private class YesNoBase {
            public bool On { get; set; }
            public DateTime ValidUntil { get; set; }

            public virtual string LicenseDisplayName { get; set; }

            public virtual string DescriptionYesNo {
                get { return GetDescriptionYesNo(true); }
            }

            public virtual string Description {
                get { return GetDescriptionYesNo(false); }
            }

            /// <summary>
            /// With includeYesNo, the text is the name, a space, "= " plus the yes/no text, then
            /// the expiry text. Without it, yesNo is null and concatenates as empty, so the name is
            /// followed directly by the space and the expiry text.
            /// </summary>
            public string GetDescriptionYesNo(bool includeYesNo) { 
                var yesNo = includeYesNo ? "= " + YesNo(this.On) : null;
                var validUntilText = ValidUntilText(this.ValidUntil, "through ", "expired after ", true);
                return this.LicenseDisplayName + " " + yesNo + validUntilText;
            }

            protected static string YesNo(bool on) {
                return on.ToYesNo();
            }

            /// <summary>
            /// Sentinel dates give null, so no expiry text appears. Otherwise the leading text is
            /// chosen by whether IcLicense.GetIsValid treats the date as still valid at the current
            /// local time.
            /// </summary>
            public static string ValidUntilText(DateTime validUntil, string leadingTextValid, string leadingTextInvalid, bool parentheses) {
                if (validUntil == IncuCyteLicenses.Never || validUntil == IncuCyteLicenses.Unlimited)
                    return null;
                var leadingText = LicenseValidation.IcLicense.GetIsValid(DateTime.Now, validUntil) ? leadingTextValid : leadingTextInvalid;
                return ValidUntilText(validUntil, leadingText, parentheses);
            }

            /// <summary>
            /// The result always starts with a space. For example, the leading text "through " with
            /// parentheses gives " (through " plus the formatted date plus ")".
            /// </summary>
            public static string ValidUntilText(DateTime validUntil, string leadingText, bool parentheses) {
                var dateText = SnCultureInfo.GetDateForCulture(validUntil, false, "d MMMMM yyyy", "en-US");
                return " {0}{1}{2}{3}".FormatSafe(parentheses ? "(" : string.Empty, leadingText, dateText, parentheses ? ")" : string.Empty);
            }
        }

        private class GeneralYesNo : YesNoBase {
        }

        private class AcquisitionTypeCodeYesNo : YesNoBase {
            public Acquisition.AcquisitionType DataSource { get; set;}

            /// <summary>
            /// The setter throws NotSupportedException, so the name always comes from DataSource.
            /// DataSource must be assigned before the name is read.
            /// </summary>
            public override string LicenseDisplayName {
                get { return DataSource.FriendlyName; }
                set { throw new NotSupportedException(); }
            }
        }

        private class JobTypeCodeYesNo : YesNoBase {
            public Jobs.JobType DataSource { get; set;}
            public override string LicenseDisplayName {
                get { return DataSource.LicenseName; }
                set { throw new NotSupportedException(); }
            }
        }

        /// <summary>
        /// Items are returned in this order: acquisition types in enum order, then job types in
        /// enum order, then KOL items.
        /// </summary>
        public IEnumerable<AcquisitionOrAnalysisReportItem> GetAcquisitionOrAnalysisReportItems() {
            var rVal = new List<AcquisitionOrAnalysisReportItem>();

            {//Imaging
                foreach (var code in Enum.GetValues(typeof(Acquisition.AcquisitionTypeCode))) {
                    if ((Acquisition.AcquisitionTypeCode)code == Acquisition.AcquisitionTypeCode.FocusCalibration) continue; // has no AcquisitionType
                    var at = ((Acquisition.AcquisitionTypeCode)code).ToAcquisitionType();
                    var showAcqType = false;
                    showAcqType = at.ShowInLicensesReport;
                    if (showAcqType) {
                        var item = new AcquisitionTypeCodeYesNo();
                        item.DataSource = at;
                        item.On = this.Licenses.IsLicensedAcquisitionType((Acquisition.AcquisitionTypeCode)code);
                        item.ValidUntil = Licenses.AcquisitionTypeLicenseValidUntil((Acquisition.AcquisitionTypeCode)code);
                        // An acquisition type flagged HideEverywhereIfUnlicensed appears only
                        // while licensed. Other shown types appear either way. Job types below
                        // have no such filter.
                        var requiredLicenseOk = ((at.HideEverywhereIfUnlicensed && item.On) || at.HideEverywhereIfUnlicensed == false);
                        if (requiredLicenseOk) {
                            // Both descriptions are computed at this point, so the report item
                            // holds fixed strings rather than a live view.
                            var payload = new AcquisitionOrAnalysisReportItem(item.DescriptionYesNo, item.Description, item.LicenseDisplayName, item.On);
                            rVal.Add(payload);
                        }
                    }
                }
            }

            {//processing
                foreach (Jobs.JobTypeCode code in Enum.GetValues(typeof(Jobs.JobTypeCode))) {
                    var jt = code.ToJobType();
                    if (jt.ShowInLicensesReport) {
                        var item = new JobTypeCodeYesNo();
                        item.DataSource = jt;
                        item.On = this.Licenses.IsLicensedAlysJobType(code);
                        item.ValidUntil = Licenses.AlysJobTypeLicenseValidUntil(code);
                        var payload = new AcquisitionOrAnalysisReportItem(item.DescriptionYesNo, item.Description, item.LicenseDisplayName, item.On);
                        rVal.Add(payload);
                    }
                }
            }

            rVal.AddRange(KolLicenseDescriber.GetReportItems(KolEnabled, Licenses));

            return rVal;
        }

        /// <summary>
        /// An Unlimited expiry gets the fixed lifetime text. Any other date goes through the dated
        /// form, including MinValue returned when licensing is invalid or the license is missing.
        /// </summary>
        public string GetControllerUpdateDescription() {
            if (this.Licenses.ControllerUpdatesLicenseValidUntil == IncuCyteLicenses.Unlimited)
                return "Lifetime software upgrades and revisions.";
            return GetControllerUpdateDescription(this.Licenses.ControllerUpdatesLicenseValidUntil );
        }

        /// <summary>
        /// Calls the three-argument ValidUntilText, which skips the sentinel check and uses no
        /// parentheses. The result is a leading space, the text, the date and a final period.
        /// </summary>
        public static string GetControllerUpdateDescription(DateTime validUntil) {
            var leadingText = "Software upgrades and revisions available for major versions released on or before ";
            var rVal = YesNoBase.ValidUntilText(validUntil, leadingText, false) + ".";
            return rVal;
        }
    }
}
