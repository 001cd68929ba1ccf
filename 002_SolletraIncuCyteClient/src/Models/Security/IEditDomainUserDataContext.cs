/*
 * Settable user-editing state: a user list, the selected entry, its permission and active
 * settings, and a saving flag.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Models.Security
{
    public interface IEditDomainUserDataContext
    {
        bool IsSaving { get; set; }
        string SelectedPermissionLevel { get; set; }
        bool IsActive { get; set; }
        UserGridItem SelectedUser { get; set; }
        List<UserGridItem> UserList { get; set; }
    }
}
