/*
 * Keeps the blend weight and blend mode shared by all mask channels. Both are read from user
 * preferences, every change is written back to them, and SyncBlender pushes both to a blender.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
	public class GlobalMaskState : BlendChannelStateBase
	{
		private IncuCyteUserPreferences _userPrefs;
		private float _maskBlendWeight;
		private BlendMode _maskBlendMode;

		private const BlendMode DEFAULT_BLENDMODE = BlendMode.Color;
		private const float DEFAULT_WEIGHT = 1f;

		public GlobalMaskState( IIncuCyteImageBlender blender, IncuCyteUserPreferences prefs )
		{
			// Preferences must be stored before SetDefaults runs, because the property setters it
			// uses write to them.
			_userPrefs = prefs;
			SetDefaults();
			SyncBlender( blender );
		}

		public float MaskBlendWeight
		{
			get { return _maskBlendWeight; }
			set
			{
				_maskBlendWeight = value;
				_userPrefs.SetMaskWeight( _maskBlendWeight );
			}
		}

		public BlendMode MaskBlendMode
		{
			get { return _maskBlendMode; }
			set
			{
				_maskBlendMode = value;
				_userPrefs.SetMaskBlendMode( _maskBlendMode.ToString() );
			}
		}

		public void SetDefaults()
		{
			MaskBlendWeight = _userPrefs.GetMaskWeight( DEFAULT_WEIGHT );
			var maskBlendMode = _userPrefs.GetMaskBlendMode( DEFAULT_BLENDMODE.ToString() );
			try
			{
				// The stored mode is a string parsed back to the enum. An unparsable value is
				// traced and replaced by Color, while an empty one leaves the mode untouched.
				if ( !string.IsNullOrEmpty( maskBlendMode ) ) MaskBlendMode = (BlendMode)System.Enum.Parse( typeof(BlendMode), maskBlendMode );
			}
			catch ( System.Exception e )
			{
				SnTrace.WriteLine( e );
				MaskBlendMode = DEFAULT_BLENDMODE;
			}
		}

		public void SyncBlender( IIncuCyteImageBlender blender )
		{
			blender.SetMaskWeight( MaskBlendWeight );
			blender.SetMasksBlendMode( MaskBlendMode );
		}

		public static GlobalMaskState Clone( GlobalMaskState orig, IIncuCyteImageBlender blender, IncuCyteUserPreferences userPrefs )
		{
			if ( orig == null ) return null;
			// The constructor syncs the blender with the preference values before the copied
			// weight and mode are assigned, and assigning them also writes them to preferences.
			return new GlobalMaskState( blender, userPrefs )
			{
				MaskBlendWeight = orig.MaskBlendWeight,
				MaskBlendMode = orig.MaskBlendMode
			};
		}

		#region Overrides of BlendChannelStateBase

		/// <summary>
		/// This state has no image, so it must not be asked whether it is bindable while it is
		/// enabled, because that check reads Image.
		/// </summary>
		public override IBlenderImage Image { get { throw new UnexpectedCaseException( "The global state doesn't have an image" ); } }

		#endregion
	}
}
