namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

    [global::System.Data.Linq.Mapping.TableAttribute()]
	public class BackgroundImageInfos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _BackSubImageInfoID;
		
		private byte _ScanVesselColorImageTypeID;
		
		private byte _ImageFileTypeID;
		
		private EntityRef<JobTasks> _JobTasks;
		
		public BackgroundImageInfos()
		{
			this._JobTasks = default(EntityRef<JobTasks>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackSubImageInfoID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int JobTaskID
		{
			get
			{
				return this._BackSubImageInfoID;
			}
			set
			{
				if ((this._BackSubImageInfoID != value))
				{
					if (this._JobTasks.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BackSubImageInfoID = value;
					this.SendPropertyChanged("JobTaskID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanVesselColorImageTypeID", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
		public byte ScanVesselColorImageTypeID
		{
			get
			{
				return this._ScanVesselColorImageTypeID;
			}
			set
			{
				if ((this._ScanVesselColorImageTypeID != value))
				{
					this.SendPropertyChanging();
					this._ScanVesselColorImageTypeID = value;
					this.SendPropertyChanged("ScanVesselColorImageTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageFileTypeID", DbType="TinyInt NOT NULL")]
		public byte ImageFileTypeID
		{
			get
			{
				return this._ImageFileTypeID;
			}
			set
			{
				if ((this._ImageFileTypeID != value))
				{
					this.SendPropertyChanging();
					this._ImageFileTypeID = value;
					this.SendPropertyChanged("ImageFileTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_BackgroundImageInfos", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
		public JobTasks JobTasks
		{
			get
			{
				return this._JobTasks.Entity;
			}
			set
			{
				JobTasks previousValue = this._JobTasks.Entity;
				if (((previousValue != value) 
							|| (this._JobTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._JobTasks.Entity = null;
						previousValue.BackgroundImageInfos = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.BackgroundImageInfos = this;
						this._BackSubImageInfoID = value.JobTaskID;
					}
					else
					{
						this._BackSubImageInfoID = default(int);
					}
					this.SendPropertyChanged("JobTasks");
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
	}
}
#pragma warning restore 1591
