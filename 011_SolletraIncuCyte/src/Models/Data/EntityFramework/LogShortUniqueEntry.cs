/*
 * Maps a row of LogShortUniqueEntries, holding an identity key, an optional name of up to 200
 * characters and the set of LogEntry rows that refer to it. The set's attach and detach callbacks
 * call into LogEntry.LogShortUniqueEntry, so adding an entry here sets that entry's reference and
 * key, and removing it clears both. When the LogEntry setter adds itself to this set, the
 * resulting callback finds the reference already matching, which stops the two sides from calling
 * each other again.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="LogShortUniqueEntries")]
	public class LogShortUniqueEntry : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _LogShortUniqueEntryID;
		
		private string _Name;
		
		private EntitySet<LogEntry> _LogEntries;

        public LogShortUniqueEntry()
		{
			this._LogEntries = new EntitySet<LogEntry>(new Action<LogEntry>(this.attach_LogEntries), new Action<LogEntry>(this.detach_LogEntries));
		}
		
		/// <summary>
		/// The identity value is issued by the database on insert and read back into this field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogShortUniqueEntryID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int LogShortUniqueEntryID
		{
			get
			{
				return this._LogShortUniqueEntryID;
			}
			set
			{
				if ((this._LogShortUniqueEntryID != value))
				{
					this.SendPropertyChanging();
					this._LogShortUniqueEntryID = value;
					this.SendPropertyChanged("LogShortUniqueEntryID");
				}
			}
		}
		
		/// <summary>
		/// DbType lacks NOT NULL, so Name may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(200)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		/// <summary>
		/// Members are the LogEntry rows whose LogShortUniqueEntryID equals this row's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LogShortUniqueEntry_LogEntry", Storage="_LogEntries", ThisKey="LogShortUniqueEntryID", OtherKey="LogShortUniqueEntryID")]
		public EntitySet<LogEntry> LogEntries
		{
			get
			{
				return this._LogEntries;
			}
			set
			{
				// Assign swaps the contents, not the set object, so the attach and detach
				// callbacks remain wired.
				this._LogEntries.Assign(value);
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

		/// <summary>
		/// Called when a LogEntry is added to LogEntries: it raises this row's changing event, then
		/// sets the entry's reference, which also copies this row's key into the entry's
		/// LogShortUniqueEntryID.
		/// </summary>
		private void attach_LogEntries(LogEntry entity)
		{
			this.SendPropertyChanging();
			entity.LogShortUniqueEntry = this;
		}
		
		/// <summary>
		/// On removal the entry's reference is set to null, which also resets its
		/// LogShortUniqueEntryID to null.
		/// </summary>
		private void detach_LogEntries(LogEntry entity)
		{
			this.SendPropertyChanging();
			entity.LogShortUniqueEntry = null;
		}
	}
}
