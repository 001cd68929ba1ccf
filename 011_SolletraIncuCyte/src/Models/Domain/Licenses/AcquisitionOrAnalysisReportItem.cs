/*
 * Builds the report rows that describe the Kol license. Each row is an immutable item holding a
 * yes/no text, a plain description, a friendly name and a licensed flag. The static describer
 * assembles these rows from an enabled flag and a licenses object, adding at most two rows.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Licenses
{
    public class AcquisitionOrAnalysisReportItem
    {
        public AcquisitionOrAnalysisReportItem(string descriptionYesNo, string description, string friendlyName,
            bool isLicensed)
        {
            DescriptionYesNo = descriptionYesNo;
            Description = description;
            FriendlyName = friendlyName;
            IsLicensed = isLicensed;
        }

        public string DescriptionYesNo { get; private set; }
        public string Description { get; private set; }
        public string FriendlyName { get; private set; }
        public bool IsLicensed { get; private set; }
    }

    public static class KolLicenseDescriber
    {
        public static IEnumerable<AcquisitionOrAnalysisReportItem> GetReportItems(bool kolEnabled, IIncuCyteLicenses licenses)
        {
            var l = new List<AcquisitionOrAnalysisReportItem>();
            // When Kol is disabled the list comes back empty and licenses is never read, so a null
            // licenses object only works on this path.
            if (!kolEnabled)
            {
                return l;
            }
            l.Add(new AcquisitionOrAnalysisReportItem("Kol Enabled = Yes", "Kol Enabled", "Kol Enabled", true));
            if (licenses.HasSnaAnyColorLicense)
            {
                var desc = "Allow Neuronal Activity on any color channel";
                // All three strings come from one text, and the yes/no form appends " = Yes",
                // giving "Allow Neuronal Activity on any color channel = Yes".
                l.Add(new AcquisitionOrAnalysisReportItem(desc + " = Yes", desc, desc, true));
            }
            return l;
        }
    }
}
