/*
 * Maps one row of the AlysJobScanDateTimes table for LINQ to SQL. The row holds a scan time for
 * one AlysJob, the DataLocation it belongs to, an optional artifacts size and a creation time.
 * Each setter raises PropertyChanging before writing its field and PropertyChanged after, and only
 * when the value really differs. The int foreign keys and the AlysJob and DataLocation references
 * are kept in step: assigning a reference copies the parent's key into the int field and updates
 * the parent's AlysJobScanDateTimes collection. Once a reference is loaded or assigned, its int
 * key can no longer be set directly.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="AlysJobScanDateTimes")]
	public class AlysJobScanDateTime : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One static instance is shared by every object and passed on each PropertyChanging raise;
		/// its empty name reports no single property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _JobScanDateTimeID;
		private int _JobID;
		private DateTime _ScanDateTime;
		private Nullable<long> _ArtifactsSize_bytes;
		private int _DataLocationID;
		private DateTime _CreatedAt;
		private EntityRef<AlysJob> _Job;
		private EntityRef<DataLocation> _DataLocation;
		/// <summary>
		/// Both references start as default structs that are neither loaded nor assigned, so
		/// AlysJobID and DataLocationID can still be written directly on a new object.
		/// </summary>
		public AlysJobScanDateTime()
		{
			this._Job = default(EntityRef<AlysJob>);
			this._DataLocation = default(EntityRef<DataLocation>);
		}
		/// <summary>
		/// The database generates this identity key. AutoSync.OnInsert copies the generated value
		/// back after insert, so a new object reads 0 until it is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobScanDateTimeID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AlysJobScanDateTimeID
		{
			get
			{
				return this._JobScanDateTimeID;
			}
			set
			{
				if ((this._JobScanDateTimeID != value))
				{
					this.SendPropertyChanging();
					this._JobScanDateTimeID = value;
					this.SendPropertyChanged("AlysJobScanDateTimeID");
				}
			}
		}
		/// <summary>
		/// Once the AlysJob reference is loaded or assigned, changing this int throws. Change the
		/// job through the AlysJob property instead, which rewrites this field itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobID", DbType="Int NOT NULL")]
		public int AlysJobID
		{
			get
			{
				return this._JobID;
			}
			set
			{
				if ((this._JobID != value))
				{
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobID = value;
					this.SendPropertyChanged("AlysJobID");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanDateTime", DbType="DateTime NOT NULL")]
		public DateTime ScanDateTime
		{
			get
			{
				return this._ScanDateTime;
			}
			set
			{
				if ((this._ScanDateTime != value))
				{
					this.SendPropertyChanging();
					this._ScanDateTime = value;
					this.SendPropertyChanged("ScanDateTime");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArtifactsSize_bytes", DbType="BigInt")]
		public Nullable<long> ArtifactsSize_bytes
		{
			get
			{
				return this._ArtifactsSize_bytes;
			}
			set
			{
				// Lifted comparison: null against null counts as no change, so no events fire.
				if ((this._ArtifactsSize_bytes != value))
				{
					this.SendPropertyChanging();
					this._ArtifactsSize_bytes = value;
					this.SendPropertyChanged("ArtifactsSize_bytes");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataLocationID", DbType="Int NOT NULL")]
		public int DataLocationID
		{
			get
			{
				return this._DataLocationID;
			}
			set
			{
				if ((this._DataLocationID != value))
				{
					if (this._DataLocation.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DataLocationID = value;
					this.SendPropertyChanged("DataLocationID");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedAt", DbType="DateTime NOT NULL")]
		public DateTime CreatedAt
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
		/// Moves this row from the old job's AlysJobScanDateTimes to the new job's and copies that
		/// job's AlysJobID; assigning null resets the key to 0. The HasLoadedOrAssignedValue test
		/// lets a first assignment of null run even though the getter already returns null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AlysJob_AlysJobScanDateTime", Storage="_Job", ThisKey="AlysJobID", OtherKey="AlysJobID", IsForeignKey=true)]
		public AlysJob AlysJob
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				AlysJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so a callback that sets this
						// property back to null finds previous equal to value and returns without
						// recursing.
						this._Job.Entity = null;
						previousValue.AlysJobScanDateTimes.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.AlysJobScanDateTimes.Add(this);
						this._JobID = value.AlysJobID;
					}
					else
					{
						this._JobID = default(int);
					}
					this.SendPropertyChanged("AlysJob");
				}
			}
		}
		
		/// <summary>
		/// Follows the same steps as AlysJob, keeping DataLocationID and
		/// DataLocation.AlysJobScanDateTimes in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DataLocation_AlysJobScanDateTime", Storage="_DataLocation", ThisKey="DataLocationID", OtherKey="DataLocationID", IsForeignKey=true)]
		public DataLocation DataLocation
		{
			get
			{
				return this._DataLocation.Entity;
			}
			set
			{
				DataLocation previousValue = this._DataLocation.Entity;
				if (((previousValue != value) 
							|| (this._DataLocation.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DataLocation.Entity = null;
						previousValue.AlysJobScanDateTimes.Remove(this);
					}
					this._DataLocation.Entity = value;
					if ((value != null))
					{
						value.AlysJobScanDateTimes.Add(this);
						this._DataLocationID = value.DataLocationID;
					}
					else
					{
						this._DataLocationID = default(int);
					}
					this.SendPropertyChanged("DataLocation");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is raised before the field is overwritten, so a listener can still read the old
		/// value.
		/// </summary>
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
	}
}
