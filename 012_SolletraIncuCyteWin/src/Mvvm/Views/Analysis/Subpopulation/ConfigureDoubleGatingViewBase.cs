/*
 * Declares a class that fixes the generic IcControlViewBase to ConfigureDoubleGatingViewModel and
 * adds no members of its own.
 */
using DevExpress.Utils;
using DevExpress.XtraCharts;
using Solletra.Collections;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.Logging;
using Solletra.Win.Forms;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public class ConfigureDoubleGatingViewBase : IcControlViewBase<ConfigureDoubleGatingViewModel>
    {
        /// <summary>
        /// The empty body leaves all setup to the base constructor, which runs first.
        /// </summary>
        public ConfigureDoubleGatingViewBase()
        {
        }
    }
}
