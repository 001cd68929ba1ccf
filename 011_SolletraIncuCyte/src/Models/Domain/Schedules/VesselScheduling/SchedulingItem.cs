/*
 * Defines the rows of a schedule grid. An abstract SchedulingItem has a vessel subclass, which
 * wraps a ScheduleVessel, and an empty placeholder subclass. The extension methods fill a
 * BindingList of rows from a schedule or a single group, ordered by each vessel's scan order. They
 * also convert an edited row list back into an ordered vessel list, folding delay rows into each
 * vessel's post-scan delay. HasToVesselListCleanup tells whether a list still contains delay rows
 * that this conversion would drop or merge.
 */
using Solletra.DateTimeManagement;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling
{
	/// <summary>
	/// Base of one grid row. The DisplayName attributes give grid column captions, and the
	/// Browsable(false) attributes hide members from property grids and binding UIs.
	/// </summary>
	public abstract class SchedulingItem
	{
		#region Construction
		protected SchedulingItem(TimeSpan scanDuration, string vesselLocation) : this(scanDuration, vesselLocation, null)
		{
		}

		protected SchedulingItem(int delayMinutes) : this(null, string.Empty, delayMinutes)
		{
		}

		/// <summary>
		/// Scan rows pass a duration and a null delay. Delay rows pass no duration, an empty
		/// location and a delay. ScanDuration stays null when there is no duration. DelayMinutes is
		/// assigned through the abstract property, so the subclass's setter decides whether the
		/// value is kept.
		/// </summary>
		private SchedulingItem(TimeSpan? scanDuration, string vesselLocation, int? delayMinutes)
		{
			ScanDurationTimeSpan = scanDuration;
			if (scanDuration.HasValue)
			{
				int totalMinutes = IcUtil.ConvertTotalScanMinutesToInt(scanDuration.Value.TotalMinutes);
				// For a converted total of 125 minutes, hours is 2 and minutes is 5, giving
				// "2:05". The #0 format drops a leading zero on hours.
				int hours = totalMinutes / 60;
				int minutes = totalMinutes % 60;
				ScanDuration = string.Format("{0:#0}:{1:00}", hours, minutes);
			}
			VesselLocation = vesselLocation;
			DelayMinutes = delayMinutes;
		}
		#endregion

		#region Properties
		[DisplayName("Vessel ID")]
		public int ScheduleItemID { get; set; }

		[DisplayName("Scan Group ID")]
		public int ScheduleGroupID { get; set; }

		[DisplayName("Scan Order Index")]
		public virtual int ScanOrderIndex { get; set; }

		[DisplayName("Location")]
		public string VesselLocation { get; }

		[Browsable(false)]
		public abstract string Kind { get; }

		[DisplayName("Name")]
		public abstract string Label { get; }

		[DisplayName("Owner")]
		public abstract string Owner { get; }

		protected TimeSpan? ScanDurationTimeSpan { get; set; }

		[DisplayName("Scan Duration h:mm")]
		public string ScanDuration { get; }

		[Browsable(false)]
		public abstract int DurationMinutes { get; }

		[DisplayName("Experiment Duration")]
		public virtual string ExperimentDuration { get { return ""; } }

		[Browsable(false)]
		public virtual bool IsScheduleDurationExpired { get { return false; } }

		[DisplayName("GroupSortOrder")]
		public virtual int GroupSortOrder
		{
			get
			{
				return ScheduleGroupID;
			}
		}

		[Browsable(false)]
		public abstract int? DelayMinutes { get; set; }

		[Browsable(false)]
		public virtual bool IsVessel { get { return false; } }

		[Browsable(false)]
		public abstract bool IsOrderable { get; }

		[Browsable(false)]
		public virtual bool IsDelay { get { return false; } }

		[Browsable(false)]
		public abstract Color ItemColor { get; }

		public virtual void AppendDescription(StringBuilder sb)
		{
			sb.AppendFormat("Kind={0} Name{1} ScanDuration={2} DelayMinutes={3}", Kind, Label, ScanDuration, DelayMinutes);
		}

		[Browsable(false)]
		public string Description
		{
			get
			{
				var sb = new StringBuilder();
				AppendDescription(sb);
				return sb.ToString();
			}
		}

		/// <summary>
		/// Stays null until Offset is set or HideOffsetString is called.
		/// </summary>
		private string _offset;

		/// <summary>
		/// Writes an empty string directly. This bypasses the setter's "00:00" substitution and
		/// leaves OffsetMinutes unchanged.
		/// </summary>
		public void HideOffsetString()
		{
			_offset = "";
		}

		/// <summary>
		/// String representation of the offset for this item, e.g. "01:10". 
		/// An empty or null string indicates that the offset is unknown or completely unset.
		/// </summary>
		[Browsable(false)]
		public string Offset
		{
			get
			{
				return _offset;
			}
			set
			{
				// Null or empty input is stored as "00:00", but OffsetMinutes keeps its earlier
				// value.
				if (string.IsNullOrEmpty(value))
				{
					_offset = "00:00";
					return;
				}
				HoursMinutes hm = HoursMinutes.Parse(value, HoursMinutesPeriodCode.DayCentered);
				// An incomplete parse changes neither _offset nor OffsetMinutes. A parsed "01:10"
				// stores its normalized text and 1 * 60 + 10 = 70 minutes.
				if (hm.IsComplete)
				{
					_offset = hm.ToString();
					OffsetMinutes = hm.Hours.Value * 60 + hm.Minutes.Value;
				}
			}
		}

		/// <summary>
		/// The lengh of this item offset in minutes since the start of the layout group, or 0 if not applicaable, or not set.
		/// </summary>
		[Browsable(false)]
		public int OffsetMinutes { get; private set; }
		#endregion
	}

	public class EmptySchedulingItem : SchedulingItem
	{
		/// <summary>
		/// base(0) gives this placeholder a DelayMinutes of 0 and no scan duration. The other
		/// overrides keep their defaults.
		/// </summary>
		public EmptySchedulingItem() : base(0)
		{

		}

		public override int? DelayMinutes { get; set; }
		public override int DurationMinutes { get; }
		public override bool IsOrderable { get; }
		public override Color ItemColor { get; }
		public override string Kind { get; }
		public override string Label { get; }
		public override string Owner { get { return ""; } }
		public override bool IsVessel { get { return false; } }
	}

	public static class BindingListOfSchedulingItemExtensions
	{
		public static void AddRangeFrom(this BindingList<SchedulingItem> destination, Schedule schedule, VesselScanDurationEstimator estimator, DateTime currentServerTime)
		{
			foreach (ScheduleGroup scheduleGroup in schedule.GetScheduleGroups())
			{
				AddRangeFrom(destination, scheduleGroup, estimator, currentServerTime);
			}
		}

		public static void AddRangeFrom(this BindingList<SchedulingItem> destination, ScheduleGroup scheduleGroup, VesselScanDurationEstimator estimator, DateTime currentServerTime)
		{
			// Dilemma: the Schedule does not contain vessel ordering definitons, they are saved only in the SchedulingItem lists for the purposes of
			// the ScheduleVesselesslTrayResolver. Therefore, it seems for now that when we "add range from schedule" we should add those items sorted
			// by their synthesized ScanOrderIndex.
			var vessels = scheduleGroup.Layout.Vessels.OrderBy(v => v.ScanOrderIndex());
			// A group with no vessels still gets one placeholder row with item ID -1, so the group
			// stays visible.
			if (!vessels.Any())
			{
				destination.Add(new EmptySchedulingItem { ScheduleGroupID = scheduleGroup.ID, ScheduleItemID = -1 });
				return;
			}
			foreach (var v in vessels)
			{
				// The estimator's seconds become the row's TimeSpan. DurationMinutes and the h:mm
				// text both derive from it.
				double seconds = estimator.EstimateVesselSeconds(v);
				TimeSpan durationTimeSpan = TimeSpan.FromSeconds(seconds);
				destination.Add(new VesselSchedulingItem(v, scheduleGroup.ID, durationTimeSpan, v.Description(), currentServerTime));
			}
		}

		/// <summary>
		/// Returns true when a leading or trailing delay, a zero delay or two adjacent delays are
		/// present. ToVesselList drops leading and trailing delays and merges consecutive ones.
		/// Because the empty placeholder has DelayMinutes 0, a list containing one also returns
		/// true.
		/// </summary>
		public static bool HasToVesselListCleanup(this BindingList<SchedulingItem> items)
		{
			if (items == null || items.Count == 0)
				return false;
			if (items[0].IsDelay)
				return true;
			if (items[items.Count - 1].IsDelay)
				return true;
			if (items.HasEmptyOrAdjacentDelays())
				return true;
			return false;
		}

		private static bool HasEmptyOrAdjacentDelays(this BindingList<SchedulingItem> items)
		{
			if (items == null)
				return false;
			if (items.Count == 0)
				return false;
			for (int i = 0; i < items.Count; i++)
			{
				if (items[i].DelayMinutes.HasValue)
				{
					if (items[i].DelayMinutes.Value == 0)
						return true;
				}
			}
			// Stops one short of the end so that items[i + 1] stays in range.
			for (int i = 0; i < items.Count - 1; i++)
			{
				if (items[i].IsDelay && items[i + 1].IsDelay)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Similar to ScheduleVesselLessTrayResolver.ConvertToVesselLessTrayList
		/// </summary>
		public static List<ScheduleVessel> ToVesselList(this BindingList<SchedulingItem> input)
		{
			if (input == null)
				return null;
			// Works on a copy without placeholder items, so the caller's list is left as it was.
			var items = new BindingList<SchedulingItem>(input.Where(i => !(i is EmptySchedulingItem)).ToList());
			var destination = new List<ScheduleVessel>();
			if (items.Count == 0)
				return destination;

			items.RemoveAllInitialDelays();
			if (items.Count == 0)
				return destination;

			items.RemoveAllFinalDelays();
			if (items.Count == 0)
				return destination;

			// Example: [Delay 5, V1, Delay 10, Delay 5, V2, Delay 3] becomes V1 with index 0 and
			// 900 post-delay seconds, then V2 with index 1 and 0 seconds. The leading and trailing
			// delays are dropped.
			while (items.Count > 0)
			{
				ScheduleVessel v = (items[0] as VesselSchedulingItem).Vessel;
				items.RemoveAt(0);
				destination.Add(v);
				// The copied list holds the same item objects as the input, so each ScheduleVessel
				// is renumbered and its delay reset in place. Indexes follow output position,
				// starting at 0.
				v.ScanOrderIndex((byte)(destination.Count - 1));
				v.PostScanDelaySeconds(0);

				// Pass zero or more delays to the post delay seconds of this Scan.
				while (items.Count > 0 && items[0].IsDelay)
				{
					var delay = (DelaySchedulingItem)items[0];
					items.RemoveAt(0);
					v.PostScanDelaySeconds(v.PostScanDelaySeconds() + (int)delay.DelayMinutes * 60);
				}
			}
			return destination;
		}

		private static void RemoveAllInitialDelays(this BindingList<SchedulingItem> items)
		{
			while (items != null && items.Count > 0 && items[0].IsDelay)
				items.RemoveAt(0);
		}

		private static void RemoveAllFinalDelays(this BindingList<SchedulingItem> items)
		{
			while (items != null && items.Count > 0 && items[items.Count - 1].IsDelay)
				items.RemoveAt(items.Count - 1);
		}
	}

	/// <summary>
	/// Row for one scheduled vessel. Order index, label, owner and expiry are read from or written
	/// to the wrapped ScheduleVessel.
	/// </summary>
	public class VesselSchedulingItem : SchedulingItem
	{
		readonly static Color Color = Color.FromArgb(210, 210, 210);
		private int? _maxHeatedMinutes;

		public VesselSchedulingItem(ScheduleVessel v, int scheduleGroupId, TimeSpan scanDuration, string vesselLocation, DateTime currentServerTime) :
			base(scanDuration, vesselLocation)
		{
			Vessel = v;
			CurrentServerTime = currentServerTime;
			ScheduleGroupID = scheduleGroupId;
			// A vessel without an ID gets -1, the same item ID the empty placeholder uses.
			ScheduleItemID = v.ID() ?? -1;
			_maxHeatedMinutes = null;
		}

		public ScheduleVessel Vessel { get; private set; }

		public DateTime CurrentServerTime { get; }

		public override string ExperimentDuration
		{
			get
			{
				return Vessel.GetDurationModeDescription(CurrentServerTime);
			}
		}

		public override bool IsScheduleDurationExpired { get { return Vessel.IsScheduleDurationExpired; } }

		/// <summary>
		/// Expired vessels report 0 instead of their group ID, so they sort as one set.
		/// </summary>
		public override int GroupSortOrder { get { return IsScheduleDurationExpired ? 0 : base.GroupSortOrder; } }

		/// <summary>
		/// Setting the index writes through to the vessel, so reordering rows changes the vessel
		/// itself.
		/// </summary>
		public override int ScanOrderIndex
		{
			get
			{
				return Vessel.ScanOrderIndex();
			}
			set
			{
				Vessel.ScanOrderIndex(value);
			}
		}

		public override string Kind
		{
			get
			{
				return "Scanning";
			}
		}

		public override string Label
		{
			get
			{
				return Vessel.Documentation().Label;
			}
		}

		public override string Owner
		{
			get
			{
				return Vessel.Documentation().UserName;
			}
		}

		/// <summary>
		/// A vessel row never carries a delay. The setter discards values, including the null
		/// passed by the base constructor.
		/// </summary>
		public override int? DelayMinutes
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		/// <summary>
		/// The constructor always passes a duration, so Value is present here.
		/// </summary>
		public override int DurationMinutes
		{
			get
			{
				return IcUtil.ConvertTotalScanMinutesToInt(ScanDurationTimeSpan.Value.TotalMinutes);
			}
		}

		public override bool IsOrderable
		{
			get
			{
				return true;
			}
		}

		public override bool IsVessel
		{
			get
			{
				return true;
			}
		}

		public override Color ItemColor
		{
			get
			{
				return Color;
			}
		}

		public override void AppendDescription(StringBuilder sb)
		{
			base.AppendDescription(sb);
			sb.AppendFormat(" ScanOrderIndex={0} PostScanDelaySeconds={1}", Vessel.ScanOrderIndex(), Vessel.PostScanDelaySeconds());
		}

		/// <summary>
		/// Computed on first read and cached for the lifetime of the row.
		/// </summary>
		public int MaxHeatedMinutes
		{
			get
			{
				if (!_maxHeatedMinutes.HasValue)
					SetMaxHeatedMinutes();
				return _maxHeatedMinutes.Value;
			}
		}

		private void SetMaxHeatedMinutes()
		{
			_maxHeatedMinutes = null;
			// Spontaneous synaptic activity vessels get MaxSsaHeatedMinutes. Any other type, or a
			// null vessel or acquisition type, falls through to MaxHeatedMinutes.
			if (Vessel?.AcquisitionType()?.TypeCode == AcquisitionTypeCode.SpontaneousSynapticActivity)
			{
				_maxHeatedMinutes = IncuCyteConstants.MaxSsaHeatedMinutes;
				return;
			}
			_maxHeatedMinutes = IncuCyteConstants.MaxHeatedMinutes;
		}
	}
}
