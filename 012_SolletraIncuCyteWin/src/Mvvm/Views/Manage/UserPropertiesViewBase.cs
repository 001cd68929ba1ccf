/*
 * Closes the generic IcControlViewBase over UserPropertiesViewModel as a non-generic class, adding
 * only an empty constructor.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraRichEdit;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Manage;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Win;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Manage {
    public class UserPropertiesViewBase : IcControlViewBase<UserPropertiesViewModel> {
        #region M. Constructors ------------------------------------------------------

        /// <summary>
        /// Runs only the implicit base parameterless constructor, so the type can be created
        /// without arguments.
        /// </summary>
        public UserPropertiesViewBase() {
        }

        #endregion
    }
}
