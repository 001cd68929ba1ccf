/*
 * Fixed built-in user with ID 3, name ArchiveUser, empty password and limited-user permission.
 */
namespace Solletra.IncuCyte.Models.Domain.Users
{
    public class AnonymousArchiveUser : User
    {
        public AnonymousArchiveUser()
            : base(3, "ArchiveUser", "", UserPermissionLevelTypeCode.LimitedUser, true, false)
        {
        }
    }
}
