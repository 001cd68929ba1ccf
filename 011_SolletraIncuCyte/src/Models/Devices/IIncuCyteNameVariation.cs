/*
 * A naming variant with a prefix and an initial number. It offers two prefix-matching tests of
 * different strictness and builds names from a numeric fragment.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    public interface IIncuCyteNameVariation
    {
        string Prefix { get; }

        int IdentifyingInitialNumber { get; }

        bool StrictlyMatchesPrefix(string prefix);

        bool LooselyMatchesPrefix(string prefix);

        /// <param name="numericFragment">e.g. "3.14159"</param>
        string MakeName(string numericFragment);
    }
}
