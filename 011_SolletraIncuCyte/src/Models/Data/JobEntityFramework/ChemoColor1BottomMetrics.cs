/*
 * Maps one row of per-task metrics as a LINQ to SQL entity. The row uses the same JobTaskID as its
 * JobTasks parent, which makes a one-to-one link that JobTasks.ChemoColor1BottomMetrics mirrors
 * from the other side. Every setter skips unchanged values, raises PropertyChanging, writes the
 * field and then raises PropertyChanged, so a change tracker sees the old value first. The key may
 * be set directly only until a parent is loaded or assigned; after that only the JobTasks setter
 * moves it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class ChemoColor1BottomMetrics : IBasicColorMetricsEditable, IChannelMetrics, INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region PropertyChanging event
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Called before each field write, so listeners can still read the old value; one shared
		/// args object is passed for every property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
				PropertyChanging(this, emptyChangingEventArgs);
		}
        #endregion

        #region PropertyChanged event

        public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

        #endregion

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobTaskID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int JobTaskID
		{
			get
			{
				return this._JobTaskID;
			}
			set
			{
				// Equal values return early, so setting the current key again raises no events and
				// cannot throw.
				if ((this._JobTaskID != value))
				{
					// Once a parent is loaded or assigned, the key belongs to the association, so
					// a direct change throws rather than let key and parent disagree; assign
					// JobTasks instead.
					if (this._JobTasks.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobTaskID = value;
					this.SendPropertyChanged("JobTaskID");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Count", DbType = "Int NOT NULL")]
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

        /// <summary>
        /// No column Name is given, so the column is named after the property, Confluence_Percent,
        /// while the value is kept in _Confluence.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Confluence", DbType = "Real NOT NULL")]
        public float Confluence_Percent
        {
            get
            {
                return this._Confluence;
            }
            set
            {
                // Floats are compared with !=, and NaN never equals itself, so assigning NaN
                // raises both events even when the field already holds NaN.
                if ((this._Confluence != value))
                {
                    this.SendPropertyChanging();
                    this._Confluence = value;
                    this.SendPropertyChanged("Confluence_Percent");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MeanEccentricity", DbType = "Real NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MeanIntensity", DbType = "Real NOT NULL")]
        public float MeanIntensity
        {
            get
            {
                return this._MeanIntensity;
            }
            set
            {
                if ((this._MeanIntensity != value))
                {
                    this.SendPropertyChanging();
                    this._MeanIntensity = value;
                    this.SendPropertyChanged("MeanIntensity");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TotalIntegratedIntensity", DbType = "Real NOT NULL")]
        public float TotalIntegratedIntensity
        {
            get
            {
                return this._TotalIntegratedIntensity;
            }
            set
            {
                if ((this._TotalIntegratedIntensity != value))
                {
                    this.SendPropertyChanging();
                    this._TotalIntegratedIntensity = value;
                    this.SendPropertyChanged("TotalIntegratedIntensity");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ProcessedArea_umSq", DbType = "Real NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobTasks_ChemoColor1BottomMetrics", Storage="_JobTasks", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
		public JobTasks JobTasks
		{
			get
			{
				return this._JobTasks.Entity;
			}
			set
			{
				JobTasks previousValue = this._JobTasks.Entity;
				// Proceeds on a real change, and also when nothing has been loaded or assigned
				// yet, so assigning null to a fresh row still records the assignment and raises
				// events.
				if (((previousValue != value) 
							|| (this._JobTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Detaches the old parent on both sides, clearing this reference first and
						// then its back-reference, before the new parent is linked.
						this._JobTasks.Entity = null;
						previousValue.ChemoColor1BottomMetrics = null;
					}
					this._JobTasks.Entity = value;
					if ((value != null))
					{
						value.ChemoColor1BottomMetrics = this;
						// Writes the field rather than JobTaskID, whose setter would now throw
						// because the association holds a value, so no JobTaskID event is raised.
						// Example: assigning a parent with JobTaskID 42 makes this row's key 42.
						this._JobTaskID = value.JobTaskID;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._JobTaskID = default(int);
					}
					this.SendPropertyChanged("JobTasks");
				}
			}
		}

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _JobTaskID;

        private int _Count;

        private float _Confluence;

        private float _MeanEccentricity;

        private float _MeanIntensity;

        private float _TotalIntegratedIntensity;

        private float _ProcessedArea_umSq;

        private EntityRef<JobTasks> _JobTasks;

        public ChemoColor1BottomMetrics()
		{
			// A default EntityRef holds no parent and is not marked loaded or assigned, so
			// JobTaskID stays settable until JobTasks is set.
			this._JobTasks = default(EntityRef<JobTasks>);
		}
    }
}
