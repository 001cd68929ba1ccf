using System;
using System.Collections.Generic;

namespace Solletra.Drawing
{
	/// <summary>
	/// A blend mode.
	/// </summary>
	public abstract class BlendMode
	{
		/// <summary>
		/// Gets the blend mode code.
		/// </summary>
		public abstract BlendModeCode TypeCode { get; }

		/// <summary>
		/// Gets the blend mode description.
		/// </summary>
		public abstract string Description { get; }

		/// <summary>
		/// Gets an enumeration over all blend modes supported by the framework.
		/// </summary>
		public static IEnumerable<BlendMode> All
		{
			// Yields the shared instances, so repeated enumeration returns the same objects.
			get
			{
				yield return BlendModeCode.Blend.ToBlendMode();
				yield return BlendModeCode.Overlay.ToBlendMode();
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
			var other = obj as BlendMode;
			if (other == null) { return false; }
			// Equality depends only on TypeCode, so any two instances of one mode are equal.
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

	#region Blend

	/// <summary>
	/// A blend blend mode.
	/// </summary>
	public class BlendBlendMode : BlendMode
	{
		/// <summary>
		/// Gets the blend mode code.
		/// </summary>
		public override BlendModeCode TypeCode => BlendModeCode.Blend;

		/// <summary>
		/// Gets the blend mode description.
		/// </summary>
		public override string Description => "Blend";
	}

	#endregion // Blend

	#region Overlay

	/// <summary>
	/// An overlay blend mode.
	/// </summary>
	public class OverlayBlendMode : BlendMode
	{
		/// <summary>
		/// Gets the blend mode code.
		/// </summary>
		public override BlendModeCode TypeCode => BlendModeCode.Overlay;

		/// <summary>
		/// Gets the blend mode description.
		/// </summary>
		public override string Description => "Overlay";
	}

	#endregion // Overlay

	/// <summary>
	/// The blend mode code methods class implementation.
	/// </summary>
	public static class BlendModeCodeExtensions
	{
		#region Singleton factory implementation

		/// <summary>
		/// Created lazily without locking; concurrent first calls may create extra instances, which
		/// still compare equal.
		/// </summary>
		private static BlendBlendMode _Blend;
		private static OverlayBlendMode _Overlay;

		private static BlendBlendMode Blend
		{
			get
			{
				if (_Blend == null) { _Blend = new BlendBlendMode(); }
				return _Blend;
			}
		}

		private static OverlayBlendMode Overlay
		{
			get
			{
				if (_Overlay == null) { _Overlay = new OverlayBlendMode(); }
				return _Overlay;
			}
		}

		/// <summary>
		/// Transforms the input blend mode code into its corresponding blend mode class instance.
		/// </summary>
		public static BlendMode ToBlendMode(this BlendModeCode code)
		{
			switch (code)
			{
				case BlendModeCode.Blend: return Blend;
				case BlendModeCode.Overlay: return Overlay;
				// Codes with no mapping throw, so each new BlendModeCode needs a case here.
				default: throw new UnexpectedCaseException(code);
			}
		}

		#endregion // Singleton factory implementation
	}
}
