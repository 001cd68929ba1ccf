/*
 * Adds setters by hiding IJobVersion's ID and Name with new members that have the same names.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface IJobVersionMutable : IJobVersion
    {
        new int ID { get; set; }
        new string Name { get; set; }
    }
}
