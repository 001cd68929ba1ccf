using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes
{
	/// <summary>
	/// Root of all stack kinds. It supplies colour pairing, display terms for original and improved
	/// images, and whether the kind loads its own keepout masks.
	/// </summary>
	public abstract class ImageStackType
	{
		#region implementations

		public abstract IEnumerable<ColorImagePair> GetColorImagePairs(IEnumerable<IIncuCyteImage> images);

		#endregion

		#region required terminology

		/// <summary>
		/// This instance type's terminology for 'original' channel images
		/// </summary>
		public abstract String OriginalImageTerminology { get; }

		/// <summary>
		/// This instance type's terminology for 'analyzeable' (mask) channel images 
		/// </summary>
		public abstract String ImprovedImageTerminology { get; }

		/// <summary>
		/// Indicator of whether or not this implementation loads its own keepout masks.  
		/// If the implementation produces it in the loading context 
		/// than it does not need to do it separately
		/// </summary>
		public abstract Boolean ImplementationLoadsKeepoutMasks { get; }

		#endregion
	}


	/// <summary>
	/// A kind without its own images. It gathers pairs from both the common and chemotaxis pairing
	/// rules.
	/// </summary>
	public class ImproperImageStackType : ImageStackType
	{
		public override IEnumerable<ColorImagePair> GetColorImagePairs(IEnumerable<IIncuCyteImage> images)
		{
			
			var regular = new CommonImageStackType();
			var cimages = regular.GetColorImagePairs(images);

			var chemo = new ChemoImageStackType();
			var citims = chemo.GetColorImagePairs(images);

			// Common pairs come before chemotaxis pairs. The result is lazy and is evaluated again
			// on each enumeration.
			return cimages.Concat(citims);
		}

		#region required terminology

		/// <summary>
		/// In general, a type pair for color image sets (e.g. Brightfield/BrightfieldMask)
		/// </summary>
		public override String OriginalImageTerminology
		{
			get { return "Original"; }
		}

		/// <summary>
		/// For color image sets, a terminology for the kind of image in the set that might have a mask 
		/// on it 
		/// </summary>
		public override String ImprovedImageTerminology
		{
			get { return "Improved"; }
		}

		public override Boolean ImplementationLoadsKeepoutMasks
		{
			get { return false; }
		}

		#endregion
	}
}
