/*
 * Base for blender channel settings. A channel counts as bindable only when the user has enabled
 * it and the image supplied by its subclass is loaded.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
	public abstract class BlendChannelStateBase : DisposableBase
	{
		public abstract IBlenderImage Image { get; }

		public bool Expanded
		{
			get; 
			set; 
		}

		public bool IsErrorState { get; protected set; }

		protected virtual bool ImageIsLoaded
		{
			get { return Image != null && Image.IsLoaded; }
		}

		public bool BlendChannelEnabled
		{
			get; 
			set;
		}

		public bool IsBlenderBindable { get { return BlendChannelEnabled && ImageIsLoaded; } }
	}
}
