using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
	/// <summary>
	/// Focus offsets for each color channel, indexed by the channel's code value.
	/// </summary>
	public class FocusOffsetSet : Solletra.IncuCyte.Collections.Images.ChannelTypes.Sets.ChannelTypeSet
	{
		private float[] _colorFocusOffsets;

		/// <summary>
		/// A missing offset is stored as 0.
		/// </summary>
		public FocusOffsetSet(float? color1,
										float? color2,
										float? color3)
		{
			_colorFocusOffsets = new float[Enum.GetNames(typeof(ColorChannelTypeCode)).Length];
			Color1 = color1.GetValueOrDefault();
			Color2 = color2.GetValueOrDefault();
			Color3 = color3.GetValueOrDefault();
		}

		/// <summary>
		/// A null state gives all zero offsets.
		/// </summary>
		public FocusOffsetSet(FocusOffsetSetState aState) : this(aState ?.Color1, aState ?.Color2, aState ?.Color3)
		{
		}
		public float Color1
		{
			get { return this[C1]; }
			private set { this[C1] = value; }
		}

		public float Color2
		{
			get { return this[C2]; }
			private set { this[C2] = value; }
		}

		public float Color3
		{
			get { return this[C3]; }
			private set { this[C3] = value; }
		}

		//This pair does an automatic lookup into the focus offset array and returns the offset in that spot.
		public float this[ColorChannelType val]
		{
			get
			{
				// Indexes by Code, whereas CubeColorSet indexes by CodeColor.
				return _colorFocusOffsets[val.Code.ToValue()];
			}

			set
			{
				_colorFocusOffsets[val.Code.ToValue()] = value;
			}
		}

		//This ienumerable is going to loop through the members of the private array and return each one by one skipping zeros
		public IEnumerable<float> All
		{
			get
			{
				foreach (float c in _colorFocusOffsets)
				{
					if (c != 0f)
					{
						yield return c;
					}
				}
			}
		}
	}
}
