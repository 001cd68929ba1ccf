/*
 * A row of the CopyJobDbTasks table, keyed by the pair ArchiveJobID and JobID, that records when
 * the task started and stopped and an error text. It links to its owning AjAnalysisJob through a
 * deferred reference that carries the same two key values. Every setter raises PropertyChanging
 * before writing and PropertyChanged after, which lets a DataContext track edits. The key setters
 * and the AjAnalysisJob setter must stay consistent: once the parent is loaded or assigned, the
 * keys can only change by reassigning the parent.
 */
namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
	
    /// <summary>
    /// Maps the class to the CopyJobDbTasks table. The two IsPrimaryKey columns below form a
    /// composite key, so at most one row exists per ArchiveJobID and JobID pair.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="CopyJobDbTasks")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
    public class CopyJobDbTask : INotifyPropertyChanging, INotifyPropertyChanged, IArchiveJobTask {
        
        /// <summary>
        /// A single instance is shared by all entities and every change, so raising
        /// PropertyChanging allocates nothing; the empty name means "this entity is about to
        /// change".
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ArchiveJobID;
        
        private int _JobID;
        
        private System.Nullable<System.DateTime> _StartAt;
        
        private System.Nullable<System.DateTime> _StopAt;
        
        private string _Error;
        
        /// <summary>
        /// Holds the parent job lazily; reading Entity may trigger a load, and
        /// HasLoadedOrAssignedValue tells the key setters whether the parent is already fixed.
        /// </summary>
        private EntityRef<AjAnalysisJob> _AjAnalysisJob;
		
		public CopyJobDbTask()
		{
			this._AjAnalysisJob = default(EntityRef<AjAnalysisJob>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArchiveJobID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ArchiveJobID
		{
			get
			{
				return this._ArchiveJobID;
			}
			set
			{
				if ((this._ArchiveJobID != value))
				{
					// With the parent in place, changing one key here would leave the keys and the
					// parent reference disagreeing, so the change is refused; reassign
					// AjAnalysisJob instead.
					if (this._AjAnalysisJob.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// PropertyChanging must fire before the field changes so a listener such as
					// the change tracker can capture the old value.
					this.SendPropertyChanging();
					this._ArchiveJobID = value;
					this.SendPropertyChanged("ArchiveJobID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int JobID
		{
			get
			{
				return this._JobID;
			}
			set
			{
				if ((this._JobID != value))
				{
					if (this._AjAnalysisJob.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobID = value;
					this.SendPropertyChanged("JobID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> StartAt
		{
			get
			{
				return this._StartAt;
			}
			set
			{
				if ((this._StartAt != value))
				{
					this.SendPropertyChanging();
					this._StartAt = value;
					this.SendPropertyChanged("StartAt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StopAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> StopAt
		{
			get
			{
				return this._StopAt;
			}
			set
			{
				if ((this._StopAt != value))
				{
					this.SendPropertyChanging();
					this._StopAt = value;
					this.SendPropertyChanged("StopAt");
				}
			}
		}
		
		/// <summary>
		/// The column holds up to 4000 characters; the setter itself does no length check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Error", DbType="NVarChar(4000)")]
		public string Error
		{
			get
			{
				return this._Error;
			}
			set
			{
				if ((this._Error != value))
				{
					this.SendPropertyChanging();
					this._Error = value;
					this.SendPropertyChanged("Error");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AjAnalysisJob_CopyJobDbTask", Storage="_AjAnalysisJob", ThisKey="ArchiveJobID,JobID", OtherKey="ArchiveJobID,JobID", IsForeignKey=true)]
		public AjAnalysisJob AjAnalysisJob
		{
			get
			{
				return this._AjAnalysisJob.Entity;
			}
			set
			{
				AjAnalysisJob previousValue = this._AjAnalysisJob.Entity;
				// The second test lets a null assignment run on a never-touched reference, which
				// marks it as assigned even though the value stays null.
				if (((previousValue != value) 
							|| (this._AjAnalysisJob.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing from the old parent's
						// collection, so if that removal calls back into this setter with null,
						// the guard sees no change and stops.
						this._AjAnalysisJob.Entity = null;
						previousValue.CopyJobDbTasks.Remove(this);
					}
					this._AjAnalysisJob.Entity = value;
					if ((value != null))
					{
						value.CopyJobDbTasks.Add(this);
						// Keys are written to the fields directly, because the public key setters
						// would throw now that the reference has a value. For example, a parent
						// with ArchiveJobID 7 and JobID 3 gives this task 7 and 3.
						this._ArchiveJobID = value.ArchiveJobID;
						this._JobID = value.JobID;
					}
					else
					{
						// Detaching resets both keys to 0.
						this._ArchiveJobID = default(int);
						this._JobID = default(int);
					}
					this.SendPropertyChanged("AjAnalysisJob");
				}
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
	}
}
