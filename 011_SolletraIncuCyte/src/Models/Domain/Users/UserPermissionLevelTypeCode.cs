/*
 * User permission levels, numbered from 1 for Guest to 4 for Admin.
 */
namespace Solletra.IncuCyte.Models.Domain.Users
{
    public enum UserPermissionLevelTypeCode
    {
        Guest = 1,
        LimitedUser = 2,
        StandardUser = 3,
        Admin = 4
    }
}
