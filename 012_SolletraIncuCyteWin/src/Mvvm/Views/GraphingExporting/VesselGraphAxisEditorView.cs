/*
 * Provides an editing panel for a graph's axes, with minimum and maximum value spinners, from/to
 * date-time editors, two reset buttons and an OK button. The constructor styles the controls,
 * creates an MVVM context for VesselGraphAxisEditorViewModel, then binds each editor, the
 * description label and the buttons to that view model. Values and commands flow through the
 * context rather than through event handlers in the view. InitializeComponent builds the controls
 * and the layout grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    /// <summary>
    /// Registers the view under this string key so an MVVM view locator can resolve it by name.
    /// </summary>
    [ViewType("GraphingExporting.VesselGraphAxisEditor")]
    public class VesselGraphAxisEditorView : VesselGraphAxisEditorViewBase
    {

        /// <summary>
        /// Created in InitializeMvvm; owns the view model instance and every binding set up in
        /// InitializeBindings.
        /// </summary>
        MVVMContext _mvvmContext;

        IContainer components;

        LayoutControl _rootLayoutControl;

        SnSimpleButton _resetTimesButton;

        SnSimpleButton _resetValuesButton;

        SnSpinEdit _maxSpinEdit;

        SnSpinEdit _minSpinEdit;

        LayoutControlGroup _rootLayoutControlGroup;

        LayoutControlItem _rootLayoutControlItem;

        LayoutControlItem _maxValueLayoutControl;

        EmptySpaceItem emptySpaceItem2;

        LayoutControlItem _resetTimesLayoutControl;

        LayoutControlItem _resetValuesLayoutControl;

        SnSimpleButton _okButton;

        EmptySpaceItem emptySpaceItem1;

        LayoutControlItem _okButtonLayoutControl;

        TimeEdit _toDateEdit;

        LayoutControlItem _toDateLayoutControl;

        EmptySpaceItem emptySpaceItem3;

        EmptySpaceItem emptySpaceItem4;

        LabelControl _rangeDescriptionLabel;

        LayoutControlItem _rangeDescriptionLayoutControl;

        EmptySpaceItem emptySpaceItem5;

        TimeEdit _fromDateEdit;

        LayoutControlItem _fromDateLayoutControl;

        public VesselGraphAxisEditorView()
        {
            // The controls must already exist here, since InitializeStyles dereferences each of
            // them.
            InitializeStyles();
            // The context must exist before InitializeBindings runs, or the fluent API call would
            // hit a null reference.
            InitializeMvvm();
            InitializeBindings();
            // Exposes the same view model instance the bindings target, so outside callers and the
            // controls share one state.
            ViewModel = _mvvmContext.GetViewModel<VesselGraphAxisEditorViewModel>();
        }

        void InitializeStyles()
        {
            _rootLayoutControl.ApplyStandardLookAndFeel();

            _resetTimesButton.ApplyStandardLookAndFeel(null, true);
            _resetValuesButton.ApplyStandardLookAndFeel(null, true);
            _minSpinEdit.ApplyStandardLookAndFeel(false);
            _maxSpinEdit.ApplyStandardLookAndFeel(false);
            _fromDateEdit.ApplyStandardLookAndFeel();
            _toDateEdit.ApplyStandardLookAndFeel();
            _okButton.ApplyStandardLookAndFeel(null, true);

            // Runs resize handling once so sizing reflects the newly applied styles without
            // waiting for a real resize.
            OnResize(EventArgs.Empty);
        }

        void InitializeMvvm()
        {
            _mvvmContext = new MVVMContext();
            _mvvmContext.ContainerControl = this;
            // Setting the type lets the context create the view model on demand when bindings or
            // GetViewModel first ask for it.
            _mvvmContext.ViewModelType = typeof(VesselGraphAxisEditorViewModel);
        }

        void InitializeBindings()
        {
            // Bind all bindable controls

            var fluent = _mvvmContext.OfType<VesselGraphAxisEditorViewModel>();
            fluent.SetBinding(_minSpinEdit, c => c.EditValue, vm => vm.MinValue);
            fluent.SetBinding(_maxSpinEdit, c => c.EditValue, vm => vm.MaxValue);
            fluent.SetBinding(_fromDateEdit, c => c.EditValue, vm => vm.DateFrom);
            fluent.SetBinding(_toDateEdit, c => c.EditValue, vm => vm.DateTo);

            fluent.BindCommand(_resetValuesButton, vm => vm.ResetScaleValues());
            fluent.BindCommand(_resetTimesButton, vm => vm.ResetDateValues());

            // Label text and visibility both come from the view model, so the view model alone
            // decides when the description appears.
            fluent.SetBinding(_rangeDescriptionLabel, c => c.Text, vm => vm.AxisDescription);
            fluent.SetBinding(_rangeDescriptionLabel, c => c.Visible, vm => vm.AxisDescriptionVisible);

            // Save runs only through this command binding.
            fluent.BindCommand(_okButton, vm => vm.Save());
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both spin edits accept zero up to decimal.MaxValue, as set by the decimal(int[])
        /// constructor, and both date editors use the general "g" date-time pattern for display,
        /// editing and masking.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._rangeDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._toDateEdit = new DevExpress.XtraEditors.TimeEdit();
            this._okButton = new Solletra.Win.Controls.SnSimpleButton();
            this._resetTimesButton = new Solletra.Win.Controls.SnSimpleButton();
            this._resetValuesButton = new Solletra.Win.Controls.SnSimpleButton();
            this._maxSpinEdit = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._minSpinEdit = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._rootLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._maxValueLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this._resetTimesLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this._resetValuesLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._okButtonLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._toDateLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._rangeDescriptionLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._fromDateLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this._fromDateEdit = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._toDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxValueLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._resetTimesLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._resetValuesLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._okButtonLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._toDateLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rangeDescriptionLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fromDateLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fromDateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.Controls.Add(this._rangeDescriptionLabel);
            this._rootLayoutControl.Controls.Add(this._toDateEdit);
            this._rootLayoutControl.Controls.Add(this._fromDateEdit);
            this._rootLayoutControl.Controls.Add(this._okButton);
            this._rootLayoutControl.Controls.Add(this._resetTimesButton);
            this._rootLayoutControl.Controls.Add(this._resetValuesButton);
            this._rootLayoutControl.Controls.Add(this._maxSpinEdit);
            this._rootLayoutControl.Controls.Add(this._minSpinEdit);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-882, 466, 250, 350);
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(600, 250);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "layoutControl1";
            // 
            // _rangeDescriptionLabel
            // 
            this._rangeDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._rangeDescriptionLabel.Location = new System.Drawing.Point(12, 225);
            this._rangeDescriptionLabel.Name = "_rangeDescriptionLabel";
            this._rangeDescriptionLabel.Size = new System.Drawing.Size(251, 13);
            this._rangeDescriptionLabel.StyleController = this._rootLayoutControl;
            this._rangeDescriptionLabel.TabIndex = 14;
            this._rangeDescriptionLabel.Text = "labelControl1";
            // 
            // _toDateEdit
            // 
            this._toDateEdit.EditValue = new System.DateTime(2017, 10, 20, 0, 0, 0, 0);
            this._toDateEdit.Location = new System.Drawing.Point(33, 32);
            this._toDateEdit.Name = "_maxTimeEdit";
            this._toDateEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._toDateEdit.Properties.Appearance.Options.UseFont = true;
            this._toDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._toDateEdit.Properties.DisplayFormat.FormatString = "g";
            this._toDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._toDateEdit.Properties.EditFormat.FormatString = "g";
            this._toDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._toDateEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._toDateEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._toDateEdit.Properties.Mask.EditMask = "g";
            this._toDateEdit.Size = new System.Drawing.Size(144, 22);
            this._toDateEdit.TabIndex = 4;
            // 
            // _okButton
            // 
            this._okButton.Location = new System.Drawing.Point(447, 216);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(141, 22);
            this._okButton.StyleController = this._rootLayoutControl;
            this._okButton.TabIndex = 10;
            this._okButton.Text = "&OK";
            // 
            // _resetTimesButton
            // 
            this._resetTimesButton.Location = new System.Drawing.Point(363, 90);
            this._resetTimesButton.Name = "_resetTimesButton";
            this._resetTimesButton.Size = new System.Drawing.Size(222, 22);
            this._resetTimesButton.StyleController = this._rootLayoutControl;
            this._resetTimesButton.TabIndex = 9;
            this._resetTimesButton.Text = "Reset time range to original";
            // 
            // _resetValuesButton
            // 
            this._resetValuesButton.Location = new System.Drawing.Point(62, 90);
            this._resetValuesButton.Name = "_resetValuesButton";
            this._resetValuesButton.Size = new System.Drawing.Size(198, 22);
            this._resetValuesButton.StyleController = this._rootLayoutControl;
            this._resetValuesButton.TabIndex = 8;
            this._resetValuesButton.Text = "Reset values to original";
            // 
            // _maxSpinEdit
            // 
            this._maxSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._maxSpinEdit.IsFloatValue = true;
            this._maxSpinEdit.Location = new System.Drawing.Point(62, 60);
            this._maxSpinEdit.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this._maxSpinEdit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._maxSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._maxSpinEdit.Name = "_maxSpinEdit";
            this._maxSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._maxSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._maxSpinEdit.Properties.Name = "Properties";
            this._maxSpinEdit.Size = new System.Drawing.Size(198, 20);
            this._maxSpinEdit.StyleController = this._rootLayoutControl;
            this._maxSpinEdit.TabIndex = 5;
            this._maxSpinEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _minSpinEdit
            // 
            this._minSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._minSpinEdit.IsFloatValue = true;
            this._minSpinEdit.Location = new System.Drawing.Point(62, 30);
            this._minSpinEdit.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this._minSpinEdit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._minSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._minSpinEdit.Name = "_minSpinEdit";
            this._minSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._minSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._minSpinEdit.Properties.Name = "Properties";
            this._minSpinEdit.Size = new System.Drawing.Size(198, 20);
            this._minSpinEdit.StyleController = this._rootLayoutControl;
            this._minSpinEdit.TabIndex = 4;
            this._minSpinEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._rootLayoutControlItem,
            this._maxValueLayoutControl,
            this._resetTimesLayoutControl,
            this._resetValuesLayoutControl,
            this.emptySpaceItem1,
            this._okButtonLayoutControl,
            this.emptySpaceItem2,
            this._fromDateLayoutControl,
            this._toDateLayoutControl,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this._rangeDescriptionLayoutControl,
            this.emptySpaceItem5});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(600, 250);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _rootLayoutControlItem
            // 
            this._rootLayoutControlItem.Control = this._minSpinEdit;
            this._rootLayoutControlItem.Location = new System.Drawing.Point(0, 15);
            this._rootLayoutControlItem.Name = "_rootLayoutControlItem";
            this._rootLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this._rootLayoutControlItem.Size = new System.Drawing.Size(255, 30);
            this._rootLayoutControlItem.Text = "Minimum";
            this._rootLayoutControlItem.TextSize = new System.Drawing.Size(44, 13);
            // 
            // _maxValueLayoutControl
            // 
            this._maxValueLayoutControl.Control = this._maxSpinEdit;
            this._maxValueLayoutControl.Location = new System.Drawing.Point(0, 45);
            this._maxValueLayoutControl.Name = "_maxValueLayoutControl";
            this._maxValueLayoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this._maxValueLayoutControl.Size = new System.Drawing.Size(255, 30);
            this._maxValueLayoutControl.Text = "Maximum";
            this._maxValueLayoutControl.TextSize = new System.Drawing.Size(44, 13);
            // 
            // _resetTimesLayoutControl
            // 
            this._resetTimesLayoutControl.Control = this._resetTimesButton;
            this._resetTimesLayoutControl.Location = new System.Drawing.Point(301, 75);
            this._resetTimesLayoutControl.Name = "_resetTimesLayoutControl";
            this._resetTimesLayoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this._resetTimesLayoutControl.Size = new System.Drawing.Size(279, 32);
            this._resetTimesLayoutControl.Text = "  ";
            this._resetTimesLayoutControl.TextSize = new System.Drawing.Size(44, 13);
            // 
            // _resetValuesLayoutControl
            // 
            this._resetValuesLayoutControl.Control = this._resetValuesButton;
            this._resetValuesLayoutControl.Location = new System.Drawing.Point(0, 75);
            this._resetValuesLayoutControl.Name = "_resetValuesLayoutControl";
            this._resetValuesLayoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this._resetValuesLayoutControl.Size = new System.Drawing.Size(255, 32);
            this._resetValuesLayoutControl.Text = " ";
            this._resetValuesLayoutControl.TextSize = new System.Drawing.Size(44, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 107);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(255, 106);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _okButtonLayoutControl
            // 
            this._okButtonLayoutControl.Control = this._okButton;
            this._okButtonLayoutControl.Location = new System.Drawing.Point(435, 204);
            this._okButtonLayoutControl.Name = "_okButtonLayoutControl";
            this._okButtonLayoutControl.Size = new System.Drawing.Size(145, 26);
            this._okButtonLayoutControl.TextSize = new System.Drawing.Size(0, 0);
            this._okButtonLayoutControl.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(301, 107);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(279, 97);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _toDateLayoutControl
            // 
            this._toDateLayoutControl.Control = this._toDateEdit;
            this._toDateLayoutControl.Location = new System.Drawing.Point(301, 45);
            this._toDateLayoutControl.Name = "_toDateLayoutControl";
            this._toDateLayoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this._toDateLayoutControl.Size = new System.Drawing.Size(279, 30);
            this._toDateLayoutControl.Text = "To";
            this._toDateLayoutControl.TextSize = new System.Drawing.Size(44, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(255, 15);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(46, 215);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(580, 15);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _rangeDescriptionLayoutControl
            // 
            this._rangeDescriptionLayoutControl.Control = this._rangeDescriptionLabel;
            this._rangeDescriptionLayoutControl.Location = new System.Drawing.Point(0, 213);
            this._rangeDescriptionLayoutControl.Name = "_rangeDescriptionLayoutControl";
            this._rangeDescriptionLayoutControl.Size = new System.Drawing.Size(255, 17);
            this._rangeDescriptionLayoutControl.TextSize = new System.Drawing.Size(0, 0);
            this._rangeDescriptionLayoutControl.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(301, 204);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(134, 26);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _fromDateLayoutControl
            // 
            this._fromDateLayoutControl.Control = this._fromDateEdit;
            this._fromDateLayoutControl.Location = new System.Drawing.Point(301, 15);
            this._fromDateLayoutControl.Name = "_fromDateLayoutControl";
            this._fromDateLayoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this._fromDateLayoutControl.Size = new System.Drawing.Size(279, 30);
            this._fromDateLayoutControl.Text = "From";
            this._fromDateLayoutControl.TextSize = new System.Drawing.Size(44, 13);
            // 
            // _fromDateEdit
            // 
            this._fromDateEdit.EditValue = null;
            this._fromDateEdit.EditValue = new System.DateTime(2017, 10, 20, 0, 0, 0, 0);
            this._fromDateEdit.Location = new System.Drawing.Point(33, 4);
            this._fromDateEdit.Name = "_minTimeEdit";
            this._fromDateEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._fromDateEdit.Properties.Appearance.Options.UseFont = true;
            this._fromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._fromDateEdit.Properties.DisplayFormat.FormatString = "g";
            this._fromDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._fromDateEdit.Properties.EditFormat.FormatString = "g";
            this._fromDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._fromDateEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._fromDateEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._fromDateEdit.Properties.Mask.EditMask = "g";
            this._fromDateEdit.Size = new System.Drawing.Size(144, 22);
            this._fromDateEdit.TabIndex = 1;
            // 
            // VesselGraphAxisEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rootLayoutControl);
            this.Name = "VesselGraphAxisEditorView";
            this.Size = new System.Drawing.Size(600, 250);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._toDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxValueLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._resetTimesLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._resetValuesLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._okButtonLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._toDateLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rangeDescriptionLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fromDateLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fromDateEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
