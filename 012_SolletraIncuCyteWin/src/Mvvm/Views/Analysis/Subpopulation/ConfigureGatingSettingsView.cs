/*
 * Builds a settings panel for the X and Y axes of a gating plot and ties it to a
 * ConfigureGatingSettingsViewModel taken from a DevExpress MVVM context. The constructor styles
 * the controls built in InitializeComponent, hooks mouse-wheel handlers, fetches the view model,
 * registers the view as a service, and then binds each axis's metric caption, autoscale switch and
 * min/max boxes. The min/max boxes go through a format/parse pair that turns doubles into culture
 * text and back, and their ReadOnly state follows the matching autoscale flag. Callers can
 * collapse or restore the Y rows with HideMetricFieldsY and ShowMetricFieldsY.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    /// <summary>
    /// Settings panel for a gating plot with a metric name, an autoscale switch and min/max boxes
    /// per axis; the Y fields can be shown or hidden.
    /// </summary>
    public class ConfigureGatingSettingsView : ConfigureGatingSettingsViewBase
    {
        /// <summary>
        /// Owns _mvvmContext, which is created with this container; Dispose releases both through
        /// it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Docked to fill the view, it hosts all six editors and is the StyleController of the four
        /// spin edits.
        /// </summary>
        private SnLayoutControl _rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        /// <summary>
        /// Its ViewModelType is ConfigureGatingSettingsViewModel and its ContainerControl is this
        /// view, as set in InitializeComponent.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

        private SnRoundToggleSwitchControl _autoscaleXSwitch;
        private SnRoundToggleSwitchControl _autoscaleYSwitch;

        /// <summary>
        /// Fills the area below the Y rows, from y=180 to the bottom of the 640x480 layout.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem _autoscaleYSwitchLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _autoscaleXSwitchLayoutControlItem;
        private DevExpress.XtraLayout.SimpleLabelItem _metricNameXSimpleLabelItem;
        private DevExpress.XtraLayout.SimpleLabelItem _metricNameYSimpleLabelItem;
        /// <summary>
        /// A 20x60 left indent beside the Y autoscale and min/max rows; it belongs to the Y group
        /// and is hidden with it.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// The matching 20x60 indent beside the X rows, which stays visible when the Y rows are
        /// hidden.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// A 20-pixel gap between the X rows and the Y caption; it is shown and hidden with the Y
        /// rows.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// Each box is set in InitializeComponent to take float values through a regex mask that
        /// allows a sign, a decimal point and an exponent, so text such as -1.5e3 can be typed.
        /// </summary>
        private Win.Controls.SnSpinEdit _maxXSpinEdit;
        private Win.Controls.SnSpinEdit _minXSpinEdit;
        private Win.Controls.SnSpinEdit _maxYSpinEdit;
        private Win.Controls.SnSpinEdit _minYSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem _minYLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _maxYLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _minXLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _maxXLayoutControlItem;

        public ConfigureGatingSettingsView() {
            // The style, property and event steps all touch designer controls, so they must
            // already exist before the constructor body runs.
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            // The view model comes from the MVVM context, whose view-model type is set in
            // InitializeComponent; registering this view as a service exposes it to that view
            // model before the bindings are set.
            ViewModel = _mvvmContext.GetViewModel<ConfigureGatingSettingsViewModel>();
            _mvvmContext.RegisterService(this);
            // The same typed fluent API instance is handed to both binding methods below.
            MVVMContextFluentAPI<ConfigureGatingSettingsViewModel> fluentApi = _mvvmContext.OfType<ConfigureGatingSettingsViewModel>();

            InitializeBindings(fluentApi);
            // BindCommands has an empty body, so this call adds no bindings.
            BindCommands(fluentApi);

		}

		/// <summary>
		/// Works on controls built in InitializeComponent, so they must already exist here; the
		/// standard font replaces the Arial font set there.
		/// </summary>
		private void InitializeStyles() {
            // The palette is applied first and the label font second, for each switch.
            _autoscaleXSwitch.UpdatePalette(SnRoundTogglePresetColorPalettes.SnLight2RoundToggleSwitchPalette);
            _autoscaleXSwitch.LabelFont = SolletraWinConstants.StandardFont;

            _autoscaleYSwitch.UpdatePalette(SnRoundTogglePresetColorPalettes.SnLight2RoundToggleSwitchPalette);
            _autoscaleYSwitch.LabelFont = SolletraWinConstants.StandardFont;

            // The same call is made on all four boxes so the X and Y fields look alike.
            _minXSpinEdit.ApplyStandardLookAndFeel(false);
            _maxXSpinEdit.ApplyStandardLookAndFeel(false);
            _minYSpinEdit.ApplyStandardLookAndFeel(false);
            _maxYSpinEdit.ApplyStandardLookAndFeel(false);

        }

        private void InitializeProperties() {
        }

        /// <summary>
        /// Handlers are attached once per view instance, in the constructor.
        /// </summary>
        private void InitializeEventing() {
            // Leaving the event unhandled lets the wheel go on to the parent of the layout
            // control.
            _rootLayoutControl.MouseWheel += SetMouseEventNotHandled;

            // Marking the wheel handled stops WinForms passing it on to the parent, so the panel
            // does not scroll while the pointer is over a box.
            _minXSpinEdit.MouseWheel += SetMouseEventHandled;
            _maxXSpinEdit.MouseWheel += SetMouseEventHandled;
            _minYSpinEdit.MouseWheel += SetMouseEventHandled;
            _maxYSpinEdit.MouseWheel += SetMouseEventHandled;
        }

        /// <summary>
        /// Add the bindings to this fluentApi to appropriately bind properties on the view model to properties on the view.
        /// </summary>
        /// <param name="fluentApi">The view-model's fluent API.</param>
        private void InitializeBindings(MVVMContextFluentAPI<ConfigureGatingSettingsViewModel> fluentApi) {
            // Interpolation formats with the current culture, the same culture double.TryParse
            // reads with, so display and parsing agree on the decimal separator.
            Func<double, string> format = d => $"{d}";
            // Text that does not parse, including an empty box, becomes 0 rather than raising, so
            // the view model then holds 0 for that bound.
            Func<object, double> parse = s => {
                double result = 0;
                // TryParse reads with the current culture, so with a '.' decimal culture the text
                // "2.5" gives 2.5 and "1e3" gives 1000, while "abc" gives 0.
                double.TryParse(Convert.ToString(s), out result); return result;
                };

            // The designer caption "Metric Name X" shows only until this binding sets the label
            // text from the view model.
            fluentApi.SetBinding(_metricNameXSimpleLabelItem, f => f.Text, vm => vm.MetricNameX);
            fluentApi.SetBinding(_autoscaleXSwitch, f => f.Checked, vm => vm.AutoScaleX);
            // The value shown is format(MinX), for example 2.5 becomes "2.5", and text typed into
            // the box goes back through parse.
            fluentApi.SetBinding(_minXSpinEdit, f => f.EditValue, vm => vm.MinX, format, parse);
            fluentApi.SetBinding(_maxXSpinEdit, f => f.EditValue, vm => vm.MaxX,format,parse);
            // Bound to the autoscale flag itself, so the boxes are read-only exactly while
            // autoscale is on and become editable again when it is turned off.
            fluentApi.SetBinding(_minXSpinEdit, f => f.ReadOnly, vm => vm.AutoScaleX);
            fluentApi.SetBinding(_maxXSpinEdit, f => f.ReadOnly, vm => vm.AutoScaleX);

            // The Y bindings mirror the X ones and are set even when the Y rows are hidden, since
            // hiding changes only layout visibility.
            fluentApi.SetBinding(_metricNameYSimpleLabelItem, f => f.Text, vm => vm.MetricNameY);
            fluentApi.SetBinding(_autoscaleYSwitch, f => f.Checked, vm => vm.AutoScaleY);
            fluentApi.SetBinding(_minYSpinEdit, f => f.EditValue, vm => vm.MinY, format, parse);
            fluentApi.SetBinding(_maxYSpinEdit, f => f.EditValue, vm => vm.MaxY, format, parse);
            fluentApi.SetBinding(_minYSpinEdit, f => f.ReadOnly, vm => vm.AutoScaleY);
            fluentApi.SetBinding(_maxYSpinEdit, f => f.ReadOnly, vm => vm.AutoScaleY);
        }

        /// <summary>
        /// Fluently define command bindings in this method between properties on the ViewModel and controls on the View.
        /// 
        ///  Note: Not all ViewModels expose commands.
        /// </summary>
        /// <remarks>
        /// This code is automatically called from the view constructor specifically to bind commands available on the ViewModel
        /// to controls on the View, but only those controls in the class that defines this method.  Typically one defines commands if the 
        /// view defines its own navigation or controls.  Child controls on child views define their own commands.
        /// </remarks>
        /// <param name="fluentApi">The ViewModel's fluent API</param>
        private void BindCommands(MVVMContextFluentAPI<ConfigureGatingSettingsViewModel> fluentApi) {

        }

        /// <summary>
        /// Must list the same items as HideMetricFieldsY; the two spacers go with the Y rows so no
        /// gap remains when those rows are hidden.
        /// </summary>
        public void ShowMetricFieldsY() {
            // Always makes each item visible whatever its earlier state, so calling this twice has
            // the same effect as once.
            _metricNameYSimpleLabelItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            _autoscaleYSwitchLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            _minYLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            _maxYLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            emptySpaceItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// Never removes each item from the layout so the rows below move up; the X rows and
        /// emptySpaceItem1 and emptySpaceItem3 are left as they are.
        /// </summary>
        public void HideMetricFieldsY() {
            _metricNameYSimpleLabelItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            _autoscaleYSwitchLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            _minYLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            _maxYLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            emptySpaceItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Attached to the four spin edits' MouseWheel events.
        /// </summary>
        private void SetMouseEventHandled(object sender, MouseEventArgs e) {
            // Only HandledMouseEventArgs carries a Handled flag; any other argument type is left
            // alone.
            HandledMouseEventArgs mouse = e as HandledMouseEventArgs;
            // The cast gives null for any other argument type, so such events pass through
            // untouched.
            if (mouse != null) {
                mouse.Handled = true;
            }
        }

        /// <summary>
        /// Attached to the root layout control, the reverse of SetMouseEventHandled.
        /// </summary>
        private void SetMouseEventNotHandled(object sender, MouseEventArgs e) {
            HandledMouseEventArgs mouse = e as HandledMouseEventArgs;
            if (mouse != null) {
                mouse.Handled = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The container owns _mvvmContext, which was created with it, so disposing the
            // container disposes the context too.
            if (disposing && (components != null)) {
                // Disposing the container releases every component added to it before the base
                // control is disposed.
                components.Dispose();
            }
            // Runs on every call, whether or not managed resources were disposed above.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected 
override 
void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._maxXSpinEdit = new global::Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._minXSpinEdit = new global::Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._maxYSpinEdit = new global::Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._minYSpinEdit = new global::Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._autoscaleYSwitch = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
            this._autoscaleXSwitch = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._metricNameYSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._metricNameXSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._autoscaleXSwitchLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._minXLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._maxXLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._autoscaleYSwitchLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._minYLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._maxYLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._maxXSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minXSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxYSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minYSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricNameYSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricNameXSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._autoscaleXSwitchLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minXLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxXLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._autoscaleYSwitchLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minYLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxYLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.Controls.Add(this._maxXSpinEdit);
            this._rootLayoutControl.Controls.Add(this._minXSpinEdit);
            this._rootLayoutControl.Controls.Add(this._maxYSpinEdit);
            this._rootLayoutControl.Controls.Add(this._minYSpinEdit);
            this._rootLayoutControl.Controls.Add(this._autoscaleYSwitch);
            this._rootLayoutControl.Controls.Add(this._autoscaleXSwitch);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(753, 354, 693, 481);
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(640, 480);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _maxXSpinEdit
            // 
            this._maxXSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._maxXSpinEdit.IsFloatValue = true;
            this._maxXSpinEdit.Location = new System.Drawing.Point(286, 56);
            this._maxXSpinEdit.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this._maxXSpinEdit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._maxXSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._maxXSpinEdit.Name = "_maxXSpinEdit";
            this._maxXSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._maxXSpinEdit.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this._maxXSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._maxXSpinEdit.Properties.Appearance.Options.UseBorderColor = true;
            this._maxXSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._maxXSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._maxXSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._maxXSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._maxXSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._maxXSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._maxXSpinEdit.Properties.Name = "Properties";
            this._maxXSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._maxXSpinEdit.Properties.ValidateOnEnterKey = true;
            this._maxXSpinEdit.Size = new System.Drawing.Size(80, 22);
            this._maxXSpinEdit.StyleController = this._rootLayoutControl;
            this._maxXSpinEdit.TabIndex = 13;
            this._maxXSpinEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _minXSpinEdit
            // 
            this._minXSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._minXSpinEdit.IsFloatValue = true;
            this._minXSpinEdit.Location = new System.Drawing.Point(107, 56);
            this._minXSpinEdit.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this._minXSpinEdit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._minXSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._minXSpinEdit.Name = "_minXSpinEdit";
            this._minXSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._minXSpinEdit.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this._minXSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._minXSpinEdit.Properties.Appearance.Options.UseBorderColor = true;
            this._minXSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._minXSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._minXSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._minXSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._minXSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._minXSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._minXSpinEdit.Properties.Name = "Properties";
            this._minXSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._minXSpinEdit.Properties.ValidateOnEnterKey = true;
            this._minXSpinEdit.Size = new System.Drawing.Size(80, 22);
            this._minXSpinEdit.StyleController = this._rootLayoutControl;
            this._minXSpinEdit.TabIndex = 12;
            this._minXSpinEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _maxYSpinEdit
            // 
            this._maxYSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._maxYSpinEdit.IsFloatValue = true;
            this._maxYSpinEdit.Location = new System.Drawing.Point(286, 156);
            this._maxYSpinEdit.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this._maxYSpinEdit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._maxYSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._maxYSpinEdit.Name = "_maxYSpinEdit";
            this._maxYSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._maxYSpinEdit.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this._maxYSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._maxYSpinEdit.Properties.Appearance.Options.UseBorderColor = true;
            this._maxYSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._maxYSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._maxYSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._maxYSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._maxYSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._maxYSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._maxYSpinEdit.Properties.Name = "Properties";
            this._maxYSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._maxYSpinEdit.Properties.ValidateOnEnterKey = true;
            this._maxYSpinEdit.Size = new System.Drawing.Size(80, 22);
            this._maxYSpinEdit.StyleController = this._rootLayoutControl;
            this._maxYSpinEdit.TabIndex = 11;
            this._maxYSpinEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _minYSpinEdit
            // 
            this._minYSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._minYSpinEdit.IsFloatValue = true;
            this._minYSpinEdit.Location = new System.Drawing.Point(107, 156);
            this._minYSpinEdit.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this._minYSpinEdit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._minYSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._minYSpinEdit.Name = "_minYSpinEdit";
            this._minYSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._minYSpinEdit.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this._minYSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._minYSpinEdit.Properties.Appearance.Options.UseBorderColor = true;
            this._minYSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._minYSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._minYSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._minYSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._minYSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._minYSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._minYSpinEdit.Properties.Name = "Properties";
            this._minYSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._minYSpinEdit.Properties.ValidateOnEnterKey = true;
            this._minYSpinEdit.Size = new System.Drawing.Size(80, 22);
            this._minYSpinEdit.StyleController = this._rootLayoutControl;
            this._minYSpinEdit.TabIndex = 10;
            this._minYSpinEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _autoscaleYSwitch
            // 
            this._autoscaleYSwitch.BackColor = System.Drawing.Color.Transparent;
            this._autoscaleYSwitch.Checked = false;
            this._autoscaleYSwitch.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._autoscaleYSwitch.CheckedText = "ON";
            this._autoscaleYSwitch.ForeColor = System.Drawing.SystemColors.ControlText;
            this._autoscaleYSwitch.LabelFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._autoscaleYSwitch.Location = new System.Drawing.Point(104, 122);
            this._autoscaleYSwitch.MinimumSize = new System.Drawing.Size(0, 30);
            this._autoscaleYSwitch.Name = "_autoscaleYSwitch";
            this._autoscaleYSwitch.Size = new System.Drawing.Size(534, 30);
            this._autoscaleYSwitch.TabIndex = 9;
            this._autoscaleYSwitch.ToggleColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._autoscaleYSwitch.UncheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._autoscaleYSwitch.UncheckedText = "OFF";
            // 
            // _autoscaleXSwitch
            // 
            this._autoscaleXSwitch.BackColor = System.Drawing.Color.Transparent;
            this._autoscaleXSwitch.Checked = false;
            this._autoscaleXSwitch.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._autoscaleXSwitch.CheckedText = "ON";
            this._autoscaleXSwitch.ForeColor = System.Drawing.SystemColors.ControlText;
            this._autoscaleXSwitch.LabelFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._autoscaleXSwitch.Location = new System.Drawing.Point(104, 22);
            this._autoscaleXSwitch.MinimumSize = new System.Drawing.Size(0, 30);
            this._autoscaleXSwitch.Name = "_autoscaleXSwitch";
            this._autoscaleXSwitch.Size = new System.Drawing.Size(534, 30);
            this._autoscaleXSwitch.TabIndex = 4;
            this._autoscaleXSwitch.ToggleColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._autoscaleXSwitch.UncheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._autoscaleXSwitch.UncheckedText = "OFF";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._rootLayoutControlGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this._metricNameYSimpleLabelItem,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this._metricNameXSimpleLabelItem,
            this._autoscaleXSwitchLayoutControlItem,
            this.emptySpaceItem4,
            this._minXLayoutControlItem,
            this._maxXLayoutControlItem,
            this._autoscaleYSwitchLayoutControlItem,
            this._minYLayoutControlItem,
            this._maxYLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(640, 480);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 180);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(640, 300);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _metricNameYSimpleLabelItem
            // 
            this._metricNameYSimpleLabelItem.AllowHotTrack = false;
            this._metricNameYSimpleLabelItem.Location = new System.Drawing.Point(0, 100);
            this._metricNameYSimpleLabelItem.Name = "_metricNameYSimpleLabelItem";
            this._metricNameYSimpleLabelItem.Size = new System.Drawing.Size(640, 20);
            this._metricNameYSimpleLabelItem.Text = "Metric Name Y";
            this._metricNameYSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this._metricNameYSimpleLabelItem.TextSize = new System.Drawing.Size(93, 16);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(20, 60);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(20, 60);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(20, 60);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 20);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(20, 60);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(20, 60);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(20, 60);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _metricNameXSimpleLabelItem
            // 
            this._metricNameXSimpleLabelItem.AllowHotTrack = false;
            this._metricNameXSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
            this._metricNameXSimpleLabelItem.Name = "_metricNameXSimpleLabelItem";
            this._metricNameXSimpleLabelItem.Size = new System.Drawing.Size(640, 20);
            this._metricNameXSimpleLabelItem.Text = "Metric Name X";
            this._metricNameXSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this._metricNameXSimpleLabelItem.TextSize = new System.Drawing.Size(93, 16);
            // 
            // _autoscaleXSwitchLayoutControlItem
            // 
            this._autoscaleXSwitchLayoutControlItem.Control = this._autoscaleXSwitch;
            this._autoscaleXSwitchLayoutControlItem.Location = new System.Drawing.Point(20, 20);
            this._autoscaleXSwitchLayoutControlItem.Name = "_autoscaleXSwitchLayoutControlItem";
            this._autoscaleXSwitchLayoutControlItem.Size = new System.Drawing.Size(620, 34);
            this._autoscaleXSwitchLayoutControlItem.Text = "Autoscale";
            this._autoscaleXSwitchLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this._autoscaleXSwitchLayoutControlItem.TextSize = new System.Drawing.Size(62, 16);
            this._autoscaleXSwitchLayoutControlItem.TextToControlDistance = 20;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 80);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 20);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(640, 20);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _minXLayoutControlItem
            // 
            this._minXLayoutControlItem.Control = this._minXSpinEdit;
            this._minXLayoutControlItem.Location = new System.Drawing.Point(20, 54);
            this._minXLayoutControlItem.MaxSize = new System.Drawing.Size(169, 26);
            this._minXLayoutControlItem.MinSize = new System.Drawing.Size(169, 26);
            this._minXLayoutControlItem.Name = "_minXLayoutControlItem";
            this._minXLayoutControlItem.Size = new System.Drawing.Size(169, 26);
            this._minXLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._minXLayoutControlItem.Text = "Min";
            this._minXLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._minXLayoutControlItem.TextSize = new System.Drawing.Size(80, 22);
            this._minXLayoutControlItem.TextToControlDistance = 5;
            // 
            // _maxXLayoutControlItem
            // 
            this._maxXLayoutControlItem.Control = this._maxXSpinEdit;
            this._maxXLayoutControlItem.Location = new System.Drawing.Point(189, 54);
            this._maxXLayoutControlItem.MaxSize = new System.Drawing.Size(179, 26);
            this._maxXLayoutControlItem.MinSize = new System.Drawing.Size(179, 26);
            this._maxXLayoutControlItem.Name = "_maxXLayoutControlItem";
            this._maxXLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this._maxXLayoutControlItem.Size = new System.Drawing.Size(451, 26);
            this._maxXLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._maxXLayoutControlItem.Text = "Max";
            this._maxXLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._maxXLayoutControlItem.TextSize = new System.Drawing.Size(80, 22);
            this._maxXLayoutControlItem.TextToControlDistance = 5;
            // 
            // _autoscaleYSwitchLayoutControlItem
            // 
            this._autoscaleYSwitchLayoutControlItem.Control = this._autoscaleYSwitch;
            this._autoscaleYSwitchLayoutControlItem.Location = new System.Drawing.Point(20, 120);
            this._autoscaleYSwitchLayoutControlItem.Name = "_autoscaleYSwitchLayoutControlItem";
            this._autoscaleYSwitchLayoutControlItem.Size = new System.Drawing.Size(620, 34);
            this._autoscaleYSwitchLayoutControlItem.Text = "Autoscale";
            this._autoscaleYSwitchLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.UseParentOptions;
            this._autoscaleYSwitchLayoutControlItem.TextSize = new System.Drawing.Size(62, 16);
            this._autoscaleYSwitchLayoutControlItem.TextToControlDistance = 20;
            // 
            // _minYLayoutControlItem
            // 
            this._minYLayoutControlItem.Control = this._minYSpinEdit;
            this._minYLayoutControlItem.Location = new System.Drawing.Point(20, 154);
            this._minYLayoutControlItem.MaxSize = new System.Drawing.Size(169, 26);
            this._minYLayoutControlItem.MinSize = new System.Drawing.Size(169, 26);
            this._minYLayoutControlItem.Name = "_minYLayoutControlItem";
            this._minYLayoutControlItem.Size = new System.Drawing.Size(169, 26);
            this._minYLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._minYLayoutControlItem.Text = "Min";
            this._minYLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._minYLayoutControlItem.TextSize = new System.Drawing.Size(80, 22);
            this._minYLayoutControlItem.TextToControlDistance = 5;
            // 
            // _maxYLayoutControlItem
            // 
            this._maxYLayoutControlItem.Control = this._maxYSpinEdit;
            this._maxYLayoutControlItem.Location = new System.Drawing.Point(189, 154);
            this._maxYLayoutControlItem.MaxSize = new System.Drawing.Size(179, 26);
            this._maxYLayoutControlItem.MinSize = new System.Drawing.Size(179, 26);
            this._maxYLayoutControlItem.Name = "_maxYLayoutControlItem";
            this._maxYLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this._maxYLayoutControlItem.Size = new System.Drawing.Size(451, 26);
            this._maxYLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._maxYLayoutControlItem.Text = "Max";
            this._maxYLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._maxYLayoutControlItem.TextSize = new System.Drawing.Size(80, 22);
            this._maxYLayoutControlItem.TextToControlDistance = 5;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.ConfigureGatingSettingsViewModel);
            // 
            // ConfigureGatingSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rootLayoutControl);
            this.Name = "ConfigureGatingSettingsView";
            this.Size = new System.Drawing.Size(640, 480);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._maxXSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minXSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxYSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minYSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricNameYSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricNameXSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._autoscaleXSwitchLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minXLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxXLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._autoscaleYSwitchLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minYLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxYLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
