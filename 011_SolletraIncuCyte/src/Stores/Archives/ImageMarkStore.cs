/*
 * Reads and writes image marks and mark groups for vessels and templates through the archive
 * repositories. Each operation opens its own repository set, works on its image mark repository
 * and disposes the set. Writes call Commit before disposal, so each save, update or delete is
 * committed on its own. Printing mark calls never reach the repository, except the time estimate
 * in demo sessions: the writes have empty bodies, and the reads return an empty list, a new
 * estimation info or false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;

namespace Solletra.IncuCyte.Stores.Archives
{
    public class ImageMarkStore : ArchiveStoreBase, IImageMarkStore
    {
        public ImageMarkStore(ArchiveStoreSet aSet):base(aSet)
        {

        }

        public IEnumerable<VesselImageMark> GetCountingMarksForID(ScanVesselImageStackIdentifier identifier)
        {
            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                // Each stored mark state is wrapped as a VesselImageMark. ToArray runs the query
                // before the using block disposes the set, so the caller gets loaded data.
                return rSet.ImageMarks.GetCountingMarksForID(new ScanVesselImageStackIdentifierState(identifier)).Select(m => new VesselImageMark(m)).ToArray();                
            }
        }

        public IEnumerable<PrintingMark> GetPrintingMarksForID(ScanVesselImageStackIdentifier identifier)
        {
            var pMarks = new List<PrintingMark>();
            return pMarks;
        }

        public void SavePrintingMark(ScanVesselImageStackIdentifier identifier, PrintingMark printingMark)
        {
        }

        public void UpdatePrintingMark(int vesselID, PrintingMark printingMark)
        {
        }

        public void DeletePrintingMark(int vesselID, PrintingMark printingMark)
        {
        }

        public void SaveCountingMark(ScanVesselImageStackIdentifier identifier, VesselImageMark countingMark)
        {
            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                // The repository returns the new mark's identifier. It is written back into
                // countingMark.NameID, so the caller's object carries it once the call returns.
                countingMark.NameID = rSet.ImageMarks.SaveCountingMark(new ScanVesselImageStackIdentifierState(identifier),
                    countingMark.ToCountingMarkState());
                // Commit runs inside the using block, before the set is disposed; the update,
                // delete and group methods below follow the same order.
                rSet.Commit();
            }
        }

        public void UpdateCountingMark(int vesselID, VesselImageMark countingMark)
        {
            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                // Update and delete take the vessel id separately from the mark and pass the mark
                // in its state form.
                rSet.ImageMarks.UpdateCountingMark(vesselID, countingMark.ToCountingMarkState());
                rSet.Commit();
            }
        }

        public void DeleteCountingMark(int vesselID, VesselImageMark countingMark)
        {
            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                rSet.ImageMarks.DeleteCountingMark(vesselID, countingMark.ToCountingMarkState());
                rSet.Commit();
            }
        }

        public void SaveVesselImageMarkGroup(VesselImageMarkGroup markGroup)
        {
            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                rSet.ImageMarks.SaveVesselImageMarkGroup(markGroup);
                rSet.Commit();
            }
        }

        public void DeleteVesselImageMarkGroup(VesselImageMarkGroup markGroup)
        {
            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                rSet.ImageMarks.DeleteVesselImageMarkGroup(markGroup);
                rSet.Commit();
            }
        }
        public void SaveTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
        {

            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                rSet.ImageMarks.SaveTemplateImageMarkGroup(markGroup);
                rSet.Commit();
            }
        }

        public void DeleteTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
        {
            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                rSet.ImageMarks.DeleteTemplateImageMarkGroup(markGroup);
                rSet.Commit();
            }
        }

        public IEnumerable<VesselImageMarkGroup> GetVesselImageMarkGroups(int vesselID)
        {
            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                // The groups are copied into an array while the repository set is still open.
                return rSet.ImageMarks.GetImageMarkGroupsForVessel(vesselID).ToArray();
            }
        }

        /// <summary>
        /// Demo sessions read the estimate from the archive. Other sessions get a newly constructed
        /// PrintingMarkEstimationInfo with its default contents.
        /// </summary>
        public PrintingMarkEstimationInfo GetVesselPrintingMarksTimeEstimation(int vesselID)
        {
            if (StoreSet.SessionType.IsDemo)
            {
                using (ArchiveRepositorySet rSet = CreateRepoSet())
                {
                    return rSet.ImageMarks.GetVesselPrintingMarksTimeEstimation(vesselID);
                }
            }
            else
            {
                return new PrintingMarkEstimationInfo();
            }
        }

        public PrintingMarkEstimationInfo AddPrintingMarkJob(int vesselID)
        {
            return new PrintingMarkEstimationInfo();
        }

        public bool VesselHasAnyPrintingMarks(int vesselID)
        {
            return false;
        }

        /// <summary>
        /// Unlike GetVesselImageMarkGroups, the master list takes no vessel id and returns template
        /// mark groups.
        /// </summary>
        public IEnumerable<TemplateImageMarkGroup> GetGroupMasterList()
        {
            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                return rSet.ImageMarks.GetImageMarkGroupsMasterList().ToArray();
            }
        }

        /// <summary>
        /// The metrics are looked up by group id, vessel id and time point and returned straight
        /// from the repository.
        /// </summary>
        public ImageMarkMetricState GetVesselImageMarkMetrics(int groupId, int vesselId, DateTime dt)
        {
            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                return rSet.ImageMarks.GetImageMarkMetrics(groupId, vesselId, dt);
            }
        }
    }
}
