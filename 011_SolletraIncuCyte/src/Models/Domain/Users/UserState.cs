/*
 * Mutable, settable snapshot of a user that implements IUserState and stores the permission as its
 * enum code rather than a level object. It can be built empty (Guest permission, other members at
 * defaults), copied from another IUserState, or taken from a User. When taken from a User, SID and
 * login type are not carried over. ToString formats name, ID and permission code through
 * FormatSafe.
 */
namespace Solletra.IncuCyte.Models.Domain.Users
{
    using Solletra.Apps;

    public class UserState: IUserState
    {
        public UserState()
        {
            PermissionLevel = UserPermissionLevelTypeCode.Guest;
        }

        public UserState(IUserState value)
            :this(value.ID, value.UserName, value.Password, value.PermissionLevel, value.Available, value.Cloaked)
        {
        }

        public UserState(
            int aID, 
            string aUserName, 
            string aPassword,
            UserPermissionLevelTypeCode aPermissionLevel,
            bool aAvailable,
            bool aCloaked)
        {
            ID = aID;
            UserName = aUserName;
            Password = aPassword;
            PermissionLevel = aPermissionLevel;
            Available = aAvailable;
            Cloaked = aCloaked;
        }

        public UserState(User aUser)
            :this(
            aUser.ID,
            aUser.UserName,
            aUser.Password,
            aUser.PermissionLevel.TypeCode,
            aUser.Available,
            aUser.Cloaked)
        {
        }

        public int ID { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool Available { get; set; }

        public UserPermissionLevelTypeCode PermissionLevel { get; set; }

        public bool Cloaked { get; set; }

        public override string ToString()
        {
            return "{0} (ID={1}, {2})".FormatSafe(
                UserName, ID, PermissionLevel);
        }
    }
}
