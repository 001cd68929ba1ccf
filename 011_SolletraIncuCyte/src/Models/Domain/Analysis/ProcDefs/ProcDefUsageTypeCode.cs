using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    /// <summary>
    /// Values run from 1 in declaration order, so reordering members changes the stored codes.
    /// </summary>
    public enum ProcDefUsageTypeCode
    {
        Standard = 1,
        Demo,
        UserSealed,
        Imported
    }
}
