using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// One column of the main or detail grid.
    /// </summary>
    public class ColumnDefinition
    {
        public string FieldName { get; set; }
        public string Name { get; set; }
        public int Index { get; set; }
        /// <summary>
        /// -1 lets the view pick its narrow default.
        /// </summary>
        public int Width { get; set; } = -1;
        public bool Visible { get; set; } = true;
        public bool Editable { get; set; }
        public bool DateColumn { get; set; }
        public bool CheckboxColumn { get; set; }
        public bool ErrorColumn { get; set; }
        public bool YesNoColumn { get; set; }
    }

    /// <summary>
    /// One context-menu item; Index is the item's id and must differ within one menu. ClickAction
    /// receives the grid's selected item.
    /// </summary>
    public class ContextMenuDefinition
    {
        public int Index { get; set; }
        public string Caption { get; set; }
        public Image Glyph { get; set; }
        public Action<object> ClickAction { get; set; }
    }

    /// <summary>
    /// Collects the setup of a CustomGridWithDetailGridViewModel: the main grid, an optional detail
    /// grid, search layout and refresh.
    /// </summary>
    public class CustomGridWithDetailGridBuilder
    {
        /// <param name="mainIdSelector">gives a main item's id; null: the item itself identifies the row</param>
        public CustomGridWithDetailGridBuilder(Func<object, string> mainIdSelector, List<ColumnDefinition> mainColumns,
            Action<object> mainDoubleClick, List<ContextMenuDefinition> mainContextMenu, string mainUserPreferenceKey)
        {
            MainIdSelector = mainIdSelector;
            MainColumns = mainColumns;
            MainDoubleClick = mainDoubleClick;
            MainContextMenu = mainContextMenu ?? new List<ContextMenuDefinition>();
            MainUserPreferenceKey = mainUserPreferenceKey;
        }

        public Func<object, string> MainIdSelector { get; private set; }
        public List<ColumnDefinition> MainColumns { get; private set; }
        public Action<object> MainDoubleClick { get; private set; }
        public List<ContextMenuDefinition> MainContextMenu { get; private set; }
        public string MainUserPreferenceKey { get; private set; }

        public bool HasDetailGrid { get; private set; }
        public Func<object, string> DetailToMainIdSelector { get; private set; }
        public List<ColumnDefinition> DetailColumns { get; private set; } = new List<ColumnDefinition>();
        public string ExpanderColumnName { get; private set; }
        public Action<object> DetailDoubleClick { get; private set; }
        public List<ContextMenuDefinition> DetailContextMenu { get; private set; } = new List<ContextMenuDefinition>();
        public string DetailUserPreferenceKey { get; private set; }

        public bool IsSearchEnabled { get; private set; }
        public bool SelectColumnEnabled { get; private set; }
        public Action Refresh { get; private set; }

        /// <param name="detailToMainIdSelector">gives the id of the main item a detail item belongs to;
        /// null: the detail data are the children of the selected main item</param>
        public void SetDetailGrid(Func<object, string> detailToMainIdSelector, List<ColumnDefinition> detailColumns,
            string expanderColumnName, Action<object> detailDoubleClick, List<ContextMenuDefinition> detailContextMenu,
            string detailUserPreferenceKey)
        {
            HasDetailGrid = true;
            DetailToMainIdSelector = detailToMainIdSelector;
            DetailColumns = detailColumns;
            ExpanderColumnName = expanderColumnName;
            DetailDoubleClick = detailDoubleClick;
            DetailContextMenu = detailContextMenu ?? new List<ContextMenuDefinition>();
            DetailUserPreferenceKey = detailUserPreferenceKey;
        }

        public void SetLayout(bool isSearchEnabled, bool selectColumnEnabled = false)
        {
            IsSearchEnabled = isSearchEnabled;
            SelectColumnEnabled = selectColumnEnabled;
        }

        public void SetRefresh(Action refresh)
        {
            Refresh = refresh;
        }
    }

    /// <summary>
    /// Main grid whose rows expand into detail rows; the selection, menus and double clicks are
    /// handed back to the owning view model through the builder's actions.
    /// </summary>
    public class CustomGridWithDetailGridViewModel : IcViewModelBase
    {
        private Func<object, string> _mainIdSelector;
        private Func<object, string> _detailToMainIdSelector;

        /// <summary>
        /// The grid view lays out its columns and menus as soon as it binds, before Initialize.
        /// </summary>
        public CustomGridWithDetailGridViewModel()
        {
            MainGridColumnDefinitions = new List<ColumnDefinition>();
            DetailGridColumnDefinitions = new List<ColumnDefinition>();
            MainContextMenuDefinitions = new List<ContextMenuDefinition>();
            DetailContextMenuDefinitions = new List<ContextMenuDefinition>();
        }

        public virtual IEnumerable MainGridData { get; set; }
        public virtual IEnumerable DisplayMainGridData { get; set; }
        public virtual IEnumerable DetailGridData { get; set; }
        public virtual object SelectedMainItem { get; set; }
        public virtual object SelectedDetailItem { get; set; }
        public virtual string ExpanderColumnName { get; set; }
        public virtual bool IsSearchEnabled { get; set; }
        public virtual bool IsRefreshEnabled { get; set; }
        public virtual bool SelectColumnEnabled { get; set; }
        public virtual List<ColumnDefinition> MainGridColumnDefinitions { get; set; }
        public virtual List<ColumnDefinition> DetailGridColumnDefinitions { get; set; }
        public virtual List<ContextMenuDefinition> MainContextMenuDefinitions { get; set; }
        public virtual List<ContextMenuDefinition> DetailContextMenuDefinitions { get; set; }

        [BindableProperty(false)]
        public Action<object> MainGridDoubleClicked { get; set; }
        [BindableProperty(false)]
        public Action<object> DetailGridDoubleClicked { get; set; }
        [BindableProperty(false)]
        public Action RefreshAction { get; set; }
        [BindableProperty(false)]
        public bool HasDetailGrid { get; private set; }
        [BindableProperty(false)]
        public string MainGridUserPreferenceKey { get; private set; }
        [BindableProperty(false)]
        public string DetailGridUserPreferenceKey { get; private set; }
        [BindableProperty(false)]
        public Solletra.IncuCyte.IncuCyteUserPreferences UserPrefs { get; set; }
        [BindableProperty(false)]
        public string CustomGridUpdateServiceKey { get; } = "CustomGridUpdate" + Guid.NewGuid().ToString("N");
        [BindableProperty(false)]
        public List<object> MainItemsSelectedFromColumn { get; } = new List<object>();

        public bool IsMainGridSelected => SelectedMainItem != null && SelectedDetailItem == null;
        public bool IsDetailGridSelected => SelectedDetailItem != null;

        /// <summary>
        /// The preferences the grids' column layouts are saved to and loaded from.
        /// </summary>
        public void LoadUserPrefs(Solletra.IncuCyte.IncuCyteUserPreferences userPrefs)
        {
            UserPrefs = userPrefs;
        }

        public void Initialize(CustomGridWithDetailGridBuilder builder)
        {
            _mainIdSelector = builder.MainIdSelector;
            _detailToMainIdSelector = builder.DetailToMainIdSelector;
            HasDetailGrid = builder.HasDetailGrid;
            MainGridUserPreferenceKey = builder.MainUserPreferenceKey;
            DetailGridUserPreferenceKey = builder.DetailUserPreferenceKey;
            MainGridDoubleClicked = builder.MainDoubleClick;
            DetailGridDoubleClicked = builder.DetailDoubleClick;
            RefreshAction = builder.Refresh;
            ExpanderColumnName = builder.ExpanderColumnName;
            IsSearchEnabled = builder.IsSearchEnabled;
            SelectColumnEnabled = builder.SelectColumnEnabled;
            IsRefreshEnabled = builder.Refresh != null;
            DetailGridColumnDefinitions = builder.DetailColumns;
            MainGridColumnDefinitions = builder.MainColumns;
            DetailContextMenuDefinitions = builder.DetailContextMenu;
            MainContextMenuDefinitions = builder.MainContextMenu;
        }

        protected void OnMainGridDataChanged()
        {
            MainItemsSelectedFromColumn.Clear();
            DisplayMainGridData = MainGridData;
        }

        protected void OnSelectedMainItemChanged()
        {
            // A main row picked takes the selection away from the detail rows.
            if (SelectedMainItem != null)
                SelectedDetailItem = null;
        }

        /// <summary>
        /// The row's id: the builder's selector, else the item's own identity.
        /// </summary>
        public string GetMainObjectID(object mainItem)
        {
            if (mainItem == null)
                return null;
            return _mainIdSelector != null ? _mainIdSelector(mainItem) : RuntimeHelpers.GetHashCode(mainItem).ToString();
        }

        /// <summary>
        /// The id of the main row that owns the detail item.
        /// </summary>
        public string GetDetailObjectIDToMainObject(object detailItem)
        {
            if (detailItem == null)
                return null;
            return _detailToMainIdSelector != null ? _detailToMainIdSelector(detailItem) : GetMainObjectID(SelectedMainItem);
        }

        /// <summary>
        /// Detail rows of one main row. Without a detail-to-main selector the detail data belong to
        /// the selected main item alone.
        /// </summary>
        public List<object> GetDetailGridItemsFromMainID(string mainId)
        {
            var details = DetailGridData?.Cast<object>() ?? Enumerable.Empty<object>();
            if (!HasDetailGrid || mainId == null)
                return new List<object>();
            if (_detailToMainIdSelector == null)
                return mainId == GetMainObjectID(SelectedMainItem) ? details.ToList() : new List<object>();
            return details.Where(d => _detailToMainIdSelector(d) == mainId).ToList();
        }

        public void DoMainGridDoubleClick()
        {
            MainGridDoubleClicked?.Invoke(SelectedMainItem);
        }

        public void DoDetailGridDoubleClick()
        {
            DetailGridDoubleClicked?.Invoke(SelectedDetailItem);
        }

        public void DoRefresh()
        {
            RefreshAction?.Invoke();
        }

        public void MainGridContextMenuClick(int index)
        {
            MainContextMenuDefinitions?.FirstOrDefault(d => d.Index == index)?.ClickAction?.Invoke(SelectedMainItem);
        }

        public void DetailGridContextMenuClick(int index)
        {
            DetailContextMenuDefinitions?.FirstOrDefault(d => d.Index == index)?.ClickAction?.Invoke(SelectedDetailItem);
        }

        /// <summary>
        /// Enables or disables a main-menu item by caption in the view; false when no view or item answers.
        /// </summary>
        public bool UpdateMainContextMenuItemAvailable(string caption, bool available)
        {
            var view = this.GetService<IUpdateCustomGridWithDetailGrid>(CustomGridUpdateServiceKey);
            return view != null && view.UpdateMainContextMenuItemAvailable(caption, available);
        }
    }
}
