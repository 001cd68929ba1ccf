/*
 * Lets grid items expose a user name for grouping by user.
 */
namespace Solletra.IncuCyte.Client.Models.Grids
{
    public interface ISupportGridGroupingByUser
    {
        string UserName { get; }
    }
}
