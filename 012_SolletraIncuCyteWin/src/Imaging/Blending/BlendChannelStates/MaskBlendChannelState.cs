/*
 * Holds settings for an ordinary analysis mask channel whose image is an AlysJobMask. Its
 * preference keys come from the image type's prefix.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
	public class MaskBlendChannelState : MaskBlendChannelStateBase
	{
		private AlysJobMask _maskImage;

		public MaskBlendChannelState( Color defaultColor, IncuCyteUserPreferences prefs, int index, bool keepout, string imageTypeFriendlyName )
			: base( defaultColor, prefs, index, keepout, imageTypeFriendlyName )
		{
		}

		/// <summary>
		/// This constructor takes the index and name from the image type and syncs the blender; the
		/// other constructor leaves ImageType unset.
		/// </summary>
		public MaskBlendChannelState( IIncuCyteImageBlender blender, string maskName, Color defaultColor, ImageType imageType, IncuCyteUserPreferences prefs )
			: base( blender, maskName, defaultColor, imageType, prefs )
		{
		}

		public AlysJobMask MaskImage
		{
			get { return _maskImage; }
			set { _maskImage = value; }
		}

		public override IBlenderImage Image { get { return MaskImage; } }

		public static MaskBlendChannelState Clone( MaskBlendChannelState orig, IIncuCyteImageBlender blender, IncuCyteUserPreferences prefs )
		{
			if ( orig == null ) return null;
			// The original's current color is passed in as the default color, and the new state is
			// synced to the given blender during construction. MaskImage is left empty.
			return new MaskBlendChannelState( blender, orig.MaskName, orig.MaskColor, orig.ImageType, prefs )
			{
				MaskOutlineWidth = orig.MaskOutlineWidth,
				MaskOutlines = orig.MaskOutlines,
				MaskColor = orig.MaskColor,
				BlendChannelEnabled = orig.BlendChannelEnabled,
				MaskImage = null
			};
		}

		#region Overrides of MaskBlendChannelStateBase

		protected override string ImageTypeUserPrefPrefix
		{
			get { return ImageType.UserPrefPrefix; }
		}
		#endregion
	}
}
