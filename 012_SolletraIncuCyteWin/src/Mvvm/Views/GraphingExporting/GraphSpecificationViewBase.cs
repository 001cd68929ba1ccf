/*
 * Closes the generic IcControlViewBase over GraphSpecificationViewModel as a non-generic class
 * that adds no members of its own.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    public class GraphSpecificationViewBase
        : IcControlViewBase<GraphSpecificationViewModel>
    {
        public GraphSpecificationViewBase()
            : base()
        {
        }
    }
}
