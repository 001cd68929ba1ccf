/*
 * Maps one row of the FlrCalTests table for LINQ to SQL: a database-generated key, a Result flag,
 * a timestamp, and three foreign keys linking the row to a cube, an objective and a log entry.
 * Each plain setter skips equal values and otherwise wraps the write in PropertyChanging and
 * PropertyChanged events. Each foreign key is a scalar ID paired with an EntityRef; the
 * association setters update the ID and the referenced entity's FLRCalTests collection together,
 * while the ID setters throw once their reference has been loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="FlrCalTests")]
	public class FLRCalTest : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every PropertyChanging event; its empty property name means listeners cannot
		/// tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Backs FlrCalTestID; the Storage setting on that property's column attribute ties the
		/// differently named field to it.
		/// </summary>
		private int _CalTestID;

		/// <summary>
		/// Backs ObjectiveID; the Objective association's ThisKey refers to the property, not to
		/// this field.
		/// </summary>
		private int _ObjectiveMagnificationTypeID;

		private int _CubeID;

		private bool _Result;
		
		private System.DateTime _DateTime;
		
		private int _EntryID;
		
		private EntityRef<Cube> _Cube;
		
		private EntityRef<Objective> _Objective;
		
		private EntityRef<LogEntry> _LogEntry;
		
		/// <summary>
		/// Default EntityRef values hold no entity and report nothing loaded or assigned, so all
		/// three ID setters work on a new instance until an association is touched.
		/// </summary>
		public FLRCalTest()
		{
			this._Cube = default(EntityRef<Cube>);
			this._Objective = default(EntityRef<Objective>);
			this._LogEntry = default(EntityRef<LogEntry>);
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Identity column filled by the database; AutoSync.OnInsert copies the generated value
		/// back into this property after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalTestID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int FlrCalTestID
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
					this.SendPropertyChanged("FlrCalTestID");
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
					// Changing the objective by raw ID throws once the Objective reference has
					// been loaded or assigned; assign the Objective property instead, which also
					// updates this ID.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeID", DbType="Int NOT NULL")]
		public int CubeID
		{
			get
			{
				return this._CubeID;
			}
			set
			{
				if ((this._CubeID != value))
				{
					if (this._Cube.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CubeID = value;
					this.SendPropertyChanged("CubeID");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTime", DbType="DateTime NOT NULL")]
		public System.DateTime DateTime
		{
			get
			{
				return this._DateTime;
			}
			set
			{
				// DateTime equality compares ticks and ignores Kind, so a value with the same
				// ticks but a different Kind counts as unchanged and raises no events.
				if ((this._DateTime != value))
				{
					this.SendPropertyChanging();
					this._DateTime = value;
					this.SendPropertyChanged("DateTime");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_FLRCalTest", Storage="_Cube", ThisKey="CubeID", OtherKey="CubeID", IsForeignKey=true)]
		public Cube Cube
		{
			get
			{
				return this._Cube.Entity;
			}
			set
			{
				Cube previousValue = this._Cube.Entity;
				// The second condition lets the first assignment run even when both old and new
				// are null, so a new entity can explicitly record no cube and set CubeID to 0.
				if (((previousValue != value) 
							|| (this._Cube.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before calling Remove means a callback from the
						// old cube's collection that sets Cube to null finds nothing to change and
						// returns.
						this._Cube.Entity = null;
						previousValue.FLRCalTests.Remove(this);
					}
					this._Cube.Entity = value;
					if ((value != null))
					{
						value.FLRCalTests.Add(this);
						// The key follows the entity: assigning a cube whose CubeID is 3 sets this
						// row's CubeID to 3 without going through the CubeID setter, which would
						// throw here.
						this._CubeID = value.CubeID;
					}
					else
					{
						this._CubeID = default(int);
					}
					this.SendPropertyChanged("Cube");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_FLRCalTest", Storage="_Objective", ThisKey="ObjectiveID", OtherKey="ObjectiveID", IsForeignKey=true)]
		public Objective Objective
		{
			get
			{
				return this._Objective.Entity;
			}
			set
			{
				Objective previousValue = this._Objective.Entity;
				// Same detach, attach and copy-key sequence as Cube, with ObjectiveID taken from
				// the objective.
				if (((previousValue != value) 
							|| (this._Objective.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Objective.Entity = null;
						previousValue.FLRCalTests.Remove(this);
					}
					this._Objective.Entity = value;
					if ((value != null))
					{
						value.FLRCalTests.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LogEntry_FLRCalTest", Storage="_LogEntry", ThisKey="LogEntryID", OtherKey="LogEntryID", IsForeignKey=true)]
		public LogEntry LogEntry
		{
			get
			{
				return this._LogEntry.Entity;
			}
			set
			{
				LogEntry previousValue = this._LogEntry.Entity;
				// Same sequence again; LogEntryID is taken from the log entry and reset to 0 when
				// null is assigned.
				if (((previousValue != value) 
							|| (this._LogEntry.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LogEntry.Entity = null;
						previousValue.FLRCalTests.Remove(this);
					}
					this._LogEntry.Entity = value;
					if ((value != null))
					{
						value.FLRCalTests.Add(this);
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
		/// Raised before every field write, including key writes made by the association setters.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Association setters pass the association's name here, not the key's, though the key
		/// field changes as well.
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
