/*
 * Edits chart-wide settings, the back color and the series color palette, from a panel built in
 * InitializeComponent. The constructor stores the palette mode, then styles the controls, fills
 * the palette list and tooltips, attaches the picker and combo handlers, and finally loads the
 * current chart values. Every handler checks the _isInitializing flag, so values written by code
 * are not treated as user edits. Applying a palette either recolors each series or rebuilds
 * per-point colors through GraphView helpers. It then records the choice in
 * CustomizationView.CurrentPalette and marks the panel dirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Mvvm;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraTreeList.Nodes;
using Solletra.Collections;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.Win.Controls;
using DevExpress.XtraCharts.Native;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
	public class ChartElementOptions : ChartElementOptionsBase
	{
		#region FIELDS

		/// <summary>
		/// Set while code writes into the controls. Both change handlers return early while it is
		/// set, so those writes neither alter the chart nor set IsDirty.
		/// </summary>
		private bool _isInitializing;

		/// <summary>
		/// Fixed at construction. None hides the palette row and attaches no palette handler;
		/// DefinedOnly lists only the chart's palettes; AllColors and ColorPerPoint add extra
		/// entries and recolor the data directly.
		/// </summary>
		private PaletteOptions _paletteOptions;

		#endregion	//	FIELDS

		#region CTORS

		protected ChartElementOptions()
		{
		}

		/// <summary>
		/// Order matters: InitializeOptions runs after the handlers are attached and relies on
		/// _isInitializing to keep its own writes from triggering them.
		/// </summary>
		public ChartElementOptions(GraphCustomizationView customizationView, TreeListNode node, PaletteOptions paletteOptions) : base (customizationView, node)
		{
			_paletteOptions = paletteOptions;
			InitializeStyles();
			InitializeProperties();
			InitializeEventing();
			InitializeOptions();
		}

		private void InitializeStyles()
		{
			_optionsAccordionControl.ApplyStandardLookAndFeel();
			_generalLayoutControl.ApplyStandardLookAndFeel();
			
			if (_paletteOptions != PaletteOptions.None)
			{
				_paletteComboBox.ApplyStandardLookAndFeel();
			}
			
			// Grows the minimum width of the back-color row to fit its label, the gaps around it
			// and the picker, while keeping the current minimum height.
			_backgroundColorLayoutControlItem.MinSize = new Size(_backgroundColorLayoutControlItem.TextSize.Width + _backgroundColorLayoutControlItem.TextToControlDistance +
																 _backgroundColorLayoutControlItem.Padding.Width + _backgroundColorLayoutControlItem.Spacing.Width +
																   _backgroundColorLayoutControlItem.ControlMinSize.Height, _backgroundColorLayoutControlItem.MinSize.Height);
		}

		private void InitializeProperties()
		{
			if (_paletteOptions == PaletteOptions.None)
			{
				_paletteLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			}
			else if (_paletteOptions == PaletteOptions.DefinedOnly)
			{
				_paletteComboBox.LoadPalettes(CustomizationView.Chart, null);
				_paletteComboBox.SelectedPaletteName = CustomizationView.CurrentPalette;
				_paletteComboBox.SetSuperTip("Select a color palette to use across all traces");
			}
			else
			{
				// Extra entries beyond the chart's own palettes: "Custom" only while it is the
				// current palette, and "Plate Map Replicates" only when support data exists and
				// its vessel is not grouped.
				var palettes = new System.Collections.Generic.List<string>();
				if (CustomizationView.CurrentPalette.Equals("Custom"))
				{
					palettes.Add("Custom");
				}
				if (CustomizationView.ParentGraph.SupportData != null &&
					CustomizationView.ParentGraph.SupportData.Vessel.GroupBy == RegionGroup.None)
				{
					palettes.Add("Plate Map Replicates");
				}
				_paletteComboBox.LoadPalettes(CustomizationView.Chart, palettes);
				_paletteComboBox.SelectedPaletteName = CustomizationView.CurrentPalette;
				if (_paletteOptions == PaletteOptions.AllColors)
				{
					_paletteComboBox.SetSuperTip("Select a color palette to use across all series");
				}
				else if (_paletteOptions == PaletteOptions.ColorPerPoint)
				{
					_paletteComboBox.SetSuperTip("Select a color palette to use across all traces");
				}
			}

			_backgroundColorPicker.SetSuperTip("Click to change the back color");
		}

		private void InitializeEventing()
		{
			_backgroundColorPicker.ColorChanged += OnBackgroundColorChanged;

			if (_paletteOptions != PaletteOptions.None)
			{
				_paletteComboBox.SelectedValueChanged += OnPaletteChanged;
			}
		}

		private void OnBackgroundColorChanged()
		{
			if (_isInitializing)
				return;

			// The default pane takes the chart's color so the plot area matches; the cast expects
			// an XY 2D diagram.
			CustomizationView.Chart.BackColor = _backgroundColorPicker.Color;
			(CustomizationView.Chart.Diagram as XYDiagram2D).DefaultPane.BackColor = CustomizationView.Chart.BackColor;
			
			IsDirty = true;
		}

		private void OnPaletteChanged(object sender, EventArgs e)
		{
			if (_isInitializing)
				return;

			// In DefinedOnly mode the chart applies the named palette itself; the other modes
			// color series or points directly.
			if (_paletteOptions == PaletteOptions.DefinedOnly)
			{
				CustomizationView.Chart.PaletteName = _paletteComboBox.SelectedPaletteName;
			}
			else
			{
				// Leaving the custom palette needs confirmation, using preferences taken from
				// either graph type. If the user declines, "Custom" is reselected under the guard
				// so this handler does not run again, and the chart and dirty flag stay unchanged.
				if (CustomizationView.CurrentPalette.Equals("Custom"))
				{
					IncuCyteUserPreferences userPreferences = null;
					if (CustomizationView.ParentGraph is CellTraceGraphViewModel)
					{
						userPreferences = (CustomizationView.ParentGraph as CellTraceGraphViewModel).UserPreferences;
					}
					else if (CustomizationView.ParentGraph is GraphViewModel)
					{
						userPreferences = CustomizationView.ParentGraph.SupportData.Preferences;
					}
					if (!ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ConfirmLoseCustomPalette(this, userPreferences))
					{
						_isInitializing = true;
						_paletteComboBox.SelectedPaletteName = "Custom";
						_isInitializing = false;
						return;
					}
					else
					{
						// Once the user confirms, "Custom" is dropped from the list so it cannot
						// be picked again in this panel.
						_paletteComboBox.RemovePalette("Custom");
					}	
				}
				var palette = _paletteComboBox.SelectedPalette;
				if (_paletteOptions == PaletteOptions.AllColors)
				{
					UpdateAllSeries(palette);
				}
				else if (_paletteOptions == PaletteOptions.ColorPerPoint)
				{
					UpdateAllPoints(palette);
				}
			}
			// Recorded after recoloring, so the next change checks the newly chosen palette when
			// testing for "Custom".
			CustomizationView.CurrentPalette = _paletteComboBox.SelectedPaletteName;

			IsDirty = true;
		}

		private void UpdateAllSeries(Palette palette)
		{
			for (int i = 0; i < CustomizationView.Chart.Series.Count; ++i)
			{
				var series = CustomizationView.Chart.Series[i];
				// Line series get their color and marker from the time-plot helper, keyed by the
				// series' DataTable name and its index; the data source must be a DataTable.
				if (series.View is LineSeriesView)
				{
					var sourceName = (series.DataSource as System.Data.DataTable).TableName;
					var lineView = series.View as LineSeriesView;
					var colorMarker = GraphView.GetColorAndMarkerForTimePlotSeries(sourceName, i, CustomizationView.Chart, CustomizationView.ParentGraph, palette, palette.Name.Equals("Plate Map Replicates"));

					lineView.Color = colorMarker.Item1;
					UpdateSeriesMarker (lineView, colorMarker.Item2);
				}
				else
				{
					// Other views cycle through the palette by position: with 5 colors, index 5
					// reuses color 0 and index 6 reuses color 1.
					var color = palette[i % palette.Count].Color;
					series.View.Color = color;
				}
			}
		}

		private void UpdateSeriesMarker(LineSeriesView lineSeriesView, MarkerKind marker)
		{
			// Indicators and line markers take the line's color, so the whole trace shows in one
			// color.
			lineSeriesView.Indicators.ForEach(i =>
			{
				i.Color = lineSeriesView.Color;
			});
			lineSeriesView.LineMarkerOptions.Color = lineSeriesView.Color;
			lineSeriesView.LineMarkerOptions.Kind = marker;
		}

		private void UpdateAllPoints(Palette palette)
		{
			// Rebuilds per-point colors from the first series' DataTable, so this mode expects the
			// chart to have at least one series.
			GraphView.CreateSingleScanPalette((System.Data.DataTable)CustomizationView.Chart.Series[0].DataSource, CustomizationView.Chart, CustomizationView.ParentGraph, palette, palette.Name.Equals("Plate Map Replicates"));
		}

		#endregion	//	CTORS

		#region PUBLIC OVERRIDES

		protected override void InitializeOptions()
		{
			_isInitializing = true;
			// Without the guard, setting the picker would raise OnBackgroundColorChanged and mark
			// the panel dirty.
			_backgroundColorPicker.Color = CustomizationView.Chart.BackColor;
			// load custom palette if needed
			if (_paletteOptions != PaletteOptions.None && CustomizationView.CurrentPalette.Equals("Custom"))
			{
				var extraPaletteName = new System.Collections.Generic.List<string>() { "Custom" };
				if (!(CustomizationView.ParentGraph is CellTraceGraphViewModel) && CustomizationView.ParentGraph.SupportData.Vessel.GroupBy == RegionGroup.None)
				{
					extraPaletteName.Add("Plate Map Replicates");
				}
				_paletteComboBox.LoadPalettes(CustomizationView.Chart, extraPaletteName);
			}
			_isInitializing = false;
		}

		#endregion	//	PUBLIC OVERRIDES

		#region GENERATED CODE

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components holds the designer-created components; they are released only on explicit
			// disposal, not from a finalizer.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent()
		{
			this._generalLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._paletteComboBox = new Solletra.Win.Controls.SnChartPaletteComboBox();
			this._backgroundColorPicker = new Solletra.Win.Controls.SnColorPicker();
			this._rootGeneralLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._backgroundColorLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._paletteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._optionsAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
			this._generalAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._generalHeaderAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._generalAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			((System.ComponentModel.ISupportInitialize)(this._generalLayoutControl)).BeginInit();
			this._generalLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._paletteComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootGeneralLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._backgroundColorLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._paletteLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._optionsAccordionControl)).BeginInit();
			this._optionsAccordionControl.SuspendLayout();
			this._generalAccordionContentContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// _generalLayoutControl
			// 
			this._generalLayoutControl.Controls.Add(this._paletteComboBox);
			this._generalLayoutControl.Controls.Add(this._backgroundColorPicker);
			this._generalLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._generalLayoutControl.Location = new System.Drawing.Point(0, 0);
			this._generalLayoutControl.Name = "_generalLayoutControl";
			this._generalLayoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
			this._generalLayoutControl.Root = this._rootGeneralLayoutControlGroup;
			this._generalLayoutControl.Size = new System.Drawing.Size(246, 87);
			this._generalLayoutControl.TabIndex = 0;
			this._generalLayoutControl.Text = "snLayoutControl1";
			// 
			// _paletteComboBox
			// 
			this._paletteComboBox.Location = new System.Drawing.Point(65, 46);
			this._paletteComboBox.Name = "_paletteComboBox";
			this._paletteComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._paletteComboBox.Size = new System.Drawing.Size(169, 20);
			this._paletteComboBox.TabIndex = 5;
			// 
			// _backgroundColorPicker
			// 
			this._backgroundColorPicker.BackColor = System.Drawing.Color.Transparent;
			this._backgroundColorPicker.Color = System.Drawing.Color.Empty;
			this._backgroundColorPicker.Location = new System.Drawing.Point(65, 12);
			this._backgroundColorPicker.Name = "_backgroundColorPicker";
			this._backgroundColorPicker.Size = new System.Drawing.Size(23, 20);
			this._backgroundColorPicker.TabIndex = 4;
			// 
			// _rootGeneralLayoutControlGroup
			// 
			this._rootGeneralLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootGeneralLayoutControlGroup.GroupBordersVisible = false;
			this._rootGeneralLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._backgroundColorLayoutControlItem,
            this._paletteLayoutControlItem});
			this._rootGeneralLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootGeneralLayoutControlGroup.Name = "Root";
			this._rootGeneralLayoutControlGroup.Size = new System.Drawing.Size(246, 87);
			this._rootGeneralLayoutControlGroup.TextVisible = false;
			// 
			// _backgroundColorLayoutControlItem
			// 
			this._backgroundColorLayoutControlItem.Control = this._backgroundColorPicker;
			this._backgroundColorLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._backgroundColorLayoutControlItem.MaxSize = new System.Drawing.Size(80, 24);
			this._backgroundColorLayoutControlItem.MinSize = new System.Drawing.Size(80, 24);
			this._backgroundColorLayoutControlItem.Name = "_backgroundColorLayoutControlItem";
			this._backgroundColorLayoutControlItem.Size = new System.Drawing.Size(226, 24);
			this._backgroundColorLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._backgroundColorLayoutControlItem.Text = "Back Color";
			this._backgroundColorLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
			// 
			// _paletteLayoutControlItem
			// 
			this._paletteLayoutControlItem.Control = this._paletteComboBox;
			this._paletteLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this._paletteLayoutControlItem.Name = "_paletteLayoutControlItem";
			this._paletteLayoutControlItem.Size = new System.Drawing.Size(226, 43);
			this._paletteLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this._paletteLayoutControlItem.Text = "Palette";
			this._paletteLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
			// 
			// _optionsAccordionControl
			// 
			this._optionsAccordionControl.Controls.Add(this._generalAccordionContentContainer);
			this._optionsAccordionControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._optionsAccordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._generalHeaderAccordionControlElement});
			this._optionsAccordionControl.Location = new System.Drawing.Point(0, 0);
			this._optionsAccordionControl.Name = "_optionsAccordionControl";
			this._optionsAccordionControl.Size = new System.Drawing.Size(263, 250);
			this._optionsAccordionControl.TabIndex = 1;
			this._optionsAccordionControl.Text = "accordionControl1";
			// 
			// _generalAccordionContentContainer
			// 
			this._generalAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this._generalAccordionContentContainer.Appearance.Options.UseBackColor = true;
			this._generalAccordionContentContainer.Controls.Add(this._generalLayoutControl);
			this._generalAccordionContentContainer.Name = "_generalAccordionContentContainer";
			this._generalAccordionContentContainer.Size = new System.Drawing.Size(246, 87);
			this._generalAccordionContentContainer.TabIndex = 1;
			// 
			// _generalHeaderAccordionControlElement
			// 
			this._generalHeaderAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._generalAccordionControlElement});
			this._generalHeaderAccordionControlElement.Expanded = true;
			this._generalHeaderAccordionControlElement.Name = "_generalHeaderAccordionControlElement";
			this._generalHeaderAccordionControlElement.Text = "General";
			// 
			// _generalAccordionControlElement
			// 
			this._generalAccordionControlElement.ContentContainer = this._generalAccordionContentContainer;
			this._generalAccordionControlElement.Expanded = true;
			this._generalAccordionControlElement.HeaderVisible = false;
			this._generalAccordionControlElement.Name = "_generalAccordionControlElement";
			this._generalAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._generalAccordionControlElement.Text = "Element1";
			// 
			// ChartElementOptions
			// 
			this.Controls.Add(this._optionsAccordionControl);
			this.Name = "ChartElementOptions";
			this.Size = new System.Drawing.Size(263, 250);
			((System.ComponentModel.ISupportInitialize)(this._generalLayoutControl)).EndInit();
			this._generalLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._paletteComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootGeneralLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._backgroundColorLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._paletteLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._optionsAccordionControl)).EndInit();
			this._optionsAccordionControl.ResumeLayout(false);
			this._generalAccordionContentContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private Solletra.Win.Controls.SnLayoutControl _generalLayoutControl;
		private Solletra.Win.Controls.SnColorPicker _backgroundColorPicker;
		private DevExpress.XtraLayout.LayoutControlGroup _rootGeneralLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _backgroundColorLayoutControlItem;
		private DevExpress.XtraBars.Navigation.AccordionControl _optionsAccordionControl;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _generalHeaderAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer _generalAccordionContentContainer;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _generalAccordionControlElement;
		private Solletra.Win.Controls.SnChartPaletteComboBox _paletteComboBox;
		private DevExpress.XtraLayout.LayoutControlItem _paletteLayoutControlItem;

		#endregion // GENERATED CODE
	}
}
