/*
 * Holds a spectral unmixing coefficient as a float ratio, with one derived class per colour
 * channel so that coefficients for different channels can't be mixed up by type. The base class
 * stores the ratio, converts it to a percentage and decides whether the coefficient implies
 * unmixing. The three derived classes add the same factories, copy constructors and equality, and
 * differ only in their type and in the constant mixed into the hash code. Float comparisons go
 * through IcMath.FloatEquals rather than ==.
 */
using System;


namespace Solletra.IncuCyte.Models.Domain.Images
{
    /// <summary>
    /// This base class should not be used directly. Instead use one of the derived classes, which provide strong typing.
    /// </summary>
    public abstract class SpectralUnmixingCoefficient
    {
        protected SpectralUnmixingCoefficient() { }

        /// <summary>
        /// Copy constructor: a null source yields a ratio of 0 instead of throwing, which is the
        /// same value the parameterless constructor leaves in place.
        /// </summary>
        protected SpectralUnmixingCoefficient(SpectralUnmixingCoefficient aValue)
            : this(aValue != null ? aValue.ValueAsRatio : 0)
        {
        }

        /// <summary>
        /// Stores the value unchanged and enforces no range, so a negative ratio or one above 1 is
        /// kept as given.
        /// </summary>
        protected SpectralUnmixingCoefficient(float aValue)
        {
            ValueAsRatio = aValue;
        }

        /// <summary>
        /// Value of this object in decimal Ratio units (for example, 50% equals ratio 0.50)
        /// </summary>
        public float ValueAsRatio { get; private set; }

        /// <summary>
        /// Value of this object in percentage units (for example, 50% equals ratio 50)
        /// </summary>
        public float ValueAsPercentage { get { return ValueAsRatio * 100; } }

        /// <summary>
        /// Prints the ratio, not the percentage, using the current culture: a coefficient built
        /// with FromPercent(25) prints 0.25.
        /// </summary>
        public override string ToString()
        {
            return ValueAsRatio.ToString();
        }

        /// <summary>
        /// 0-unmix-value does not imply unmixing, everhything else does
        /// </summary>
        public bool ImpliesUnmixing
        {
            get { return !IcMath.FloatEquals(ValueAsRatio, 0); }
        }

        /// <summary>
        /// Matches only coefficients of the same runtime type whose ratios are approximately equal.
        /// For example, Color1 at 0.5 against Color2 at 0.5 returns false because of the type
        /// check, even though the ratios agree.
        /// </summary>
        public static bool HasEqualUnmix(SpectralUnmixingCoefficient c1, SpectralUnmixingCoefficient c2)
        {
            // Either both are null, approximately speaking, or both are not null
            if (Sn.AllNull(c1, c2))
                return true;
            if (!Sn.NullMatch(c1, c2))
                return false;

            // They both aren't null

            // If they are not of the same type, we aren't good
            if (c1.GetType() != c2.GetType())
                return false;

            // At this point c1 and c2 are of the same coefficient type
            return HasEqualUnmixValues(c1.ValueAsRatio, c2.ValueAsRatio);
        }

        public static bool HasEqualUnmixValues(float aC1Value, float aC2Value)
        {
            return IcMath.FloatEquals(aC1Value, aC2Value);
        }
    }

    public class Color1SpectralUnmixingCoefficient : SpectralUnmixingCoefficient
    {
        /// <summary>
        /// Always returns a new instance, either a copy of val or a zero coefficient when val is
        /// null, so the caller never shares the argument's object.
        /// </summary>
        public static Color1SpectralUnmixingCoefficient CreateC1Unmix(Color1SpectralUnmixingCoefficient val)
        {
            return val != null
                ? new Color1SpectralUnmixingCoefficient(val)
                : new Color1SpectralUnmixingCoefficient();
        }

        /// <summary>
        /// Unlike CreateC1Unmix, this returns the same object when it is non-null and allocates a
        /// zero coefficient only for null.
        /// </summary>
        public static Color1SpectralUnmixingCoefficient EnsureNonNull(Color1SpectralUnmixingCoefficient value)
        {
            return value != null ? value : new Color1SpectralUnmixingCoefficient();
        }

        /// <summary>
        /// Divides by 100 to store a ratio: 50 becomes 0.5, and ValueAsPercentage turns that back
        /// into 50.
        /// </summary>
        public static Color1SpectralUnmixingCoefficient FromPercent(float aValuePercentage)
        {
            return new Color1SpectralUnmixingCoefficient(aValuePercentage / 100);
        }

        public Color1SpectralUnmixingCoefficient() : base() { }

        public Color1SpectralUnmixingCoefficient(float aValueRatio) : base(aValueRatio) { }

        public Color1SpectralUnmixingCoefficient(Color1SpectralUnmixingCoefficient aValue)
            : base(aValue)
        {
        }

        /// <summary>
        /// Accepts only objects that are Color1 coefficients or derive from one, so a Color2
        /// coefficient with the same ratio is not equal. Ratios are compared through
        /// HasEqualUnmixValues.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is Color1SpectralUnmixingCoefficient value))
                return false;

            return HasEqualUnmixValues(ValueAsRatio, value.ValueAsRatio);
        }

        /// <summary>
        /// XORs the ratio's hash with 1, where the sibling classes use 2 and 3, so equal ratios in
        /// different colour classes tend to hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            return ValueAsRatio.GetHashCode() ^ 1;
        }
    }


    public class Color2SpectralUnmixingCoefficient : SpectralUnmixingCoefficient
    {
        public static Color2SpectralUnmixingCoefficient CreateC2Unmix(Color2SpectralUnmixingCoefficient val)
        {
            return val != null
                ? new Color2SpectralUnmixingCoefficient(val)
                : new Color2SpectralUnmixingCoefficient();
        }

        public static Color2SpectralUnmixingCoefficient EnsureNonNull(Color2SpectralUnmixingCoefficient value)
        {
            return value != null ? value : new Color2SpectralUnmixingCoefficient();
        }

        public static Color2SpectralUnmixingCoefficient FromPercent(float aValuePercentage)
        {
            return new Color2SpectralUnmixingCoefficient(aValuePercentage / 100);
        }

        public Color2SpectralUnmixingCoefficient() : base() { }

        public Color2SpectralUnmixingCoefficient(float aValue) : base(aValue) { }

        public Color2SpectralUnmixingCoefficient(Color2SpectralUnmixingCoefficient aValue)
            : base(aValue)
        {
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Color2SpectralUnmixingCoefficient value))
                return false;

            return HasEqualUnmixValues(ValueAsRatio, value.ValueAsRatio);
        }

        /// <summary>
        /// Mixes in 2 to keep this class's hashes apart from Color1 and Color3 coefficients that
        /// have the same ratio.
        /// </summary>
        public override int GetHashCode()
        {
            return ValueAsRatio.GetHashCode() ^ 2;
        }
    }

    public class Color3SpectralUnmixingCoefficient : SpectralUnmixingCoefficient
    {
        public static Color3SpectralUnmixingCoefficient CreateC3Unmix(Color3SpectralUnmixingCoefficient val)
        {
            return val != null
                ? new Color3SpectralUnmixingCoefficient(val)
                : new Color3SpectralUnmixingCoefficient();
        }

        public static Color3SpectralUnmixingCoefficient EnsureNonNull(Color3SpectralUnmixingCoefficient value)
        {
            return value != null ? value : new Color3SpectralUnmixingCoefficient();
        }

        public static Color3SpectralUnmixingCoefficient FromPercent(float aValuePercentage)
        {
            return new Color3SpectralUnmixingCoefficient(aValuePercentage / 100);
        }

        public Color3SpectralUnmixingCoefficient() : base() { }

        public Color3SpectralUnmixingCoefficient(float aValue) : base(aValue) { }

        public Color3SpectralUnmixingCoefficient(Color3SpectralUnmixingCoefficient aValue)
            : base(aValue)
        {
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Color3SpectralUnmixingCoefficient value))
                return false;

            return HasEqualUnmixValues(ValueAsRatio, value.ValueAsRatio);
        }

        public override int GetHashCode()
        {
            // Mixes in 3, the last of the three per-class constants used to separate equal ratios
            // of different colour classes.
            return ValueAsRatio.GetHashCode() ^ 3;
        }
    }
}
