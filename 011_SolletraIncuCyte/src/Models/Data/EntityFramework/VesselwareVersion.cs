/*
 * Maps the VesselwareVersions table: a database-generated integer key, a required Name of up to 50
 * characters, and an UpdatedAt timestamp that the database maintains and LINQ to SQL uses as the
 * row version. Setters store a new value only when it differs, raising PropertyChanging before and
 * PropertyChanged after. There are no associations to other entities.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="VesselwareVersions")]
    public class VesselwareVersion : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Shared empty-name arguments for PropertyChanging, reused on every call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _VesselwareVersionID;
        
        private string _Name;
        
        private System.DateTime _UpdatedAt;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
        /// <summary>
        /// There is nothing to set up, because the class has no child sets or parent references and
        /// every field starts at its type default.
        /// </summary>
        public VesselwareVersion()
        {
        }
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member

        /// <summary>
        /// Identity key, left out of inserts and read back afterwards through AutoSync.OnInsert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselwareVersionID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int VesselwareVersionID
        {
            get
            {
                return this._VesselwareVersionID;
            }
            set
            {
                if ((this._VesselwareVersionID != value))
                {
                    this.SendPropertyChanging();
                    this._VesselwareVersionID = value;
                    this.SendPropertyChanged("VesselwareVersionID");
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false together with NOT NULL marks the column as required. The setter itself
        /// accepts null and compares strings by content.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
        /// IsVersion makes LINQ to SQL include this value in the WHERE clause of updates and
        /// deletes. A row changed elsewhere since it was read then raises a ChangeConflictException
        /// instead of being overwritten. AutoSync.Always re-reads the value after every insert and
        /// update, and setting it by hand changes what that check compares against.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdatedAt", AutoSync=AutoSync.Always, DbType="DateTime NOT NULL", IsDbGenerated=true, IsVersion=true)]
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
        /// Virtual so a subclass can extend notification. The null check skips the call when nobody
        /// is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new argument object is built per call, because each one carries the name of the
        /// property that changed.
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
