/*
 * Pairs one drive with the archive maps found on it. The constructor enumerates the given sequence
 * once into an array, and a null sequence throws.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Archiving.IO
{
    public class ArchDriveMap
    {
        public ArchDriveInfo Drive;
        public ArchMap[] ArchMaps;

        public ArchDriveMap(ArchDriveInfo aDrive, IEnumerable<ArchMap> aArchMaps)
        {
            this.Drive = aDrive;
            this.ArchMaps = aArchMaps.ToArray();
        }
    }
}
