/*
 * Maps one ProcDefMetrics row to a tracked object. The row describes a numerator and a
 * denominator, each given by four integer IDs for classification, channel, type and value,
 * together with a normalization mode, an optional scan time, a name, a last-modified time, a units
 * option and two optional cube colour keys. Three many-to-one links tie the row to a required
 * ProcDef and to up to two CubeColor rows. Each link setter keeps three things in step: the
 * reference, the matching key field, and the parent's child collection. The scalar setters for
 * those keys refuse any change once their reference is loaded or assigned, so a relationship that
 * already has an entity must be changed through the entity property.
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

	[Table(Name="ProcDefMetrics")]
	public partial class ProcDefMetric : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args, because the changing notice does not need to name the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key. AutoSync.OnInsert makes LINQ to SQL read the generated value back into
		/// this field after the row is inserted.
		/// </summary>
		private int _ProcDefMetricID;
		
		/// <summary>
		/// Key of the owning ProcDef. The ProcDef setter writes this field directly, which skips
		/// the ProcDefID setter together with its hooks and events.
		/// </summary>
		private int _ProcDefID;
		
		/// <summary>
		/// The four numerator IDs are non-null ints; nothing here checks them against any other
		/// table.
		/// </summary>
		private int _NumMetricClassificationID;
		
		private int _NumMetricChannelID;
		
		private int _NumMetricTypeID;
		
		private int _NumMetricValueID;
		
		/// <summary>
		/// The four denominator IDs mirror the numerator set and are mapped the same way.
		/// </summary>
		private int _DenomMetricClassificationID;
		
		private int _DenomMetricChannelID;
		
		private int _DenomMetricTypeID;
		
		private int _DenomMetricValueID;
		
		private int _ScanNormalizationModeID;
		
		/// <summary>
		/// Null maps to SQL NULL, which is the only way to express that no scan time is set.
		/// </summary>
		private System.Nullable<System.DateTime> _NormalizationScanDateTime;
		
		/// <summary>
		/// The 100-character limit exists only in the column type; the setter does not check
		/// length.
		/// </summary>
		private string _Name;
		
		/// <summary>
		/// No code in this class sets this on change; it keeps whatever a caller assigns.
		/// </summary>
		private System.DateTime _LastModified;
		
		private int _UnitsOptionID;
		
		/// <summary>
		/// Optional CubeColor key for the numerator; null means no colour. It is kept in step by
		/// the NumOverlapMetricCubeColor setter.
		/// </summary>
		private System.Nullable<int> _NumOverlapMetricCubeColorID;
		
		/// <summary>
		/// Optional CubeColor key for the denominator, kept in step by the
		/// DenomOverlapMetricCubeColor setter.
		/// </summary>
		private System.Nullable<int> _DenomOverlapMetricCubeColorID;
		
		/// <summary>
		/// The three references start unloaded; the key setters below test HasLoadedOrAssignedValue
		/// on them.
		/// </summary>
		private EntityRef<ProcDef> _ProcDef;

		private EntityRef<CubeColor> _NumOverlapMetricCubeColor;

		private EntityRef<CubeColor> _DenomOverlapMetricCubeColor;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnProcDefMetricIDChanging(int value);
		partial void OnProcDefMetricIDChanged();
		partial void OnProcDefIDChanging(int value);
		partial void OnProcDefIDChanged();
		partial void OnNumMetricClassificationIDChanging(int value);
		partial void OnNumMetricClassificationIDChanged();
		partial void OnNumMetricChannelIDChanging(int value);
		partial void OnNumMetricChannelIDChanged();
		partial void OnNumMetricTypeIDChanging(int value);
		partial void OnNumMetricTypeIDChanged();
		partial void OnNumMetricValueIDChanging(int value);
		partial void OnNumMetricValueIDChanged();
		partial void OnDenomMetricClassificationIDChanging(int value);
		partial void OnDenomMetricClassificationIDChanged();
		partial void OnDenomMetricChannelIDChanging(int value);
		partial void OnDenomMetricChannelIDChanged();
		partial void OnDenomMetricTypeIDChanging(int value);
		partial void OnDenomMetricTypeIDChanged();
		partial void OnDenomMetricValueIDChanging(int value);
		partial void OnDenomMetricValueIDChanged();
		partial void OnScanNormalizationModeIDChanging(int value);
		partial void OnScanNormalizationModeIDChanged();
		partial void OnNormalizationScanDateTimeChanging(System.Nullable<System.DateTime> value);
		partial void OnNormalizationScanDateTimeChanged();
		partial void OnNameChanging(string value);
		partial void OnNameChanged();
		partial void OnLastModifiedChanging(System.DateTime value);
		partial void OnLastModifiedChanged();
		partial void OnUnitsOptionIDChanging(int value);
		partial void OnUnitsOptionIDChanged();
		partial void OnNumOverlapMetricCubeColorIDChanging(System.Nullable<int> value);
		partial void OnNumOverlapMetricCubeColorIDChanged();
		partial void OnDenomOverlapMetricCubeColorIDChanging(System.Nullable<int> value);
		partial void OnDenomOverlapMetricCubeColorIDChanged();
		#endregion

		public ProcDefMetric()
		{
			// Puts all three references in the unloaded, unassigned state before OnCreated, so the
			// key setters accept values until a reference is loaded or assigned.
			this._ProcDef = default(EntityRef<ProcDef>);
			this._NumOverlapMetricCubeColor = default(EntityRef<CubeColor>);
			this._DenomOverlapMetricCubeColor = default(EntityRef<CubeColor>);
			OnCreated();
		}
		
		[Column(Storage="_ProcDefMetricID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProcDefMetricID
		{
			get
			{
				return this._ProcDefMetricID;
			}
			set
			{
				// The equality guard means re-assigning the same value raises no events and
				// records no change.
				if ((this._ProcDefMetricID != value))
				{
					this.OnProcDefMetricIDChanging(value);
					this.SendPropertyChanging();
					this._ProcDefMetricID = value;
					this.SendPropertyChanged("ProcDefMetricID");
					this.OnProcDefMetricIDChanged();
				}
			}
		}
		
		[Column(Storage="_ProcDefID", DbType="Int NOT NULL")]
		public int ProcDefID
		{
			get
			{
				return this._ProcDefID;
			}
			set
			{
				if ((this._ProcDefID != value))
				{
					// Once ProcDef has been loaded or assigned, the key can change only through
					// the ProcDef property. Example: after metric.ProcDef = p with p.ProcDefID 7,
					// setting ProcDefID to 8 throws ForeignKeyReferenceAlreadyHasValueException.
					// Setting it to 7 does not throw, because the equality check returns first.
					if (this._ProcDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The Changing hook and PropertyChanging run before the write, so both see the
					// old key; the Changed hook runs after the new key is stored.
					this.OnProcDefIDChanging(value);
					this.SendPropertyChanging();
					this._ProcDefID = value;
					this.SendPropertyChanged("ProcDefID");
					this.OnProcDefIDChanged();
				}
			}
		}
		
		[Column(Storage="_NumMetricClassificationID", DbType="Int NOT NULL")]
		public int NumMetricClassificationID
		{
			get
			{
				return this._NumMetricClassificationID;
			}
			set
			{
				// The remaining plain int columns use the same guard-then-notify sequence without
				// a reference check.
				if ((this._NumMetricClassificationID != value))
				{
					this.OnNumMetricClassificationIDChanging(value);
					this.SendPropertyChanging();
					this._NumMetricClassificationID = value;
					this.SendPropertyChanged("NumMetricClassificationID");
					this.OnNumMetricClassificationIDChanged();
				}
			}
		}
		
		[Column(Storage="_NumMetricChannelID", DbType="Int NOT NULL")]
		public int NumMetricChannelID
		{
			get
			{
				return this._NumMetricChannelID;
			}
			set
			{
				if ((this._NumMetricChannelID != value))
				{
					this.OnNumMetricChannelIDChanging(value);
					this.SendPropertyChanging();
					this._NumMetricChannelID = value;
					this.SendPropertyChanged("NumMetricChannelID");
					this.OnNumMetricChannelIDChanged();
				}
			}
		}
		
		[Column(Storage="_NumMetricTypeID", DbType="Int NOT NULL")]
		public int NumMetricTypeID
		{
			get
			{
				return this._NumMetricTypeID;
			}
			set
			{
				if ((this._NumMetricTypeID != value))
				{
					this.OnNumMetricTypeIDChanging(value);
					this.SendPropertyChanging();
					this._NumMetricTypeID = value;
					this.SendPropertyChanged("NumMetricTypeID");
					this.OnNumMetricTypeIDChanged();
				}
			}
		}
		
		[Column(Storage="_NumMetricValueID", DbType="Int NOT NULL")]
		public int NumMetricValueID
		{
			get
			{
				return this._NumMetricValueID;
			}
			set
			{
				if ((this._NumMetricValueID != value))
				{
					this.OnNumMetricValueIDChanging(value);
					this.SendPropertyChanging();
					this._NumMetricValueID = value;
					this.SendPropertyChanged("NumMetricValueID");
					this.OnNumMetricValueIDChanged();
				}
			}
		}
		
		[Column(Storage="_DenomMetricClassificationID", DbType="Int NOT NULL")]
		public int DenomMetricClassificationID
		{
			get
			{
				return this._DenomMetricClassificationID;
			}
			set
			{
				if ((this._DenomMetricClassificationID != value))
				{
					this.OnDenomMetricClassificationIDChanging(value);
					this.SendPropertyChanging();
					this._DenomMetricClassificationID = value;
					this.SendPropertyChanged("DenomMetricClassificationID");
					this.OnDenomMetricClassificationIDChanged();
				}
			}
		}
		
		[Column(Storage="_DenomMetricChannelID", DbType="Int NOT NULL")]
		public int DenomMetricChannelID
		{
			get
			{
				return this._DenomMetricChannelID;
			}
			set
			{
				if ((this._DenomMetricChannelID != value))
				{
					this.OnDenomMetricChannelIDChanging(value);
					this.SendPropertyChanging();
					this._DenomMetricChannelID = value;
					this.SendPropertyChanged("DenomMetricChannelID");
					this.OnDenomMetricChannelIDChanged();
				}
			}
		}
		
		[Column(Storage="_DenomMetricTypeID", DbType="Int NOT NULL")]
		public int DenomMetricTypeID
		{
			get
			{
				return this._DenomMetricTypeID;
			}
			set
			{
				if ((this._DenomMetricTypeID != value))
				{
					this.OnDenomMetricTypeIDChanging(value);
					this.SendPropertyChanging();
					this._DenomMetricTypeID = value;
					this.SendPropertyChanged("DenomMetricTypeID");
					this.OnDenomMetricTypeIDChanged();
				}
			}
		}
		
		[Column(Storage="_DenomMetricValueID", DbType="Int NOT NULL")]
		public int DenomMetricValueID
		{
			get
			{
				return this._DenomMetricValueID;
			}
			set
			{
				if ((this._DenomMetricValueID != value))
				{
					this.OnDenomMetricValueIDChanging(value);
					this.SendPropertyChanging();
					this._DenomMetricValueID = value;
					this.SendPropertyChanged("DenomMetricValueID");
					this.OnDenomMetricValueIDChanged();
				}
			}
		}
		
		[Column(Storage="_ScanNormalizationModeID", DbType="Int NOT NULL")]
		public int ScanNormalizationModeID
		{
			get
			{
				return this._ScanNormalizationModeID;
			}
			set
			{
				if ((this._ScanNormalizationModeID != value))
				{
					this.OnScanNormalizationModeIDChanging(value);
					this.SendPropertyChanging();
					this._ScanNormalizationModeID = value;
					this.SendPropertyChanged("ScanNormalizationModeID");
					this.OnScanNormalizationModeIDChanged();
				}
			}
		}
		
		[Column(Storage="_NormalizationScanDateTime", DbType="DateTime NULL")]
		public System.Nullable<System.DateTime> NormalizationScanDateTime
		{
			get
			{
				return this._NormalizationScanDateTime;
			}
			set
			{
				// Lifted comparison: null equals null, and null differs from any date, so a change
				// from a date to null does raise the events.
				if ((this._NormalizationScanDateTime != value))
				{
					this.OnNormalizationScanDateTimeChanging(value);
					this.SendPropertyChanging();
					this._NormalizationScanDateTime = value;
					this.SendPropertyChanged("NormalizationScanDateTime");
					this.OnNormalizationScanDateTimeChanged();
				}
			}
		}
		
		[Column(Storage="_Name", DbType="NVarChar(100) NULL")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// String != compares text, not references, so assigning equal text held in a
				// different string object does nothing.
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[Column(Storage="_LastModified", DbType="DateTime NOT NULL")]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				// DateTime equality compares ticks only; assigning the same instant with a
				// different Kind is treated as no change and is not stored.
				if ((this._LastModified != value))
				{
					this.OnLastModifiedChanging(value);
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
					this.OnLastModifiedChanged();
				}
			}
		}
		
		[Column(Storage="_UnitsOptionID", DbType="Int NOT NULL")]
		public int UnitsOptionID
		{
			get
			{
				return this._UnitsOptionID;
			}
			set
			{
				if ((this._UnitsOptionID != value))
				{
					this.OnUnitsOptionIDChanging(value);
					this.SendPropertyChanging();
					this._UnitsOptionID = value;
					this.SendPropertyChanged("UnitsOptionID");
					this.OnUnitsOptionIDChanged();
				}
			}
		}
		
		[Column(Storage="_NumOverlapMetricCubeColorID", DbType="INT")]
		public System.Nullable<int> NumOverlapMetricCubeColorID
		{
			get
			{
				return this._NumOverlapMetricCubeColorID;
			}
			set
			{
				if ((this._NumOverlapMetricCubeColorID != value))
				{
					// Same rule as ProcDefID: once NumOverlapMetricCubeColor is loaded or
					// assigned, changing the key here throws, and the link must be changed through
					// the entity.
					if (this._NumOverlapMetricCubeColor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnNumOverlapMetricCubeColorIDChanging(value);
					this.SendPropertyChanging();
					this._NumOverlapMetricCubeColorID = value;
					this.SendPropertyChanged("NumOverlapMetricCubeColorID");
					this.OnNumOverlapMetricCubeColorIDChanged();
				}
			}
		}
		
		[Column(Storage="_DenomOverlapMetricCubeColorID", DbType="INT")]
		public System.Nullable<int> DenomOverlapMetricCubeColorID
		{
			get
			{
				return this._DenomOverlapMetricCubeColorID;
			}
			set
			{
				if ((this._DenomOverlapMetricCubeColorID != value))
				{
					// Guards the denominator colour key against the DenomOverlapMetricCubeColor
					// reference in the same way.
					if (this._DenomOverlapMetricCubeColor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnDenomOverlapMetricCubeColorIDChanging(value);
					this.SendPropertyChanging();
					this._DenomOverlapMetricCubeColorID = value;
					this.SendPropertyChanged("DenomOverlapMetricCubeColorID");
					this.OnDenomOverlapMetricCubeColorIDChanged();
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey true means this row holds the key (ProcDefID) that points at
		/// ProcDef.ProcDefID.
		/// </summary>
		[Association(Name="ProcDef_ProcDefMetric", Storage="_ProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsForeignKey=true)]
		public ProcDef ProcDef
		{
			get
			{
				return this._ProcDef.Entity;
			}
			set
			{
				ProcDef previousValue = this._ProcDef.Entity;
				// The body also runs for an equal value while the reference is untouched, so even
				// assigning null marks it assigned and locks the ProcDefID setter.
				if (((previousValue != value) 
							|| (this._ProcDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's ProcDefMetrics.Remove,
						// and the new one is stored before Add, so each collection change sees
						// this object's current link.
						this._ProcDef.Entity = null;
						previousValue.ProcDefMetrics.Remove(this);
					}
					this._ProcDef.Entity = value;
					if ((value != null))
					{
						value.ProcDefMetrics.Add(this);
						// The parent's key is copied at this moment; if the parent is new and its
						// identity is not yet generated, the value copied is whatever that object
						// holds now.
						this._ProcDefID = value.ProcDefID;
					}
					else
					{
						// Detaching sets the key to 0, because the int field cannot hold null.
						this._ProcDefID = default(int);
					}
					this.SendPropertyChanged("ProcDef");
				}
			}
		}
		
		/// <summary>
		/// The numerator colour link adds this metric to the colour's ProcDefMetrics collection.
		/// </summary>
		[Association(Name="CubeColor_ProcDefMetric", Storage="_NumOverlapMetricCubeColor", ThisKey="NumOverlapMetricCubeColorID", OtherKey="CubeColorID", IsForeignKey=true)]
		public CubeColor NumOverlapMetricCubeColor
		{
			get
			{
				return this._NumOverlapMetricCubeColor.Entity;
			}
			set
			{
				CubeColor previousValue = this._NumOverlapMetricCubeColor.Entity;
				if (((previousValue != value) 
							|| (this._NumOverlapMetricCubeColor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._NumOverlapMetricCubeColor.Entity = null;
						previousValue.ProcDefMetrics.Remove(this);
					}
					this._NumOverlapMetricCubeColor.Entity = value;
					if ((value != null))
					{
						value.ProcDefMetrics.Add(this);
						this._NumOverlapMetricCubeColorID = value.CubeColorID;
					}
					else
					{
						// Detaching the numerator colour sets its key to null, because the column
						// is nullable.
						this._NumOverlapMetricCubeColorID = default(Nullable<int>);
					}
					this.SendPropertyChanged("NumOverlapMetricCubeColor");
				}
			}
		}
		
		/// <summary>
		/// The denominator link uses a separate collection, ProcDefMetrics1. A colour used as both
		/// numerator and denominator therefore lists this metric once in each collection.
		/// </summary>
		[Association(Name="CubeColor_ProcDefMetric1", Storage="_DenomOverlapMetricCubeColor", ThisKey="DenomOverlapMetricCubeColorID", OtherKey="CubeColorID", IsForeignKey=true)]
		public CubeColor DenomOverlapMetricCubeColor
		{
			get
			{
				return this._DenomOverlapMetricCubeColor.Entity;
			}
			set
			{
				CubeColor previousValue = this._DenomOverlapMetricCubeColor.Entity;
				if (((previousValue != value) 
							|| (this._DenomOverlapMetricCubeColor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DenomOverlapMetricCubeColor.Entity = null;
						// Removal and addition go through ProcDefMetrics1, not ProcDefMetrics, so
						// the two colour links never touch each other's collection.
						previousValue.ProcDefMetrics1.Remove(this);
					}
					this._DenomOverlapMetricCubeColor.Entity = value;
					if ((value != null))
					{
						value.ProcDefMetrics1.Add(this);
						this._DenomOverlapMetricCubeColorID = value.CubeColorID;
					}
					else
					{
						this._DenomOverlapMetricCubeColorID = default(Nullable<int>);
					}
					this.SendPropertyChanged("DenomOverlapMetricCubeColor");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// No event is raised when nothing is subscribed, because the event field is null then.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates args carrying the name; link setters pass the association property name, not the
		/// key field name.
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
