/*
 * Shows the add-vessel wizard's summary as a read-only grid that is grouped and sorted by category
 * and bound to the view model's SummaryData. Group rows act like links. Mouse moves record the
 * hovered group row in _activeGroupRowHandle, and custom drawing reads that field to colour the
 * row. Clicking a group row sends the view model to that category's page. OnActivateView resizes
 * the columns and scrolls back to the top each time the page is shown.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    [ViewType("Scheduling.AddVessel.Summary")]
    public partial class SummaryWizardPageView : SummaryWizardPageViewBase
    {
        #region Private Fields

        /// <summary>
        /// Handle of the group row under the mouse; int.MinValue means no row is highlighted.
        /// </summary>
        private int _activeGroupRowHandle = int.MinValue;

        #endregion

        #region Public Methods

        public SummaryWizardPageView()
        {
            InitializeEventing();
            // The view model must be fetched from the context before the bindings below are set up
            // on it.
            ViewModel = _mvvmContext.GetViewModel<SummaryWizardPageViewModel>();
            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<SummaryWizardPageViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        #endregion

        #region Private Methods

        private void InitializeEventing()
        {
            _summaryGridView.CalcRowHeight += _summaryGridView_CalcRowHeight;
            _summaryGridView.GroupRowCollapsing += _summaryGridView_GroupRowCollapsing;
            _summaryGridView.MouseMove += _summaryGridView_MouseMove;
            _summaryGridView.CustomDrawGroupRow += _summaryGridView_CustomDrawGroupRow;
            _summaryGridView.RowClick += _summaryGridView_RowClick;
        }

        private void InitializeBindings(MVVMContextFluentAPI<SummaryWizardPageViewModel> fluentApi)
        {
            // RowClick indexes SummaryData by data-source row index, so the grid must show this
            // same list for those indexes to match.
            fluentApi.SetBinding(_summaryGridControl, g => g.DataSource, vm => vm.SummaryData);
        }

        private void BindCommands(MVVMContextFluentAPI<SummaryWizardPageViewModel> fluentApi)
        {
        }

        protected override void OnActivateView()
        {
            _categoryGridColumn.Width = _categoryGridColumn.GetBestWidth();
            _nameGridColumn.Width = _nameGridColumn.GetBestWidth() + 40;
            // The value column takes the width the name column leaves; for example, a 754-wide
            // grid with a name best width of 100 gives name 140 and value 754 - 140 - 10 = 604.
            _valueGridColumn.Width = _summaryGridControl.Width - _nameGridColumn.Width - 10;
            // Scrolls back to the first row so a reopened page starts at the top.
            _summaryGridView.TopRowIndex = 0;
            _summaryGridControl.Focus();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Gives a data row 20 extra pixels when the next visible row is a group row, so for Group
        /// A, a1, a2, Group B, b1 only a2 grows; b1 has no next row and keeps its height.
        /// </summary>
        private void _summaryGridView_CalcRowHeight(object sender, DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs e)
        {
            // add height to last item in the group so it looks spaced out
            if (!_summaryGridView.IsGroupRow(e.RowHandle))
            {
                int visbleIdx = _summaryGridView.GetVisibleIndex(e.RowHandle);
                int nextRow = _summaryGridView.GetNextVisibleRow(visbleIdx);
                if (nextRow != GridControl.InvalidRowHandle)
                {
                    int nextRowHandle = _summaryGridView.GetVisibleRowHandle(nextRow);
                    if (_summaryGridView.IsGroupRow(nextRowHandle))
                    {
                        e.RowHeight += 20;
                    }
                }
            }
        }

        private void _summaryGridView_GroupRowCollapsing(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
        {
            // Groups can never collapse, so a click on a group row only navigates and all summary
            // rows stay visible.
            e.Allow = false;
        }

        private void _summaryGridView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var hitInfo = _summaryGridView.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            if (hitInfo.InGroupRow)
            {
                // The two rows are redrawn only when the hovered group changes, not on every mouse
                // move.
                if (_activeGroupRowHandle != hitInfo.RowHandle)
                {
                    // clear old highlight
                    int tempRowHandle = _activeGroupRowHandle;
                    _activeGroupRowHandle = hitInfo.RowHandle;
                    // The old row is redrawn after the field changes, so CustomDrawGroupRow no
                    // longer matches it and its highlight goes away.
                    _summaryGridView.RefreshRow(tempRowHandle);
                    _summaryGridView.RefreshRow(_activeGroupRowHandle);
                    _summaryGridControl.Cursor = System.Windows.Forms.Cursors.Hand;
                }
            }
            else
            {
                // Leaving every group row clears the highlight and sets the hand cursor back to
                // the default.
                if (_activeGroupRowHandle != int.MinValue)
                {
                    // clear highlight
                    int tempRowHandle = _activeGroupRowHandle;
                    _activeGroupRowHandle = int.MinValue;
                    _summaryGridView.RefreshRow(tempRowHandle);
                    _summaryGridControl.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        private void _summaryGridView_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            if (_activeGroupRowHandle == e.RowHandle)
            {
                e.Appearance.ForeColor = Solletra.Win.SolletraWinConstants.ActiveColor;
            }
        }

        private void _summaryGridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (_summaryGridView.IsGroupRow(e.RowHandle))
            {
                // Maps the group row to its first data row and then to its index in SummaryData;
                // every row in a group shares one category, so any row there yields the right
                // CategoryID.
                int dataRow = _summaryGridView.GetDataRowHandleByGroupRowHandle(e.RowHandle);
                int dataIndex = _summaryGridView.GetDataSourceRowIndex(dataRow);
                var wizardItem = ViewModel.SummaryData[dataIndex];
                ViewModel.GoToCategory(wizardItem.CategoryID);
            }
        }

        #endregion
    }

    /// <summary>
    /// Non-generic base that fixes the view model type of IcControlViewBase to
    /// SummaryWizardPageViewModel.
    /// </summary>
    public class SummaryWizardPageViewBase : IcControlViewBase<SummaryWizardPageViewModel> { }
}
