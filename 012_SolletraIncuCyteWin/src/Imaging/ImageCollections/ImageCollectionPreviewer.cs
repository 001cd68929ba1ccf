/*
 * A user control that lets the user pick an image stack set from a combo box and browse its stacks
 * as picture cards in a carousel. Every way of choosing a set (the ImageStackSets setter,
 * EditModeImageSetStack or the combo's selection event) ends in ImageStackSetChosen. That method
 * rebuilds the backing table with one grid-item row per stack, rebinds the carousel, and raises
 * ImageStackSetSelected and then ImageStackSelected for the first stack. Moving focus to another
 * card clears the previous stack's scan payloads and raises ImageStackSelected for the new one.
 * _currentStackSet and _currentSelectedStack hold the chosen set and stack across these paths.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Imaging.ImageCollections
{

    public partial class ImageCollectionPreviewer : IcControlBase
    {

        /// <summary>
        /// Both events start with a no-op subscriber, so they can be raised without a null check
        /// even when nobody listens.
        /// </summary>
        public event ImageStackDelegate ImageStackSelected = a => { };
        public event ImageStackSetDelegate ImageStackSetSelected = a => { };
        /// <summary>
        /// Used both as the size of each row's representative image and as the carousel's minimum
        /// card size.
        /// </summary>
        private static Size MINIMUM_CARD_SIZE = new Size(100, 100);

        private ImageStackSet _currentStackSet;

        public ImageCollectionPreviewer()
            : base()
        {

        }


        public ImageStackSet InitialPreviewStackSet;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ImageStackSet> ImageStackSets
        {

            // Returns null rather than an empty list when the combo holds no items.
            get
            {
                if (_imageCollectionComboBox.Properties.Items.Count > 0)
                {
                    return _imageCollectionComboBox.Properties.Items.Cast<ImageStackSet>().ToList();
                }
                return null;
            }
            set
            {
                // The selection handler is detached while the items are replaced, so clearing the
                // list and setting index 0 do not run ImageStackSetChosen through it. The setter
                // calls ImageStackSetChosen once itself and reattaches the handler at the end.
                _imageCollectionComboBox.SelectedValueChanged -= new System.EventHandler(this._imageCollectionComboBox_SelectedValueChanged);
                _imageCollectionComboBox.ClearItemsSetSelectedNull();
                _imageCollectionComboBox.SelectedItem = null;
                _imageCollectionComboBox.Properties.Items.AddRange(value.ToArray<object>());
                if (_imageCollectionComboBox.Properties.Items.Count > 0)
                {
                    _imageCollectionComboBox.SelectedIndex = 0;
                    _imageCollectionComboBox.Enabled = true;
                    //maintain selection between rebinds
                    if (_currentStackSet != null)
                    {
                        // If the previously chosen set's ID appears in the new list, that item is
                        // replaced by the earlier instance and selected, so state held on the
                        // object survives a rebind. Otherwise the first item stays selected.
                        foreach (var obj in _imageCollectionComboBox.Properties.Items)
                        {
                            if (_currentStackSet.ID == ((ImageStackSet)obj).ID)
                            {
                                _imageCollectionComboBox.Properties.Items[_imageCollectionComboBox.Properties.Items.IndexOf(obj)] = _currentStackSet;
                                _imageCollectionComboBox.SelectedItem = _currentStackSet;
                                break;
                            }
                        }
                    }
                    _currentStackSet = (ImageStackSet)_imageCollectionComboBox.SelectedItem;//it may have gotten changed by the above foreach loop
                    this.ImageStackSetChosen((ImageStackSet)_imageCollectionComboBox.SelectedItem);
                }
                else
                {
                    _imageCollectionComboBox.Enabled = false;
                    // With no items the combo is disabled and a new ImageStackSet("", 0) is
                    // chosen, so the carousel is rebound and both events are still raised for that
                    // set.
                    this.ImageStackSetChosen(new ImageStackSet("", 0));
                }
                _imageCollectionComboBox.SelectedValueChanged += new System.EventHandler(this._imageCollectionComboBox_SelectedValueChanged);


            }
        }

        public ImageStackSet EditModeImageSetStack
        {
            set
            {
                //freeze it
                if (value != null)
                {
                    // The item list is replaced by the single given set, so the combo offers only
                    // that set.
                    _imageCollectionComboBox.ClearItemsSetSelectedNull();
                    _imageCollectionComboBox.Properties.Items.Add(value);

                    _imageCollectionComboBox.SelectedItem = value;
                    // Each call adds another subscription to this handler; after it, any selection
                    // change collapses the list to the selected entry.
                    _imageCollectionComboBox.Properties.SelectedValueChanged += Properties_SelectedValueChanged;
                    this.ImageStackSetChosen(value);
                }
            }
        }

        void Properties_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Collapses the list to the selected entry, keeping it as the original item.
            object content = _imageCollectionComboBox.SelectedItem;
            if (content == null)
            {
                return;
            }
            _imageCollectionComboBox.ClearItemsSetSelectedNull();
            _imageCollectionComboBox.Properties.Items.Add(content);
        }

        /// <summary>
        /// Null entries are skipped; every other image is disposed.
        /// </summary>
        private void CleanUpImages(IEnumerable<IIncuCyteImage> images)
        {
            foreach (IIncuCyteImage image in images)
            {
                if (image != null)
                {
                    image.Dispose();
                }
            }
        }

        private void _imageCollectionComboBox_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Only ImageStackSet selections are acted on; a null selection is ignored and leaves
            // _currentStackSet unchanged.
            if (_imageCollectionComboBox.SelectedItem != null && _imageCollectionComboBox.SelectedItem is ImageStackSet)
            {
                ImageStackSet iss = (ImageStackSet)_imageCollectionComboBox.SelectedItem;
                _currentStackSet = iss;
                ImageStackSetChosen(iss);
            }
        }


        /// <summary>
        /// Selects the combo box entry whose stack set matches the given set.
        /// </summary>
        public void InitializeSelectedImageStack(ProcDefImageStackSet set)
        {
            // If no item matches, index stays 0 and the first entry is selected. If several items
            // share the ID, the last match wins because the loop does not stop early.
            int index = 0;
            foreach (var item in _imageCollectionComboBox.Properties.Items)
            {
                if (((ImageStackSet)item).ID == set.ID)
                {
                    index = _imageCollectionComboBox.Properties.Items.IndexOf(item);
                }
            }
            _imageCollectionComboBox.SelectedIndex = index;
        }

        private void ImageStackSetChosen(ImageStackSet iss)
        {
            // A fresh table is built for each choice; its rows are ImageStackSetGridItem instances
            // created through the table, so each row carries its stack.
            _backingTable = new ImageStackSetDataTable();

            ImageCollection imageCols1 = new ImageCollection();

            ImageCollection imageCols2 = new ImageCollection();
            ImageCollection imageCols3 = new ImageCollection();

            foreach (ImageStack stack in iss.Stacks)
            {
                // Each row renders its representative image at MINIMUM_CARD_SIZE when it is
                // created.
                ImageStackSetGridItem isItem = _backingTable.CreateGridItem(stack, MINIMUM_CARD_SIZE);
                _backingTable.Rows.Add(isItem);
            }

            //this rebinds the data table, so do that now.
            this.BindCarousel();

            //call event to tell who cares this stackSet has been loaded up and selected


            ImageStackSetSelected(iss);

            if (iss.Stacks.Count() > 0)
            {
                // _currentSelectedStack is set before the event is raised, so handlers reading
                // SelectedImageStack see the stack being announced; with no stacks, both are null.
                _currentSelectedStack = iss.Stacks.ElementAt(0);
                ImageStackSelected(iss.Stacks.ElementAt(0));
            }
            else
            {
                _currentSelectedStack = null;
                this.ImageStackSelected(null);
            }

            // BindCarousel has already made MainView a LayoutView, so this cast holds.
            LayoutView lv = (LayoutView)_imageCollectionGridControl.MainView;
            lv.FocusedRowChanged += new FocusedRowChangedEventHandler(view_FocusedRowChanged);
            lv.OptionsBehavior.ScrollVisibility = ScrollVisibility.Never;

        }


        private void BindCarousel()
        {
            // Assigning the new table replaces the rows of any earlier set.
            _imageCollectionGridControl.DataSource = _backingTable;

            //do do carousel view we need set layout 
            LayoutView lv = _imageCollectionGridControl.MainView is LayoutView ? (LayoutView)_imageCollectionGridControl.MainView : new LayoutView(_imageCollectionGridControl);

            lv.OptionsSelection.MultiSelect = false;


            _imageCollectionGridControl.MainView = lv;



            // The picture editor stretches each card's image vertically; it is attached to the
            // Icon column further down.
            RepositoryItemPictureEdit rip = _imageCollectionGridControl.RepositoryItems.Add("PictureEdit") as RepositoryItemPictureEdit;

            rip.SizeMode = PictureSizeMode.StretchVertical;

            this.SetColumnStyles(lv.Columns);

            lv.OptionsCarouselMode.Radius = 300;// set custom radius to show cards as "cards"
            // The header panel's mode, pan and customize buttons are hidden and filtering and
            // group customization are off, leaving the user only the carousel to browse.
            lv.OptionsHeaderPanel.ShowCarouselModeButton = false;
            lv.OptionsHeaderPanel.ShowColumnModeButton = false;
            lv.OptionsHeaderPanel.ShowCustomizeButton = false;
            lv.OptionsHeaderPanel.ShowMultiColumnModeButton = false;
            lv.OptionsHeaderPanel.ShowMultiRowModeButton = false;
            lv.OptionsHeaderPanel.ShowPanButton = false;
            lv.OptionsHeaderPanel.ShowRowModeButton = false;
            lv.OptionsHeaderPanel.ShowSingleModeButton = false;
            lv.OptionsView.ShowCardCaption = false;
            lv.OptionsView.ShowCardLines = false;
            lv.OptionsCustomization.ShowGroupView = false;
            lv.OptionsFilter.AllowFilterEditor = false;

            lv.OptionsView.ViewMode = LayoutViewMode.Carousel;

            lv.Columns[ImageStackSetDataTable.RepresentativeImageColumn.ColumnName].ColumnEdit = rip;

            lv.CardMinSize = MINIMUM_CARD_SIZE;


            _imageCollectionGridControl.Dock = DockStyle.Fill;

            _imageCollectionGridControl.Invalidate();

        }

        /// <summary>
        /// Every column becomes read-only, unsortable, unfilterable and captionless, so each card
        /// shows only its picture and text.
        /// </summary>
        private void SetColumnStyles(LayoutViewColumnCollection cols)
        {

            foreach (LayoutViewColumn column in cols)
            {
                column.OptionsColumn.AllowEdit = false;
                column.OptionsColumn.ReadOnly = true;
                column.OptionsField.SortFilterButtonShowMode = SortFilterButtonShowMode.Nowhere; //sort disabled 
                column.OptionsFilter.AllowFilter = false; //filter not allow
                column.OptionsColumn.ShowCaption = false;
            }
        }

        /// <summary>
        /// Remembers the last focused row handled, so a repeated notification for the same row does
        /// nothing.
        /// </summary>
        private int? _lastRowHandle;
        private ImageStack _currentSelectedStack;
        private ImageStackSetDataTable _backingTable;
        private void view_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {// read current data item
            // Before switching, the previous stack's scan vessel payloads are cleared. The row is
            // then mapped back to its stack through the DataRowView's underlying
            // ImageStackSetGridItem; a row of any other type only updates the handle and keeps the
            // previous selection.
            if (!_lastRowHandle.HasValue || e.FocusedRowHandle != _lastRowHandle.Value)
            {
                if (_currentSelectedStack != null)
                {
                    _currentSelectedStack.ClearScanVesselImagePayloads();
                }
                _lastRowHandle = e.FocusedRowHandle;
                if (_imageCollectionGridControl.MainView.GetRow(e.FocusedRowHandle) is DataRowView && ((DataRowView)_imageCollectionGridControl.MainView.GetRow(e.FocusedRowHandle)).Row is ImageStackSetGridItem)
                {
                    ImageStackSetGridItem itemRow = (ImageStackSetGridItem)((DataRowView)_imageCollectionGridControl.MainView.GetRow(e.FocusedRowHandle)).Row;
                    _currentSelectedStack = itemRow.Stack;
                    this.ImageStackSelected(itemRow.Stack);
                }
            }
        }


        /// <summary>
        /// Returns the stack last announced through ImageStackSelected, or null when the chosen set
        /// has no stacks.
        /// </summary>
        public ImageStack SelectedImageStack
        {
            get { return _currentSelectedStack; }
        }


    }
}
