/*
 * Vessel node with an integer id, between a ScanDateTimeFS and its SwellFS children.
 */
namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    public class VesselFS : HierarchyMemberWithChildrenAndParent<VesselFS, ScanDateTimeFS, int, SwellFS>
    {
        public VesselFS(int id) : base(id)
        {
        }
    }
}
