/*
 * Records named schema updates in the DbUpdates table, each with a database-generated id, a name
 * of up to 50 characters and a timestamp. Each setter compares the value, raises PropertyChanging,
 * writes the field and then raises PropertyChanged with the property name.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;


    [global::System.Data.Linq.Mapping.TableAttribute(Name="DbUpdates")]
    public class DbUpdate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _DbUpdateID;
	
		private string _UpdateName;
		
		private System.DateTime _UpdatedAt;

        public DbUpdate()
		{
	
		}

        /// <summary>
        /// IDENTITY with IsDbGenerated means the database assigns the id on insert.
        /// AutoSync.OnInsert copies that value back into _DbUpdateID after the insert, so a new
        /// object reads 0 until it is submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DbUpdateID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
	
		/// <summary>
		/// CanBeNull=false declares the column non-nullable to LINQ to SQL. The != test compares
		/// string contents, so assigning an equal string raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
	
		/// <summary>
		/// DateTime is a value type, so a new object holds default(DateTime) until this property is
		/// set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdatedAt", DbType="DateTime NOT NULL")]
		public System.DateTime UpdatedAt
		{
			get
			{
				return this._UpdatedAt;
			}
			set
			{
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
		/// The shared empty args are passed on every change, so listeners learn that the object is
		/// changing but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
