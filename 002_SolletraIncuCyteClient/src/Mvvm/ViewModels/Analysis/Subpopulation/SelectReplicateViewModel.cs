using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// Selects wells on a plate map by replicate: the context menu acts on every well of the
    /// replicate holding the right-clicked cell.
    /// </summary>
    public class SelectReplicateViewModel : IcViewModelBase
    {
        public SelectReplicateContext Context { get; private set; }

        /// <summary>
        /// The right-clicked cell, column in X and row in Y.
        /// </summary>
        public virtual Point PopupMenuCell { get; set; }

        public MessageResult Result { get; private set; } = MessageResult.None;

        /// <summary>The wizard page that opened the window, when the gating wizard did.</summary>
        public virtual SelectImageSiteViewModel ImageSelectionWizardPage { get; protected set; }

        public void LoadContext(SelectReplicateContext context, ViewModelBase parentViewModel)
        {
            Context = context;
            ((ISupportParentViewModel)this).ParentViewModel = parentViewModel;
            ImageSelectionWizardPage = parentViewModel as SelectImageSiteViewModel;
        }

        /// <summary>Hands the wells selected on the plate map (column in X, row in Y) to the wizard page.</summary>
        public void SaveSelections(IEnumerable<Point> wells)
        {
            if (ImageSelectionWizardPage != null)
                ImageSelectionWizardPage.ReplicateSelections = wells.Select(p => new Swell(p.Y, p.X)).ToList();
        }

        public void SelectWell() { Context.SelectedCells = ReplicateCells(); }

        public void DeselectWell() { Context.UnselectedCells = ReplicateCells(); }

        public void SelectAll() { Context.SelectedCells = AllCells(); }

        public void UnselectAll() { Context.UnselectedCells = AllCells(); }

        public void Save()
        {
            Result = MessageResult.OK;
            WindowingService.Close(UniqueId);
        }

        /// <summary>
        /// The wells of the replicate that holds PopupMenuCell, or just that cell when no replicate does.
        /// </summary>
        private List<Point> ReplicateCells()
        {
            var swell = new Swell(PopupMenuCell.Y, PopupMenuCell.X);
            var replicate = Context.PlateMap.Replicates.FirstOrDefault(r => r.WellAreas.Contains(swell));
            if (replicate == null)
                return new List<Point> { PopupMenuCell };
            return replicate.WellAreas.Select(s => new Point(s.ColumnZeroBased, s.RowZeroBased)).ToList();
        }

        private List<Point> AllCells()
        {
            var size = Context.PlateMap.Size;
            return (from row in Enumerable.Range(0, size.Height)
                    from col in Enumerable.Range(0, size.Width)
                    select new Point(col, row)).ToList();
        }
    }
}
