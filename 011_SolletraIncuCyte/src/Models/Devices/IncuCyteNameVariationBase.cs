/*
 * Matches typed letter prefixes and expands short numeric fragments into full device names;
 * subclasses supply only the prefix and the identifying digit.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    using System;
    using System.Text;

    public abstract class IncuCyteNameVariationBase : IIncuCyteNameVariation
    {
        public abstract string Prefix { get; }

        public abstract int IdentifyingInitialNumber { get; }

        public bool StrictlyMatchesPrefix(string prefix)
        {
            return string.Equals(this.Prefix, prefix, StringComparison.OrdinalIgnoreCase);
        }

        public bool LooselyMatchesPrefix(string prefix)
        {
            return !string.IsNullOrEmpty(prefix) && prefix.Length == 1 && string.Equals(this.Prefix.Substring(0, 1), prefix.Substring(0, 1), StringComparison.OrdinalIgnoreCase);
        }

        public string MakeName(string numericFragment)
        {
            if (numericFragment.Length < 5)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(numericFragment);
                // Pads to four digits before the digit and prefix are prepended; fragments of five
                // or more characters come back unchanged.
                while (sb.Length < 4)
                {
                    sb.Insert(0, "0");
                }

                sb.Insert(0, this.IdentifyingInitialNumber);
                sb.Insert(0, this.Prefix);
                return sb.ToString();
            }

            return numericFragment;
        }
    }
}
