/*
 * Swell node with a string id, between a VesselFS and its SwellSide children.
 */
namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    public class SwellFS : HierarchyMemberWithChildrenAndParent<SwellFS, VesselFS, string, SwellSide>
    {
        public SwellFS(string id) : base(id)
        {
        }
    }
}
