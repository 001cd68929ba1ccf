/*
 * Stores one float focus offset per ColorChannelTypeCode slot, in an array sized to the number of
 * enum names. Color1 to Color3 map to the C1 to C3 slots, and unset slots read 0.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using System;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public class FocusOffsetSetState : Solletra.IncuCyte.Collections.Images.ChannelTypes.Sets.ChannelTypeSetState
	{
		private float[] _colors;

        public FocusOffsetSetState()
		{
			_colors = new float[Enum.GetNames(typeof(ColorChannelTypeCode)).Length];
		}

		public FocusOffsetSetState(FocusOffsetSet ccs) : this()
		{
			// Unlike CubeColorStateSet, there is no null check here, so a null ccs throws
			// NullReferenceException.
			Color1= ccs.Color1;
			Color2 = ccs.Color2;
			Color3 = ccs.Color3;
		}

		public float this[ColorChannelTypeCode code]
		{
			get
			{
				return _colors[code.ToValue()];
			}

			set
			{
				// The value is stored without a Validate call.
				_colors[code.ToValue()] = value;
			}
		}

		public float Color1
		{
			get { return this[C1]; }
			set { this[C1] = value; }
		}

		public float Color2
		{
			get { return this[C2]; }
			set { this[C2] = value; }
		}

		public float Color3
		{
			get { return this[C3]; }
			set { this[C3] = value; }
		}
	}
}
