using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.LookAndFeel;
using Solletra.IncuCyte.Win.Analysis.SubPopulation;
using System.Collections.Generic;
using Solletra.IncuCyte.Win.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.Win.Controls;
using CheckState = System.Windows.Forms.CheckState;
using Size = System.Drawing.Size;

namespace Solletra.IncuCyte.Win.Jobs.SegmentPhase
{
	public partial class SubPopPhaseProcDefImageChannelEditor : global::Solletra.IncuCyte.Win.Controls.IcControlBase
	{
	
		#region Component Designer generated code
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		// Required by the Windows Form Designer
		private IContainer components;
		
		private DevExpress.XtraEditors.GroupControl _filters;
		private global::Solletra.IncuCyte.Win.Controls.MinMaxEditor _Eccentricity;
		
		private global::Solletra.IncuCyte.Win.Controls.MinMaxEditor _Area;
		private DevExpress.XtraEditors.LabelControl _eccentricityFilterLabel;
		private DevExpress.XtraEditors.LabelControl _areaFilterLabel;
		
		private DevExpress.XtraEditors.PanelControl _filtersPanel;
		private DevExpress.XtraEditors.PanelControl _cleanupPanel;
		private DevExpress.XtraEditors.PanelControl _parametersPanel;
		
		private global::Solletra.Win.Controls.SnLayoutControl _layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _cleanupLayoutControlItem;
		private DevExpress.XtraEditors.GroupControl _cleanupGroupControl;
		private InformationBalloon _cleanUpInfoBalloon;
		private DevExpress.XtraEditors.LabelControl _adjustSizeLabel;
		private DevExpress.XtraLayout.LayoutControlItem _parametersLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _filterLayoutControlItem;
		private PanelControl _optionalFilterPanel;
		private DevExpress.XtraLayout.LayoutControlItem _optionalFilterLayoutControlItem;
		
		private DevExpress.XtraEditors.LabelControl _color2MeanLabel;
		private global::Solletra.IncuCyte.Win.Controls.MinMaxEditor _color2IntensityMinMax;
		private global::Solletra.IncuCyte.Win.Controls.MinMaxEditor _color2MeanMinMax;
		private DevExpress.XtraEditors.LabelControl _color2IntensityLabel;
		private DevExpress.XtraEditors.LabelControl _color1MeanLabel;
		private global::Solletra.IncuCyte.Win.Controls.MinMaxEditor _color1IntensityMinMax;
		private global::Solletra.IncuCyte.Win.Controls.MinMaxEditor _color1MeanMinMax;
		private DevExpress.XtraEditors.LabelControl _color1IntensityLabel;
		private FlowLayoutPanel _optionalFiltersFlowLayout;
		private PanelControl _color1Panel;
		private PanelControl _color2Panel;
		private GroupControl Parameters;
		private SnSpinEdit _radiusSpinEdit;
		private LabelControl _radiusLabel;
		private SubPopSliderControl _thresholdSlider;
		private SubPopSliderControl _edgeSensitivitySlider;
		private SubPopSliderControl _smoothingSlider;
		private SnSpinEdit _adjustSize;
		private PanelControl _color3Panel;
		private LabelControl _color3MeanLabel;
		private LabelControl _color3IntensityLabel;
		private MinMaxEditor _color3IntensityMinMax;
		private MinMaxEditor _color3MeanMinMax;
		
		private readonly int _optionalFiltersRowIndex = 3;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		protected override void InitializeComponent()
		{
			
			var columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
			var rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
			var rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
			var rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
			var rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
			this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._optionalFilterPanel = new DevExpress.XtraEditors.PanelControl();
			this._optionalFiltersFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
			this._color1Panel = new DevExpress.XtraEditors.PanelControl();
			this._color1MeanLabel = new DevExpress.XtraEditors.LabelControl();
			this._color1IntensityLabel = new DevExpress.XtraEditors.LabelControl();
			this._color1MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
			this._color1IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
			this._color2Panel = new DevExpress.XtraEditors.PanelControl();
			this._color2MeanLabel = new DevExpress.XtraEditors.LabelControl();
			this._color2IntensityLabel = new DevExpress.XtraEditors.LabelControl();
			this._color2IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
			this._color2MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
			this._parametersPanel = new DevExpress.XtraEditors.PanelControl();
			this.Parameters = new DevExpress.XtraEditors.GroupControl();
			this._edgeSensitivitySlider = new Solletra.IncuCyte.Win.Analysis.SubPopulation.SubPopSliderControl();
			this._smoothingSlider = new Solletra.IncuCyte.Win.Analysis.SubPopulation.SubPopSliderControl();
			this._thresholdSlider = new Solletra.IncuCyte.Win.Analysis.SubPopulation.SubPopSliderControl();
			this._radiusSpinEdit = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
			this._radiusLabel = new DevExpress.XtraEditors.LabelControl();
			this._filtersPanel = new DevExpress.XtraEditors.PanelControl();
			this._filters = new DevExpress.XtraEditors.GroupControl();
			this._Eccentricity = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
			this._Area = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
			this._eccentricityFilterLabel = new DevExpress.XtraEditors.LabelControl();
			this._areaFilterLabel = new DevExpress.XtraEditors.LabelControl();
			this._cleanupPanel = new DevExpress.XtraEditors.PanelControl();
			this._cleanupGroupControl = new DevExpress.XtraEditors.GroupControl();
			this._adjustSize = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
			this._adjustSizeLabel = new DevExpress.XtraEditors.LabelControl();
			this._cleanUpInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
			this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._cleanupLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._parametersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._filterLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._optionalFilterLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._color3Panel = new DevExpress.XtraEditors.PanelControl();
			this._color3MeanLabel = new DevExpress.XtraEditors.LabelControl();
			this._color3IntensityLabel = new DevExpress.XtraEditors.LabelControl();
			this._color3IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
			this._color3MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
			this._layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._optionalFilterPanel)).BeginInit();
			this._optionalFilterPanel.SuspendLayout();
			this._optionalFiltersFlowLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._color1Panel)).BeginInit();
			this._color1Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._color2Panel)).BeginInit();
			this._color2Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._parametersPanel)).BeginInit();
			this._parametersPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Parameters)).BeginInit();
			this.Parameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._radiusSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._filtersPanel)).BeginInit();
			this._filtersPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._filters)).BeginInit();
			this._filters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cleanupPanel)).BeginInit();
			this._cleanupPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cleanupGroupControl)).BeginInit();
			this._cleanupGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cleanupLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._filterLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._optionalFilterLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color3Panel)).BeginInit();
			this._color3Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _layoutControl
			// 
			this._layoutControl.AutoScroll = false;
			this._layoutControl.Controls.Add(this._optionalFilterPanel);
			this._layoutControl.Controls.Add(this._parametersPanel);
			this._layoutControl.Controls.Add(this._filtersPanel);
			this._layoutControl.Controls.Add(this._cleanupPanel);
			this._layoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
			this._layoutControl.Name = "_layoutControl";
			this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(950, 202, 541, 350);
			this._layoutControl.Root = this._rootLayoutControlGroup;
			this._layoutControl.Size = new System.Drawing.Size(300, 825);
			this._layoutControl.TabIndex = 17;
			// 
			// _optionalFilterPanel
			// 
			this._optionalFilterPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._optionalFilterPanel.Appearance.Options.UseBackColor = true;
			this._optionalFilterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._optionalFilterPanel.Controls.Add(this._optionalFiltersFlowLayout);
			this._optionalFilterPanel.Location = new System.Drawing.Point(0, 432);
			this._optionalFilterPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._optionalFilterPanel.LookAndFeel.UseDefaultLookAndFeel = false;
			this._optionalFilterPanel.Margin = new System.Windows.Forms.Padding(0);
			this._optionalFilterPanel.Name = "_optionalFilterPanel";
			this._optionalFilterPanel.Size = new System.Drawing.Size(300, 393);
			this._optionalFilterPanel.TabIndex = 4;
			// 
			// _optionalFiltersFlowLayout
			// 
			this._optionalFiltersFlowLayout.Controls.Add(this._color1Panel);
			this._optionalFiltersFlowLayout.Controls.Add(this._color2Panel);
			this._optionalFiltersFlowLayout.Controls.Add(this._color3Panel);
			this._optionalFiltersFlowLayout.Location = new System.Drawing.Point(17, 0);
			this._optionalFiltersFlowLayout.Margin = new System.Windows.Forms.Padding(0);
			this._optionalFiltersFlowLayout.Name = "_optionalFiltersFlowLayout";
			this._optionalFiltersFlowLayout.Size = new System.Drawing.Size(284, 301);
			this._optionalFiltersFlowLayout.TabIndex = 12;
			// 
			// _color1Panel
			// 
			this._color1Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._color1Panel.Appearance.Options.UseBackColor = true;
			this._color1Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._color1Panel.Controls.Add(this._color1MeanLabel);
			this._color1Panel.Controls.Add(this._color1IntensityLabel);
			this._color1Panel.Controls.Add(this._color1MeanMinMax);
			this._color1Panel.Controls.Add(this._color1IntensityMinMax);
			this._color1Panel.Location = new System.Drawing.Point(0, 0);
			this._color1Panel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._color1Panel.LookAndFeel.UseDefaultLookAndFeel = false;
			this._color1Panel.Margin = new System.Windows.Forms.Padding(0);
			this._color1Panel.Name = "_color1Panel";
			this._color1Panel.Size = new System.Drawing.Size(290, 92);
			this._color1Panel.TabIndex = 0;
			// 
			// _color1MeanLabel
			// 
			this._color1MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._color1MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
			this._color1MeanLabel.Appearance.Options.UseFont = true;
			this._color1MeanLabel.Appearance.Options.UseForeColor = true;
			this._color1MeanLabel.Location = new System.Drawing.Point(14, 0);
			this._color1MeanLabel.Name = "_color1MeanLabel";
			this._color1MeanLabel.Size = new System.Drawing.Size(76, 16);
			this._color1MeanLabel.TabIndex = 7;
			this._color1MeanLabel.Text = "[set by code]";
			// 
			// _color1IntensityLabel
			// 
			this._color1IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._color1IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
			this._color1IntensityLabel.Appearance.Options.UseFont = true;
			this._color1IntensityLabel.Appearance.Options.UseForeColor = true;
			this._color1IntensityLabel.Location = new System.Drawing.Point(14, 46);
			this._color1IntensityLabel.Name = "_color1IntensityLabel";
			this._color1IntensityLabel.Size = new System.Drawing.Size(76, 16);
			this._color1IntensityLabel.TabIndex = 5;
			this._color1IntensityLabel.Text = "[set by code]";
			// 
			// _color1MeanMinMax
			// 
			this._color1MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._color1MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._color1MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
			this._color1MeanMinMax.Appearance.Options.UseBackColor = true;
			this._color1MeanMinMax.Appearance.Options.UseFont = true;
			this._color1MeanMinMax.Appearance.Options.UseForeColor = true;
			this._color1MeanMinMax.Location = new System.Drawing.Point(4, 16);
			this._color1MeanMinMax.Name = "_color1MeanMinMax";
			this._color1MeanMinMax.Size = new System.Drawing.Size(275, 28);
			this._color1MeanMinMax.TabIndex = 4;
			// 
			// _color1IntensityMinMax
			// 
			this._color1IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._color1IntensityMinMax.Appearance.Options.UseBackColor = true;
			this._color1IntensityMinMax.Location = new System.Drawing.Point(4, 62);
			this._color1IntensityMinMax.Name = "_color1IntensityMinMax";
			this._color1IntensityMinMax.Size = new System.Drawing.Size(275, 28);
			this._color1IntensityMinMax.TabIndex = 6;
			// 
			// _color2Panel
			// 
			this._color2Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._color2Panel.Appearance.Options.UseBackColor = true;
			this._color2Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._color2Panel.Controls.Add(this._color2MeanLabel);
			this._color2Panel.Controls.Add(this._color2IntensityLabel);
			this._color2Panel.Controls.Add(this._color2IntensityMinMax);
			this._color2Panel.Controls.Add(this._color2MeanMinMax);
			this._color2Panel.Location = new System.Drawing.Point(0, 92);
			this._color2Panel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._color2Panel.LookAndFeel.UseDefaultLookAndFeel = false;
			this._color2Panel.Margin = new System.Windows.Forms.Padding(0);
			this._color2Panel.Name = "_color2Panel";
			this._color2Panel.Size = new System.Drawing.Size(290, 92);
			this._color2Panel.TabIndex = 1;
			// 
			// _color2MeanLabel
			// 
			this._color2MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._color2MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
			this._color2MeanLabel.Appearance.Options.UseFont = true;
			this._color2MeanLabel.Appearance.Options.UseForeColor = true;
			this._color2MeanLabel.Location = new System.Drawing.Point(14, 0);
			this._color2MeanLabel.Name = "_color2MeanLabel";
			this._color2MeanLabel.Size = new System.Drawing.Size(76, 16);
			this._color2MeanLabel.TabIndex = 11;
			this._color2MeanLabel.Text = "[set by code]";
			// 
			// _color2IntensityLabel
			// 
			this._color2IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._color2IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
			this._color2IntensityLabel.Appearance.Options.UseFont = true;
			this._color2IntensityLabel.Appearance.Options.UseForeColor = true;
			this._color2IntensityLabel.Location = new System.Drawing.Point(14, 46);
			this._color2IntensityLabel.Name = "_color2IntensityLabel";
			this._color2IntensityLabel.Size = new System.Drawing.Size(76, 16);
			this._color2IntensityLabel.TabIndex = 9;
			this._color2IntensityLabel.Text = "[set by code]";
			// 
			// _color2IntensityMinMax
			// 
			this._color2IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._color2IntensityMinMax.Appearance.Options.UseBackColor = true;
			this._color2IntensityMinMax.Location = new System.Drawing.Point(4, 62);
			this._color2IntensityMinMax.Name = "_color2IntensityMinMax";
			this._color2IntensityMinMax.Size = new System.Drawing.Size(275, 28);
			this._color2IntensityMinMax.TabIndex = 10;
			// 
			// _color2MeanMinMax
			// 
			this._color2MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._color2MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._color2MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
			this._color2MeanMinMax.Appearance.Options.UseBackColor = true;
			this._color2MeanMinMax.Appearance.Options.UseFont = true;
			this._color2MeanMinMax.Appearance.Options.UseForeColor = true;
			this._color2MeanMinMax.Location = new System.Drawing.Point(4, 16);
			this._color2MeanMinMax.Name = "_color2MeanMinMax";
			this._color2MeanMinMax.Size = new System.Drawing.Size(275, 28);
			this._color2MeanMinMax.TabIndex = 8;
			// 
			// _parametersPanel
			// 
			this._parametersPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._parametersPanel.Appearance.Options.UseBackColor = true;
			this._parametersPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._parametersPanel.Controls.Add(this.Parameters);
			this._parametersPanel.Location = new System.Drawing.Point(2, 2);
			this._parametersPanel.Name = "_parametersPanel";
			this._parametersPanel.Size = new System.Drawing.Size(296, 236);
			this._parametersPanel.TabIndex = 0;
			// 
			// Parameters
			// 
			this.Parameters.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this.Parameters.Appearance.Font = new System.Drawing.Font("Arial", 12F);
			this.Parameters.Appearance.Options.UseBorderColor = true;
			this.Parameters.Appearance.Options.UseFont = true;
			this.Parameters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
			this.Parameters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
			this.Parameters.AppearanceCaption.Options.UseFont = true;
			this.Parameters.AppearanceCaption.Options.UseForeColor = true;
			this.Parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.Parameters.Controls.Add(this._edgeSensitivitySlider);
			this.Parameters.Controls.Add(this._smoothingSlider);
			this.Parameters.Controls.Add(this._thresholdSlider);
			this.Parameters.Controls.Add(this._radiusSpinEdit);
			this.Parameters.Controls.Add(this._radiusLabel);
			this.Parameters.Location = new System.Drawing.Point(10, -2);
			this.Parameters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.Parameters.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Parameters.LookAndFeel.UseWindowsXPTheme = true;
			this.Parameters.Margin = new System.Windows.Forms.Padding(0);
			this.Parameters.Name = "Parameters";
			this.Parameters.Padding = new System.Windows.Forms.Padding(2);
			this.Parameters.Size = new System.Drawing.Size(276, 238);
			this.Parameters.TabIndex = 1;
			this.Parameters.Text = "Segmentation";
			this.Parameters.UseDisabledStatePainter = false;
			// 
			// _edgeSensitivitySlider
			// 
			this._edgeSensitivitySlider.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._edgeSensitivitySlider.Appearance.Options.UseBackColor = true;
			this._edgeSensitivitySlider.IncrementValue = 1F;
			this._edgeSensitivitySlider.Location = new System.Drawing.Point(-9, 164);
			this._edgeSensitivitySlider.MaxValue = 10;
			this._edgeSensitivitySlider.MinimumSize = new System.Drawing.Size(276, 50);
			this._edgeSensitivitySlider.MinValue = 0;
			this._edgeSensitivitySlider.MultiplyDisplayValueBy = 10F;
			this._edgeSensitivitySlider.Name = "_edgeSensitivitySlider";
			this._edgeSensitivitySlider.ReverseValueSentToEngDef = false;
			this._edgeSensitivitySlider.ShowValueAfterTitle = false;
			this._edgeSensitivitySlider.Size = new System.Drawing.Size(276, 50);
			this._edgeSensitivitySlider.TabIndex = 14;
			this._edgeSensitivitySlider.TextLeftOfSlider = "";
			this._edgeSensitivitySlider.TextRightOfSliderIfNotValue = "";
			this._edgeSensitivitySlider.Title = "Edge Sensitivity";
			// 
			// _smoothingSlider
			// 
			this._smoothingSlider.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._smoothingSlider.Appearance.Options.UseBackColor = true;
			this._smoothingSlider.IncrementValue = 1F;
			this._smoothingSlider.Location = new System.Drawing.Point(-9, 113);
			this._smoothingSlider.MaxValue = 10;
			this._smoothingSlider.MinimumSize = new System.Drawing.Size(276, 50);
			this._smoothingSlider.MinValue = 0;
			this._smoothingSlider.MultiplyDisplayValueBy = 10F;
			this._smoothingSlider.Name = "_smoothingSlider";
			this._smoothingSlider.ReverseValueSentToEngDef = true;
			this._smoothingSlider.ShowValueAfterTitle = true;
			this._smoothingSlider.Size = new System.Drawing.Size(276, 50);
			this._smoothingSlider.TabIndex = 13;
			this._smoothingSlider.TextLeftOfSlider = "Background";
			this._smoothingSlider.TextRightOfSliderIfNotValue = "Cells";
			this._smoothingSlider.Title = "Texture Sensitivity:";
			// 
			// _thresholdSlider
			// 
			this._thresholdSlider.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._thresholdSlider.Appearance.Options.UseBackColor = true;
			this._thresholdSlider.IncrementValue = 1F;
			this._thresholdSlider.Location = new System.Drawing.Point(-9, 60);
			this._thresholdSlider.MaxValue = 10;
			this._thresholdSlider.MinimumSize = new System.Drawing.Size(276, 50);
			this._thresholdSlider.MinValue = 0;
			this._thresholdSlider.MultiplyDisplayValueBy = 10F;
			this._thresholdSlider.Name = "_thresholdSlider";
			this._thresholdSlider.ReverseValueSentToEngDef = false;
			this._thresholdSlider.ShowValueAfterTitle = true;
			this._thresholdSlider.Size = new System.Drawing.Size(276, 50);
			this._thresholdSlider.TabIndex = 12;
			this._thresholdSlider.TextLeftOfSlider = "Background";
			this._thresholdSlider.TextRightOfSliderIfNotValue = "Cells";
			this._thresholdSlider.Title = "Threshold Sensitivity: ";
			// 
			// _radiusSpinEdit
			// 
			this._radiusSpinEdit.Increment = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this._radiusSpinEdit.IsFloatValue = true;
			this._radiusSpinEdit.Location = new System.Drawing.Point(150, 24);
			this._radiusSpinEdit.MaxValue = new decimal(new int[] {
			1500,
			0,
			0,
			0});
			this._radiusSpinEdit.MinValue = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this._radiusSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
			this._radiusSpinEdit.Name = "_radiusSpinEdit";
			this._radiusSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this._radiusSpinEdit.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
			this._radiusSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
			this._radiusSpinEdit.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
			this._radiusSpinEdit.Properties.Appearance.Options.UseBackColor = true;
			this._radiusSpinEdit.Properties.Appearance.Options.UseFont = true;
			this._radiusSpinEdit.Properties.Appearance.Options.UseForeColor = true;
			this._radiusSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this._radiusSpinEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._radiusSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
			this._radiusSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this._radiusSpinEdit.Properties.Mask.ShowPlaceHolders = false;
			this._radiusSpinEdit.Properties.Name = "Properties";
			this._radiusSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
			this._radiusSpinEdit.Properties.ValidateOnEnterKey = true;
			this._radiusSpinEdit.Size = new System.Drawing.Size(77, 24);
			this._radiusSpinEdit.TabIndex = 7;
			this._radiusSpinEdit.Value = new decimal(new int[] {
			10000,
			0,
			0,
			196608});
			// 
			// _radiusLabel
			// 
			this._radiusLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._radiusLabel.Appearance.ForeColor = System.Drawing.Color.White;
			this._radiusLabel.Appearance.Options.UseFont = true;
			this._radiusLabel.Appearance.Options.UseForeColor = true;
			this._radiusLabel.Location = new System.Drawing.Point(18, 29);
			this._radiusLabel.Name = "_radiusLabel";
			this._radiusLabel.Size = new System.Drawing.Size(124, 16);
			this._radiusLabel.TabIndex = 6;
			this._radiusLabel.Text = "Object Diameter (µm)";
			// 
			// _filtersPanel
			// 
			this._filtersPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._filtersPanel.Controls.Add(this._filters);
			this._filtersPanel.Location = new System.Drawing.Point(2, 312);
			this._filtersPanel.Margin = new System.Windows.Forms.Padding(0);
			this._filtersPanel.Name = "_filtersPanel";
			this._filtersPanel.Size = new System.Drawing.Size(296, 118);
			this._filtersPanel.TabIndex = 2;
			// 
			// _filters
			// 
			this._filters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._filters.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this._filters.Appearance.Options.UseBorderColor = true;
			this._filters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
			this._filters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
			this._filters.AppearanceCaption.Options.UseFont = true;
			this._filters.AppearanceCaption.Options.UseForeColor = true;
			this._filters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this._filters.Controls.Add(this._Eccentricity);
			this._filters.Controls.Add(this._Area);
			this._filters.Controls.Add(this._eccentricityFilterLabel);
			this._filters.Controls.Add(this._areaFilterLabel);
			this._filters.Location = new System.Drawing.Point(0, 0);
			this._filters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._filters.LookAndFeel.UseDefaultLookAndFeel = false;
			this._filters.LookAndFeel.UseWindowsXPTheme = true;
			this._filters.Margin = new System.Windows.Forms.Padding(0);
			this._filters.MinimumSize = new System.Drawing.Size(283, 120);
			this._filters.Name = "_filters";
			this._filters.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this._filters.Size = new System.Drawing.Size(560, 120);
			this._filters.TabIndex = 13;
			this._filters.Text = "Filters";
			this._filters.UseDisabledStatePainter = false;
			// 
			// _Eccentricity
			// 
			this._Eccentricity.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._Eccentricity.Appearance.Options.UseBackColor = true;
			this._Eccentricity.Location = new System.Drawing.Point(19, 87);
			this._Eccentricity.Name = "_Eccentricity";
			this._Eccentricity.Size = new System.Drawing.Size(275, 28);
			this._Eccentricity.TabIndex = 3;
			// 
			// _Area
			// 
			this._Area.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._Area.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._Area.Appearance.ForeColor = System.Drawing.Color.White;
			this._Area.Appearance.Options.UseBackColor = true;
			this._Area.Appearance.Options.UseFont = true;
			this._Area.Appearance.Options.UseForeColor = true;
			this._Area.Enabled = false;
			this._Area.Location = new System.Drawing.Point(19, 41);
			this._Area.Name = "_Area";
			this._Area.Size = new System.Drawing.Size(275, 28);
			this._Area.TabIndex = 1;
			// 
			// _eccentricityFilterLabel
			// 
			this._eccentricityFilterLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._eccentricityFilterLabel.Appearance.ForeColor = System.Drawing.Color.White;
			this._eccentricityFilterLabel.Appearance.Options.UseFont = true;
			this._eccentricityFilterLabel.Appearance.Options.UseForeColor = true;
			this._eccentricityFilterLabel.Location = new System.Drawing.Point(28, 71);
			this._eccentricityFilterLabel.Name = "_eccentricityFilterLabel";
			this._eccentricityFilterLabel.Size = new System.Drawing.Size(73, 16);
			this._eccentricityFilterLabel.TabIndex = 2;
			this._eccentricityFilterLabel.Text = "Eccentricity:";
			// 
			// _areaFilterLabel
			// 
			this._areaFilterLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._areaFilterLabel.Appearance.ForeColor = System.Drawing.Color.White;
			this._areaFilterLabel.Appearance.Options.UseFont = true;
			this._areaFilterLabel.Appearance.Options.UseForeColor = true;
			this._areaFilterLabel.Location = new System.Drawing.Point(28, 24);
			this._areaFilterLabel.Name = "_areaFilterLabel";
			this._areaFilterLabel.Size = new System.Drawing.Size(65, 16);
			this._areaFilterLabel.TabIndex = 0;
			this._areaFilterLabel.Text = "Area (µm²):";
			// 
			// _cleanupPanel
			// 
			this._cleanupPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._cleanupPanel.Appearance.Options.UseBackColor = true;
			this._cleanupPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._cleanupPanel.Controls.Add(this._cleanupGroupControl);
			this._cleanupPanel.Location = new System.Drawing.Point(2, 242);
			this._cleanupPanel.MinimumSize = new System.Drawing.Size(0, 86);
			this._cleanupPanel.Name = "_cleanupPanel";
			this._cleanupPanel.Size = new System.Drawing.Size(296, 86);
			this._cleanupPanel.TabIndex = 1;
			// 
			// _cleanupGroupControl
			// 
			this._cleanupGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._cleanupGroupControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._cleanupGroupControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this._cleanupGroupControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
			this._cleanupGroupControl.Appearance.ForeColor = System.Drawing.Color.White;
			this._cleanupGroupControl.Appearance.Options.UseBackColor = true;
			this._cleanupGroupControl.Appearance.Options.UseBorderColor = true;
			this._cleanupGroupControl.Appearance.Options.UseFont = true;
			this._cleanupGroupControl.Appearance.Options.UseForeColor = true;
			this._cleanupGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
			this._cleanupGroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.White;
			this._cleanupGroupControl.AppearanceCaption.Options.UseFont = true;
			this._cleanupGroupControl.AppearanceCaption.Options.UseForeColor = true;
			this._cleanupGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this._cleanupGroupControl.Controls.Add(this._adjustSize);
			this._cleanupGroupControl.Controls.Add(this._adjustSizeLabel);
			this._cleanupGroupControl.Controls.Add(this._cleanUpInfoBalloon);
			this._cleanupGroupControl.Location = new System.Drawing.Point(0, 0);
			this._cleanupGroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._cleanupGroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this._cleanupGroupControl.LookAndFeel.UseWindowsXPTheme = true;
			this._cleanupGroupControl.Margin = new System.Windows.Forms.Padding(2);
			this._cleanupGroupControl.MinimumSize = new System.Drawing.Size(283, 75);
			this._cleanupGroupControl.Name = "_cleanupGroupControl";
			this._cleanupGroupControl.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this._cleanupGroupControl.Size = new System.Drawing.Size(563, 75);
			this._cleanupGroupControl.TabIndex = 14;
			this._cleanupGroupControl.Text = "Cleanup";
			this._cleanupGroupControl.UseDisabledStatePainter = false;
			// 
			// _adjustSize
			// 
			this._adjustSize.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this._adjustSize.IsFloatValue = false;
			this._adjustSize.Location = new System.Drawing.Point(151, 24);
			this._adjustSize.MaxValue = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this._adjustSize.MinValue = new decimal(new int[] {
			10,
			0,
			0,
			-2147483648});
			this._adjustSize.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Spin;
			this._adjustSize.Name = "_adjustSize";
			this._adjustSize.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
			this._adjustSize.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
			this._adjustSize.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
			this._adjustSize.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
			this._adjustSize.Properties.Appearance.Options.UseBackColor = true;
			this._adjustSize.Properties.Appearance.Options.UseBorderColor = true;
			this._adjustSize.Properties.Appearance.Options.UseFont = true;
			this._adjustSize.Properties.Appearance.Options.UseForeColor = true;
			this._adjustSize.Properties.Appearance.Options.UseTextOptions = true;
			this._adjustSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this._adjustSize.Properties.AutoHeight = false;
			this._adjustSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this._adjustSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this._adjustSize.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this._adjustSize.Properties.Mask.EditMask = "[-+]?([0-9]*)?([eE][-+]?[0-9]+)?";
			this._adjustSize.Properties.Mask.ShowPlaceHolders = false;
			this._adjustSize.Properties.Name = "Properties";
			this._adjustSize.Properties.ValidateOnEnterKey = true;
			this._adjustSize.Size = new System.Drawing.Size(77, 22);
			this._adjustSize.TabIndex = 21;
			this._adjustSize.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			// 
			// _adjustSizeLabel
			// 
			this._adjustSizeLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._adjustSizeLabel.Appearance.ForeColor = System.Drawing.Color.White;
			this._adjustSizeLabel.Appearance.Options.UseFont = true;
			this._adjustSizeLabel.Appearance.Options.UseForeColor = true;
			this._adjustSizeLabel.Location = new System.Drawing.Point(28, 28);
			this._adjustSizeLabel.Name = "_adjustSizeLabel";
			this._adjustSizeLabel.Size = new System.Drawing.Size(113, 16);
			this._adjustSizeLabel.TabIndex = 20;
			this._adjustSizeLabel.Text = "Adjust Size (pixels)";
			// 
			// _cleanUpInfoBalloon
			// 
			this._cleanUpInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
			this._cleanUpInfoBalloon.Appearance.Options.UseBackColor = true;
			this._cleanUpInfoBalloon.BalloonText = "";
			this._cleanUpInfoBalloon.BalloonTitle = "";
			this._cleanUpInfoBalloon.ContentImage = null;
			this._cleanUpInfoBalloon.CustomIcon = null;
			this._cleanUpInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Hand;
			this._cleanUpInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
			this._cleanUpInfoBalloon.Location = new System.Drawing.Point(243, 27);
			this._cleanUpInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
			this._cleanUpInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
			this._cleanUpInfoBalloon.Name = "_cleanUpInfoBalloon";
			this._cleanUpInfoBalloon.Size = new System.Drawing.Size(16, 16);
			this._cleanUpInfoBalloon.TabIndex = 22;
			this._cleanUpInfoBalloon.Visible = false;
			// 
			// _rootLayoutControlGroup
			// 
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this._cleanupLayoutControlItem,
			this._parametersLayoutControlItem,
			this._filterLayoutControlItem,
			this._optionalFilterLayoutControlItem});
			this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			this._rootLayoutControlGroup.Name = "Root";
			columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
			columnDefinition1.Width = 100D;
			this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
			columnDefinition1});
			rowDefinition1.Height = 240D;
			rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition2.Height = 70D;
			rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition3.Height = 122D;
			rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition4.Height = 90D;
			rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
			this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
			rowDefinition1,
			rowDefinition2,
			rowDefinition3,
			rowDefinition4});
			this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(300, 825);
			this._rootLayoutControlGroup.TextVisible = false;
			// 
			// _cleanupLayoutControlItem
			// 
			this._cleanupLayoutControlItem.Control = this._cleanupPanel;
			this._cleanupLayoutControlItem.Location = new System.Drawing.Point(0, 240);
			this._cleanupLayoutControlItem.Name = "_cleanupLayoutControlItem";
			this._cleanupLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
			this._cleanupLayoutControlItem.Size = new System.Drawing.Size(300, 70);
			this._cleanupLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._cleanupLayoutControlItem.TextVisible = false;
			// 
			// _parametersLayoutControlItem
			// 
			this._parametersLayoutControlItem.Control = this._parametersPanel;
			this._parametersLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._parametersLayoutControlItem.Name = "_parametersLayoutControlItem";
			this._parametersLayoutControlItem.Size = new System.Drawing.Size(300, 240);
			this._parametersLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._parametersLayoutControlItem.TextVisible = false;
			// 
			// _filterLayoutControlItem
			// 
			this._filterLayoutControlItem.Control = this._filtersPanel;
			this._filterLayoutControlItem.Location = new System.Drawing.Point(0, 310);
			this._filterLayoutControlItem.MinSize = new System.Drawing.Size(278, 120);
			this._filterLayoutControlItem.Name = "_filterLayoutControlItem";
			this._filterLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
			this._filterLayoutControlItem.Size = new System.Drawing.Size(300, 122);
			this._filterLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._filterLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._filterLayoutControlItem.TextVisible = false;
			// 
			// _optionalFilterLayoutControlItem
			// 
			this._optionalFilterLayoutControlItem.Control = this._optionalFilterPanel;
			this._optionalFilterLayoutControlItem.Location = new System.Drawing.Point(0, 432);
			this._optionalFilterLayoutControlItem.Name = "_optionalFilterLayoutControlItem";
			this._optionalFilterLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
			this._optionalFilterLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._optionalFilterLayoutControlItem.Size = new System.Drawing.Size(300, 393);
			this._optionalFilterLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._optionalFilterLayoutControlItem.TextVisible = false;
			// 
			// _color3Panel
			// 
			this._color3Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._color3Panel.Appearance.Options.UseBackColor = true;
			this._color3Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._color3Panel.Controls.Add(this._color3MeanLabel);
			this._color3Panel.Controls.Add(this._color3IntensityLabel);
			this._color3Panel.Controls.Add(this._color3IntensityMinMax);
			this._color3Panel.Controls.Add(this._color3MeanMinMax);
			this._color3Panel.Location = new System.Drawing.Point(0, 184);
			this._color3Panel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._color3Panel.LookAndFeel.UseDefaultLookAndFeel = false;
			this._color3Panel.Margin = new System.Windows.Forms.Padding(0);
			this._color3Panel.Name = "_color3Panel";
			this._color3Panel.Size = new System.Drawing.Size(290, 92);
			this._color3Panel.TabIndex = 2;
			// 
			// _color3MeanLabel
			// 
			this._color3MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._color3MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
			this._color3MeanLabel.Appearance.Options.UseFont = true;
			this._color3MeanLabel.Appearance.Options.UseForeColor = true;
			this._color3MeanLabel.Location = new System.Drawing.Point(14, 0);
			this._color3MeanLabel.Name = "_color3MeanLabel";
			this._color3MeanLabel.Size = new System.Drawing.Size(76, 16);
			this._color3MeanLabel.TabIndex = 11;
			this._color3MeanLabel.Text = "[set by code]";
			// 
			// _color3IntensityLabel
			// 
			this._color3IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._color3IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
			this._color3IntensityLabel.Appearance.Options.UseFont = true;
			this._color3IntensityLabel.Appearance.Options.UseForeColor = true;
			this._color3IntensityLabel.Location = new System.Drawing.Point(14, 46);
			this._color3IntensityLabel.Name = "_color3IntensityLabel";
			this._color3IntensityLabel.Size = new System.Drawing.Size(76, 16);
			this._color3IntensityLabel.TabIndex = 9;
			this._color3IntensityLabel.Text = "[set by code]";
			// 
			// _color3IntensityMinMax
			// 
			this._color3IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._color3IntensityMinMax.Appearance.Options.UseBackColor = true;
			this._color3IntensityMinMax.Location = new System.Drawing.Point(4, 62);
			this._color3IntensityMinMax.Name = "_color3IntensityMinMax";
			this._color3IntensityMinMax.Size = new System.Drawing.Size(275, 28);
			this._color3IntensityMinMax.TabIndex = 10;
			// 
			// _color3MeanMinMax
			// 
			this._color3MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
			this._color3MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._color3MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
			this._color3MeanMinMax.Appearance.Options.UseBackColor = true;
			this._color3MeanMinMax.Appearance.Options.UseFont = true;
			this._color3MeanMinMax.Appearance.Options.UseForeColor = true;
			this._color3MeanMinMax.Location = new System.Drawing.Point(4, 16);
			this._color3MeanMinMax.Name = "_color3MeanMinMax";
			this._color3MeanMinMax.Size = new System.Drawing.Size(275, 28);
			this._color3MeanMinMax.TabIndex = 8;
			// 
			// SubPopPhaseProcDefImageChannelEditor
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.Controls.Add(this._layoutControl);
			this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.MinimumSize = new System.Drawing.Size(278, 0);
			this.Name = "SubPopPhaseProcDefImageChannelEditor";
			this.Size = new System.Drawing.Size(300, 825);
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
			this._layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._optionalFilterPanel)).EndInit();
			this._optionalFilterPanel.ResumeLayout(false);
			this._optionalFiltersFlowLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._color1Panel)).EndInit();
			this._color1Panel.ResumeLayout(false);
			this._color1Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._color2Panel)).EndInit();
			this._color2Panel.ResumeLayout(false);
			this._color2Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._parametersPanel)).EndInit();
			this._parametersPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Parameters)).EndInit();
			this.Parameters.ResumeLayout(false);
			this.Parameters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._radiusSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._filtersPanel)).EndInit();
			this._filtersPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._filters)).EndInit();
			this._filters.ResumeLayout(false);
			this._filters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cleanupPanel)).EndInit();
			this._cleanupPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._cleanupGroupControl)).EndInit();
			this._cleanupGroupControl.ResumeLayout(false);
			this._cleanupGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cleanupLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._filterLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._optionalFilterLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color3Panel)).EndInit();
			this._color3Panel.ResumeLayout(false);
			this._color3Panel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
