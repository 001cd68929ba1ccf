/*
 * Describes the pore mask image of a chemotaxis acquisition as a key-value mask for the DeepView
 * blending engine. It implements the image type interfaces directly, and every property returns a
 * constant. Those constants mark it as a job analysis mask that is neither phase nor color and
 * neither top nor bottom, stored on disk as a 32-bit labeled TIFF. The blending engine registers
 * it in the manager's key-value config list and shows it in the keep-out mask control group. It is
 * treated as embedded in the color 1, 2 and 3 top mask types.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
   public class ChemoColorPoreMaskImageType : IDvKeyValueMaskImageType, INotAnIIncuCyteImageImageType, IImageType
   {
      #region IImageType properties

      public string FriendlyName
      {
         get
         {
            return "Color Pore";
         }
      }

      public bool IsPhaseSinglePlaneAcq
      {
         get
         {
            return false;
         }
      }

      public bool IsColorSinglePlaneAcq
      {
         get
         {
            return false;
         }
      }

      public bool IsMask
      {
         get
         {
            return true;
         }
      }

      public bool IsAlysJobMask
      {
         get
         {
            return true;
         }
      }

      public bool IsSinglePlaneAcqAlysJobMask
      {
         get
         {
            return false;
         }
      }

      public string FileNameImageTypeComponent
      {
         get
         {
            return "ChemoCPoreMask";
         }
      }

      public int BlenderChannelIndex0
      {
         get
         {
            return 7;
         }
      }

      public bool IsTop
      {
         get
         {
            return false;
         }
      }

      public bool IsBottom
      {
         get
         {
            return false;
         }
      }

      public int ImageTypeBlenderGroupOffset0
      {
         get
         {
            return 3;
         }
      }

      public bool IsSinglePlaneAcq
      {
         get
         {
            return false;
         }
      }

      public Color BlenderColorDefault
      {
          get
          {
             return IncuCyteConstants.ColorPoreMaskDefaultBlenderColor;
          }
      }

      public bool IsPhase
      {
         get
         {
            return false;
         }
      }

      public bool IsColor
      {
         get
         {
            return false;
         }
      }

      public IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager)
      {
         return manager.KeyValueConfigList;
      }

      /// <summary>
      /// Registration goes to the same key-value list that GetConfigListForType returns, and the
      /// result of AddIfAbsent is passed back unchanged.
      /// </summary>
      public bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at)
      {
         return manager.KeyValueConfigList.AddIfAbsent( this );
      }

      public ImageFileTypeCode FileTypeOnDisk
      {
         get
         {
            return ImageFileTypeCode.TiffLabeled32;
         }
      }

      /// <summary>
      /// This compares exact runtime types, so an instance of a subclass does not match here.
      /// Equals below, by contrast, accepts any instance that can be cast to this class.
      /// </summary>
      public bool EqualTypes(IImageType other)
      {
         return this.GetType().Equals(other.GetType());
      }
      /// <summary>
      /// Any two instances count as equal, and GetHashCode returns one constant taken from the pore
      /// mask image code, so equal objects always share a hash.
      /// </summary>
      public override bool Equals(object obj)
      {
         return null != (obj as ChemoColorPoreMaskImageType);
      }
      public override int GetHashCode()
      {
         return IcImageTypeCode.ChemoColorPoreMask.GetHashCode();
      }

      #endregion IImageType properties

      #region IDvKeyValueMaskImageType properties

      public uint LabledImageKey
      {
         get
         {
            return 0xFFFFFFFE;
         }
      }

      #endregion IDvKeyValueMaskImageType properties

      #region IDvKeyValueMaskImageType methods

      /// <summary>
      /// This is an iterator, so fresh mask type objects are created on each enumeration; callers
      /// that compare them rely on those types' own equality.
      /// </summary>
      public IEnumerable<JobImageType> EmbeddedIn
      {
         get
         {
            yield return new ChemoColor1TopMaskType();
            yield return new ChemoColor2TopMaskType();
            yield return new ChemoColor3TopMaskType();
         }
      }

      public Image GetIcon(ProcDef pd)
      {
         return null;
      }
      public IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, ProcDef pdef)
      {
         // The blend control is placed in the same keep-out mask group that ControlGroup reports.
         return factory.CreateMaskControl( this, pdef, DvBlendControlGroup.KeepoutMasks );
      }
      public DvBlendControlGroup ControlGroup
      {
         get
         {
            return DvBlendControlGroup.KeepoutMasks;
         }
      }

      #endregion IDvKeyValueMaskImageType methods

   }
}
