/*
 * Read-only search data for a processing-definition image stack set. It gives the name, job type,
 * stack count and creator, the phase flag, the colour names and on flags, magnification and cube,
 * and an AllChips flag.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks
{
    public interface ISearchProcDefImageStackSet
    {
        int ID { get; }
        string Name { get; }
        bool Phase { get; }
        string Color1 { get; }
        string Color2 { get; }
        string Color3 { get; }
        string Magnification { get; }
        JobTypeCode JobType { get; }
        int StackCount { get; }
        bool Color1On { get; }
        bool Color2On { get; }
        bool Color3On { get; }
        string Cube { get; }
        string Creator { get; }
        int CreatorID { get; }
        bool AllChips { get; }
    }
}
