/*
 * Maps one row of the AlysJobColors table for LINQ to SQL. The row is a per-colour-channel record
 * of an AlysJob, keyed by the job ID plus ColorChannelTypeID, and holds an on/off flag, a name and
 * optional background image dimensions. Every setter compares first, raises PropertyChanging,
 * writes the field, then raises PropertyChanged, so equal assignments stay silent. The AlysJob
 * property keeps the reference, the job's AlysJobColors collection and the AlysJobID column in
 * step. Once that reference is loaded or assigned, the raw ID can no longer be set directly.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="AlysJobColors")]
	public class AlysJobColor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument object with an empty property name is raised for every
		/// PropertyChanging, so handlers learn that something on this row is about to change, not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AlysJobID;
		
		private int _ColorChannelTypeID;
		
		private bool _IsOn;
		
		private String _Name;
		
		private System.Nullable<int> _BackgroundImage_Width_pixels;
		
		private System.Nullable<int> _BackgroundImage_Height_pixels;
		
		private EntityRef<AlysJob> _AlysJob;
		
		/// <summary>
		/// default(EntityRef&lt;AlysJob&gt;) is an unloaded, unassigned reference, so
		/// HasLoadedOrAssignedValue stays false until a load or an AlysJob assignment, and
		/// AlysJobID can be set freely on a new row.
		/// </summary>
		public AlysJobColor()
		{
			this._AlysJob = default(EntityRef<AlysJob>);
		}
		
		/// <summary>
		/// First half of the composite key; with ColorChannelTypeID it allows one row per job per
		/// channel.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlysJobID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int AlysJobID
		{
			get
			{
				return this._AlysJobID;
			}
			set
			{
				if ((this._AlysJobID != value))
				{
					// Once the AlysJob reference holds a loaded or assigned entity, a bare ID
					// change would disagree with it, so the setter throws; change the job through
					// the AlysJob property instead.
					if (this._AlysJob.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AlysJobID = value;
					this.SendPropertyChanged("AlysJobID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorChannelTypeID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int ColorChannelTypeID
		{
			get
			{
				return this._ColorChannelTypeID;
			}
			set
			{
				if ((this._ColorChannelTypeID != value))
				{
					this.SendPropertyChanging();
					this._ColorChannelTypeID = value;
					this.SendPropertyChanged("ColorChannelTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOn", DbType="BIT NOT NULL")]
		public bool IsOn
		{
			get
			{
				return this._IsOn;
			}
			set
			{
				if ((this._IsOn != value))
				{
					this.SendPropertyChanging();
					this._IsOn = value;
					this.SendPropertyChanged("IsOn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVARCHAR(50)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		/// <summary>
		/// Null stores SQL NULL in this INT column; != on Nullable&lt;int&gt; treats null and a
		/// number as different, so going from 512 to null raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackgroundImage_Width_pixels", DbType="INT")]
		public System.Nullable<int> BackgroundImage_Width_pixels
		{
			get
			{
				return this._BackgroundImage_Width_pixels;
			}
			set
			{
				if ((this._BackgroundImage_Width_pixels != value))
				{
					this.SendPropertyChanging();
					this._BackgroundImage_Width_pixels = value;
					this.SendPropertyChanged("BackgroundImage_Width_pixels");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackgroundImage_Height_pixels", DbType="INT")]
		public System.Nullable<int> BackgroundImage_Height_pixels
		{
			get
			{
				return this._BackgroundImage_Height_pixels;
			}
			set
			{
				if ((this._BackgroundImage_Height_pixels != value))
				{
					this.SendPropertyChanging();
					this._BackgroundImage_Height_pixels = value;
					this.SendPropertyChanged("BackgroundImage_Height_pixels");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AlysJob_AlysJobColor", Storage="_AlysJob", ThisKey="AlysJobID", OtherKey="AlysJobID", IsForeignKey=true, DeleteOnNull=true)]
		public AlysJob AlysJob
		{
			get
			{
				return this._AlysJob.Entity;
			}
			set
			{
				AlysJob previousValue = this._AlysJob.Entity;
				// The second test lets the body run even when the same value is assigned to a
				// never-loaded reference, such as null on a fresh row, which leaves the reference
				// marked as assigned.
				if (((previousValue != value) 
							|| (this._AlysJob.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The row is detached first: the reference is nulled, then the row leaves the
					// old job's AlysJobColors, and only then is the new job stored and joined.
					if ((previousValue != null))
					{
						this._AlysJob.Entity = null;
						previousValue.AlysJobColors.Remove(this);
					}
					this._AlysJob.Entity = value;
					if ((value != null))
					{
						value.AlysJobColors.Add(this);
						// Copying the key keeps the column in step with the reference: assigning a
						// job whose AlysJobID is 7 sets this row's AlysJobID to 7 without passing
						// through the guarded setter.
						this._AlysJobID = value.AlysJobID;
					}
					else
					{
						// With no job the key falls back to 0; because the association is marked
						// DeleteOnNull, LINQ to SQL deletes this row on submit instead of keeping
						// it without a parent.
						this._AlysJobID = default(int);
					}
					this.SendPropertyChanged("AlysJob");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each field write, so a change tracker can record the old state first.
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
