/*
 * Provides the image objects behind the Basic Analyzer cross-channel mask and the C1/C2 color
 * masks, and turns a pointed-at pixel into a text description of the labelled object. Each mask is
 * built either from image services plus a task identifier, loading its payload later, or directly
 * from a finished task result. DoDescribePoint rescales a point from display size to image size,
 * reads the 32-bit label there and looks it up in the object list. The cross-channel version
 * reports area only, while the C1/C2 version also reports eccentricity and intensities in the cube
 * color's units.
 */
using System;
using System.Drawing;
using System.Linq;

using VelveVo.Processing;
using SolletraCppLiteAdapters.Processing;

using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;

using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Repositories.Locals.Jobs;
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Users;


namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images
{
   public class BaCrossChannelMask : BaColorMask
   {
      #region STATIC METHODS

      /// <summary>
      /// Static, because it is called inside the constructor's base call, before any instance
      /// exists.
      /// </summary>
      private static BaCrossChannelMaskImageType CreateMyImageType()
      {
         return new BaCrossChannelMaskImageType();
      }

      #endregion

      #region CONSTRUCTOR

      public BaCrossChannelMask(IBaImageServices aServices, JobTaskIdentifier aIdentifier)
         : base(aServices, aIdentifier, (BaColorMaskImageType)CreateMyImageType())
      {
      }

      /// <summary>
      /// Builds the mask from a finished result, taking its status and its CrossChannel part.
      /// </summary>
      public BaCrossChannelMask(ScanVesselImageInfo aSourceInfo, BaTaskResult aResult)
         : base(aSourceInfo, aResult.Status, aResult.CrossChannel, (BaColorMaskImageType)CreateMyImageType())
      {
      }

      #endregion

      #region BaColorMask OVERRIDES

      protected override BaColorImagePayload LoadPayload()
      {
         return LoadResources.LoadCrossChannelPayload();
      }

      protected override Func<JobImagePayloadLite> LoadPayloadLite
      {
         // Returns the loader delegate itself, so loading happens only when the caller invokes it.
         get { return LoadResources.LoadCrossChannelPayloadLite; }
      }

      protected override string DoDescribePoint(Point point, Size imageSize)
      {
         // No description is given until the image, the labels and the objects are all available.
         if (Image == null || Labels == null || _Objects == null)
         {
            return "";
         }

         // Integer scaling from display to image pixels: a 100-pixel-wide view of a 400-pixel
         // image maps X 25 to 100.
         point = new Point(point.X * Image.Width / imageSize.Width, point.Y * Image.Height / imageSize.Height);

         uint w32 = Labels.GetPixel(point);
         // Label 0 marks background; labels from the object count upward mark objects that are not
         // in the list.
         if (w32 == 0)
         {
            return BackgroundDescription;
         }
         else if (w32 >= _Objects.Count)
         {
            if (w32 <= 4294967294u)
            {
               return FilteredOutDescription;
            }
            else
            {
               return OutOfWellDescription;
            }
         }

         // The earlier check keeps w32 below the object count, so the conversion to int cannot
         // overflow.
         BasicColorObject ob = _Objects[Convert.ToInt32(w32)];
         string passedDescrip = "";
         if (!ob.Passed)
         {
            passedDescrip = FilteredOutDescription;
         }

         string area = StringExtensions.FormatSafe("  Area: {0} µm²", ob.Area.ToFormattedString());
         return "  " + String.Join(Environment.NewLine, new string[] { passedDescrip, area }).Trim();
      }

      #endregion
   }


   public abstract class BaC1C2Mask : BaColorMask
   {
      #region CONSTRUCTORS

      protected BaC1C2Mask(IBaImageServices aServices, JobTaskIdentifier aIdentifier, BaC1C2MaskImageType aImageType, CubeColor aCubeColor)
         : base(aServices, aIdentifier, aImageType)              
      {
         SnAssert.NotNull(aCubeColor);

         // The cube color is required here because DoDescribePoint reads its Units for the
         // intensity lines.
         CubeColor = aCubeColor;
      }

      protected BaC1C2Mask(ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus, BaColorChannelTaskResult aColorResult, BaC1C2MaskImageType aImageType, CubeColor aCubeColor)
         : base(aSourceInfo, aStatus, aColorResult, aImageType)
      {
         SnAssert.NotNull(aCubeColor);

         CubeColor = aCubeColor;
      }

      #endregion

      protected CubeColor CubeColor
      {
         get;
         private set;
      }

      protected override string DoDescribePoint(Point point, Size imageSize)
      {
         if (Image == null || Labels == null || _Objects == null)
         {
            return "";
         }

         point = new Point(point.X * Image.Width / imageSize.Width, point.Y * Image.Height / imageSize.Height);

         // The label rules match the cross-channel mask: 0 is background, and an index at or past
         // the count is either filtered out or out of well.
         uint w32 = Labels.GetPixel(point);
         if (w32 == 0)
         {
            return BackgroundDescription;
         }
         else if (w32 >= _Objects.Count)
         {
            if (w32 <= 4294967294u)
            {
               return FilteredOutDescription;
            }
            else
            {
               return OutOfWellDescription;
            }
         }

         BasicColorObject ob = _Objects[Convert.ToInt32(w32)];
         string passedDescrip = "";
         if (!ob.Passed)
         {
            passedDescrip = FilteredOutDescription;
         }

         string area = StringExtensions.FormatSafe("  Area: {0} µm²", ob.Area.ToFormattedString());
         string eccentricity = StringExtensions.FormatSafe("  Eccentricity: {0}", ob.Eccentricity.ToFormattedString());
         string integratedInt = StringExtensions.FormatSafe("  Mean Intensity: {0} {1}", ob.MeanIntensity.ToFormattedString(), CubeColor.Units);
         string meanInt =  StringExtensions.FormatSafe("  Integrated Intensity: {0} {1} x µm²", ob.IntegratedIntensity.ToFormattedString(), CubeColor.Units);

         // The Integrated Intensity line comes before the Mean Intensity line, matching the order
         // used in the C1/C2 image type tooltips.
         return "  " + String.Join(Environment.NewLine, new string[] { passedDescrip, area, eccentricity, meanInt, integratedInt }).Trim();
      }
      
   }
}
