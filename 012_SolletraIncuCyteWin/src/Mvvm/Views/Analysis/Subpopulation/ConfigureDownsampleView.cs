/*
 * A DevExpress WinForms user control that shows settings for a downsampled density chart and
 * connects them to a ConfigureDownsampleViewModel. InitializeComponent builds the editors and a
 * layout control, and it creates the MVVMContext. The constructor then takes the view model from
 * that context, registers the view as a service, and binds the editors' values and the two
 * buttons' commands through the context's typed fluent API.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;


namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation {
    public class ConfigureDownsampleView : ConfigureDownsampleViewBase {

        /// <summary>
        /// The order matters: _mvvmContext is assigned only in InitializeComponent, so that method
        /// must have run before this body. Bindings are made only after ViewModel is fetched and
        /// the view is registered.
        /// </summary>
        public ConfigureDownsampleView() {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();
            ViewModel = _mvvmContext.GetViewModel<ConfigureDownsampleViewModel>();
            // Registering this control as a service lets the view model reach the view through the
            // context's service lookup.
            _mvvmContext
                .RegisterService(this);

            // The typed fluent API lets the bindings name view model members through lambdas
            // rather than strings.
            var fluentApi = _mvvmContext.OfType<ConfigureDownsampleViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        private void InitializeStyles(
        ) {
        }

        private void InitializeProperties(
        ) {
        }

        private void InitializeEventing(
        ) {
        }

        /// <summary>
        /// Twelve editors are bound, each through its EditValue. Text edits map to the bin counts,
        /// axis limits, density levels and contour levels. Check edits map to the two log-scale
        /// flags, AutoScale and EnableContours. The designer's starting text, such as "20" for
        /// density levels, is set before these bindings exist.
        /// </summary>
        private void InitializeBindings(
            DevExpress.Utils.MVVM.MVVMContextFluentAPI<ConfigureDownsampleViewModel> fluentApi
        ) {
            fluentApi.SetBinding(_xbinCountTextEdit, f => f.EditValue, vm => vm.BinCountX);
            fluentApi.SetBinding(_ybinCountTextEdit, f => f.EditValue, vm => vm.BinCountY);
            fluentApi.SetBinding(_xminTextEdit, f => f.EditValue, vm => vm.MinX);
            fluentApi.SetBinding(_xmaxTextEdit, f => f.EditValue, vm => vm.MaxX);
            fluentApi.SetBinding(_yminTextEdit, f => f.EditValue, vm => vm.MinY);
            fluentApi.SetBinding(_ymaxTextEdit, f => f.EditValue, vm => vm.MaxY);
            fluentApi.SetBinding(_xLogScaleCheckEdit, f => f.EditValue, vm => vm.LogScaleX);
            fluentApi.SetBinding(_yLogScaleCheckEdit, f => f.EditValue, vm => vm.LogScaleY);
            fluentApi.SetBinding(_densityLevelsTextEdit, f => f.EditValue, vm => vm.DensityLevels);
            fluentApi.SetBinding(_autoScaleCheckEdit, f => f.EditValue, vm => vm.AutoScale);
            fluentApi.SetBinding(_showContoursCheckEdit, f => f.EditValue, vm => vm.EnableContours);
            fluentApi.SetBinding(_contourLevelsTextEdit, f => f.EditValue, vm => vm.ContourLevels);
        }

        /// <summary>
        /// Clicking either button runs the named view model method through the context's command
        /// binding.
        /// </summary>
        private void BindCommands(
            DevExpress.Utils.MVVM.MVVMContextFluentAPI<ConfigureDownsampleViewModel> fluentApi
        ) {
            fluentApi.BindCommand(_defaultValuesSimpleButton, vm => vm.DefaultValues());
            fluentApi.BindCommand(_refreshChartSimpleButton, vm => vm.RefreshChart());
        }

        /// <summary>
        /// Disposing components also disposes _mvvmContext, because that context was created with
        /// components as its container.
        /// </summary>
        protected override void Dispose(
            bool disposing
        ) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout group is 620 wide and holds two columns of 310. The bin counts, min and max
        /// limits, log-scale checks, and the contour check with its levels share rows. The
        /// remaining rows span the full width, and an empty item fills the space below the buttons.
        /// </summary>
        protected override void InitializeComponent(
        ) {
            components = new System.ComponentModel.Container();
            _rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            _contourLevelsTextEdit = new DevExpress.XtraEditors.TextEdit();
            _showContoursCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            _autoScaleCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            _densityLevelsTextEdit = new DevExpress.XtraEditors.TextEdit();
            _yLogScaleCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            _xLogScaleCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            _ymaxTextEdit = new DevExpress.XtraEditors.TextEdit();
            _yminTextEdit = new DevExpress.XtraEditors.TextEdit();
            _xmaxTextEdit = new DevExpress.XtraEditors.TextEdit();
            _xminTextEdit = new DevExpress.XtraEditors.TextEdit();
            _ybinCountTextEdit = new DevExpress.XtraEditors.TextEdit();
            _xbinCountTextEdit = new DevExpress.XtraEditors.TextEdit();
            _rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            _xbinCountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _xMinLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _xMaxLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _yMinLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _yMaxLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _xLogScaleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _yLogScaleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _ybinCountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _densityLevelsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _autoScaleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _showContoursLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _contourLevelsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(components);
            _defaultValuesSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            _defaultValuesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _refreshChartSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            _refreshChartLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControl)).BeginInit();
            _rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_contourLevelsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_showContoursCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_autoScaleCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_densityLevelsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_yLogScaleCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_xLogScaleCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_ymaxTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_yminTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_xmaxTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_xminTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_ybinCountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_xbinCountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_xbinCountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_xMinLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_xMaxLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_yMinLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_yMaxLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_xLogScaleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_yLogScaleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_ybinCountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_densityLevelsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_autoScaleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_showContoursLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_contourLevelsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_defaultValuesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_refreshChartLayoutControlItem)).BeginInit();
            SuspendLayout();
            // 
            // _rootLayoutControl
            // 
            _rootLayoutControl.Controls.Add(_refreshChartSimpleButton);
            _rootLayoutControl.Controls.Add(_defaultValuesSimpleButton);
            _rootLayoutControl.Controls.Add(_contourLevelsTextEdit);
            _rootLayoutControl.Controls.Add(_showContoursCheckEdit);
            _rootLayoutControl.Controls.Add(_autoScaleCheckEdit);
            _rootLayoutControl.Controls.Add(_densityLevelsTextEdit);
            _rootLayoutControl.Controls.Add(_yLogScaleCheckEdit);
            _rootLayoutControl.Controls.Add(_xLogScaleCheckEdit);
            _rootLayoutControl.Controls.Add(_ymaxTextEdit);
            _rootLayoutControl.Controls.Add(_yminTextEdit);
            _rootLayoutControl.Controls.Add(_xmaxTextEdit);
            _rootLayoutControl.Controls.Add(_xminTextEdit);
            _rootLayoutControl.Controls.Add(_ybinCountTextEdit);
            _rootLayoutControl.Controls.Add(_xbinCountTextEdit);
            _rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            _rootLayoutControl.Name = "_rootLayoutControl";
            _rootLayoutControl.Root = _rootLayoutControlGroup;
            _rootLayoutControl.Size = new System.Drawing.Size(640, 480);
            _rootLayoutControl.TabIndex = 0;
            _rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _contourLevelsTextEdit
            // 
            _contourLevelsTextEdit.EditValue = "";
            _contourLevelsTextEdit.Location = new System.Drawing.Point(397, 154);
            _contourLevelsTextEdit.Name = "_contourLevelsTextEdit";
            _contourLevelsTextEdit.Size = new System.Drawing.Size(231, 20);
            _contourLevelsTextEdit.StyleController = _rootLayoutControl;
            _contourLevelsTextEdit.TabIndex = 16;
            // 
            // _showContoursCheckEdit
            // 
            _showContoursCheckEdit.Location = new System.Drawing.Point(12, 154);
            _showContoursCheckEdit.Name = "_showContoursCheckEdit";
            _showContoursCheckEdit.Properties.Caption = "Show Contours";
            _showContoursCheckEdit.Size = new System.Drawing.Size(306, 19);
            _showContoursCheckEdit.StyleController = _rootLayoutControl;
            _showContoursCheckEdit.TabIndex = 15;
            // 
            // _autoScaleCheckEdit
            // 
            _autoScaleCheckEdit.Location = new System.Drawing.Point(12, 131);
            _autoScaleCheckEdit.Name = "_autoScaleCheckEdit";
            _autoScaleCheckEdit.Properties.Caption = "Auto-Scale";
            _autoScaleCheckEdit.Size = new System.Drawing.Size(616, 19);
            _autoScaleCheckEdit.StyleController = _rootLayoutControl;
            _autoScaleCheckEdit.TabIndex = 14;
            // 
            // _densityLevelsTextEdit
            // 
            _densityLevelsTextEdit.EditValue = "20";
            _densityLevelsTextEdit.Location = new System.Drawing.Point(87, 107);
            _densityLevelsTextEdit.Name = "_densityLevelsTextEdit";
            _densityLevelsTextEdit.Size = new System.Drawing.Size(541, 20);
            _densityLevelsTextEdit.StyleController = _rootLayoutControl;
            _densityLevelsTextEdit.TabIndex = 13;
            // 
            // _yLogScaleCheckEdit
            // 
            _yLogScaleCheckEdit.Location = new System.Drawing.Point(322, 84);
            _yLogScaleCheckEdit.Name = "_yLogScaleCheckEdit";
            _yLogScaleCheckEdit.Properties.Caption = "Log scale Y";
            _yLogScaleCheckEdit.Size = new System.Drawing.Size(306, 19);
            _yLogScaleCheckEdit.StyleController = _rootLayoutControl;
            _yLogScaleCheckEdit.TabIndex = 12;
            // 
            // _xLogScaleCheckEdit
            // 
            _xLogScaleCheckEdit.Location = new System.Drawing.Point(12, 84);
            _xLogScaleCheckEdit.Name = "_xLogScaleCheckEdit";
            _xLogScaleCheckEdit.Properties.Caption = "Log scale X";
            _xLogScaleCheckEdit.Size = new System.Drawing.Size(306, 19);
            _xLogScaleCheckEdit.StyleController = _rootLayoutControl;
            _xLogScaleCheckEdit.TabIndex = 11;
            // 
            // _ymaxTextEdit
            // 
            _ymaxTextEdit.EditValue = "";
            _ymaxTextEdit.Location = new System.Drawing.Point(397, 60);
            _ymaxTextEdit.Name = "_ymaxTextEdit";
            _ymaxTextEdit.Size = new System.Drawing.Size(231, 20);
            _ymaxTextEdit.StyleController = _rootLayoutControl;
            _ymaxTextEdit.TabIndex = 10;
            // 
            // _yminTextEdit
            // 
            _yminTextEdit.EditValue = "";
            _yminTextEdit.Location = new System.Drawing.Point(87, 60);
            _yminTextEdit.Name = "_yminTextEdit";
            _yminTextEdit.Size = new System.Drawing.Size(231, 20);
            _yminTextEdit.StyleController = _rootLayoutControl;
            _yminTextEdit.TabIndex = 9;
            // 
            // _xmaxTextEdit
            // 
            _xmaxTextEdit.EditValue = "";
            _xmaxTextEdit.Location = new System.Drawing.Point(397, 36);
            _xmaxTextEdit.Name = "_xmaxTextEdit";
            _xmaxTextEdit.Size = new System.Drawing.Size(231, 20);
            _xmaxTextEdit.StyleController = _rootLayoutControl;
            _xmaxTextEdit.TabIndex = 8;
            // 
            // _xminTextEdit
            // 
            _xminTextEdit.EditValue = "";
            _xminTextEdit.Location = new System.Drawing.Point(87, 36);
            _xminTextEdit.Name = "_xminTextEdit";
            _xminTextEdit.Size = new System.Drawing.Size(231, 20);
            _xminTextEdit.StyleController = _rootLayoutControl;
            _xminTextEdit.TabIndex = 7;
            // 
            // _ybinCountTextEdit
            // 
            _ybinCountTextEdit.EditValue = "";
            _ybinCountTextEdit.Location = new System.Drawing.Point(397, 12);
            _ybinCountTextEdit.Name = "_ybinCountTextEdit";
            _ybinCountTextEdit.Size = new System.Drawing.Size(231, 20);
            _ybinCountTextEdit.StyleController = _rootLayoutControl;
            _ybinCountTextEdit.TabIndex = 6;
            // 
            // _xbinCountTextEdit
            // 
            _xbinCountTextEdit.EditValue = "";
            _xbinCountTextEdit.Location = new System.Drawing.Point(87, 12);
            _xbinCountTextEdit.Name = "_xbinCountTextEdit";
            _xbinCountTextEdit.Size = new System.Drawing.Size(231, 20);
            _xbinCountTextEdit.StyleController = _rootLayoutControl;
            _xbinCountTextEdit.TabIndex = 5;
            // 
            // _rootLayoutControlGroup
            // 
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem1, _xbinCountLayoutControlItem, _xMinLayoutControlItem, _xMaxLayoutControlItem, _yMinLayoutControlItem, _yMaxLayoutControlItem, _xLogScaleLayoutControlItem, _yLogScaleLayoutControlItem, _ybinCountLayoutControlItem, _densityLevelsLayoutControlItem, _autoScaleLayoutControlItem, _showContoursLayoutControlItem, _contourLevelsLayoutControlItem, _defaultValuesLayoutControlItem, _refreshChartLayoutControlItem });
            _rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            _rootLayoutControlGroup.Size = new System.Drawing.Size(640, 480);
            _rootLayoutControlGroup.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 218);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(620, 242);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _xbinCountLayoutControlItem
            // 
            _xbinCountLayoutControlItem.Control = _xbinCountTextEdit;
            _xbinCountLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _xbinCountLayoutControlItem.Name = "_xbinCountLayoutControlItem";
            _xbinCountLayoutControlItem.Size = new System.Drawing.Size(310, 24);
            _xbinCountLayoutControlItem.Text = "X-bin count";
            _xbinCountLayoutControlItem.TextSize = new System.Drawing.Size(72, 13);
            // 
            // _xMinLayoutControlItem
            // 
            _xMinLayoutControlItem.Control = _xminTextEdit;
            _xMinLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            _xMinLayoutControlItem.Name = "_xMinLayoutControlItem";
            _xMinLayoutControlItem.Size = new System.Drawing.Size(310, 24);
            _xMinLayoutControlItem.Text = "X-min";
            _xMinLayoutControlItem.TextSize = new System.Drawing.Size(72, 13);
            // 
            // _xMaxLayoutControlItem
            // 
            _xMaxLayoutControlItem.Control = _xmaxTextEdit;
            _xMaxLayoutControlItem.Location = new System.Drawing.Point(310, 24);
            _xMaxLayoutControlItem.Name = "_xMaxLayoutControlItem";
            _xMaxLayoutControlItem.Size = new System.Drawing.Size(310, 24);
            _xMaxLayoutControlItem.Text = "X-max";
            _xMaxLayoutControlItem.TextSize = new System.Drawing.Size(72, 13);
            // 
            // _yMinLayoutControlItem
            // 
            _yMinLayoutControlItem.Control = _yminTextEdit;
            _yMinLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            _yMinLayoutControlItem.Name = "_yMinLayoutControlItem";
            _yMinLayoutControlItem.Size = new System.Drawing.Size(310, 24);
            _yMinLayoutControlItem.Text = "Y-min";
            _yMinLayoutControlItem.TextSize = new System.Drawing.Size(72, 13);
            // 
            // _yMaxLayoutControlItem
            // 
            _yMaxLayoutControlItem.Control = _ymaxTextEdit;
            _yMaxLayoutControlItem.Location = new System.Drawing.Point(310, 48);
            _yMaxLayoutControlItem.Name = "_yMaxLayoutControlItem";
            _yMaxLayoutControlItem.Size = new System.Drawing.Size(310, 24);
            _yMaxLayoutControlItem.Text = "Y-max";
            _yMaxLayoutControlItem.TextSize = new System.Drawing.Size(72, 13);
            // 
            // _xLogScaleLayoutControlItem
            // 
            _xLogScaleLayoutControlItem.Control = _xLogScaleCheckEdit;
            _xLogScaleLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            _xLogScaleLayoutControlItem.Name = "_xLogScaleLayoutControlItem";
            _xLogScaleLayoutControlItem.Size = new System.Drawing.Size(310, 23);
            _xLogScaleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _xLogScaleLayoutControlItem.TextVisible = false;
            // 
            // _yLogScaleLayoutControlItem
            // 
            _yLogScaleLayoutControlItem.Control = _yLogScaleCheckEdit;
            _yLogScaleLayoutControlItem.Location = new System.Drawing.Point(310, 72);
            _yLogScaleLayoutControlItem.Name = "_yLogScaleLayoutControlItem";
            _yLogScaleLayoutControlItem.Size = new System.Drawing.Size(310, 23);
            _yLogScaleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _yLogScaleLayoutControlItem.TextVisible = false;
            // 
            // _ybinCountLayoutControlItem
            // 
            _ybinCountLayoutControlItem.Control = _ybinCountTextEdit;
            _ybinCountLayoutControlItem.Location = new System.Drawing.Point(310, 0);
            _ybinCountLayoutControlItem.Name = "_ybinCountLayoutControlItem";
            _ybinCountLayoutControlItem.Size = new System.Drawing.Size(310, 24);
            _ybinCountLayoutControlItem.Text = "Y-bin count";
            _ybinCountLayoutControlItem.TextSize = new System.Drawing.Size(72, 13);
            // 
            // _densityLevelsLayoutControlItem
            // 
            _densityLevelsLayoutControlItem.Control = _densityLevelsTextEdit;
            _densityLevelsLayoutControlItem.Location = new System.Drawing.Point(0, 95);
            _densityLevelsLayoutControlItem.Name = "_densityLevelsLayoutControlItem";
            _densityLevelsLayoutControlItem.Size = new System.Drawing.Size(620, 24);
            _densityLevelsLayoutControlItem.Text = "Density Levels";
            _densityLevelsLayoutControlItem.TextSize = new System.Drawing.Size(72, 13);
            // 
            // _autoScaleLayoutControlItem
            // 
            _autoScaleLayoutControlItem.Control = _autoScaleCheckEdit;
            _autoScaleLayoutControlItem.Location = new System.Drawing.Point(0, 119);
            _autoScaleLayoutControlItem.Name = "_autoScaleLayoutControlItem";
            _autoScaleLayoutControlItem.Size = new System.Drawing.Size(620, 23);
            _autoScaleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _autoScaleLayoutControlItem.TextVisible = false;
            // 
            // _showContoursLayoutControlItem
            // 
            _showContoursLayoutControlItem.Control = _showContoursCheckEdit;
            _showContoursLayoutControlItem.Location = new System.Drawing.Point(0, 142);
            _showContoursLayoutControlItem.Name = "_showContoursLayoutControlItem";
            _showContoursLayoutControlItem.Size = new System.Drawing.Size(310, 24);
            _showContoursLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _showContoursLayoutControlItem.TextVisible = false;
            // 
            // _contourLevelsLayoutControlItem
            // 
            _contourLevelsLayoutControlItem.Control = _contourLevelsTextEdit;
            _contourLevelsLayoutControlItem.Location = new System.Drawing.Point(310, 142);
            _contourLevelsLayoutControlItem.Name = "_contourLevelsLayoutControlItem";
            _contourLevelsLayoutControlItem.Size = new System.Drawing.Size(310, 24);
            _contourLevelsLayoutControlItem.Text = "Contour Levels";
            _contourLevelsLayoutControlItem.TextSize = new System.Drawing.Size(72, 13);
            // 
            // _mvvmContext
            // 
            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof(ConfigureDownsampleViewModel);
            // 
            // _defaultValuesSimpleButton
            // 
            _defaultValuesSimpleButton.Location = new System.Drawing.Point(12, 178);
            _defaultValuesSimpleButton.Name = "_defaultValuesSimpleButton";
            _defaultValuesSimpleButton.Size = new System.Drawing.Size(616, 22);
            _defaultValuesSimpleButton.StyleController = _rootLayoutControl;
            _defaultValuesSimpleButton.TabIndex = 17;
            _defaultValuesSimpleButton.Text = "Default Values";
            // 
            // _defaultValuesLayoutControlItem
            // 
            _defaultValuesLayoutControlItem.Control = _defaultValuesSimpleButton;
            _defaultValuesLayoutControlItem.Location = new System.Drawing.Point(0, 166);
            _defaultValuesLayoutControlItem.Name = "_defaultValuesLayoutControlItem";
            _defaultValuesLayoutControlItem.Size = new System.Drawing.Size(620, 26);
            _defaultValuesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _defaultValuesLayoutControlItem.TextVisible = false;
            // 
            // _refreshChartSimpleButton
            // 
            _refreshChartSimpleButton.Location = new System.Drawing.Point(12, 204);
            _refreshChartSimpleButton.Name = "_refreshChartSimpleButton";
            _refreshChartSimpleButton.Size = new System.Drawing.Size(616, 22);
            _refreshChartSimpleButton.StyleController = _rootLayoutControl;
            _refreshChartSimpleButton.TabIndex = 18;
            _refreshChartSimpleButton.Text = "Refresh Chart";
            // 
            // _refreshChartLayoutControlItem
            // 
            _refreshChartLayoutControlItem.Control = _refreshChartSimpleButton;
            _refreshChartLayoutControlItem.Location = new System.Drawing.Point(0, 192);
            _refreshChartLayoutControlItem.Name = "_refreshChartLayoutControlItem";
            _refreshChartLayoutControlItem.Size = new System.Drawing.Size(620, 26);
            _refreshChartLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _refreshChartLayoutControlItem.TextVisible = false;
            // 
            // ConfigureDownsampleView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(_rootLayoutControl);
            Name = "DownsampleConfigView";
            Size = new System.Drawing.Size(640, 480);
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControl)).EndInit();
            _rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_contourLevelsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_showContoursCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_autoScaleCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_densityLevelsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_yLogScaleCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_xLogScaleCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_ymaxTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_yminTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_xmaxTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_xminTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_ybinCountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_xbinCountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_xbinCountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_xMinLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_xMaxLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_yMinLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_yMaxLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_xLogScaleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_yLogScaleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_ybinCountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_densityLevelsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_autoScaleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_showContoursLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_contourLevelsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_defaultValuesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_refreshChartLayoutControlItem)).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// This container owns the MVVMContext, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Solletra.Win.Controls.SnLayoutControl _rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private TextEdit _ymaxTextEdit;
        private TextEdit _yminTextEdit;
        private TextEdit _xmaxTextEdit;
        private TextEdit _xminTextEdit;
        private TextEdit _ybinCountTextEdit;
        private TextEdit _xbinCountTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem _xbinCountLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _ybinCountLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _xMinLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _xMaxLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _yMinLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _yMaxLayoutControlItem;
        private CheckEdit _yLogScaleCheckEdit;
        private CheckEdit _xLogScaleCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem _xLogScaleLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _yLogScaleLayoutControlItem;
        private TextEdit _densityLevelsTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem _densityLevelsLayoutControlItem;
        private CheckEdit _autoScaleCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem _autoScaleLayoutControlItem;
        private TextEdit _contourLevelsTextEdit;
        private CheckEdit _showContoursCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem _showContoursLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _contourLevelsLayoutControlItem;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private SimpleButton _refreshChartSimpleButton;
        private SimpleButton _defaultValuesSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem _defaultValuesLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _refreshChartLayoutControlItem;
    }
}
