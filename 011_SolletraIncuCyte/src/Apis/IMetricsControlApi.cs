/*
 * Tells a metrics control whether the session processes metrics, and returns the User.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface IMetricsControlApi
    {
        Boolean SessionProcessesMetrics();
        User User();
    }
}
