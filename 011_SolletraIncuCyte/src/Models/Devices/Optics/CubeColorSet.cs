using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
	public class CubeColorSet : Solletra.IncuCyte.Collections.Images.ChannelTypes.Sets.ChannelTypeSet
	{
		private CubeColor[] _colors;

		public CubeColorSet(Cube cube, CubeColor color1,
										CubeColor color2,
										CubeColor color3)
		{
			// One slot per ColorChannelTypeCode name, indexed by the code's value; this relies on
			// the enum values running from zero without gaps.
			_colors = new CubeColor[Enum.GetNames(typeof(ColorChannelTypeCode)).Length];
			Cube = cube;
			Color1 = color1;
			Color2 = color2;
			Color3 = color3;
		}

		/// <summary>
		/// A null state or null color yields an empty slot rather than throwing.
		/// </summary>
		public CubeColorSet(CubeColorStateSet aState, Cube cube) :
											this(cube,
												aState?.Color1 ?.ToCubeColor(cube),
												aState?.Color2 ?.ToCubeColor(cube),
												aState?.Color3 ?.ToCubeColor(cube))
		{
		}

		public CubeColorStateSet ToCubeColorStateSet()
		{
			return new CubeColorStateSet(this);
		}

		public Cube Cube { get; }

		public CubeColor Color1
		{
			get { return this[C1]; }
			private set { this[C1] = value; }
		}

		public CubeColor Color2
		{
			get { return this[C2]; }
			private set { this[C2] = value; }
		}

		public CubeColor Color3
		{
			get { return this[C3]; }
			private set { this[C3] = value; }
		}

		public bool	HasColor()
		{
			return All.Any();
		}

		//This pair does an automatic lookup into the color array and returns the Color in that spot.
		public CubeColor this[ColorChannelType val]
		{
			get
			{
				// The slot is chosen by the channel's color code, so each channel holds at most
				// one color.
				return _colors[val.CodeColor.ToValue()];
			}

			private set
			{
				// Validate checks the color's channel type against the slot; a null value passes a
				// null type.
				Validate(value?.ChannelType, val);
				_colors[val.CodeColor.ToValue()] = value;
			}
		}

		//This ienumerable is going to loop through the members of the private array and return each one by one skipping nulls
		public IEnumerable<CubeColor> All
		{
			get
			{
				// Yields in slot order and skips empty slots, so counts reflect only the colors
				// that are set.
				foreach (CubeColor c in _colors)
				{
					if (c != null)
					{
						yield return c;
					}
				}
			}
		}

		/// <summary>
		/// Uses at least two colors, so a cube with three colors also satisfies this.
		/// </summary>
		public bool Has2Colors => All.Count() >= 2;

		public bool Has3Colors => All.Count() >= 3;
	}
}
