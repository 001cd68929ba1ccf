/*
 * Refers to one scan vessel by vessel ID and scan date, and loads the vessel on demand through a
 * caller-supplied loader function. After a load, the reference adopts the scan time of the vessel
 * it received, so the held date can differ from the one requested. It also applies its stored
 * outlier removal method to that vessel, raises ScanVesselLoaded, and raises ScanDateTimeChanged
 * if the date moved. The loaded vessel's UnmixChanged event is re-raised with this reference as
 * sender. Equality uses only vessel ID and date.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Statistics;

namespace Solletra.IncuCyte.Models.Domain.Images
{
	public class ScanVesselReference : IScanVesselReference
	{
		public event EventHandler ScanDateTimeChanged;

		public event EventHandler ScanVesselLoaded;
		
		public event EventHandler<UnmixChangedEventArgs> UnmixChanged;

		/// <summary>
		/// Starts already loaded with the given vessel, without calling the loader. The outlier
		/// method is not applied to this vessel; only SetLoaded does that.
		/// </summary>
		public ScanVesselReference(Func<int, ScanDateTime, ScanVessel> aScanVesselLoader, ScanVessel sv, OutlierRemovalMethod method) : this(aScanVesselLoader, sv.ID(), sv.ScanTime(), sv, method, true)
		{
		}

		/// <summary>
		/// Starts unloaded: Vessel stays null until a LoadScanVessel call.
		/// </summary>
		public ScanVesselReference(Func<int, ScanDateTime, ScanVessel> aScanVesselLoader, int aVesselID, ScanDateTime aScanDateTime, OutlierRemovalMethod method) : this(aScanVesselLoader, aVesselID, aScanDateTime, null, method, false)
		{
		}

		private ScanVesselReference(Func<int, ScanDateTime, ScanVessel> aScanVesselLoader, int aVesselID, ScanDateTime aScanDateTime, ScanVessel aScanVessel, OutlierRemovalMethod method, bool assertScanVessel)
		{
			SnAssert.NotNull(new object[]
			{
				aScanVesselLoader,
				aScanDateTime
			});
			if (assertScanVessel)
			{
				SnAssert.NotNull(new object[]
				{
					aScanVessel
				});
			}
			this.ScanVesselLoader = aScanVesselLoader;
			this.VesselID = aVesselID;
			this.ScanDateTime = aScanDateTime;
			this.Vessel = aScanVessel;
			this._outlierRemovalStyle = method;
		}

		public int VesselID { get; private set; }

		public ScanDateTime ScanDateTime { get; private set; }

		/// <summary>
		/// The setter moves the UnmixChanged subscription from the old vessel to the new one, so
		/// only the current vessel's unmix changes are forwarded.
		/// </summary>
		public ScanVessel Vessel
		{
			get
			{
				return this._V;
			}
			private set
			{
				if (this._V != null)
				{
					this._V.UnmixChanged -= this._V_UnmixChanged;
				}
				this._V = value;
				if (this._V != null)
				{
					this._V.UnmixChanged += this._V_UnmixChanged;
				}
			}
		}

		private void _V_UnmixChanged(object sender, UnmixChangedEventArgs e)
		{
			if (this.UnmixChanged != null)
			{
				this.UnmixChanged(this, e);
			}
		}

		public bool IsScanVesselLoaded
		{
			get
			{
				return this.Vessel != null;
			}
		}

		/// <summary>
		/// Needs a loaded vessel, since Vessel is null before a load. The method is not stored, so
		/// the next load applies the constructor's method again.
		/// </summary>
		public void SetMetricOutlierRemovalMethod(OutlierRemovalMethod method)
		{
			this.Vessel.SetMetricOutlierRemovalMethod(method);
		}

		public void LoadScanVessel(bool abortIfLoaded)
		{
			this.LoadScanVessel(this.ScanDateTime, abortIfLoaded);
		}

		/// <summary>
		/// A load is skipped only when all three conditions hold. For example, if the vessel is
		/// loaded at date A, then (A, true) skips, (A, false) reloads and (B, true) loads B.
		/// </summary>
		public bool GetWillAbortLoadScanVessel(ScanDateTime sdt, bool abortIfLoaded)
		{
			return abortIfLoaded && this.IsScanVesselLoaded && object.Equals(this.ScanDateTime, sdt);
		}

		public void LoadScanVessel(ScanDateTime sdt, bool abortIfLoaded)
		{
			if (this.GetWillAbortLoadScanVessel(sdt, abortIfLoaded))
			{
				return;
			}
			SnAssert.NotNull(new object[]
			{
				sdt
			});
			ScanVessel aScanVessel = this.ScanVesselLoader(this.VesselID, sdt);
			this.SetLoaded(aScanVessel);
		}

		/// <summary>
		/// The loaded vessel's scan time wins over the requested date. Vessel is set, and the
		/// outlier method applied, before any event is raised, so handlers see the new vessel.
		/// </summary>
		private void SetLoaded(ScanVessel sv)
		{
			bool dateChanged = false;
			if (!ScanDateTime.Equals(this.ScanDateTime, sv.ScanTime()))
			{
				this.ScanDateTime = sv.ScanTime();
				dateChanged = true;
			}
			this.Vessel = sv;
			this.Vessel.SetMetricOutlierRemovalMethod(this._outlierRemovalStyle);
			this.OnScanVesselLoaded();
			if (dateChanged)
			{
				this.OnScanDateTimeChanged();
			}
		}

		public override string ToString()
		{
			return string.Format("IsLoaded={0} Scan-SDT={1} Vid={2}", this.IsScanVesselLoaded, this.ScanDateTime, this.VesselID);
		}

		public override bool Equals(object obj)
		{
			return this.Equals(obj as ScanVesselReference);
		}

		public bool Equals(ScanVesselReference svr)
		{
			// Loaded state is ignored, so a loaded reference and an unloaded one for the same
			// vessel and date are equal.
			return svr != null && (this.VesselID == svr.VesselID && object.Equals(this.ScanDateTime, svr.ScanDateTime));
		}

		public override int GetHashCode()
		{
			return this.VesselID ^ this.ScanDateTime.GetHashCode();
		}

		public static string GetToString(ScanVesselReference svr)
		{
			// A null reference yields an empty string instead of throwing.
			if (svr != null)
			{
				return svr.ToString();
			}
			return string.Empty;
		}

		protected virtual void OnScanVesselLoaded()
		{
			if (this.ScanVesselLoaded != null)
			{
				this.ScanVesselLoaded(this, new EventArgs());
			}
		}

		protected virtual void OnScanDateTimeChanged()
		{
			if (this.ScanDateTimeChanged != null)
			{
				this.ScanDateTimeChanged(this, new EventArgs());
			}
		}

		private OutlierRemovalMethod _outlierRemovalStyle;

		private Func<int, ScanDateTime, ScanVessel> ScanVesselLoader;

		private ScanVessel _V;
	}
}
