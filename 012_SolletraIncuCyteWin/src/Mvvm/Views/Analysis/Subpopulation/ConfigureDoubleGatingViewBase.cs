using DevExpress.Utils;
using DevExpress.XtraCharts;
using Solletra.Collections;
using Solletra.Extensions;
using Solletra.IncuCyte.Client.Export.Charts;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Plot;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Utilities;
using Solletra.IncuCyte.Common.Charts;
using Solletra.IncuCyte.Common.Utilities;
using Solletra.IncuCyte.Win.Mvvm.Utils;
using Solletra.IncuCyte.Win.Mvvm.ViewServices.Analysis;
using Solletra.IncuCyte.Win.Mvvm.ViewServices.Analysis.ContentPanes;
using Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Charts;
using Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Plots;
using Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Templates;
using Solletra.IncuCyte.Win.Utilities;
using Solletra.LicensedSdk;
using Solletra.Logging;
using Solletra.Win.DXTouch.Printing;
using Solletra.Win.Forms;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    /// <summary>
    /// Closes the generic base over ConfigureDoubleGatingViewModel so the view can derive from a
    /// non-generic type, which the Windows Forms designer needs in order to load it. Keep this
    /// class free of logic.
    /// </summary>
    public class ConfigureDoubleGatingViewBase : IcControlViewBase<ConfigureDoubleGatingViewModel>
    {
        /// <summary>
        /// The designer creates the base type through a public parameterless constructor, so this
        /// constructor must stay.
        /// </summary>
        public ConfigureDoubleGatingViewBase()
        {
        }
    }
}
