/*
 * Maps each archival status code to a short display label and a display color. It also maps a
 * label back to its code by testing every enum value against the same label mapping, so the two
 * directions always agree. Codes or labels outside the known set raise UnexpectedCaseException.
 */
using System;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public static class ArchivalStatusCodeExtensions
    {
        public static string ToFriendlyName(this ArchivalStatusCode asc)
        {
            switch (asc)
            {
                case ArchivalStatusCode.NotArchived:             return "No";
                case ArchivalStatusCode.ArchivedWithErrors:      return "Error";
                case ArchivalStatusCode.IncompleteArchive:       return "Incomplete";
                case ArchivalStatusCode.ArchivedSuccessfully:    return "Yes";
                default: throw new UnexpectedCaseException(asc);
            }
        }

        public static Color GetColor(this ArchivalStatusCode asc)
        {
            switch (asc)
            {
                // Not archived and archived with errors share red; only an incomplete archive gets
                // dark orange.
                case ArchivalStatusCode.NotArchived: return Color.Red;
                case ArchivalStatusCode.ArchivedWithErrors: return Color.Red;
                case ArchivalStatusCode.IncompleteArchive: return Color.DarkOrange;
                case ArchivalStatusCode.ArchivedSuccessfully: return Color.Black;
                default: throw new UnexpectedCaseException(asc);
            }
        }

        public static ArchivalStatusCode GetArchivalStatusCodeFromFriendlyName(
            string friendlyName)
        {
            // The comparison is exact and case-sensitive: "yes" matches nothing and throws, while
            // "Yes" returns ArchivedSuccessfully.
            foreach (ArchivalStatusCode status in
                Enum.GetValues(typeof(ArchivalStatusCode)))
            {
                if (status.ToFriendlyName() == friendlyName)
                {
                    return status;
                }
            }
            throw new UnexpectedCaseException(friendlyName);
        }
    }
}
