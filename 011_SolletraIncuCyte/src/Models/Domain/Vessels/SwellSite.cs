/*
 * Represents a site index within a well as one zero-based value from 0 to 255. It is shown
 * one-based, so 0 prints "1". Every constructor range-checks the value, including the one used for
 * JSON. Equality and hashing use only the value. SwellSiteEditable changes the value in place and
 * raises ValueChanged only on a real change.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Linq;
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    /// <summary>
    /// Restricted to the range 0-255.
    /// </summary>
    public class SwellSite
    {
        public const int ValueZeroBasedDefault = 0;

        /// <summary>
        /// For 1-based values like Caliper site index.
        /// </summary>
        public static SwellSite Create1(int valueOnesBased) 
        {
            // One-based input: 1 gives zero-based 0, and 0 gives -1, which throws
            // ArgumentOutOfRangeException. CreateFromOnesBasedValue below does the same.
            return new SwellSite(valueOnesBased -1);
        }

        /// <summary>
        /// Create or return null.
        /// </summary>
        public static SwellSite CreateSwellSite(SwellSiteState val)
        {
            if (val != null)
                return new SwellSite(val);
            return null;
        }

        /// <summary>
        /// Public and range-checked, so JSON input outside 0 through 255 fails to deserialize.
        /// </summary>
        [JsonConstructor]
        public SwellSite(int valueZeroBased)
        {
            AssertRange(valueZeroBased);
            this.ValueZeroBased = valueZeroBased;
        }

        public SwellSite(SwellSiteState aState) : this(aState.ValueZeroBased)
		{
		}

        public static SwellSite CreateFromOnesBasedValue(int i)
        {
            return new SwellSite(i-1);
        }

		private void AssertRange(int value) 
		{
            if (value < 0 || value > 255)
            {
				throw new ArgumentOutOfRangeException("value", "ImageAreaSite requires a (zero-based) value in the inclusive range {0,255}.");
			}
		}

        public SwellSite(SwellSite ias) : this(ias.ValueZeroBased)
        {
		}

		public int ValueZeroBased  { get; protected set; }

        /// <summary>
        /// eg: '1'
        /// </summary>
        public override string ToString()
        {
            return (this.ValueZeroBased + 1).ToString();
        }

        public override bool Equals(object obj)
        {
            // Routes through the static overload, which treats a non-SwellSite or null argument as
            // unequal.
            return Equals(this, obj as SwellSite);
        }

        public bool Equals(SwellSite site)
        {
            return (site!=null && (this.ValueZeroBased == site.ValueZeroBased));
        }

		public static bool Equals(SwellSite lhs, SwellSite rhs)
		{
			// If they're the same object (or both null), then they're equal.
            if (Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }
			// If one of them is null, they're not equal.
            if (lhs == null || rhs == null)
            {
                return false;
            }
			// They're both non-null, so we can check their member data for equality.
			return lhs.Equals(rhs);
		}

        /// <summary>
        /// Same rule as the other collection comparers: both null counts as equal, then counts must
        /// match and Except must find nothing left over.
        /// </summary>
        public static bool EqualSwellSites(IEnumerable<SwellSite> lhs, IEnumerable<SwellSite> rhs)
        {
            var lhsIsNull = (lhs == null);
            var rhsIsNull = (rhs == null);
            if (lhsIsNull != rhsIsNull)
            {
                return false;
            }
            if (lhsIsNull)
            {
                return true;
            }
            if (lhs.Count() != rhs.Count())
            {
                return false;
            }
            var difference = lhs.Except(rhs);
            return !(difference.Any());
        }
                
		public override int GetHashCode()
		{
			// The value itself, which is distinct for every allowed value from 0 to 255.
			return ValueZeroBased;
		}   
    }

	public class SwellSiteEditable : SwellSite
	{
		public SwellSiteEditable(int aValueZeroBased) : base(aValueZeroBased)
		{
		}
		
        public SwellSiteEditable(SwellSiteEditable site) : base(site)
		{
		}

		/// <summary>
		/// Raises ValueChanged only when the value differs. Unlike the constructors, no range check
		/// is applied here.
		/// </summary>
		public void SetValueZeroBased(int aValueZeroBased)
		{
            if (ValueZeroBased != aValueZeroBased)
            {
                ValueZeroBased = aValueZeroBased;
                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
		}

		public event EventHandler ValueChanged;
    }
}
