/*
 * Settable state for a user list: its entries, the selected one and a loading flag.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Models.Security
{
    public interface IUserGridItemListDataContext
    {
        bool IsLoading { get; set; }
        UserGridItem SelectedUser { get; set; }
        List<UserGridItem> UserList { get; set; }
    }
}
