/*
 * Exposes four controller and gantry maintenance commands as repository methods; each takes no
 * arguments, returns nothing and forwards directly to the like-named method on OS.Senior, so any
 * behavior or failure comes from that call.
 */
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Data;

namespace Solletra.IncuCyte.Repositories.Locals
{
    public class SystemToolsRepository : LocalRepository
    {
        public SystemToolsRepository(LocalRepositorySet aRepository)
            : base(aRepository)
        {
        }

        public void StopControllerActivity()
        {
            OS.Senior.StopControllerActivity();
        }

        public void WarmupController()
        {
            OS.Senior.WarmupController();
        }

        public void DisengageGantryLockPin()
        {
            OS.Senior.DisengageGantryLockPin();
        }

        public void SilenceRaidAlarm()
        {
            OS.Senior.SilenceRaidAlarm();
        }
    }
}
