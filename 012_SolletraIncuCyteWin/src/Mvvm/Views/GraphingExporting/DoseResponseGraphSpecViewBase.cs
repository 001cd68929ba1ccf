/*
 * Closes the generic IcControlViewBase over DoseResponseGraphSpecViewModel as a non-generic class.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels;
namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting {
    public class DoseResponseGraphSpecViewBase : IcControlViewBase<DoseResponseGraphSpecViewModel> {
        /// <summary>
        /// The body is empty; the base parameterless constructor runs implicitly first.
        /// </summary>
        public DoseResponseGraphSpecViewBase () {
        }
    }
}
