using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
  [JsonObject]
  public abstract class ProcDef: DisposableBase, IProcDef, IProcDefObjectNameContext {
    private ProcDefMetric[] _Metrics;

    [JsonConstructor]
    protected ProcDef() {}

    protected ProcDef( ProcDefImageStackSet stackSet, Cube cube, ObjectiveMagnification magnification, string name,
                       int? id, bool readOnly, User user, ProcDefUsageTypeCode procDefUsageType, float micronsPerPixel,
                       DateTime lastModified, string phaseObjName, ColorObjectNameSet colorObjNameSet,
                       IEnumerable< ProcDefMetric > metrics, BuildType buildType ) {
      SnAssert.NotNull( user );
      JobType.AssertStackSet( stackSet );
      // Builds a new ColorObjectNameSet from the one passed in, so later edits through
      // ColorObjectNames do not go through the caller's instance.
      ColorObjectNames = new ColorObjectNameSet( colorObjNameSet );
      Cube = cube;
      ID = id;
      // A new GUID is made on every construction through this constructor, including rebuilds from
      // saved state.
      InstanceIdentifier = Guid.NewGuid();
      LastModified = lastModified;
      Magnification = magnification;
      // Null metrics become an empty array, so Metrics never returns null after this constructor.
      _Metrics = metrics != null ? metrics.ToArray() : new ProcDefMetric[] {};
      MicronsPerPixel = micronsPerPixel;
      Name = name;
      PhaseObjectName = phaseObjName;
      ProcDefUsageType = procDefUsageType;
      ReadOnly = readOnly;
      StackSet = stackSet;
      User = user;
      BuildType = buildType;
    }

    /// <summary>
    /// Cube and magnification are always taken from the stack set, so aStackSet must not be null.
    /// </summary>
    private ProcDef( ProcDefImageStackSet aStackSet, string aName, int? aID, bool aReadOnly, User aUser,
                     ProcDefUsageTypeCode aUsageType, float micronsPerPixel, DateTime aLastModified,
                     string aPhaseObjName, ColorObjectNameSet aColorObjNameSet, IEnumerable< ProcDefMetric > metrics,
                     BuildType buildType )
        :this( aStackSet, aStackSet.Cube, aStackSet.Magnification, aName, aID, aReadOnly, aUser, aUsageType,
               micronsPerPixel, aLastModified, aPhaseObjName, aColorObjNameSet, metrics, buildType ) {}

    /// <summary>
    /// Rebuilds a definition from saved state. A new image stack set is created through the
    /// factory, and the user comes from the saved user state.
    /// </summary>
    protected ProcDef( ProcDefState aState, IScanVesselImageFactory aFactory )
        :this( new ProcDefImageStackSet( aState.StackSet, aFactory ),
               aState.Name, aState.ID,
               aState.ReadOnly, new User( aState.User ),
               aState.ProcDefUsageType, aState.MicronsPerPixel,
               aState.LastModified, aState.PhaseObjectName,
               aState.ColorObjectNames?.ToColorObjectNameSet(),
               ProcDefMetric.CreateProcDefMetrics( aState.Metrics ),
               aState.BuildTypeCode.ToBuildType() ) {
    }

    /// <summary>
    /// Constructor for a new unsaved definition: no ID, editable, Standard usage, microns per pixel
    /// taken from the stack set's image size, last modified set to now, no object names and no
    /// metrics.
    /// </summary>
    protected ProcDef( ProcDefImageStackSet aStackSet, string aName, User aUser, BuildType buildType )
        : this( aStackSet, aName, null, false, aUser, ProcDefUsageTypeCode.Standard, aStackSet.ImageSize.MicronsPerPixel, DateTime.Now,
                null, null, new ProcDefMetric[] {}, buildType ) {}

    /// <summary>
    /// The stack set is disposed only on an explicit Dispose and only once, while IsDisposed is
    /// still false. StackSet is cleared before Dispose is called on the old stack set, so the
    /// property never refers to a disposed set.
    /// </summary>
    protected override void Dispose( bool userCalled ) {
      if ( !IsDisposed ) {
        if ( userCalled ) {
          var a = StackSet;
          StackSet = null;
          if ( a != null ) a.Dispose();
        }
      }
      base.Dispose( userCalled );
    }

    /// <summary>
    /// Throws ReadOnlyException when the definition is read-only. Of the members here, only SetName
    /// checks it; Save and SaveAs do not.
    /// </summary>
    protected void AssertEditable() {
      if ( ReadOnly ) {
        throw new ReadOnlyException();
      }
    }

    public bool ReadOnly {
      get;
      private set;
    }

    /// <summary>
    /// GUID used as an identifier to trace changes across savings and recreations instning from this object.
    ///
    /// You may trace changes to instances being at the same revision and have the same <see cref="LastModified"/> value.
    ///
    /// Disallowed public setter because this may not be modified after creation.
    /// If this should ever change, reihnstate the setter explicitly. This is to prevent abuse of this guid
    /// where it's supposed to be constant. (We can't enforce its setter at compile or runtime by .NET means...)
    /// </summary>
    public Guid InstanceIdentifier {
      get;
      private set;
    }


    public int? ID {
      get;
      protected set;
    }

    public void UpdateIdAfterSave( int val ) {
      ID = val;
    }

    public BuildType BuildType {
      get;
      private set;
    }

    [JsonProperty]
    public ObjectiveMagnification Magnification {
      get;
      private set;
    }

    [JsonProperty]
    public Cube Cube {
      get;
      private set;
    }

    public ProcDefImageStackSet StackSet {
      get;
      private set;
    }

    [JsonProperty]
    public User User {
      get;
      private set;
    }

    public ImageSize ImageSize {
      get;
      private set;
    }

    [JsonProperty]
    public float MicronsPerPixel {
      get;
      private set;
    }

    [JsonProperty]
    public string Name {
      get;
      private set;
    }

    [JsonProperty]
    public ProcDefUsageTypeCode ProcDefUsageType {
      get;
      private set;
    }

    [JsonProperty]
    public DateTime LastModified {
      get;
      private set;
    }

    public abstract ProcDefState ToProcDefState();
    public abstract JobType JobType { get; }
    public abstract bool Processes2Color { get; }
    public abstract bool AnalyzesColor1 { get; }
    public abstract ColorSegmentationType Color1SegmentationType { get; }
    public abstract bool AnalyzesColor2 { get; }
    public abstract ColorSegmentationType Color2SegmentationType { get; }
    public abstract bool AnalyzesColor3 { get; }
    public abstract ColorSegmentationType Color3SegmentationType { get; }
    public abstract bool AnalyzesPhase { get; }
    public abstract IEnumerable< PhaseModelType > GetFilteredPhaseModelTypes();
    public abstract string TrainingCollectionName { get; }
    public abstract bool HasAny32BitProhibitedTrainingImages();
    public abstract bool HasAtleastOneRequiredChannelOn { get; }
    public abstract string UnableToPreviewMessageHtml { get; }
    public abstract bool HasAmbiguousColorChannels( ProcDefImageStackSet set );


    public string PhaseObjectName {
      get;
      set;
    }

    public ColorObjectNameSet ColorObjectNames {
      get;
      set;
    }

    public virtual string BrightFieldObjectName {
      get {
        return string.Empty;
      }
    }

    /// <summary>
    /// The object name is used only when the channel is analyzed and the name is not blank.
    /// Otherwise the default name is returned, for example "Phase" or "Phase Object".
    /// </summary>
    protected string GetChannelString( bool analyzesChannel, string objName, string defaultName ) {
      return analyzesChannel && !string.IsNullOrWhiteSpace( objName ) ? objName : defaultName;
    }

    public string PhaseTitle {
      get {
        return GetChannelString( AnalyzesPhase, PhaseObjectName, PhaseDisplayName );
      }
    }

    public string Color1Title {
      get {
        return GetChannelString( AnalyzesColor1, ColorObjectNames.Color1.ObjectName,
                                 JobType.GetCubeColorDisplayName( Cube.Colors.Color1 ) );
      }
    }

    public string Color2Title {
      get {
        return GetChannelString( AnalyzesColor2, ColorObjectNames.Color2.ObjectName,
                                 JobType.GetCubeColorDisplayName( Cube.Colors.Color2 ) );
      }
    }

    public string Color3Title {
      get {
        return GetChannelString( AnalyzesColor3, ColorObjectNames.Color3.ObjectName,
                                 JobType.GetCubeColorDisplayName( Cube.Colors.Color3 ) );
      }
    }

    public string PhaseDescription {
      get {
        return GetChannelString( AnalyzesPhase, PhaseObjectName, PhaseDisplayName + " Object" );
      }
    }

    public virtual string Color1Description {
      get {
        return GetChannelString( AnalyzesColor1, ColorObjectNames.Color1.ObjectName,
                                 JobType.GetCubeColorDisplayName( Cube.Colors.Color1 ) + " Object" );
      }
    }

    public virtual string Color2Description {
      get {
        return GetChannelString( AnalyzesColor2, ColorObjectNames.Color2.ObjectName,
                                 JobType.GetCubeColorDisplayName( Cube.Colors.Color2 ) + " Object" );
      }
    }

    public string Color3Description {
      get {
        return GetChannelString( AnalyzesColor3, ColorObjectNames.Color3.ObjectName,
                                 JobType.GetCubeColorDisplayName( Cube.Colors.Color3 ) + " Object" );
      }
    }

    public virtual string PhaseDisplayName {
      get {
        return "Phase";
      }
    }

    public virtual void HandleKolFeatures( IAnalysisCreationWizardApi api ) {}

    public IEnumerable< ProcDefMetric > Metrics {
      get {
        return _Metrics;
      }
    }

    public virtual void SetPreviewMaskDefaults( IImageType iType, DvEngineChannelConfiguration config ) {
      if ( config != null ) config.On = true;
    }

    /// <summary>
    /// Replaces the metrics in memory only; nothing is saved. A null argument throws from ToArray.
    /// </summary>
    public void UpdateMetricsLocal( IEnumerable< ProcDefMetric > updatedMetrics ) {
      _Metrics = updatedMetrics.ToArray();
    }

    public void SaveMetrics( IEnumerable< ProcDefMetric > updatedMetrics,
                             Func< int, IEnumerable< ProcDefMetric >, IEnumerable< ProcDefMetric > > saveFunc ) {
      SnAssert.NotNull( saveFunc );
      // Metrics are saved against the definition's ID, so the definition must be saved first.
      // Throws InvalidOperationException otherwise.
      if ( !ID.HasValue_Identity1() ) throw new InvalidOperationException( "You may not SaveMetrics for an unsaved ProcDef. Save the ProcDef first." );

      // update metrics: do this first since that depends on ProcDefId existing and we need to get a modified metric array to set locally.
      var updated = saveFunc( ID.Value, updatedMetrics );
      // The local array is replaced with what saveFunc returns, not with updatedMetrics, so values
      // assigned during the save, such as IDs, are kept.
      _Metrics = updated.ToArray();
    }

    public void ClearByScanMetrics() {
      var updated = Metrics.ClearByScanMetrics();
      UpdateMetricsLocal( updated );
    }

    public override string ToString() {
      // In debug builds the output lists each cube color as on or off, according to whether an
      // analyzed channel uses that color as its source, followed by phase and the number of
      // stacks. Other builds return only the name.
      if ( SnDev.IsDebug ) {
        var rslt = new StringBuilder();
        rslt.Append( String.Format( "{0} ID={1} Name='{2}'", GetType().Name, ID, Name ) );
        foreach ( var c in Cube.Colors.All ) {
          rslt.Append( String.Format( " {0}={1}", c.ChannelType.CodeColor,
                                      AnalyzedChannels.Select( a => a.GetSourceImageChannelType( this ) ).Contains( c.ChannelType ).ToOnOff() ) );
        }
        rslt.Append( " Ph=" + AnalyzesPhase.ToOnOff() );
        rslt.Append( String.Format( " Stacks={0}", StackSet.Stacks.Count() ) );
        return rslt.ToString();
      }

      return Name;
    }

    protected virtual IEnumerable< ColorSegmentationType > SupportedSegmentationTypes {
      get {
        yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
        yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
        yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
      }
    }

    protected virtual IEnumerable< ColorSegmentationType > SupportedInternalSegmentationTypes {
      get {
        yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
        yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
        yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
        yield return ColorSegmentationTypeCode.SurfaceFitBackSub.ToColorSegmentationType();
      }
    }

    /// <summary>
    /// Solletra-owned devices always get the internal list; other devices get the public list
    /// unless the definition already needs an internal-only type.
    /// </summary>
    public IEnumerable< ColorSegmentationType > GetSupportedSegmentationTypes( bool isSolletraOwnedDevice ) {
      if ( isSolletraOwnedDevice ) {
        return SupportedInternalSegmentationTypes;
      }

      // Segmentation types in the internal list but not in the public list. With the default lists
      // this is SurfaceFitBackSub alone.
      var internalOnly = SupportedInternalSegmentationTypes.Except( SupportedSegmentationTypes ).ToList();
      // A definition that already uses an internal-only type on any color is offered the internal
      // list, so its current choice stays selectable on a device that is not Solletra-owned.
      if ( internalOnly.Contains( Color1SegmentationType ) ||
           internalOnly.Contains( Color2SegmentationType ) ||
           internalOnly.Contains( Color3SegmentationType ) ) {
        return SupportedInternalSegmentationTypes;
      }

      return SupportedSegmentationTypes;
    }

    private bool AnalyzesColorWithBackSub( bool analyzes, ColorSegmentationType segType ) {
      // A null segmentation type counts as no background subtraction.
      return analyzes && segType != null && segType.BackSubOn;
    }

    private bool AnalyzesMakesMask( bool analyzes, ColorSegmentationType segType ) {
      // The type is read only when the channel is analyzed; an analyzed color with a null
      // segmentation type throws here.
      return analyzes && segType.MakesMask;
    }

    public virtual bool AnalyzesC1WithBackSub {
      get {
        return AnalyzesColorWithBackSub( AnalyzesColor1, Color1SegmentationType );
      }
    }

    public virtual bool AnalyzesC1MakesMask {
      get {
        return AnalyzesMakesMask( AnalyzesColor1, Color1SegmentationType );
      }
    }

    public virtual bool AnalyzesC2WithBackSub {
      get {
        return AnalyzesColorWithBackSub( AnalyzesColor2, Color2SegmentationType );
      }
    }

    public virtual bool AnalyzesC2MakesMask {
      get {
        return AnalyzesMakesMask( AnalyzesColor2, Color2SegmentationType );
      }
    }

    public virtual bool AnalyzesC3WithBackSub {
      get {
        return AnalyzesColorWithBackSub( AnalyzesColor3, Color3SegmentationType );
      }
    }

    public virtual bool AnalyzesC3MakesMask {
      get {
        return AnalyzesMakesMask( AnalyzesColor3, Color3SegmentationType );
      }
    }

    public bool AnalyzesWithBackSub {
      get {
        return AnalyzesC1WithBackSub || AnalyzesC2WithBackSub || AnalyzesC3WithBackSub;
      }
    }

    // ReSharper disable VirtualMemberNeverOverridden.Global
    public virtual bool AnalyzesBrightField {
      get {
        return false;
      }
    }

    public virtual bool AnalyzesWholeObjectBrightField {
      get {
        return false;
      }
    }

    public virtual bool AnalyzesInvadingCellsBrightField {
      get {
        return false;
      }
    }

    public virtual bool AnalyzesOverlap12 {
      get {
        return false;
      }
    }

    public virtual bool AnalyzesOverlap23 {
      get {
        return false;
      }
    }

    public virtual bool AnalyzesOverlap13 {
      get {
        return false;
      }
    }

    public virtual bool AnalyzesOverlap123 {
      get {
        return false;
      }
    }

    // ReSharper restore VirtualMemberNeverOverridden.Global

    /// <summary>
    /// Gets proc def's analyzed channels (i.e. whether it analyzes Phase, Red, Green or Blue channel).
    /// Some proc def types may imply other analysis features.
    /// For example:
    /// 1a: If Object Builder proc def has C1 + C3to2 analysis, two additional analyzed channels will be returned: R2 and R3.
    /// 1b: If Object Builder proc def has C1 + C2to3 analysis, two additional analyzed channels will be returned: R2n3 and R2.
    /// 2: When we change Core Colors segmentation types for an overlap analysis, and this causes creation of a new R2+ object,
    /// R2+ will be included in analyzed channels.
    /// 3: When we activate brightfield segmentation for an overlap analysis and this causes allocating the new object to something
    /// else than R2, brightfield will be included in analyzed channels.
    /// This makes logic simpler elsewhere in general code since now we can always get image channel types and objects for AnalyzedChannels.
    /// Prior to this, there would be extra conditions in general code - and without AnalyzedChannels, we still can't rule out
    /// (and special casing / unforeseen side effects breeding) if we simply forget about changing some part of code.
    /// </summary>
    public IEnumerable< AlysChannelType > AnalyzedChannels {
      get {
        // Filters AlysChannelType.All lazily, so the result is worked out again from the current
        // settings on each enumeration.
        return AlysChannelType.All.Where( act => act.IsAnalyzed( this ) );
      }
    }

    public IEnumerable< CoreColorAlysChannelType > AnalyzedCoreColorChannels {
      get {
        return AnalyzedChannels.OfType< CoreColorAlysChannelType >();
      }
    }

    public IEnumerable< OverlapChannelType > AnalyzedOverlapChannels {
      get {
        // Overlap channels are ordered by SortOrder, which the coincident-objects summary depends
        // on.
        return AnalyzedChannels.OfType< OverlapChannelType >().OrderBy( p => p.SortOrder );
      }
    }

    /// <summary>
    /// Converts this instance to lightweight SearchProcDef.
    /// </summary>
    /// <returns></returns>
    public SearchProcDef ToSearchProcDef() {
      return new SearchProcDef( this );
    }

    public virtual string GetChannelSummaryDescription() {
      var channels = new List< string >();
      if ( AnalyzesPhase ) channels.Add( "Phase" );
      // Phase is always listed first, then the analyzed core colors in the order of AllCoreColors,
      // each shown by its cube color display name.
      foreach ( var cAct in CoreColorAlysChannelType.AllCoreColors.Where( act => act.IsAnalyzed( this ) ) ) {
        channels.Add( JobType.GetCubeColorDisplayName( cAct.GetSourceImageChannelType( this ).CubeColor( Cube ) ) );
      }
      return SnStr.Delimit( channels );
    }

    public string GetCoincidentObjectsSummaryDescription() {
      var descs = new List< string >();
      // Overlap channels come in their SortOrder. Each one becomes its color names joined with " +
      // ", and the overlaps are joined with ", ", for example "Red + Green, Green + Blue".
      foreach ( var p in AnalyzedOverlapChannels ) {
        var cubeColorsForScanType = new List< string >();
        foreach ( var c in p.CubeColors( Cube.Colors ) ) {
          cubeColorsForScanType.Add( JobType.GetCubeColorDisplayName( c ) );
        }
        descs.Add( string.Join( " + ", cubeColorsForScanType ) );
      }
      return string.Join( ", ", descs );
    }

    private void Save( Func< ProcDef, bool, int > f, bool isSaveAs ) {
      int id = f( this, isSaveAs );
      // Only an unsaved definition (ID null or 0) takes the returned ID; an already saved one
      // keeps its ID whatever f returns. SaveAs relies on this by setting ID to 0 first.
      if ( ID == null || ID == 0 ) ID = id;
    }

    public void Save( Func< ProcDef, bool, int > f ) {
      Save( f, false );
    }

    /// <summary>
    /// Renames and re-owns this same instance, resets its ID and metric IDs, saves it as new and
    /// returns this, not a separate copy.
    /// </summary>
    public ProcDef SaveAs( string name, User user, bool asReadOnly, Func< ProcDef, bool, int > f ) {
      // ID = null: new definition, yet unsaved - what will be the meaning of this prior to first being saved seems optional,
      // we can update it after save by save() call...
      ID = 0;
      Name = name;
      User = user;
      // Only Standard and UserSealed definitions switch between the two by asReadOnly; any other
      // usage type is kept unchanged by save-as.
      switch ( ProcDefUsageType ) {
        case ProcDefUsageTypeCode.Standard:
        case ProcDefUsageTypeCode.UserSealed: // can be sealed by configure masks
          ProcDefUsageType = asReadOnly ? ProcDefUsageTypeCode.UserSealed : ProcDefUsageTypeCode.Standard;
          break;
      }
      // Materialised first because each metric's ID is changed to 0 inside the loop; metrics
      // already at ID 0 are skipped.
      foreach ( var oldMetric in _Metrics.Where( p => p.ID != 0 ).ToList() ) { // ToList since will be altering _Metrics while enumerating!
        oldMetric.ChangingMetricIdForSaveAs( 0 );
      }
      Save( f, true );
      return this;
    }

    public void SetName( string name ) {
      AssertEditable();
      Name = name;
    }

    public virtual bool OffersPreviewMaskExplainations {
      get {
        return false;
      }
    }

    /// <summary>
    /// True if Pixel Learning provides an AnalyzeModel mode for "Training Collection", i.e. if there exists
    /// an execution resource, such as an analysis script and schema xml that permits analysis using an existing model.
    /// </summary>
    public bool AllowsReUseOfTrainingModel {
      get {
        return JobType.AllowsReUseOfTrainingModel;
      }
    }

    /// <summary>
    /// Works through a state round-trip, so the result is a new ProcDef instance with its own
    /// InstanceIdentifier.
    /// </summary>
    public ProcDef CreateCopy( IScanVesselImageFactory factory, bool exactCopyNotCopyExisting,
                               User copyExistingUser, bool clearProcDefPhaseModelOnStacksEdit,
                               ScanVessel copyExistingFor ) {
      var state = ToProcDefState();
      // When copying an existing definition, the state is reset for the given user. Unless the
      // stack set covers all chips, its image size and pyramid levels are taken from the target
      // vessel.
      if ( !exactCopyNotCopyExisting ) {
        var userState = new UserState( copyExistingUser );
        state.Reset_CopyExisting( userState, clearProcDefPhaseModelOnStacksEdit );
        if ( copyExistingFor != null && state.StackSet != null && !state.StackSet.AllChips ) {
          state.StackSet.ImageSize = copyExistingFor.ImageSize();
          state.StackSet.ImagePyramids =
              copyExistingFor.ImagePyramidLevels.Select( x => new ImagePyramidLevelState( x ) ).ToList();
        }
      }
      return state.ToProcDef( factory );
    }
  }
}
