/*
 * Gives the context menu only the current user.
 */
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface IContextMenuApi
    {
        User CurrentUser();
    }
}
