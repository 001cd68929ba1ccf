/*
 * Holds settings for the all-wells keep-out mask channel, whose color, channel index and name are
 * fixed by AllWellKeepoutMask. Its preferences are kept under a keep-out key. Unlike the other
 * mask states, load status and bindability are judged from KeepoutMaskImage.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
	public class KeepoutMaskBlendChannelState : MaskBlendChannelState
	{
		public KeepoutMaskBlendChannelState( IIncuCyteImageBlender blender, IncuCyteUserPreferences userPrefs )
			: base( AllWellKeepoutMask.BlenderColorDefault,
					userPrefs,
					AllWellKeepoutMask.BlenderDefaultIndex,
					true,
					AllWellKeepoutMask.ImageTypeFriendlyName )
		{
			// The base constructor used here applies defaults but does not push them to a blender,
			// so defaults are applied again here and then synced.
			SetDefaults();
			SyncBlender( blender );
		}

		public AllWellKeepoutMask KeepoutMaskImage { get; set; }

		public void ManageKeepoutMaskImageLoad( IIncuCyteImageBlender blender )
		{
			IsErrorState = false;
			if ( BlendChannelEnabled )
			{
				// Here the error test uses the keep-out image's own error flag, not whether it is
				// loaded.
				if ( KeepoutMaskImage == null || KeepoutMaskImage.IsErrorState )
				{
					IsErrorState = true;
				}
			}
		}

		public static KeepoutMaskBlendChannelState Clone( KeepoutMaskBlendChannelState orig, IIncuCyteImageBlender blender, IncuCyteUserPreferences userPrefs )
		{
			if ( orig == null ) return null;
			// Makes a settings-only copy: the new state has no keep-out image until one is
			// assigned.
			return new KeepoutMaskBlendChannelState( blender, userPrefs )
			{
				MaskOutlineWidth = orig.MaskOutlineWidth,
				MaskOutlines = orig.MaskOutlines,
				MaskColor = orig.MaskColor,
				BlendChannelEnabled = orig.BlendChannelEnabled,
				KeepoutMaskImage = null
			};
		}

		#region Overrides of BlendChannelStateBase

		protected override bool ImageIsLoaded { get { return KeepoutMaskImage != null && KeepoutMaskImage.IsLoaded; } }

		#endregion

		#region Overrides of MaskBlendChannelStateBase

		protected override string ImageTypeUserPrefPrefix
		{
			get { return IncuCyteConstants.UserPrefs.Keys.KeepoutMask; }
		}
		#endregion
	}
}
