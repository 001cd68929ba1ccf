/*
 * Answers whether a user name or a grid row belongs to the user given at construction, using
 * case-sensitive string equality on the user name.
 */
using DevExpress.XtraGrid.Columns;
using Solletra.IncuCyte.Client.Models.Grids;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls.Main;
using DevExpress.XtraGrid.Views.Base;

namespace Solletra.IncuCyte.Win.Controls.Grids
{
    public class GenericGridUserSorter
    {
        private User _user;

        public GenericGridUserSorter(User user)
        {
            Solletra.SnAssert.NotNull(user);
            this._user = user;
        }

        /// <summary>
        /// Leaves the user null, so both checks return false and no row counts as the current
        /// user's.
        /// </summary>
        public GenericGridUserSorter()
        {
        }

        public bool IsCurrentUserSearchVessel(ISupportGridGroupingByUser row)
        {
            if (this._user == null)
            {
                return false;
            }

            return this._user.UserName == row.UserName;
        }

        public bool IsCurrentUser(string userNameToCompare)
        {
            if (this._user == null)
            {
                return false;
            }

            return this._user.UserName == userNameToCompare;
        }
    }
}
