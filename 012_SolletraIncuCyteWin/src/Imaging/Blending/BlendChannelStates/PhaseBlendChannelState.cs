/*
 * Holds phase-contrast display settings (brightness, contrast, weight and display mode) and the
 * phase image for the blender. Brightness, contrast and weight are loaded from user preferences,
 * and their public setters save changes back. SyncBlender pushes all settings plus the enable
 * state to the blender, and CreateClone makes a settings-only copy without the image.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
	public class PhaseBlendChannelState : BlendChannelStateBase, IBlendChannelState
	{
		private float _phaseBrightness;
		private float _phaseContrast;
		private float _blendChannelWeight;
		private IncuCyteUserPreferences _userPrefs;
		public const float DEFAULT_PHASEBRIGHTNESS = 0f;
		public const float DEFAULT_PHASECONTRAST = 2f;
		public const bool DEFAULT_BLENDCHANNELENABLED = false;
		public const float DEFAULT_BLENDCHANNELWEIGHT = 1f;
		private IBlenderPhaseImage _phaseContrastImage;
		private PhaseDisplayMode _displayMode;

		public PhaseBlendChannelState( IIncuCyteImageBlender blender, IncuCyteUserPreferences userPrefs, PhaseDisplayMode displayMode )
		{
			_userPrefs = userPrefs;
			// SetDefaults assigns the fields directly, so loading defaults does not write back to
			// preferences. The display mode comes from the caller and is not read from
			// preferences.
			SetDefaults();
			_displayMode = displayMode;
			SyncBlender( blender );
		}

		/// <summary>
		/// Settings copy that bypasses the setters, so nothing is written to preferences; the
		/// display mode is copied as well.
		/// </summary>
		private PhaseBlendChannelState( PhaseBlendChannelState orig )
		{
			_displayMode = orig._displayMode;
			_phaseBrightness = orig._phaseBrightness;
			_phaseContrast = orig._phaseContrast;
			_blendChannelWeight = orig._blendChannelWeight;
			BlendChannelEnabled = orig.BlendChannelEnabled;
			_userPrefs = orig._userPrefs;
			PhaseImage = null; //not a clone, just a settings copy
		}

		private void SetDefaults()
		{
			_phaseBrightness = _userPrefs.GetPhaseBrightness( DEFAULT_PHASEBRIGHTNESS );
			_phaseContrast = _userPrefs.GetPhaseContrast( DEFAULT_PHASECONTRAST );
			// The channel always starts disabled, even though brightness, contrast and weight come
			// from preferences.
			BlendChannelEnabled = DEFAULT_BLENDCHANNELENABLED;
			_blendChannelWeight = _userPrefs.GetBlendChannelWeight( IncuCyteConstants.UserPrefs.Keys.PhaseWeight, DEFAULT_BLENDCHANNELWEIGHT );
		}

		public void SyncBlender( IIncuCyteImageBlender blender )
		{
			blender.SetPhaseBrightness( _phaseBrightness );
			blender.SetPhaseContrast( _phaseContrast );
			blender.SetPhaseWeight( _blendChannelWeight );
			// Phase is turned on in the blender only when the channel is enabled and PhaseImage is
			// loaded.
			blender.EnablePhase( IsBlenderBindable );
			blender.SetPhaseDisplayMode( _displayMode );
		}

		public void Unbind( IIncuCyteImageBlender blender )
		{
			blender.EnablePhase( false );
		}

		public IBlenderPhaseImage PhaseImage
		{
			get { return _phaseContrastImage; }
			set { _phaseContrastImage = value; }
		}

		public void ManageImageLoad( IIncuCyteImageBlender blender )
		{
			IsErrorState = false;

			if ( BlendChannelEnabled )
			{
				// Flags an error only for an enabled channel that lacks a loaded image; the
				// blender argument is not used.
				if ( _phaseContrastImage == null || !_phaseContrastImage.IsLoaded )
				{
					IsErrorState = true;
				}
			}
		}

		#region Implementation of IBlendChannelState

		public float PhaseBrightness
		{
			get { return _phaseBrightness; }
			set { _phaseBrightness = value; _userPrefs.SetPhaseBrightness( _phaseBrightness ); }
		}

		public float PhaseContrast
		{
			get { return _phaseContrast; }
			set { _phaseContrast = value; _userPrefs.SetPhaseContrast( _phaseContrast ); }
		}

		public float BlendChannelWeight
		{
			get { return _blendChannelWeight; }
			set
			{
				_blendChannelWeight = value;
				_userPrefs.SetBlendChannelWeight( IncuCyteConstants.UserPrefs.Keys.PhaseWeight, _blendChannelWeight );
			}
		}

		#endregion

		#region Implementation of IBlendChannelState

		/// <summary>
		/// This explicit implementation exposes the private SetDefaults through IBlendChannelState.
		/// Like that method, it reloads values from preferences without saving them and does not
		/// sync the blender.
		/// </summary>
		void IBlendChannelState.SetDefaults()
		{
			SetDefaults();
		}

		#endregion

		protected override void Dispose( bool userCalled )
		{
			if ( IsDisposed ) return;
			base.Dispose( userCalled );
			// The phase image is disposed with this state only when userCalled is true.
			if ( userCalled && _phaseContrastImage != null ) { _phaseContrastImage.Dispose(); }
		}

		public override IBlenderImage Image { get { return _phaseContrastImage; } }

		/// <summary>
		/// Returns null for null input. The copy is not synced to any blender, so callers must call
		/// SyncBlender before its settings take effect.
		/// </summary>
		public static PhaseBlendChannelState CreateClone( PhaseBlendChannelState orig )
		{
			if ( orig == null ) return null;
			return new PhaseBlendChannelState( orig );
		}

		#region Implementation of IBlendChannelState

		/// <summary>
		/// The name is read from the image's type, and is empty if no phase image is set.
		/// </summary>
		public string CompactCheckboxText
		{
			get { return "{0} {1}".FormatSafe( Image != null ? Image.ImageType.FriendlyName : string.Empty, IsErrorState ? IncuCyteConstants.Blender.ImageNotFoundText : string.Empty ); }
		}

		#endregion
	}
}
