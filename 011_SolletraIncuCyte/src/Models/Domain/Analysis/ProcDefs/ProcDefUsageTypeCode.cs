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
        Imported,
        /// <summary>
        /// Callers that name the user's own, editable definitions User mean Standard.
        /// </summary>
        User = Standard,
        Template = 5,
        Enhancement = 6
    }
}
