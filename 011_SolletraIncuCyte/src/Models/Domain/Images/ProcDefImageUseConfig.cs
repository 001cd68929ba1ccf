/*
 * Carries whether a process-definition image stack is used privately, plus optional chip info.
 * None builds a new false, chip-less instance on each read, and ValueOrDefault substitutes it for
 * null so callers get a config instead of null.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class ProcDefImageUseConfig
    {
        public static ProcDefImageUseConfig None
        {
            get
            {
                return new ProcDefImageUseConfig(false, null);
            }
        }

        public static ProcDefImageUseConfig ValueOrDefault(ProcDefImageUseConfig val)
        {
            if (val != null)
            {
                return val;
            }
            return None;
        }

        public ProcDefImageUseConfig(bool aProcDefImageStackPrivateUsage, ProcDefImageStackChip aChipInfo = null)
        {
            ProcDefImageStackPrivateUsage = aProcDefImageStackPrivateUsage;
            ChipInfo = aChipInfo;
        }

        public bool ProcDefImageStackPrivateUsage { get; private set; }

        public ProcDefImageStackChip ChipInfo { get; private set; }
    }
}
