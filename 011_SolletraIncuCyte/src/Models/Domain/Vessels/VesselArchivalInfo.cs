/*
 * Lists vessel IDs in three archive problem groups and derives each vessel's ArchivalStatusCode
 * from them. Any of the arrays may be null and is then treated as empty.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.ServiceModel;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.Drawing;
using System.Collections.Concurrent;
using System.Security.Cryptography;
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class VesselArchivalInfo
    {
        public int[] NotArchivedVesselIDs;
        public int[] ArchivedVesselIDsWithErrors;
        public int[] IncompleteArchiveVesselIDs;

        public bool HasAnyArchiveIssues
        {
            get
            {
                // True when at least one array is non-null and non-empty.
                return
                    new[] { NotArchivedVesselIDs, ArchivedVesselIDsWithErrors, IncompleteArchiveVesselIDs }
                        .Any(x => x != null ? x.Any() : false);
            }
        }

        public ArchivalStatusCode GetArchivalStatusCode(int vesselId)
        {
            // Groups are checked in a fixed order, so an ID listed both as incomplete and with
            // errors reports IncompleteArchive. An ID found in none of them, or any ID when all
            // arrays are null, reports ArchivedSuccessfully.
            if (NotArchivedVesselIDs != null && NotArchivedVesselIDs.Contains(vesselId)) return ArchivalStatusCode.NotArchived;
            if (IncompleteArchiveVesselIDs != null && IncompleteArchiveVesselIDs.Contains(vesselId)) return ArchivalStatusCode.IncompleteArchive;
            if (ArchivedVesselIDsWithErrors != null && ArchivedVesselIDsWithErrors.Contains(vesselId)) return ArchivalStatusCode.ArchivedWithErrors;

            return ArchivalStatusCode.ArchivedSuccessfully;
        }
    }
}
