/*
 * Reads User rows by ID and throws for unknown IDs.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    public class UsersTableWrap
    {
        private System.Data.Linq.Table<User> Table;

        public UsersTableWrap(System.Data.Linq.Table<User> aTable)
        {
            SnAssert.NotNull(aTable);
            this.Table = aTable;
        }

        public User GetUser(int id)
        {
            var user = this.Table.Where(u => u.UserID == id).FirstOrDefault();
            // An unknown ID raises UserNotFoundException instead of returning null, so callers
            // never receive a null User.
            if (user == null)
                throw new UserNotFoundException("User ID={0} not found.", id);

            return user;
        }
    }
}
