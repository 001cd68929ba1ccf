/*
 * Lists three range-mode options, with SingleTimeOnly as the default zero value.
 */
namespace Solletra.IncuCyte.Win.DomainModelEditors.DateTrees
{
    public enum RangeModeOptionsCode
    {
        SingleTimeOnly,
        ExcludeOpenEnded,
        IncludeOpenEnded
    }
}
