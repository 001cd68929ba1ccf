/*
 * Identifies one image stack by scan vessel, swell and swell site, and lets a caller move it to
 * another scan time. A ScanVesselReference holds the vessel ID and scan date and loads the vessel
 * through a supplied loader. The swell and swell site are editable objects whose own change events
 * are re-raised as SwellChanged and SwellSiteChanged, along with the reference's date and unmix
 * events. Loading a vessel detaches those subscriptions, corrects swell and site against the new
 * scan pattern, then reattaches them. It then raises ScanVesselLoaded and, if the date moved,
 * ScanDateTimeChanged. Equality and hashing use the current vessel, swell and site.
 */
using System;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.Statistics;

namespace Solletra.IncuCyte.Models.Domain.Images
{
	public class ScanVesselImageStackActiveIdentifier : IncuCyteImageStackActiveIdentifier, IScanVesselImageStackIdentifier
	{
		private ScanVesselReference _scanVessel;

		public ScanVesselImageStackActiveIdentifier(Func<int, ScanDateTime, ScanVessel> aScanVesselLoader, ScanVessel v, SwellEditable ia, SwellSiteEditable ias, OutlierRemovalMethod method) : this(new ScanVesselReference(aScanVesselLoader, v, method), ia, ias)
		{
		}

		public ScanVesselImageStackActiveIdentifier(Func<int, ScanDateTime, ScanVessel> aScanVesselLoader, int vesselID, ScanDateTime sdt, SwellEditable ia, SwellSiteEditable ias, OutlierRemovalMethod method) : this(new ScanVesselReference(aScanVesselLoader, vesselID, sdt, method), ia, ias)
		{
		}

		/// <summary>
		/// New SwellEditable and SwellSiteEditable objects are built from the identifier's values,
		/// so editing this instance does not go through the source identifier's Swell or SwellSite
		/// objects.
		/// </summary>
		public ScanVesselImageStackActiveIdentifier(Func<int, ScanDateTime, ScanVessel> aScanVesselLoader, IScanVesselImageStackIdentifier identifier, OutlierRemovalMethod method) : this(new ScanVesselReference(aScanVesselLoader, identifier.VesselID, identifier.ScanDateTime, method), new SwellEditable(identifier.Swell.RowZeroBased, identifier.Swell.ColumnZeroBased), new SwellSiteEditable(identifier.SwellSite.ValueZeroBased))
		{
		}

		public ScanVesselImageStackActiveIdentifier(ScanVesselReference sv, SwellEditable ia, SwellSiteEditable ias)
		{
			SnAssert.NotNull(new object[]
			{
				sv,
				ia,
				ias
			});
			this._scanVessel = sv;
			this.Swell = ia;
			this.SwellSite = ias;
			// Subscriptions start here. LoadScanVessel later detaches and reattaches them around
			// its own adjustments.
			this.StartListening();
		}

		public IScanVesselReference ScanVessel
		{
			get
			{
				return this._scanVessel;
			}
		}

		int IScanVesselImageStackIdentifier.VesselID
		{
			get
			{
				return this.ScanVessel.VesselID;
			}
		}

		ScanDateTime IScanVesselImageStackIdentifier.ScanDateTime
		{
			get
			{
				return this.ScanVessel.ScanDateTime;
			}
		}

		Swell IScanVesselImageStackIdentifier.Swell
		{
			get
			{
				return this.Swell;
			}
		}

		SwellSite IScanVesselImageStackIdentifier.SwellSite
		{
			get
			{
				return this.SwellSite;
			}
		}

		public SwellEditable Swell { get; private set; }

		public SwellSiteEditable SwellSite { get; private set; }

		public void LoadScanVessel()
		{
			this.LoadScanVessel(this.ScanVessel.ScanDateTime, true, null);
		}

		public void LoadScanVessel(bool abortIfLoaded)
		{
			this.LoadScanVessel(this.ScanVessel.ScanDateTime, abortIfLoaded, null);
		}

		public void LoadScanVessel(ScanDateTime sdt)
		{
			this.LoadScanVessel(sdt, true, null);
		}

		/// <summary>
		/// Returns without any change or event when the reference already holds a loaded vessel at
		/// sdt and abortIfLoaded is true.
		/// </summary>
		public void LoadScanVessel(ScanDateTime sdt, bool abortIfLoaded, SwellEditable preferredSwell = null)
		{
			if (this._scanVessel.GetWillAbortLoadScanVessel(sdt, abortIfLoaded))
			{
				return;
			}
			// Detaching first means the swell and site corrections below, and the reference's own
			// date event during the load, are not forwarded. It also means a swell replaced by
			// preferredSwell has its old subscription removed and the new one added by
			// StartListening.
			this.StopListening();
			// The date is compared before loading because the reference's ScanDateTime is updated
			// by the load.
			bool dateChanged = !ScanDateTime.Equals(this.ScanVessel.ScanDateTime, sdt);
			this._scanVessel.LoadScanVessel(sdt, abortIfLoaded);
			ScanPattern scanPattern = this.ScanVessel.Vessel.ScanPattern();
			if (preferredSwell != null)
			{
				this.Swell = preferredSwell;
			}
			// A swell that the new scan pattern does not contain is moved to the pattern's first
			// swell. First throws if the pattern lists no swells.
			if (!scanPattern.Swells.Contains(this.Swell))
			{
				this.Swell.SetValue(scanPattern.Swells.First<Swell>());
			}
			// The site is clamped to the last zero-based index below ImagesPerSwell, a count.
			// For example, with 4 images per swell a site of 5 becomes 3, and 4 becomes 3.
			if (this.SwellSite.ValueZeroBased >= scanPattern.ImagesPerSwell)
			{
				this.SwellSite.SetValueZeroBased(scanPattern.ImagesPerSwell - 1);
			}
			// Events are raised only after the subscriptions are back in place: ScanVesselLoaded
			// first, then ScanDateTimeChanged only when the loaded date differs from the one held
			// before.
			this.StartListening();
			this.OnScanVesselLoaded();
			if (dateChanged)
			{
				this.OnScanDateTimeChanged();
			}
		}

		public event EventHandler ScanVesselLoaded;

		protected virtual void OnScanVesselLoaded()
		{
			if (this.ScanVesselLoaded != null)
			{
				this.ScanVesselLoaded(this, new EventArgs());
			}
		}

		public event EventHandler ScanDateTimeChanged;

		protected virtual void OnScanDateTimeChanged()
		{
			if (this.ScanDateTimeChanged != null)
			{
				this.ScanDateTimeChanged(this, new EventArgs());
			}
		}

		public event EventHandler SwellChanged;

		public event EventHandler SwellSiteChanged;

		public event EventHandler<UnmixChangedEventArgs> ScanVesselUnmixChanged;

		private void StopListening()
		{
			this._scanVessel.ScanDateTimeChanged -= this._scanVessel_ScanDateTimeChanged;
			this.Swell.ValueChanged -= this.Swell_ValueChanged;
			this.SwellSite.ValueChanged -= this.SwellSite_ValueChanged;
			this._scanVessel.UnmixChanged -= this._scanVessel_UnmixChanged;
		}

		private void StartListening()
		{
			this._scanVessel.ScanDateTimeChanged += this._scanVessel_ScanDateTimeChanged;
			this.Swell.ValueChanged += this.Swell_ValueChanged;
			this.SwellSite.ValueChanged += this.SwellSite_ValueChanged;
			this._scanVessel.UnmixChanged += this._scanVessel_UnmixChanged;
		}

		private void _scanVessel_ScanDateTimeChanged(object sender, EventArgs e)
		{
			this.OnScanDateTimeChanged();
		}

		private void Swell_ValueChanged(object sender, EventArgs e)
		{
			if (this.SwellChanged != null)
			{
				this.SwellChanged(this, new EventArgs());
			}
		}

		private void SwellSite_ValueChanged(object sender, EventArgs e)
		{
			if (this.SwellSiteChanged != null)
			{
				this.SwellSiteChanged(this, new EventArgs());
			}
		}

		private void _scanVessel_UnmixChanged(object sender, UnmixChangedEventArgs e)
		{
			if (this.ScanVesselUnmixChanged != null)
			{
				this.ScanVesselUnmixChanged(this, e);
			}
		}

		public override bool Equals(object obj)
		{
			return this.Equals(obj as ScanVesselImageStackActiveIdentifier);
		}

		public bool Equals(ScanVesselImageStackActiveIdentifier imageIdentifier)
		{
			// ScanVessel equality compares vessel ID and scan date only, so two identifiers on the
			// same scan, swell and site are equal whether or not either has loaded its vessel.
			return imageIdentifier != null && (object.Equals(this.ScanVessel, imageIdentifier.ScanVessel) && object.Equals(this.Swell, imageIdentifier.Swell) && object.Equals(this.SwellSite, imageIdentifier.SwellSite));
		}

		public override int GetHashCode()
		{
			// Swell, site and the reference's date can all change after construction, so the hash
			// changes with them.
			return this.ScanVessel.GetHashCode() ^ this.Swell.GetHashCode() ^ this.SwellSite.GetHashCode();
		}

		/// <summary>
		/// The separating space is written only when the builder already holds text, whether from
		/// the base class or from the caller.
		/// </summary>
		protected override void AppendToString(StringBuilder sb)
		{
			base.AppendToString(sb);
			if (sb != null)
			{
				if (sb.Length > 0)
				{
					sb.Append(" ");
				}
				sb.AppendFormat("ScanVessel={0} Area={1} Site={2}", ScanVesselReference.GetToString(this._scanVessel), this.Swell, this.SwellSite);
			}
		}

		public void AppendDescription(StringBuilder sb)
		{
			this.AppendToString(sb);
		}

		public string ToUnambiguouslyDelimitedString()
		{
			return this.ToUnambiguouslyDelimitedString("-");
		}

		/// <summary>
		/// The delimiter appears twice, between date and swell and between swell and site. With the
		/// default this gives "&lt;date&gt;-&lt;swell&gt;-&lt;site&gt;", where the date part comes
		/// from ScanDateTime.ToUnambiguouslyDelimitedString.
		/// </summary>
		public string ToUnambiguouslyDelimitedString(string ScanDateTimeImageAreaImageSiteDelimiter)
		{
			return string.Format("{0}{1}{2}{1}{3}", new object[]
			{
				this.ScanVessel.ScanDateTime.ToUnambiguouslyDelimitedString(),
				ScanDateTimeImageAreaImageSiteDelimiter,
				this.Swell,
				this.SwellSite
			});
		}

		public string StagePosition
		{
			get
			{
				// Loads the vessel only if it is not already loaded for the current date, because
				// the text needs the scan pattern and documentation.
				this.LoadScanVessel(true);
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.AppendFormat("{0}, ", this.Swell);
				// The result reads "<swell>, <site> of <ImagesPerSwell>". When the vessel's cell
				// type is neither null nor empty, " [<cell type>]" is added at the end.
				stringBuilder.AppendFormat("{0} of {1}", this.SwellSite, this.ScanVessel.Vessel.ScanPattern().ImagesPerSwell);
				string cellType = this.ScanVessel.Vessel.Documentation().CellType;
				if (cellType != null && cellType.Length > 0)
				{
					stringBuilder.AppendFormat(" [{0}]", cellType);
				}
				return stringBuilder.ToString();
			}
		}

		/// <summary>
		/// Builds a ScanVesselImageStackIdentifier from this instance and returns it as
		/// IScanVesselImageStackIdentifier.
		/// </summary>
		public IScanVesselImageStackIdentifier ToFixedIdentifier()
		{
			return new ScanVesselImageStackIdentifier(this);
		}
	}
}
