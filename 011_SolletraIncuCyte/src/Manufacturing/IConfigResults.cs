/*
 * Describes configuration results as text, with a flag that limits the description to failures.
 */
namespace Solletra.IncuCyte.Manufacturing
{
    public interface IConfigResults
    {
        string GetDescription(bool failuresOnly);
    }
}
