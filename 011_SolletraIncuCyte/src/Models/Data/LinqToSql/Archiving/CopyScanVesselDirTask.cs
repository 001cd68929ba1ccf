/*
 * A row of CopyScanVesselDirTasks keyed by ArchiveJobID, ScanDateTime and VesselID, recording
 * start and stop times. Its parent is an AjVessel, which supplies ArchiveJobID and VesselID. It
 * owns a collection of CopyScanVesselDirTaskError rows matched on all three keys. Setters raise
 * PropertyChanging then PropertyChanged. The collection callbacks and the AjVessel setter update
 * both ends of each link, so the keys, the parent's collection and the errors' back-references
 * stay consistent.
 */
namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
        
    [global::System.Data.Linq.Mapping.TableAttribute(Name="CopyScanVesselDirTasks")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
    public class CopyScanVesselDirTask : INotifyPropertyChanging, INotifyPropertyChanged, IArchiveJobTask {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ArchiveJobID;
        
        private System.DateTime _ScanDateTime;
        
        private int _VesselID;
        
        private System.Nullable<System.DateTime> _StartAt;
        
        private System.Nullable<System.DateTime> _StopAt;
        
        /// <summary>
        /// Errors for this task; the attach and detach callbacks passed in the constructor run on
        /// each add and remove.
        /// </summary>
        private EntitySet<CopyScanVesselDirTaskError> _CopyScanVesselDirTaskErrors;
        
        /// <summary>
        /// Deferred reference to the parent vessel; when HasLoadedOrAssignedValue is true,
        /// ArchiveJobID and VesselID are locked to it.
        /// </summary>
        private EntityRef<AjVessel> _AjVessel;
		
		public CopyScanVesselDirTask()
		{
			// The callbacks are wired here so they are in place before the first add.
			this._CopyScanVesselDirTaskErrors = new EntitySet<CopyScanVesselDirTaskError>(new Action<CopyScanVesselDirTaskError>(this.attach_CopyScanVesselDirTaskErrors), new Action<CopyScanVesselDirTaskError>(this.detach_CopyScanVesselDirTaskErrors));
			this._AjVessel = default(EntityRef<AjVessel>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArchiveJobID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ArchiveJobID
		{
			get
			{
				return this._ArchiveJobID;
			}
			set
			{
				if ((this._ArchiveJobID != value))
				{
					// ArchiveJobID comes from the vessel link, so it cannot be changed by hand
					// while the vessel is loaded or assigned.
					if (this._AjVessel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ArchiveJobID = value;
					this.SendPropertyChanged("ArchiveJobID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanDateTime", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
		public System.DateTime ScanDateTime
		{
			get
			{
				return this._ScanDateTime;
			}
			set
			{
				// ScanDateTime is not part of the vessel link, so this setter does not check the
				// reference.
				if ((this._ScanDateTime != value))
				{
					this.SendPropertyChanging();
					this._ScanDateTime = value;
					this.SendPropertyChanged("ScanDateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int VesselID
		{
			get
			{
				return this._VesselID;
			}
			set
			{
				if ((this._VesselID != value))
				{
					// Same lock as ArchiveJobID: VesselID is the other half of the vessel key.
					if (this._AjVessel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesselID = value;
					this.SendPropertyChanged("VesselID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> StartAt
		{
			get
			{
				return this._StartAt;
			}
			set
			{
				if ((this._StartAt != value))
				{
					this.SendPropertyChanging();
					this._StartAt = value;
					this.SendPropertyChanged("StartAt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StopAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> StopAt
		{
			get
			{
				return this._StopAt;
			}
			set
			{
				if ((this._StopAt != value))
				{
					this.SendPropertyChanging();
					this._StopAt = value;
					this.SendPropertyChanged("StopAt");
				}
			}
		}
		
		/// <summary>
		/// Matches on all three key parts, so changing ScanDateTime changes which error rows belong
		/// to this task.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CopyScanVesselDirTask_CopyScanVesselDirTaskError", Storage="_CopyScanVesselDirTaskErrors", ThisKey="ArchiveJobID,ScanDateTime,VesselID", OtherKey="ArchiveJobID,ScanDateTime,VesselID")]
		public EntitySet<CopyScanVesselDirTaskError> CopyScanVesselDirTaskErrors
		{
			get
			{
				return this._CopyScanVesselDirTaskErrors;
			}
			set
			{
				this._CopyScanVesselDirTaskErrors.Assign(value);
			}
		}
		
		/// <summary>
		/// The link uses only ArchiveJobID and VesselID; ScanDateTime plays no part in it.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AjVessel_CopyScanVesselDirTask", Storage="_AjVessel", ThisKey="ArchiveJobID,VesselID", OtherKey="ArchiveJobID,VesselID", IsForeignKey=true)]
		public AjVessel AjVessel
		{
			get
			{
				return this._AjVessel.Entity;
			}
			set
			{
				AjVessel previousValue = this._AjVessel.Entity;
				// Runs on a real change, or on the first assignment of an untouched reference even
				// when the value is null.
				if (((previousValue != value) 
							|| (this._AjVessel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before leaving the old vessel's collection, so
						// a re-entrant null assignment from that removal sees no change.
						this._AjVessel.Entity = null;
						previousValue.CopyScanVesselDirTasks.Remove(this);
					}
					this._AjVessel.Entity = value;
					if ((value != null))
					{
						// The task joins the new vessel's collection and takes its keys through
						// the fields, since the public setters would throw now that the reference
						// is set. For example, a vessel with ArchiveJobID 4 and VesselID 12 gives
						// this task 4 and 12.
						value.CopyScanVesselDirTasks.Add(this);
						this._ArchiveJobID = value.ArchiveJobID;
						this._VesselID = value.VesselID;
					}
					else
					{
						// Without a vessel, both linked keys become 0, while ScanDateTime keeps
						// its value.
						this._ArchiveJobID = default(int);
						this._VesselID = default(int);
					}
					this.SendPropertyChanged("AjVessel");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called when an error is added: it notifies first, then sets the error's back-reference
		/// to this task.
		/// </summary>
		private void attach_CopyScanVesselDirTaskErrors(CopyScanVesselDirTaskError entity)
		{
			this.SendPropertyChanging();
			entity.CopyScanVesselDirTask = this;
		}
		
		/// <summary>
		/// Called when an error is removed; it clears that error's back-reference.
		/// </summary>
		private void detach_CopyScanVesselDirTaskErrors(CopyScanVesselDirTaskError entity)
		{
			this.SendPropertyChanging();
			entity.CopyScanVesselDirTask = null;
		}
	}
}
