/*
 * Defines analysis channel types that map a proc def and a job repository to one mask's title,
 * colour, on/off state, metrics, objects and task results. An abstract base serves the three
 * AngAlysChannelType kinds (skeleton, nucleus, tube), which read from AngProcDef and call
 * AngJobRepository. Three NtAlysChannelType kinds (nucleus, colour and phase cell-body cluster)
 * read from NtProcDef and call NtJobRepository. The base class overrides every repository overload
 * for other job families to throw, so a caller must pass the repository that matches the channel
 * type. Display order comes from SortOrder, and titles and descriptions are always read from the
 * proc def.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Repositories.Locals.Jobs;
using Solletra.IncuCyte.Repositories.Locals.Jobs.AtpJobRepository;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Angiogenesis;
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Chemotaxis;
using Solletra.IncuCyte.Repositories.Locals.Jobs.NeuroTrack;
using Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Spheroid;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation;
using Newtonsoft.Json;


namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes {
   /// <summary>
   /// Base for channel types whose data lives in AngJobRepository; subclasses fill in the four
   /// abstract members below and inherit throwing versions of every other family's overloads.
   /// </summary>
   public abstract class AngAlysChannelType : AlysChannelType {
      /// <summary>
      /// An overload, not an override: a call whose repository argument has static type
      /// AngJobRepository binds here, while other repository types bind to the throwing overloads
      /// further down.
      /// </summary>
      public abstract IEnumerable<MetricSetState> GetMetrics( AngJobRepository repo,int jobID,System.DateTime scanDateTime);

      public abstract ObjectTransport GetObjects( AngJobRepository repo,ImageStackIdentifierState id,bool includeBackground);

      public abstract bool IsAnalyzed( AngProcDef pd);

      public abstract CubeColor GetCubeColor( AngProcDef pd);

      /// <summary>
      /// Passes null to the base constructor; of the types here, only PhaseNeuriteAlysChannelType
      /// passes a real image channel type.
      /// </summary>
      protected AngAlysChannelType() :base( null) { }

      /// <summary>
      /// Any call with a BaJobRepository fails at runtime with IcNotExpectedFunctionalityException;
      /// the same holds for the sphere, sub-population, gating, chemotaxis and scratch-wound
      /// overloads that follow.
      /// </summary>
      public override IEnumerable<MetricSetState> GetMetrics( BaJobRepository repo,int jobID,System.DateTime scanDateTime) { throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this."); } //Consider using explicit type check then invoking separate method.

      public override ObjectTransport GetObjects( BaJobRepository repo,ImageStackIdentifierState id,bool includeBackground) { throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this."); } //Consider using explicit type check then invoking separate method.

      public override IEnumerable<MetricSetState> GetMetrics( BaseSphJobRepository repo,int jobID,System.DateTime scanDateTime) { throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this."); } //Consider using explicit type check then invoking separate method.

      public override ObjectTransport GetObjects( BaseSphJobRepository repo,ImageStackIdentifierState id,bool includeBackground) { throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this."); } //Consider using explicit type check then invoking separate method.

      public override IEnumerable<MetricSetState> GetMetrics( BaseSubPopJobRepository repo,int jobID,System.DateTime scanDateTime) { throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this."); } //Consider using explicit type check then invoking separate method.

      public override IEnumerable<MetricSetState> GetMetrics( SubPopGatingJobRepository repo,int jobID,System.DateTime scanDateTime) { throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this."); } //Consider using explicit type check then invoking separate method.

      public override ObjectTransport GetObjects( BaseSubPopJobRepository repo,ImageStackIdentifierState id,bool includeBackground) { throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this."); } //Consider using explicit type check then invoking separate method.

      public override IEnumerable<MetricSetState> GetMetrics( ChemoJobRepository repo,int jobID,System.DateTime scanDateTime) { throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this."); } //Consider using explicit type check then invoking separate method.

      public override ObjectTransport GetObjects( ChemoJobRepository repo,ImageStackIdentifierState id,bool includeBackground) { throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this."); } //Consider using explicit type check then invoking separate method.

      /// <summary>
      /// Declared virtual here rather than overriding, so subclasses may replace it; none in this
      /// document does, so it throws for every type shown.
      /// </summary>
      public virtual IPhaseMetricsEditable GetChemoMetrics( JobTasks tasks) { throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this."); } //Consider using explicit type check then invoking separate method.

      /// <summary>
      /// JsonIgnore keeps Newtonsoft.Json from calling this throwing getter when it serializes a
      /// channel type, which would otherwise abort serialization.
      /// </summary>
      [JsonIgnore]
      public override string ChemoObjectsTableName => throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this.");

      public override IEnumerable<MetricSetState> GetMetrics( SwJobRepository repo,int jobID,System.DateTime scanDateTime) { throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this."); } //Consider using explicit type check then invoking separate method.

      public override ObjectTransport GetObjects( SwJobRepository repo,ImageStackIdentifierState id,bool includeBackground) { throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this."); } //Consider using explicit type check then invoking separate method.

      /// <summary>
      /// The ATP overloads throw AtpNotImplementedException instead of
      /// IcNotExpectedFunctionalityException, so handlers that catch by exception type see a
      /// different error for this family.
      /// </summary>
      public override IEnumerable<MetricSetState> GetMetrics( AtpJobRepository repo,int jobID,System.DateTime scanDateTime) { throw new AtpNotImplementedException("This AlysChannelType doesn't implement this ATP method"); } //Consider using explicit type check then invoking separate method.

      public override ObjectTransport GetObjects( AtpJobRepository repo,ImageStackIdentifierState id,bool includeBackground) { throw new AtpNotImplementedException("This AlysChannelType doesn't implement this ATP method"); } //Consider using explicit type check then invoking separate method.

      /// <summary>
      /// Narrows the general proc def to AngProcDef and dispatches to the subclass rule; any other
      /// proc def type, such as an NtProcDef, or null gives false rather than an exception.
      /// </summary>
      public override bool IsAnalyzed( ProcDef pd) {
         if(pd is AngProcDef angPD)
            return IsAnalyzed( angPD);
         return false;
      }

      /// <summary>
      /// Returns true for every proc def, including null, so each type derived from this base is
      /// always treated as producing a mask.
      /// </summary>
      public override bool MakesMask( ProcDef pd) { return true; }

      /// <summary>
      /// Returns null for every context, so no object name is derived from the proc def.
      /// </summary>
      public override string GetObjectNameFromContext( IProcDefObjectNameContext context) => null;

      /// <summary>
      /// Ignores the colour set and returns FriendlyName, so AngNucleusAlysChannelType gives
      /// "Nucleus Mask" whatever colours are passed.
      /// </summary>
      public override string GetObjectName( CubeColorSet colors) => FriendlyName;

      /// <summary>
      /// Also hidden from JSON because reading it throws.
      /// </summary>
      [JsonIgnore]
      public override MetricChannel MetricChannel => throw new IcNotExpectedFunctionalityException("AngAlysChannelType doesn't need to implement this.");
   }


   /// <summary>
   /// Skeleton mask channel, analysed whenever the proc def exists.
   /// </summary>
   public class AngSkeletonAlysChannelType : AngAlysChannelType {
      public AngSkeletonAlysChannelType() { }

      //Object
      public override AlysChannelTypeCode Code => AlysChannelTypeCode.AngSkeleton;

      //AlysChannelType
      public override string FriendlyName => "Skeleton Mask";

      //AngAlysChannelType
      public override bool IsAnalyzed( AngProcDef pd) => true;

      /// <summary>
      /// Shares the tube colour, title, description, metrics and objects with
      /// AngTubeAlysChannelType; only the code, friendly name and task-result call differ.
      /// </summary>
      public override CubeColor GetCubeColor( AngProcDef pd) => pd.TubeCubeColor;

      /// <summary>
      /// The `as` cast yields null for a non-AngProcDef argument, and the member access then throws
      /// NullReferenceException; the same applies to each `as` cast in this document.
      /// </summary>
      public override string GetTitle( ProcDef pd) => (pd as AngProcDef).TubeTitle;

      public override string GetDescription( ProcDef pd) => (pd as AngProcDef).TubeDescription;

      /// <summary>
      /// Sorted at the Phase position, the same as AngTubeAlysChannelType.
      /// </summary>
      public override int SortOrder => AlysChannelTypeSortOrderCode.Phase.ToValue();

      /// <summary>
      /// The direct cast throws InvalidCastException unless the repository is an AngJobRepository;
      /// jitc is not used.
      /// </summary>
      public override AlysChannelTaskResultState GetTaskResult( JobTypeRepository repo,JobTaskIdentifierState id,JobImageInfoState info,JobImageTypeCode jitc) => ( (AngJobRepository)repo).GetSkeletonTaskResult( id,info);

      public override IEnumerable<MetricSetState> GetMetrics( AngJobRepository repo,int jobID,System.DateTime scanDateTime) => repo.GetTubeMetrics( jobID,scanDateTime);

      public override ObjectTransport GetObjects( AngJobRepository repo,ImageStackIdentifierState id,bool includeBackground) => repo.GetTubeObjects( id,includeBackground);
   }


   /// <summary>
   /// Nucleus mask channel whose analysis is optional in the proc def.
   /// </summary>
   public class AngNucleusAlysChannelType : AngAlysChannelType {
      public AngNucleusAlysChannelType() { }

      public override AlysChannelTypeCode Code => AlysChannelTypeCode.AngNucleus;

      public override string FriendlyName => "Nucleus Mask";

      /// <summary>
      /// Unlike the skeleton and tube types, which always report true, this follows the proc def's
      /// NucleusOn flag.
      /// </summary>
      public override bool IsAnalyzed( AngProcDef pd) => pd.NucleusOn;

      public override CubeColor GetCubeColor( AngProcDef pd) => pd.NucleusCubeColor;

      public override string GetTitle( ProcDef pd) => (pd as AngProcDef).NucleusTitle;

      public override string GetDescription( ProcDef pd) => (pd as AngProcDef).NucleusDescription;

      /// <summary>
      /// Sorted at C1, after the Phase-ordered skeleton and tube types only if C1 orders after
      /// Phase.
      /// </summary>
      public override int SortOrder => AlysChannelTypeSortOrderCode.C1.ToValue();

      public override AlysChannelTaskResultState GetTaskResult( JobTypeRepository repo,JobTaskIdentifierState id,JobImageInfoState info,JobImageTypeCode jitc) => ( (AngJobRepository)repo).GetNucleusTaskResult( id,info);

      public override IEnumerable<MetricSetState> GetMetrics( AngJobRepository repo,int jobID,System.DateTime scanDateTime) => repo.GetNucleusMetrics( jobID,scanDateTime);

      public override ObjectTransport GetObjects( AngJobRepository repo,ImageStackIdentifierState id,bool includeBackground) => repo.GetNucleusObjects( id,includeBackground);
   }


   /// <summary>
   /// Nucleus channel for NtJobRepository jobs; it passes null to the base and supplies its source
   /// channel through GetSourceImageChannelType instead.
   /// </summary>
   public class NtNucleusAlysChannelType : NtAlysChannelType {
      public NtNucleusAlysChannelType() : base( null) { }

      public override AlysChannelTypeCode Code => AlysChannelTypeCode.NtNucleus;

      public override string FriendlyName => "Nucleus Mask";

      /// <summary>
      /// Reads the source channel from the proc def through INtProcDef, so a proc def that does not
      /// implement it fails with NullReferenceException.
      /// </summary>
      public override ImageChannelType GetSourceImageChannelType( IProcDef pd) => ( pd as INtProcDef).NucleusColorChannelType;

      public override bool IsAnalyzed( NtProcDef pd) => pd.NucleusOn;

      public override string GetTitle( ProcDef pd) => (pd as NtProcDef).NucleusTitle;

      public override string GetDescription( ProcDef pd) => (pd as NtProcDef).NucleusDescription;

      /// <summary>
      /// Sorted at C2, while ColorNeuriteAlysChannelType uses C1, so the colour cell-body cluster
      /// mask is ordered by the C1 value and the nucleus by C2.
      /// </summary>
      public override int SortOrder => AlysChannelTypeSortOrderCode.C2.ToValue();

      public override AlysChannelTaskResultState GetTaskResult( JobTypeRepository repo,JobTaskIdentifierState id,JobImageInfoState info,JobImageTypeCode jitc) => ( (NtJobRepository)repo).GetNucleusTaskResult( id,info);

      public override IEnumerable<MetricSetState> GetMetrics( NtJobRepository repo,int jobID,System.DateTime scanDateTime) => repo.GetNucleusMetrics( jobID,scanDateTime);

      public override ObjectTransport GetObjects( NtJobRepository repo,ImageStackIdentifierState id,bool includeBackground) => repo.GetNucleusObjects( id,includeBackground);
   }


   /// <summary>
   /// Colour cell-body cluster channel for NtJobRepository jobs, enabled by ColorNeuritesOn.
   /// </summary>
   public class ColorNeuriteAlysChannelType : NtAlysChannelType {
      public ColorNeuriteAlysChannelType() : base( null) { }

      public override AlysChannelTypeCode Code => AlysChannelTypeCode.ColorNeurite;

      public override string FriendlyName => "Color Cell-Body Cluster Mask";

      /// <summary>
      /// Overrides DisplayName separately from FriendlyName; this one drops the word "Mask".
      /// </summary>
      public override string DisplayName => "Color Cell-Body Cluster";

      /// <summary>
      /// Source channel comes from the proc def's NeuritesColorChannelType, so changing that
      /// setting changes which image this mask is built from.
      /// </summary>
      public override ImageChannelType GetSourceImageChannelType( IProcDef pd) => ( pd as INtProcDef).NeuritesColorChannelType;

      public override bool IsAnalyzed( NtProcDef pd) => pd.ColorNeuritesOn;

      public override string GetTitle( ProcDef pd) => (pd as NtProcDef).ColorNeuritesTitle;

      public override string GetDescription( ProcDef pd) => (pd as NtProcDef).ColorNeuritesDescription;

      public override int SortOrder => AlysChannelTypeSortOrderCode.C1.ToValue();

      /// <summary>
      /// Throws InvalidCastException unless the repository is an NtJobRepository; jitc is not used.
      /// </summary>
      public override AlysChannelTaskResultState GetTaskResult( JobTypeRepository repo,JobTaskIdentifierState id,JobImageInfoState info,JobImageTypeCode jitc) => ( (NtJobRepository)repo).GetColorNeuriteTaskResult( id,info);

      public override IEnumerable<MetricSetState> GetMetrics( NtJobRepository repo,int jobID,System.DateTime scanDateTime) => repo.GetColorNeuriteMetrics( jobID,scanDateTime);

      public override ObjectTransport GetObjects( NtJobRepository repo,ImageStackIdentifierState id,bool includeBackground) => repo.GetColorNeuriteObjects( id,includeBackground);
   }


   /// <summary>
   /// Network mask channel; it reads the same proc def fields as AngSkeletonAlysChannelType but
   /// asks the repository for the tube task result.
   /// </summary>
   public class AngTubeAlysChannelType : AngAlysChannelType {
      public AngTubeAlysChannelType() { }

      //Object
      public override AlysChannelTypeCode Code => AlysChannelTypeCode.AngTube;

      //AlysChannelType
      public override string FriendlyName => "Network Mask";

      //AngAlysChannelType
      public override bool IsAnalyzed( AngProcDef pd) => true;

      /// <summary>
      /// Uses TubeCubeColor, identical to the skeleton type, so both masks share one colour.
      /// </summary>
      public override CubeColor GetCubeColor( AngProcDef pd) => pd.TubeCubeColor;

      public override string GetTitle( ProcDef pd) => (pd as AngProcDef).TubeTitle;

      public override string GetDescription( ProcDef pd) => (pd as AngProcDef).TubeDescription;

      public override int SortOrder => AlysChannelTypeSortOrderCode.Phase.ToValue();

      /// <summary>
      /// Casts to AngJobRepository and calls GetTubeTaskResult, while the skeleton type calls
      /// GetSkeletonTaskResult on the same repository.
      /// </summary>
      public override AlysChannelTaskResultState GetTaskResult( JobTypeRepository repo,JobTaskIdentifierState id,JobImageInfoState info,JobImageTypeCode jitc) => ( (AngJobRepository)repo).GetTubeTaskResult( id,info);

      public override IEnumerable<MetricSetState> GetMetrics( AngJobRepository repo,int jobID,System.DateTime scanDateTime) => repo.GetTubeMetrics( jobID,scanDateTime);

      public override ObjectTransport GetObjects( AngJobRepository repo,ImageStackIdentifierState id,bool includeBackground) => repo.GetTubeObjects( id,includeBackground);
   }


   /// <summary>
   /// Phase cell-body cluster channel; unlike the other two NtAlysChannelType kinds it does not
   /// override GetSourceImageChannelType and instead fixes its channel in the constructor.
   /// </summary>
   public class PhaseNeuriteAlysChannelType : NtAlysChannelType {
      public PhaseNeuriteAlysChannelType() : base( ImageChannelTypeCode.Phase.ToImageChannelType()) { } //Note that this channel type is always derived from the phase channel type, even if it was disturbed in the proc def by the user (yikes!).

      public override AlysChannelTypeCode Code => AlysChannelTypeCode.PhaseNeurite;

      public override string FriendlyName => "Phase Cell-Body Cluster Mask";

      public override string DisplayName => "Phase Cell-Body Cluster";

      /// <summary>
      /// Analysed only when the proc def's PhaseNeuritesOn flag is set.
      /// </summary>
      public override bool IsAnalyzed( NtProcDef pd) => pd.PhaseNeuritesOn;

      /// <summary>
      /// Reads PhaseTitle from the base ProcDef without a cast, so any proc def type works here,
      /// unlike the other types in this document.
      /// </summary>
      public override string GetTitle( ProcDef pd) => pd.PhaseTitle;

      public override string GetDescription( ProcDef pd) => pd.PhaseDescription;

      public override int SortOrder => AlysChannelTypeSortOrderCode.Phase.ToValue();

      /// <summary>
      /// The only GetTaskResult here that needs no cast and forwards jitc, calling
      /// GetPhaseTaskResult on the base JobTypeRepository.
      /// </summary>
      public override AlysChannelTaskResultState GetTaskResult( JobTypeRepository repo,JobTaskIdentifierState id,JobImageInfoState info,JobImageTypeCode jitc) => repo.GetPhaseTaskResult( id,info,jitc);

      /// <summary>
      /// Metrics and objects still come from NtJobRepository, through its phase-neurite methods.
      /// </summary>
      public override IEnumerable<MetricSetState> GetMetrics( NtJobRepository repo,int jobID,System.DateTime scanDateTime) => repo.GetPhaseNeuriteMetrics( jobID,scanDateTime);

      public override ObjectTransport GetObjects( NtJobRepository repo,ImageStackIdentifierState id,bool includeBackground) => repo.GetPhaseNeuriteObjects( id,includeBackground);
   }
}
