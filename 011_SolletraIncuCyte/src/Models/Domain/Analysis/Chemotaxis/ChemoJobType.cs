/*
 * Shared base for the chemotaxis job types. It fixes the flags, display names, archiving unions
 * and job processor common to them, and leaves the sub-type text, image filtering, proc-def
 * creation, thresholds and top histogram types to subclasses. The image-type lists are built
 * lazily from a proc def: each analyzed channel yields its own types, and bottom-plane types are
 * added only when the subclass's IncludeBottom is true. Both display names join the fixed base
 * text with the subclass's JobSubTypeDescription, so a subclass only supplies the suffix.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis
{
   using Solletra.IncuCyte.Models.Devices.Optics;
   using Solletra.IncuCyte.Models.Domain.Acquisition;
   using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs;
   using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
   using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
   using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
   using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
   using Solletra.IncuCyte.Models.Domain.Images;
   using Solletra.IncuCyte.Models.Domain.Images.Channels;
   using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
   using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms;
   using Solletra.IncuCyte.Models.Domain.Images.DeepView;
   using Solletra.IncuCyte.Models.Domain.Jobs;
   using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
   using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
   using Solletra.IncuCyte.Models.Domain.Scans;
   using Solletra.IncuCyte.Models.Domain.Users;
   using Solletra.Validation;
   using System;
   using System.Collections.Generic;

   public abstract class ChemoJobType : JobType
   {
      /// <summary>
      /// Suffix placed after the fixed base text by both display-name properties; the top-only
      /// subclass returns "(Top Only)".
      /// </summary>
      protected abstract string JobSubTypeDescription { get; }

      /// <summary>
      /// Narrows an image set to the images this sub-type works with; the top-only subclass keeps
      /// the chemo top images.
      /// </summary>
      public abstract IEnumerable<IIncuCyteImage> GetMyImages(IEnumerable<IIncuCyteImage> images);

      public abstract Boolean HasPreProcImages { get; }

      public abstract ChemoProcDef CreateChemoProcDef(ChemoProcDefState val, IScanVesselImageFactory aScanVesselImageFactory);

      /// <summary>
      /// Nullable so a sub-type can report that it has no fixed value; the top-only subclass
      /// returns null here and for HysteresisFactor.
      /// </summary>
      public abstract Int32? PhaseThreshold1 { get; }

      public abstract Int32? HysteresisFactor { get; }

      /// <summary>
      /// Per-colour top-plane histogram image type factories; the top-only subclass returns the
      /// matching top background image types.
      /// </summary>
      public abstract IHistogramImageType CreateC1TopHistogramImageType();

      public abstract IHistogramImageType CreateC2TopHistogramImageType();

      public abstract IHistogramImageType CreateC3TopHistogramImageType();
      
      private String BaseJobTypeDescription
      {
         get { return "Chemotaxis Migration"; }
      }

      /// <inheritdoc/>
      public override String DisplayName
      {
         // Joins the two parts with one space, e.g. the top-only type gives "Chemotaxis Migration
         // (Top Only)".
         get { return "{0} {1}".FormatSafe(BaseJobTypeDescription, JobSubTypeDescription); }
      }

      /// <inheritdoc/>
      public override String JobTypeWizardFormattedDisplayName
      {
         // Same two parts as DisplayName, wrapped in size and bold tags for the wizard: the base
         // text is enlarged by 6 and the suffix by 1.
         get { return "<size=+6><b>{0}</b></size> <size=+1><b>{1}</b></size>".FormatSafe(BaseJobTypeDescription, JobSubTypeDescription); }
      }


      /// <inheritdoc/>
      public override JobState CreateNewEmptyJobState()
      {
         return new ChemoJobState();
      }

      /// <inheritdoc/>
      public override Boolean HasRequiredImageChannels(IEnumerable<IImageChannel> channels, AcquisitionTypeCode atc)
      {
         // Decided wholly by HasAnyOnImageChannels over the channels; atc plays no part in the
         // answer here.
         return HasAnyOnImageChannels(channels);
      }

      /// <inheritdoc/>
      public override DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Cube cube)
      {
         // The selections are reduced to yes/no flags and passed as C1, C2, C3, then phase to
         // HasRequiredImageChannelsAny; the cube is not used.
         var basicChannelSelections = GetBasicChannelSelections(imgChannels);
         return HasRequiredImageChannelsAny(basicChannelSelections.C1Yes, basicChannelSelections.C2Yes, basicChannelSelections.C3Yes, basicChannelSelections.PhaseYes);
      }

      /// <inheritdoc />
      public override Boolean SupportsCustomMetrics
      {
         get { return false; }
      }

      /// <inheritdoc />
      public override Boolean SupportsPhaseForProcessing
      {
         get { return true; }
      }

      /// <inheritdoc />
      public override Boolean SupportsColorsForProcessing
      {
         get { return true; }
      }

      /// <inheritdoc/>
      public override Boolean RequiresLicense
      {
         get { return false; }
      }

      /// <inheritdoc />
      public override Boolean IsAnyChemo
      {
         get { return true; }
      }

      /// <inheritdoc/>
      public override ArchivingTableDefUnions GetArchivingTableDefUnions()
      {
         // Every chemotaxis sub-type gets the one chemo union set built by
         // ArchivingTableDefUnions.CreateChemo.
         return ArchivingTableDefUnions.CreateChemo();
      }

      /// <inheritdoc/>
      public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job, ProcDef pdef)
      {
         // The proc def must be a ChemoProcDef: the cast gives null for any other type, and
         // SnAssert.NotNull checks it. Because this is an iterator, the cast and check run only
         // once the caller starts enumerating.
         var procDef = pdef as ChemoProcDef;
         SnAssert.NotNull(procDef);
         // Yields one top background type per colour whose AnalyzesCnWithBackSub flag is set, in
         // C1, C2, C3 order. For example, C1 and C3 set gives two types, and no flag set gives an
         // empty sequence.
         if (procDef.AnalyzesC1WithBackSub)
         {
            yield return new ImageTypes.ChemoColor1TopBackgroundImageType();
         }

         if (procDef.AnalyzesC2WithBackSub)
         {
            yield return new ImageTypes.ChemoColor2TopBackgroundImageType();
         }

         if (procDef.AnalyzesC3WithBackSub)
         {
            yield return new ImageTypes.ChemoColor3TopBackgroundImageType();
         }
      }

      /// <inheritdoc/>
      public override IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes(ProcDef pDef, ScanVessel sv)
      {
         // Yields at most three mask types: the all-well keep-out mask for an all-well
         // acquisition, a phase pore mask when phase is analyzed, and one colour pore mask shared
         // by all colours when any of the three is analyzed. This method takes the plain ProcDef
         // and needs no cast.
         if (sv.AcquisitionType().AllWell)
         {
            yield return new AllWellKeepoutMaskImageType();
         }

         if (pDef.AnalyzesPhase)
         {
            yield return new ImageTypes.ChemoPhasePoreMaskImageType();
         }

         if (pDef.AnalyzesColor1 || pDef.AnalyzesColor2 || pDef.AnalyzesColor3)
         {
            yield return new ImageTypes.ChemoColorPoreMaskImageType();
         }
      }
      
      /// <inheritdoc />
      public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
      {
         // Same precondition as CreateBsImageTypes; the check is deferred until enumeration.
         var procDef = pdef as ChemoProcDef;
         SnAssert.NotNull(procDef);
         
         // Each analyzed channel yields its top mask. With IncludeBottom, phase adds only a bottom
         // mask, while each colour also adds a bottom mask and top and bottom pre-proc types. For
         // example, phase plus C1 gives 6 types with IncludeBottom and 2 without it.
         if (procDef.AnalyzesPhase)
         {
            yield return new ImageTypes.ChemoPhaseTopMaskType();
            if (IncludeBottom)
            {
               yield return new ImageTypes.ChemoPhaseBottomMaskType();
            }
         }

         if (procDef.AnalyzesColor1)
         {
            yield return new ImageTypes.ChemoColor1TopMaskType();
            if (IncludeBottom)
            {
               yield return new ImageTypes.ChemoColor1BottomMaskType();
               yield return new ImageTypes.ChemoColor1TopPreProcImageType();
               yield return new ImageTypes.ChemoColor1BottomPreProcImageType();
            }
         }

         if (procDef.AnalyzesColor2)
         {
            yield return new ImageTypes.ChemoColor2TopMaskType();
            if (IncludeBottom)
            {
               yield return new ImageTypes.ChemoColor2BottomMaskType();
               yield return new ImageTypes.ChemoColor2TopPreProcImageType();
               yield return new ImageTypes.ChemoColor2BottomPreProcImageType();
            }
         }

         if (procDef.AnalyzesColor3)
         {
            yield return new ImageTypes.ChemoColor3TopMaskType();
            if (IncludeBottom)
            {
               yield return new ImageTypes.ChemoColor3BottomMaskType();
               yield return new ImageTypes.ChemoColor3TopPreProcImageType();
               yield return new ImageTypes.ChemoColor3BottomPreProcImageType();
            }
         }
      }

      /// <inheritdoc />
      public override IJobProcessor CreateJobProcessor(IAllJobProcessorServices s, ITaskProcessorFactory f, Int32 jobID, User u, JobProcessorSettings settings)
      {
         // Passes this job type to the processor so that it can reach the sub-type's overrides.
         return new ChemoJobProcessor(s, this, jobID, f, u, settings);
      }

      /// <inheritdoc />
      public override IEnumerable<ImageType> GetImageTypes(ImageChannelType val)
      {
         // Top-plane image types are always kept and bottom-plane types only under IncludeBottom;
         // a type that is neither top nor bottom is dropped.
         foreach(var channelReferenceType in val.GetChemoDualPlaneImageTypes())
         {
            if (channelReferenceType.IsTop)
            {
               yield return channelReferenceType;
            }
            else if (channelReferenceType.IsBottom && IncludeBottom)
            {
               yield return channelReferenceType;
            }
         }
      }
   }
}
