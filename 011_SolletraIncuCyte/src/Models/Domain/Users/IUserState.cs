/*
 * Read-only user record: ID, user name, password, availability, permission level and a cloaked
 * flag.
 */
namespace Solletra.IncuCyte.Models.Domain.Users
{
    public interface IUserState
    {
        int ID { get; }
        string UserName { get; }
        string Password { get; }
        bool Available { get; }
        UserPermissionLevelTypeCode PermissionLevel { get; }
        bool Cloaked { get; }
    }
}
