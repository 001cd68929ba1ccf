/*
 * Maps one row of the OpticsCalTests table for LINQ to SQL, with the same shape as the
 * fluorescence test row: a generated key, a Result flag, a timestamp, and foreign keys to a cube,
 * an objective and a log entry. Scalar setters raise PropertyChanging and PropertyChanged only
 * when the value actually differs. For each link, the association setter is the way to change it
 * once the reference is loaded or assigned: it moves this entity between the old and new entities'
 * OpticsCalTests collections and copies the new key, whereas the matching ID setter then throws.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="OpticsCalTests")]
	public class OpticsCalTest : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single static args object with an empty name is reused for every PropertyChanging
		/// event instead of allocating one per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CalTestID;
		
		/// <summary>
		/// Stores the value exposed as ObjectiveID; the property, not this field, is what the
		/// Objective association's ThisKey names.
		/// </summary>
		private int _ObjectiveMagnificationTypeID;
		
		private int _CubeID;
		
		private bool _Result;
		
		private System.DateTime _DateTime;
		
		/// <summary>
		/// Stores LogEntryID; kept in step with the LogEntry association whenever that association
		/// is assigned.
		/// </summary>
		private int _EntryID;
		
		private EntityRef<Cube> _Cube;
		
		private EntityRef<Objective> _Objective;
		
		private EntityRef<LogEntry> _LogEntry;

		/// <summary>
		/// All three references start empty and unassigned, so CubeID, ObjectiveID and LogEntryID
		/// can be set directly until an association is loaded or assigned.
		/// </summary>
		public OpticsCalTest()
		{
			this._Cube = default(EntityRef<Cube>);
			this._Objective = default(EntityRef<Objective>);
			this._LogEntry = default(EntityRef<LogEntry>);
		}
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Generated by the database as an identity and read back after insert through
		/// AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalTestID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int OpticsCalTestID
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
					this.SendPropertyChanged("OpticsCalTestID");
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
					// A different ObjectiveID throws ForeignKeyReferenceAlreadyHasValueException
					// once the Objective reference has been loaded or assigned; the same value
					// passes because the inequality check comes first.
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
					// Same rule for the cube: once the reference is loaded or assigned, change the
					// Cube property instead of this ID.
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
				// DateTime equality compares ticks only, so swapping Kind while keeping the same
				// ticks raises no events.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_OpticsCalTest", Storage="_Cube", ThisKey="CubeID", OtherKey="CubeID", IsForeignKey=true)]
		public Cube Cube
		{
			get
			{
				return this._Cube.Entity;
			}
			set
			{
				Cube previousValue = this._Cube.Entity;
				// Runs when the cube differs or when the reference has never been loaded or
				// assigned, so assigning null on a new instance still proceeds and sets CubeID to
				// 0.
				if (((previousValue != value) 
							|| (this._Cube.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulling the reference first means that if removal from the old cube's
						// OpticsCalTests calls back into this setter with null, the guard sees no
						// change and returns.
						this._Cube.Entity = null;
						previousValue.OpticsCalTests.Remove(this);
					}
					this._Cube.Entity = value;
					if ((value != null))
					{
						value.OpticsCalTests.Add(this);
						// CubeID is copied from the new cube after the add, so a cube with CubeID
						// 12 leaves this row's CubeID at 12.
						this._CubeID = value.CubeID;
					}
					else
					{
						// Detaching by assigning null resets CubeID to 0.
						this._CubeID = default(int);
					}
					this.SendPropertyChanged("Cube");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_OpticsCalTest", Storage="_Objective", ThisKey="ObjectiveID", OtherKey="ObjectiveID", IsForeignKey=true)]
		public Objective Objective
		{
			get
			{
				return this._Objective.Entity;
			}
			set
			{
				Objective previousValue = this._Objective.Entity;
				// Same guard and detach-then-attach order as the Cube setter, applied to the
				// objective's OpticsCalTests collection.
				if (((previousValue != value) 
							|| (this._Objective.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Objective.Entity = null;
						previousValue.OpticsCalTests.Remove(this);
					}
					this._Objective.Entity = value;
					if ((value != null))
					{
						value.OpticsCalTests.Add(this);
						// The objective's ObjectiveID becomes this row's ObjectiveID, written
						// straight to the field because the ObjectiveID setter would throw now.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LogEntry_OpticsCalTest", Storage="_LogEntry", ThisKey="LogEntryID", OtherKey="LogEntryID", IsForeignKey=true)]
		public LogEntry LogEntry
		{
			get
			{
				return this._LogEntry.Entity;
			}
			set
			{
				LogEntry previousValue = this._LogEntry.Entity;
				// Same pattern for the log entry link; passing null clears the reference and sets
				// LogEntryID to 0.
				if (((previousValue != value) 
							|| (this._LogEntry.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LogEntry.Entity = null;
						previousValue.OpticsCalTests.Remove(this);
					}
					this._LogEntry.Entity = value;
					if ((value != null))
					{
						value.OpticsCalTests.Add(this);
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
		/// Only raises the event when a handler is attached; called ahead of every field write.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Receives the property name from each setter; association setters name the association,
		/// not the key field they also change.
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
