/*
 * Maps seven archiving tables to LINQ to SQL entity classes. Three are error rows that hang under
 * a parent copy task, two are link rows tying an ArchiveJob to scan optics configuration and scan
 * pattern IDs, and two are per-job task rows holding start time, stop time and an error for one
 * ArchiveJob. Each class keeps its foreign-key columns in step with an EntityRef to its parent.
 * Setting the parent reference copies the parent's key values in and updates the parent's side of
 * the link. Once that reference is loaded or assigned, the key columns can no longer be set
 * directly. Every column setter runs the same steps: return if unchanged, call the partial
 * Changing hook, raise PropertyChanging, store, raise PropertyChanged, call the partial Changed
 * hook.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
  [Table(Name = "CopyJobScanDirTaskErrors")]
  public partial class CopyJobScanDirTaskError : INotifyPropertyChanging, INotifyPropertyChanged
  {

    /// <summary>
    /// Starts with an empty parent reference that is neither loaded nor assigned, so
    /// HasLoadedOrAssignedValue is false and the three key setters stay usable until
    /// CopyJobScanDirTask is set or loaded.
    /// </summary>
    public CopyJobScanDirTaskError()
    {
      _CopyJobScanDirTask = default(EntityRef<CopyJobScanDirTask>);
    }

    /// <summary>
    /// First of the four primary-key columns; together with _JobID and _TaskID it also forms the
    /// three-part foreign key to the parent CopyJobScanDirTask.
    /// </summary>
    int _ArchiveJobID;

    int _JobID;

    /// <summary>
    /// Backs the ScanDateTime property and its column through Storage "_TaskID"; the partial hooks
    /// for this value keep the TaskID names, OnTaskIDChanging and OnTaskIDChanged.
    /// </summary>
    DateTime _TaskID;

    /// <summary>
    /// Last primary-key column and not part of the parent link, so several error rows can share one
    /// parent task and differ only by this number.
    /// </summary>
    int _ErrorID;

    string _Error;

    /// <summary>
    /// Holds the parent task; HasLoadedOrAssignedValue becomes true once it is fetched or assigned,
    /// even when the assigned value is null, and from then on the key setters refuse changes.
    /// </summary>
    EntityRef<CopyJobScanDirTask> _CopyJobScanDirTask;

    [Column(Storage = "_ArchiveJobID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int ArchiveJobID
    {
      get { return this._ArchiveJobID; }
      set
      {
        if ((this._ArchiveJobID != value))
        {
          // Once the parent reference is loaded or assigned, the association owns this key column,
          // and a direct change would leave the key and the referenced task disagreeing, so the
          // LINQ to SQL exception is thrown instead; setting the current value again still passes
          // because the equality test above returns first.
          if (this._CopyJobScanDirTask.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          // The Changing hook and PropertyChanging run while the old value is still stored, so a
          // change tracker such as a DataContext can record the original before the field is
          // overwritten.
          this.OnArchiveJobIDChanging(value);
          this.SendPropertyChanging();
          this._ArchiveJobID = value;
          this.SendPropertyChanged("ArchiveJobID");
          this.OnArchiveJobIDChanged();
        }
      }
    }

    [Column(Storage = "_JobID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int JobID
    {
      get { return this._JobID; }
      set
      {
        if ((this._JobID != value))
        {
          if (this._CopyJobScanDirTask.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.OnJobIDChanging(value);
          this.SendPropertyChanging();
          this._JobID = value;
          this.SendPropertyChanged("JobID");
          this.OnJobIDChanged();
        }
      }
    }

    [Column(Storage = "_TaskID", DbType = "DateTime NOT NULL", IsPrimaryKey = true)]
    public DateTime ScanDateTime
    {
      get { return this._TaskID; }
      set
      {
        if ((this._TaskID != value))
        {
          if (this._CopyJobScanDirTask.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.OnTaskIDChanging(value);
          this.SendPropertyChanging();
          this._TaskID = value;
          this.SendPropertyChanged("ScanDateTime");
          this.OnTaskIDChanged();
        }
      }
    }

    [Column(Storage = "_ErrorID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int ErrorID
    {
      get { return this._ErrorID; }
      set
      {
        // No foreign-key guard here because ErrorID is not one of the ThisKey columns of the
        // association.
        if ((this._ErrorID != value))
        {
          this.OnErrorIDChanging(value);
          this.SendPropertyChanging();
          this._ErrorID = value;
          this.SendPropertyChanged("ErrorID");
          this.OnErrorIDChanged();
        }
      }
    }

    /// <summary>
    /// Declared NOT NULL with CanBeNull = false and a 4000-character limit, so every error row is
    /// expected to carry message text.
    /// </summary>
    [Column(Storage = "_Error", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
    public string Error
    {
      get { return this._Error; }
      set
      {
        if ((this._Error != value))
        {
          this.OnErrorChanging(value);
          this.SendPropertyChanging();
          this._Error = value;
          this.SendPropertyChanged("Error");
          this.OnErrorChanged();
        }
      }
    }

    /// <summary>
    /// ThisKey and OtherKey name properties, not fields, so the third key part is the ScanDateTime
    /// property on both sides, which on this class reads _TaskID.
    /// </summary>
    [Association(Name = "CopyJobScanDirTask_CopyJobScanDirTaskError", Storage = "_CopyJobScanDirTask", ThisKey = "ArchiveJobID,JobID,ScanDateTime", OtherKey = "ArchiveJobID,JobID,ScanDateTime", IsForeignKey = true)]
    public CopyJobScanDirTask CopyJobScanDirTask
    {
      get { return this._CopyJobScanDirTask.Entity; }
      set
      {
        // Keeps both sides of the one-to-many link consistent: it detaches this row from the old
        // parent's CopyJobScanDirTaskErrors, attaches it to the new parent, then copies the
        // parent's three key values straight into the backing fields.
        CopyJobScanDirTask previousValue = this._CopyJobScanDirTask.Entity;
        // The second test lets a first assignment of null through on a fresh object: previousValue
        // and value are both null, but nothing was assigned yet, so the reference is marked
        // assigned and the keys are reset to 0, 0 and DateTime.MinValue.
        if (((previousValue != value)
           || (this._CopyJobScanDirTask.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // The reference is cleared before the old parent's collection is touched; if that
            // removal calls back into this setter with null, previousValue is already null and the
            // reference already assigned, so the call does nothing.
            this._CopyJobScanDirTask.Entity = null;
            previousValue.CopyJobScanDirTaskErrors.Remove(this);
          }
          this._CopyJobScanDirTask.Entity = value;
          if ((value != null))
          {
            value.CopyJobScanDirTaskErrors.Add(this);
            // The fields are written directly because the public key setters would throw now that
            // the reference holds an assigned value; PropertyChanged is raised only for
            // CopyJobScanDirTask, not for the three key properties.
            this._ArchiveJobID = value.ArchiveJobID;
            this._JobID = value.JobID;
            this._TaskID = value.ScanDateTime;
          }
          else
          {
            // Detaching resets every foreign-key part to its default, for example ArchiveJobID 0
            // and ScanDateTime DateTime.MinValue; the key setters still throw afterwards, because
            // a null reference that was assigned still counts as assigned.
            this._ArchiveJobID = default(int);
            this._JobID = default(int);
            this._TaskID = default(DateTime);
          }
          this.SendPropertyChanged("CopyJobScanDirTask");
        }
      }
    }

    /// <summary>
    /// One static args object with an empty property name is shared by every PropertyChanging event
    /// of this class, so listeners learn only that the object is about to change, not which
    /// property.
    /// </summary>
    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Called by each setter before the new value is stored, and by the association setter before
    /// it detaches or attaches anything.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if ((this.PropertyChanging != null))
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    /// <summary>
    /// Called after the field holds the new value, with the property's public name, so for the
    /// _TaskID field it reports "ScanDateTime"; a new args object is created per call.
    /// </summary>
    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((this.PropertyChanged != null))
      {
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    #region Extensibility Method Definitions

    /// <summary>
    /// Optional hooks for validation or reactions; if no other part of this partial class gives a
    /// body, C# removes each declaration and every call to it, and the setters then only store and
    /// notify.
    /// </summary>
    partial void OnArchiveJobIDChanging(int value);

    partial void OnArchiveJobIDChanged();

    partial void OnJobIDChanging(int value);

    partial void OnJobIDChanged();

    partial void OnTaskIDChanging(DateTime value);

    partial void OnTaskIDChanged();

    partial void OnErrorIDChanging(int value);

    partial void OnErrorIDChanged();

    partial void OnErrorChanging(string value);

    partial void OnErrorChanged();

    #endregion
  }

  [Table(Name = "CopySwimDirTaskErrors")]
  public partial class CopySwimDirTaskError : INotifyPropertyChanging, INotifyPropertyChanged
  {

    /// <summary>
    /// Error row under a CopySwimDirTask, linked by the two-column key ArchiveJobID, JobID instead
    /// of the three-part key used for scan-dir job tasks.
    /// </summary>
    public CopySwimDirTaskError()
    {
      this._CopySwimDirTask = default(EntityRef<CopySwimDirTask>);
    }

    int _ArchiveJobID;

    int _JobID;

    /// <summary>
    /// Third primary-key column and outside the association, so one swim-dir task can own many
    /// error rows that differ only by ErrorID.
    /// </summary>
    int _ErrorID;

    string _Error;

    EntityRef<CopySwimDirTask> _CopySwimDirTask;

    [Column(Storage = "_ArchiveJobID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int ArchiveJobID
    {
      get { return this._ArchiveJobID; }
      set
      {
        if ((this._ArchiveJobID != value))
        {
          // ArchiveJobID is part of the association key, so once the parent reference is loaded or
          // assigned it can only change by assigning another CopySwimDirTask.
          if (this._CopySwimDirTask.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.OnArchiveJobIDChanging(value);
          this.SendPropertyChanging();
          this._ArchiveJobID = value;
          this.SendPropertyChanged("ArchiveJobID");
          this.OnArchiveJobIDChanged();
        }
      }
    }

    [Column(Storage = "_JobID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int JobID
    {
      get { return this._JobID; }
      set
      {
        if ((this._JobID != value))
        {
          // Same guard for the second foreign-key part.
          if (this._CopySwimDirTask.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.OnJobIDChanging(value);
          this.SendPropertyChanging();
          this._JobID = value;
          this.SendPropertyChanged("JobID");
          this.OnJobIDChanged();
        }
      }
    }

    [Column(Storage = "_ErrorID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int ErrorID
    {
      get { return this._ErrorID; }
      set
      {
        // No guard: ErrorID is a key column but not one of the association's ThisKey columns.
        if ((this._ErrorID != value))
        {
          this.OnErrorIDChanging(value);
          this.SendPropertyChanging();
          this._ErrorID = value;
          this.SendPropertyChanged("ErrorID");
          this.OnErrorIDChanged();
        }
      }
    }

    /// <summary>
    /// Required message text of at most 4000 characters, as for the other error tables.
    /// </summary>
    [Column(Storage = "_Error", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
    public string Error
    {
      get { return this._Error; }
      set
      {
        if ((this._Error != value))
        {
          this.OnErrorChanging(value);
          this.SendPropertyChanging();
          this._Error = value;
          this.SendPropertyChanged("Error");
          this.OnErrorChanged();
        }
      }
    }

    /// <summary>
    /// Many-to-one link; the task side is the CopySwimDirTaskErrors collection.
    /// </summary>
    [Association(Name = "CopySwimDirTask_CopySwimDirTaskError", Storage = "_CopySwimDirTask", ThisKey = "ArchiveJobID,JobID", OtherKey = "ArchiveJobID,JobID", IsForeignKey = true)]
    public CopySwimDirTask CopySwimDirTask
    {
      get { return this._CopySwimDirTask.Entity; }
      set
      {
        // Moves this row from the old task's CopySwimDirTaskErrors to the new task's and copies
        // ArchiveJobID and JobID into the fields; assigning null resets both to 0.
        CopySwimDirTask previousValue = this._CopySwimDirTask.Entity;
        if (((previousValue != value)
           || (this._CopySwimDirTask.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // Cleared first so that a callback from the collection removal with null finds no
            // change and returns.
            this._CopySwimDirTask.Entity = null;
            previousValue.CopySwimDirTaskErrors.Remove(this);
          }
          this._CopySwimDirTask.Entity = value;
          if ((value != null))
          {
            value.CopySwimDirTaskErrors.Add(this);
            this._ArchiveJobID = value.ArchiveJobID;
            this._JobID = value.JobID;
          }
          else
          {
            this._ArchiveJobID = default(int);
            this._JobID = default(int);
          }
          this.SendPropertyChanged("CopySwimDirTask");
        }
      }
    }

    /// <summary>
    /// Shared empty-name args: one allocation serves every PropertyChanging raised by this class.
    /// </summary>
    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    #region Extensibility Method Definitions

    partial void OnArchiveJobIDChanging(int value);

    partial void OnArchiveJobIDChanged();

    partial void OnJobIDChanging(int value);

    partial void OnJobIDChanged();

    partial void OnErrorIDChanging(int value);

    partial void OnErrorIDChanged();

    partial void OnErrorChanging(string value);

    partial void OnErrorChanged();

    #endregion
  }

  [Table(Name = "CopyScanDirTaskErrors")]
  public partial class CopyScanDirTaskError : INotifyPropertyChanging, INotifyPropertyChanged
  {

    /// <summary>
    /// Error row under a CopyScanDirTask, keyed only by ArchiveJobID and ScanDateTime, with no
    /// separate error number.
    /// </summary>
    public CopyScanDirTaskError()
    {
      this._CopyScanDirTask = default(EntityRef<CopyScanDirTask>);
    }

    int _ArchiveJobID;

    /// <summary>
    /// Second and last primary-key column and second half of the foreign key, so the table holds at
    /// most one error row for each ArchiveJobID and ScanDateTime pair.
    /// </summary>
    DateTime _ScanDateTime;

    string _Error;

    EntityRef<CopyScanDirTask> _CopyScanDirTask;

    [Column(Storage = "_ArchiveJobID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int ArchiveJobID
    {
      get { return this._ArchiveJobID; }
      set
      {
        if ((this._ArchiveJobID != value))
        {
          if (this._CopyScanDirTask.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.OnArchiveJobIDChanging(value);
          this.SendPropertyChanging();
          this._ArchiveJobID = value;
          this.SendPropertyChanged("ArchiveJobID");
          this.OnArchiveJobIDChanged();
        }
      }
    }

    [Column(Storage = "_ScanDateTime", DbType = "DateTime NOT NULL", IsPrimaryKey = true)]
    public DateTime ScanDateTime
    {
      get { return this._ScanDateTime; }
      set
      {
        if ((this._ScanDateTime != value))
        {
          // Both primary-key columns are also foreign-key columns, so once a parent is set or
          // loaded neither key property can be changed directly.
          if (this._CopyScanDirTask.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.OnScanDateTimeChanging(value);
          this.SendPropertyChanging();
          this._ScanDateTime = value;
          this.SendPropertyChanged("ScanDateTime");
          this.OnScanDateTimeChanged();
        }
      }
    }

    /// <summary>
    /// Required message text of at most 4000 characters.
    /// </summary>
    [Column(Storage = "_Error", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
    public string Error
    {
      get { return this._Error; }
      set
      {
        if ((this._Error != value))
        {
          this.OnErrorChanging(value);
          this.SendPropertyChanging();
          this._Error = value;
          this.SendPropertyChanged("Error");
          this.OnErrorChanged();
        }
      }
    }

    /// <summary>
    /// Two-part link on ArchiveJobID and ScanDateTime; the task side is the CopyScanDirTaskErrors
    /// collection.
    /// </summary>
    [Association(Name = "CopyScanDirTask_CopyScanDirTaskError", Storage = "_CopyScanDirTask", ThisKey = "ArchiveJobID,ScanDateTime", OtherKey = "ArchiveJobID,ScanDateTime", IsForeignKey = true)]
    public CopyScanDirTask CopyScanDirTask
    {
      get { return this._CopyScanDirTask.Entity; }
      set
      {
        // Detaches from the old task's CopyScanDirTaskErrors, attaches to the new one, and copies
        // both key parts, so after assignment this row's key is the parent's key.
        CopyScanDirTask previousValue = this._CopyScanDirTask.Entity;
        if (((previousValue != value)
           || (this._CopyScanDirTask.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // Cleared before the removal so that a callback with null sees an unchanged, already
            // assigned reference and does nothing.
            this._CopyScanDirTask.Entity = null;
            previousValue.CopyScanDirTaskErrors.Remove(this);
          }
          this._CopyScanDirTask.Entity = value;
          if ((value != null))
          {
            value.CopyScanDirTaskErrors.Add(this);
            this._ArchiveJobID = value.ArchiveJobID;
            this._ScanDateTime = value.ScanDateTime;
          }
          else
          {
            // With no parent the key becomes 0 and DateTime.MinValue, and because the reference
            // now counts as assigned, only assigning another task can change it again.
            this._ArchiveJobID = default(int);
            this._ScanDateTime = default(DateTime);
          }
          this.SendPropertyChanged("CopyScanDirTask");
        }
      }
    }

    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    #region Extensibility Method Definitions

    partial void OnArchiveJobIDChanging(int value);

    partial void OnArchiveJobIDChanged();

    partial void OnScanDateTimeChanging(DateTime value);

    partial void OnScanDateTimeChanged();

    partial void OnErrorChanging(string value);

    partial void OnErrorChanged();

    #endregion
  }

  [Table(Name = "AjScanOpticsConfigs")]
  public partial class AjScanOpticsConfig : INotifyPropertyChanging, INotifyPropertyChanged
  {

    /// <summary>
    /// Link row pairing an ArchiveJob with a scan optics configuration ID; the pair is the whole
    /// primary key, so each configuration appears at most once per job.
    /// </summary>
    public AjScanOpticsConfig()
    {
      this._ArchiveJob = default(EntityRef<ArchiveJob>);
    }

    int _ArchiveJobID;

    /// <summary>
    /// Plain key column with no association in this class, so its setter has no foreign-key guard.
    /// </summary>
    int _ScanOpticsConfigID;

    EntityRef<ArchiveJob> _ArchiveJob;

    [Column(Storage = "_ArchiveJobID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int ArchiveJobID
    {
      get { return this._ArchiveJobID; }
      set
      {
        if ((this._ArchiveJobID != value))
        {
          // ArchiveJobID is owned by the ArchiveJob reference once that is loaded or assigned.
          if (this._ArchiveJob.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.OnArchiveJobIDChanging(value);
          this.SendPropertyChanging();
          this._ArchiveJobID = value;
          this.SendPropertyChanged("ArchiveJobID");
          this.OnArchiveJobIDChanged();
        }
      }
    }

    [Column(Storage = "_ScanOpticsConfigID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int ScanOpticsConfigID
    {
      get { return this._ScanOpticsConfigID; }
      set
      {
        if ((this._ScanOpticsConfigID != value))
        {
          this.OnScanOpticsConfigIDChanging(value);
          this.SendPropertyChanging();
          this._ScanOpticsConfigID = value;
          this.SendPropertyChanged("ScanOpticsConfigID");
          this.OnScanOpticsConfigIDChanged();
        }
      }
    }

    /// <summary>
    /// Many-to-one link to ArchiveJob; the job side is the AjScanOpticsConfigs collection.
    /// </summary>
    [Association(Name = "ArchiveJob_AjScanOpticsConfig", Storage = "_ArchiveJob", ThisKey = "ArchiveJobID", OtherKey = "ArchiveJobID", IsForeignKey = true)]
    public ArchiveJob ArchiveJob
    {
      get { return this._ArchiveJob.Entity; }
      set
      {
        // Moves this row between jobs' AjScanOpticsConfigs collections and copies the new job's
        // ArchiveJobID; ScanOpticsConfigID is left untouched.
        ArchiveJob previousValue = this._ArchiveJob.Entity;
        if (((previousValue != value)
           || (this._ArchiveJob.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // Cleared before the removal so that a callback with null is a no-op.
            this._ArchiveJob.Entity = null;
            previousValue.AjScanOpticsConfigs.Remove(this);
          }
          this._ArchiveJob.Entity = value;
          if ((value != null))
          {
            value.AjScanOpticsConfigs.Add(this);
            this._ArchiveJobID = value.ArchiveJobID;
          }
          else
          {
            // Without a job the foreign key falls back to 0, and the ArchiveJobID setter keeps
            // throwing because the reference counts as assigned.
            this._ArchiveJobID = default(int);
          }
          this.SendPropertyChanged("ArchiveJob");
        }
      }
    }

    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    #region Extensibility Method Definitions

    partial void OnArchiveJobIDChanging(int value);

    partial void OnArchiveJobIDChanged();

    partial void OnScanOpticsConfigIDChanging(int value);

    partial void OnScanOpticsConfigIDChanged();

    #endregion
  }

  [Table(Name = "AjScanPatterns")]
  public partial class AjScanPattern : INotifyPropertyChanging, INotifyPropertyChanged
  {

    /// <summary>
    /// Link row pairing an ArchiveJob with a scan pattern ID; the pair is the primary key, so a
    /// pattern appears at most once per job.
    /// </summary>
    public AjScanPattern()
    {
      this._ArchiveJob = default(EntityRef<ArchiveJob>);
    }

    int _ArchiveJobID;

    /// <summary>
    /// Plain key column outside the association, so its setter has no foreign-key guard.
    /// </summary>
    int _ScanPatternID;

    EntityRef<ArchiveJob> _ArchiveJob;

    [Column(Storage = "_ArchiveJobID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int ArchiveJobID
    {
      get { return this._ArchiveJobID; }
      set
      {
        if ((this._ArchiveJobID != value))
        {
          // Blocked once the ArchiveJob reference is loaded or assigned; change the job through
          // the ArchiveJob property instead.
          if (this._ArchiveJob.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.OnArchiveJobIDChanging(value);
          this.SendPropertyChanging();
          this._ArchiveJobID = value;
          this.SendPropertyChanged("ArchiveJobID");
          this.OnArchiveJobIDChanged();
        }
      }
    }

    [Column(Storage = "_ScanPatternID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int ScanPatternID
    {
      get { return this._ScanPatternID; }
      set
      {
        if ((this._ScanPatternID != value))
        {
          this.OnScanPatternIDChanging(value);
          this.SendPropertyChanging();
          this._ScanPatternID = value;
          this.SendPropertyChanged("ScanPatternID");
          this.OnScanPatternIDChanged();
        }
      }
    }

    /// <summary>
    /// Many-to-one link to ArchiveJob; the job side is the AjScanPatterns collection.
    /// </summary>
    [Association(Name = "ArchiveJob_AjScanPattern", Storage = "_ArchiveJob", ThisKey = "ArchiveJobID", OtherKey = "ArchiveJobID", IsForeignKey = true)]
    public ArchiveJob ArchiveJob
    {
      get { return this._ArchiveJob.Entity; }
      set
      {
        // Moves this row between jobs' AjScanPatterns collections and copies the new job's
        // ArchiveJobID into the field; null resets it to 0.
        ArchiveJob previousValue = this._ArchiveJob.Entity;
        if (((previousValue != value)
           || (this._ArchiveJob.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // Cleared before the removal so that a callback with null finds nothing to change.
            this._ArchiveJob.Entity = null;
            previousValue.AjScanPatterns.Remove(this);
          }
          this._ArchiveJob.Entity = value;
          if ((value != null))
          {
            value.AjScanPatterns.Add(this);
            this._ArchiveJobID = value.ArchiveJobID;
          }
          else
          {
            this._ArchiveJobID = default(int);
          }
          this.SendPropertyChanged("ArchiveJob");
        }
      }
    }

    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    #region Extensibility Method Definitions

    partial void OnArchiveJobIDChanging(int value);

    partial void OnArchiveJobIDChanged();
    partial void OnScanPatternIDChanging(int value);

    partial void OnScanPatternIDChanged();

    #endregion
  }

  [Table(Name = "CopyIncuCyteDbTasks")]
  public partial class CopyIncuCyteDbTask : INotifyPropertyChanging, INotifyPropertyChanged, IArchiveJobTask
  {
    /// <summary>
    /// One row per ArchiveJob: ArchiveJobID alone is both the primary key and the foreign key, so a
    /// job has at most one such task, and the job side is a single reference rather than a
    /// collection.
    /// </summary>
    public CopyIncuCyteDbTask()
    {
      this._ArchiveJob = default(EntityRef<ArchiveJob>);
    }

    int _ArchiveJobID;

    /// <summary>
    /// Nullable to match the nullable DateTime column; a null value is stored as NULL.
    /// </summary>
    System.Nullable<DateTime> _StartAt;

    System.Nullable<DateTime> _StopAt;

    /// <summary>
    /// Unlike the error tables, this Error column allows NULL.
    /// </summary>
    string _Error;

    EntityRef<ArchiveJob> _ArchiveJob;

    [Column(Storage = "_ArchiveJobID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int ArchiveJobID
    {
      get { return this._ArchiveJobID; }
      set
      {
        if ((this._ArchiveJobID != value))
        {
          // ArchiveJobID is the whole key and the whole foreign key, so once the job reference is
          // loaded or assigned this property can no longer change directly.
          if (this._ArchiveJob.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.OnArchiveJobIDChanging(value);
          this.SendPropertyChanging();
          this._ArchiveJobID = value;
          this.SendPropertyChanged("ArchiveJobID");
          this.OnArchiveJobIDChanged();
        }
      }
    }

    [Column(Storage = "_StartAt", DbType = "DateTime")]
    public System.Nullable<DateTime> StartAt
    {
      get { return this._StartAt; }
      set
      {
        // Lifted nullable comparison: null against a date counts as a change, null against null
        // does not, so clearing an already null StartAt raises no events.
        if ((this._StartAt != value))
        {
          this.OnStartAtChanging(value);
          this.SendPropertyChanging();
          this._StartAt = value;
          this.SendPropertyChanged("StartAt");
          this.OnStartAtChanged();
        }
      }
    }

    [Column(Storage = "_StopAt", DbType = "DateTime")]
    public System.Nullable<DateTime> StopAt
    {
      get { return this._StopAt; }
      set
      {
        // Same nullable change test as StartAt.
        if ((this._StopAt != value))
        {
          this.OnStopAtChanging(value);
          this.SendPropertyChanging();
          this._StopAt = value;
          this.SendPropertyChanged("StopAt");
          this.OnStopAtChanged();
        }
      }
    }

    /// <summary>
    /// Nullable, up to 4000 characters; null is stored as NULL.
    /// </summary>
    [Column(Storage = "_Error", DbType = "NVarChar(4000)")]
    public string Error
    {
      get { return this._Error; }
      set
      {
        if ((this._Error != value))
        {
          this.OnErrorChanging(value);
          this.SendPropertyChanging();
          this._Error = value;
          this.SendPropertyChanged("Error");
          this.OnErrorChanged();
        }
      }
    }

    [Association(Name = "ArchiveJob_CopyIncuCyteDbTask", Storage = "_ArchiveJob", ThisKey = "ArchiveJobID", OtherKey = "ArchiveJobID", IsForeignKey = true)]
    public ArchiveJob ArchiveJob
    {
      get { return this._ArchiveJob.Entity; }
      set
      {
        // Keeps the one-to-one link in step by writing this task into the job's CopyIncuCyteDbTask
        // property instead of a collection, after setting the old job's property to null.
        ArchiveJob previousValue = this._ArchiveJob.Entity;
        if (((previousValue != value)
           || (this._ArchiveJob.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // Clearing the reference before touching previousValue means a callback from the job's
            // setter with null sees no change and returns, which stops the two setters from
            // calling each other without end.
            this._ArchiveJob.Entity = null;
            previousValue.CopyIncuCyteDbTask = null;
          }
          this._ArchiveJob.Entity = value;
          if ((value != null))
          {
            // If the job's setter calls back here with this same job, previousValue already equals
            // value and the reference is assigned, so that call is a no-op.
            value.CopyIncuCyteDbTask = this;
            this._ArchiveJobID = value.ArchiveJobID;
          }
          else
          {
            // Without a job the key becomes 0 and stays locked against direct changes until
            // another job is assigned.
            this._ArchiveJobID = default(int);
          }
          this.SendPropertyChanged("ArchiveJob");
        }
      }
    }

    /// <summary>
    /// Shared empty-name args, as in the other classes of this file.
    /// </summary>
    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    #region Extensibility Method Definitions

    partial void OnArchiveJobIDChanging(int value);

    partial void OnArchiveJobIDChanged();

    partial void OnStartAtChanging(System.Nullable<DateTime> value);

    partial void OnStartAtChanged();

    partial void OnStopAtChanging(System.Nullable<DateTime> value);

    partial void OnStopAtChanged();

    partial void OnErrorChanging(string value);

    partial void OnErrorChanged();

    #endregion
  }

  [Table(Name = "CreateCopyCreationLogTasks")]
  public partial class CreateCopyCreationLogTask : INotifyPropertyChanging, INotifyPropertyChanged, IArchiveJobTask
  {
    /// <summary>
    /// Second per-job task row, mapped like CopyIncuCyteDbTask: ArchiveJobID alone is both primary
    /// and foreign key, so each ArchiveJob has at most one.
    /// </summary>
    public CreateCopyCreationLogTask()
    {
      this._ArchiveJob = default(EntityRef<ArchiveJob>);
    }

    int _ArchiveJobID;

    /// <summary>
    /// Nullable start and stop times; null is stored as NULL.
    /// </summary>
    System.Nullable<DateTime> _StartAt;

    System.Nullable<DateTime> _StopAt;

    string _Error;

    EntityRef<ArchiveJob> _ArchiveJob;

    [Column(Storage = "_ArchiveJobID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int ArchiveJobID
    {
      get { return this._ArchiveJobID; }
      set
      {
        if ((this._ArchiveJobID != value))
        {
          // Blocked once the ArchiveJob reference is loaded or assigned, because ArchiveJobID is
          // the whole foreign key.
          if (this._ArchiveJob.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.OnArchiveJobIDChanging(value);
          this.SendPropertyChanging();
          this._ArchiveJobID = value;
          this.SendPropertyChanged("ArchiveJobID");
          this.OnArchiveJobIDChanged();
        }
      }
    }

    [Column(Storage = "_StartAt", DbType = "DateTime")]
    public System.Nullable<DateTime> StartAt
    {
      get { return this._StartAt; }
      set
      {
        // Null against a value counts as a change; null against null does not.
        if ((this._StartAt != value))
        {
          this.OnStartAtChanging(value);
          this.SendPropertyChanging();
          this._StartAt = value;
          this.SendPropertyChanged("StartAt");
          this.OnStartAtChanged();
        }
      }
    }

    [Column(Storage = "_StopAt", DbType = "DateTime")]
    public System.Nullable<DateTime> StopAt
    {
      get { return this._StopAt; }
      set
      {
        if ((this._StopAt != value))
        {
          this.OnStopAtChanging(value);
          this.SendPropertyChanging();
          this._StopAt = value;
          this.SendPropertyChanged("StopAt");
          this.OnStopAtChanged();
        }
      }
    }

    /// <summary>
    /// Nullable error text of at most 4000 characters.
    /// </summary>
    [Column(Storage = "_Error", DbType = "NVarChar(4000)")]
    public string Error
    {
      get { return this._Error; }
      set
      {
        if ((this._Error != value))
        {
          this.OnErrorChanging(value);
          this.SendPropertyChanging();
          this._Error = value;
          this.SendPropertyChanged("Error");
          this.OnErrorChanged();
        }
      }
    }

    [Association(Name = "ArchiveJob_CreateCopyCreationLogTask", Storage = "_ArchiveJob", ThisKey = "ArchiveJobID", OtherKey = "ArchiveJobID", IsForeignKey = true)]
    public ArchiveJob ArchiveJob
    {
      get { return this._ArchiveJob.Entity; }
      set
      {
        // One-to-one setter: detaches from the old job's CreateCopyCreationLogTask property,
        // assigns this task to the new job's property and copies its ArchiveJobID.
        ArchiveJob previousValue = this._ArchiveJob.Entity;
        if (((previousValue != value)
           || (this._ArchiveJob.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // Cleared first so that a callback from the old job's setter with null finds no
            // change.
            this._ArchiveJob.Entity = null;
            previousValue.CreateCopyCreationLogTask = null;
          }
          this._ArchiveJob.Entity = value;
          if ((value != null))
          {
            // A callback from the job's setter with this same job finds previousValue equal to
            // value and does nothing.
            value.CreateCopyCreationLogTask = this;
            this._ArchiveJobID = value.ArchiveJobID;
          }
          else
          {
            // Without a job the key resets to 0; only assigning another job changes it afterwards.
            this._ArchiveJobID = default(int);
          }
          this.SendPropertyChanged("ArchiveJob");
        }
      }
    }

    private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    #region Extensibility Method Definitions

    partial void OnArchiveJobIDChanging(int value);

    partial void OnArchiveJobIDChanged();

    partial void OnStartAtChanging(System.Nullable<DateTime> value);

    partial void OnStartAtChanged();

    partial void OnStopAtChanging(System.Nullable<DateTime> value);

    partial void OnStopAtChanged();

    partial void OnErrorChanging(string value);

    partial void OnErrorChanged();

    #endregion
  }
}
