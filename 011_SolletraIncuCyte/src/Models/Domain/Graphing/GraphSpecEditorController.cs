/*
 * Holds the state behind a graph-spec editor (graph type, metric name, scan-time window, region,
 * grouping and image site) and derives from it the option lists a view can offer. Most setters
 * enter one fixed chain of private refreshes at the step matching what they change:
 * updateFromGraphType, updateFromMetric, updateFromTimeRange, updateFromRegion,
 * updateFromGrouping. Each step rebuilds the lists that depend on the step before it, and the last
 * raises AvailableOptionsChanged so listeners can re-read everything. Once the state is valid,
 * TimePlotSpec or HistogramSpec turns the current selection into a finished spec. Each of them
 * throws if the graph type does not match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.SystemNamespaceExtensions;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	/// <summary>
	/// Keeps the metric collections passed to the constructor and rebuilds every Available* list
	/// from them after each change of selection.
	/// </summary>
	public class GraphSpecEditorController
	{
		#region Private
		/// <summary>
		/// Metrics for all scan times; entries can share a Text, one per scan, which is why the
		/// public views deduplicate by Text and scan times are gathered by matching Text.
		/// </summary>
		private IEnumerable<ITimePlotMetric> _timePlotMetrics;
		private IEnumerable<IHistogramMetric> _histogramMetrics;
		/// <summary>
		/// Raw user window bounds; MinValue and MaxValue leave the whole range open until the user
		/// narrows it, and ScanDateTimeStart/End snap them to real scan times.
		/// </summary>
		private DateTime _lastUserSelectedStart = DateTime.MinValue;
		private DateTime _lastUserSelectedEnd = DateTime.MaxValue;

		private GraphType _graphType;
		
		/// <summary>
		/// Passed unchanged into TimePlotSpec; nothing here checks it against AvailableStatistics.
		/// </summary>
		public Statistic Statistic;
		
		/// <summary>
		/// After the constructor's refresh chain this becomes the Custom region, because
		/// updateFromTimeRange only offers Custom and falls back to it when All finds no match.
		/// </summary>
		private TopLevelRegion _currentRegion = new TopLevelRegion(VesselRegion.All);
		private SwellSiteEditable _currentImageSite = new SwellSiteEditable(0);
		private RegionGroup _currentGroupBy;
		/// <summary>
		/// The sectors the user has selected; IsValidState requires at least one.
		/// </summary>
		private MultiSectorArea _selectedAreaAsIndividualSectors = new MultiSectorArea();
		private string _customLabel;

		public delegate void OptionsChangedHandler(GraphSpecEditorController controller);
		public event OptionsChangedHandler AvailableOptionsChanged;
		/// <summary>
		/// Raised once at the end of every refresh chain, after all lists are rebuilt.
		/// </summary>
		private void FireAvailableOptionsChanged()
		{
			if (AvailableOptionsChanged != null)
			{
				AvailableOptionsChanged(this);
			}
		}

		/// <summary>
		/// Valid means at least one selected sector plus either time-plot mode with a metric
		/// collection, or histogram mode with a metric name; for example, histogram mode with no
		/// name is invalid even with sectors selected.
		/// </summary>
		private bool IsValidState
		{
			get
			{
				if (_selectedAreaAsIndividualSectors.Sectors.Count <= 0)
					return false;

				bool validTimePlotState = _graphType == GraphType.TimePlot && _timePlotMetrics != null;
				bool validHistogramState = _graphType == GraphType.Histogram && HistogramMetricName != null;
				return validTimePlotState || validHistogramState;
			}
		}
		/// <summary>
		/// Time plots need more than one scan time inside the user window; histograms ignore the
		/// scan count.
		/// </summary>
		public bool IsGraphable
		{
			get { return IsValidState && ((ScanDateTimeSet.Count > 1) || _graphType == GraphType.Histogram); }
		}
		/// <summary>
		/// Unlike IsGraphable, a single scan inside the window is enough for a time plot.
		/// </summary>
		public bool IsExportable
		{
			get { return IsValidState && ((ScanDateTimeSet.Count > 0) || _graphType == GraphType.Histogram); }
		}
		public bool IsMicroplateGraphable
		{
			get { return IsValidState && ScanDateTimeSet.Count > 0 && _graphType != GraphType.Histogram && VesselType == VesselTypeTerminology.Microplate; }
		}
		public VesselTypeTerminology VesselType { get; private set; }
		public IEnumerable<string> TimePlotMetricNames
		{
			get { return _timePlotMetrics.Select(m => m.Text).Distinct(); }
		}
		public IEnumerable<ITimePlotMetric> TimePlotMetrics
		{
			get { return _timePlotMetrics.Distinct<ITimePlotMetric, string>(m => m.Text); }
		}
		public IEnumerable<IHistogramMetric> HistogramMetrics
		{
			// Only metrics taken at the snapped start time, one per Text, so this list changes
			// whenever ScanDateTimeStart moves.
			get { return _histogramMetrics.Where(m => m.ScanDateTime.ToDateTime() == ScanDateTimeStart).Distinct<IHistogramMetric, string>(m => m.Text); }
		}
		private IHistogramMetric LookupHistogramMetric
		{
			// The histogram metric at the start time whose Text matches the selected name; null
			// when none matches, which getMetricArea treats as an empty area and the Site setter
			// treats as a reason to ignore the change.
			get { return _histogramMetrics.Where(m => m.ScanDateTime.ToDateTime() == ScanDateTimeStart && m.Text == HistogramMetricName).FirstOrDefault(); }
		}
		/// <summary>
		/// The names drive the option lists and the specs; the metric objects below are only stored
		/// and returned through the Selected* properties.
		/// </summary>
		private string TimePlotMetricName { get; set; }
		private ITimePlotMetric TimePlotMetric { get; set; }
		private string HistogramMetricName { get; set; }
		private IHistogramMetric HistogramMetric { get; set; }

		/// <summary>
		/// Set in updateFromGraphType; true only in time-plot mode.
		/// </summary>
		public bool EnableStatistics
		{
			get; private set;
		}
		public List<Statistic> AvailableStatistics
		{
			// Builds a fresh list on every read, so callers may modify it freely.
			get { return new List<Statistic>(new Statistic[] { Statistic.Mean, Statistic.Median }); }
		}

		public List<TopLevelRegion> AvailableRegions
		{
			get; private set;
		}

		public List<RegionGroup> AvailableRegionGroups
		{
			get; private set;
		}

		public string CustomRegionLabel
		{
			// Precedence: custom group name, then plate-map region name, then the user label, then
			// "Selection"; a label set by the user therefore shows only when no group or plate-map
			// region is attached.
			get
			{
				if (_currentRegion.CustomGroup != null)
					return _currentRegion.CustomGroup.Name;
				if (_currentRegion.PlateMapRegion != null)
					return _currentRegion.PlateMapRegion.Name;

				return string.IsNullOrEmpty(_customLabel) ? "Selection" : _customLabel;
			}
			set { _customLabel = value; }
		}

		public bool HasCustomRegionLabel
		{
			get
			{
				// Ignores plate-map region names and the "Selection" default.
				return _currentRegion.CustomGroup != null || !string.IsNullOrEmpty(_customLabel);
			}
		}

		public bool ShowImageSite
		{
			get { return _graphType == GraphType.Histogram && _currentRegion.RegionType == VesselRegion.Image; }
		}

		public List<RowVesselArea> AvailableRows
		{
			get; private set;
		}

		public List<ColumnVesselArea> AvailableColumns
		{
			get; private set;
		}

		public List<SingleSectorArea> AvailableSectors
		{
			get; private set;
		}

		public List<ScanDateTime> AvailableScanDateTimeSet
		{
			get; private set;
		}

		public MultiSectorArea AvailableAreaAsIndividualSectors
		{
			get; private set;
		}

		public MultiSectorArea SelectedAreaAsIndividualSectors
		{
			get
			{
				return _selectedAreaAsIndividualSectors;
			}
			// Bulk replacement is allowed only for the Custom region; the refresh from the region
			// then rebuilds the lists around the new selection.
			set
			{
				SnAssert.NotNull(value);

				if (_currentRegion.RegionType != VesselRegion.Custom)
					throw new InvalidOperationException("The selected area can only be changed in bulk when the selected region is 'Custom'");

				_selectedAreaAsIndividualSectors = value;
				updateFromRegion();
			}
		}

		private List<CustomPlotGroup> _customPlotGroups = new List<CustomPlotGroup>();
		public List<CustomPlotGroup> CustomPlotGroups
		{
			get { return _customPlotGroups; }
			set 
			{
				SnAssert.NotNull(value);
				// Stores a name-sorted copy and re-runs the chain from the time range, so the
				// current region is resolved again.
				_customPlotGroups = value
					.OrderBy(g => g.Name)
					.ToList();
				updateFromTimeRange();
			}
		}

		private List<PlateMapRegion> _plateMapRegions = new List<PlateMapRegion>();
		public List<PlateMapRegion> PlateMapRegions
		{
			get { return _plateMapRegions; }
			set
			{
				SnAssert.NotNull(value);
				_plateMapRegions = value
					.OrderBy(g => g.Name)
					.ToList();
				updateFromTimeRange();
			}
		}

		private List<Replicate> _plateMapReplicates = new List<Replicate>();
		public List<Replicate> PlateMapReplicates
		{
			get { return _plateMapReplicates; }
			set
			{
				SnAssert.NotNull(value);
				// Stored as given; refreshing from the region matters because the Replicates
				// grouping is offered only while this list is non-empty.
				_plateMapReplicates = value;
				updateFromRegion();
			}
		}

		#endregion Private

		public GraphSpecEditorController(VesselTypeTerminology vesselType, int imageSiteCount, IEnumerable<ITimePlotMetric> timePlotMetrics, IEnumerable<IHistogramMetric> histogramMetrics, ITimePlotMetric selectedMetric)
		{
			// The Available* lists are created before the refresh chain runs, because the chain
			// clears and fills them in place.
			SnAssert.NotNull(timePlotMetrics, histogramMetrics);

			AvailableRows = new List<RowVesselArea>();
			AvailableColumns = new List<ColumnVesselArea>();
			AvailableSectors = new List<SingleSectorArea>();
			AvailableScanDateTimeSet = new List<ScanDateTime>();
			AvailableAreaAsIndividualSectors = new MultiSectorArea();
			AvailableRegions = new List<TopLevelRegion>();
			AvailableRegionGroups = new List<RegionGroup>();
			EnableStatistics = true;
			
			VesselType = vesselType;
			_timePlotMetrics = timePlotMetrics;
			_histogramMetrics = histogramMetrics;
			TimePlotMetric = selectedMetric;
			// With selectedMetric null and metrics with Texts "Count" and "Area", the name becomes
			// "Count"; an empty collection leaves it null.
			TimePlotMetricName = selectedMetric != null ? selectedMetric.Text : _timePlotMetrics.Select(t => t.Text).FirstOrDefault();
			HistogramMetric = _histogramMetrics.Select(m => m).FirstOrDefault();
			// The fallback runs only when the collection is empty, so the name is then null too.
			HistogramMetricName = HistogramMetric != null ? HistogramMetric.Text : _histogramMetrics.Select(m => m.Text).FirstOrDefault();

			// Runs the full refresh chain, filling scan times, regions, sectors and groups.
			updateFromGraphType();
		}

		public TimePlotSpec TimePlotSpec
		{
			get
			{
				if (_graphType != GraphType.TimePlot)
					throw new InvalidOperationException("Cannot retrieve a TimePlotSpec if GraphType is not currently set to TimePlot.");
				if (!IsValidState)
					throw new InvalidOperationException("Controller is not InValidState.");

				// Reads the metric area for the current window; the row and column maxima are not
				// used further.
				MultiSectorArea selectedArea = getMetricArea();
				if (selectedArea.Sectors.Count > 0)
				{
					int rowMax = selectedArea.Sectors.Select(sector => sector.RowZeroBased).Max();
					int columnMax = selectedArea.Sectors.Select(sector => sector.ColumnZeroBased).Max();
				}
				
				bool renameSelectedArea = false;
				
				List<VesselAreaFilter> filters = new List<VesselAreaFilter>();
				// Only the Custom region can produce a time-plot spec; any other region throws.
				if (_currentRegion.RegionType == VesselRegion.Custom)
				{
					renameSelectedArea = true;
				}
				else
					throw new InvalidOperationException("Invalid region for TimePlotSpec");

				if (renameSelectedArea)
				{
					// Stamps the current label onto the shared selection object itself, so reading
					// this property changes that object.
					_selectedAreaAsIndividualSectors.OverrideName = CustomRegionLabel;

					// The grouping decides how many filters there are: one for All, one per
					// replicate group, row or column, or one per sector for None; any other value
					// leaves the list empty.
					switch (_currentGroupBy)
					{
						case RegionGroup.All:
							filters.Add(_selectedAreaAsIndividualSectors);
							break;
							
						case RegionGroup.Replicates:
							filters.AddRange(_selectedAreaAsIndividualSectors.GroupByReplicates(PlateMapReplicates));
							break;

						case RegionGroup.Rows:
							filters.AddRange(_selectedAreaAsIndividualSectors.GroupByRow().ToList());
							break;

						case RegionGroup.Columns:
							filters.AddRange(_selectedAreaAsIndividualSectors.GroupByColumn().ToList());
							break;

						case RegionGroup.None:
							filters.AddRange(_selectedAreaAsIndividualSectors.SectorAreas.Cast<VesselAreaFilter>().Select(a => a));
							break;

						default:
							break;
					}
				}
				
				if (TimePlotMetricName == null)
					throw new InvalidOperationException("No time plot metric selected to build TimePlotSpec.");

				// The metrics are those of the selected name inside the snapped window, or the
				// single fallback from getTimePlotMetricsInRange.
				return new TimePlotSpec(getTimePlotMetricsInRange(), Statistic, filters);
			}
		}

		public IHistogramGraphSpec HistogramSpec
		{
			get
			{
				if (_graphType != GraphType.Histogram)
					throw new InvalidOperationException("Cannot retrieve a HistogramSpec if GraphType is not currently set to Histogram.");
				if (HistogramMetricName == null)
					throw new InvalidOperationException("No histogram metric selected to build HistogramSpec.");
				if (!IsValidState)
					throw new InvalidOperationException("Controller is not in a valid state.");

				// The metric is looked up at the snapped start time, so a histogram always
				// describes one scan.
				IHistogramMetric metric = LookupHistogramMetric;
				if (metric == null)
					throw new InvalidOperationException("Couldn't find a matching histogram metric at the current scan date time.");

				switch (_currentRegion.RegionType)
				{
					// All covers the whole vessel and is labelled with the vessel type's plural
					// imageable-area name; Custom uses the selected sectors and CustomRegionLabel.
					case VesselRegion.All:
						return new AreaHistogramSpec(
							metric
							, new EntireVesselArea()
							, string.Format("All {0}", VesselType.GetImagableAreaName(true, false))
						);
					case VesselRegion.Custom:
						return new AreaHistogramSpec(metric, _selectedAreaAsIndividualSectors, CustomRegionLabel);
					default:
						throw new InvalidOperationException("Invalid region for HistogramSpec");
				}
			}
		}

		private void updateFromGraphType()
		{
			EnableStatistics = _graphType == GraphType.TimePlot;

			updateFromMetric();
		}

		private void updateFromMetric()
		{
			// Cleared and refilled from every metric with the mode's selected name; a name with
			// three scans yields three entries.
			AvailableScanDateTimeSet.Clear();

			switch (_graphType)
			{
				case GraphType.TimePlot:
					AvailableScanDateTimeSet.AddRange(_timePlotMetrics.Where(m => m.Text == TimePlotMetricName).Select(m => m.ScanDateTime));
					break;

				case GraphType.Histogram:
					AvailableScanDateTimeSet.AddRange(_histogramMetrics.Where(m => m.Text == HistogramMetricName).Select(m => m.ScanDateTime));
					break;
			}

			updateFromTimeRange();
		}

		private void updateFromTimeRange()
		{
			AvailableRegions.Clear();
			// Custom is the only region offered here, so the lookup below either keeps a Custom
			// region or falls back to the new one.
			AvailableRegions.Add(new TopLevelRegion(VesselRegion.Custom));

			TopLevelRegion previous = _currentRegion;
			_currentRegion = AvailableRegions.Where(r => r.RegionType == _currentRegion.RegionType).FirstOrDefault()
				?? AvailableRegions[0];

			// Keeps a previously selected custom group if a region with the same group name is
			// among those offered.
			if (previous.RegionType == VesselRegion.Custom && previous.CustomGroup != null)
			{
				var g = AvailableRegions.Where(r => r.RegionType == VesselRegion.Custom && r.CustomGroup != null && r.CustomGroup.Name == previous.CustomGroup.Name).FirstOrDefault();
				if (g != null)
					_currentRegion = g;
			}

			// Reassigning through the setter clamps the site into the histogram metric's site
			// range for the new start time.
			Site = _currentImageSite; // to bound semantics
			updateFromRegion();
		}

		private void updateFromRegion()
		{
			// All sector, row and column options come from what the chosen metric covers within
			// the current window.
			MultiSectorArea area = getMetricArea();

			AvailableSectors = area.SectorAreas;
			AvailableColumns = area.ColumnsUsed;
			AvailableRows = area.RowsUsed;

			// A new object on each refresh, so references taken earlier keep the old sectors.
			AvailableAreaAsIndividualSectors = new MultiSectorArea();
			AvailableAreaAsIndividualSectors.AddRange(area.Sectors);

			// For a custom group region, the selection is rebuilt as the covered sectors whose
			// Swell is in the group.
			if (_currentRegion.CustomGroup != null)
			{
				_selectedAreaAsIndividualSectors = new MultiSectorArea();
				_selectedAreaAsIndividualSectors.AddRange(area.Sectors.Where(s => _currentRegion.CustomGroup.Swells.Contains(new Swell(s))));
			}

			// Groupings exist only for time plots; in histogram mode the list stays empty and
			// GroupBy keeps its value.
			AvailableRegionGroups.Clear();
			if (_graphType == GraphType.TimePlot)
			{
				AvailableRegionGroups.Add(RegionGroup.All);
				if (VesselType == VesselTypeTerminology.Microplate)
				{
					if (PlateMapReplicates.Count > 0)
						AvailableRegionGroups.Add(RegionGroup.Replicates);
					AvailableRegionGroups.Add(RegionGroup.Columns);
					AvailableRegionGroups.Add(RegionGroup.Rows);
				}
				AvailableRegionGroups.Add(RegionGroup.None);
				// An unavailable grouping falls back to All, e.g. Replicates once
				// PlateMapReplicates is set to an empty list.
				if (!AvailableRegionGroups.Contains(_currentGroupBy))
					_currentGroupBy = AvailableRegionGroups[0];
			}

			updateFromGrouping();
		}

		/// <summary>
		/// Grouping changes need no list rebuild, so this step only notifies listeners.
		/// </summary>
		private void updateFromGrouping()
		{
			FireAvailableOptionsChanged();
		}

		/// <summary>
		/// The name filter reads SelectedTimePlotMetricName, which is null outside time-plot mode.
		/// The window is inclusive and uses the snapped bounds. Example: window 10:00 to 12:00 with
		/// scans at 08:00 and 14:00 returns only the first matching metric met while iterating.
		/// </summary>
		private List<ITimePlotMetric> getTimePlotMetricsInRange()
		{
			DateTime start = ScanDateTimeStart;
			DateTime end = ScanDateTimeEnd;

			// track a metric just outside the range to use if no metrics are found within the range
			ITimePlotMetric outsideMetric = null;

			List<ITimePlotMetric> results = new List<ITimePlotMetric>();
			foreach (var metric in _timePlotMetrics)
			{
				if (metric.Text != SelectedTimePlotMetricName)
					continue;

				if (outsideMetric == null)
					outsideMetric = metric;

				DateTime metricTime = metric.ScanDateTime.ToDateTime();
				if (metricTime < start || metricTime > end)
					continue;

				results.Add(metric);
			}

			if (results.Count == 0 && outsideMetric != null)
				results.Add(outsideMetric);

			return results;
		}

		/// <summary>
		/// Time plots take the union of the covered areas of every metric in range; histograms take
		/// the available area of the single metric at the start time.
		/// </summary>
		private MultiSectorArea getMetricArea()
		{
			// return a collection of areas covered by all selected scan times and metric choice
			MultiSectorArea result = new MultiSectorArea();

			switch (_graphType)
			{
				case GraphType.TimePlot:
					foreach (var metric in getTimePlotMetricsInRange())
					{
						result.AddRange(metric.CoveredArea.SectorAreas);
					}
					break;

				case GraphType.Histogram:
					if (HistogramMetricName != null)
					{
						IHistogramMetric metric = LookupHistogramMetric;
						if (metric != null)
						{
							result.AddRange(metric.AvailableArea.Sectors);
						}
					}
					break;
			}

			return result;
		}

		#region Presentation

		public GraphType GraphType
		{
			get { return _graphType; }
			set
			{
				// Changing the mode re-runs the whole chain, since scan times, groups and
				// statistics all depend on it.
				_graphType = value;
				updateFromGraphType();
			}
		}
		// used by TimePlot mode only
		
		public string SelectedTimePlotMetricName
		{
			// Null outside time-plot mode; the setter still stores the name and refreshes in any
			// mode.
			get
			{
				return _graphType != GraphType.TimePlot
					? null
					: TimePlotMetricName;
			}
			set
			{
				TimePlotMetricName = value;
				updateFromMetric();
			}
		}
		public ITimePlotMetric SelectedTimePlotMetric
		{
			get { return TimePlotMetric; }
			// Stores the object only; no refresh runs and neither the option lists nor the specs
			// read it.
			set
			{
				TimePlotMetric = value;
			}
		}

		public IHistogramMetric SelectedHistogramMetric
		{
			get { return HistogramMetric; }
			set 
			{
				HistogramMetric = value;
			}
		}

		public ITimePlotMetric GetSelectedTimePlotTemplate()
		{
			// Throws outside time-plot mode, since the name reads null there; otherwise returns
			// the first metric with that name.
			if (SelectedTimePlotMetricName == null)
				throw new InvalidOperationException("No time plot metric selected.");
			return _timePlotMetrics.Where(m => m.Text == SelectedTimePlotMetricName).FirstOrDefault();
		}

		// used by Histogram mode only
		public string SelectedHistogramMetricName
		{
			get { 
				// Null outside histogram mode; the setter stores and refreshes in any mode.
				return _graphType != GraphType.Histogram
					? null
					: HistogramMetricName;
			}
			set
			{
				HistogramMetricName = value; 
				updateFromMetric();
			}
		}

		public List<ScanDateTime> ScanDateTimeSet
		{
			get
			{
				// Filters by the raw user bounds, inclusive at both ends, not by the snapped start
				// and end.
				List<ScanDateTime> results = new List<ScanDateTime>();
				foreach (ScanDateTime t in AvailableScanDateTimeSet)
				{
					if (t.ToDateTime() > _lastUserSelectedEnd || t.ToDateTime() < _lastUserSelectedStart)
						continue;
					results.Add(t);
				}
				return results;
			}
		}
		public DateTime ScanDateTimeStart
		{
			get
			{
				// Returns the earliest scan at or after the user start, else the earliest scan
				// overall, else MaxValue when there are no scans. Example: scans at 1:00, 2:00 and
				// 3:00 with a user start of 1:30 give 2:00; a user start of 4:00 gives 1:00.
				DateTime actualMin = DateTime.MaxValue;
				DateTime matchingMin = DateTime.MaxValue;
				foreach (ScanDateTime t in AvailableScanDateTimeSet)
				{
					DateTime d = t.ToDateTime();
					if (d < actualMin) actualMin = d;
					if ((d < matchingMin) && (d >= _lastUserSelectedStart)) matchingMin = d;
				}
				// startup
				if (matchingMin == DateTime.MaxValue) matchingMin = actualMin;
				return matchingMin;
			}
			set
			{
				// The raw value is stored and the getter snaps it to a scan time.
				_lastUserSelectedStart = value;
				updateFromTimeRange();
			}
		}
		public DateTime ScanDateTimeEnd
		{
			get
			{
				// Mirrors the start: with scans at 1:00, 2:00 and 3:00, a user end of 2:30 gives
				// 2:00, and a user end before 1:00 falls back to 3:00.
				DateTime actualMax = DateTime.MinValue;
				DateTime matchingMax = DateTime.MinValue;
				foreach (ScanDateTime t in AvailableScanDateTimeSet)
				{
					DateTime d = t.ToDateTime();
					if (d > actualMax) actualMax = d;
					if ((d > matchingMax) && (d <= _lastUserSelectedEnd)) matchingMax = d;
				}
				// startup
				if (matchingMax == DateTime.MinValue) matchingMax = actualMax;
				return matchingMax;
			}
			set
			{
				_lastUserSelectedEnd = value;
				updateFromTimeRange();
			}
		}

		public TopLevelRegion SelectedRegion
		{
			get { return _currentRegion; }
			set 
			{ 
				// Compared before the assignment so that a real change triggers a re-sync with the
				// last synchronized sector.
				bool forceSynchronizeSelection = _currentRegion != value;

				_currentRegion = value;
				// Clears the user label so that a label typed for one region does not carry over
				// to the next.
				CustomRegionLabel = string.Empty;
				updateFromRegion();

				if (forceSynchronizeSelection)
					SynchronizeFromSectorSelection(LastSynchronizedSector);
			}
		}

		public SwellSite Site
		{
			get 
			{
				return _currentImageSite;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");

				// Ignore the site change if the times have not been initialized yet.
				if (ScanDateTimeStart == DateTime.MinValue)
					return;

				// Ignore site change if histogram metric cannot be looked up. 
				IHistogramMetric metric = LookupHistogramMetric;
				if (metric == null)
					return;

				// Change the site.
				_currentImageSite = new SwellSiteEditable(value.ValueZeroBased);
				// Clamps the requested site into the metric's range: with MinSite 0 and MaxSite 3,
				// a request of 5 becomes 3.
				_currentImageSite.SetValueZeroBased(Math.Min(metric.MaxSite.ValueZeroBased, Math.Max(metric.MinSite.ValueZeroBased, _currentImageSite.ValueZeroBased)));
				updateFromRegion();
			}
		}

		public RegionGroup GroupBy
		{
			get { return _currentGroupBy; }
			set
			{
				// Stored as given; updateFromRegion later resets it to the first offered group if
				// it is not in AvailableRegionGroups.
				_currentGroupBy = value;
				updateFromGrouping();
			}
		}

		private Swell LastSynchronizedSector { get; set; }
		/// <summary>
		/// Remembers the sector for SelectedRegion to replay; the lists are refreshed only while
		/// the region is Custom.
		/// </summary>
		public void SynchronizeFromSectorSelection(Swell s)
		{
			SnAssert.NotNull(s);

			LastSynchronizedSector = s;

			if (_currentRegion.RegionType == VesselRegion.Custom)
			{
				updateFromRegion();
			}
		}

		#endregion Presentation
	}
}
