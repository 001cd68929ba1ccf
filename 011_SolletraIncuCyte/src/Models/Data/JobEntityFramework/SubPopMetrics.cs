/*
 * Maps one row of the SubPopMetrics table for LINQ to SQL, holding per job task and per Class a
 * count, areas, mean eccentricity and texture, mean and total FLR1, FLR2 and FLR3 intensity
 * figures, and four gate flags. The primary key is the pair JobTaskID and Class, so one job task
 * can own several rows, one for each Class value. The JobTasks association keeps this object in
 * the parent's SubPopMetrics collection. Each setter ignores equal values; otherwise it calls the
 * before-hook, raises PropertyChanging, writes the field, raises PropertyChanged naming the
 * property and calls the after-hook. Assigning JobTasks copies the parent's key into JobTaskID and
 * locks it against direct change.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	[Table()]
	public partial class SubPopMetrics: ISubPopMetricsEditable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single instance with an empty property name is passed with every PropertyChanging
		/// event, so handlers are told a change is coming but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _JobTaskID;

		private int _Count;

		private float _FitScore;

		private float _ProcessedArea_umSq;

		private float _MeanArea_umSq;

		private float _MeanEccentricity;

		private float _MeanTexture_au;

		private float _MeanFLR1Intensity_au;

		private float _MeanFLR1IntegratedIntensity_au;

		private float _TotalFLR1IntegratedIntensity_au;

		private float _MeanFLR2Intensity_au;

		private float _MeanFLR2IntegratedIntensity_au;

		private float _TotalFLR2IntegratedIntensity_au;

		/// <summary>
		/// Second half of the composite key together with _JobTaskID; rows for the same job task
		/// differ by this value.
		/// </summary>
		private int _Class;

		/// <summary>
		/// The four gate fields are plain bool, so a new object starts with every gate false.
		/// </summary>
		private bool _AreaGate;

		private bool _EccentricityGate;

		private bool _FLR1MeanIntensityGate;

		private bool _FLR2MeanIntensityGate;

		private float _MeanFLR3Intensity_au;

		private float _MeanFLR3IntegratedIntensity_au;
		
		private float _TotalFLR3IntegratedIntensity_au;
		
		private bool _FLR3MeanIntensityGate;

		/// <summary>
		/// Parent JobTasks row. Once it is loaded or assigned, JobTaskID must stay equal to that
		/// parent's key.
		/// </summary>
		private EntityRef<JobTasks> _JobTasks1;

    #region Extensibility Method Definitions
    /// <summary>
    /// A hook with no implementing declaration makes its call a no-op. The TotalArea_umSq hooks are
    /// named after the property, not after the field that backs it.
    /// </summary>
    partial void OnCreated();
    partial void OnJobTaskIDChanging(int value);
    partial void OnJobTaskIDChanged();
    partial void OnCountChanging(int value);
    partial void OnCountChanged();
    partial void OnTotalArea_umSqChanging(float value);
    partial void OnTotalArea_umSqChanged();
    partial void OnProcessedArea_umSqChanging(float value);
    partial void OnProcessedArea_umSqChanged();
    partial void OnMeanArea_umSqChanging(float value);
    partial void OnMeanArea_umSqChanged();
    partial void OnMeanEccentricityChanging(float value);
    partial void OnMeanEccentricityChanged();
    partial void OnMeanTexture_auChanging(float value);
    partial void OnMeanTexture_auChanged();
    partial void OnMeanFLR1Intensity_auChanging(float value);
    partial void OnMeanFLR1Intensity_auChanged();
    partial void OnMeanFLR1IntegratedIntensity_auChanging(float value);
    partial void OnMeanFLR1IntegratedIntensity_auChanged();
    partial void OnTotalFLR1IntegratedIntensity_auChanging(float value);
    partial void OnTotalFLR1IntegratedIntensity_auChanged();
    partial void OnMeanFLR2Intensity_auChanging(float value);
    partial void OnMeanFLR2Intensity_auChanged();
    partial void OnMeanFLR2IntegratedIntensity_auChanging(float value);
    partial void OnMeanFLR2IntegratedIntensity_auChanged();
    partial void OnTotalFLR2IntegratedIntensity_auChanging(float value);
    partial void OnTotalFLR2IntegratedIntensity_auChanged();
    partial void OnClassChanging(int value);
    partial void OnClassChanged();
    partial void OnAreaGateChanging(bool value);
    partial void OnAreaGateChanged();
    partial void OnEccentricityGateChanging(bool value);
    partial void OnEccentricityGateChanged();
    partial void OnFLR1MeanIntensityGateChanging(bool value);
    partial void OnFLR1MeanIntensityGateChanged();
    partial void OnFLR2MeanIntensityGateChanging(bool value);
    partial void OnFLR2MeanIntensityGateChanged();
    partial void OnMeanFLR3Intensity_auChanging(float value);
    partial void OnMeanFLR3Intensity_auChanged();
    partial void OnMeanFLR3IntegratedIntensity_auChanging(float value);
    partial void OnMeanFLR3IntegratedIntensity_auChanged();
    partial void OnTotalFLR3IntegratedIntensity_auChanging(float value);
    partial void OnTotalFLR3IntegratedIntensity_auChanged();
    partial void OnFLR3MeanIntensityGateChanging(bool value);
    partial void OnFLR3MeanIntensityGateChanged();
    #endregion
		
		public SubPopMetrics()
		{
			// A default EntityRef is neither loaded nor assigned, which leaves JobTaskID settable
			// on a new object until a parent is attached.
			this._JobTasks1 = default(EntityRef<JobTasks>);
			OnCreated();
		}
		
		/// <summary>
		/// First half of the composite key and the foreign key to JobTasks.
		/// </summary>
		[Column(Storage="_JobTaskID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// With a parent loaded or assigned, a different key would disagree with that
					// parent, so the setter throws. An equal value returns earlier without
					// reaching this check.
					if (this._JobTasks1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnJobTaskIDChanging(value);
					this.SendPropertyChanging();
					this._JobTaskID = value;
					this.SendPropertyChanged("JobTaskID");
					this.OnJobTaskIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The metric, gate and Class setters below share this shape. For float columns NaN never
		/// equals NaN, so re-assigning NaN raises both events and both hooks each time.
		/// </summary>
		[Column(Storage="_Count", DbType="Int NOT NULL")]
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
		
		/// <summary>
		/// The property TotalArea_umSq is backed by the field _FitScore. Through Storage, LINQ to
		/// SQL reads and writes that field directly when loading or saving, bypassing this setter.
		/// </summary>
		[Column(Storage="_FitScore", DbType="Real NOT NULL")]
		public float TotalArea_umSq
		{
			get
			{
				return this._FitScore;
			}
			set
			{
				// Changes made through the property are reported under the name TotalArea_umSq; no
				// event ever names _FitScore.
				if ((this._FitScore != value))
				{
					this.OnTotalArea_umSqChanging(value);
					this.SendPropertyChanging();
					this._FitScore = value;
					this.SendPropertyChanged("TotalArea_umSq");
					this.OnTotalArea_umSqChanged();
				}
			}
		}
		
		[Column(Storage="_ProcessedArea_umSq", DbType="Real NOT NULL")]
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
		
		[Column(Storage="_MeanArea_umSq", DbType="Real NOT NULL")]
		public float MeanArea_umSq
		{
			get
			{
				return this._MeanArea_umSq;
			}
			set
			{
				if ((this._MeanArea_umSq != value))
				{
					this.OnMeanArea_umSqChanging(value);
					this.SendPropertyChanging();
					this._MeanArea_umSq = value;
					this.SendPropertyChanged("MeanArea_umSq");
					this.OnMeanArea_umSqChanged();
				}
			}
		}
		
		[Column(Storage="_MeanEccentricity", DbType="Real NOT NULL")]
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
					this.OnMeanEccentricityChanging(value);
					this.SendPropertyChanging();
					this._MeanEccentricity = value;
					this.SendPropertyChanged("MeanEccentricity");
					this.OnMeanEccentricityChanged();
				}
			}
		}
		
		[Column(Storage="_MeanTexture_au", DbType="Real NOT NULL")]
		public float MeanTexture_au
		{
			get
			{
				return this._MeanTexture_au;
			}
			set
			{
				if ((this._MeanTexture_au != value))
				{
					this.OnMeanTexture_auChanging(value);
					this.SendPropertyChanging();
					this._MeanTexture_au = value;
					this.SendPropertyChanged("MeanTexture_au");
					this.OnMeanTexture_auChanged();
				}
			}
		}
		
		[Column(Storage="_MeanFLR1Intensity_au", DbType="Real NOT NULL")]
		public float MeanFLR1Intensity_au
		{
			get
			{
				return this._MeanFLR1Intensity_au;
			}
			set
			{
				if ((this._MeanFLR1Intensity_au != value))
				{
					this.OnMeanFLR1Intensity_auChanging(value);
					this.SendPropertyChanging();
					this._MeanFLR1Intensity_au = value;
					this.SendPropertyChanged("MeanFLR1Intensity_au");
					this.OnMeanFLR1Intensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_MeanFLR1IntegratedIntensity_au", DbType="Real NOT NULL")]
		public float MeanFLR1IntegratedIntensity_au
		{
			get
			{
				return this._MeanFLR1IntegratedIntensity_au;
			}
			set
			{
				if ((this._MeanFLR1IntegratedIntensity_au != value))
				{
					this.OnMeanFLR1IntegratedIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._MeanFLR1IntegratedIntensity_au = value;
					this.SendPropertyChanged("MeanFLR1IntegratedIntensity_au");
					this.OnMeanFLR1IntegratedIntensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_TotalFLR1IntegratedIntensity_au", DbType="Real NOT NULL")]
		public float TotalFLR1IntegratedIntensity_au
		{
			get
			{
				return this._TotalFLR1IntegratedIntensity_au;
			}
			set
			{
				if ((this._TotalFLR1IntegratedIntensity_au != value))
				{
					this.OnTotalFLR1IntegratedIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._TotalFLR1IntegratedIntensity_au = value;
					this.SendPropertyChanged("TotalFLR1IntegratedIntensity_au");
					this.OnTotalFLR1IntegratedIntensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_MeanFLR2Intensity_au", DbType="Real NOT NULL")]
		public float MeanFLR2Intensity_au
		{
			get
			{
				return this._MeanFLR2Intensity_au;
			}
			set
			{
				if ((this._MeanFLR2Intensity_au != value))
				{
					this.OnMeanFLR2Intensity_auChanging(value);
					this.SendPropertyChanging();
					this._MeanFLR2Intensity_au = value;
					this.SendPropertyChanged("MeanFLR2Intensity_au");
					this.OnMeanFLR2Intensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_MeanFLR2IntegratedIntensity_au", DbType="Real NOT NULL")]
		public float MeanFLR2IntegratedIntensity_au
		{
			get
			{
				return this._MeanFLR2IntegratedIntensity_au;
			}
			set
			{
				if ((this._MeanFLR2IntegratedIntensity_au != value))
				{
					this.OnMeanFLR2IntegratedIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._MeanFLR2IntegratedIntensity_au = value;
					this.SendPropertyChanged("MeanFLR2IntegratedIntensity_au");
					this.OnMeanFLR2IntegratedIntensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_TotalFLR2IntegratedIntensity_au", DbType="Real NOT NULL")]
		public float TotalFLR2IntegratedIntensity_au
		{
			get
			{
				return this._TotalFLR2IntegratedIntensity_au;
			}
			set
			{
				if ((this._TotalFLR2IntegratedIntensity_au != value))
				{
					this.OnTotalFLR2IntegratedIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._TotalFLR2IntegratedIntensity_au = value;
					this.SendPropertyChanged("TotalFLR2IntegratedIntensity_au");
					this.OnTotalFLR2IntegratedIntensity_auChanged();
				}
			}
		}
		
		/// <summary>
		/// Second key column. Unlike JobTaskID, its setter has no parent check, so Class can change
		/// whether or not a JobTasks row is attached.
		/// </summary>
		[Column(Storage="_Class", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Class
		{
			get
			{
				return this._Class;
			}
			set
			{
				if ((this._Class != value))
				{
					this.OnClassChanging(value);
					this.SendPropertyChanging();
					this._Class = value;
					this.SendPropertyChanged("Class");
					this.OnClassChanged();
				}
			}
		}
		
		/// <summary>
		/// AreaGate and EccentricityGate map to BIT columns declared without NOT NULL, while the
		/// FLR gates use BIT NOT NULL. All four properties are non-nullable bool.
		/// </summary>
		[Column(Storage="_AreaGate", DbType="BIT")]
		public bool AreaGate
		{
			get
			{
				return this._AreaGate;
			}
			set
			{
				if ((this._AreaGate != value))
				{
					this.OnAreaGateChanging(value);
					this.SendPropertyChanging();
					this._AreaGate = value;
					this.SendPropertyChanged("AreaGate");
					this.OnAreaGateChanged();
				}
			}
		}
		
		[Column(Storage="_EccentricityGate", DbType="BIT")]
		public bool EccentricityGate
		{
			get
			{
				return this._EccentricityGate;
			}
			set
			{
				if ((this._EccentricityGate != value))
				{
					this.OnEccentricityGateChanging(value);
					this.SendPropertyChanging();
					this._EccentricityGate = value;
					this.SendPropertyChanged("EccentricityGate");
					this.OnEccentricityGateChanged();
				}
			}
		}
		
		/// <summary>
		/// Gate for the FLR1 mean intensity, stored as a required BIT column. FLR2MeanIntensityGate
		/// and FLR3MeanIntensityGate follow the same pattern.
		/// </summary>
		[Column(Storage="_FLR1MeanIntensityGate", DbType="BIT NOT NULL")]
		public bool FLR1MeanIntensityGate
		{
			get
			{
				return this._FLR1MeanIntensityGate;
			}
			set
			{
				if ((this._FLR1MeanIntensityGate != value))
				{
					this.OnFLR1MeanIntensityGateChanging(value);
					this.SendPropertyChanging();
					this._FLR1MeanIntensityGate = value;
					this.SendPropertyChanged("FLR1MeanIntensityGate");
					this.OnFLR1MeanIntensityGateChanged();
				}
			}
		}
		
		[Column(Storage="_FLR2MeanIntensityGate", DbType="BIT NOT NULL")]
		public bool FLR2MeanIntensityGate
		{
			get
			{
				return this._FLR2MeanIntensityGate;
			}
			set
			{
				if ((this._FLR2MeanIntensityGate != value))
				{
					this.OnFLR2MeanIntensityGateChanging(value);
					this.SendPropertyChanging();
					this._FLR2MeanIntensityGate = value;
					this.SendPropertyChanged("FLR2MeanIntensityGate");
					this.OnFLR2MeanIntensityGateChanged();
				}
			}
		}
		
		/// <summary>
		/// The three FLR3 intensity columns and their gate come after the gates in this class but
		/// map like their FLR1 and FLR2 counterparts: Real NOT NULL and BIT NOT NULL.
		/// </summary>
		[Column(Storage="_MeanFLR3Intensity_au", DbType="Real NOT NULL")]
		public float MeanFLR3Intensity_au
		{
			get
			{
				return this._MeanFLR3Intensity_au;
			}
			set
			{
				if ((this._MeanFLR3Intensity_au != value))
				{
					this.OnMeanFLR3Intensity_auChanging(value);
					this.SendPropertyChanging();
					this._MeanFLR3Intensity_au = value;
					this.SendPropertyChanged("MeanFLR3Intensity_au");
					this.OnMeanFLR3Intensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_MeanFLR3IntegratedIntensity_au", DbType="Real NOT NULL")]
		public float MeanFLR3IntegratedIntensity_au
		{
			get
			{
				return this._MeanFLR3IntegratedIntensity_au;
			}
			set
			{
				if ((this._MeanFLR3IntegratedIntensity_au != value))
				{
					this.OnMeanFLR3IntegratedIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._MeanFLR3IntegratedIntensity_au = value;
					this.SendPropertyChanged("MeanFLR3IntegratedIntensity_au");
					this.OnMeanFLR3IntegratedIntensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_TotalFLR3IntegratedIntensity_au", DbType="Real NOT NULL")]
		public float TotalFLR3IntegratedIntensity_au
		{
			get
			{
				return this._TotalFLR3IntegratedIntensity_au;
			}
			set
			{
				if ((this._TotalFLR3IntegratedIntensity_au != value))
				{
					this.OnTotalFLR3IntegratedIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._TotalFLR3IntegratedIntensity_au = value;
					this.SendPropertyChanged("TotalFLR3IntegratedIntensity_au");
					this.OnTotalFLR3IntegratedIntensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_FLR3MeanIntensityGate", DbType="BIT NOT NULL")]
		public bool FLR3MeanIntensityGate
		{
			get
			{
				return this._FLR3MeanIntensityGate;
			}
			set
			{
				if ((this._FLR3MeanIntensityGate != value))
				{
					this.OnFLR3MeanIntensityGateChanging(value);
					this.SendPropertyChanging();
					this._FLR3MeanIntensityGate = value;
					this.SendPropertyChanged("FLR3MeanIntensityGate");
					this.OnFLR3MeanIntensityGateChanged();
				}
			}
		}
		
		/// <summary>
		/// Many-to-one link: the parent keeps these rows in a SubPopMetrics collection, so this
		/// setter removes and adds this object there instead of assigning a single back-reference.
		/// </summary>
		[Association(Name="JobTasks_SubPopMetrics", Storage="_JobTasks1", ThisKey="JobTaskID", OtherKey="JobTaskID", IsForeignKey=true)]
		public JobTasks JobTasks
		{
			get
			{
				return this._JobTasks1.Entity;
			}
			set
			{
				JobTasks previousValue = this._JobTasks1.Entity;
				// The body runs when the parent differs or when nothing is loaded or assigned yet.
				// For example, setting null on a new object writes 0 to JobTaskID and marks the
				// reference assigned, after which JobTaskID accepts only 0.
				if (((previousValue != value) 
							|| (this._JobTasks1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Leaving the old parent clears this side first, then removes this object from
					// the old parent's collection, so neither side keeps the link.
					if ((previousValue != null))
					{
						this._JobTasks1.Entity = null;
						previousValue.SubPopMetrics.Remove(this);
					}
					// The reference is set before the parent's collection is touched, so the new
					// parent already appears as this object's JobTasks when it is added.
					this._JobTasks1.Entity = value;
					if ((value != null))
					{
						// The key is written to the field because the JobTaskID setter would throw
						// now that a parent is assigned. Class is left as it was, so the row's key
						// becomes the new parent's JobTaskID with the existing Class, and only a
						// JobTasks change event is raised.
						value.SubPopMetrics.Add(this);
						this._JobTaskID = value.JobTaskID;

					}
					else
					{
						// Without a parent the key falls back to 0, while Class keeps its value.
						this._JobTaskID = default(int);
					}
					this.SendPropertyChanged("JobTasks");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Runs before any field is overwritten, always with the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments naming the changed property for each call, and does nothing when no
		/// handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
