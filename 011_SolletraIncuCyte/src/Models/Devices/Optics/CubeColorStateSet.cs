/*
 * The state form of CubeColorSet. It has one CubeColorState slot per ColorChannelTypeCode name,
 * indexed by the code's ToValue. Color1 to Color3 read and write the C1 to C3 slots of the base
 * set. The two forms convert into each other through ToCubeColorSet and this type's CubeColorSet
 * constructor.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
	public class CubeColorStateSet : Solletra.IncuCyte.Collections.Images.ChannelTypes.Sets.ChannelTypeSetState
	{
		private CubeColorState[] _colors;

		public CubeColorStateSet()
		{
			// The array length equals the number of enum names. A code whose ToValue falls outside
			// 0 to count-1 therefore throws IndexOutOfRangeException.
			_colors = new CubeColorState[Enum.GetNames(typeof(ColorChannelTypeCode)).Length];
		}

		public CubeColorStateSet(CubeColorSet ccs) : this()
		{
			// A null set or a null color leaves that slot null.
			Color1 = ccs ?.Color1 ?.ToCubeColorState();
			Color2 = ccs ?.Color2 ?.ToCubeColorState();
			Color3 = ccs ?.Color3 ?.ToCubeColorState();
		}

		public CubeColorState Color1
		{
			get { return this[C1]; }
			set { this[C1] = value; }
		}

		public CubeColorState Color2
		{
			get { return this[C2]; }
			set { this[C2] = value; }
		}

		public CubeColorState Color3
		{
			get { return this[C3]; }
			set { this[C3] = value; }
		}

		public CubeColorSet ToCubeColorSet(Cube cube)
		{
			return new CubeColorSet(this, cube);
		}

        public CubeColorState this[ColorChannelTypeCode code]
        {
            get
            {
                return _colors[code.ToValue()];
            }

            set
            {
                // Before storing, passes Validate the value's own channel code, or null when the
                // slot is being cleared, together with the target slot's code.
                Validate(value == null ? (ColorChannelTypeCode?)null : value.ChannelType, code);
                _colors[code.ToValue()] = value;
            }
        }

		/// <summary>
		/// Yields the non-null slots in array order and is re-enumerated on each use.
		/// </summary>
		public IEnumerable<CubeColorState> All
        {
            get
            {
                foreach (CubeColorState c in _colors)
                {
                    if (c != null)
                    {
                        yield return c;
                    }
                }
            }
        }

		/// <summary>
		/// Counts the non-null slots on every call, so three filled slots make both Has2Colors and
		/// Has3Colors true.
		/// </summary>
		public bool	Has2Colors => All.Count() >= 2;

		public bool	Has3Colors => All.Count() >= 3;
	}
}
