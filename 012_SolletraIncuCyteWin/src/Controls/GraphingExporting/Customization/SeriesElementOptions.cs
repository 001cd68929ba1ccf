/*
 * Provides an editing panel for one chart series: it shows the option rows that fit the chart
 * type, loads the series' current values into them, and writes each user edit back to the series
 * view. Both public constructors store the chart type (and optional time-plot data), then style
 * the editors, show or hide layout rows, and attach handlers, all by branching on that type.
 * InitializeOptions fills the editors while _isInitializing is set, so the handlers skip writing
 * back during the load. For dose-response types, color edits spread to every chart series that
 * shares the same DataSourceID extended property of its DataTable. The "Synchronize Colors" flag
 * is kept as a JSON dictionary in each series' Tag.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.Collections;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Models.Graphs.KineticEc50;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.Log;
using Solletra.Win.Controls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TreeList = DevExpress.XtraTreeList.TreeList;
using TreeListNode = DevExpress.XtraTreeList.Nodes.TreeListNode;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
	/// <summary>
	/// Represents an interface for editing options of a series element of a chart.
	/// </summary>
	public class SeriesElementOptions : SeriesElementOptionsBase
	{
		/// <summary>
		/// True only while InitializeOptions copies series values into the editors; handlers test
		/// it first, so the load neither changes the series nor sets IsDirty.
		/// </summary>
		private bool _isInitializing;
		/// <summary>
		/// Set once by the constructor; every Initialize method and most handlers branch on it to
		/// decide which editors and series properties apply.
		/// </summary>
		private SeriesElementChartTypeEnum _chartType;
		/// <summary>
		/// Null when the first constructor is used; when present, a series color change also
		/// renames its vessel palette to "Custom".
		/// </summary>
		private TimePlotGraphData _timePlotData;

		/// <summary>
		/// Initializes a new instance of the <see cref="SeriesElementOptions"/> class.
		/// </summary>
		protected SeriesElementOptions()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SeriesElementOptions"/> class using the specified <see cref="GraphCustomizationView"/> control.
		/// </summary>
		/// <param name="customizationView">The <see cref="GraphCustomizationView"/> control, which contains the <see cref="SeriesElementOptions"/> control</param>
		public SeriesElementOptions(GraphCustomizationView customizationView, SeriesElementChartTypeEnum chartType) :
			base(customizationView)
		{
			_chartType = chartType;
			_timePlotData = null;

			// All three steps read _chartType, so it must be assigned first; handlers are attached
			// last, after the editors are styled and filled.
			InitializeStyles();
			InitializeProperties();
			InitializeEventing();
		}

		/// <summary>
		/// Binds the panel to an existing series and its tree node through the base constructor;
		/// timePlotData may be null.
		/// </summary>
		public SeriesElementOptions(GraphCustomizationView customizationView, SeriesElementChartTypeEnum chartType, TimePlotGraphData timePlotData, Series seriesElement, TreeListNode node) :
			base(customizationView, seriesElement, node)
		{
			_chartType = chartType;
			_timePlotData = timePlotData;

			InitializeStyles();
			InitializeProperties();
			InitializeEventing();
		}

		/// <summary>
		/// Styles only the editors that the chart type uses, and shrinks the General section for
		/// types that do not show the border color and synchronize rows.
		/// </summary>
		private void InitializeStyles()
		{
			_optionsAccordionControl.ApplyStandardLookAndFeel();
			_generalLayoutControl.ApplyStandardLookAndFeel();
			_seriesVisibleCheckEdit.ApplyStandardLookAndFeel();
			_seriesNameMemoEdit.ApplyStandardLookAndFeel(false);
			// Minimum width = label width + text-to-control distance + padding + spacing + the
			// control's minimum height; for example, with a 27 px label, 5 px distance, 10 px
			// padding, 0 spacing and 20 px height, it is 62 px. The height keeps the designer's
			// minimum.
			_seriesColorLayoutControlItem.MinSize = new Size(_seriesColorLayoutControlItem.TextSize.Width + _seriesColorLayoutControlItem.TextToControlDistance + _seriesColorLayoutControlItem.Padding.Width + _seriesColorLayoutControlItem.Spacing.Width + _seriesColorLayoutControlItem.ControlMinSize.Height, _seriesColorLayoutControlItem.MinSize.Height);
			_borderColorLayoutControlItem.MinSize = new Size(_borderColorLayoutControlItem.TextSize.Width + _borderColorLayoutControlItem.TextToControlDistance + _borderColorLayoutControlItem.Padding.Width + _borderColorLayoutControlItem.Spacing.Width + _borderColorLayoutControlItem.ControlMinSize.Height, _borderColorLayoutControlItem.MinSize.Height);

			// Only the three dose-response types show the synchronize check box.
			if (_chartType == SeriesElementChartTypeEnum.DoseResponseConcentrationSeries ||
				_chartType == SeriesElementChartTypeEnum.DoseResponseWellSeries ||
				_chartType == SeriesElementChartTypeEnum.DoseResponseFitCurveSeries)
			{
				_synchronizeColorsCheckEdit.ApplyStandardLookAndFeel();
			}

			// These four types keep the Marker section; fit-curve and other types have it removed
			// in InitializeProperties.
			if (_chartType == SeriesElementChartTypeEnum.LineChart ||
				_chartType == SeriesElementChartTypeEnum.DoseResponseConcentrationSeries ||
				_chartType == SeriesElementChartTypeEnum.DoseResponseWellSeries ||
				_chartType == SeriesElementChartTypeEnum.KineticEc50)
			{
				_markerLayoutControl.ApplyStandardLookAndFeel();
				_markerVisibleCheckEdit.ApplyStandardLookAndFeel();
				_markerKindComboBoxEdit.ApplyStandardLookAndFeel();
				_markerSizeSpinEdit.ApplyStandardLookAndFeel();
			}

			// Those two rows are hidden for non-dose-response types, so their editors' heights are
			// taken off the container to avoid empty space.
			if (_chartType != SeriesElementChartTypeEnum.DoseResponseConcentrationSeries &&
				_chartType != SeriesElementChartTypeEnum.DoseResponseWellSeries &&
				_chartType != SeriesElementChartTypeEnum.DoseResponseFitCurveSeries)
			{
				_generalAccordionContentContainer.Height -= _borderColorPicker.Height;
				_generalAccordionContentContainer.Height -= _synchronizeColorsCheckEdit.Height;
			}

			if (_chartType == SeriesElementChartTypeEnum.KineticEc50)
			{
				_customAmbiguousCheckEdit.ApplyStandardLookAndFeel();
			}
		}

		/// <summary>
		/// Hides or shows layout rows per chart type and fills the marker-kind list for the types
		/// that keep the Marker section.
		/// </summary>
		private void InitializeProperties()
		{
			if (_chartType == SeriesElementChartTypeEnum.LineChart)
			{
				_borderColorLayoutControlItem.Visibility = LayoutVisibility.Never;
				_synchronizeColorsLayoutControlItem.Visibility = LayoutVisibility.Never;
				// Marker kinds come from GraphView.MarkerStyles; OnMarkerKindChanged casts the
				// chosen item to MarkerKind.
				_markerKindComboBoxEdit.Properties.Items.AddRange(GraphView.MarkerStyles.ToArray());
				_customAmbiguousLayoutControlItem.Visibility = LayoutVisibility.Never;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseConcentrationSeries)
			{
				_borderColorLayoutControlItem.Visibility = LayoutVisibility.Never;
				// Point series have no marker-visibility toggle, so only kind and size are
				// editable.
				_markerVisibleLayoutControlItem.Visibility = LayoutVisibility.Never;
				_markerKindComboBoxEdit.Properties.Items.AddRange(GraphView.MarkerStyles.ToArray());
				_customAmbiguousLayoutControlItem.Visibility = LayoutVisibility.Never;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseWellSeries)
			{
				_seriesColorLayoutControlItem.Visibility = LayoutVisibility.Never;
				// Well series edit the marker border color instead of the series fill color.
				_borderColorLayoutControlItem.Visibility = LayoutVisibility.Always;
				_markerVisibleLayoutControlItem.Visibility = LayoutVisibility.Never;
				_markerKindComboBoxEdit.Properties.Items.AddRange(GraphView.MarkerStyles.ToArray());
				_customAmbiguousLayoutControlItem.Visibility = LayoutVisibility.Never;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseFitCurveSeries)
			{
				// Fit curves have no Marker section and no name row; only visibility, color and
				// synchronize remain.
				_optionsAccordionControl.Elements.Remove(_markerHeaderAccordionControlElement);
				_borderColorLayoutControlItem.Visibility = LayoutVisibility.Never;
				_seriesNameLayoutControlItem.Visibility = LayoutVisibility.Never;
				_customAmbiguousLayoutControlItem.Visibility = LayoutVisibility.Never;
			}
			else if (_chartType == SeriesElementChartTypeEnum.KineticEc50)
			{
				// KineticEc50 keeps the custom-ambiguous row, which every other branch hides.
				_borderColorLayoutControlItem.Visibility = LayoutVisibility.Never;
				_synchronizeColorsLayoutControlItem.Visibility = LayoutVisibility.Never;
				_markerKindComboBoxEdit.Properties.Items.AddRange(GraphView.MarkerStyles.ToArray());
			}
			else
			{
				// Any other type keeps only visibility, name and color.
				_optionsAccordionControl.Elements.Remove(_markerHeaderAccordionControlElement);
				_borderColorLayoutControlItem.Visibility = LayoutVisibility.Never;
				_synchronizeColorsLayoutControlItem.Visibility = LayoutVisibility.Never;
				_customAmbiguousLayoutControlItem.Visibility = LayoutVisibility.Never;
			}

			_seriesColorPicker.SetSuperTip("Click to change the series color");
		}

		/// <summary>
		/// Visibility is wired for every type; the other handlers are attached only for editors the
		/// type shows, matching InitializeProperties.
		/// </summary>
		private void InitializeEventing()
		{
			_seriesVisibleCheckEdit.CheckedChanged += OnSeriesVisibleChanged;

			if (_chartType == SeriesElementChartTypeEnum.LineChart)
			{
				_seriesColorPicker.ColorChanged += OnSeriesColorChanged;
				// Plain series write the name straight into the tree node; dose-response types use
				// OnDoseResponseSeriesNameChanged, which adds a position prefix.
				_seriesNameMemoEdit.EditValueChanged += OnSeriesNameChanged;
				_markerVisibleCheckEdit.CheckedChanged += OnMarkerVisibleChanged;
				_markerKindComboBoxEdit.EditValueChanged += OnMarkerKindChanged;
				_markerSizeSpinEdit.EditValueChanged += OnMarkerSizeChanged;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseConcentrationSeries)
			{
				_seriesColorPicker.ColorChanged += OnSeriesColorChanged;
				_seriesNameMemoEdit.EditValueChanged += OnDoseResponseSeriesNameChanged;
				_synchronizeColorsCheckEdit.CheckedChanged += OnSynchronizeColorsChanged;
				_markerKindComboBoxEdit.EditValueChanged += OnMarkerKindChanged;
				_markerSizeSpinEdit.EditValueChanged += OnMarkerSizeChanged;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseWellSeries)
			{
				// Well series react to the border picker, not the series color picker.
				_borderColorPicker.ColorChanged += OnBorderColorChanged;
				_seriesNameMemoEdit.EditValueChanged += OnDoseResponseSeriesNameChanged;
				_synchronizeColorsCheckEdit.CheckedChanged += OnSynchronizeColorsChanged;
				_markerKindComboBoxEdit.EditValueChanged += OnMarkerKindChanged;
				_markerSizeSpinEdit.EditValueChanged += OnMarkerSizeChanged;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseFitCurveSeries)
			{
				_seriesColorPicker.ColorChanged += OnSeriesColorChanged;
				_seriesNameMemoEdit.EditValueChanged += OnDoseResponseSeriesNameChanged;
				_synchronizeColorsCheckEdit.CheckedChanged += OnSynchronizeColorsChanged;
			}
			else if (_chartType == SeriesElementChartTypeEnum.KineticEc50)
			{
				_seriesColorPicker.ColorChanged += OnSeriesColorChanged;
				_seriesNameMemoEdit.EditValueChanged += OnSeriesNameChanged;
				_markerVisibleCheckEdit.CheckedChanged += OnMarkerVisibleChanged;
				_markerKindComboBoxEdit.EditValueChanged += OnMarkerKindChanged;
				_markerSizeSpinEdit.EditValueChanged += OnMarkerSizeChanged;
				// Uses EditValueChanged; the handler reads the Checked state from its sender.
				_customAmbiguousCheckEdit.EditValueChanged += OnCustomAmbiguousChanged;
			}
			else
			{
				_seriesNameMemoEdit.EditValueChanged += OnSeriesNameChanged;
				_seriesColorPicker.ColorChanged += OnSeriesColorChanged;
			}
		}

		/// <summary>
		/// Populates the <see cref="SeriesElementOptions"/> controls using the current <see cref="SeriesElementOptionsBase.SeriesElement"/> object.
		/// </summary>
		protected override void InitializeOptions()
		{
			// Must be cleared at the end, or every handler keeps returning early.
			_isInitializing = true;

			_seriesVisibleCheckEdit.Checked = SeriesElement.Visible;
			_seriesNameMemoEdit.Text = SeriesElement.Name;

			if (_chartType == SeriesElementChartTypeEnum.LineChart)
			{
				_seriesColorPicker.Color = SeriesElement.View.Color;
				// Only an explicit False counts as hidden; Default and True both tick the box.
				_markerVisibleCheckEdit.Checked = LineView.MarkerVisibility != DefaultBoolean.False;
				_markerKindComboBoxEdit.EditValue = LineView.LineMarkerOptions.Kind;
				_markerSizeSpinEdit.Value = LineView.LineMarkerOptions.Size;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseConcentrationSeries)
			{
				// Read from the JSON map in the series Tag; false when no map or key exists.
				_synchronizeColorsCheckEdit.Checked = GetIsSynchronizeColor();
				_seriesColorPicker.Color = PointView.Color;
				_markerKindComboBoxEdit.EditValue = PointView.PointMarkerOptions.Kind;
				_markerSizeSpinEdit.Value = PointView.PointMarkerOptions.Size;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseWellSeries)
			{
				_synchronizeColorsCheckEdit.Checked = GetIsSynchronizeColor();
				// Well series show the marker border color, which matches the border picker wired
				// for them.
				_borderColorPicker.Color = PointView.PointMarkerOptions.BorderColor;
				_markerKindComboBoxEdit.EditValue = PointView.PointMarkerOptions.Kind;
				_markerSizeSpinEdit.Value = PointView.PointMarkerOptions.Size;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseFitCurveSeries)
			{
				_synchronizeColorsCheckEdit.Checked = GetIsSynchronizeColor();
				_seriesColorPicker.Color = SeriesElement.View.Color;
			}
			else if (_chartType == SeriesElementChartTypeEnum.KineticEc50)
			{
				_seriesColorPicker.Color = SeriesElement.View.Color;
				_markerVisibleCheckEdit.Checked = LineView.MarkerVisibility != DefaultBoolean.False;
				_markerKindComboBoxEdit.EditValue = LineView.LineMarkerOptions.Kind;
				_markerSizeSpinEdit.Value = LineView.LineMarkerOptions.Size;
				// Loaded through a KineticEc50Series helper that reads the flag from the series.
				_customAmbiguousCheckEdit.Checked = new KineticEc50Series().RetrieveDrawCustomAmbiguousPoints(SeriesElement);
			}
			else
			{
				_seriesColorPicker.Color = SeriesElement.View.Color;
			}

			_isInitializing = false;
		}

		/// <summary>
		/// Applies the check box to the series and repaints its tree node so the node shows the new
		/// state.
		/// </summary>
		private void OnSeriesVisibleChanged(object sender, EventArgs e)
		{
			if (_isInitializing)
			{
				return;
			}

			SeriesElement.Visible = _seriesVisibleCheckEdit.Checked;
			Node.TreeList.InvalidateNode(Node);
			IsDirty = true;
		}

		/// <summary>
		/// Writes the picker color to the series view, then copies it onto the parts that each type
		/// draws separately, then to synchronized series, and finally flags the palette as custom.
		/// </summary>
		private void OnSeriesColorChanged()
		{
			if (_isInitializing)
			{
				return;
			}

			SeriesElement.View.Color = _seriesColorPicker.Color;

			if (_chartType == SeriesElementChartTypeEnum.LineChart)
			{
				// Indicators and markers take the view color just set, so all three stay the same
				// color.
				LineView.Indicators.ForEach(i => i.Color = LineView.Color);
				LineView.LineMarkerOptions.Color = LineView.Color;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseConcentrationSeries)
			{
				PointView.Indicators.ForEach(i => i.Color = _seriesColorPicker.Color);
			}
			else if (_chartType == SeriesElementChartTypeEnum.KineticEc50)
			{
				LineView.Indicators.ForEach(i => i.Color = LineView.Color);
				LineView.LineMarkerOptions.Color = LineView.Color;
				// The KineticEc50 legend's ambiguous and non-convergent items are refreshed so
				// they show the new color.
				new KineticEc50Legend().RefreshAmbiguousItem(CustomizationView.Chart);
				new KineticEc50Legend().RefreshNonConvergentItem(CustomizationView.Chart);
			}

			if (_chartType == SeriesElementChartTypeEnum.DoseResponseConcentrationSeries ||
				_chartType == SeriesElementChartTypeEnum.DoseResponseFitCurveSeries)
			{
				// Does nothing unless the synchronize box is checked; well series sync through
				// OnBorderColorChanged.
				SetSynchronizedColor(_seriesColorPicker.Color);
			}

			// Any manual color change marks the palette as custom, so a named palette no longer
			// matches the chart.
			CustomizationView.CurrentPalette = "Custom";

			if (_timePlotData != null)
			{
				_timePlotData.SupportData.Vessel.PaletteName = "Custom";
			}

			IsDirty = true;
		}

		/// <summary>
		/// Turning sync on first pushes the current color to all related series; either way, the
		/// new flag is stored in every related series' Tag. Turning it off leaves the colors as
		/// they are.
		/// </summary>
		private void OnSynchronizeColorsChanged(object sender, EventArgs e)
		{
			if (_isInitializing)
			{
				return;
			}

			if (_chartType == SeriesElementChartTypeEnum.DoseResponseConcentrationSeries ||
				_chartType == SeriesElementChartTypeEnum.DoseResponseFitCurveSeries)
			{
				if (_synchronizeColorsCheckEdit.Checked)
				{
					SetSynchronizedColor(_seriesColorPicker.Color);
				}
				SetIsSynchronizeColor(_synchronizeColorsCheckEdit.Checked);
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseWellSeries)
			{
				if (_synchronizeColorsCheckEdit.Checked)
				{
					// Well series sync from the border color, since their series color row is
					// hidden.
					SetSynchronizedColor(_borderColorPicker.Color);
				}
				SetIsSynchronizeColor(_synchronizeColorsCheckEdit.Checked);
			}
			IsDirty = true;
		}

		/// <summary>
		/// Only well series change anything here: the marker border is set and, if synced, spread
		/// to related series.
		/// </summary>
		private void OnBorderColorChanged()
		{
			if (_isInitializing)
			{
				return;
			}

			if (_chartType == SeriesElementChartTypeEnum.DoseResponseWellSeries)
			{
				PointView.PointMarkerOptions.BorderColor = _borderColorPicker.Color;
				SetSynchronizedColor(_borderColorPicker.Color);
			}
			IsDirty = true;
		}

		private void OnSeriesNameChanged(object sender, EventArgs e)
		{
			if (_isInitializing)
			{
				return;
			}

			// The tree node's first column shows the name unchanged.
			SeriesElement.Name = _seriesNameMemoEdit.Text;
			Node.SetValue(0, SeriesElement.Name);
			IsDirty = true;
		}

		private void OnDoseResponseSeriesNameChanged(object sender, EventArgs e)
		{
			if (_isInitializing)
			{
				return;
			}

			SeriesElement.Name = _seriesNameMemoEdit.Text;
			// The node's position from GetNodeIndex plus one gives the numbering; for example,
			// index 2 and name "Mean" give "3. Mean".
			var index = Node.TreeList.GetNodeIndex(Node) + 1;
			Node.SetValue(0, string.Format("{0}. {1}", index, SeriesElement.Name));
			IsDirty = true;
		}

		private void OnMarkerVisibleChanged(object sender, EventArgs e)
		{
			// Runs before the initializing check, so the kind and size rows are enabled or
			// disabled to match the check box during loading too.
			_markerKindLayoutControlItem.Enabled = _markerVisibleCheckEdit.Checked;
			_markerSizeLayoutControlItem.Enabled = _markerKindLayoutControlItem.Enabled;

			if (_isInitializing)
			{
				return;
			}
			// Maps the box to an explicit True or False; Default is never written back.
			LineView.MarkerVisibility = _markerVisibleCheckEdit.Checked ? DefaultBoolean.True : DefaultBoolean.False;

			IsDirty = true;
		}

		private void OnMarkerKindChanged(object sender, EventArgs e)
		{
			if (_isInitializing)
			{
				return;
			}

			if (_chartType == SeriesElementChartTypeEnum.LineChart)
			{
				// The combo holds the marker styles added in InitializeProperties, so EditValue is
				// expected to cast to MarkerKind.
				LineView.LineMarkerOptions.Kind = (MarkerKind)_markerKindComboBoxEdit.EditValue;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseConcentrationSeries)
			{
				PointView.PointMarkerOptions.Kind = (MarkerKind)_markerKindComboBoxEdit.EditValue;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseWellSeries)
			{
				PointView.PointMarkerOptions.Kind = (MarkerKind)_markerKindComboBoxEdit.EditValue;
			}
			else if (_chartType == SeriesElementChartTypeEnum.KineticEc50)
			{
				LineView.LineMarkerOptions.Kind = (MarkerKind)_markerKindComboBoxEdit.EditValue;
			}

			// Marks only the view's palette as custom; unlike a color change, the vessel palette
			// name is left alone.
			CustomizationView.CurrentPalette = "Custom";
			IsDirty = true;
		}

		private void OnMarkerSizeChanged(object sender, EventArgs e)
		{
			if (_isInitializing)
			{
				return;
			}

			if (_chartType == SeriesElementChartTypeEnum.LineChart)
			{
				// The spin edit is limited by the designer to whole numbers 1 to 24, so the int
				// cast drops nothing.
				LineView.LineMarkerOptions.Size = (int)_markerSizeSpinEdit.Value;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseConcentrationSeries)
			{
				PointView.PointMarkerOptions.Size = (int)_markerSizeSpinEdit.Value;
			}
			else if (_chartType == SeriesElementChartTypeEnum.DoseResponseWellSeries)
			{
				PointView.PointMarkerOptions.Size = (int)_markerSizeSpinEdit.Value;
			}
			else if (_chartType == SeriesElementChartTypeEnum.KineticEc50)
			{
				LineView.LineMarkerOptions.Size = (int)_markerSizeSpinEdit.Value;
			}
			IsDirty = true;
		}

		/// <summary>
		/// Draws custom ambiguous points when this set to true
		/// </summary>
		private void OnCustomAmbiguousChanged(object sender, EventArgs e)
		{
			// Exceptions are written to the trace and GUI log rather than escaping the event
			// handler.
			try
			{
				if (_isInitializing)
				{
					return;
				}

				// Attached only to _customAmbiguousCheckEdit, so the sender is that CheckEdit.
				var senderCheckBox = (CheckEdit)sender;
				new KineticEc50Series().UpdateDrawCustomAmbiguousPoints(SeriesElement, senderCheckBox.Checked);
				IsDirty = true;
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
				GUILogger.Instance.WriteLog(ex);
			}
		}

		/// <summary>
		/// Does nothing unless sync is checked. Otherwise it sets both pickers and then colors
		/// every chart series with this series' DataSourceID by its table type: concentration means
		/// get fill and indicator color, well means get marker border color, and fit curves get
		/// view color.
		/// </summary>
		private void SetSynchronizedColor(Color color)
		{
			if (!_synchronizeColorsCheckEdit.Checked)
			{
				return;
			}
			_seriesColorPicker.Color = color;
			_borderColorPicker.Color = color;

			// Every series in the chart is queried, so each one needs a DataTable DataSource or
			// GetSeriesPropertyValue throws.
			var dataSourceID = GetSeriesDataSourceID(SeriesElement);

			// Collect all series with the same DataSourceId
			var lineSeries = from p in CustomizationView.Chart.Series.OfType<Series>()
							 where GetSeriesDataSourceID(p) == dataSourceID
							 select p;

			// Iterate through the related series and set the color according to their type
			foreach (var series in lineSeries.ToList())
			{
				// Series of any other table type in the group are left unchanged.
				if (IsConcentrationMeanSeries(series))
				{
					series.View.Color = color;
					// Concentration series in Dose Response have indicators
					(series.View as PointSeriesView).Indicators.ForEach(i => i.Color = color);
				}
				else if (IsWellMeanSeries(series))
				{
					(series.View as PointSeriesView).PointMarkerOptions.BorderColor = color;
				}
				else if (IsFitCurve(series))
				{
					series.View.Color = color;
				}
			}
		}

		/// <summary>
		/// Stores the flag in the Tag of every series sharing this series' DataSourceID, this one
		/// included, so any of them loads the same checkbox state.
		/// </summary>
		private void SetIsSynchronizeColor(bool synchronizeColors)
		{
			var dataSourceID = GetSeriesDataSourceID(SeriesElement);

			// Collect all series with the same DataSourceId
			var lineSeries = from p in CustomizationView.Chart.Series.OfType<Series>()
							 where GetSeriesDataSourceID(p) == dataSourceID
							 select p;

			// ToList runs the query once before the loop rewrites Tags.
			foreach (var series in lineSeries.ToList())
			{
				SetIsSynchronizeColor(series, synchronizeColors);
			}
		}

		/// <summary>
		/// Reads the "SynchronizeColors" entry of the current series' Tag map; a missing map or key
		/// means false.
		/// </summary>
		private bool GetIsSynchronizeColor()
		{
			var map = GetPropertyMap();
			if (map == null)
			{
				return false;
			}
			if (!map.ContainsKey("SynchronizeColors"))
			{
				return false;
			}
			// Json.NET gives JSON booleans as bool, so the unboxing cast matches a value written
			// by SetIsSynchronizeColor.
			return (bool)map["SynchronizeColors"];
		}

		/// <summary>
		/// Rewrites only the "SynchronizeColors" key and keeps any other keys already in the Tag;
		/// series whose map comes back null are skipped.
		/// </summary>
		private void SetIsSynchronizeColor(Series series, bool synchronizeColors)
		{
			var map = GetPropertyMap(series);
			if (map == null)
			{
				return;
			}

			map["SynchronizeColors"] = synchronizeColors;

			SetPropertyMap(series, map);
		}

		/// <summary>
		/// Parses the Tag as a JSON object into a new dictionary on each call, so changes persist
		/// only after SetPropertyMap writes it back.
		/// </summary>
		private Dictionary<string, object> GetPropertyMap(Series series)
		{
			if (series == null)
			{
				throw new ArgumentNullException("series");
			}
			return JsonConvert.DeserializeObject<Dictionary<string, object>>(series.Tag as string);
		}

		private void SetPropertyMap(Series series, Dictionary<string, object> map)
		{
			if (series == null)
			{
				throw new ArgumentNullException("series");
			}

			if (map == null)
			{
				throw new ArgumentNullException("map");
			}

			// The whole Tag is replaced by the serialized map.
			series.Tag = JsonConvert.SerializeObject(map);
		}

		/// <summary>
		/// Shortcut for the series this panel edits.
		/// </summary>
		private Dictionary<string, object> GetPropertyMap()
		{
			return GetPropertyMap(SeriesElement);
		}

		/// <summary>
		/// Shortcut for writing the map back to the series this panel edits.
		/// </summary>
		private void SetPropertyMap(Dictionary<string, object> map)
		{
			SetPropertyMap(SeriesElement, map);
		}

		/// <summary>
		/// Returns the data source ID of the specified series.
		/// This ID is used for synchronizing the colors in Dose Response charts.
		/// This Id is used to group related series (e.g. Fit, Mean[0s], Mean[3s],...
		/// </summary>
		/// <param name="series">Series for which to retrieve the data source ID</param>
		/// <returns>The data source ID of the series. If there is no id set, returns Guid.Empty</returns>
		private Guid GetSeriesDataSourceID(Series series)
		{
			// The extended property must hold a boxed Guid for the cast to succeed.
			return GetSeriesPropertyValue<Guid>(series, "DataSourceID");
		}

		/// <summary>
		/// Returns the specified value for the specified series
		/// </summary>
		/// <typeparam name="T">Return type</typeparam>
		/// <param name="series">Series for which to retrieve the data</param>
		/// <param name="propertyName">Property name of the value to retrieve</param>
		/// <returns>Value specified by the property name</returns>
		private T GetSeriesPropertyValue<T>(Series series, string propertyName)
		{
			// Rejects a null series or a missing data source; the DataSource must be a DataTable
			// whose ExtendedProperties hold the key.
			if ((series?.DataSource == null))
			{
				throw new ArgumentNullException("series");
			}
			return (T)((series.DataSource as DataTable).ExtendedProperties[propertyName]);
		}

		/// <summary>
		/// Returns true if the specified series is a Concentration Mean type series for a Dose Response chart.
		/// </summary>
		/// <param name="series">Series to test</param>
		/// <returns>True if the specified series is a Concentration Mean type</returns>
		private bool IsConcentrationMeanSeries(Series series)
		{
			// Concentration means receive fill and indicator colors when colors are synced.
			return IsSeriesType(series, DoseResponseDataSource.TableType.Concentration);
		}

		/// <summary>
		/// Returns true if the specified series is a Well Mean type series for a Dose Response chart.
		/// </summary>
		/// <param name="series">Series to test</param>
		/// <returns>True if the specified series is a Well Mean type</returns>

		private bool IsWellMeanSeries(Series series)
		{
			// Well means receive the marker border color when colors are synced.
			return IsSeriesType(series, DoseResponseDataSource.TableType.Well);
		}

		/// <summary>
		/// Returns true if the specified series is a Fit Series type series for a Dose Response chart.
		/// </summary>
		/// <param name="series">Series to test</param>
		/// <returns>True if the specified series is a Fit type</returns>
		private bool IsFitCurve(Series series)
		{
			// Fit curves receive the view color when colors are synced.
			return IsSeriesType(series, DoseResponseDataSource.TableType.FitCurves);
		}

		/// <summary>
		/// Determines if the specified series is of the specified type.
		/// The series type is stored in the data source property of the series.
		/// </summary>
		/// <param name="series">Series to test</param>
		/// <param name="seriesType">Series type to test for</param>
		/// <returns>True if the specified series is of the requested type</returns>
		private bool IsSeriesType(Series series, DoseResponseDataSource.TableType seriesType)
		{
			// Same precondition as GetSeriesPropertyValue: a non-null DataTable DataSource.
			if ((series?.DataSource == null))
			{
				throw new ArgumentNullException("series");
			}
			// The "TableType" extended property must hold a boxed DoseResponseDataSource.TableType
			// for the cast.
			return (DoseResponseDataSource.TableType)((series.DataSource as DataTable).ExtendedProperties["TableType"]) == seriesType;
		}

		#region Windows Designer Generated Code

		/// <summary>
		/// Disposes the designer component container only on an explicit dispose, then lets the
		/// base release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The accordion has a General section and a Marker section; InitializeProperties may
		/// remove the Marker section for some chart types.
		/// </summary>
		private AccordionControl _optionsAccordionControl;
		private AccordionControlElement _generalHeaderAccordionControlElement;
		private AccordionControlElement _generalAccordionControlElement;
		private AccordionContentContainer _generalAccordionContentContainer;
		private SnLayoutControl _generalLayoutControl;
		private LayoutControlGroup _rootGeneralLayoutControlGroup;
		private AccordionControlElement _markerHeaderAccordionControlElement;
		private AccordionControlElement _markerAccordionControlElement;
		private AccordionContentContainer _markerAccordionContentContainer;
		private SnLayoutControl _markerLayoutControl;
		private LayoutControlGroup _rootMarkerLayoutControlGroup;
		/// <summary>
		/// Series fill color; hidden for well series, which use _borderColorPicker instead.
		/// </summary>
		private SnColorPicker _seriesColorPicker;
		private MemoEdit _seriesNameMemoEdit;
		private SnCheckEdit _seriesVisibleCheckEdit;
		private LayoutControlItem _seriesVisibleLayoutControlItem;
		private LayoutControlItem _seriesNameLayoutControlItem;
		private LayoutControlItem _seriesColorLayoutControlItem;
		private SnCheckEdit _markerVisibleCheckEdit;
		private LayoutControlItem _markerVisibleLayoutControlItem;
		/// <summary>
		/// Marker border color, shown only for well series.
		/// </summary>
		private SnColorPicker _borderColorPicker;
		private LayoutControlItem _borderColorLayoutControlItem;
		private SpinEdit _markerSizeSpinEdit;
		private SnComboBoxEdit _markerKindComboBoxEdit;
		private LayoutControlItem _markerKindLayoutControlItem;
		private LayoutControlItem _markerSizeLayoutControlItem;
		/// <summary>
		/// Its state is stored in the series Tags, not only in this editor.
		/// </summary>
		private SnCheckEdit _synchronizeColorsCheckEdit;
		private LayoutControlItem _synchronizeColorsLayoutControlItem;
		/// <summary>
		/// Shown only for KineticEc50 series.
		/// </summary>
		private SnCheckEdit _customAmbiguousCheckEdit;
		private LayoutControlItem _customAmbiguousLayoutControlItem;
		/// <summary>
		/// Container that Dispose releases.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Initializes the layout of the controls of the interface.
		/// </summary>
		protected override void InitializeComponent()
		{
			this._optionsAccordionControl = new AccordionControl();
			this._generalAccordionContentContainer = new AccordionContentContainer();
			this._generalLayoutControl = new SnLayoutControl();
			this._synchronizeColorsCheckEdit = new SnCheckEdit();
			this._borderColorPicker = new SnColorPicker();
			this._seriesColorPicker = new SnColorPicker();
			this._seriesNameMemoEdit = new MemoEdit();
			this._seriesVisibleCheckEdit = new SnCheckEdit();
			this._rootGeneralLayoutControlGroup = new LayoutControlGroup();
			this._seriesVisibleLayoutControlItem = new LayoutControlItem();
			this._seriesNameLayoutControlItem = new LayoutControlItem();
			this._seriesColorLayoutControlItem = new LayoutControlItem();
			this._borderColorLayoutControlItem = new LayoutControlItem();
			this._synchronizeColorsLayoutControlItem = new LayoutControlItem();
			this._markerAccordionContentContainer = new AccordionContentContainer();
			this._markerLayoutControl = new SnLayoutControl();
			this._customAmbiguousCheckEdit = new SnCheckEdit();
			this._markerSizeSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this._markerKindComboBoxEdit = new SnComboBoxEdit();
			this._markerVisibleCheckEdit = new SnCheckEdit();
			this._rootMarkerLayoutControlGroup = new LayoutControlGroup();
			this._markerVisibleLayoutControlItem = new LayoutControlItem();
			this._markerKindLayoutControlItem = new LayoutControlItem();
			this._markerSizeLayoutControlItem = new LayoutControlItem();
			this._customAmbiguousLayoutControlItem = new LayoutControlItem();
			this._generalHeaderAccordionControlElement = new AccordionControlElement();
			this._generalAccordionControlElement = new AccordionControlElement();
			this._markerHeaderAccordionControlElement = new AccordionControlElement();
			this._markerAccordionControlElement = new AccordionControlElement();
			((ISupportInitialize)(this._optionsAccordionControl)).BeginInit();
			this._optionsAccordionControl.SuspendLayout();
			this._generalAccordionContentContainer.SuspendLayout();
			((ISupportInitialize)(this._generalLayoutControl)).BeginInit();
			this._generalLayoutControl.SuspendLayout();
			((ISupportInitialize)(this._synchronizeColorsCheckEdit.Properties)).BeginInit();
			((ISupportInitialize)(this._seriesNameMemoEdit.Properties)).BeginInit();
			((ISupportInitialize)(this._seriesVisibleCheckEdit.Properties)).BeginInit();
			((ISupportInitialize)(this._rootGeneralLayoutControlGroup)).BeginInit();
			((ISupportInitialize)(this._seriesVisibleLayoutControlItem)).BeginInit();
			((ISupportInitialize)(this._seriesNameLayoutControlItem)).BeginInit();
			((ISupportInitialize)(this._seriesColorLayoutControlItem)).BeginInit();
			((ISupportInitialize)(this._borderColorLayoutControlItem)).BeginInit();
			((ISupportInitialize)(this._synchronizeColorsLayoutControlItem)).BeginInit();
			this._markerAccordionContentContainer.SuspendLayout();
			((ISupportInitialize)(this._markerLayoutControl)).BeginInit();
			this._markerLayoutControl.SuspendLayout();
			((ISupportInitialize)(this._customAmbiguousCheckEdit.Properties)).BeginInit();
			((ISupportInitialize)(this._markerSizeSpinEdit.Properties)).BeginInit();
			((ISupportInitialize)(this._markerKindComboBoxEdit.Properties)).BeginInit();
			((ISupportInitialize)(this._markerVisibleCheckEdit.Properties)).BeginInit();
			((ISupportInitialize)(this._rootMarkerLayoutControlGroup)).BeginInit();
			((ISupportInitialize)(this._markerVisibleLayoutControlItem)).BeginInit();
			((ISupportInitialize)(this._markerKindLayoutControlItem)).BeginInit();
			((ISupportInitialize)(this._markerSizeLayoutControlItem)).BeginInit();
			((ISupportInitialize)(this._customAmbiguousLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// _optionsAccordionControl
			// 
			this._optionsAccordionControl.Controls.Add(this._generalAccordionContentContainer);
			this._optionsAccordionControl.Controls.Add(this._markerAccordionContentContainer);
			this._optionsAccordionControl.Cursor = Cursors.Default;
			this._optionsAccordionControl.Dock = DockStyle.Fill;
			this._optionsAccordionControl.Elements.AddRange(new AccordionControlElement[] {
            this._generalHeaderAccordionControlElement,
            this._markerHeaderAccordionControlElement});
			this._optionsAccordionControl.Location = new Point(0, 0);
			this._optionsAccordionControl.Name = "_optionsAccordionControl";
			this._optionsAccordionControl.Size = new Size(291, 349);
			this._optionsAccordionControl.TabIndex = 0;
			this._optionsAccordionControl.Text = "_accordionControl";
			// 
			// _generalAccordionContentContainer
			// 
			this._generalAccordionContentContainer.Appearance.BackColor = SystemColors.Control;
			this._generalAccordionContentContainer.Appearance.Options.UseBackColor = true;
			this._generalAccordionContentContainer.Controls.Add(this._generalLayoutControl);
			this._generalAccordionContentContainer.Name = "_generalAccordionContentContainer";
			this._generalAccordionContentContainer.Size = new Size(274, 69);
			this._generalAccordionContentContainer.TabIndex = 1;
			// 
			// _generalLayoutControl
			// 
			this._generalLayoutControl.Controls.Add(this._synchronizeColorsCheckEdit);
			this._generalLayoutControl.Controls.Add(this._borderColorPicker);
			this._generalLayoutControl.Controls.Add(this._seriesColorPicker);
			this._generalLayoutControl.Controls.Add(this._seriesNameMemoEdit);
			this._generalLayoutControl.Controls.Add(this._seriesVisibleCheckEdit);
			this._generalLayoutControl.Dock = DockStyle.Fill;
			this._generalLayoutControl.Location = new Point(0, 0);
			this._generalLayoutControl.Name = "_generalLayoutControl";
			this._generalLayoutControl.Root = this._rootGeneralLayoutControlGroup;
			this._generalLayoutControl.Size = new Size(274, 69);
			this._generalLayoutControl.TabIndex = 0;
			this._generalLayoutControl.Text = "snLayoutControl1";
			// 
			// _synchronizeColorsCheckEdit
			// 
			this._synchronizeColorsCheckEdit.Location = new Point(12, 105);
			this._synchronizeColorsCheckEdit.Name = "_synchronizeColorsCheckEdit";
			this._synchronizeColorsCheckEdit.Properties.Caption = "Synchronize Colors";
			this._synchronizeColorsCheckEdit.Size = new Size(233, 19);
			this._synchronizeColorsCheckEdit.StyleController = this._generalLayoutControl;
			this._synchronizeColorsCheckEdit.TabIndex = 8;
			// 
			// _borderColorPicker
			// 
			this._borderColorPicker.BackColor = Color.Transparent;
			this._borderColorPicker.Color = Color.Empty;
			this._borderColorPicker.Location = new Point(42, 71);
			this._borderColorPicker.Name = "_borderColorPicker";
			this._borderColorPicker.Size = new Size(22, 20);
			this._borderColorPicker.TabIndex = 7;
			// 
			// _seriesColorPicker
			// 
			this._seriesColorPicker.BackColor = Color.Transparent;
			this._seriesColorPicker.Color = Color.Empty;
			this._seriesColorPicker.Location = new Point(42, 47);
			this._seriesColorPicker.Name = "_seriesColorPicker";
			this._seriesColorPicker.Size = new Size(22, 20);
			this._seriesColorPicker.TabIndex = 6;
			// 
			// _seriesNameMemoEdit
			// 
			this._seriesNameMemoEdit.Location = new Point(12, 154);
			this._seriesNameMemoEdit.Name = "_seriesNameMemoEdit";
			this._seriesNameMemoEdit.Size = new Size(233, 90);
			this._seriesNameMemoEdit.StyleController = this._generalLayoutControl;
			this._seriesNameMemoEdit.TabIndex = 5;
			// 
			// _seriesVisibleCheckEdit
			// 
			this._seriesVisibleCheckEdit.Location = new Point(12, 12);
			this._seriesVisibleCheckEdit.Name = "_seriesVisibleCheckEdit";
			this._seriesVisibleCheckEdit.Properties.Caption = "Visible";
			this._seriesVisibleCheckEdit.Size = new Size(233, 19);
			this._seriesVisibleCheckEdit.StyleController = this._generalLayoutControl;
			this._seriesVisibleCheckEdit.TabIndex = 4;
			// 
			// _rootGeneralLayoutControlGroup
			// 
			this._rootGeneralLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootGeneralLayoutControlGroup.GroupBordersVisible = false;
			this._rootGeneralLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
            this._seriesVisibleLayoutControlItem,
            this._seriesNameLayoutControlItem,
            this._seriesColorLayoutControlItem,
            this._borderColorLayoutControlItem,
            this._synchronizeColorsLayoutControlItem});
			this._rootGeneralLayoutControlGroup.Location = new Point(0, 0);
			this._rootGeneralLayoutControlGroup.Name = "_rootGeneralLayoutControlGroup";
			this._rootGeneralLayoutControlGroup.Size = new Size(257, 256);
			this._rootGeneralLayoutControlGroup.TextVisible = false;
			// 
			// _seriesVisibleLayoutControlItem
			// 
			this._seriesVisibleLayoutControlItem.Control = this._seriesVisibleCheckEdit;
			this._seriesVisibleLayoutControlItem.Location = new Point(0, 0);
			this._seriesVisibleLayoutControlItem.Name = "_seriesVisibleLayoutControlItem";
			this._seriesVisibleLayoutControlItem.Size = new Size(237, 35);
			this._seriesVisibleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 12);
			this._seriesVisibleLayoutControlItem.TextSize = new Size(0, 0);
			this._seriesVisibleLayoutControlItem.TextVisible = false;
			// 
			// _seriesNameLayoutControlItem
			// 
			this._seriesNameLayoutControlItem.Control = this._seriesNameMemoEdit;
			this._seriesNameLayoutControlItem.Location = new Point(0, 116);
			this._seriesNameLayoutControlItem.MaxSize = new Size(0, 120);
			this._seriesNameLayoutControlItem.MinSize = new Size(44, 120);
			this._seriesNameLayoutControlItem.Name = "_seriesNameLayoutControlItem";
			this._seriesNameLayoutControlItem.Size = new Size(237, 120);
			this._seriesNameLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
			this._seriesNameLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this._seriesNameLayoutControlItem.Text = "Name";
			this._seriesNameLayoutControlItem.TextLocation = Locations.Left;
			this._seriesNameLayoutControlItem.TextSize = new Size(27, 13);
			// 
			// _seriesColorLayoutControlItem
			// 
			this._seriesColorLayoutControlItem.Control = this._seriesColorPicker;
			this._seriesColorLayoutControlItem.Location = new Point(0, 35);
			this._seriesColorLayoutControlItem.MaxSize = new Size(56, 24);
			this._seriesColorLayoutControlItem.MinSize = new Size(56, 24);
			this._seriesColorLayoutControlItem.Name = "_seriesColorLayoutControlItem";
			this._seriesColorLayoutControlItem.Size = new Size(237, 24);
			this._seriesColorLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
			this._seriesColorLayoutControlItem.Text = "Color";
			this._seriesColorLayoutControlItem.TextSize = new Size(27, 13);
			// 
			// _borderColorLayoutControlItem
			// 
			this._borderColorLayoutControlItem.Control = this._borderColorPicker;
			this._borderColorLayoutControlItem.Location = new Point(0, 59);
			this._borderColorLayoutControlItem.MaxSize = new Size(56, 24);
			this._borderColorLayoutControlItem.MinSize = new Size(56, 24);
			this._borderColorLayoutControlItem.Name = "_borderColorLayoutControlItem";
			this._borderColorLayoutControlItem.Size = new Size(237, 24);
			this._borderColorLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
			this._borderColorLayoutControlItem.Text = "Color";
			this._borderColorLayoutControlItem.TextSize = new Size(27, 13);
			// 
			// _synchronizeColorsLayoutControlItem
			// 
			this._synchronizeColorsLayoutControlItem.Control = this._synchronizeColorsCheckEdit;
			this._synchronizeColorsLayoutControlItem.Location = new Point(0, 83);
			this._synchronizeColorsLayoutControlItem.Name = "_synchronizeColorsLayoutControlItem";
			this._synchronizeColorsLayoutControlItem.Size = new Size(237, 33);
			this._synchronizeColorsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this._synchronizeColorsLayoutControlItem.TextSize = new Size(0, 0);
			this._synchronizeColorsLayoutControlItem.TextVisible = false;
			// 
			// _markerAccordionContentContainer
			// 
			this._markerAccordionContentContainer.Appearance.BackColor = SystemColors.Control;
			this._markerAccordionContentContainer.Appearance.Options.UseBackColor = true;
			this._markerAccordionContentContainer.Controls.Add(this._markerLayoutControl);
			this._markerAccordionContentContainer.Name = "_markerAccordionContentContainer";
			this._markerAccordionContentContainer.Size = new Size(274, 100);
			this._markerAccordionContentContainer.TabIndex = 2;
			// 
			// _markerLayoutControl
			// 
			this._markerLayoutControl.Controls.Add(this._customAmbiguousCheckEdit);
			this._markerLayoutControl.Controls.Add(this._markerSizeSpinEdit);
			this._markerLayoutControl.Controls.Add(this._markerKindComboBoxEdit);
			this._markerLayoutControl.Controls.Add(this._markerVisibleCheckEdit);
			this._markerLayoutControl.Dock = DockStyle.Fill;
			this._markerLayoutControl.Location = new Point(0, 0);
			this._markerLayoutControl.Name = "_markerLayoutControl";
			this._markerLayoutControl.Root = this._rootMarkerLayoutControlGroup;
			this._markerLayoutControl.Size = new Size(274, 100);
			this._markerLayoutControl.TabIndex = 0;
			this._markerLayoutControl.Text = "snLayoutControl2";
			// 
			// _customAmbiguousCheckEdit
			// 
			this._customAmbiguousCheckEdit.Location = new Point(12, 69);
			this._customAmbiguousCheckEdit.Name = "_customAmbiguousCheckEdit";
			this._customAmbiguousCheckEdit.Properties.Caption = "Custom Ambiguous Markers";
			this._customAmbiguousCheckEdit.Size = new Size(233, 19);
			this._customAmbiguousCheckEdit.StyleController = this._markerLayoutControl;
			this._customAmbiguousCheckEdit.TabIndex = 7;
			// 
			// _markerSizeSpinEdit
			// 
			this._markerSizeSpinEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._markerSizeSpinEdit.Location = new Point(35, 45);
			this._markerSizeSpinEdit.Name = "_markerSizeSpinEdit";
			this._markerSizeSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._markerSizeSpinEdit.Properties.IsFloatValue = false;
			this._markerSizeSpinEdit.Properties.Mask.EditMask = "N00";
			this._markerSizeSpinEdit.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
			this._markerSizeSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._markerSizeSpinEdit.Size = new Size(210, 20);
			this._markerSizeSpinEdit.StyleController = this._markerLayoutControl;
			this._markerSizeSpinEdit.TabIndex = 6;
			// 
			// _markerKindComboBoxEdit
			// 
			this._markerKindComboBoxEdit.Location = new Point(35, 15);
			this._markerKindComboBoxEdit.Name = "_markerKindComboBoxEdit";
			this._markerKindComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._markerKindComboBoxEdit.Size = new Size(210, 20);
			this._markerKindComboBoxEdit.StyleController = this._markerLayoutControl;
			this._markerKindComboBoxEdit.TabIndex = 5;
			// 
			// _markerVisibleCheckEdit
			// 
			this._markerVisibleCheckEdit.Location = new Point(12, -20);
			this._markerVisibleCheckEdit.Name = "_markerVisibleCheckEdit";
			this._markerVisibleCheckEdit.Properties.Caption = "Visible";
			this._markerVisibleCheckEdit.Size = new Size(233, 19);
			this._markerVisibleCheckEdit.StyleController = this._markerLayoutControl;
			this._markerVisibleCheckEdit.TabIndex = 4;
			// 
			// _rootMarkerLayoutControlGroup
			// 
			this._rootMarkerLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootMarkerLayoutControlGroup.GroupBordersVisible = false;
			this._rootMarkerLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
            this._markerVisibleLayoutControlItem,
            this._markerKindLayoutControlItem,
            this._markerSizeLayoutControlItem,
            this._customAmbiguousLayoutControlItem});
			this._rootMarkerLayoutControlGroup.Location = new Point(0, -32);
			this._rootMarkerLayoutControlGroup.Name = "_rootMarkerLayoutControlGroup";
			this._rootMarkerLayoutControlGroup.Size = new Size(257, 132);
			this._rootMarkerLayoutControlGroup.TextVisible = false;
			// 
			// _markerVisibleLayoutControlItem
			// 
			this._markerVisibleLayoutControlItem.Control = this._markerVisibleCheckEdit;
			this._markerVisibleLayoutControlItem.Location = new Point(0, 0);
			this._markerVisibleLayoutControlItem.Name = "_markerVisibleLayoutControlItem";
			this._markerVisibleLayoutControlItem.Size = new Size(237, 35);
			this._markerVisibleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 12);
			this._markerVisibleLayoutControlItem.TextSize = new Size(0, 0);
			this._markerVisibleLayoutControlItem.TextVisible = false;
			// 
			// _markerKindLayoutControlItem
			// 
			this._markerKindLayoutControlItem.Control = this._markerKindComboBoxEdit;
			this._markerKindLayoutControlItem.Location = new Point(0, 35);
			this._markerKindLayoutControlItem.Name = "_markerKindLayoutControlItem";
			this._markerKindLayoutControlItem.Size = new Size(237, 30);
			this._markerKindLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 6);
			this._markerKindLayoutControlItem.Text = "Kind";
			this._markerKindLayoutControlItem.TextSize = new Size(20, 13);
			// 
			// _markerSizeLayoutControlItem
			// 
			this._markerSizeLayoutControlItem.Control = this._markerSizeSpinEdit;
			this._markerSizeLayoutControlItem.Location = new Point(0, 65);
			this._markerSizeLayoutControlItem.Name = "_markerSizeLayoutControlItem";
			this._markerSizeLayoutControlItem.Size = new Size(237, 24);
			this._markerSizeLayoutControlItem.Text = "Size";
			this._markerSizeLayoutControlItem.TextSize = new Size(20, 13);
			// 
			// _customAmbiguousLayoutControlItem
			// 
			this._customAmbiguousLayoutControlItem.Control = this._customAmbiguousCheckEdit;
			this._customAmbiguousLayoutControlItem.Location = new Point(0, 89);
			this._customAmbiguousLayoutControlItem.Name = "_customAmbiguousLayoutControlItem";
			this._customAmbiguousLayoutControlItem.Size = new Size(237, 23);
			this._customAmbiguousLayoutControlItem.TextSize = new Size(0, 0);
			this._customAmbiguousLayoutControlItem.TextVisible = false;
			// 
			// _generalHeaderAccordionControlElement
			// 
			this._generalHeaderAccordionControlElement.Elements.AddRange(new AccordionControlElement[] {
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
			this._generalAccordionControlElement.Text = "Element3";
			// 
			// _markerHeaderAccordionControlElement
			// 
			this._markerHeaderAccordionControlElement.Elements.AddRange(new AccordionControlElement[] {
            this._markerAccordionControlElement});
			this._markerHeaderAccordionControlElement.Expanded = true;
			this._markerHeaderAccordionControlElement.Name = "_markerHeaderAccordionControlElement";
			this._markerHeaderAccordionControlElement.Text = "Marker";
			// 
			// _markerAccordionControlElement
			// 
			this._markerAccordionControlElement.ContentContainer = this._markerAccordionContentContainer;
			this._markerAccordionControlElement.Expanded = true;
			this._markerAccordionControlElement.HeaderVisible = false;
			this._markerAccordionControlElement.Name = "_markerAccordionControlElement";
			this._markerAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._markerAccordionControlElement.Text = "Element4";
			// 
			// SeriesElementOptions
			// 
			this.Appearance.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Appearance.Options.UseFont = true;
			this.Controls.Add(this._optionsAccordionControl);
			this.Name = "SeriesElementOptions";
			this.Size = new Size(291, 349);
			((ISupportInitialize)(this._optionsAccordionControl)).EndInit();
			this._optionsAccordionControl.ResumeLayout(false);
			this._generalAccordionContentContainer.ResumeLayout(false);
			((ISupportInitialize)(this._generalLayoutControl)).EndInit();
			this._generalLayoutControl.ResumeLayout(false);
			((ISupportInitialize)(this._synchronizeColorsCheckEdit.Properties)).EndInit();
			((ISupportInitialize)(this._seriesNameMemoEdit.Properties)).EndInit();
			((ISupportInitialize)(this._seriesVisibleCheckEdit.Properties)).EndInit();
			((ISupportInitialize)(this._rootGeneralLayoutControlGroup)).EndInit();
			((ISupportInitialize)(this._seriesVisibleLayoutControlItem)).EndInit();
			((ISupportInitialize)(this._seriesNameLayoutControlItem)).EndInit();
			((ISupportInitialize)(this._seriesColorLayoutControlItem)).EndInit();
			((ISupportInitialize)(this._borderColorLayoutControlItem)).EndInit();
			((ISupportInitialize)(this._synchronizeColorsLayoutControlItem)).EndInit();
			this._markerAccordionContentContainer.ResumeLayout(false);
			((ISupportInitialize)(this._markerLayoutControl)).EndInit();
			this._markerLayoutControl.ResumeLayout(false);
			((ISupportInitialize)(this._customAmbiguousCheckEdit.Properties)).EndInit();
			((ISupportInitialize)(this._markerSizeSpinEdit.Properties)).EndInit();
			((ISupportInitialize)(this._markerKindComboBoxEdit.Properties)).EndInit();
			((ISupportInitialize)(this._markerVisibleCheckEdit.Properties)).EndInit();
			((ISupportInitialize)(this._rootMarkerLayoutControlGroup)).EndInit();
			((ISupportInitialize)(this._markerVisibleLayoutControlItem)).EndInit();
			((ISupportInitialize)(this._markerKindLayoutControlItem)).EndInit();
			((ISupportInitialize)(this._markerSizeLayoutControlItem)).EndInit();
			((ISupportInitialize)(this._customAmbiguousLayoutControlItem)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
