/*
 * Maps rows of the AngTubeFilters table to objects for LINQ to SQL. Each row has a
 * database-generated identity key, fourteen nullable Min/Max columns and a one-to-many link to
 * AngProcDef rows. Every column setter follows the same order: it compares with the stored field,
 * raises PropertyChanging, stores the value, then raises PropertyChanged with the public property
 * name. That order lets a change tracker snapshot the old values before anything is overwritten.
 * The AngProcDefs set is built in the constructor with attach and detach callbacks that keep each
 * child's TubeFilter reference pointing at the owning filter.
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
    /// <summary>
    /// The table and columns are mapped by attributes on the class and its members. Each Column's
    /// Storage string is matched against a field by name, so renaming a backing field means
    /// updating its Storage string too.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="AngTubeFilters")]
    public class AngTubeFilter : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared argument object with an empty property name is passed on every
        /// PropertyChanging event, so raising that event allocates nothing. Listeners learn only
        /// that this entity is about to change, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Holds the identity key. On a new object it stays 0 until an insert reads the generated
        /// value back.
        /// </summary>
        private int _AngTubeFilterID;
        
        /// <summary>
        /// Backing fields for the nullable Min/Max columns. A null here is written as SQL NULL in
        /// the matching real or int column, and a new object starts with all of them null.
        /// </summary>
        private System.Nullable<float> _MaxLength_mm;
        
        private System.Nullable<float> _MaxMeanIntensity;
        
        private System.Nullable<int> _MaxBranchPointsCount;
        
        private System.Nullable<float> _MaxWidth_um;
        
        private System.Nullable<float> _MaxWidthUniformity;
        
        private System.Nullable<int> _MaxNuclei;
        
        private System.Nullable<float> _MaxLengthPerNucleus_mm;
        
        private System.Nullable<float> _MinLength_mm;
        
        private System.Nullable<float> _MinMeanIntensity;
        
        private System.Nullable<int> _MinBranchPointsCount;
        
        private System.Nullable<float> _MinWidth_um;
        
        private System.Nullable<float> _MinWidthUniformity;
        
        private System.Nullable<int> _MinNuclei;
        
        private System.Nullable<float> _MinLengthPerNuclei_mm;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
        /// <summary>
        /// Creates the child collection eagerly so AngProcDefs is never null. It also wires the
        /// callbacks that run as AngProcDef entities are added to or removed from the set.
        /// </summary>
        public AngTubeFilter()
        {
            this._AngProcDefs = new EntitySet<AngProcDef>(new Action<AngProcDef>(this.attach_AngProcDefs), new Action<AngProcDef>(this.detach_AngProcDefs));
        }
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member

        /// <summary>
        /// IsDbGenerated with AutoSync.OnInsert leaves this column out of the INSERT and copies the
        /// identity the database assigns back into _AngTubeFilterID afterwards. As primary key it
        /// also identifies the row for updates and deletes, and it is the ThisKey of the
        /// AngProcDefs association.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AngTubeFilterID", AutoSync=AutoSync.OnInsert, DbType="int not null identity", IsPrimaryKey=true, IsDbGenerated=true)]
        public int AngTubeFilterID
        {
            get
            {
                return this._AngTubeFilterID;
            }
            set
            {
                // Writing the value already held returns without raising either event, so it
                // neither notifies listeners nor marks the entity as changed.
                if ((this._AngTubeFilterID != value))
                {
                    // PropertyChanging must come before the assignment, because LINQ to SQL uses
                    // it to copy the original values while they are still intact.
                    this.SendPropertyChanging();
                    this._AngTubeFilterID = value;
                    this.SendPropertyChanged("AngTubeFilterID");
                }
            }
        }
        
        /// <summary>
        /// A nullable float compared with != uses lifted comparison. Null against null counts as
        /// equal and skips the body, while null against 2.5 differs and runs it. float.NaN never
        /// equals itself, so storing NaN again raises both events every time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxLength_mm", DbType="real")]
        public System.Nullable<float> MaxLength_um
        {
            get
            {
                return this._MaxLength_mm;
            }
            set
            {
                if ((this._MaxLength_mm != value))
                {
                    this.SendPropertyChanging();
                    this._MaxLength_mm = value;
                    // The name raised is the public property's name, which is what data-bound
                    // listeners match on. The Storage string in the attribute is what separately
                    // ties the property to its field.
                    this.SendPropertyChanged("MaxLength_um");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxMeanIntensity", DbType="real")]
        public System.Nullable<float> MaxMeanIntensity
        {
            get
            {
                return this._MaxMeanIntensity;
            }
            set
            {
                if ((this._MaxMeanIntensity != value))
                {
                    this.SendPropertyChanging();
                    this._MaxMeanIntensity = value;
                    this.SendPropertyChanged("MaxMeanIntensity");
                }
            }
        }
        
        /// <summary>
        /// int? columns follow the same rule as the float ones. Assigning 3 over null raises both
        /// events, and assigning null over null raises none.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxBranchPointsCount", DbType="int")]
        public System.Nullable<int> MaxBranchPointCount
        {
            get
            {
                return this._MaxBranchPointsCount;
            }
            set
            {
                if ((this._MaxBranchPointsCount != value))
                {
                    this.SendPropertyChanging();
                    this._MaxBranchPointsCount = value;
                    this.SendPropertyChanged("MaxBranchPointCount");
                }
            }
        }
        
        /// <summary>
        /// DbType "real" is a single-precision SQL type, which matches the float? field without
        /// loss.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxWidth_um", DbType="real")]
        public System.Nullable<float> MaxWidth_um
        {
            get
            {
                return this._MaxWidth_um;
            }
            set
            {
                if ((this._MaxWidth_um != value))
                {
                    this.SendPropertyChanging();
                    this._MaxWidth_um = value;
                    this.SendPropertyChanged("MaxWidth_um");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxWidthUniformity", DbType="real")]
        public System.Nullable<float> MaxWidthUniformity
        {
            get
            {
                return this._MaxWidthUniformity;
            }
            set
            {
                if ((this._MaxWidthUniformity != value))
                {
                    this.SendPropertyChanging();
                    this._MaxWidthUniformity = value;
                    this.SendPropertyChanged("MaxWidthUniformity");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxNuclei", DbType="int")]
        public System.Nullable<int> MaxNuclei
        {
            get
            {
                return this._MaxNuclei;
            }
            set
            {
                if ((this._MaxNuclei != value))
                {
                    this.SendPropertyChanging();
                    this._MaxNuclei = value;
                    this.SendPropertyChanged("MaxNuclei");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxLengthPerNucleus_mm", DbType="real")]
        public System.Nullable<float> MaxLengthPerNucleus_um
        {
            get
            {
                return this._MaxLengthPerNucleus_mm;
            }
            set
            {
                if ((this._MaxLengthPerNucleus_mm != value))
                {
                    this.SendPropertyChanging();
                    this._MaxLengthPerNucleus_mm = value;
                    this.SendPropertyChanged("MaxLengthPerNucleus_um");
                }
            }
        }
        
        /// <summary>
        /// None of these columns sets CanBeNull=false, so LINQ to SQL treats them as nullable, in
        /// line with their float? and int? types.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinLength_mm", DbType="real")]
        public System.Nullable<float> MinLength_um
        {
            get
            {
                return this._MinLength_mm;
            }
            set
            {
                if ((this._MinLength_mm != value))
                {
                    this.SendPropertyChanging();
                    this._MinLength_mm = value;
                    this.SendPropertyChanged("MinLength_um");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinMeanIntensity", DbType="real")]
        public System.Nullable<float> MinMeanIntensity
        {
            get
            {
                return this._MinMeanIntensity;
            }
            set
            {
                if ((this._MinMeanIntensity != value))
                {
                    this.SendPropertyChanging();
                    this._MinMeanIntensity = value;
                    this.SendPropertyChanged("MinMeanIntensity");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinBranchPointsCount", DbType="int")]
        public System.Nullable<int> MinBranchPointCount
        {
            get
            {
                return this._MinBranchPointsCount;
            }
            set
            {
                if ((this._MinBranchPointsCount != value))
                {
                    this.SendPropertyChanging();
                    this._MinBranchPointsCount = value;
                    this.SendPropertyChanged("MinBranchPointCount");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinWidth_um", DbType="real")]
        public System.Nullable<float> MinWidth_um
        {
            get
            {
                return this._MinWidth_um;
            }
            set
            {
                if ((this._MinWidth_um != value))
                {
                    this.SendPropertyChanging();
                    this._MinWidth_um = value;
                    this.SendPropertyChanged("MinWidth_um");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinWidthUniformity", DbType="real")]
        public System.Nullable<float> MinWidthUniformity
        {
            get
            {
                return this._MinWidthUniformity;
            }
            set
            {
                if ((this._MinWidthUniformity != value))
                {
                    this.SendPropertyChanging();
                    this._MinWidthUniformity = value;
                    this.SendPropertyChanged("MinWidthUniformity");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinNuclei", DbType="int")]
        public System.Nullable<int> MinNuclei
        {
            get
            {
                return this._MinNuclei;
            }
            set
            {
                if ((this._MinNuclei != value))
                {
                    this.SendPropertyChanging();
                    this._MinNuclei = value;
                    this.SendPropertyChanged("MinNuclei");
                }
            }
        }
        
        /// <summary>
        /// This is the last mapped column. A new column needs its own field, a Column attribute
        /// whose Storage names that field, and the same compare-notify-store-notify setter so
        /// change tracking sees it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinLengthPerNuclei_mm", DbType="real")]
        public System.Nullable<float> MinLengthPerNucleus_um
        {
            get
            {
                return this._MinLengthPerNuclei_mm;
            }
            set
            {
                if ((this._MinLengthPerNuclei_mm != value))
                {
                    this.SendPropertyChanging();
                    this._MinLengthPerNuclei_mm = value;
                    this.SendPropertyChanged("MinLengthPerNucleus_um");
                }
            }
        }

        /// <summary>
        /// Backing set for the child rows. It is assigned once in the constructor and never
        /// replaced, because the setter below copies items into it instead.
        /// </summary>
        private EntitySet<AngProcDef> _AngProcDefs;

        /// <summary>
        /// One-to-many link to the AngProcDef rows whose TubeFilterID equals this row's
        /// AngTubeFilterID. LINQ to SQL fills the set from those rows when it is loaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="AngTubeFilter_AngProcDef", Storage="_AngProcDefs", ThisKey="AngTubeFilterID", OtherKey="TubeFilterID")]
        public EntitySet<AngProcDef> AngProcDefs
        {
            get
            {
                return this._AngProcDefs;
            }
            set
            {
                // Assign replaces the contents of the existing set with the given items rather
                // than swapping the instance. That way the attach and detach callbacks set up in
                // the constructor stay in force.
                this._AngProcDefs.Assign(value);
            }
        }

        /// <summary>
        /// Raised with the shared empty-name arguments before any column value or child set
        /// changes, which is the hook a DataContext uses to track the entity.
        /// </summary>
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
        /// A new argument object is created per call because, unlike the changing event, each one
        /// carries the specific property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The EntitySet calls this when an AngProcDef is added. It announces the change on this
        /// filter, then points the child's TubeFilter at this object so both sides of the link
        /// agree.
        /// </summary>
        private void attach_AngProcDefs(AngProcDef entity)
        {
            this.SendPropertyChanging();
            entity.TubeFilter = this;
        }

        /// <summary>
        /// Reverse of the attach callback: after raising PropertyChanging on this filter, it clears
        /// the child's TubeFilter as the child leaves the set.
        /// </summary>
        private void detach_AngProcDefs(AngProcDef entity)
        {
            this.SendPropertyChanging();
            entity.TubeFilter = null;
        }
    }
}
