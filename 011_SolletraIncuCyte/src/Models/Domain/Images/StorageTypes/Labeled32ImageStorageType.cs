/*
 * Declares a chip writer for 32-bit labeled images whose SaveImageChip always throws, so chips
 * cannot be saved in this format.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Images.StorageTypes
{
    public class Labeled32ImageStorageType : ImageStorageType
    {
        public override void SaveImageChip(string src, string dest, ProcDefImageStackChipState chipInfo, string solletraGuidInfo)
        {
            throw new IcNotExpectedFunctionalityException();
        }
    }
}
