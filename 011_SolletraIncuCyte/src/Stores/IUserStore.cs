/*
 * Declares user management: listing, adding, modifying, deleting and password change, with
 * UserModified and UserDeleted events that each pass a User and a string.
 */
using Solletra.IncuCyte.Models.Domain.Users;
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Stores
{
    public interface IUserStore
    {
        User Current { get; }
        IEnumerable<User> GetUsers();
        void AddUser(User u);
        void ModifyUser(User u, string sessionDescriptor);
        void DeleteUser(User u, string sessionDescriptor);
        void ChangePassword(User u, string newPassword);
        event Action<User, string> UserDeleted;
        event Action<User, string> UserModified;
    }
}
