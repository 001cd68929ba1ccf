/*
 * Maps one row of the DbUpdates table, made of a database-generated integer key, a name of up to
 * 200 characters and a timestamp. Each setter does nothing when the new value equals the stored
 * one. Otherwise it raises PropertyChanging, stores the value and raises PropertyChanged with the
 * property name, which lets change tracking see that the row was modified. The class has no
 * associations, so changing it touches no other entity.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="DbUpdates")]
	public class DbUpdate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DbUpdateID;
		
		private string _UpdateName;
		
		private System.DateTime _UpdatedAt;

        public DbUpdate()
		{
		}
		
		/// <summary>
		/// The key is generated by the database and synced back on insert, so a value assigned
		/// before insert does not survive it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DbUpdateID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DbUpdateID
		{
			get
			{
				return this._DbUpdateID;
			}
			set
			{
				if ((this._DbUpdateID != value))
				{
					this.SendPropertyChanging();
					this._DbUpdateID = value;
					this.SendPropertyChanged("DbUpdateID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateName", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string UpdateName
		{
			get
			{
				return this._UpdateName;
			}
			set
			{
				if ((this._UpdateName != value))
				{
					this.SendPropertyChanging();
					this._UpdateName = value;
					this.SendPropertyChanged("UpdateName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdatedAt", DbType="DateTime NOT NULL")]
		public System.DateTime UpdatedAt
		{
			get
			{
				return this._UpdatedAt;
			}
			set
			{
				// DateTime equality compares the stored instants, so reassigning the same time
				// raises no events.
				if ((this._UpdatedAt != value))
				{
					this.SendPropertyChanging();
					this._UpdatedAt = value;
					this.SendPropertyChanged("UpdatedAt");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This method does nothing when no handler is attached. It is virtual, so a subclass can
		/// change how notifications are raised.
		/// </summary>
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
