/*
 * Maps a row of the SphInvProcDefs table through LINQ to SQL and exposes it through
 * IJobTypeProcDef as the processing definition for spheroid invasion analysis. The row shares its
 * key with a ProcDef row, which supplies the three colour channels and their engine definitions.
 * It also holds two optional keys to SphBrightFieldEngDef rows, one for the whole object and one
 * for the invading cells. Phase is on only when both bright-field keys are set, and the histogram
 * count is derived from which colour channels use background subtraction. Each key has a scalar
 * property and an association property kept in step, and conversion to and from the domain state
 * goes through IncuCyteDbTypeConverter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
  [Table(Name = "SphInvProcDefs")]
  public class SphInvProcDef : Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces.IJobTypeProcDef, INotifyPropertyChanging, INotifyPropertyChanged
  {
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    private int _ProcDefID;
    /// <summary>
    /// Plain integer column with no foreign key behind it, so its setter has no association guard.
    /// </summary>
    private int _ProcessingKeepoutBiased_pixels;
    /// <summary>
    /// Nullable keys: a null turns PhaseOn off, and a null key is what the association setters
    /// store when given a null engine definition.
    /// </summary>
    private int? _WholeObjectBrightFieldEngDefID;
    private int? _InvadingCellsBrightFieldEngDefID;
    private EntityRef<Solletra.IncuCyte.Models.Data.EntityFramework.ProcDef> _ProcDef;
    /// <summary>
    /// Two references to the same SphBrightFieldEngDef type, told apart by separate associations
    /// and by separate back-reference properties on that type.
    /// </summary>
    private EntityRef<SphBrightFieldEngDef> _WholeObjectBrightFieldEngDef;
    private EntityRef<SphBrightFieldEngDef> _InvadingCellsBrightFieldEngDef;
    /// <summary>
    /// Color1On is tested first and &amp;&amp; short-circuits, so Color1EngDef, which is null
    /// whenever ProcDef is null, is dereferenced only when channel 1 has an engine ID; its
    /// segmentation settings then decide whether background subtraction applies.
    /// </summary>
    public bool AnalyzesColor1WithBackSub{ get{ return Color1On && PartialTypesUtils.SegmentationTypeDoesBackSub(Color1EngDef.ColorSegmentationEngDef); } }
    public bool AnalyzesColor2WithBackSub{ get{ return Color2On && PartialTypesUtils.SegmentationTypeDoesBackSub(Color2EngDef.ColorSegmentationEngDef); } }
    public bool AnalyzesColor3WithBackSub{ get{ return Color3On && PartialTypesUtils.SegmentationTypeDoesBackSub(Color3EngDef.ColorSegmentationEngDef); } }
    /// <summary>
    /// True when at least one colour channel uses background subtraction, since only then is the
    /// count below above zero.
    /// </summary>
    public bool HasHistograms { get { return ExpectedImageHistogramsPerTask > 0; } }
    /// <summary>
    /// Channels 1, 2 and 3 are each counted when they use background subtraction. With all three
    /// channels using background subtraction the result is 3, and with only channel 3 it is 1.
    /// </summary>
    public int ExpectedImageHistogramsPerTask { get { int c = 0; if(AnalyzesColor1WithBackSub) { ++c; }   if(AnalyzesColor2WithBackSub) { ++ c; }   if(AnalyzesColor3WithBackSub) { ++ c; }   return c; } }
    /// <summary>
    /// Both bright-field keys must be present; if either is null, phase is reported as off.
    /// </summary>
    public bool PhaseOn { get { return WholeObjectBrightFieldEngDefID.HasValue && InvadingCellsBrightFieldEngDefID.HasValue; } }
    /// <summary>
    /// Always throws IcNotExpectedFunctionalityException, since this definition carries two
    /// bright-field engine IDs instead of one; read WholeObjectBrightFieldEngDefID and
    /// InvadingCellsBrightFieldEngDefID instead.
    /// </summary>
    public int? PhaseEngDefID { get { throw new IcNotExpectedFunctionalityException("SphInv BrightfieldEngDefID's should be accessed individually"); } }
    /// <summary>
    /// The colour flags, engine definitions and IDs all read through ProcDef and fall back to false
    /// or null when ProcDef is not set, so they can be read before the association is assigned.
    /// </summary>
    public bool Color1On { get { return ProcDef == null ? false : ProcDef.Color1EngDefID.HasValue; } }
    public bool Color2On { get { return ProcDef == null ? false : ProcDef.Color2EngDefID.HasValue; } }
    public bool Color3On { get { return ProcDef == null ? false : ProcDef.Color3EngDefID.HasValue; } }
    public Solletra.IncuCyte.Models.Data.EntityFramework.ColorEngDef Color1EngDef { get { return ProcDef == null ? null : ProcDef.Color1EngDef; } }
    public Solletra.IncuCyte.Models.Data.EntityFramework.ColorEngDef Color2EngDef { get { return ProcDef == null ? null : ProcDef.Color2EngDef; } }
    public Solletra.IncuCyte.Models.Data.EntityFramework.ColorEngDef Color3EngDef { get { return ProcDef == null ? null : ProcDef.Color3EngDef; } }
    public int? Color1EngDefID { get { return ProcDef == null ? null : ProcDef.Color1EngDefID; } }
    public int? Color2EngDefID { get { return ProcDef == null ? null : ProcDef.Color2EngDefID; } }
    public int? Color3EngDefID { get { return ProcDef == null ? null : ProcDef.Color3EngDefID; } }
    /// <summary>
    /// Unlike the properties above, this one has no ProcDef null test, so ProcDef must be set
    /// before it is read.
    /// </summary>
    public IEnumerable<int?> ColorEngDefIDs { get { return ProcDef.ColorEngDefIDs; } }
    public ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter) { return icDbTypeConverter.ConvertSphInvProcDef(this); }
    /// <summary>
    /// The cast throws InvalidCastException unless the state is a SphInvProcDefState; the converter
    /// then writes the state's values into this entity.
    /// </summary>
    public void PopulateFromState(ProcDefState procDefState, IncuCyteDbTypeConverter icDbTypeConverter, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, bool alysJobCopy) { SphInvProcDefState crossCasted = (SphInvProcDefState)procDefState; icDbTypeConverter.Apply(crossCasted, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, phaseModelID_icdb, this, alysJobCopy); }
    /// <summary>
    /// All three references start empty and unassigned, so the key setters can be used until an
    /// association is set or loaded.
    /// </summary>
    public SphInvProcDef()
    {
      this._ProcDef = default(EntityRef<Solletra.IncuCyte.Models.Data.EntityFramework.ProcDef>);
      this._WholeObjectBrightFieldEngDef = default(EntityRef<SphBrightFieldEngDef>);
      this._InvadingCellsBrightFieldEngDef = default(EntityRef<SphBrightFieldEngDef>);
    }
    [Column(Storage="_ProcDefID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
          // Once the ProcDef reference is loaded or assigned, a key-only change throws
          // ForeignKeyReferenceAlreadyHasValueException; change the link through ProcDef instead.
          if (this._ProcDef.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.SendPropertyChanging();
          this._ProcDefID = value;
          this.SendPropertyChanged("ProcDefID");
        }
      }
    }

    [Column(Storage = "_ProcessingKeepoutBiased_pixels", DbType = "int NOT NULL")]
    public int ProcessingKeepoutBiased_pixels
    {
      get
      {
        return this._ProcessingKeepoutBiased_pixels;
      }
      set
      {
        if((this._ProcessingKeepoutBiased_pixels != value))
        {
          this.SendPropertyChanging();
          this._ProcessingKeepoutBiased_pixels = value;
          this.SendPropertyChanged("ProcessingKeepoutBiased_pixels");
        }
      }
    }
    
    [Column(Storage="_WholeObjectBrightFieldEngDefID", DbType="Int NULL")]
    public int? WholeObjectBrightFieldEngDefID
    {
      get
      {
        return this._WholeObjectBrightFieldEngDefID;
      }
      set
      {
        // This is a nullable comparison: null to 5 and 5 to null both count as changes, while null
        // to null does not.
        if ((this._WholeObjectBrightFieldEngDefID != value))
        {
          // Once the whole-object reference is loaded or assigned, this key can change only
          // through WholeObjectBrightFieldEngDef.
          if (this._WholeObjectBrightFieldEngDef.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.SendPropertyChanging();
          this._WholeObjectBrightFieldEngDefID = value;
          this.SendPropertyChanged("WholeObjectBrightFieldEngDefID");
        }
      }
    }

    [Column(Storage="_InvadingCellsBrightFieldEngDefID", DbType="Int NULL")]
    public int? InvadingCellsBrightFieldEngDefID
    {
      get
      {
        return this._InvadingCellsBrightFieldEngDefID;
      }
      set
      {
        if ((this._InvadingCellsBrightFieldEngDefID != value))
        {
          if (this._InvadingCellsBrightFieldEngDef.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.SendPropertyChanging();
          this._InvadingCellsBrightFieldEngDefID = value;
          this.SendPropertyChanged("InvadingCellsBrightFieldEngDefID");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDef_SphInvProcDef", Storage="_ProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsForeignKey=true)]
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
        // so the reference counts as assigned and key-only changes are blocked afterwards.
        if (((previousValue != value) 
                    || (this._ProcDef.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          // This side is cleared before the old ProcDef's back-reference is reset, so the old pair
          // is unlinked before the new link is built.
          if ((previousValue != null))
          {
            this._ProcDef.Entity = null;
            // The back-reference on ProcDef is the property named SphInvProcDefs, which is given
            // this single entity when linking and null when unlinking.
            previousValue.SphInvProcDefs = null;
          }
          this._ProcDef.Entity = value;
          if ((value != null))
          {
            value.SphInvProcDefs = this;
            // Copying the key keeps ProcDefID equal to ProcDef.ProcDefID without going through the
            // guarded key setter.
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
    
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SphBrightFieldEngDef_SphInvProcDef", Storage="_WholeObjectBrightFieldEngDef", ThisKey="WholeObjectBrightFieldEngDefID", OtherKey="SphBrightFieldEngDefID", IsForeignKey=true)]
    public Solletra.IncuCyte.Models.Data.EntityFramework.SphBrightFieldEngDef WholeObjectBrightFieldEngDef
    {
      get
      {
        return this._WholeObjectBrightFieldEngDef.Entity;
      }
      set
      {
        Solletra.IncuCyte.Models.Data.EntityFramework.SphBrightFieldEngDef previousValue = this._WholeObjectBrightFieldEngDef.Entity;
        // Same pattern as ProcDef, but it uses the SphInvProcDefFromWholeObject back-reference, so
        // this link is kept apart from the invading-cells link.
        if (((previousValue != value) 
                    || (this._WholeObjectBrightFieldEngDef.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            this._WholeObjectBrightFieldEngDef.Entity = null;
            previousValue.SphInvProcDefFromWholeObject = null;
          }
          this._WholeObjectBrightFieldEngDef.Entity = value;
          if ((value != null))
          {
            value.SphInvProcDefFromWholeObject = this;
            // The engine definition's SphBrightFieldEngDefID becomes this key; for example,
            // assigning one with ID 7 sets WholeObjectBrightFieldEngDefID to 7, and if
            // InvadingCellsBrightFieldEngDefID is also set, PhaseOn becomes true.
            this._WholeObjectBrightFieldEngDefID = value.SphBrightFieldEngDefID;
          }
          else
          {
            // Clearing sets the key back to null, which turns PhaseOn off.
            this._WholeObjectBrightFieldEngDefID = default(Nullable<int>);
          }
          this.SendPropertyChanged("WholeObjectBrightFieldEngDef");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SphBrightFieldEngDef_SphInvProcDef1", Storage="_InvadingCellsBrightFieldEngDef", ThisKey="InvadingCellsBrightFieldEngDefID", OtherKey="SphBrightFieldEngDefID", IsForeignKey=true)]
    public Solletra.IncuCyte.Models.Data.EntityFramework.SphBrightFieldEngDef InvadingCellsBrightFieldEngDef
    {
      get
      {
        return this._InvadingCellsBrightFieldEngDef.Entity;
      }
      set
      {
        Solletra.IncuCyte.Models.Data.EntityFramework.SphBrightFieldEngDef previousValue = this._InvadingCellsBrightFieldEngDef.Entity;
        if (((previousValue != value) 
                    || (this._InvadingCellsBrightFieldEngDef.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            this._InvadingCellsBrightFieldEngDef.Entity = null;
            // This uses the SphInvProcDefFromInvadingCells back-reference, so unlinking here
            // leaves any whole-object link to the same engine definition untouched.
            previousValue.SphInvProcDefFromInvadingCells = null;
          }
          this._InvadingCellsBrightFieldEngDef.Entity = value;
          if ((value != null))
          {
            value.SphInvProcDefFromInvadingCells = this;
            this._InvadingCellsBrightFieldEngDefID = value.SphBrightFieldEngDefID;
          }
          else
          {
            this._InvadingCellsBrightFieldEngDefID = default(Nullable<int>);
          }
          this.SendPropertyChanged("InvadingCellsBrightFieldEngDef");
        }
      }
    }

    public event PropertyChangingEventHandler PropertyChanging;
    
    public event PropertyChangedEventHandler PropertyChanged;
    
    /// <summary>
    /// Sends the shared empty-name args, so PropertyChanging listeners are not told which property
    /// is changing.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if ((this.PropertyChanging != null))
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }
    
    /// <summary>
    /// Carries the name given by the setter, such as "WholeObjectBrightFieldEngDef" or
    /// "ProcessingKeepoutBiased_pixels".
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
