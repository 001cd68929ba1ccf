/*
 * Maps a row of the LogEntries table and links it in both directions to related rows. The links
 * are three one-to-many sets of calibration test rows, an optional one-to-one LogLongEntry, and
 * two foreign-key references: a Scan matched on ScanDateTime and a LogShortUniqueEntry matched on
 * LogShortUniqueEntryID. Each foreign key is held twice, as a raw column field and as an
 * EntityRef. The reference setters copy the parent's key into the column field and add or remove
 * this entry from the parent's LogEntries set. The raw key setters refuse any change once the
 * matching reference has been loaded or assigned.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="LogEntries")]
	public class LogEntry : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _LogEntryID;
		
		private System.DateTime _CreatedAt;
		
		private byte _LogEntryErrorTypeID;
		
		private byte _LogEntrySourceID;
		
		/// <summary>
		/// This is nullable because an entry need not belong to a LogShortUniqueEntry, and it is
		/// kept in step with _LogShortUniqueEntry by the LogShortUniqueEntry setter.
		/// </summary>
		private System.Nullable<int> _LogShortUniqueEntryID;
		
		/// <summary>
		/// This is nullable foreign-key storage for the Scan link, and it is overwritten by the
		/// Scan setter whenever a scan is assigned or cleared.
		/// </summary>
		private System.Nullable<System.DateTime> _ScanDateTime;
		
		private EntitySet<OpticsCalTest> _OpticsCalTests;
		
		private EntitySet<FLRCalTest> _FLRCalTests;
		
		private EntitySet<SpatialCalTest> _SpatialCalTests;
		
		/// <summary>
		/// This is a one-to-one link matched on LogEntryID; the LogLongEntry row carries the key,
		/// so this side holds only the object reference.
		/// </summary>
		private EntityRef<LogLongEntry> _LogLongEntries;

        private EntityRef<Scan> _Scan;

        private EntityRef<LogShortUniqueEntry> _LogShortUniqueEntry;

        public LogEntry()
		{
			this._OpticsCalTests = new EntitySet<OpticsCalTest>(new Action<OpticsCalTest>(this.attach_OpticsCalTests), new Action<OpticsCalTest>(this.detach_OpticsCalTests));
			this._FLRCalTests = new EntitySet<FLRCalTest>(new Action<FLRCalTest>(this.attach_FLRCalTests), new Action<FLRCalTest>(this.detach_FLRCalTests));
			this._SpatialCalTests = new EntitySet<SpatialCalTest>(new Action<SpatialCalTest>(this.attach_SpatialCalTests), new Action<SpatialCalTest>(this.detach_SpatialCalTests));
			// A default EntityRef holds no entity and reports no loaded or assigned value, so the
			// raw key setters below stay usable until a reference is set.
			this._LogLongEntries = default(EntityRef<LogLongEntry>);
			this._Scan = default(EntityRef<Scan>);
			this._LogShortUniqueEntry = default(EntityRef<LogShortUniqueEntry>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogEntryID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int LogEntryID
		{
			get
			{
				return this._LogEntryID;
			}
			set
			{
				if ((this._LogEntryID != value))
				{
					this.SendPropertyChanging();
					this._LogEntryID = value;
					this.SendPropertyChanged("LogEntryID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedAt", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedAt
		{
			get
			{
				return this._CreatedAt;
			}
			set
			{
				if ((this._CreatedAt != value))
				{
					this.SendPropertyChanging();
					this._CreatedAt = value;
					this.SendPropertyChanged("CreatedAt");
				}
			}
		}
		
		/// <summary>
		/// The column is TinyInt, so only 0 to 255 fit, and this class attaches no meaning to the
		/// number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogEntryErrorTypeID", DbType="TinyInt NOT NULL")]
		public byte LogEntryErrorTypeID
		{
			get
			{
				return this._LogEntryErrorTypeID;
			}
			set
			{
				if ((this._LogEntryErrorTypeID != value))
				{
					this.SendPropertyChanging();
					this._LogEntryErrorTypeID = value;
					this.SendPropertyChanged("LogEntryErrorTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogEntrySourceID", DbType="TinyInt NOT NULL")]
		public byte LogEntrySourceID
		{
			get
			{
				return this._LogEntrySourceID;
			}
			set
			{
				if ((this._LogEntrySourceID != value))
				{
					this.SendPropertyChanging();
					this._LogEntrySourceID = value;
					this.SendPropertyChanged("LogEntrySourceID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogShortUniqueEntryID", DbType="Int")]
		public System.Nullable<int> LogShortUniqueEntryID
		{
			get
			{
				return this._LogShortUniqueEntryID;
			}
			set
			{
				if ((this._LogShortUniqueEntryID != value))
				{
					// Once the reference has been loaded or assigned, the key may change only
					// through it; changing the raw key here would leave the key and the reference
					// naming different rows, so LINQ to SQL's exception is thrown instead.
					if (this._LogShortUniqueEntry.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LogShortUniqueEntryID = value;
					this.SendPropertyChanged("LogShortUniqueEntryID");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanDateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ScanDateTime
		{
			get
			{
				return this._ScanDateTime;
			}
			set
			{
				if ((this._ScanDateTime != value))
				{
					// This uses the same guard as LogShortUniqueEntryID: after Scan has been
					// loaded or assigned, the timestamp can change only through the Scan property.
					if (this._Scan.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ScanDateTime = value;
					this.SendPropertyChanged("ScanDateTime");
				}
			}
		}
		
		/// <summary>
		/// OpticsCalTests, FLRCalTests and SpatialCalTests all pick their rows by matching the
		/// child's LogEntryID to this entry's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LogEntry_OpticsCalTest", Storage="_OpticsCalTests", ThisKey="LogEntryID", OtherKey="LogEntryID")]
		public EntitySet<OpticsCalTest> OpticsCalTests
		{
			get
			{
				return this._OpticsCalTests;
			}
			set
			{
				this._OpticsCalTests.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LogEntry_FLRCalTest", Storage="_FLRCalTests", ThisKey="LogEntryID", OtherKey="LogEntryID")]
		public EntitySet<FLRCalTest> FLRCalTests
		{
			get
			{
				return this._FLRCalTests;
			}
			set
			{
				this._FLRCalTests.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LogEntry_SpatialCalTest", Storage="_SpatialCalTests", ThisKey="LogEntryID", OtherKey="LogEntryID")]
		public EntitySet<SpatialCalTest> SpatialCalTests
		{
			get
			{
				return this._SpatialCalTests;
			}
			set
			{
				this._SpatialCalTests.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LogEntry_LogLongEntry", Storage="_LogLongEntries", ThisKey="LogEntryID", OtherKey="LogEntryID", IsUnique=true, IsForeignKey=false)]
		public LogLongEntry LogLongEntries
		{
			get
			{
				return this._LogLongEntries.Entity;
			}
			set
			{
				LogLongEntry previousValue = this._LogLongEntries.Entity;
				// The body runs on a real change, or on the first assignment even if the value is
				// null, so that the reference is then recorded as assigned.
				if (((previousValue != value) 
							|| (this._LogLongEntries.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old partner is unlinked on both sides before the new one is linked, so
					// neither object keeps a stale back-reference.
					if ((previousValue != null))
					{
						this._LogLongEntries.Entity = null;
						previousValue.LogEntry = null;
					}
					this._LogLongEntries.Entity = value;
					if ((value != null))
					{
						value.LogEntry = this;
					}
					this.SendPropertyChanged("LogLongEntries");
				}
			}
		}
		
		/// <summary>
		/// The scan is identified by its timestamp: this entry's ScanDateTime must equal
		/// Scan.ScanDateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Scan_LogEntry", Storage="_Scan", ThisKey="ScanDateTime", OtherKey="ScanDateTime", IsForeignKey=true)]
		public Scan Scan
		{
			get
			{
				return this._Scan.Entity;
			}
			set
			{
				Scan previousValue = this._Scan.Entity;
				if (((previousValue != value) 
							|| (this._Scan.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Scan.Entity = null;
						previousValue.LogEntries.Remove(this);
					}
					this._Scan.Entity = value;
					if ((value != null))
					{
						value.LogEntries.Add(this);
						// The key is written to the field directly, bypassing the ScanDateTime
						// setter, whose guard would now throw; a Scan whose ScanDateTime is t
						// leaves this entry's ScanDateTime equal to t.
						this._ScanDateTime = value.ScanDateTime;
					}
					else
					{
						// Clearing the scan also clears the key, so the column is saved as NULL.
						this._ScanDateTime = default(Nullable<System.DateTime>);
					}
					this.SendPropertyChanged("Scan");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LogShortUniqueEntry_LogEntry", Storage="_LogShortUniqueEntry", ThisKey="LogShortUniqueEntryID", OtherKey="LogShortUniqueEntryID", IsForeignKey=true)]
		public LogShortUniqueEntry LogShortUniqueEntry
		{
			get
			{
				return this._LogShortUniqueEntry.Entity;
			}
			set
			{
				LogShortUniqueEntry previousValue = this._LogShortUniqueEntry.Entity;
				// Once this has run even once, LogShortUniqueEntryID can no longer be assigned
				// directly.
				if (((previousValue != value) 
							|| (this._LogShortUniqueEntry.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LogShortUniqueEntry.Entity = null;
						previousValue.LogEntries.Remove(this);
					}
					this._LogShortUniqueEntry.Entity = value;
					if ((value != null))
					{
						// Adding to the parent's set triggers its attach callback, which assigns
						// this property again with the same parent; the ref already holds that
						// parent by then, so the nested call finds no change and returns.
						value.LogEntries.Add(this);
						this._LogShortUniqueEntryID = value.LogShortUniqueEntryID;
					}
					else
					{
						// Setting null also empties the foreign key, so the entry is saved with no
						// LogShortUniqueEntry.
						this._LogShortUniqueEntryID = default(Nullable<int>);
					}
					this.SendPropertyChanged("LogShortUniqueEntry");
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
		/// Each attach callback runs when a child is added to its set and points the child's
		/// LogEntry at this entry; the matching detach callback clears it on removal.
		/// </summary>
		private void attach_OpticsCalTests(OpticsCalTest entity)
		{
			this.SendPropertyChanging();
			entity.LogEntry = this;
		}
		
		private void detach_OpticsCalTests(OpticsCalTest entity)
		{
			this.SendPropertyChanging();
			entity.LogEntry = null;
		}
		
		private void attach_FLRCalTests(FLRCalTest entity)
		{
			this.SendPropertyChanging();
			entity.LogEntry = this;
		}
		
		private void detach_FLRCalTests(FLRCalTest entity)
		{
			this.SendPropertyChanging();
			entity.LogEntry = null;
		}
		
		private void attach_SpatialCalTests(SpatialCalTest entity)
		{
			this.SendPropertyChanging();
			entity.LogEntry = this;
		}
		
		private void detach_SpatialCalTests(SpatialCalTest entity)
		{
			this.SendPropertyChanging();
			entity.LogEntry = null;
		}
	}
}
