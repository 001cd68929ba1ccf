/*
 * Applies one shared look and behaviour to every GridView of a CustomGridControl, and keeps it in
 * place as views are registered or data sources change. The constructor hooks the control's events
 * and styles the views that already exist. StyleView attaches this class's per-view drawing
 * handlers and sets appearance and options. On a data source change, HandleViewDataSourcerChanged
 * adds the optional expander column and sets up boolean columns, making the view editable only if
 * one of them allows edits. The draw handlers colour boolean and "Archived" values, selected rows
 * and filtered headers, and paint a recoloured arrow over the master-detail expand button.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Solletra.Win;
using System;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Win.Controls
{
    public class CustomGridStyleManager
    {
        /// <summary>
        /// The grid whose views are styled; it is set once in the constructor and is also read for
        /// the expander column settings and the view list.
        /// </summary>
        CustomGridControl _gridControl;

        /// <summary>
        /// Foreground colours for non-null boolean cells outside the filter row, applied in
        /// GridView_CustomDrawCell; they are public so callers can override them.
        /// </summary>
        public Color BooleanTrueColor { get; set; } = Color.Green;
        public Color BooleanFalseColor { get; set; } = Color.Black;  
         
        public CustomGridStyleManager(CustomGridControl c)
        {
            SnAssert.NotNull(c);
            _gridControl = c;
            

            // Events are hooked before the existing views are styled; views created later are
            // styled through ViewRegistered.
            _gridControl.ViewRegistered += _gridControl_ViewRegistered;
            _gridControl.DataSourceChanged += _gridControl_DataSourceChanged;
            
            

            foreach (GridView gv in _gridControl.Views)
            {
                StyleView(gv);                
            }
        }

        void GridView_CustomDrawFilterPanel(object sender, CustomDrawObjectEventArgs e)
        {
            e.Appearance.ForeColor = SolletraConstants.S3GuiBlue;
        }

        void _gridControl_ViewRegistered(object sender, ViewOperationEventArgs e)
        {
            // Views that are not GridView become null here, and StyleView then returns without
            // changes.
            var v = e.View as GridView;
            StyleView(v);
        }

        void StyleView(GridView gridView)
        {
            if (gridView == null)
            {
                return;
            }
            // Each handler is removed before it is added, so every view keeps one subscription
            // even though StyleView runs again on each control DataSourceChanged; removing a
            // handler that is not attached does nothing.
            gridView.CustomDrawCell -= GridView_CustomDrawCell;
            gridView.DataSourceChanged -= GridView_DataSourceChanged;
            gridView.RowCellStyle -= GridView_RowCellStyle;
            gridView.CustomDrawFilterPanel -= GridView_CustomDrawFilterPanel;
            gridView.CustomDrawColumnHeader -= GridView_CustomDrawColumnHeader;
            gridView.CustomDrawCell += GridView_CustomDrawCell;
            gridView.DataSourceChanged += GridView_DataSourceChanged;
            gridView.RowCellStyle += GridView_RowCellStyle;
            gridView.CustomDrawFilterPanel += GridView_CustomDrawFilterPanel;
            gridView.CustomDrawColumnHeader += GridView_CustomDrawColumnHeader;

            gridView.Appearance.Row.Assign(Solletra.Win.SolletraWinConstants.Grid.Row.Appearance);
            gridView.Appearance.HeaderPanel.Assign(Solletra.Win.SolletraWinConstants.Grid.HeaderPanel.Appearance);
            gridView.Appearance.HorzLine.BackColor = Solletra.Win.SolletraWinConstants.Grid.LineColor;
            gridView.Appearance.VertLine.BackColor = Solletra.Win.SolletraWinConstants.Grid.LineColor;
            gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            gridView.ColumnPanelRowHeight = 35;
            gridView.FocusRectStyle = DrawFocusRectStyle.None;
            gridView.LevelIndent = 80;
            // Editing starts off here; HandleViewDataSourcerChanged turns it back on when a
            // boolean column allows edits.
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsCustomization.AllowGroup = false;
            gridView.OptionsDetail.ShowDetailTabs = false;
            gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            gridView.RowHeight = 30;
            gridView.Appearance.HeaderPanel.Font = SolletraWinConstants.StandardBoldFont; 
            gridView.Appearance.HeaderPanel.Options.UseFont = true;

            // Only columns present at styling time get the bold header font here; columns created
            // later get it in HandleViewDataSourcerChanged.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView.Columns) 
            {
                col.AppearanceHeader.Font = gridView.Appearance.HeaderPanel.Font;
                col.AppearanceHeader.Options.UseFont = true;
            }


        }

        void GridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {            
            // A column with a non-empty filter string shows its header text in the same blue as
            // the filter panel.
            if (e.Column != null && !string.IsNullOrEmpty(e.Column.FilterInfo.FilterString))
            {
                e.Appearance.ForeColor = SolletraConstants.S3GuiBlue;
            }
        }


        void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // The auto filter row always keeps the plain row background and skips the selection
            // colouring below.
            if (e.RowHandle == GridControl.AutoFilterRowHandle)
            {                
                e.Appearance.BackColor = Solletra.Win.SolletraWinConstants.Grid.Row.BackColor;
                return;
            }


            var view = sender as GridView;
            if (view == null) { return; }



            // Row colour follows selection rather than focus, which matches the disabled
            // focused-cell highlight in StyleView.
            if (view.IsRowSelected(e.RowHandle))
            {                
                e.Appearance.BackColor = Solletra.Win.SolletraWinConstants.Grid.FocusedRow.BackColor;
                e.Appearance.ForeColor = Solletra.Win.SolletraWinConstants.Grid.FocusedRow.ForeColor;
            }
            else
            {                
                e.Appearance.BackColor = Solletra.Win.SolletraWinConstants.Grid.Row.BackColor;
                e.Appearance.ForeColor = Solletra.Win.SolletraWinConstants.Grid.Row.ForeColor;                
            }

        }


        /// <summary>
        /// Public, so a caller can run it again after changing a view's columns.
        /// </summary>
        public void HandleViewDataSourcerChanged(GridView view) 
        {
            if (view == null) 
            {
                return;
            }

            AddExpanderColumnToView(view);

            // This check editor is created only to supply its checked and unchecked images.
            Solletra.Win.Controls.SnCheckEdit cb = new Solletra.Win.Controls.SnCheckEdit();
            // The flag collects edit permission across boolean columns; a view with no editable
            // boolean column, or no boolean column at all, ends non-editable.
            bool AllowEdit = false; 
            foreach (GridColumn col in view.Columns)
            {
                col.AppearanceHeader.Font = view.Appearance.HeaderPanel.Font;
                col.AppearanceHeader.Options.UseFont = true;


                if (col.ColumnType == typeof(bool))
                {
                    // Read-only boolean columns get a plain text editor instead of a check box, so
                    // GridView_CustomDrawCell can colour the value as text.
                    if (!col.OptionsColumn.AllowEdit)
                    {
                        col.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
                        col.ColumnEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
                    }
                    else
                    {
                        col.OptionsColumn.AllowEdit = true;
                        AllowEdit |= col.OptionsColumn.AllowEdit;
                        // Custom images are applied only when the column already has a
                        // RepositoryItemCheckEdit; other editors are left as they are.
                        var checkEdit = col.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit;
                        if (checkEdit != null)
                        {
                            checkEdit.AllowGrayed = false;
                            checkEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
                            checkEdit.PictureChecked = cb.CheckedImage;
                            checkEdit.PictureUnchecked = cb.UncheckedImage;
                        }
                    }
                    
                    

                }

            }

            view.OptionsBehavior.Editable = AllowEdit;
        }

        /// <summary>
        /// A new data source on the control can rebuild views and columns, so every view is
        /// restyled and then reprocessed.
        /// </summary>
        void _gridControl_DataSourceChanged(object sender, EventArgs e)
        {
            foreach (GridView gv in _gridControl.Views)
            {   
                StyleView(gv);
                HandleViewDataSourcerChanged(gv);
                
            }
        }

        void GridView_DataSourceChanged(object sender, EventArgs e)
        {
            HandleViewDataSourcerChanged(sender as GridView);            
        }

        bool IsMasterDetail {
            get {                
                return _gridControl.Views.Count > 1;
            }        
        }


        void AddExpanderColumnToView(GridView view) 
        {
            // The lookup by name uses the caption, which is also the name given to the new column,
            // so repeated data source changes add at most one expander column.
            if (_gridControl.HasCustomExpandColumn)
            {
                if (view != null && view.Columns.ColumnByName(_gridControl.ExpandColumnCaption) == null)
                {
                    view.Columns.Add(new GridColumn { Fixed = FixedStyle.Left, Caption = _gridControl.ExpandColumnCaption, Name = _gridControl.ExpandColumnCaption, Visible = true });
                }
            }
        }

        void GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {

            var view = sender as GridView;
            if (view == null) { return; }
            
            if (e.Button != MouseButtons.Left || e.Clicks != 1) { return; }
            if (e.RowHandle < 0 || e.Column.VisibleIndex != 0) { return; }
            
            
            if (view.GetMasterRowExpanded(e.RowHandle))
            {
                view.CollapseMasterRow(e.RowHandle);
            }
            else
            {
                view.ExpandMasterRow(e.RowHandle);
            }
            
            e.Handled = IsMasterDetail;
        }


        void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var cellInfo = e.Cell as GridCellInfo;
            GridView view = sender as GridView;
            var isSelected =  view.IsRowSelected(cellInfo.RowHandle);
            var cellValue = cellInfo.CellValue;

            //  draw boolean columns with different color for true and false              
            if (!view.IsFilterRow(e.RowHandle) && e.Column.ColumnType == typeof(bool) && cellInfo.CellValue != null)                
            {
                var blVal = (bool)cellInfo.CellValue;
                e.Appearance.ForeColor = blVal ? BooleanTrueColor : BooleanFalseColor;                
                e.Appearance.Options.UseForeColor = true;
            }

            // Change the cell color based on which status the vessel is archived as
            if (e.Column.Caption == "Archived")
            {
                // The displayed friendly name is turned back into an archival status code to get
                // its colour; blank cells and the filter row keep their default colour.
                if (!String.IsNullOrWhiteSpace(cellInfo.CellValue?.ToString()) && !view.IsFilterRow(e.RowHandle))
                {
                    var color = Solletra.IncuCyte.Models.Domain.Vessels.ArchivalStatusCodeExtensions.GetArchivalStatusCodeFromFriendlyName(e.CellValue.ToString()).GetColor();
                    e.Appearance.ForeColor = color;
                    e.Appearance.Options.UseForeColor = true;
                }
            }


            if (!cellInfo.CellButtonRect.IsEmpty)
            {
                // custom draw arrows instead of buttons for sub grid
                var oldImage = view.GetMasterRowExpanded(cellInfo.RowHandle) ? Solletra.IncuCyte.Win.Properties.Resources.Next_16x16_NoCircle : Properties.Resources.Forward_16x16_NoCircle;
                // The arrow takes the opposite row colour for contrast: a selected row gets the
                // normal row background colour, and an unselected row gets the focused-row
                // background colour.
                var newImageColor = view.IsRowSelected(cellInfo.RowHandle) ? SolletraWinConstants.Grid.Row.BackColor : SolletraWinConstants.Grid.FocusedRow.BackColor;
                var copy = new Bitmap(oldImage);
                var changedImage = copy.ChangeColor(newImageColor);
                var mid = cellInfo.CellButtonRect.Center();
                // Centres the image on the button, e.g. a 16x16 arrow with a centre point of
                // (50,40) is drawn at (42,32).
                mid.Offset(-changedImage.Width / 2, -changedImage.Height / 2);
                
                // Wipes the cell area with the cell background so that the default button does
                // not show through.
                using (var backBrush = new SolidBrush(e.Appearance.BackColor)) { e.Graphics.FillRectangle(backBrush, e.Bounds); }
                                                
                e.Graphics.DrawImageUnscaled(changedImage, mid);
                copy.Dispose();
                changedImage.Dispose();
                oldImage.Dispose();
                                
                                
                // The cell text is drawn by hand because setting Handled stops the default
                // drawing.
                if (cellInfo.CellValue != null)
                {
                    e.Appearance.DrawString(e.Cache, cellInfo.CellValue.ToString(), cellInfo.CellValueRect, e.Appearance.GetStringFormat());
                }
                

                // Stops the grid from painting its own cell content, including the default expand
                // button.
                e.Handled = true;
            }

        }

    }
}
