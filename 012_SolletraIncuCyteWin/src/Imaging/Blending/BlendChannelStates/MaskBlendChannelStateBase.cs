/*
 * Holds the logic shared by mask channels. Color, outline mode and outline width are loaded from
 * user preferences under a key prefix that the subclass supplies, and every setter writes its
 * value back. SyncBlender sends these values to the blender slot given by the channel index.
 * ManageImageLoad flags an enabled channel whose image is missing or not loaded, and
 * CompactCheckboxText then appends a not-found notice to the name.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
	public abstract class MaskBlendChannelStateBase : BlendChannelStateBase, IBlendChannelState
	{
		private float _blendChannelWeight;
		private int _maskBlendChannelIndex;
		private string _maskName;
		private IncuCyteUserPreferences _userPrefs;
		private bool _isSkeleton;
		private Color _maskColor;
		private bool _maskOutlines;
		private int _maskOutlineWidth;

		private const bool DEFAULT_MASKOUTLINES = false;
		private const int DEFAULT_MASKOUTLINEWIDTH = 1;
		private const bool DEFAULT_MASKENABLED = false;
		private const float DEFAULT_BLENDCHANNELWEIGHT = 1f;

		private Color DEFAULT_MASKCOLOR = Color.Red;
		private Color _defaultColor;

		protected abstract string ImageTypeUserPrefPrefix { get; }

		public MaskBlendChannelStateBase( Color defaultColor, IncuCyteUserPreferences prefs, int index, bool keepout, string imageTypeFriendlyName )
		{
			// The name and index are assigned before SetDefaults because the subclass prefix,
			// which every setter reads, may depend on them. This constructor does not sync a
			// blender.
			ImageTypeFriendlyName = imageTypeFriendlyName;
			_defaultColor = defaultColor;
			_maskBlendChannelIndex = index;
			_maskName = imageTypeFriendlyName;
			_userPrefs = prefs;
			_isSkeleton = false;
			SetDefaults();
		}

		public MaskBlendChannelStateBase( IIncuCyteImageBlender blender, string maskName, Color defaultColor, ImageType imageType, IncuCyteUserPreferences prefs )
		{
			_defaultColor = defaultColor;
			ImageType = imageType;
			ImageTypeFriendlyName = ImageType.FriendlyName;
			_maskBlendChannelIndex = imageType.BlenderChannelIndex0;
			_maskName = maskName;
			_userPrefs = prefs;
			// Images of type AngSkeletonMaskImageType or NtNeuriteMaskImageType are drawn as
			// skeletons whatever the outline setting.
			_isSkeleton = ImageType is AngSkeletonMaskImageType || ImageType is NtNeuriteMaskImageType;
			SetDefaults();
			SyncBlender( blender );
		}

		public ImageType ImageType { get; set; }

		private Color DefaultMaskColor
		{
			get { return _defaultColor; }
			set { _defaultColor = value; }
		}

		public Color MaskColor
		{
			get { return _maskColor; }
			set
			{
				_maskColor = value;
				_userPrefs.SetColor( ImageTypeUserPrefPrefix, _maskColor );
			}
		}

		public bool MaskOutlines
		{
			get { return _maskOutlines; }
			set
			{
				_maskOutlines = value;
				_userPrefs.SetMaskTypeOutlines( ImageTypeUserPrefPrefix, _maskOutlines );
			}
		}

		public int MaskOutlineWidth
		{
			get { return _maskOutlineWidth; }
			set
			{
				_maskOutlineWidth = value;
				_userPrefs.SetMaskTypeOutlineWidth( ImageTypeUserPrefPrefix, _maskOutlineWidth );
			}
		}

		public int MaskImageBlendChannelImageIndex { get { return _maskBlendChannelIndex; } }

		public string MaskName { get { return _maskName; } }

		/// <summary>
		/// Unlike the other settings, the weight is not saved to preferences.
		/// </summary>
		public float BlendChannelWeight
		{
			get { return _blendChannelWeight; }
			set { _blendChannelWeight = value; }
		}

		public void SetDefaults()
		{
			// Each value is read and then assigned through its setter, which writes it straight
			// back to preferences. The channel always starts disabled with a weight of 1.
			MaskColor = _userPrefs.GetColor( ImageTypeUserPrefPrefix, DefaultMaskColor );
			MaskOutlines = _userPrefs.GetMaskTypeOutlines( ImageTypeUserPrefPrefix, DEFAULT_MASKOUTLINES );
			MaskOutlineWidth = _userPrefs.GetMaskTypeOutlineWidth( ImageTypeUserPrefPrefix, DEFAULT_MASKOUTLINEWIDTH );
			BlendChannelEnabled = DEFAULT_MASKENABLED;
			_blendChannelWeight = DEFAULT_BLENDCHANNELWEIGHT;
		}

		public void SyncBlender( IIncuCyteImageBlender blender )
		{
			blender.SetMaskColor( _maskBlendChannelIndex, MaskColor );
			// Skeleton takes precedence over the outline flag; otherwise true gives Outline and
			// false gives Area. For example, a non-skeleton mask with MaskOutlines true is drawn
			// as Outline.
			blender.SetMaskOutlineMode( _maskBlendChannelIndex, _isSkeleton ? OutlineMode.Skeleton : ( MaskOutlines ? OutlineMode.Outline : OutlineMode.Area ) );
			blender.SetMaskOutlinesWidth( _maskBlendChannelIndex, MaskOutlineWidth );
			// The mask is turned on in the blender only while IsBlenderBindable holds, so a
			// checked channel whose image has not loaded stays off.
			blender.EnableMask( _maskBlendChannelIndex, IsBlenderBindable );
		}

		public void Unbind( IIncuCyteImageBlender blender )
		{
			blender.EnableMask( _maskBlendChannelIndex, false );
		}

		public void ManageImageLoad( IIncuCyteImageBlender blender )
		{
			IsErrorState = false;
			if ( BlendChannelEnabled )
			{
				if ( Image == null || !Image.IsLoaded )
				{
					IsErrorState = true;
				}
			}
		}

		protected override void Dispose( bool userCalled )
		{
			if ( IsDisposed ) return;
			base.Dispose( userCalled );
			// Returns early once IsDisposed is set, and the image is disposed only when userCalled
			// is true.
			if ( userCalled && Image != null ) { Image.Dispose(); }
		}

		protected string ImageTypeFriendlyName { get; set; }


		public string CompactCheckboxText
		{
			get { return "{0} {1}".FormatSafe( ImageTypeFriendlyName, IsErrorState ? IncuCyteConstants.Blender.ImageNotFoundText : string.Empty ); }
		}
	}
}
