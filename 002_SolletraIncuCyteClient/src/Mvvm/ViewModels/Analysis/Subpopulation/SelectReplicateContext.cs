using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// The plate map shown in the replicate selection window, and the wells (column in X, row in Y)
    /// that its context menu last selected or unselected. The view triggers on each change.
    /// </summary>
    public class SelectReplicateContext : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private PlateMap _plateMap;
        public PlateMap PlateMap
        {
            get { return _plateMap; }
            set { _plateMap = value; OnPropertyChanged(nameof(PlateMap)); }
        }

        private List<Point> _selectedCells;
        public List<Point> SelectedCells
        {
            get { return _selectedCells; }
            set { _selectedCells = value; OnPropertyChanged(nameof(SelectedCells)); }
        }

        private List<Point> _unselectedCells;
        public List<Point> UnselectedCells
        {
            get { return _unselectedCells; }
            set { _unselectedCells = value; OnPropertyChanged(nameof(UnselectedCells)); }
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
