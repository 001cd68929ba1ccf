/*
 * Defines the mask image types for Basic Analyzer label images and builds tooltip text for the
 * objects they label. BaMaskImageType fixes the shared traits: Basic Analyzer jobs only, 32-bit
 * labeled TIFF on disk, labels held, single plane, keepout mask present. BaC1C2MaskImageType gets
 * color objects either from a live task result or from the job repository. Both paths then go
 * through AlysObjectInfoFromData, which adds one tooltip entry per object index. Subclasses supply
 * the object sources and the units for a cube.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VelveVo.Processing;
using SolletraCppLiteAdapters.Processing;

using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;

using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Repositories.Locals.Jobs;
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes
{
   public abstract class BaC1C2MaskImageType : BaColorMaskImageType
   {
      #region MEMBER ABSTRACTIONS

      protected abstract IEnumerable<BasicColorObject> GetColorObjects(BaJobRepository repo, ImageStackIdentifierState ident);

      protected abstract IEnumerable<BasicColorObject> GetColorObjects(JobTaskResult result);

      protected abstract string GetColorUnits(Cube c);

      #endregion

      #region CONSTRUCTOR

      /// <summary>
      /// The friendly name is built from the cube color name and also feeds UserPrefPrefix in
      /// BaMaskImageType, so it is set here before either can be read; a blank name is rejected.
      /// </summary>
      protected BaC1C2MaskImageType(string aCubeColorName)
      {
         SnAssert.NotNullOrWhiteSpace(aCubeColorName);

         FriendlyName = StringExtensions.FormatSafe("{0} Object Mask", aCubeColorName);
      }        

      #endregion

      #region AlysJobObjectMaskType OVERRIDES

      public override void FetchAlysPreviewObjectInfo(JobTaskResult result,
                                                      DvAlysJobObjectToolTipInfo inf,
                                                      ProcDef pdef)
      {
         SnAssert.NotNull(inf);

         // Preview path: objects come from the in-memory task result rather than from storage.
         AlysObjectInfoFromData( GetColorObjects(result), inf, pdef);
      }

      public override void FetchAlysJobObjectInfo(Repositories.Locals.JobRepository jobRepository,
         DvAlysJobObjectToolTipInfo inf,
         ImageStackIdentifierState ident,
         ProcDef pdef,
         Repositories.Locals.Jobs.JobTypeRepository jtRepo)
      {
         SnAssert.NotNull(inf);

         // Stored path: objects are read through the repository's BA sub-repository for the given
         // image stack.
         var obs = GetColorObjects(jobRepository.BA, ident);

         AlysObjectInfoFromData(obs, inf, pdef);
      }

      private void AlysObjectInfoFromData(IEnumerable<BasicColorObject> obs,
                                          DvAlysJobObjectToolTipInfo inf,
                                          ProcDef pdef)
      {
         var colorUnits = GetColorUnits(pdef.Cube);
         // The object count bounds the valid indexes: with 5 objects, index 0 is background, 1 to
         // 4 get full details, and 5 or more falls to the filtered-out or out-of-well text.
         var maxIndex = obs.Count();

         foreach (var ob in obs)
         {
            inf.Add(TypeCode, ob.Index, FormatObjectInfoIntoTooltip(ob, maxIndex, colorUnits));
         }
      }



      private string FormatObjectInfoIntoTooltip(IFilteredObject ob, int maxIndex, string cubeColorUnits)
      {
         // Anything that is not a BasicColorObject yields an empty tooltip.
         BasicColorObject cob = ob as BasicColorObject;
         if (cob == null)
         {
            return "";
         }

         if (cob.Index == 0)
         {
            return BackgroundDescription;
         }
         else if (cob.Index >= maxIndex)
         {
            // Past the object count, labels up to this bound are reported as filtered out; only a
            // label above it is reported as outside the well.
            if (Convert.ToUInt32(cob.Index) <= 4294967294u)
            {
               return FilteredOutDescription;
            }
            else
            {
               return OutOfWellDescription;
            }
         }

         string passedDescrip = "";
         if (!ob.Passed)
         {
            passedDescrip = FilteredOutDescription;
         }

         string area = StringExtensions.FormatSafe("  Area: {0} µm²", cob.Area.ToFormattedString());
         string eccentricity = StringExtensions.FormatSafe("  Eccentricity: {0}", cob.Eccentricity.ToFormattedString());
         string meanInt = StringExtensions.FormatSafe("  Mean Intensity: {0} {1}", cob.MeanIntensity.ToFormattedString(), cubeColorUnits);
         string intInt = StringExtensions.FormatSafe("  Integrated Intensity: {0} {1} x µm²", cob.IntegratedIntensity.ToFormattedString(), cubeColorUnits);

         // When the object passed, passedDescrip is empty and Join starts with a newline. Trim
         // removes that newline along with the first line's indent, and the leading two spaces
         // restore the indent, giving "  Area: 12 µm²" followed by the other lines. Integrated
         // intensity is listed before mean intensity.
         return "  " + String.Join(Environment.NewLine, new string[] { passedDescrip, area, eccentricity, intInt, meanInt }).Trim();
      }

      #endregion      
   }

   public abstract class BaColorMaskImageType : BaMaskImageType
   {
   }

   public abstract class BaMaskImageType : AlysJobMaskType
   {
      #region AlysJobObjectMaskType OVERRIDES

      /// <summary>
      /// Yields a single job type, so these masks apply to Basic Analyzer jobs only.
      /// </summary>
      public override IEnumerable<JobType> JobTypes
      {
         get { yield return JobTypeCode.BasicAnalyzer.ToJobType(); }
      }

      public override string UserPrefPrefix
      {
         get { return "Count " + FriendlyName; }
      }

      public override bool HoldsLabels
      {
         get { return true; }
      }

      public override bool IsSinglePlaneAcq
      {
         get { return true; }
      }

      public override ImageFileTypeCode FileTypeOnDisk
      {
         get { return ImageFileTypeCode.TiffLabeled32; }
      }

      public override bool ContainsKeepoutMask
      {
         get { return true; }
      }

      #endregion
   }
}
