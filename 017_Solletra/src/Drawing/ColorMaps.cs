using System;
using System.Collections.Generic;

namespace Solletra.Drawing
{
	/// <summary>
	/// A color map.
	/// </summary>
	public abstract class ColorMap
	{
		/// <summary>
		/// Gets the color map code.
		/// </summary>
		public abstract ColorMapCode TypeCode { get; }

		/// <summary>
		/// Gets a brief description of the color map.
		/// </summary>
		public abstract string Description { get; }

		/// <summary>
		/// Gets an enumeration over all <em>currently supported</em> color maps.
		/// </summary>
		public static IEnumerable<ColorMap> AllSupported
		{
			// The subset offered in the UI. It includes None and leaves out Fire, GreenBlueFire,
			// BlueOrange and BlueYellow.
			get
			{
				yield return ColorMapCode.None.ToColorMap();
				yield return ColorMapCode.Hot.ToColorMap();
				yield return ColorMapCode.Jet.ToColorMap();
				yield return ColorMapCode.RainbowRGB.ToColorMap();
				yield return ColorMapCode.YellowBoost.ToColorMap();
			}
		}

		/// <summary>
		/// Gets an enumeration over all color maps.
		/// </summary>
		public static IEnumerable<ColorMap> All
		{
			// Does not include None, so it is not a superset of AllSupported.
			get
			{
				yield return ColorMapCode.Hot.ToColorMap();
				yield return ColorMapCode.Jet.ToColorMap();
				yield return ColorMapCode.Fire.ToColorMap();
				yield return ColorMapCode.RainbowRGB.ToColorMap();
				yield return ColorMapCode.GreenBlueFire.ToColorMap();
				yield return ColorMapCode.BlueOrange.ToColorMap();
				yield return ColorMapCode.BlueYellow.ToColorMap();
				yield return ColorMapCode.YellowBoost.ToColorMap();
			}
		}

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			var other = obj as ColorMap;
			if (other == null) { return false; }
			// Equality depends only on TypeCode, so any two instances of one map are equal.
			return this.TypeCode == other.TypeCode;
		}

		/// <summary>
		/// Serves as the default hash function.
		/// </summary>
		public override int GetHashCode()
		{
			return this.TypeCode.GetHashCode();
		}

		/// <summary>
		/// Returns a String that represents the current Object.
		/// </summary>
		public override string ToString()
		{
			return this.Description;
		}
	}

	#region None color map

	/// <summary>
	/// A none color map.
	/// </summary>
	public class NoneColorMap : ColorMap
	{
		/// <summary>
		/// Gets the color map code.
		/// </summary>
		public override ColorMapCode TypeCode => ColorMapCode.None;

		/// <summary>
		/// Gets a brief description of the color map.
		/// </summary>
		public override string Description => "None";
	}

	#endregion // None color map

	#region GreenBlueFire color map

	/// <summary>
	/// A green blue fire color map.
	/// </summary>
	public class GreenBlueFireColorMap : ColorMap
	{
		/// <summary>
		/// Gets the color map code.
		/// </summary>
		public override ColorMapCode TypeCode => ColorMapCode.GreenBlueFire;

		/// <summary>
		/// Gets a brief description of the color map.
		/// </summary>
		public override string Description => "GreenBlueFire";
	}

	#endregion // GreenBlueFire color map

	#region RainbowRGB color map

	/// <summary>
	/// A rainbow RGB color map.
	/// </summary>
	public class RainbowRGBColorMap : ColorMap
	{
		/// <summary>
		/// Gets the color map code.
		/// </summary>
		public override ColorMapCode TypeCode => ColorMapCode.RainbowRGB;

		/// <summary>
		/// Gets a brief description of the color map.
		/// </summary>
		public override string Description => "RainbowRGB";
	}

	#endregion // RainbowRGB color map

	#region Jet color map

	/// <summary>
	/// A jet color map.
	/// </summary>
	public class JetColorMap : ColorMap
	{
		/// <summary>
		/// Gets the color map code.
		/// </summary>
		public override ColorMapCode TypeCode => ColorMapCode.Jet;

		/// <summary>
		/// Gets a brief description of the color map.
		/// </summary>
		public override string Description => "Jet";
	}

	#endregion // Jet color map

	#region Fire color map

	/// <summary>
	/// A fire color map.
	/// </summary>
	public class FireColorMap : ColorMap
	{
		/// <summary>
		/// Gets the color map code.
		/// </summary>
		public override ColorMapCode TypeCode => ColorMapCode.Fire;

		/// <summary>
		/// Gets a brief description of the color map.
		/// </summary>
		public override string Description => "Fire";
	}

	#endregion // Fire color map

	#region BlueOrange color map

	/// <summary>
	/// A blue orange color map.
	/// </summary>
	public class BlueOrangeColorMap : ColorMap
	{
		/// <summary>
		/// Gets the color map code.
		/// </summary>
		public override ColorMapCode TypeCode => ColorMapCode.BlueOrange;

		/// <summary>
		/// Gets a brief description of the color map.
		/// </summary>
		public override string Description => "BlueOrange";
	}

	#endregion // BlueOrange color map

	#region BlueYellow color map

	/// <summary>
	/// A blue yellow color map.
	/// </summary>
	public class BlueYellowColorMap : ColorMap
	{
		/// <summary>
		/// Gets the color map code.
		/// </summary>
		public override ColorMapCode TypeCode => ColorMapCode.BlueYellow;

		/// <summary>
		/// Gets a brief description of the color map.
		/// </summary>
		public override string Description => "BlueYellow";
	}

	#endregion // BlueYellow color map

	#region Hot color map

	/// <summary>
	/// A hot color map.
	/// </summary>
	public class HotColorMap : ColorMap
	{
		/// <summary>
		/// Gets the color map code.
		/// </summary>
		public override ColorMapCode TypeCode => ColorMapCode.Hot;

		/// <summary>
		/// Gets a brief description of the color map.
		/// </summary>
		public override string Description => "Hot";
	}

	#endregion // Hot color map

	#region YellowBoost map

	/// <summary>
	/// A yellow boost map.
	/// </summary>
	public class YellowBoostMap : ColorMap
	{
		/// <summary>
		/// Gets the color map code.
		/// </summary>
		public override ColorMapCode TypeCode => ColorMapCode.YellowBoost;

		/// <summary>
		/// Gets a brief description of the color map.
		/// </summary>
		public override string Description => "YellowBoost";
	}

	#endregion // YellowBoost map

	/// <summary>
	/// A map of scaled (ratio, efficiency) images: Magma, ColorManifest2_8, TransduceCellEfficiency.
	/// </summary>
	public class ScaledImageColorMap : ColorMap
	{
		internal ScaledImageColorMap(ColorMapCode code, string description)
		{
			TypeCode = code;
			Description = description;
		}

		public override ColorMapCode TypeCode { get; }

		public override string Description { get; }
	}

	/// <summary>
	/// The color map code methods class implementation.
	/// </summary>
	public static class ColorMapCodeExtensions
	{
		#region Singleton factory implementation

		/// <summary>
		/// Created lazily without locking; a race can only create duplicate instances, which still
		/// compare equal.
		/// </summary>
		private static NoneColorMap _None;
		private static GreenBlueFireColorMap _GreenBlueFire;
		private static RainbowRGBColorMap _RainbowRGB;
		private static JetColorMap _Jet;
		private static FireColorMap _Fire;
		private static BlueYellowColorMap _BlueYellow;
		private static BlueOrangeColorMap _BlueOrange;
		private static HotColorMap _Hot;
		private static YellowBoostMap _yellowBoost;
		private static readonly ScaledImageColorMap _Magma = new ScaledImageColorMap(ColorMapCode.Magma, "Magma");
		private static readonly ScaledImageColorMap _ColorManifest2_8 = new ScaledImageColorMap(ColorMapCode.ColorManifest2_8, "ColorManifest2_8");
		private static readonly ScaledImageColorMap _TransduceCellEfficiency = new ScaledImageColorMap(ColorMapCode.TransduceCellEfficiency, "TransduceCellEfficiency");

		private static NoneColorMap None
		{
			get
			{
				if (_None == null) { _None = new NoneColorMap(); }
				return _None;
			}
		}

		private static GreenBlueFireColorMap GreenBlueFire
		{
			get
			{
				if (_GreenBlueFire == null) { _GreenBlueFire = new GreenBlueFireColorMap(); }
				return _GreenBlueFire;
			}
		}

		private static RainbowRGBColorMap RainbowRGB
		{
			get
			{
				if (_RainbowRGB == null) { _RainbowRGB = new RainbowRGBColorMap(); }
				return _RainbowRGB;
			}
		}

		private static JetColorMap Jet
		{
			get
			{
				if (_Jet == null) { _Jet = new JetColorMap(); }
				return _Jet;
			}
		}

		private static FireColorMap Fire
		{
			get
			{
				if (_Fire == null) { _Fire = new FireColorMap(); }
				return _Fire;
			}
		}

		private static BlueYellowColorMap BlueYellow
		{
			get
			{
				if (_BlueYellow == null) { _BlueYellow = new BlueYellowColorMap(); }
				return _BlueYellow;
			}
		}

		private static BlueOrangeColorMap BlueOrange
		{
			get
			{
				if (_BlueOrange == null) { _BlueOrange = new BlueOrangeColorMap(); }
				return _BlueOrange;
			}
		}

		private static HotColorMap Hot
		{
			get
			{
				if (_Hot == null) { _Hot = new HotColorMap(); }
				return _Hot;
			}
		}

		private static YellowBoostMap YellowBoost
		{
			get
			{
				if (_yellowBoost == null) { _yellowBoost = new YellowBoostMap(); }
				return _yellowBoost;
			}
		}

		/// <summary>
		/// Transforms the input color map code into its corresponding color map class instance.
		/// </summary>
		public static ColorMap ToColorMap(this ColorMapCode code)
		{
			switch (code)
			{
				case ColorMapCode.None: return None;
				case ColorMapCode.GreenBlueFire: return GreenBlueFire;
				case ColorMapCode.RainbowRGB: return RainbowRGB;
				case ColorMapCode.Jet: return Jet;
				case ColorMapCode.Fire: return Fire;
				case ColorMapCode.BlueYellow: return BlueYellow;
				case ColorMapCode.BlueOrange: return BlueOrange;
				case ColorMapCode.Hot: return Hot;
				case ColorMapCode.YellowBoost: return YellowBoost;
				case ColorMapCode.Magma: return _Magma;
				case ColorMapCode.ColorManifest2_8: return _ColorManifest2_8;
				case ColorMapCode.TransduceCellEfficiency: return _TransduceCellEfficiency;
				// Codes with no mapping throw, so each new ColorMapCode needs a case here and in
				// the matching field and property.
				default: throw new UnexpectedCaseException(code);
			}
		}

		#endregion // Singleton factory implementation
	}
}
