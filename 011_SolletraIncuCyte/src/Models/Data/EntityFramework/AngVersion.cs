/*
 * Maps one row of the AngVersions table, an ID and a name, as a LINQ to SQL entity that raises
 * change events when a property value changes. ID exposes AngVersionID under the name
 * IJobVersionMutable uses, reading and writing the same field.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[Table(Name="AngVersions")]
	public class AngVersion : INotifyPropertyChanging, INotifyPropertyChanged, IJobVersionMutable
	{
		
		private int _AngioVersionID;
		
		private string _Name;

    /// <summary>
    /// Writes through the AngVersionID setter, so events fire under the name AngVersionID, not ID.
    /// </summary>
    public int ID { get { return AngVersionID; } set { AngVersionID = value; } }

        public AngVersion()
		{
		}
		
		/// <summary>
		/// Primary key with no associated reference, so the setter has no foreign-key guard.
		/// </summary>
		[Column(Storage="_AngioVersionID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int AngVersionID
		{
			get
			{
				return this._AngioVersionID;
			}
			set
			{
				if ((this._AngioVersionID != value))
				{
					this.SendPropertyChanging();
					this._AngioVersionID = value;
					this.SendPropertyChanged("AngVersionID");
				}
			}
		}
		
		/// <summary>
		/// Required, up to 50 characters as declared in the column type.
		/// </summary>
		[Column(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Shares one static empty-name args instance for every change.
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
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
