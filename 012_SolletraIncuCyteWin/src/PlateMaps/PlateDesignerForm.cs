/*
 * Hosts a ribbon editor in which each plate map is a PlateMapPanel shown as a tab of a tabbed
 * document manager, and the ribbon acts on whichever tab is active. Tabs come from one blank map
 * created at load, from the backstage New button and from the recent-file links. When a tab
 * activates, the form records it in _currentPlateMap and refills the compound and cell galleries,
 * the font controls and the notes from that panel's map. The refill is guarded by
 * _handlingDocumentActivation so the editors' change events do not write those values back. Ribbon
 * buttons read the checked gallery tile's Tag and call the current panel to create, apply or
 * select reference items, while the panel calls back OnWellsSelected to enable the Add buttons.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Design;
using Solletra;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win;
using DocumentEventArgs = DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs;
using FontStyle = System.Drawing.FontStyle;

#endregion

namespace Solletra.IncuCyte.Win.PlateMaps
{
	/// <summary>
	/// The form is an MDI container so that documentManager1 can host each PlateMapPanel as a
	/// tabbed document.
	/// </summary>
	public class PlateDesignerForm : RibbonForm
    {
        /// <summary>
        /// Counter that numbers new, unsaved maps. It starts at 1 and is post-incremented, so the
        /// first new map gets 1 and the next gets 2; maps opened from file do not use up a number.
        /// </summary>
        private int _plateMapsCreated = 1;

        /// <summary>
        /// True only while documentManager1_DocumentActivate copies the activated panel's font and
        /// notes into the ribbon editors. The edit and check handlers return early while it is set,
        /// so loading a tab's values is never taken as a user change to that tab.
        /// </summary>
        private bool _handlingDocumentActivation;

        /// <summary>
        /// Panel of the active tab, or null after no tab is active. Ribbon actions target it, and
        /// the handlers for creating items, clearing the selection and editing font and notes check
        /// it for null first.
        /// </summary>
        private PlateMapPanel _currentPlateMap;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage _homeRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _fontRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageViewControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl3;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl4;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl5;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl6;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem3;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem4;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem5;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem6;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem _exitBackstageViewButtonItem;
        private DevExpress.XtraBars.BarEditItem _fontBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit1;
        /// <summary>
        /// Its Checked state is passed as the second argument to ApplyCompound and ApplyCell.
        /// </summary>
        private DevExpress.XtraBars.BarToggleSwitchItem _keepSelectionBarToggleSwitchItem;
        private DevExpress.XtraBars.BarButtonItem _clearSelectionBarButtonItem;
        private DevExpress.XtraBars.BarEditItem _notesBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _selectionRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _notesRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPage _compoundsRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPage _cellsRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage4;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage5;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem _newBackstageViewButtonItem;
        private DevExpress.XtraBars.BarButtonItem _newCompoundBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _selectCompoundBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _addCompoundBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _selectCompoundRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _compoundsRibbonPageGroup;
        /// <summary>
        /// Compound tiles live only in group 0, since the designer adds exactly one group. The
        /// gallery is in single-check mode, so at most one tile is checked, and that tile's Tag
        /// holds the Compound.
        /// </summary>
        private DevExpress.XtraBars.RibbonGalleryBarItem _compoundsRibbonGalleryBarItem;
        private DevExpress.XtraRichEdit.Design.RepositoryItemFontStyle repositoryItemFontStyle1;
        private DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit repositoryItemRichEditFontSizeEdit1;
        private DevExpress.XtraBars.BarEditItem _fontSizeBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarCheckItem _boldBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _italicBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem _underlineBarCheckItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _selectCellRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _cellsRibbonPageGroup;
        private DevExpress.XtraBars.BarButtonItem _newCellBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _selectCellBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _addCellBarButtonItem;
        /// <summary>
        /// Laid out like the compound gallery, but group 0 holds CellType objects.
        /// </summary>
        private DevExpress.XtraBars.RibbonGalleryBarItem _cellsRibbonGalleryBarItem;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Tabbed document host; its DocumentActivate event drives the ribbon refresh.
        /// </summary>
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager1;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;

        public PlateDesignerForm()
		{
			this.InitializeComponent();
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after the base load so the form opens with one blank map tab.
            this.CreateNewPlateMap();
        }

        /// <summary>
        /// Builds a numbered new panel, hooks its well-selection callback, and adds it as a tab
        /// captioned with the panel's title.
        /// </summary>
        private void CreateNewPlateMap()
        {
            var plateMapPanel = new PlateMapPanel(_plateMapsCreated++);
            plateMapPanel.OnWellsSelected = OnWellsSelected;
            var document = this.documentManager1.View.AddDocument(plateMapPanel);
            document.Caption = plateMapPanel.Actioneer.PlateMapTitle;
        }

        /// <summary>
        /// Works like CreateNewPlateMap, but the panel loads its content from fileName. What
        /// happens on a missing or unreadable file is up to the PlateMapPanel constructor.
        /// </summary>
        private void OpenPlateMap(string fileName)
        {
            var plateMapPanel = new PlateMapPanel(fileName);
            plateMapPanel.OnWellsSelected = OnWellsSelected;
            var document = this.documentManager1.View.AddDocument(plateMapPanel);
            document.Caption = plateMapPanel.Actioneer.PlateMapTitle;
        }

        /// <summary>
        /// Callback from the panel when its well selection changes. Each Add button is enabled only
        /// when wells are selected and a tile is checked in its gallery. For example, wells
        /// selected with no compound tile checked leaves Add compound disabled. Tile clicks call
        /// the panel's UpdateAfterItemSelection rather than this method.
        /// </summary>
        private void OnWellsSelected(bool anyWellsSelected)
        {
            this._addCompoundBarButtonItem.Enabled = anyWellsSelected && _compoundsRibbonGalleryBarItem.Gallery.Groups[0].GetCheckedItems().Any();
            this._addCellBarButtonItem.Enabled = anyWellsSelected && _cellsRibbonGalleryBarItem.Gallery.Groups[0].GetCheckedItems().Any();
        }

        #region Content Handling

        private void documentManager1_DocumentActivate(object sender, DocumentEventArgs e)
        {
            // A null document means no tab is active. Both galleries and the notes are emptied,
            // and the current panel is dropped so later handlers see null.
            if (e.Document == null)
            {
                _compoundsRibbonGalleryBarItem.Gallery.Groups[0].Items.Clear();
                _cellsRibbonGalleryBarItem.Gallery.Groups[0].Items.Clear();
                _notesBarEditItem.EditValue = string.Empty;
                this._currentPlateMap = null;
                return;
            }

            // Set before pushing values into the editors and cleared afterwards, so their change
            // handlers skip the write-back described on the field.
            this._handlingDocumentActivation = true;

            // Every tab is created with a PlateMapPanel, so this cast is expected to succeed.
            this._currentPlateMap = e.Document.Control as PlateMapPanel;

            this.ribbon.ApplicationDocumentCaption = _currentPlateMap.Actioneer.PlateMapTitle;

            this.PopulateCompounds();
            this.PopulateCellTypes();
            this.SetFont();
            this._notesBarEditItem.EditValue = this._currentPlateMap.Map.Notes;

            this._handlingDocumentActivation = false;

            // Repaints the panel once the ribbon state has been reloaded.
            this._currentPlateMap.Invalidate();
        }

        /// <summary>
        /// Returns a new 32x32 swatch filled with the item's colour and outlined in black, used as
        /// the gallery tile image.
        /// </summary>
        private Image CreateReferenceItemBitmap(ReferenceItem item)
        {
            var bitmap = new Bitmap(32, 32);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.FillRectangle(new SolidBrush(item.Color), 0, 0, bitmap.Width, bitmap.Height);
                graphics.DrawRectangle(Pens.Black, 0, 0, bitmap.Width, bitmap.Height);
            }
            return bitmap;
        }

        /// <summary>
        /// Rebuilds the compound gallery from the current map's reference items whose TypeCode is a
        /// compound, in the manager's order. Each tile keeps its Compound in Tag for the Add and
        /// Select All handlers. Its click handler reads _currentPlateMap at click time, so it acts
        /// on whichever tab is active then. The gallery is hidden when the map has no compounds.
        /// </summary>
        private void PopulateCompounds()
        {
            var compounds = _currentPlateMap.Map.ReferenceItemManager.Items.Where(c => c.TypeCode.IsCompound()).ToList();

            var group = _compoundsRibbonGalleryBarItem.Gallery.Groups[0];
            group.Items.Clear();

            for (var index = 0; index < compounds.Count; index++)
            {
                var compound = compounds[index];
                var item = new GalleryItem(this.CreateReferenceItemBitmap(compound), compound.DisplayName, string.Empty);
                item.Hint = compound.Description;
                item.Tag = compound;
                item.ItemClick += (o, args) => { this._currentPlateMap.UpdateAfterItemSelection(); };
                group.Items.Add(item);
            }

            this._compoundsRibbonGalleryBarItem.SetVisible(group.Items.Count > 0);
        }

        /// <summary>
        /// Mirrors PopulateCompounds for items whose TypeCode is a cell type, filling the cell
        /// gallery.
        /// </summary>
        private void PopulateCellTypes()
        {
            var cellTypes = _currentPlateMap.Map.ReferenceItemManager.Items.Where(c => c.TypeCode.IsCellType()).ToList();

            var group = _cellsRibbonGalleryBarItem.Gallery.Groups[0];
            group.Items.Clear();

            for (var index = 0; index < cellTypes.Count; index++)
            {
                var cellType = cellTypes[index];
                var item = new GalleryItem(this.CreateReferenceItemBitmap(cellType), cellType.DisplayName, string.Empty);
                item.Hint = cellType.Description;
                item.Tag = cellType;
                item.ItemClick += (o, args) => { this._currentPlateMap.UpdateAfterItemSelection(); };
                group.Items.Add(item);
            }

            this._cellsRibbonGalleryBarItem.SetVisible(group.Items.Count > 0);
        }

        /// <summary>
        /// Copies the panel's current font name, size, and bold, italic and underline flags into
        /// the Font group. It is called while _handlingDocumentActivation is set, so these
        /// assignments are not sent back to the panel.
        /// </summary>
        private void SetFont()
        {
            var font = _currentPlateMap.GetCurrentFont();
            this._fontBarEditItem.EditValue = font.Name;
            this._fontSizeBarEditItem.EditValue = font.Size;
            this._boldBarCheckItem.Checked = font.Bold;
            this._italicBarCheckItem.Checked = font.Italic;
            this._underlineBarCheckItem.Checked = font.Underline;
        }

        #endregion

        #region Action Handlers

        private void _exitBackstageViewButtonItem_ItemClick(object sender, BackstageViewItemEventArgs e)
		{
			base.Close();
		}

        /// <summary>
        /// Asks the panel to create a compound; a null result leaves the gallery unchanged. Instead
        /// of rebuilding the gallery, the new tile is inserted at n - 1, where n is the count of
        /// compounds now in the manager. With three compounds counted, the tile goes to index 2.
        /// </summary>
        private void _newCompoundBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this._currentPlateMap == null) return;
            var compound = this._currentPlateMap.CreateCompound();
            if (compound != null)
            {
                var n = _currentPlateMap.Map.ReferenceItemManager.Items.Count(c => c.TypeCode.IsCompound());

                var group = _compoundsRibbonGalleryBarItem.Gallery.Groups[0];
                var item = new GalleryItem(this.CreateReferenceItemBitmap(compound), compound.DisplayName, string.Empty);
                item.Hint = compound.Description;
                item.Tag = compound;
                item.ItemClick += (o, args) => { this._currentPlateMap.UpdateAfterItemSelection(); };
                group.Items.Insert(n - 1, item);

                this._compoundsRibbonGalleryBarItem.SetVisible(group.Items.Count > 0);
            }
        }

        /// <summary>
        /// Passes the single checked compound to the current panel's ApplyCompound, with the Keep
        /// toggle as the second argument. With no tile checked, nothing happens.
        /// </summary>
        private void _addCompoundBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = _compoundsRibbonGalleryBarItem.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();
            if (item != null)
            {
                var compound = item.Tag as Compound;

                _currentPlateMap.ApplyCompound(compound, _keepSelectionBarToggleSwitchItem.Checked);
            }
        }

        /// <summary>
        /// Select All passes the checked compound to the panel's SetSelection and then repaints.
        /// With no tile checked, nothing changes.
        /// </summary>
        private void _selectCompoundBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = _compoundsRibbonGalleryBarItem.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();
            if (item != null)
            {
                var compound = item.Tag as Compound;

                _currentPlateMap.SetSelection(compound);
                _currentPlateMap.Invalidate();
            }
        }

        /// <summary>
        /// Cell version of the new-compound handler, using the same n - 1 insert position counted
        /// among cell types.
        /// </summary>
        private void _newCellBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this._currentPlateMap == null) return;
            var cellType = this._currentPlateMap.CreateCell();
            if (cellType != null)
            {
                var n = _currentPlateMap.Map.ReferenceItemManager.Items.Count(c => c.TypeCode.IsCellType());

                var group = this._cellsRibbonGalleryBarItem.Gallery.Groups[0];
                var item = new GalleryItem(this.CreateReferenceItemBitmap(cellType), cellType.DisplayName, string.Empty);
                item.Hint = cellType.Description;
                item.Tag = cellType;
                item.ItemClick += (o, args) => { this._currentPlateMap.UpdateAfterItemSelection(); };
                group.Items.Insert(n - 1, item);

                this._cellsRibbonGalleryBarItem.SetVisible(group.Items.Count > 0);
            }
        }

        /// <summary>
        /// Cell version of the Add compound handler: the checked CellType goes to ApplyCell
        /// together with the Keep toggle's state.
        /// </summary>
        private void _addCellBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = _cellsRibbonGalleryBarItem.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();
            if (item != null)
            {
                var cellType = item.Tag as CellType;

                this._currentPlateMap.ApplyCell(cellType, this._keepSelectionBarToggleSwitchItem.Checked);
            }
        }
        /// <summary>
        /// Cell version of Select All: passes the checked CellType to SetSelection and repaints.
        /// </summary>
        private void _selectCellBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = _cellsRibbonGalleryBarItem.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();
            if (item != null)
            {
                var cellType = item.Tag as CellType;

                this._currentPlateMap.SetSelection(cellType);
                this._currentPlateMap.Invalidate();
            }
        }

        /// <summary>
        /// Clears the panel's selection and repaints; ignored when no tab is active.
        /// </summary>
        private void _clearSelectionBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this._currentPlateMap != null)
            {
                this._currentPlateMap.ClearSelection();
                this._currentPlateMap.Invalidate();
            }
        }

        /// <summary>
        /// Forwards only the chosen font name; the other font attributes are changed by their own
        /// handlers.
        /// </summary>
        private void _fontBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (_handlingDocumentActivation || this._currentPlateMap == null) return;
            this._currentPlateMap.UpdateFont(this._fontBarEditItem.EditValue.ToString());   
        }

        /// <summary>
        /// The size arrives as editor text; the designer default is "11.5" and the list holds whole
        /// numbers. Text that does not parse as a float, such as "abc", is ignored. Only the size
        /// argument is set, and the name argument is null.
        /// </summary>
        private void _fontSizeBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (_handlingDocumentActivation || this._currentPlateMap == null) return;
            float size;
            if (!float.TryParse(this._fontSizeBarEditItem.EditValue.ToString(), out size)) return;
            this._currentPlateMap.UpdateFont(null, size);
        }

        /// <summary>
        /// Each style handler passes only its own flag by name, with null for the earlier
        /// positional arguments.
        /// </summary>
        private void _boldBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (_handlingDocumentActivation || this._currentPlateMap == null) return;
            this._currentPlateMap.UpdateFont(null, null,  bold: this._boldBarCheckItem.Checked);   
        }

        private void _italicBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (_handlingDocumentActivation || this._currentPlateMap == null) return;
            this._currentPlateMap.UpdateFont(null, null, null, italic: this._italicBarCheckItem.Checked);  
        }

        private void _underlineBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (_handlingDocumentActivation || this._currentPlateMap == null) return;
            this._currentPlateMap.UpdateFont(null, null, null, null, underline: this._underlineBarCheckItem.Checked);  
        }

        /// <summary>
        /// Backstage New adds another numbered blank map tab.
        /// </summary>
        private void _newBackstageViewButtonItem_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            this.CreateNewPlateMap();
        }

        #endregion

        /// <summary>
        /// When the backstage view closes, the current panel's tab is activated again.
        /// </summary>
        private void ribbon_AfterApplicationButtonContentControlHidden(object sender, EventArgs e)
        {
            this.documentManager1.View.ActivateDocument(_currentPlateMap);
        }

        /// <summary>
        /// Stores the edited notes in the current map after passing the text through
        /// FilterOutCharsInvalidForXml. It is skipped during activation, so loading a tab's notes
        /// does not rewrite them.
        /// </summary>
        private void _notesBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (_handlingDocumentActivation || this._currentPlateMap == null) return;

            this._currentPlateMap.Map.Notes = this._notesBarEditItem.EditValue.ToString().FilterOutCharsInvalidForXml();
        }

        /// <summary>
        /// Shared by both recent-file links. The label text plus ".platemap" is joined to a fixed
        /// export folder; for example, "NucLight Red Cells" becomes "NucLight Red Cells.platemap"
        /// there. The file is opened as a new tab and then the backstage is hidden.
        /// </summary>
        private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
        {
            var label = sender as HyperlinkLabelControl;
            var fileName = Path.Combine(@"D:\IncuCyte Exports\Plate Maps",label.Text + ".platemap");
            this.OpenPlateMap(fileName);
            this.ribbon.HideApplicationButtonContentControl();
        }

        /// <summary>
        /// Disposes the designer container, which holds documentManager1 and tabbedView1, then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Each gallery gets exactly one group, which is why the code always
        /// uses Groups[0], and both galleries use single-check mode. The document manager is
        /// attached to this MDI form with a tabbed view and wired to DocumentActivate. The
        /// backstage opens on the Open tab, which shows the recent-file links. The Growth
        /// Conditions and Regions pages have no groups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup2 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlateDesignerForm));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.backstageViewControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.hyperlinkLabelControl2 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.backstageViewClientControl3 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl4 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl5 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewClientControl6 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this._newBackstageViewButtonItem = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this.backstageViewTabItem2 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem3 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem4 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem5 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem6 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this._exitBackstageViewButtonItem = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
            this._fontBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this._keepSelectionBarToggleSwitchItem = new DevExpress.XtraBars.BarToggleSwitchItem();
            this._clearSelectionBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._notesBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this._newCompoundBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._selectCompoundBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._addCompoundBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._compoundsRibbonGalleryBarItem = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this._fontSizeBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this._boldBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._italicBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._underlineBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._newCellBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._selectCellBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._addCellBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._cellsRibbonGalleryBarItem = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this._homeRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._fontRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._selectionRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._notesRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._compoundsRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._selectCompoundRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._compoundsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._cellsRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._selectCellRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._cellsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage4 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPage5 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.repositoryItemFontStyle1 = new DevExpress.XtraRichEdit.Design.RepositoryItemFontStyle();
            this.repositoryItemRichEditFontSizeEdit1 = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).BeginInit();
            this.backstageViewControl1.SuspendLayout();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontStyle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditFontSizeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.backstageViewControl1;
            this.ribbon.ApplicationCaption = "Plate Map Editor";
            this.ribbon.ApplicationIcon = Solletra.IncuCyte.Win.Properties.Resources.PlateMapEditor_16x16;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this._fontBarEditItem,
            this._keepSelectionBarToggleSwitchItem,
            this._clearSelectionBarButtonItem,
            this._notesBarEditItem,
            this._newCompoundBarButtonItem,
            this._selectCompoundBarButtonItem,
            this._addCompoundBarButtonItem,
            this._compoundsRibbonGalleryBarItem,
            this._fontSizeBarEditItem,
            this._boldBarCheckItem,
            this._italicBarCheckItem,
            this._underlineBarCheckItem,
            this._newCellBarButtonItem,
            this._selectCellBarButtonItem,
            this._addCellBarButtonItem,
            this._cellsRibbonGalleryBarItem});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 21;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this._homeRibbonPage,
            this._compoundsRibbonPage,
            this._cellsRibbonPage,
            this.ribbonPage4,
            this.ribbonPage5});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemFontEdit1,
            this.repositoryItemMemoEdit1,
            this.repositoryItemFontStyle1,
            this.repositoryItemRichEditFontSizeEdit1,
            this.repositoryItemComboBox1});
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.Size = new System.Drawing.Size(1270, 144);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.AfterApplicationButtonContentControlHidden += new System.EventHandler(this.ribbon_AfterApplicationButtonContentControlHidden);
            // 
            // backstageViewControl1
            // 
            this.backstageViewControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Yellow;
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl2);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl3);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl4);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl5);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl6);
            this.backstageViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backstageViewControl1.Items.Add(this._newBackstageViewButtonItem);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem2);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem3);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem4);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem5);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem6);
            this.backstageViewControl1.Items.Add(this._exitBackstageViewButtonItem);
            this.backstageViewControl1.Location = new System.Drawing.Point(0, 144);
            this.backstageViewControl1.Name = "backstageViewControl1";
            this.backstageViewControl1.Ribbon = this.ribbon;
            this.backstageViewControl1.SelectedTab = this.backstageViewTabItem2;
            this.backstageViewControl1.SelectedTabIndex = 1;
            this.backstageViewControl1.Size = new System.Drawing.Size(1270, 784);
            this.backstageViewControl1.TabIndex = 2;
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Controls.Add(this.labelControl3);
            this.backstageViewClientControl2.Controls.Add(this.hyperlinkLabelControl2);
            this.backstageViewClientControl2.Controls.Add(this.labelControl2);
            this.backstageViewClientControl2.Controls.Add(this.hyperlinkLabelControl1);
            this.backstageViewClientControl2.Controls.Add(this.labelControl1);
            this.backstageViewClientControl2.Location = new System.Drawing.Point(132, 0);
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            this.backstageViewClientControl2.Size = new System.Drawing.Size(1138, 784);
            this.backstageViewClientControl2.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(23, 81);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(228, 11);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "C » Experiments » PlateMaps";
            // 
            // hyperlinkLabelControl2
            // 
            this.hyperlinkLabelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.hyperlinkLabelControl2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperlinkLabelControl2.Location = new System.Drawing.Point(23, 65);
            this.hyperlinkLabelControl2.Name = "hyperlinkLabelControl2";
            this.hyperlinkLabelControl2.Size = new System.Drawing.Size(228, 13);
            this.hyperlinkLabelControl2.TabIndex = 3;
            this.hyperlinkLabelControl2.Text = "CoCulture MonoCulture";
            this.hyperlinkLabelControl2.UseMnemonic = false;
            this.hyperlinkLabelControl2.Click += new System.EventHandler(this.hyperlinkLabelControl1_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(23, 48);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(228, 11);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "My Documents";
            // 
            // hyperlinkLabelControl1
            // 
            this.hyperlinkLabelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.hyperlinkLabelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperlinkLabelControl1.Location = new System.Drawing.Point(23, 32);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.Size = new System.Drawing.Size(228, 13);
            this.hyperlinkLabelControl1.TabIndex = 1;
            this.hyperlinkLabelControl1.Text = "NucLight Red Cells";
            this.hyperlinkLabelControl1.UseMnemonic = false;
            this.hyperlinkLabelControl1.Click += new System.EventHandler(this.hyperlinkLabelControl1_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(23, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(228, 20);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Recent Plate Maps";
            // 
            // backstageViewClientControl3
            // 
            this.backstageViewClientControl3.Location = new System.Drawing.Point(132, 0);
            this.backstageViewClientControl3.Name = "backstageViewClientControl3";
            this.backstageViewClientControl3.Size = new System.Drawing.Size(1008, 544);
            this.backstageViewClientControl3.TabIndex = 3;
            // 
            // backstageViewClientControl4
            // 
            this.backstageViewClientControl4.Location = new System.Drawing.Point(132, 0);
            this.backstageViewClientControl4.Name = "backstageViewClientControl4";
            this.backstageViewClientControl4.Size = new System.Drawing.Size(1008, 544);
            this.backstageViewClientControl4.TabIndex = 4;
            // 
            // backstageViewClientControl5
            // 
            this.backstageViewClientControl5.Location = new System.Drawing.Point(132, 0);
            this.backstageViewClientControl5.Name = "backstageViewClientControl5";
            this.backstageViewClientControl5.Size = new System.Drawing.Size(1008, 544);
            this.backstageViewClientControl5.TabIndex = 5;
            // 
            // backstageViewClientControl6
            // 
            this.backstageViewClientControl6.Location = new System.Drawing.Point(132, 0);
            this.backstageViewClientControl6.Name = "backstageViewClientControl6";
            this.backstageViewClientControl6.Size = new System.Drawing.Size(1008, 544);
            this.backstageViewClientControl6.TabIndex = 6;
            // 
            // _newBackstageViewButtonItem
            // 
            this._newBackstageViewButtonItem.Caption = "New";
            this._newBackstageViewButtonItem.Glyph = Solletra.IncuCyte.Win.Properties.Resources.new_16x16;
            this._newBackstageViewButtonItem.Name = "_newBackstageViewButtonItem";
            this._newBackstageViewButtonItem.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this._newBackstageViewButtonItem_ItemClick);
            // 
            // backstageViewTabItem2
            // 
            this.backstageViewTabItem2.Caption = "Open";
            this.backstageViewTabItem2.ContentControl = this.backstageViewClientControl2;
            this.backstageViewTabItem2.Glyph = Solletra.IncuCyte.Win.Properties.Resources.Open_16x16;
            this.backstageViewTabItem2.Name = "backstageViewTabItem2";
            this.backstageViewTabItem2.Selected = true;
            // 
            // backstageViewTabItem3
            // 
            this.backstageViewTabItem3.Caption = "Save";
            this.backstageViewTabItem3.ContentControl = this.backstageViewClientControl3;
            this.backstageViewTabItem3.Glyph = Solletra.IncuCyte.Win.Properties.Resources.Save_16x16;
            this.backstageViewTabItem3.Name = "backstageViewTabItem3";
            this.backstageViewTabItem3.Selected = false;
            // 
            // backstageViewTabItem4
            // 
            this.backstageViewTabItem4.Caption = "Print";
            this.backstageViewTabItem4.ContentControl = this.backstageViewClientControl4;
            this.backstageViewTabItem4.Glyph = Solletra.IncuCyte.Win.Properties.Resources.print_16x16;
            this.backstageViewTabItem4.Name = "backstageViewTabItem4";
            this.backstageViewTabItem4.Selected = false;
            // 
            // backstageViewTabItem5
            // 
            this.backstageViewTabItem5.Caption = "Preview";
            this.backstageViewTabItem5.ContentControl = this.backstageViewClientControl5;
            this.backstageViewTabItem5.Glyph = Solletra.IncuCyte.Win.Properties.Resources.preview_16x16;
            this.backstageViewTabItem5.Name = "backstageViewTabItem5";
            this.backstageViewTabItem5.Selected = false;
            // 
            // backstageViewTabItem6
            // 
            this.backstageViewTabItem6.Caption = "Export";
            this.backstageViewTabItem6.ContentControl = this.backstageViewClientControl6;
            this.backstageViewTabItem6.Glyph = Solletra.IncuCyte.Win.Properties.Resources.Export_16x16;
            this.backstageViewTabItem6.Name = "backstageViewTabItem6";
            this.backstageViewTabItem6.Selected = false;
            // 
            // _exitBackstageViewButtonItem
            // 
            this._exitBackstageViewButtonItem.Caption = "Exit";
            this._exitBackstageViewButtonItem.Glyph = Solletra.IncuCyte.Win.Properties.Resources.Close_16x16;
            this._exitBackstageViewButtonItem.Name = "_exitBackstageViewButtonItem";
            this._exitBackstageViewButtonItem.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this._exitBackstageViewButtonItem_ItemClick);
            // 
            // _fontBarEditItem
            // 
            this._fontBarEditItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._fontBarEditItem.Edit = this.repositoryItemFontEdit1;
            this._fontBarEditItem.Id = 2;
            this._fontBarEditItem.Name = "_fontBarEditItem";
            this._fontBarEditItem.Width = 85;
            this._fontBarEditItem.EditValueChanged += new System.EventHandler(this._fontBarEditItem_EditValueChanged);
            // 
            // repositoryItemFontEdit1
            // 
            this.repositoryItemFontEdit1.AutoHeight = false;
            this.repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFontEdit1.Name = "repositoryItemFontEdit1";
            // 
            // _keepSelectionBarToggleSwitchItem
            // 
            this._keepSelectionBarToggleSwitchItem.Caption = "Keep";
            this._keepSelectionBarToggleSwitchItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._keepSelectionBarToggleSwitchItem.Id = 3;
            this._keepSelectionBarToggleSwitchItem.Name = "_keepSelectionBarToggleSwitchItem";
            // 
            // _clearSelectionBarButtonItem
            // 
            this._clearSelectionBarButtonItem.Caption = "Clear";
            this._clearSelectionBarButtonItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._clearSelectionBarButtonItem.Id = 4;
            this._clearSelectionBarButtonItem.LargeGlyph = Solletra.IncuCyte.Win.Properties.Resources.clearselection_16x16;
            this._clearSelectionBarButtonItem.Name = "_clearSelectionBarButtonItem";
            this._clearSelectionBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._clearSelectionBarButtonItem_ItemClick);
            // 
            // _notesBarEditItem
            // 
            this._notesBarEditItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._notesBarEditItem.Edit = this.repositoryItemMemoEdit1;
            this._notesBarEditItem.EditHeight = 50;
            this._notesBarEditItem.Id = 5;
            this._notesBarEditItem.Name = "_notesBarEditItem";
            this._notesBarEditItem.Width = 500;
            this._notesBarEditItem.EditValueChanged += new System.EventHandler(this._notesBarEditItem_EditValueChanged);
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // _newCompoundBarButtonItem
            // 
            this._newCompoundBarButtonItem.Caption = "New";
            this._newCompoundBarButtonItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._newCompoundBarButtonItem.Glyph = Solletra.IncuCyte.Win.Properties.Resources.new_32x32;
            this._newCompoundBarButtonItem.Hint = "Create new compound";
            this._newCompoundBarButtonItem.Id = 6;
            this._newCompoundBarButtonItem.LargeGlyph = Solletra.IncuCyte.Win.Properties.Resources.new_32x32;
            this._newCompoundBarButtonItem.Name = "_newCompoundBarButtonItem";
            this._newCompoundBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._newCompoundBarButtonItem_ItemClick);
            // 
            // _selectCompoundBarButtonItem
            // 
            this._selectCompoundBarButtonItem.Caption = "Select All";
            this._selectCompoundBarButtonItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._selectCompoundBarButtonItem.Glyph = Solletra.IncuCyte.Win.Properties.Resources.selectall_32x32;
            this._selectCompoundBarButtonItem.Id = 7;
            this._selectCompoundBarButtonItem.LargeGlyph = Solletra.IncuCyte.Win.Properties.Resources.selectall_32x32;
            this._selectCompoundBarButtonItem.Name = "_selectCompoundBarButtonItem";
            this._selectCompoundBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._selectCompoundBarButtonItem_ItemClick);
            // 
            // _addCompoundBarButtonItem
            // 
            this._addCompoundBarButtonItem.Caption = "Add";
            this._addCompoundBarButtonItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._addCompoundBarButtonItem.Glyph = Solletra.IncuCyte.Win.Properties.Resources.additem_32x32;
            this._addCompoundBarButtonItem.Id = 8;
            this._addCompoundBarButtonItem.LargeGlyph = Solletra.IncuCyte.Win.Properties.Resources.additem_32x32;
            this._addCompoundBarButtonItem.Name = "_addCompoundBarButtonItem";
            this._addCompoundBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._addCompoundBarButtonItem_ItemClick);
            // 
            // _compoundsRibbonGalleryBarItem
            // 
            this._compoundsRibbonGalleryBarItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            galleryItemGroup1.Caption = "Group1";
            this._compoundsRibbonGalleryBarItem.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this._compoundsRibbonGalleryBarItem.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheck;
            this._compoundsRibbonGalleryBarItem.Gallery.MinimumColumnCount = 5;
            this._compoundsRibbonGalleryBarItem.Gallery.ShowItemText = true;
            this._compoundsRibbonGalleryBarItem.Id = 9;
            this._compoundsRibbonGalleryBarItem.Name = "_compoundsRibbonGalleryBarItem";
            // 
            // _fontSizeBarEditItem
            // 
            this._fontSizeBarEditItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._fontSizeBarEditItem.Edit = this.repositoryItemComboBox1;
            this._fontSizeBarEditItem.EditValue = "11.5";
            this._fontSizeBarEditItem.Id = 12;
            this._fontSizeBarEditItem.Name = "_fontSizeBarEditItem";
            this._fontSizeBarEditItem.EditValueChanged += new System.EventHandler(this._fontSizeBarEditItem_EditValueChanged);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // _boldBarCheckItem
            // 
            this._boldBarCheckItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._boldBarCheckItem.Glyph = Solletra.IncuCyte.Win.Properties.Resources.bold_16x16;
            this._boldBarCheckItem.Id = 14;
            this._boldBarCheckItem.Name = "_boldBarCheckItem";
            this._boldBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this._boldBarCheckItem_CheckedChanged);
            // 
            // _italicBarCheckItem
            // 
            this._italicBarCheckItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._italicBarCheckItem.Glyph = Solletra.IncuCyte.Win.Properties.Resources.italic_16x16;
            this._italicBarCheckItem.Id = 15;
            this._italicBarCheckItem.Name = "_italicBarCheckItem";
            this._italicBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this._italicBarCheckItem_CheckedChanged);
            // 
            // _underlineBarCheckItem
            // 
            this._underlineBarCheckItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._underlineBarCheckItem.Glyph = Solletra.IncuCyte.Win.Properties.Resources.underline_16x16;
            this._underlineBarCheckItem.Id = 16;
            this._underlineBarCheckItem.Name = "_underlineBarCheckItem";
            this._underlineBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this._underlineBarCheckItem_CheckedChanged);
            // 
            // _newCellBarButtonItem
            // 
            this._newCellBarButtonItem.Caption = "New";
            this._newCellBarButtonItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._newCellBarButtonItem.Glyph = Solletra.IncuCyte.Win.Properties.Resources.new_32x32;
            this._newCellBarButtonItem.Id = 17;
            this._newCellBarButtonItem.LargeGlyph = Solletra.IncuCyte.Win.Properties.Resources.new_32x32;
            this._newCellBarButtonItem.Name = "_newCellBarButtonItem";
            this._newCellBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._newCellBarButtonItem_ItemClick);
            // 
            // _selectCellBarButtonItem
            // 
            this._selectCellBarButtonItem.Caption = "Select All";
            this._selectCellBarButtonItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._selectCellBarButtonItem.Glyph = Solletra.IncuCyte.Win.Properties.Resources.selectall_32x32;
            this._selectCellBarButtonItem.Id = 18;
            this._selectCellBarButtonItem.LargeGlyph = Solletra.IncuCyte.Win.Properties.Resources.selectall_32x32;
            this._selectCellBarButtonItem.Name = "_selectCellBarButtonItem";
            this._selectCellBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._selectCellBarButtonItem_ItemClick);
            // 
            // _addCellBarButtonItem
            // 
            this._addCellBarButtonItem.Caption = "Add";
            this._addCellBarButtonItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this._addCellBarButtonItem.Glyph = Solletra.IncuCyte.Win.Properties.Resources.additem_32x32;
            this._addCellBarButtonItem.Id = 19;
            this._addCellBarButtonItem.LargeGlyph = Solletra.IncuCyte.Win.Properties.Resources.additem_32x32;
            this._addCellBarButtonItem.Name = "_addCellBarButtonItem";
            this._addCellBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._addCellBarButtonItem_ItemClick);
            // 
            // _cellsRibbonGalleryBarItem
            // 
            this._cellsRibbonGalleryBarItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            galleryItemGroup2.Caption = "Group1";
            this._cellsRibbonGalleryBarItem.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup2});
            this._cellsRibbonGalleryBarItem.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheck;
            this._cellsRibbonGalleryBarItem.Gallery.ShowItemText = true;
            this._cellsRibbonGalleryBarItem.Id = 20;
            this._cellsRibbonGalleryBarItem.Name = "_cellsRibbonGalleryBarItem";
            // 
            // _homeRibbonPage
            // 
            this._homeRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._fontRibbonPageGroup,
            this._selectionRibbonPageGroup,
            this._notesRibbonPageGroup});
            this._homeRibbonPage.Name = "_homeRibbonPage";
            this._homeRibbonPage.Text = "Home";
            // 
            // _fontRibbonPageGroup
            // 
            this._fontRibbonPageGroup.ItemLinks.Add(this._fontBarEditItem, false, "", "", true);
            this._fontRibbonPageGroup.ItemLinks.Add(this._fontSizeBarEditItem, false, "", "", true);
            this._fontRibbonPageGroup.ItemLinks.Add(this._boldBarCheckItem, false, "", "", true);
            this._fontRibbonPageGroup.ItemLinks.Add(this._italicBarCheckItem, false, "", "", true);
            this._fontRibbonPageGroup.ItemLinks.Add(this._underlineBarCheckItem, false, "", "", true);
            this._fontRibbonPageGroup.Name = "_fontRibbonPageGroup";
            this._fontRibbonPageGroup.Text = "Font";
            // 
            // _selectionRibbonPageGroup
            // 
            this._selectionRibbonPageGroup.ItemLinks.Add(this._keepSelectionBarToggleSwitchItem);
            this._selectionRibbonPageGroup.ItemLinks.Add(this._clearSelectionBarButtonItem);
            this._selectionRibbonPageGroup.Name = "_selectionRibbonPageGroup";
            this._selectionRibbonPageGroup.Text = "Selection";
            // 
            // _notesRibbonPageGroup
            // 
            this._notesRibbonPageGroup.ItemLinks.Add(this._notesBarEditItem);
            this._notesRibbonPageGroup.Name = "_notesRibbonPageGroup";
            this._notesRibbonPageGroup.Text = "Notes";
            // 
            // _compoundsRibbonPage
            // 
            this._compoundsRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._selectCompoundRibbonPageGroup,
            this._compoundsRibbonPageGroup});
            this._compoundsRibbonPage.Name = "_compoundsRibbonPage";
            this._compoundsRibbonPage.Text = "Compounds";
            // 
            // _selectCompoundRibbonPageGroup
            // 
            this._selectCompoundRibbonPageGroup.ItemLinks.Add(this._selectCompoundBarButtonItem);
            this._selectCompoundRibbonPageGroup.ItemLinks.Add(this._addCompoundBarButtonItem);
            this._selectCompoundRibbonPageGroup.Name = "_selectCompoundRibbonPageGroup";
            this._selectCompoundRibbonPageGroup.Text = "Selection";
            // 
            // _compoundsRibbonPageGroup
            // 
            this._compoundsRibbonPageGroup.ItemLinks.Add(this._newCompoundBarButtonItem);
            this._compoundsRibbonPageGroup.ItemLinks.Add(this._compoundsRibbonGalleryBarItem);
            this._compoundsRibbonPageGroup.Name = "_compoundsRibbonPageGroup";
            this._compoundsRibbonPageGroup.Text = "Compounds";
            // 
            // _cellsRibbonPage
            // 
            this._cellsRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._selectCellRibbonPageGroup,
            this._cellsRibbonPageGroup});
            this._cellsRibbonPage.Name = "_cellsRibbonPage";
            this._cellsRibbonPage.Text = "Cells";
            // 
            // _selectCellRibbonPageGroup
            // 
            this._selectCellRibbonPageGroup.ItemLinks.Add(this._selectCellBarButtonItem);
            this._selectCellRibbonPageGroup.ItemLinks.Add(this._addCellBarButtonItem);
            this._selectCellRibbonPageGroup.Name = "_selectCellRibbonPageGroup";
            this._selectCellRibbonPageGroup.Text = "Selection";
            // 
            // _cellsRibbonPageGroup
            // 
            this._cellsRibbonPageGroup.ItemLinks.Add(this._newCellBarButtonItem);
            this._cellsRibbonPageGroup.ItemLinks.Add(this._cellsRibbonGalleryBarItem);
            this._cellsRibbonPageGroup.Name = "_cellsRibbonPageGroup";
            this._cellsRibbonPageGroup.Text = "Cells";
            // 
            // ribbonPage4
            // 
            this.ribbonPage4.Name = "ribbonPage4";
            this.ribbonPage4.Text = "Growth Conditions";
            // 
            // ribbonPage5
            // 
            this.ribbonPage5.Name = "ribbonPage5";
            this.ribbonPage5.Text = "Regions";
            // 
            // repositoryItemFontStyle1
            // 
            this.repositoryItemFontStyle1.AutoHeight = false;
            this.repositoryItemFontStyle1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFontStyle1.Name = "repositoryItemFontStyle1";
            // 
            // repositoryItemRichEditFontSizeEdit1
            // 
            this.repositoryItemRichEditFontSizeEdit1.AutoHeight = false;
            this.repositoryItemRichEditFontSizeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemRichEditFontSizeEdit1.Control = null;
            this.repositoryItemRichEditFontSizeEdit1.Name = "repositoryItemRichEditFontSizeEdit1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 928);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1270, 31);
            // 
            // documentManager1
            // 
            this.documentManager1.MdiParent = this;
            this.documentManager1.MenuManager = this.ribbon;
            this.documentManager1.View = this.tabbedView1;
            this.documentManager1.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1});
            this.documentManager1.DocumentActivate += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.documentManager1_DocumentActivate);
            // 
            // PlateDesignerForm
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1270, 959);
            this.Controls.Add(this.backstageViewControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "PlateDesignerForm";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Plate Map Editor";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).EndInit();
            this.backstageViewControl1.ResumeLayout(false);
            this.backstageViewClientControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontStyle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditFontSizeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
