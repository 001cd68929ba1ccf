using Solletra.Text;
using System;
using System.Linq;
using System.Text;
using Solletra.Drawing;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.Drawing
{
    /// <summary>
    /// A model for a percent blend between a a and b colors aka synthetic coloring.
    /// </summary>
    public class FloatABlendB : IFloatABlendB
    {
        /// <summary>
        /// Synthetic coloring value that represents total out of A
        /// </summary>
        public const float AllA = 100f;

        /// <summary>
        /// Synthetic coloring value that represents half A and B
        /// </summary>
        public const float EqualAandB = 50f;

        /// <summary>
        /// Synthetic coloring value that represents total out of B
        /// </summary>
        public const float AllB = 0f;

        /// <summary>
        /// A percentage, 0-100
        /// </summary>
        private FloatPercentage _value;

        /// <summary>
        /// Static creator of 100% A, 0% B synthetic coloring
        /// </summary>
        public static FloatABlendB GetAllA()
        {
            return new FloatABlendB(FloatABlendB.AllA);
        }

        /// <summary>
        /// Static creator of 0% A, 100% B synthetic coloring
        /// </summary>
        public static FloatABlendB GetAllB()
        {
            return new FloatABlendB(FloatABlendB.AllB);
        }

        /// <summary>
        /// Static creator of 50% A, 50% B synthetic coloring
        /// </summary>
        public static FloatABlendB GetEqualAandB()
        {
            return new FloatABlendB(FloatABlendB.EqualAandB);
        }

        /// <summary>
        /// Create a valid instance with 50% blend
        /// </summary>
        public FloatABlendB() : this(EqualAandB)
        {
        }

        /// <summary>
        /// Create a valid instance with val%A -- (100-val)%B
        /// </summary>
        /// <param name="val">Percent A, 0-100</param>
        public FloatABlendB(float val)
        {
            // Any range check on val belongs to FloatPercentage.
            _value = new FloatPercentage(val);
        }

        public FloatPercentage Value
        {
            get { return _value; }
            // The setter allows replacing the percentage after construction; it is not immutable.
            set { _value = value; }
        }

        /// <summary>
        /// Return the model value as a string
        /// </summary>
        public override string ToString()
        {
            return Value.ToString();
        }
    }

    /// <summary>
    /// Value object representing a min-to-max spread for a conversion, usually
    /// uint16 -> byte but may be anything input to real ranges.
    /// </summary>
    public class FloatScaleAndBias : IDebugDescribable
    {
        /// <summary>
        /// The scale is a multiplier applied to input values before converting, allowing
        /// greater granularity in alteration.
        /// </summary>
        public float Scale;

        /// <summary>
        /// The bias represents an additive to the input parameter before
        /// converting to fit in the byte range.
        /// </summary>
        public float Bias;

        /// <summary>
        /// Create an empty scale and bias.
        /// </summary>
        public FloatScaleAndBias() : this(0, 0)
        {
        }

        /// <summary>
        /// Create a value with the given scale and bias.
        /// </summary>
        public FloatScaleAndBias(float scale, float bias)
        {
            Scale = scale;
            Bias = bias;
        }

        /// <summary>
        /// Convert a min-to-max range expected to go into a range [0, 255] to a FloatScaleAndBias
        /// so that the min will produce 0 and the max will produce 255, raw values in between
        /// will be project linearly to values in this range.
        /// </summary>
        public static FloatScaleAndBias FromMinMax(float min, float max)
        {
            // Scale maps the span onto 255, for example min 1000 and max 2000 give bias 1000 and
            // scale 0.255; equal min and max give scale 0 rather than dividing by zero.
            return new FloatScaleAndBias()
                       {
                           Bias = Math.Min(min, max),
                           Scale = (max == min) ?  0 : 255/Math.Abs(max - min)
                       };
        }

        /// <summary>
        /// Return the smallest value able to be produced by the emission of pixels,
        /// which is the bias.
        /// </summary>
        public float calculateMin()
        {
            return Bias;
        }

        /// <summary>
        /// Return the largest value able to be produced by the emission of pixels,
        /// which is equal to the 255.0 / Scale + Bias.
        /// </summary>
        public float calculateMax()
        {
            // With the scale of zero from FromMinMax this gives infinity.
            return 255.0f / Scale + Bias;
        }

        /// <summary>
        /// Add a string of formatted information about the object to the StringBuilder
        /// for debugging purposes.
        /// </summary>
        /// <param name="sb">Builder to write to</param>
        public void AppendDebugDescription(StringBuilder sb)
        {
            // The message is built through AppendSafely, not a direct string.Format call.
            StringHelper.One.AppendSafely(sb, "Scale={0} Bias={1}", Scale, Bias);
        }

        /// <summary>
        /// Produce a string of formatted information about the object
        /// for debugging purposes.
        /// </summary>
        public string DebugDescription
        {
            get
            {
                var sb = new StringBuilder();
                AppendDebugDescription(sb);
                return sb.ToString();
            }
        }
    }
}
