/*
 * Declares an internal class whose only member is an empty constructor.
 */
namespace Solletra.IncuCyte
{
    internal class IncuCyteDbDataContext1
    {
        public IncuCyteDbDataContext1()
        {
        }
    }
}
