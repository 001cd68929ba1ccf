/*
 * Declares an internal class whose only member is an empty private method.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    internal class IJobImageFactoryProvider_todo
    {
        private void todo() {
        }
    }
}
