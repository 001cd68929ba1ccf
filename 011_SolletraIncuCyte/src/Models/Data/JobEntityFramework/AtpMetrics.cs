/*
 * Stores one row of aggregate measurements keyed by JobTaskID and links it one-to-one with its
 * JobTasks entity. Every setter first compares, then raises PropertyChanging before the write and
 * PropertyChanged after it. This is the pattern that lets LINQ to SQL learn of changes without
 * keeping copies of original values. The JobTasks setter keeps both sides in step: it detaches the
 * old task, attaches the new one and copies the new task's id into the key field.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class AtpMetrics : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every object and every property, because the changing event
		/// here never names the property that is changing. This saves an allocation on each set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private int _JobTaskID;

		private int _Count;

		private float _Confluence_Percent;

		private float _ProcessedArea_umSq;

		private float _MeanEccentricity;

		private float _MeanFretIntensity;

		private float _TotalFretIntegratedIntensity_au;

		private float _MeanAcceptorIntensity;

		private float _TotalAcceptorIntegratedIntensity_au;

		private float _MeanAtpRatio;

		private EntityRef<JobTasks> _JobTasks;

		public AtpMetrics()
		{
			// Starts the association as an empty EntityRef with no loaded or assigned value, which
			// is the state that the JobTaskID and JobTasks setters test.
			this._JobTasks = default(EntityRef<JobTasks>);
		}

		/// <summary>
		/// JobTaskID is both the primary key and the foreign key to JobTasks, so LINQ to SQL
		/// identifies each object by its job task id.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobTaskID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int JobTaskID
		{
			get
			{
				return this._JobTaskID;
			}
			set
			{
				if ((this._JobTaskID != value))
				{
					// Once a JobTasks entity has been loaded or assigned, the key must come from
					// it. Changing the id alone would leave the key and the association
					// disagreeing, so the set is rejected.
					if (this._JobTasks.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The throw above happens before any event, so a rejected set notifies nobody.
					// Raising this event before the write lets a listener still see the old state.
					this.SendPropertyChanging();
					this._JobTaskID = value;
					this.SendPropertyChanged("JobTaskID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count", DbType="Int NOT NULL")]
		public int Count
		{
			get
			{
				return this._Count;
			}
			set
			{
				if ((this._Count != value))
				{
					this.SendPropertyChanging();
					this._Count = value;
					this.SendPropertyChanged("Count");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Confluence_Percent", DbType="Real NOT NULL")]
		public float Confluence_Percent
		{
			get
			{
				return this._Confluence_Percent;
			}
			set
			{
				if ((this._Confluence_Percent != value))
				{
					this.SendPropertyChanging();
					this._Confluence_Percent = value;
					this.SendPropertyChanged("Confluence_Percent");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessedArea_umSq", DbType="Real NOT NULL")]
		public float ProcessedArea_umSq
		{
			get
			{
				return this._ProcessedArea_umSq;
			}
			set
			{
				if ((this._ProcessedArea_umSq != value))
				{
					this.SendPropertyChanging();
					this._ProcessedArea_umSq = value;
					this.SendPropertyChanged("ProcessedArea_umSq");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanEccentricity", DbType="Real NOT NULL")]
		public float MeanEccentricity
		{
			get
			{
				return this._MeanEccentricity;
			}
			set
			{
				if ((this._MeanEccentricity != value))
				{
					this.SendPropertyChanging();
					this._MeanEccentricity = value;
					this.SendPropertyChanged("MeanEccentricity");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanFretIntensity", DbType="Real NOT NULL")]
		public float MeanFretIntensity
		{
			get
			{
				return this._MeanFretIntensity;
			}
			set
			{
				if ((this._MeanFretIntensity != value))
				{
					this.SendPropertyChanging();
					this._MeanFretIntensity = value;
					this.SendPropertyChanged("MeanFretIntensity");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalFretIntegratedIntensity_au", DbType="Real NOT NULL")]
		public float TotalFretIntegratedIntensity_au
		{
			get
			{
				return this._TotalFretIntegratedIntensity_au;
			}
			set
			{
				if ((this._TotalFretIntegratedIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._TotalFretIntegratedIntensity_au = value;
					this.SendPropertyChanged("TotalFretIntegratedIntensity_au");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanAcceptorIntensity", DbType="Real NOT NULL")]
		public float MeanAcceptorIntensity
		{
			get
			{
				return this._MeanAcceptorIntensity;
			}
			set
			{
				if ((this._MeanAcceptorIntensity != value))
				{
					this.SendPropertyChanging();
					this._MeanAcceptorIntensity = value;
					this.SendPropertyChanged("MeanAcceptorIntensity");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAcceptorIntegratedIntensity_au", DbType="Real NOT NULL")]
		public float TotalAcceptorIntegratedIntensity_au
		{
			get
			{
				return this._TotalAcceptorIntegratedIntensity_au;
			}
			set
			{
				if ((this._TotalAcceptorIntegratedIntensity_au != value))
				{
					this.SendPropertyChanging();
					this._TotalAcceptorIntegratedIntensity_au = value;
					this.SendPropertyChanged("TotalAcceptorIntegratedIntensity_au");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MeanAtpRatio", DbType="Real NOT NULL")]
		public float MeanAtpRatio
		{
			get
			{
				return this._MeanAtpRatio;
			}
			set
			{
				if ((this._MeanAtpRatio != value))
				{
					this.SendPropertyChanging();
					this._MeanAtpRatio = value;
					this.SendPropertyChanged("MeanAtpRatio");
				}
			}
		}

		/// <summary>
		/// ThisKey and OtherKey both name JobTaskID, which pairs this row with the JobTasks row
		/// that has the same id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_AtpMetrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
		public JobTasks JobTasks
		{
			get
			{
				return this._JobTasks.Entity;
			}
			set
			{
				JobTasks previousValue = this._JobTasks.Entity;
				// The second test lets the body run even when both sides are null, as when a new
				// object's first assignment is null. That assignment still marks the reference as
				// assigned and resets the key to 0.
				if (((previousValue != value) 
							|| (this._JobTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the old task's AtpMetrics is set to null. If
						// that setter calls back into this property, the previous value it sees is
						// already null.
						this._JobTasks.Entity = null;
						previousValue.AtpMetrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.AtpMetrics = this;
						// The key is written to the field directly, bypassing the JobTaskID setter
						// and its exception. For example, attaching a task whose JobTaskID is 7
						// sets _JobTaskID to 7 with no JobTaskID change event.
						this._JobTaskID = value.JobTaskID;
					}
					else
					{
						// Detaching resets the key to 0, the int default.
						this._JobTaskID = default(int);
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built on each call because, unlike the changing event, this
				// one carries the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
