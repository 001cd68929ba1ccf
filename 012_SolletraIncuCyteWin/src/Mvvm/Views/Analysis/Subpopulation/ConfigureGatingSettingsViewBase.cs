/*
 * Declares a non-generic class that fixes the generic IcControlViewBase to
 * ConfigureGatingSettingsViewModel and adds no members of its own.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using Solletra.IncuCyte.Models;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Services;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public class ConfigureGatingSettingsViewBase : IcControlViewBase<ConfigureGatingSettingsViewModel>
    {
        /// <summary>
        /// The empty body means construction does only what the base class's parameterless
        /// constructor does, which runs implicitly.
        /// </summary>
        public ConfigureGatingSettingsViewBase()
        {
        } // ctor
    } // class
} // namespace
