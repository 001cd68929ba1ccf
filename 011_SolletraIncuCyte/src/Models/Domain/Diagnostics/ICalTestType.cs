/*
 * Pairs a CalTestTypeCode with its FriendlyName string.
 */
namespace Solletra.IncuCyte.Models.Domain.Diagnostics
{
    public interface ICalTestType
    {
        string FriendlyName { get; }
        CalTestTypeCode TypeCode { get; }
    }
}
