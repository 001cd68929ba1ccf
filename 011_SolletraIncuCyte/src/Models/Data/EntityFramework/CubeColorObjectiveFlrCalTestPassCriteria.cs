/*
 * Maps one row of CubeColorObjectiveFlrCalTestPassCriterias, keyed by the pair ObjectiveID and
 * CubeColorID, holding flux limits and peak ratios for that pair. Each key is also a foreign key
 * with a matching association property holding the CubeColor or Objective entity, and those
 * setters keep the entity, the raw key and the parent's collection in step. Scalar setters skip
 * equal values; otherwise they run the Changing hook, PropertyChanging, the store,
 * PropertyChanged, then the Changed hook. A raw ID can change only while no parent entity is
 * loaded or assigned.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="CubeColorObjectiveFlrCalTestPassCriterias")]
	public partial class CubeColorObjectiveFlrCalTestPassCriteria : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ObjectiveID;
		
		private int _CubeColorID;
		
		private float _MaxFlux_numPerMs;
		
		private float _MinFlux_numPerMs;
		
		private System.Nullable<float> _PeakToCenterRatio;
		
		private float _PeakToCornerRatio;
		
		private EntityRef<CubeColor> _CubeColor;
		
		private EntityRef<Objective> _Objective;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnCubeColorIDChanging(int value);
    partial void OnCubeColorIDChanged();
    partial void OnMaxFlux_numPerMsChanging(float value);
    partial void OnMaxFlux_numPerMsChanged();
    partial void OnMinFlux_numPerMsChanging(float value);
    partial void OnMinFlux_numPerMsChanged();
    partial void OnObjectiveIDChanging(int value);
    partial void OnObjectiveIDChanged();
    partial void OnPeakToCenterRatioChanging(System.Nullable<float> value);
    partial void OnPeakToCenterRatioChanged();
    partial void OnPeakToCornerRatioChanging(float value);
    partial void OnPeakToCornerRatioChanged();
    #endregion
		
		public CubeColorObjectiveFlrCalTestPassCriteria()
		{
			// Resetting both references to their default leaves them unloaded and unassigned, so
			// the ID setters accept values until a parent entity is attached.
			this._CubeColor = default(EntityRef<CubeColor>);
			this._Objective = default(EntityRef<Objective>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectiveID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ObjectiveID
		{
			get
			{
				return this._ObjectiveID;
			}
			set
			{
				if ((this._ObjectiveID != value))
				{
					// Once the Objective reference is loaded or assigned, a raw key change would
					// disagree with the entity, so it throws; assign Objective instead, which
					// rewrites this key.
					if (this._Objective.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// A call to a partial method with no implementing part does nothing, so these
					// hooks have no effect unless another part of the class supplies them.
					this.OnObjectiveIDChanging(value);
					this.SendPropertyChanging();
					this._ObjectiveID = value;
					this.SendPropertyChanged("ObjectiveID");
					this.OnObjectiveIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeColorID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CubeColorID
		{
			get
			{
				return this._CubeColorID;
			}
			set
			{
				if ((this._CubeColorID != value))
				{
					if (this._CubeColor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCubeColorIDChanging(value);
					this.SendPropertyChanging();
					this._CubeColorID = value;
					this.SendPropertyChanged("CubeColorID");
					this.OnCubeColorIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxFlux_numPerMs", DbType="Real NOT NULL")]
		public float MaxFlux_numPerMs
		{
			get
			{
				return this._MaxFlux_numPerMs;
			}
			set
			{
				// Float equality is exact, so 1.0f to 1.0000001f counts as a change, and a NaN
				// never equals itself, so assigning NaN raises the events every time.
				if ((this._MaxFlux_numPerMs != value))
				{
					this.OnMaxFlux_numPerMsChanging(value);
					this.SendPropertyChanging();
					this._MaxFlux_numPerMs = value;
					this.SendPropertyChanged("MaxFlux_numPerMs");
					this.OnMaxFlux_numPerMsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinFlux_numPerMs", DbType="Real NOT NULL")]
		public float MinFlux_numPerMs
		{
			get
			{
				return this._MinFlux_numPerMs;
			}
			set
			{
				if ((this._MinFlux_numPerMs != value))
				{
					this.OnMinFlux_numPerMsChanging(value);
					this.SendPropertyChanging();
					this._MinFlux_numPerMs = value;
					this.SendPropertyChanged("MinFlux_numPerMs");
					this.OnMinFlux_numPerMsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PeakToCenterRatio", DbType="Real")]
		public System.Nullable<float> PeakToCenterRatio
		{
			get
			{
				return this._PeakToCenterRatio;
			}
			set
			{
				// Nullable comparison: null to null counts as equal and raises nothing, while null
				// to 2.5 or 2.5 to null counts as a change.
				if ((this._PeakToCenterRatio != value))
				{
					this.OnPeakToCenterRatioChanging(value);
					this.SendPropertyChanging();
					this._PeakToCenterRatio = value;
					this.SendPropertyChanged("PeakToCenterRatio");
					this.OnPeakToCenterRatioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PeakToCornerRatio", DbType="Real NOT NULL")]
		public float PeakToCornerRatio
		{
			get
			{
				return this._PeakToCornerRatio;
			}
			set
			{
				if ((this._PeakToCornerRatio != value))
				{
					this.OnPeakToCornerRatioChanging(value);
					this.SendPropertyChanging();
					this._PeakToCornerRatio = value;
					this.SendPropertyChanged("PeakToCornerRatio");
					this.OnPeakToCornerRatioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_CubeColorObjectiveFlrCalTestPassCriteria", Storage="_CubeColor", ThisKey="CubeColorID", OtherKey="CubeColorID", IsForeignKey=true)]
		public CubeColor CubeColor
		{
			get
			{
				return this._CubeColor.Entity;
			}
			set
			{
				CubeColor previousValue = this._CubeColor.Entity;
				// The second test runs the body even when the value matches, if the reference was
				// never loaded or assigned; assigning null to a fresh object therefore marks the
				// reference as assigned and sets CubeColorID to 0.
				if (((previousValue != value) 
							|| (this._CubeColor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before removal from the old parent's collection,
						// so a callback from that collection into this setter finds previous and
						// new values both null with the reference assigned, and returns at once.
						this._CubeColor.Entity = null;
						previousValue.CubeColorObjectiveFlrCalTestPassCriterias.Remove(this);
					}
					// Set before Add for the same reason: a callback assigning this parent again
					// finds the value already equal and does nothing.
					this._CubeColor.Entity = value;
					if ((value != null))
					{
						value.CubeColorObjectiveFlrCalTestPassCriterias.Add(this);
						// The key is written to the field directly, because the CubeColorID setter
						// would now throw since the reference is assigned; no CubeColorID events
						// are raised for it.
						this._CubeColorID = value.CubeColorID;
					}
					else
					{
						this._CubeColorID = default(int);
					}
					this.SendPropertyChanged("CubeColor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_CubeColorObjectiveFlrCalTestPassCriteria", Storage="_Objective", ThisKey="ObjectiveID", OtherKey="ObjectiveID", IsForeignKey=true)]
		public Objective Objective
		{
			get
			{
				return this._Objective.Entity;
			}
			set
			{
				Objective previousValue = this._Objective.Entity;
				if (((previousValue != value) 
							|| (this._Objective.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Objective.Entity = null;
						previousValue.CubeColorObjectiveFlrCalTestPassCriterias.Remove(this);
					}
					this._Objective.Entity = value;
					if ((value != null))
					{
						value.CubeColorObjectiveFlrCalTestPassCriterias.Add(this);
						// The key follows the assigned Objective in the same way, and clearing the
						// reference resets ObjectiveID to 0.
						this._ObjectiveID = value.ObjectiveID;
					}
					else
					{
						this._ObjectiveID = default(int);
					}
					this.SendPropertyChanged("Objective");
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
