/*
 * Defines the job-produced image types: each concrete type reports its TypeCode, the job types
 * that produce it, and which kinds of source data (labels, masks, backgrounds, raw bytes) it can
 * pull out of a JobTaskResult. The base accessors throw UnexpectedCaseException, so a subclass
 * supports a kind of data by overriding the matching Internal or virtual method. The public label,
 * mask and background getters wrap those overrides and flip the returned images vertically,
 * recording the flip on the result so a second call on the same result does not flip again. Static
 * helpers enumerate the types from JobImageTypeCode and group them by job type, and the remaining
 * members build identifiers, URIs, request specs, blend controls and object names for viewing and
 * export.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using System.Collections.Concurrent;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;


namespace Solletra.IncuCyte.Models.Domain.Jobs
{   
   /// <summary>
   /// Equality and hashing go by TypeCode alone, so two instances with the same code are
   /// interchangeable as dictionary keys, such as in the byte-array dictionaries passed to
   /// GetDataFromResult.
   /// </summary>
   [SuppressMessage("Microsoft.Security", "CA2104")]
   public abstract class JobImageType : ImageType
   {
      
      public abstract int GetPassingObjectCount(JobTaskResult taskResult);
      
      [JsonIgnore]
      public abstract IEnumerable<JobType> JobTypes { get; }

      /// <summary>
      /// Builds one instance per JobImageTypeCode value through ToJobImageType, skipping the value
      /// numbered 0; the query runs again on each enumeration.
      /// </summary>
      public static IEnumerable<JobImageType> All
      {
         get
         {
            return from x in TypeHelper.GetAllEnumValsExcept0<JobImageTypeCode>()
                   select x.ToJobImageType();
         }
      }

      /// <summary>
      /// Unlike All, this walks every value Enum.GetValues returns, including one numbered 0 if the
      /// enum defines it, and yields lazily.
      /// </summary>
      public static IEnumerable<JobImageType> GetAllJobImageTypes()
      {
         foreach (JobImageTypeCode c in Enum.GetValues(typeof(JobImageTypeCode)))
         {
            yield return c.ToJobImageType();
         }
      }

      public abstract JobImageTypeCode TypeCode { get; }

      public Fi32ImageList GetLabelsSourceDataFromResult(JobTaskResult result)
      {
         // The flip is tracked per result and per image type: the first call flips each image in
         // the list vertically and marks the result, and later calls for this type on the same
         // result skip the flip. The mask and background getters below follow the same pattern.
         Fi32ImageList ander = GetLabelsSourceDataFromResultInternal(result);

         // don't double flip
         if (!result.IsImageTypeFlipped(this))
         {
            // flip images
            foreach (FiBase s in ander)
            {
               s.FlipVertical();
            }

            // record now flipped (for TaskProcResult) for future calls
            result.AddFlippedImageType(this);
         }
         return ander;
      }

      /// <summary>
      /// None of the current classes are going to need any preprocessed data or ratio images in this class to get the data. We don't need virtual, and commenting the params out would be
      /// just as good, but this is an opportunity to talk about parameter passing.
      /// </summary>
      /// <param name="result"></param>
      /// <param name="preProcData"></param>
      /// <param name="ratioImageData"></param>
      /// <param name="oqcCorrectedData"></param>
      /// <returns></returns>

      public virtual void GetDataFromResult(JobTaskResult result, JobType jobType, ProcDef procDef, ConcurrentDictionary<JobImageType, byte[]> preProcData, ConcurrentDictionary<JobImageType, byte[]> ratioImageData, ConcurrentDictionary<JobImageType, byte[]> oqcCorrectedData, out byte[] data)
      {
         // The base type holds no raw byte data; per the message, only preprocessed and ratio
         // image types override this, and a call that reaches here throws before data is assigned.
         throw new UnexpectedCaseException("Currently this should only be called on preprocs and ratio images");
      }

      /// <summary>
      /// Subclasses that carry labels override this; the public getter applies the one-time flip
      /// afterwards, so an override returns images as stored, before the flip.
      /// </summary>
      protected virtual Fi32ImageList GetLabelsSourceDataFromResultInternal(JobTaskResult result)
      {
         throw new UnexpectedCaseException(FriendlyName + " does not hold labels.");
      }

      /// <summary>
      /// Same flip-once wrapper as the labels getter, for mask lists.
      /// </summary>
      public Fi8ImageList GetMaskSourceDataFromResult(JobTaskResult result)
      {
         Fi8ImageList ander = GetMaskSourceDataFromResultInternal(result);

         // don't double flip
         if (!result.IsImageTypeFlipped(this))
         {
            // flip images
            foreach (FiBase s in ander)
            {
               s.FlipVertical();
            }

            // record now flipped (for TaskProcResult) for future calls
            result.AddFlippedImageType(this);
         }
         return ander;
      }

      protected virtual Fi8ImageList GetMaskSourceDataFromResultInternal(JobTaskResult result)
      {
         throw new UnexpectedCaseException(FriendlyName + " does not provide mask types.");
      }

      public virtual JobTaskIdentifier CreateJobTaskIdentifier(Job job, ScanDateTime sdt, Swell sw, SwellSite sws)
      {
         // Ties the task to the job's vessel and ID plus the given scan time, well and site;
         // CreatePrimaryImageForAsSavedExport goes through this virtual method, so an override
         // changes the export identifier too.
         return new JobTaskIdentifier(job.Vessel.ID(), sdt, sw, sws, job.ID);
      }

      /// <summary>
      /// Passes the job type and proc def through to the override, then applies the same flip-once
      /// rule as the label and mask getters.
      /// </summary>
      public Fi16ImageList GetBackgroundDataFromResult(JobTaskResult result, JobType jt, ProcDef pdef)
      {
         Fi16ImageList ander = GetBackgroundDataFromResultInternal(result, jt, pdef);

         // don't double flip
         if (!result.IsImageTypeFlipped(this))
         {
            // flip images
            foreach (FiBase s in ander)
            {
               s.FlipVertical();
            }

            // record now flipped (for TaskProcResult) for future calls
            result.AddFlippedImageType(this);
         }
         return ander;
      }

      protected virtual Fi16ImageList GetBackgroundDataFromResultInternal(JobTaskResult result, JobType jt, ProcDef pdef)
      {
         throw new UnexpectedCaseException(FriendlyName + " does not provide backgrounds");
      }

      public virtual List<uint> GetBsSwellHistogramFromResult(JobTaskResult result, JobType jobType, ProcDef procDef)
      {
         throw new UnexpectedCaseException(FriendlyName + " does not provide background histograms");
      }

      /// <summary>
      /// Inverts the JobTypes mapping: each image type is added under every job type it names, so
      /// one image type can appear under several keys, and job types named by no image type get no
      /// entry. Example: if type A names jobs X and Y and type B names X, the result is X → [A, B],
      /// Y → [A].
      /// </summary>
      public static Dictionary<JobType, List<JobImageType>> GetJobImageTypesByJobType()
      {
         IEnumerable<JobImageType> retroList = GetAllJobImageTypes();

         Dictionary<JobType, List<JobImageType>> api = new Dictionary<JobType, List<JobImageType>>();

         foreach (JobImageType est in retroList)
         {
            foreach (JobType et in est.JobTypes)
            {
               if (!api.ContainsKey(et))
               {
                  api[et] = new List<JobImageType>();
               }
               api[et].Add(est);
            }
         }

         return api;
      }

      /// <summary>
      /// This will likely be DvBlendControlGroup.ChannelMasks unless a job image type needs something else, which here is unlikely because we cannot show multiple masks at once.
      /// </summary>

      public virtual DvBlendControlGroup ControlGroup
      {
         get
         {
            return DvBlendControlGroup.ChannelMasks;
         }
      }

      public override bool IsSinglePlaneAcqAlysJobMask
      {
         get
         {
            return true;
         }
      }

      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
      public override IPrimaryImage CreatePrimaryImageForAsSavedExport(IScanVesselImageFactory svFactory, ScanVesselImageStackIdentifier identifier, AcquisitionType acqT, CubeColorSet colors, IEnumerable<Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing.VesselUnmixPair> unmixes, IJobImageFactory jFactory, Job job, Solletra.IO.IReadOnlyRetrySpec retrySpec)
      {
         // dangerous assertion, but it just means we didn't create job properly; it should have been saved
         SnAssert.IsTrue(job.ID > 0);
         // Only the scan time, well and site of the identifier are taken; the job supplies vessel
         // and job ID, then the subclass factory method creates the image.
         JobTaskIdentifier jti = CreateJobTaskIdentifier(job, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite);
         return CreateAlysJobImageForAsSavedExport(jFactory, jti);
      }
      protected abstract AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i);

      public override bool Equals(object obj)
      {
         JobImageType jit = obj as JobImageType;
         // object.Equals with null is true when obj was null or not a JobImageType, so both cases
         // compare unequal.
         if (object.Equals(jit, null))
         {
            return false;
         }

         return jit.TypeCode == TypeCode;
      }

      /// <summary>
      /// Hashes the same TypeCode that Equals compares, keeping equal instances in the same bucket.
      /// </summary>
      public override int GetHashCode()
      {
         return TypeCode.GetHashCode();
      }

      public override int ImageTypeBlenderGroupOffset0
      {
         get
         {
            return 2;
         }
      }

      public override IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager)
      {
         // maintainer note: This differs between masks and labeled images, which had all masks as labeled in v7.5- We, however,
         // still treat masks differently and have two lists one for masks and one for labeled images. We need to treat labeled images in the way
         // the engine was with naming of masks.
         if (FileTypeOnDisk.LabledImageOnDisk())
         {
            // Types stored on disk as labeled images use the labeled config list; every other file
            // type falls through to the mask list.
            return manager.LabledConfigList;
         }

         return manager.MaskConfigList;
      }

      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
      public virtual DvImageRequestSpec CreateImageRequestSpec(DvSourceDataSpec dataSpec, ImageStackIdentifier identifier, IDvJob job, DvDataRequestType dataRequestType)
      {
         // A null job maps to job ID 0 rather than throwing, and the protected overload builds the
         // spec from that ID with this instance as the image type.
         int jobID1 = job != null ? job.ID : 0;
         return CreateImageRequestSpec(dataSpec, identifier, jobID1, dataRequestType);
      }

      private void ToDoContainer()
      {
      }

      protected virtual DvImageRequestSpec CreateImageRequestSpec(DvSourceDataSpec dataSpec, ImageStackIdentifier identifier, int jobId, DvDataRequestType dataRequestType)
      {
         return new DvJobImageRequestSpec(dataSpec, identifier, jobId, this, dataRequestType);
      }

      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
      public virtual System.Uri CreateUri(IcResUriMaker resUriMaker, IScanVesselImageStackIdentifier ident, JobImageType jobImageType, ImageFileTypeCode fileType, int jobID, ProcDefImageUseConfig config = null, bool createPyramidUri = false)
      {
         // Builds the URI from the jobImageType argument, not from this instance, together with
         // the job ID and the identifier's scan time, well and site.
         return resUriMaker.JobImageTypical(jobID, ident.ScanDateTime, ident.Swell, ident.SwellSite, jobImageType, fileType, createPyramidUri);
      }

      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
      [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", MessageId = "1")]
      public virtual IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, ProcDef pdef, bool isSectorVesselType = false, JobImageType imageType = null)
      {
         // Reads ControlGroup through the virtual property, so a subclass that changes the group
         // changes the control created here.
         return factory.CreateMaskControl(this, pdef, ControlGroup);
      }


      public virtual int GetPassingObjectCount(IDvJob job, ScanVesselImageStackIdentifier ident)
      {
         throw new DeepViewNotImplementedException("This has only been implemented for counting currently. The plan is to ensure that all object counts are stored in the job db, and return them through the image type");
      }

      public virtual string ResolveObjectNameWithProcDefForExport(IProcDefObjectNameContext context)
      {
         // Both names are computed before the choice; a non-empty proc-def name wins, otherwise
         // the cube-derived name is used. With the base GetObjectNameFromContext returning empty,
         // the result is FriendlyName unless a subclass overrides one of the hooks.
         string procDefName = GetObjectNameFromContext(context);
         string autoName = GetObjectNameFromCube(context.Cube.Colors);

         if (string.IsNullOrEmpty(procDefName))
         {
            return autoName;
         }

         return procDefName;
      }

      public virtual string ResolveObjectNameWithProcDef(IProcDefObjectNameContext context)
      {
         // Display counterpart of the export resolver: same precedence, but the fallback comes
         // from GetDisplayName, which defaults to DisplayName.
         string procDefName = GetObjectNameFromContext(context);
         string autoName = GetDisplayName(context.Cube.Colors);

         if (string.IsNullOrEmpty(procDefName))
         {
            return autoName;
         }

         return procDefName;
      }

      protected virtual string GetObjectNameFromContext(IProcDefObjectNameContext context)
      {
         return string.Empty;
      }

      protected virtual string GetObjectNameFromCube(CubeColorSet colors)
      {
         return this.FriendlyName;
      }

      protected virtual string GetDisplayName(CubeColorSet colors)
      {
         return this.DisplayName;
      }

      public virtual string PreviewDescription => string.Empty;
   }
}
