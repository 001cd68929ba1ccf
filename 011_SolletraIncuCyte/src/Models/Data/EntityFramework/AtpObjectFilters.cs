/*
 * Maps one database row of optional lower and upper float bounds, keyed by a database-generated
 * integer, to an object that LINQ to SQL can track. With no name given in the Table attribute,
 * LINQ to SQL uses the class name as the table name. Every column setter follows the same
 * sequence: compare, run the partial Changing hook, raise PropertyChanging, store, raise
 * PropertyChanged, then run the partial Changed hook. The DataContext relies on that
 * PropertyChanging signal to learn that the entity is about to change. The one-to-one AtpProcDefs
 * link also writes this object into the related AtpProcDef, so both sides refer to each other.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Table()]
	public partial class AtpObjectFilters : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance with an empty property name is shared by every object and every setter.
		/// PropertyChanging is used only to say that something is about to change, so reusing it
		/// avoids creating new event args on each assignment.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Stays 0 on a new object until the database supplies the identity value; IsDbGenerated
		/// tells LINQ to SQL not to send it on insert.
		/// </summary>
		private int _AtpObjectFilterID;
		
		/// <summary>
		/// All fourteen bounds are nullable float columns of SQL type real; null maps to SQL NULL,
		/// and 0 is a distinct, real bound.
		/// </summary>
		private System.Nullable<float> _MinArea_umSq;
		
		private System.Nullable<float> _MaxArea_umSq;
		
		private System.Nullable<float> _MinEccentricity;
		
		private System.Nullable<float> _MaxEccentricity;
		
		private System.Nullable<float> _MinFretMeanIntensity_au;
		
		private System.Nullable<float> _MaxFretMeanIntensity_au;
		
		private System.Nullable<float> _MinFretIntegratedIntensity_au;
		
		private System.Nullable<float> _MaxFretIntegratedIntensity_au;
		
		private System.Nullable<float> _MinAcceptorMeanIntensity_au;
		
		private System.Nullable<float> _MaxAcceptorMeanIntensity_au;
		
		private System.Nullable<float> _MinAcceptorIntegratedIntensity_au;
		
		private System.Nullable<float> _MaxAcceptorIntegratedIntensity_au;
		
		private System.Nullable<float> _MinAtpRatio;
		
		private System.Nullable<float> _MaxAtpRatio;
		
		/// <summary>
		/// Holds at most one related AtpProcDef; a default EntityRef has neither loaded nor been
		/// assigned a value, and the AtpProcDefs setter checks for this.
		/// </summary>
		private EntityRef<AtpProcDef> _AtpProcDefs;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// These partial methods are hooks for another part of this partial class; a call to one
		/// that has no body is dropped, so the setters pay nothing for hooks that are never
		/// written.
		/// </summary>
		partial void OnCreated();
		partial void OnAtpObjectFilterIDChanging(int value);
		partial void OnAtpObjectFilterIDChanged();
		partial void OnMinArea_umSqChanging(System.Nullable<float> value);
		partial void OnMinArea_umSqChanged();
		partial void OnMaxArea_umSqChanging(System.Nullable<float> value);
		partial void OnMaxArea_umSqChanged();
		partial void OnMinEccentricityChanging(System.Nullable<float> value);
		partial void OnMinEccentricityChanged();
		partial void OnMaxEccentricityChanging(System.Nullable<float> value);
		partial void OnMaxEccentricityChanged();
		partial void OnMinFretMeanIntensity_auChanging(System.Nullable<float> value);
		partial void OnMinFretMeanIntensity_auChanged();
		partial void OnMaxFretMeanIntensity_auChanging(System.Nullable<float> value);
		partial void OnMaxFretMeanIntensity_auChanged();
		partial void OnMinFretIntegratedIntensity_auChanging(System.Nullable<float> value);
		partial void OnMinFretIntegratedIntensity_auChanged();
		partial void OnMaxFretIntegratedIntensity_auChanging(System.Nullable<float> value);
		partial void OnMaxFretIntegratedIntensity_auChanged();
		partial void OnMinAcceptorMeanIntensity_auChanging(System.Nullable<float> value);
		partial void OnMinAcceptorMeanIntensity_auChanged();
		partial void OnMaxAcceptorMeanIntensity_auChanging(System.Nullable<float> value);
		partial void OnMaxAcceptorMeanIntensity_auChanged();
		partial void OnMinAcceptorIntegratedIntensity_auChanging(System.Nullable<float> value);
		partial void OnMinAcceptorIntegratedIntensity_auChanged();
		partial void OnMaxAcceptorIntegratedIntensity_auChanging(System.Nullable<float> value);
		partial void OnMaxAcceptorIntegratedIntensity_auChanged();
		partial void OnMinAtpRatioChanging(System.Nullable<float> value);
		partial void OnMinAtpRatioChanged();
		partial void OnMaxAtpRatioChanging(System.Nullable<float> value);
		partial void OnMaxAtpRatioChanged();
		#endregion
		
		public AtpObjectFilters()
		{
			// Starts the reference in its unloaded, unassigned state before OnCreated runs, so a
			// hook that inspects AtpProcDefs sees that state.
			this._AtpProcDefs = default(EntityRef<AtpProcDef>);
			// Runs last, after every field has its starting value.
			OnCreated();
		}
		
		[Column(Storage="_AtpObjectFilterID", DbType="int NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AtpObjectFilterID
		{
			get
			{
				return this._AtpObjectFilterID;
			}
			set
			{
				// Assigning the value already held does nothing: no hooks, no events, and no
				// change for the DataContext to record.
				if ((this._AtpObjectFilterID != value))
				{
					// The Changing hook and SendPropertyChanging run before the field is written,
					// so both still see the old value; PropertyChanged and the Changed hook run
					// after, when the new value is in place.
					this.OnAtpObjectFilterIDChanging(value);
					this.SendPropertyChanging();
					this._AtpObjectFilterID = value;
					this.SendPropertyChanged("AtpObjectFilterID");
					this.OnAtpObjectFilterIDChanged();
				}
			}
		}
		
		[Column(Storage="_MinArea_umSq", DbType="real")]
		public System.Nullable<float> MinArea_umSq
		{
			get
			{
				return this._MinArea_umSq;
			}
			set
			{
				// Nullable comparison is lifted: null equals null, and null differs from 0.
				// float.NaN never equals itself, so assigning NaN over NaN raises the events every
				// time.
				if ((this._MinArea_umSq != value))
				{
					this.OnMinArea_umSqChanging(value);
					this.SendPropertyChanging();
					this._MinArea_umSq = value;
					this.SendPropertyChanged("MinArea_umSq");
					this.OnMinArea_umSqChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored independently of MinArea_umSq; the setter does not compare the two bounds, so any
		/// order between them is possible.
		/// </summary>
		[Column(Storage="_MaxArea_umSq", DbType="real")]
		public System.Nullable<float> MaxArea_umSq
		{
			get
			{
				return this._MaxArea_umSq;
			}
			set
			{
				if ((this._MaxArea_umSq != value))
				{
					this.OnMaxArea_umSqChanging(value);
					this.SendPropertyChanging();
					this._MaxArea_umSq = value;
					this.SendPropertyChanged("MaxArea_umSq");
					this.OnMaxArea_umSqChanged();
				}
			}
		}
		
		[Column(Storage="_MinEccentricity", DbType="real")]
		public System.Nullable<float> MinEccentricity
		{
			get
			{
				return this._MinEccentricity;
			}
			set
			{
				if ((this._MinEccentricity != value))
				{
					this.OnMinEccentricityChanging(value);
					this.SendPropertyChanging();
					this._MinEccentricity = value;
					this.SendPropertyChanged("MinEccentricity");
					this.OnMinEccentricityChanged();
				}
			}
		}
		
		[Column(Storage="_MaxEccentricity", DbType="real")]
		public System.Nullable<float> MaxEccentricity
		{
			get
			{
				return this._MaxEccentricity;
			}
			set
			{
				if ((this._MaxEccentricity != value))
				{
					this.OnMaxEccentricityChanging(value);
					this.SendPropertyChanging();
					this._MaxEccentricity = value;
					this.SendPropertyChanged("MaxEccentricity");
					this.OnMaxEccentricityChanged();
				}
			}
		}
		
		[Column(Storage="_MinFretMeanIntensity_au", DbType="real")]
		public System.Nullable<float> MinFretMeanIntensity_au
		{
			get
			{
				return this._MinFretMeanIntensity_au;
			}
			set
			{
				if ((this._MinFretMeanIntensity_au != value))
				{
					this.OnMinFretMeanIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._MinFretMeanIntensity_au = value;
					this.SendPropertyChanged("MinFretMeanIntensity_au");
					this.OnMinFretMeanIntensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_MaxFretMeanIntensity_au", DbType="real")]
		public System.Nullable<float> MaxFretMeanIntensity_au
		{
			get
			{
				return this._MaxFretMeanIntensity_au;
			}
			set
			{
				if ((this._MaxFretMeanIntensity_au != value))
				{
					this.OnMaxFretMeanIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._MaxFretMeanIntensity_au = value;
					this.SendPropertyChanged("MaxFretMeanIntensity_au");
					this.OnMaxFretMeanIntensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_MinFretIntegratedIntensity_au", DbType="real")]
		public System.Nullable<float> MinFretIntegratedIntensity_au
		{
			get
			{
				return this._MinFretIntegratedIntensity_au;
			}
			set
			{
				if ((this._MinFretIntegratedIntensity_au != value))
				{
					this.OnMinFretIntegratedIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._MinFretIntegratedIntensity_au = value;
					this.SendPropertyChanged("MinFretIntegratedIntensity_au");
					this.OnMinFretIntegratedIntensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_MaxFretIntegratedIntensity_au", DbType="real")]
		public System.Nullable<float> MaxFretIntegratedIntensity_au
		{
			get
			{
				return this._MaxFretIntegratedIntensity_au;
			}
			set
			{
				if ((this._MaxFretIntegratedIntensity_au != value))
				{
					this.OnMaxFretIntegratedIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._MaxFretIntegratedIntensity_au = value;
					this.SendPropertyChanged("MaxFretIntegratedIntensity_au");
					this.OnMaxFretIntegratedIntensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_MinAcceptorMeanIntensity_au", DbType="real")]
		public System.Nullable<float> MinAcceptorMeanIntensity_au
		{
			get
			{
				return this._MinAcceptorMeanIntensity_au;
			}
			set
			{
				if ((this._MinAcceptorMeanIntensity_au != value))
				{
					this.OnMinAcceptorMeanIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._MinAcceptorMeanIntensity_au = value;
					this.SendPropertyChanged("MinAcceptorMeanIntensity_au");
					this.OnMinAcceptorMeanIntensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_MaxAcceptorMeanIntensity_au", DbType="real")]
		public System.Nullable<float> MaxAcceptorMeanIntensity_au
		{
			get
			{
				return this._MaxAcceptorMeanIntensity_au;
			}
			set
			{
				if ((this._MaxAcceptorMeanIntensity_au != value))
				{
					this.OnMaxAcceptorMeanIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._MaxAcceptorMeanIntensity_au = value;
					this.SendPropertyChanged("MaxAcceptorMeanIntensity_au");
					this.OnMaxAcceptorMeanIntensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_MinAcceptorIntegratedIntensity_au", DbType="real")]
		public System.Nullable<float> MinAcceptorIntegratedIntensity_au
		{
			get
			{
				return this._MinAcceptorIntegratedIntensity_au;
			}
			set
			{
				if ((this._MinAcceptorIntegratedIntensity_au != value))
				{
					this.OnMinAcceptorIntegratedIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._MinAcceptorIntegratedIntensity_au = value;
					this.SendPropertyChanged("MinAcceptorIntegratedIntensity_au");
					this.OnMinAcceptorIntegratedIntensity_auChanged();
				}
			}
		}
		
		[Column(Storage="_MaxAcceptorIntegratedIntensity_au", DbType="real")]
		public System.Nullable<float> MaxAcceptorIntegratedIntensity_au
		{
			get
			{
				return this._MaxAcceptorIntegratedIntensity_au;
			}
			set
			{
				if ((this._MaxAcceptorIntegratedIntensity_au != value))
				{
					this.OnMaxAcceptorIntegratedIntensity_auChanging(value);
					this.SendPropertyChanging();
					this._MaxAcceptorIntegratedIntensity_au = value;
					this.SendPropertyChanged("MaxAcceptorIntegratedIntensity_au");
					this.OnMaxAcceptorIntegratedIntensity_auChanged();
				}
			}
		}
		
		/// <summary>
		/// Same setter sequence as the other bounds; each property raises PropertyChanged with its
		/// own name.
		/// </summary>
		[Column(Storage="_MinAtpRatio", DbType="real")]
		public System.Nullable<float> MinAtpRatio
		{
			get
			{
				return this._MinAtpRatio;
			}
			set
			{
				if ((this._MinAtpRatio != value))
				{
					this.OnMinAtpRatioChanging(value);
					this.SendPropertyChanging();
					this._MinAtpRatio = value;
					this.SendPropertyChanged("MinAtpRatio");
					this.OnMinAtpRatioChanged();
				}
			}
		}
		
		[Column(Storage="_MaxAtpRatio", DbType="real")]
		public System.Nullable<float> MaxAtpRatio
		{
			get
			{
				return this._MaxAtpRatio;
			}
			set
			{
				if ((this._MaxAtpRatio != value))
				{
					this.OnMaxAtpRatioChanging(value);
					this.SendPropertyChanging();
					this._MaxAtpRatio = value;
					this.SendPropertyChanged("MaxAtpRatio");
					this.OnMaxAtpRatioChanged();
				}
			}
		}
		
		// Has One
		[Association(Name="AtpObjectFilters_AtpProcDef", Storage="_AtpProcDefs", ThisKey="AtpObjectFilterID", OtherKey="AtpObjectFilterID", IsUnique=true, IsForeignKey=false)]
		public AtpProcDef AtpProcDefs
		{
			get
			{
				// For an attached entity with deferred loading, reading Entity can make the
				// DataContext fetch the related row on first access.
				return this._AtpProcDefs.Entity;
			}
			set
			{
				AtpProcDef previousValue = this._AtpProcDefs.Entity;
				// The body also runs when the new value equals the current one, if the reference
				// has never been loaded or assigned. Setting null on an untouched reference
				// therefore still marks it as assigned.
				if (((previousValue != value) 
							|| (this._AtpProcDefs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is emptied before the old partner's AtpObjectFilters is set to
						// null, and the new value is stored before value.AtpObjectFilters is set
						// to this. As a result, each write to the other side sees this object's
						// current state.
						this._AtpProcDefs.Entity = null;
						previousValue.AtpObjectFilters = null;
					}
					this._AtpProcDefs.Entity = value;
					if ((value != null))
					{
						// IsForeignKey is false and both keys are AtpObjectFilterID, so the key
						// value lives on the AtpProcDef side; this setter changes no key field
						// here.
						value.AtpObjectFilters = this;
					}
					this.SendPropertyChanged("AtpProcDefs");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event only when there are subscribers, because a field-like event is null
		/// when nothing is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notice, this builds new args carrying the property name; the
		/// association setter passes "AtpProcDefs".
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
