/*
 * Maps one row of the OqcProcDefs table through LINQ to SQL and exposes it through IJobTypeProcDef
 * as a processing definition that analyzes only the phase channel, with a single bright-field
 * engine definition. The row shares its key with a ProcDef row and holds a second key to an
 * OqcBrightFieldEngDef row. Each key has a scalar property and an association property, kept in
 * step by the setters. The capability properties are constants, apart from the phase engine ID,
 * and conversion to and from the domain state is handed to IncuCyteDbTypeConverter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
  [global::System.Data.Linq.Mapping.TableAttribute(Name="OqcProcDefs")]
  public class OqcProcDef : Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces.IJobTypeProcDef, INotifyPropertyChanging, INotifyPropertyChanged
  {
    /// <summary>
    /// One shared args instance with an empty property name is reused for every PropertyChanging
    /// event, so listeners learn only that some property of this entity is about to change, not
    /// which one.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    private int _ProcDefID;
    /// <summary>
    /// Backing store for the OqcBrightFieldEngDefID column; the Column attribute below names this
    /// field as storage, and the association setter also writes it directly.
    /// </summary>
    private int _SphBrightFieldEngDefID;
    /// <summary>
    /// References that LINQ to SQL fills from the foreign keys; until one is loaded or assigned,
    /// HasLoadedOrAssignedValue is false and the matching key may still be set directly.
    /// </summary>
    private EntityRef<Solletra.IncuCyte.Models.Data.EntityFramework.ProcDef> _ProcDef;
    private EntityRef<Solletra.IncuCyte.Models.Data.EntityFramework.OqcBrightFieldEngDef> _OqcBrightFieldEngDef;
    /// <summary>
    /// OQC analysis uses no colour channels, so every colour flag is false, every colour engine ID
    /// is null and no image histograms are expected per task.
    /// </summary>
    public bool AnalyzesColor1WithBackSub{ get { return false; } }
    public bool AnalyzesColor2WithBackSub{ get { return false; } }
    public bool AnalyzesColor3WithBackSub{ get { return false; } }
    public int ExpectedImageHistogramsPerTask { get { return 0;} }
    public bool PhaseOn { get { return true; } }
    /// <summary>
    /// The non-nullable key widens to int?, so this never returns null, in line with PhaseOn being
    /// always true.
    /// </summary>
    public int? PhaseEngDefID { get { return this.OqcBrightFieldEngDefID; } }
    public bool Color1On { get { return false; } }
    public bool Color2On { get { return false; } }
    public bool Color3On { get { return false; } }
    public int? Color1EngDefID { get { return null; } }
    public int? Color2EngDefID { get { return null; } }
    public int? Color3EngDefID { get { return null; } }
    /// <summary>
    /// Reads through the ProcDef association with no null test, so ProcDef must be loaded or
    /// assigned before this is read.
    /// </summary>
    public IEnumerable<int?> ColorEngDefIDs { get { return this.ProcDef.ColorEngDefIDs; } }
    public ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter) { return icDbTypeConverter.ConvertOqcProcDef(this); }
    /// <summary>
    /// The explicit cast throws InvalidCastException when the state is not an OqcProcDefState; the
    /// converter then writes the state's values into this entity.
    /// </summary>
    public void PopulateFromState(ProcDefState procDefState, IncuCyteDbTypeConverter icDbTypeConverter, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, bool alysJobCopy) { OqcProcDefState crossCasted = (OqcProcDefState)procDefState; icDbTypeConverter.Apply(crossCasted, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, phaseModelID_icdb, this, alysJobCopy); }
    public OqcProcDef()
    {
      // Both references start as default EntityRef values, holding no entity and not yet assigned,
      // so the key setters work until an association is set or loaded.
      this._ProcDef = default(EntityRef<Solletra.IncuCyte.Models.Data.EntityFramework.ProcDef>);
      this._OqcBrightFieldEngDef = default(EntityRef<OqcBrightFieldEngDef>);
    }
    [Column(Storage = "_ProcDefID", DbType="Int NOT NULL", IsPrimaryKey=true)]
    public int ProcDefID
    {
      get
      {
        return this._ProcDefID;
      }
      set
      {
        if ((this._ProcDefID != value))
        {
          // Once the ProcDef reference holds a loaded or assigned entity, a key-only change throws
          // ForeignKeyReferenceAlreadyHasValueException; change the link through the ProcDef
          // property instead.
          if (this._ProcDef.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          // Changing is raised before the write and Changed after it, and only when the value
          // differs, so setting the same key raises no events.
          this.SendPropertyChanging();
          this._ProcDefID = value;
          this.SendPropertyChanged("ProcDefID");
        }
      }
    }
    
    /// <summary>
    /// The mapped storage field is _SphBrightFieldEngDefID, the same field the OqcBrightFieldEngDef
    /// setter updates when an engine definition is assigned.
    /// </summary>
    [Column(Storage="_SphBrightFieldEngDefID", DbType="INT NOT NULL")]
    public int OqcBrightFieldEngDefID
    {
      get
      {
        return this._SphBrightFieldEngDefID;
      }
      set
      {
        if ((this._SphBrightFieldEngDefID != value))
        {
          // Same guard as ProcDefID: once the engine definition reference is loaded or assigned,
          // the key can change only through OqcBrightFieldEngDef.
          if (this._OqcBrightFieldEngDef.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.SendPropertyChanging();
          this._SphBrightFieldEngDefID = value;
          this.SendPropertyChanged("OqcBrightFieldEngDefID");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDef_OqcProcDef", Storage="_ProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsForeignKey=true)]
    public Solletra.IncuCyte.Models.Data.EntityFramework.ProcDef ProcDef
    {
      get
      {
        return this._ProcDef.Entity;
      }
      set
      {
        Solletra.IncuCyte.Models.Data.EntityFramework.ProcDef previousValue = this._ProcDef.Entity;
        // The second test lets the first assignment through even when old and new are both null,
        // so the reference counts as assigned and later key-only changes are blocked.
        if (((previousValue != value) 
                    || (this._ProcDef.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          // This side is cleared before the old ProcDef's back-reference is reset, so the old pair
          // is unlinked before the new link is built.
          if ((previousValue != null))
          {
            this._ProcDef.Entity = null;
            previousValue.OqcProcDef = null;
          }
          this._ProcDef.Entity = value;
          if ((value != null))
          {
            value.OqcProcDef = this;
            // Copying the key keeps ProcDefID equal to ProcDef.ProcDefID without going through the
            // guarded key setter; for example, assigning a ProcDef with key 42 sets ProcDefID to
            // 42.
            this._ProcDefID = value.ProcDefID;
          }
          else
          {
            // Clearing the association resets the non-nullable key to 0.
            this._ProcDefID = default(int);
          }
          this.SendPropertyChanged("ProcDef");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="OqcBrightFieldEngDef_OqcProcDef", Storage="_OqcBrightFieldEngDef", ThisKey="OqcBrightFieldEngDefID", OtherKey="OqcBrightFieldEngDefID", IsForeignKey=true)]
    public Solletra.IncuCyte.Models.Data.EntityFramework.OqcBrightFieldEngDef OqcBrightFieldEngDef
    {
      get
      {
        return this._OqcBrightFieldEngDef.Entity;
      }
      set
      {
        Solletra.IncuCyte.Models.Data.EntityFramework.OqcBrightFieldEngDef previousValue = this._OqcBrightFieldEngDef.Entity;
        // Mirrors the ProcDef setter: it unlinks the old engine definition, links the new one and
        // copies its OqcBrightFieldEngDefID into the storage field, or resets the field to 0 when
        // given null.
        if (((previousValue != value) 
                    || (this._OqcBrightFieldEngDef.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            this._OqcBrightFieldEngDef.Entity = null;
            previousValue.OqcProcDef = null;
          }
          this._OqcBrightFieldEngDef.Entity = value;
          if ((value != null))
          {
            value.OqcProcDef = this;
            this._SphBrightFieldEngDefID = value.OqcBrightFieldEngDefID;
          }
          else
          {
            this._SphBrightFieldEngDefID = default(int);
          }
          this.SendPropertyChanged("OqcBrightFieldEngDef");
        }
      }
    }

    public event PropertyChangingEventHandler PropertyChanging;
    
    public event PropertyChangedEventHandler PropertyChanged;
    
    /// <summary>
    /// Raises the event only when a handler is subscribed; being virtual, a subclass can change how
    /// notifications are sent.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if ((this.PropertyChanging != null))
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }
    
    /// <summary>
    /// A new args object is built for each call and carries the name passed by the setter, such as
    /// "ProcDefID" or "OqcBrightFieldEngDef".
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
