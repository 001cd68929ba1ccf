/*
 * Maps one row of per-task phase metrics onto a LINQ to SQL entity, with one property per column
 * and a foreign-key association to JobTasks that shares the JobTaskID key. Every column setter
 * follows the same pattern: if the value differs, it raises PropertyChanging, stores the field,
 * then raises PropertyChanged with the property name, which is what the change tracker and any
 * bound UI observe. JobTaskID and the JobTasks association share state. The key can be edited
 * directly only while no parent has been loaded or assigned; after that it follows whatever
 * JobTasks is set to.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Newtonsoft.Json;
using System.Data.Sql;

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	/// <summary>
	/// The Table attribute carries no name, so LINQ to SQL maps the class to a table named after
	/// the class.
	/// </summary>
	[Table]
	public class AtpPhaseMetrics : IPhaseMetricsEditable, IChannelMetrics, INotifyPropertyChanging, INotifyPropertyChanged
	{
    private int _JobTaskID;
    private int _Count;
    private float _FitScore;
    private float _Confluence_Percent;
    private float _ProcessedArea_umSq;
    private float _MeanEccentricity;
    private float _MeanEntropy;
    private float _MeanBrightness;

    /// <summary>
    /// Holds the parent JobTasks reference; its HasLoadedOrAssignedValue flag decides whether
    /// JobTaskID may still be edited directly.
    /// </summary>
    private EntityRef<JobTasks> _JobTasks;

    public AtpPhaseMetrics()
    {
      // Starts with nothing loaded or assigned, so JobTaskID can be set freely until a parent is
      // attached.
      _JobTasks = default(EntityRef<JobTasks>);
    }

    /// <summary>
    /// JobTaskID is both the primary key and the foreign key to JobTasks, so each task has at most
    /// one row here.
    /// </summary>
    [Column(Storage = "_JobTaskID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
    public int JobTaskID
    {
      get
      {
        return this._JobTaskID;
      }
      set
      {
        if (this._JobTaskID != value)
        {
          // Once a parent is loaded or assigned, a changed raw key would disagree with it, so the
          // exception forces the change to go through JobTasks instead.
          if (this._JobTasks.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }

          // Changing is raised before the write so a tracker can capture the old value; assigning
          // the current value raises neither event.
          this.SendPropertyChanging();
          this._JobTaskID = value;
          this.SendPropertyChanged("JobTaskID");
        }
      }
    }

    [Column(Storage = "_Count", DbType = "Int NOT NULL")]
    public int Count
    {
      get
      {
        return this._Count;
      }
      set
      {
        if (this._Count != value)
        {
          this.SendPropertyChanging();
          this._Count = value;
          this.SendPropertyChanged("Count");
        }
      }
    }

    [Column(Storage = "_FitScore", DbType = "Real NOT NULL")]
    public float FitScore
    {
      get
      {
        return this._FitScore;
      }
      set
      {
        if (this._FitScore != value)
        {
          this.SendPropertyChanging();
          this._FitScore = value;
          this.SendPropertyChanged("FitScore");
        }
      }
    }

    [Column(Storage = "_Confluence_Percent", DbType = "Real NOT NULL")]
    public float Confluence_Percent
    {
      get
      {
        return this._Confluence_Percent;
      }
      set
      {
        if (this._Confluence_Percent != value)
        {
          this.SendPropertyChanging();
          this._Confluence_Percent = value;
          this.SendPropertyChanged("Confluence_Percent");
        }
      }
    }

    [Column(Storage = "_ProcessedArea_umSq", DbType = "Real NOT NULL")]
    public float ProcessedArea_umSq
    {
      get
      {
        return this._ProcessedArea_umSq;
      }
      set
      {
        if (this._ProcessedArea_umSq != value)
        {
          this.SendPropertyChanging();
          this._ProcessedArea_umSq = value;
          this.SendPropertyChanged("ProcessedArea_umSq");
        }
      }
    }

    [Column(Storage = "_MeanEccentricity", DbType = "Real NOT NULL")]
    public float MeanEccentricity
    {
      get
      {
        return this._MeanEccentricity;
      }
      set
      {
        if (this._MeanEccentricity != value)
        {
          this.SendPropertyChanging();
          this._MeanEccentricity = value;
          this.SendPropertyChanged("MeanEccentricity");
        }
      }
    }

    [Column(Storage = "_MeanEntropy", DbType = "Real NOT NULL")]
    public float MeanEntropy
    {
      get
      {
        return this._MeanEntropy;
      }
      set
      {
        if (this._MeanEntropy != value)
        {
          this.SendPropertyChanging();
          this._MeanEntropy = value;
          this.SendPropertyChanged("MeanEntropy");
        }
      }
    }

    [Column(Storage = "_MeanBrightness", DbType = "Real NOT NULL")]
    public float MeanBrightness
    {
      get
      {
        return this._MeanBrightness;
      }
      set
      {
        if (this._MeanBrightness != value)
        {
          this.SendPropertyChanging();
          this._MeanBrightness = value;
          this.SendPropertyChanged("MeanBrightness");
        }
      }
    }

    [Association(Name = "JobTasks_AtpPhaseMetrics", Storage = "_JobTasks", ThisKey = "JobTaskID", OtherKey = "JobTaskID", IsForeignKey = true)]
    public JobTasks JobTasks
    {
      get
      {
        return this._JobTasks.Entity;
      }
      set
      {
        JobTasks previousValue = this._JobTasks.Entity;
        // The second test lets a first assignment through even when it equals the current entity,
        // for example null on a fresh object, so the reference becomes marked as assigned.
        if (((previousValue != value)
              || (this._JobTasks.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          // The old parent's back-reference is cleared so it no longer points at this row.
          if ((previousValue != null))
          {
            this._JobTasks.Entity = null;
            previousValue.AtpPhaseMetrics = null;
          }

          this._JobTasks.Entity = value;
          if ((value != null))
          {
            value.AtpPhaseMetrics = this;
            // The key goes straight into the field, bypassing the JobTaskID setter, which would
            // throw now that the reference is assigned.
            this._JobTaskID = value.JobTaskID;
          }
          else
          {
            // Detaching resets the key to 0.
            this._JobTaskID = default;
          }

          this.SendPropertyChanged("JobTasks");
        }
      }
    }

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if ((this.PropertyChanging != null))
      {
        // One shared args instance with an empty property name is reused for every changing
        // notification.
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

    static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
  }
    
}
