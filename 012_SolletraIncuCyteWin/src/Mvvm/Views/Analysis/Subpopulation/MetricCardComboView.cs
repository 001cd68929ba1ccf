/*
 * A DevExpress user control that shows a metric card: a replicate combo box with colour swatches,
 * a total-count caption, and percentage boxes laid out for either a single metric or a double
 * metric. The constructor sets styles and paint and wheel handlers, gets the view model from the
 * MVVM context, registers the view as a service, and then binds captions and visibility to
 * view-model properties. When the view model's MetricCards changes, a trigger rebuilds the swatch
 * image list and the combo items and keeps the current selection. A Paint handler on the layout
 * control draws box outlines and axis lines around whichever label items the current metric mode
 * shows.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;

using Solletra.Win;
using Solletra.Win.Controls;

using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public class MetricCardComboView : MetricCardComboViewBase
    {
        #region --> Constructor
        public MetricCardComboView()
        {
            // The Paint handler set up here reads ViewModel when the control paints, so it relies
            // on ViewModel being assigned below before the first paint.
            this.InitializeStyles();
            this.InitializeProperties();
            this.InitializeEventing();

            // The view model is of the ViewModelType set on the context in InitializeComponent;
            // RegisterService exposes this view to that view model through the context.
            this.ViewModel = _mvvmContext.GetViewModel<MetricCardComboViewModel>();
            _mvvmContext.RegisterService(this);

            // Add a fluent API object to work with the ViewModel more easily.
            MVVMContextFluentAPI<MetricCardComboViewModel> fluentApi = _mvvmContext.OfType<MetricCardComboViewModel>();

            // BindCommands is empty, so the view has only property bindings and the MetricCards
            // trigger.
            this.InitializeBindings(fluentApi);
            this.BindCommands(fluentApi);
        }

        private void InitializeStyles()
        {
            _replicateComboBoxEdit.ApplyStandardLookAndFeel();
            _replicateLayoutControlItem.AppearanceItemCaption.Font = SolletraWinConstants.StandardBoldFont;
        }

        private void InitializeProperties()
        {
        }

        private void InitializeEventing()
        {
            // Bounds are layout-control coordinates, so the outlines line up with the label items.
            // Single-metric mode outlines two cells; double-metric mode outlines the four quadrant
            // cells and adds two axis lines.
            _rootLayoutControl.Paint += (s, e) =>
            {
                if (this.ViewModel.SingleMetric)
                {
                    // Draw the boxes.
                    e.Graphics.DrawRectangle(Pens.Black, _lowXSimpleLabelItem.Bounds);
                    e.Graphics.DrawRectangle(Pens.Black, _highXSimpleLabelItem.Bounds);
                }
                else if (this.ViewModel.DoubleMetric)
                {
                    // Draw the boxes.
                    e.Graphics.DrawRectangle(Pens.Black, _lowXhighYSimpleLayoutItem.Bounds);
                    e.Graphics.DrawRectangle(Pens.Black, _highXhighYSimpleLabelItem.Bounds);

                    e.Graphics.DrawRectangle(Pens.Black, _lowXlowYSimpleLabelItem.Bounds);
                    e.Graphics.DrawRectangle(Pens.Black, _highXlowYSimpleLabelItem.Bounds);

                    // Draw the axis lines.
                    Point hxLowLocation = _highXSimpleLabelItem.Bounds.Location;
                    Point hxHighLocation = new Point(hxLowLocation.X, hxLowLocation.Y + _highXSimpleLabelItem.Bounds.Height);
                    e.Graphics.DrawLine(Pens.Black, hxLowLocation, hxHighLocation);


                    // Horizontal line along the top edge of the low-Y cell. With designer bounds
                    // (70,162,80,80) it runs from (70,162) to (150,162).
                    Point lxLowLocation = _lowYSimpleLayoutItem.Bounds.Location;
                    Point lxHighLocation = new Point(lxLowLocation.X + _lowYSimpleLayoutItem.Width, lxLowLocation.Y);
                    e.Graphics.DrawLine(Pens.Black, lxLowLocation, lxHighLocation);
                }
            };

            // Wheel events over the combo are marked handled, while those over the layout control
            // are explicitly left unhandled.
            _rootLayoutControl.MouseWheel += SetMouseEventNotHandled;
            _replicateComboBoxEdit.MouseWheel += SetMouseEventHandled;
        }
        #endregion

        #region --> Data Binding
        private void InitializeBindings(MVVMContextFluentAPI<MetricCardComboViewModel> fluentApi)
        {
            // AddMetricCardGroups runs each time MetricCards changes and receives the new list.
            fluentApi.SetTrigger(vm => vm.MetricCards, AddMetricCardGroups);

            // Title bindings.
            fluentApi.SetBinding(_replicateLayoutControlItem, f => f.Text, vm => vm.MetricGroupType);

            // Replicate bindings.
            fluentApi.SetBinding<SnImageComboBoxEdit, object, string>(_replicateComboBoxEdit, f => f.EditValue, vm => vm.SelectedReplicate, null, null);

            // Object Count bindings.
            fluentApi.SetBinding(_objectCountSimpleLabelItem, f => f.Text, vm => vm.ObjectCount, p => string.Format("Total Count = {0}", p), null);

            // Single metric bindings.
            fluentApi.SetBinding(_lowXSimpleLabelItem, f => f.Text, vm => vm.LowX);
            fluentApi.SetBinding(_highXSimpleLabelItem, f => f.Text, vm => vm.HighX);

            // Double metric bindings.
            fluentApi.SetBinding(_lowYSimpleLayoutItem, f => f.Text, vm => vm.LowY);
            fluentApi.SetBinding(_highYSimpleLayoutItem, f => f.Text, vm => vm.HighY);

            fluentApi.SetBinding(_lowXlowYSimpleLabelItem, f => f.Text, vm => vm.LowXLowY);
            fluentApi.SetBinding(_lowXhighYSimpleLayoutItem, f => f.Text, vm => vm.LowXHighY);

            fluentApi.SetBinding(_highXlowYSimpleLabelItem, f => f.Text, vm => vm.HighXLowY);
            fluentApi.SetBinding(_highXhighYSimpleLabelItem, f => f.Text, vm => vm.HighXHighY);

            // Visibility Bindings.
            fluentApi.SetBinding(_replicateLayoutControlItem, f => f.Visibility, vm => vm.CanSelectReplicate, LayoutVisibilityConvertor.FromBoolean, null);
            // The replicate row and the spacer below it hide together when CanSelectReplicate is
            // false.
            fluentApi.SetBinding(emptySpaceItem1, f => f.Visibility, vm => vm.CanSelectReplicate, LayoutVisibilityConvertor.FromBoolean, null);

            // Only the Y-related cells depend on DoubleMetric. The low-X and high-X cells have no
            // visibility binding, so they show in both modes.
            fluentApi.SetBinding(_lowYSimpleLayoutItem, f => f.Visibility, vm => vm.DoubleMetric, LayoutVisibilityConvertor.FromBoolean, null);
            fluentApi.SetBinding(_highYSimpleLayoutItem, f => f.Visibility, vm => vm.DoubleMetric, LayoutVisibilityConvertor.FromBoolean, null);
            fluentApi.SetBinding(_lowXlowYSimpleLabelItem, f => f.Visibility, vm => vm.DoubleMetric, LayoutVisibilityConvertor.FromBoolean, null);
            fluentApi.SetBinding(_lowXhighYSimpleLayoutItem, f => f.Visibility, vm => vm.DoubleMetric, LayoutVisibilityConvertor.FromBoolean, null);
            fluentApi.SetBinding(_highXlowYSimpleLabelItem, f => f.Visibility, vm => vm.DoubleMetric, LayoutVisibilityConvertor.FromBoolean, null);
            fluentApi.SetBinding(_highXhighYSimpleLabelItem, f => f.Visibility, vm => vm.DoubleMetric, LayoutVisibilityConvertor.FromBoolean, null);
        }

        private void BindCommands(MVVMContextFluentAPI<MetricCardComboViewModel> fluentApi)
        {
        }
        #endregion

        #region --> Helper Methods
        /// <summary>
        /// Image i in the list belongs to group i, and each combo item points at its group's image
        /// by that index. If two groups compare equal, IndexOf gives both items the first one's
        /// index.
        /// </summary>
        private void AddMetricCardGroups(List<GatingMetricGroup> groups)
        {
            // Clear the old swatches from the image list.
            _replicateColorImageList.Images.Clear();

            // Build the edit values and Images.
            foreach (GatingMetricGroup group in groups)
            {
                // Paint the color swatch and add to the image list.
                Bitmap replicateColorBlock = this.CreateReplicateColorBlock(group.Color);
                _replicateColorImageList.Images.Add(replicateColorBlock);
            }

            // Set the images to the combo box edit.
            _replicateComboBoxEdit.Properties.SmallImages = _replicateColorImageList;

            // Add the combo box edit values.
            string oldSelectedReplicate = this.ViewModel.SelectedReplicate;
            _replicateComboBoxEdit.ClearItemsSetSelectedNull();
            foreach (GatingMetricGroup group in groups)
            {
                // Titles are shown on one line: each Environment.NewLine becomes the view model's
                // ComboBoxNewLineSeparator.
                string displayEditTitle = group.Title.Replace(Environment.NewLine, MetricCardComboViewModel.ComboBoxNewLineSeparator);
                int imageIndex = groups.IndexOf(group);
                _replicateComboBoxEdit.Properties.Items.Add(new ImageComboBoxItem(displayEditTitle, imageIndex));
            }
            this.ViewModel.SelectedReplicate = oldSelectedReplicate;

            // Update the bindings so the image changes.
            this.ViewModel.OnMetricCardsChanged();
        }

        private Bitmap CreateReplicateColorBlock(Color replicateColor)
        {
            // Create the bitmap that will draw and act as the image.
            Bitmap bmp = new Bitmap(16, 16);

            // Draw the colored box over a 1 pixel frame.
            using (Graphics g = Graphics.FromImage(bmp))
            using (SolidBrush colorBrush = new SolidBrush(replicateColor))
            {
                // FromLTRB(1,1,15,15) fills pixels 1 to 14 on each axis, a 14x14 block. The outer
                // 1-pixel ring of the new bitmap is left unpainted.
                g.FillRectangle(colorBrush, Rectangle.FromLTRB(1, 1, 15, 15));
            }

            // The bitmap is not disposed here; the caller adds it to the image list.
            return bmp;
        }

        /// <summary>
        /// Set the MouseEventHandled property if possible.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetMouseEventHandled(object sender, MouseEventArgs e)
        {
            // Only HandledMouseEventArgs carries a Handled flag; other MouseEventArgs are ignored.
            if (e is HandledMouseEventArgs he)
            {
                he.Handled = true;
            }
        }

        /// <summary>
        /// Set the MouseEventHandled property if possible.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetMouseEventNotHandled(object sender, MouseEventArgs e)
        {
            if (e is HandledMouseEventArgs he)
            {
                he.Handled = false;
            }
        }
        #endregion

        #region --> View Overrides
        protected override void Dispose(bool disposing)
        {
            // The container owns the combo box, the MVVM context and the image list, because each
            // was created with it. It is released only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout places 80x80 cells in columns at x = 70, 150 and 230. The high-Y row is at y
        /// = 82, the low-Y row at 162, and the X row at 242, with a blank cell in the first X
        /// column. The captions set here are replaced through the bindings at runtime.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._replicateComboBoxEdit = new Solletra.Win.Controls.SnImageComboBoxEdit(this.components);
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._highYSimpleLayoutItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._lowXhighYSimpleLayoutItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._highXhighYSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._lowYSimpleLayoutItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._lowXlowYSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._highXlowYSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._replicateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._objectCountSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this._lowXSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._highXSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._replicateColorImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._replicateComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._highYSimpleLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lowXhighYSimpleLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._highXhighYSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lowYSimpleLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lowXlowYSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._highXlowYSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectCountSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lowXSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._highXSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._rootLayoutControl.Controls.Add(this._replicateComboBoxEdit);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1092, 474, 450, 400);
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(640, 480);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _replicateComboBoxEdit
            // 
            this._replicateComboBoxEdit.Location = new System.Drawing.Point(122, 4);
            this._replicateComboBoxEdit.Name = "_replicateComboBoxEdit";
            this._replicateComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._replicateComboBoxEdit.Size = new System.Drawing.Size(514, 20);
            this._replicateComboBoxEdit.StyleController = this._rootLayoutControl;
            this._replicateComboBoxEdit.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._highYSimpleLayoutItem,
            this._lowXhighYSimpleLayoutItem,
            this._highXhighYSimpleLabelItem,
            this._lowYSimpleLayoutItem,
            this._lowXlowYSimpleLabelItem,
            this._highXlowYSimpleLabelItem,
            this._replicateLayoutControlItem,
            this.emptySpaceItem2,
            this.emptySpaceItem1,
            this._objectCountSimpleLabelItem,
            this.emptySpaceItem3,
            this.simpleLabelItem1,
            this._lowXSimpleLabelItem,
            this._highXSimpleLabelItem,
            this.emptySpaceItem4,
            this.emptySpaceItem5});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(640, 480);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _highYSimpleLayoutItem
            // 
            this._highYSimpleLayoutItem.AllowHotTrack = false;
            this._highYSimpleLayoutItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._highYSimpleLayoutItem.AppearanceItemCaption.Options.UseFont = true;
            this._highYSimpleLayoutItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._highYSimpleLayoutItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._highYSimpleLayoutItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._highYSimpleLayoutItem.Location = new System.Drawing.Point(70, 82);
            this._highYSimpleLayoutItem.MaxSize = new System.Drawing.Size(80, 80);
            this._highYSimpleLayoutItem.MinSize = new System.Drawing.Size(80, 80);
            this._highYSimpleLayoutItem.Name = "_highYSimpleLayoutItem";
            this._highYSimpleLayoutItem.OptionsTableLayoutItem.RowIndex = 3;
            this._highYSimpleLayoutItem.Size = new System.Drawing.Size(80, 80);
            this._highYSimpleLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._highYSimpleLayoutItem.Text = "55%";
            this._highYSimpleLayoutItem.TextSize = new System.Drawing.Size(115, 34);
            // 
            // _lowXhighYSimpleLayoutItem
            // 
            this._lowXhighYSimpleLayoutItem.AllowHotTrack = false;
            this._lowXhighYSimpleLayoutItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lowXhighYSimpleLayoutItem.AppearanceItemCaption.Options.UseFont = true;
            this._lowXhighYSimpleLayoutItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._lowXhighYSimpleLayoutItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._lowXhighYSimpleLayoutItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._lowXhighYSimpleLayoutItem.Location = new System.Drawing.Point(150, 82);
            this._lowXhighYSimpleLayoutItem.MaxSize = new System.Drawing.Size(80, 80);
            this._lowXhighYSimpleLayoutItem.MinSize = new System.Drawing.Size(80, 80);
            this._lowXhighYSimpleLayoutItem.Name = "_lowXhighYSimpleLayoutItem";
            this._lowXhighYSimpleLayoutItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._lowXhighYSimpleLayoutItem.OptionsTableLayoutItem.RowIndex = 3;
            this._lowXhighYSimpleLayoutItem.Size = new System.Drawing.Size(80, 80);
            this._lowXhighYSimpleLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._lowXhighYSimpleLayoutItem.Text = "25%";
            this._lowXhighYSimpleLayoutItem.TextSize = new System.Drawing.Size(115, 34);
            // 
            // _highXhighYSimpleLabelItem
            // 
            this._highXhighYSimpleLabelItem.AllowHotTrack = false;
            this._highXhighYSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._highXhighYSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._highXhighYSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._highXhighYSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._highXhighYSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._highXhighYSimpleLabelItem.Location = new System.Drawing.Point(230, 82);
            this._highXhighYSimpleLabelItem.MaxSize = new System.Drawing.Size(80, 80);
            this._highXhighYSimpleLabelItem.MinSize = new System.Drawing.Size(80, 80);
            this._highXhighYSimpleLabelItem.Name = "_highXhighYSimpleLabelItem";
            this._highXhighYSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._highXhighYSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 3;
            this._highXhighYSimpleLabelItem.Size = new System.Drawing.Size(80, 80);
            this._highXhighYSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._highXhighYSimpleLabelItem.Text = "30%";
            this._highXhighYSimpleLabelItem.TextSize = new System.Drawing.Size(115, 34);
            // 
            // _lowYSimpleLayoutItem
            // 
            this._lowYSimpleLayoutItem.AllowHotTrack = false;
            this._lowYSimpleLayoutItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lowYSimpleLayoutItem.AppearanceItemCaption.Options.UseFont = true;
            this._lowYSimpleLayoutItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._lowYSimpleLayoutItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._lowYSimpleLayoutItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._lowYSimpleLayoutItem.Location = new System.Drawing.Point(70, 162);
            this._lowYSimpleLayoutItem.MaxSize = new System.Drawing.Size(80, 80);
            this._lowYSimpleLayoutItem.MinSize = new System.Drawing.Size(80, 80);
            this._lowYSimpleLayoutItem.Name = "_lowYSimpleLayoutItem";
            this._lowYSimpleLayoutItem.OptionsTableLayoutItem.RowIndex = 4;
            this._lowYSimpleLayoutItem.Size = new System.Drawing.Size(80, 80);
            this._lowYSimpleLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._lowYSimpleLayoutItem.Text = "45%";
            this._lowYSimpleLayoutItem.TextSize = new System.Drawing.Size(115, 34);
            // 
            // _lowXlowYSimpleLabelItem
            // 
            this._lowXlowYSimpleLabelItem.AllowHotTrack = false;
            this._lowXlowYSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lowXlowYSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._lowXlowYSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._lowXlowYSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._lowXlowYSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._lowXlowYSimpleLabelItem.Location = new System.Drawing.Point(150, 162);
            this._lowXlowYSimpleLabelItem.MaxSize = new System.Drawing.Size(80, 80);
            this._lowXlowYSimpleLabelItem.MinSize = new System.Drawing.Size(80, 80);
            this._lowXlowYSimpleLabelItem.Name = "_lowXlowYSimpleLabelItem";
            this._lowXlowYSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._lowXlowYSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 4;
            this._lowXlowYSimpleLabelItem.Size = new System.Drawing.Size(80, 80);
            this._lowXlowYSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._lowXlowYSimpleLabelItem.Text = "100%";
            this._lowXlowYSimpleLabelItem.TextSize = new System.Drawing.Size(115, 34);
            // 
            // _highXlowYSimpleLabelItem
            // 
            this._highXlowYSimpleLabelItem.AllowHotTrack = false;
            this._highXlowYSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._highXlowYSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._highXlowYSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._highXlowYSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._highXlowYSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._highXlowYSimpleLabelItem.Location = new System.Drawing.Point(230, 162);
            this._highXlowYSimpleLabelItem.MaxSize = new System.Drawing.Size(80, 80);
            this._highXlowYSimpleLabelItem.MinSize = new System.Drawing.Size(80, 80);
            this._highXlowYSimpleLabelItem.Name = "_highXlowYSimpleLabelItem";
            this._highXlowYSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._highXlowYSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 4;
            this._highXlowYSimpleLabelItem.Size = new System.Drawing.Size(80, 80);
            this._highXlowYSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._highXlowYSimpleLabelItem.Text = "5%";
            this._highXlowYSimpleLabelItem.TextSize = new System.Drawing.Size(115, 34);
            // 
            // _replicateLayoutControlItem
            // 
            this._replicateLayoutControlItem.Control = this._replicateComboBoxEdit;
            this._replicateLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._replicateLayoutControlItem.Name = "_replicateLayoutControlItem";
            this._replicateLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 3;
            this._replicateLayoutControlItem.Size = new System.Drawing.Size(636, 24);
            this._replicateLayoutControlItem.Text = "Replicate / Well / Sector";
            this._replicateLayoutControlItem.TextSize = new System.Drawing.Size(115, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 322);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(636, 154);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(636, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _objectCountSimpleLabelItem
            // 
            this._objectCountSimpleLabelItem.AllowHotTrack = false;
            this._objectCountSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold);
            this._objectCountSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._objectCountSimpleLabelItem.Location = new System.Drawing.Point(0, 34);
            this._objectCountSimpleLabelItem.Name = "_objectCountSimpleLabelItem";
            this._objectCountSimpleLabelItem.Size = new System.Drawing.Size(636, 38);
            this._objectCountSimpleLabelItem.Text = "Total Count = N/A";
            this._objectCountSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this._objectCountSimpleLabelItem.TextSize = new System.Drawing.Size(245, 34);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(636, 10);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem1.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.simpleLabelItem1.Location = new System.Drawing.Point(70, 242);
            this.simpleLabelItem1.MaxSize = new System.Drawing.Size(80, 80);
            this.simpleLabelItem1.MinSize = new System.Drawing.Size(80, 80);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.OptionsTableLayoutItem.RowIndex = 2;
            this.simpleLabelItem1.Size = new System.Drawing.Size(80, 80);
            this.simpleLabelItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem1.Text = " ";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(115, 34);
            // 
            // _lowXSimpleLabelItem
            // 
            this._lowXSimpleLabelItem.AllowHotTrack = false;
            this._lowXSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lowXSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._lowXSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._lowXSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._lowXSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._lowXSimpleLabelItem.Location = new System.Drawing.Point(150, 242);
            this._lowXSimpleLabelItem.MaxSize = new System.Drawing.Size(80, 80);
            this._lowXSimpleLabelItem.MinSize = new System.Drawing.Size(80, 80);
            this._lowXSimpleLabelItem.Name = "_lowXSimpleLabelItem";
            this._lowXSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._lowXSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 2;
            this._lowXSimpleLabelItem.Size = new System.Drawing.Size(80, 80);
            this._lowXSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._lowXSimpleLabelItem.Text = "65%";
            this._lowXSimpleLabelItem.TextSize = new System.Drawing.Size(115, 34);
            // 
            // _highXSimpleLabelItem
            // 
            this._highXSimpleLabelItem.AllowHotTrack = false;
            this._highXSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._highXSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._highXSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._highXSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._highXSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._highXSimpleLabelItem.Location = new System.Drawing.Point(230, 242);
            this._highXSimpleLabelItem.MaxSize = new System.Drawing.Size(80, 80);
            this._highXSimpleLabelItem.MinSize = new System.Drawing.Size(80, 80);
            this._highXSimpleLabelItem.Name = "_highXSimpleLabelItem";
            this._highXSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._highXSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 2;
            this._highXSimpleLabelItem.Size = new System.Drawing.Size(80, 80);
            this._highXSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._highXSimpleLabelItem.Text = "35%";
            this._highXSimpleLabelItem.TextSize = new System.Drawing.Size(115, 34);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(310, 82);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(326, 240);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 82);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(70, 0);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(70, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(70, 240);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.MetricCardComboViewModel);
            // 
            // _replicateColorImageList
            // 
            this._replicateColorImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this._replicateColorImageList.ImageSize = new System.Drawing.Size(16, 16);
            this._replicateColorImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rootLayoutControl);
            this.Name = "MetricCardComboView";
            this.Size = new System.Drawing.Size(640, 480);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._replicateComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._highYSimpleLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lowXhighYSimpleLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._highXhighYSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lowYSimpleLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lowXlowYSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._highXlowYSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectCountSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lowXSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._highXSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region --> Fields
        /// <summary>
        /// Owns the components created with it in InitializeComponent; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SnLayoutControl _rootLayoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private SnImageComboBoxEdit _replicateComboBoxEdit;
        private LayoutControlItem _replicateLayoutControlItem;
        /// <summary>
        /// Supplies ViewModel and the fluent binding API the constructor uses.
        /// </summary>
        private MVVMContext _mvvmContext;
        private SimpleLabelItem _lowXSimpleLabelItem;
        private SimpleLabelItem _highXSimpleLabelItem;
        private SimpleLabelItem _highYSimpleLayoutItem;
        private SimpleLabelItem _lowXhighYSimpleLayoutItem;
        private SimpleLabelItem _highXhighYSimpleLabelItem;
        private SimpleLabelItem _lowYSimpleLayoutItem;
        private SimpleLabelItem _lowXlowYSimpleLabelItem;
        private SimpleLabelItem _highXlowYSimpleLabelItem;
        /// <summary>
        /// Holds a single space, so the first column of the X row keeps its 80x80 cell.
        /// </summary>
        private SimpleLabelItem simpleLabelItem1;
        /// <summary>
        /// Rebuilt on each MetricCards change and set as the combo's SmallImages.
        /// </summary>
        private ImageList _replicateColorImageList;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleLabelItem _objectCountSimpleLabelItem;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceItem4;
        private EmptySpaceItem emptySpaceItem5;
        #endregion
    }
}
