/*
 * Declares an internal class whose only member is an empty private method.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    class dummy
    {
        private void Todo()
        {
        }
    }
}
