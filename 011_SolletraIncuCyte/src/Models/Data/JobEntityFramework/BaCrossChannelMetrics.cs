/*
 * Maps a table row of per-job-task metrics (count, confluence percentage, processed area) for LINQ
 * to SQL, keyed by JobTaskID, which is both the primary key and the foreign key to JobTasks. Each
 * column setter skips equal values; otherwise it calls a partial pre-hook, raises
 * PropertyChanging, writes the field, raises PropertyChanged, then calls a post-hook. The JobTasks
 * association sets the parent's BaCrossChannelMetrics back-reference and copies the parent's key
 * into JobTaskID.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;


namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class BaCrossChannelMetrics : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event. No allocation happens per change, but listeners cannot tell which property is
		/// changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobTaskID;
		
		private int _Count;
		
		private float _Confluence_Percent;
		
		private float _ProcessedArea_umSq;
		
		/// <summary>
		/// Stays empty until LINQ to SQL loads the related row or the JobTasks setter assigns one.
		/// </summary>
		private EntityRef<JobTasks> _JobTasks;

		public BaCrossChannelMetrics()
		{
			_JobTasks = default(EntityRef<JobTasks>);
			OnCreated();
		}
		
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
					// Once the parent is loaded or assigned, the key must follow the parent's key,
					// so a direct change throws. Reassign JobTasks instead.
					if (this._JobTasks.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnJobTaskIDChanging(value);
					// Raised before the write, so a change tracker can still capture the old
					// value.
					this.SendPropertyChanging();
					this._JobTaskID = value;
					this.SendPropertyChanged("JobTaskID");
					this.OnJobTaskIDChanged();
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
					this.OnCountChanging(value);
					this.SendPropertyChanging();
					this._Count = value;
					this.SendPropertyChanged("Count");
					this.OnCountChanged();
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
				// With float inequality, NaN never equals NaN, so assigning NaN again still raises
				// both events.
				if ((this._Confluence_Percent != value))
				{
					this.OnConfluence_PercentChanging(value);
					this.SendPropertyChanging();
					this._Confluence_Percent = value;
					this.SendPropertyChanged("Confluence_Percent");
					this.OnConfluence_PercentChanged();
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
					this.OnProcessedArea_umSqChanging(value);
					this.SendPropertyChanging();
					this._ProcessedArea_umSq = value;
					this.SendPropertyChanged("ProcessedArea_umSq");
					this.OnProcessedArea_umSqChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_BaCrossChannelMetrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
		public JobTasks JobTasks
		{
			get
			{
				return this._JobTasks.Entity;
			}
			set
			{
				JobTasks previousValue = this._JobTasks.Entity;
				// The second test lets the first assignment go through even when both the old and
				// new values are null, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._JobTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._JobTasks.Entity = null;
						// Detaches the old parent so it no longer points back to this row.
						previousValue.BaCrossChannelMetrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.BaCrossChannelMetrics = this;
                        // Writes the field directly rather than through JobTaskID, whose setter
                        // would throw now that the reference is assigned. No JobTaskID events or
                        // hooks run.
                        _JobTaskID = value.JobTaskID;
                    }
                    else
                    {
                        // Clearing the parent resets the key to 0.
                        _JobTaskID = default(int);
					}
					this.SendPropertyChanged("JobTasks");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		#region Extensibility Method Definitions
		/// <summary>
		/// These hooks do nothing unless another part of this partial class implements them.
		/// </summary>
		partial void OnCreated();
		partial void OnJobTaskIDChanging(int value);
		partial void OnJobTaskIDChanged();
		partial void OnCountChanging(int value);
		partial void OnCountChanged();
		partial void OnConfluence_PercentChanging(float value);
		partial void OnConfluence_PercentChanged();
		partial void OnProcessedArea_umSqChanging(float value);
		partial void OnProcessedArea_umSqChanged();
		#endregion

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
				// Unlike PropertyChanging, each call builds new args that carry the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
