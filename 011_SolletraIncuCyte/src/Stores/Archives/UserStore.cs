/*
 * Holds the signed-in user and reads and writes user records in the archive database. Each method
 * opens its own repository set, converts the User to a UserState row, commits and disposes the
 * set, so nothing is shared between calls. Modify and delete then raise UserModified or
 * UserDeleted with the caller's session descriptor, after the commit, so handlers see stored data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Stores.Archives
{
    public class UserStore : ArchiveStoreBase, IUserStore
    {
        public UserStore(ArchiveStoreSet aSet, User aCurrentUser)
            : base(aSet)
        {
            // Current starts as a non-null user; ChangeCurrentUser assigns whatever it is given.
            SnAssert.NotNull(aCurrentUser);
            Current = aCurrentUser;
        }

        public User Current { get; private set; }
        public void ChangeCurrentUser(User newCurrentUser) { Current = newCurrentUser; }

        // CRUD database functions
        public IEnumerable<User> GetUsers()
        {
            // ToArray runs the Select before the repository set is disposed; a lazy query returned
            // from here would be enumerated against a closed set.
            using (ArchiveRepositorySet repos = CreateRepoSet())
                return repos.Users.GetUsers().Select(u => new User(u)).ToArray();
        }

        public void AddUser(User u)
        {
            using (ArchiveRepositorySet repos = CreateRepoSet())
            {
                var us = new UserState(u);
                repos.Users.AddUser(us);
                repos.Commit();
            }
        }

        public void ModifyUser(User u, string sessionDescriptor)
        {
            using (ArchiveRepositorySet repos = CreateRepoSet())
            {
                var us = new UserState(u);
                repos.Users.ModifyUser(us);
                repos.Commit();
            }

            // In case the modified user that changed their name is the one signed in
            UserModified.SafeInvoke(u, sessionDescriptor);
        }

        public void DeleteUser(User u, string sessionDescriptor)
        {
            using (ArchiveRepositorySet repos = CreateRepoSet())
            {
                var us = new UserState(u);
                repos.Users.DeleteUser(us, true);
                repos.Commit();
            }

            // Raised only when the commit succeeds, because an exception inside the using block
            // skips this line.
            UserDeleted.SafeInvoke(u, sessionDescriptor);
        }

        public void ChangePassword(User u, string newPassword)
        {
            using (ArchiveRepositorySet repos = CreateRepoSet())
            {
                var us = new UserState(u);
                // Unlike modify and delete, a password change raises no event.
                repos.Users.ChangePassword(us, newPassword);
                repos.Commit();
            }
        }

        /// Arguments: modified user, sessionDescriptor
        public event Action<User, string> UserDeleted, UserModified;
    }
}
