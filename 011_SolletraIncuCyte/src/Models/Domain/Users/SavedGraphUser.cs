/*
 * Fixed built-in user with ID 4, name SavedGraphUser and guest permission.
 */
namespace Solletra.IncuCyte.Models.Domain.Users
{
    public class SavedGraphUser : User
    {
        public SavedGraphUser()
            : base(4, "SavedGraphUser", "", UserPermissionLevelTypeCode.Guest, true, false)
        {
        }
    }
}
