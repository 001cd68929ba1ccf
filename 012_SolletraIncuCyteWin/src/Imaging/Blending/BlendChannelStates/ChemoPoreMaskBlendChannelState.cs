/*
 * Holds blender settings for a chemotaxis pore-mask channel. Its default color, channel index and
 * name come from the image type of either a phase or a color pore mask. The name doubles as the
 * preference key prefix, so color and outline settings are stored per pore-mask type. Load status
 * is judged from PoreMask rather than from Image.
 */
using System;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
	public class ChemoPoreMaskBlendChannelState : MaskBlendChannelStateBase
	{
		public ChemoPoreMaskBlendChannelState( IIncuCyteImageBlender blender, ChemoPhasePoreMask image, IncuCyteUserPreferences prefs )
			: this( image.PhasePoreMaskImageType.BlenderColorDefault, prefs, image.PhasePoreMaskImageType.BlenderChannelIndex0, true, image.PhasePoreMaskImageType.FriendlyName ) { }

		public ChemoPoreMaskBlendChannelState( Color defaultColor, IncuCyteUserPreferences prefs, int index, bool keepout, string imageTypeFriendlyName )
			: base( defaultColor, prefs, index, true, imageTypeFriendlyName )
		{
		}

		public ChemoPoreMaskBlendChannelState( IIncuCyteImageBlender blender, ChemoColorPoreMask image, IncuCyteUserPreferences prefs )
			: this( image.ColorPoreMaskImageType.BlenderColorDefault, prefs, image.ColorPoreMaskImageType.BlenderChannelIndex0, true, image.ColorPoreMaskImageType.FriendlyName ) { }

		public IChemoPoreMask PoreMask { get; set; }

		/// <summary>
		/// True only when the assigned pore mask also implements IBlenderImage; Image depends on
		/// this check.
		/// </summary>
		public bool MemberImageSupportsImageTypeHack { get { return PoreMask is IBlenderImage; } }

		public override IBlenderImage Image
		{
			get
			{
				// Image throws rather than returning null when PoreMask is not a blender image,
				// which includes the case where PoreMask is unset.
				if ( !MemberImageSupportsImageTypeHack ) throw new InvalidOperationException( "Don't try to get at the pore mask this way" );
				return PoreMask as IBlenderImage;
			}
		}

		/// <summary>
		/// Flags an error only when the channel is enabled and the pore mask is missing or not
		/// loaded; a disabled channel is never flagged. The blender argument is not used.
		/// </summary>
		public void ManageChemoPoreMaskImageLoad( IIncuCyteImageBlender blender )
		{
			IsErrorState = false;
			if ( BlendChannelEnabled )
			{
				if ( PoreMask == null || !PoreMask.IsLoaded )
				{
					IsErrorState = true;
				}
			}
		}

		/// <summary>
		/// Copies the display settings but leaves PoreMask unset, so the copy needs a mask assigned
		/// before it counts as loaded. Each assignment in the initializer also writes its value to
		/// the given preferences.
		/// </summary>
		public static ChemoPoreMaskBlendChannelState Clone( ChemoPoreMaskBlendChannelState orig, IIncuCyteImageBlender blender, IncuCyteUserPreferences userPrefs )
		{
			if ( orig == null ) return null;
			return new ChemoPoreMaskBlendChannelState( orig.PoreMask.BlenderColorDefault, userPrefs, orig.PoreMask.ImageType.BlenderChannelIndex0, true, orig.PoreMask.ImageType.FriendlyName )
			{
				MaskOutlineWidth = orig.MaskOutlineWidth,
				MaskOutlines = orig.MaskOutlines,
				MaskColor = orig.MaskColor,
				BlendChannelEnabled = orig.BlendChannelEnabled,
				PoreMask = null
			};
		}

		#region Overrides of BlendChannelStateBase

		protected override bool ImageIsLoaded { get { return PoreMask != null && PoreMask.IsLoaded; } }

		#endregion

		#region Overrides of MaskBlendChannelStateBase

		protected override string ImageTypeUserPrefPrefix
		{
			get { return ImageTypeFriendlyName; }
		}
		#endregion
	}
}
