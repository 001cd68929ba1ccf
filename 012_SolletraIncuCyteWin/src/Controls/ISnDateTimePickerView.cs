/*
 * View contract for a scan date-time picker. It covers selection queries and setters, stepping to
 * the previous or next time, and lookup of the IScanDateTimeTreeWrapper behind a row. It also
 * switches among grouped and flat layouts on absolute, index-relative or hours-relative time.
 * SelectedTimeChanged hands subscribers the wrapper for the new time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Controls
{
    public interface ISnDateTimePickerView
    {
        event Action<IScanDateTimeTreeWrapper> SelectedTimeChanged;
        BaseView GetBaseView();
        int SelectionsCount { get; }

        IEnumerable<ScanDateTime> GetSelectedScanDateTimes();
        IEnumerable<DateTime> GetSelectedDateTimes();
        /// <summary>
        /// Selected times can be read as ScanDateTime or as plain DateTime values, but this setter
        /// accepts only ScanDateTime.
        /// </summary>
        void SetSelectedScanDateTimes(IEnumerable<ScanDateTime> times);
        bool GetIsAtFirstTime();
        bool GetIsAtLastTime();
        ScanDateTime GetNextDateTime();
        ScanDateTime GetPreviousDateTime();
        int GetFocusedRowHandle();
        void PrevTime();
        void NextTime();
        IScanDateTimeTreeWrapper GetWrapperForRow(int rowHandle);
        /// <summary>
        /// This overload finds the row under a Point instead of taking a row handle.
        /// </summary>
        IScanDateTimeTreeWrapper GetWrapperForRow(Point position);
        /// <summary>
        /// Grouped and flat variants come in matching pairs for each of the three time bases.
        /// </summary>
        void GroupByAbsolute();
        void GroupByIndexRelative();
        void GroupByHoursRelative();
        void FlatHoursRelative();
        void FlatIndexRelative();
        void FlatAbsolute();
        void SelectRow(int rowHandle, bool expand, bool immediate);
        IEnumerable<int> GetSelectedRowHandles();
        void SelectAll();
        void DeSelectAll();
        bool ReverseScroll { get; }
    }
}
