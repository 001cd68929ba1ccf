/*
 * Maps one row of the SpatialCalTests table for LINQ to SQL: a database-generated key, a Position
 * byte, a ConfirmTest flag, a timestamp, a Result flag and foreign keys to an objective and a log
 * entry. Every setter ignores equal values and otherwise raises PropertyChanging, writes the field
 * and raises PropertyChanged. Each link pairs a scalar ID with an EntityRef; assigning the
 * association moves this entity between the SpatialCalTests collections of the old and new
 * entities and copies the key, while the raw ID setter throws once the reference is loaded or
 * assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="SpatialCalTests")]
	public class SpatialCalTest : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Reused for every PropertyChanging event; the empty property name tells listeners nothing
		/// about which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CalTestID;
		
		/// <summary>
		/// Storage for ObjectiveID; its column and the Objective association both refer to the
		/// property name rather than to this field.
		/// </summary>
		private int _ObjectiveMagnificationTypeID;

		private byte _Position;
		
		private bool _ConfirmTest;
		
		private System.DateTime _DateTime;
		
		private bool _Result;
		
		private int _EntryID;
		
		private EntityRef<Objective> _Objective;
		
		private EntityRef<LogEntry> _LogEntry;
		
		/// <summary>
		/// Both references start empty and unassigned, leaving ObjectiveID and LogEntryID writable
		/// until an association is loaded or assigned.
		/// </summary>
		public SpatialCalTest()
		{
			this._Objective = default(EntityRef<Objective>);
			this._LogEntry = default(EntityRef<LogEntry>);
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The database generates this identity value on insert, and AutoSync.OnInsert writes it
		/// back into the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalTestID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SpatialCalTestID
		{
			get
			{
				return this._CalTestID;
			}
			set
			{
				if ((this._CalTestID != value))
				{
					this.SendPropertyChanging();
					this._CalTestID = value;
					this.SendPropertyChanged("SpatialCalTestID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectiveMagnificationTypeID", DbType="Int NOT NULL")]
		public int ObjectiveID
		{
			get
			{
				return this._ObjectiveMagnificationTypeID;
			}
			set
			{
				if ((this._ObjectiveMagnificationTypeID != value))
				{
					// Throws ForeignKeyReferenceAlreadyHasValueException for a different ID once
					// the Objective reference is loaded or assigned; set the Objective property
					// instead.
					if (this._Objective.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ObjectiveMagnificationTypeID = value;
					this.SendPropertyChanged("ObjectiveID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Position", DbType="TinyInt NOT NULL")]
		public byte Position
		{
			get
			{
				return this._Position;
			}
			set
			{
				if ((this._Position != value))
				{
					this.SendPropertyChanging();
					this._Position = value;
					this.SendPropertyChanged("Position");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfirmTest", DbType="Bit NOT NULL")]
		public bool ConfirmTest
		{
			get
			{
				return this._ConfirmTest;
			}
			set
			{
				if ((this._ConfirmTest != value))
				{
					this.SendPropertyChanging();
					this._ConfirmTest = value;
					this.SendPropertyChanged("ConfirmTest");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTime", DbType="DateTime NOT NULL")]
		public System.DateTime DateTime
		{
			get
			{
				return this._DateTime;
			}
			set
			{
				// DateTime equality compares ticks and ignores Kind, so a change of Kind alone
				// raises no events.
				if ((this._DateTime != value))
				{
					this.SendPropertyChanging();
					this._DateTime = value;
					this.SendPropertyChanged("DateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Result", DbType="Bit NOT NULL")]
		public bool Result
		{
			get
			{
				return this._Result;
			}
			set
			{
				if ((this._Result != value))
				{
					this.SendPropertyChanging();
					this._Result = value;
					this.SendPropertyChanged("Result");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntryID", DbType="Int NOT NULL")]
		public int LogEntryID
		{
			get
			{
				return this._EntryID;
			}
			set
			{
				if ((this._EntryID != value))
				{
					// The log entry link follows the same rule: after the reference is loaded or
					// assigned, only the LogEntry property may change this ID.
					if (this._LogEntry.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EntryID = value;
					this.SendPropertyChanged("LogEntryID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_SpatialCalTest", Storage="_Objective", ThisKey="ObjectiveID", OtherKey="ObjectiveID", IsForeignKey=true)]
		public Objective Objective
		{
			get
			{
				return this._Objective.Entity;
			}
			set
			{
				Objective previousValue = this._Objective.Entity;
				// Runs when the objective differs or the reference has never been loaded or
				// assigned, so a first assignment of null still goes through and sets ObjectiveID
				// to 0.
				if (((previousValue != value) 
							|| (this._Objective.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove lets a callback that assigns null
						// to this property find nothing to change and return.
						this._Objective.Entity = null;
						previousValue.SpatialCalTests.Remove(this);
					}
					this._Objective.Entity = value;
					if ((value != null))
					{
						value.SpatialCalTests.Add(this);
						// The key follows the objective: one with ObjectiveID 4 makes this row's
						// ObjectiveID 4, written to the field directly because the ObjectiveID
						// setter would throw here.
						this._ObjectiveMagnificationTypeID = value.ObjectiveID;
					}
					else
					{
						this._ObjectiveMagnificationTypeID = default(int);
					}
					this.SendPropertyChanged("Objective");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LogEntry_SpatialCalTest", Storage="_LogEntry", ThisKey="LogEntryID", OtherKey="LogEntryID", IsForeignKey=true)]
		public LogEntry LogEntry
		{
			get
			{
				return this._LogEntry.Entity;
			}
			set
			{
				LogEntry previousValue = this._LogEntry.Entity;
				// Same guard and detach-then-attach order as the Objective setter, working on the
				// log entry's SpatialCalTests collection.
				if (((previousValue != value) 
							|| (this._LogEntry.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LogEntry.Entity = null;
						previousValue.SpatialCalTests.Remove(this);
					}
					this._LogEntry.Entity = value;
					if ((value != null))
					{
						value.SpatialCalTests.Add(this);
						// LogEntryID takes the new log entry's key; assigning null instead resets
						// it to 0.
						this._EntryID = value.LogEntryID;
					}
					else
					{
						this._EntryID = default(int);
					}
					this.SendPropertyChanged("LogEntry");
				}
			}
		}
		
		/// <summary>
		/// Invoked before every field write, including the key writes made by the association
		/// setters.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Association setters pass the association's name here, so a listener for ObjectiveID or
		/// LogEntryID is not told when an association assignment changes those keys.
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
