/*
 * Single call that saves unmix data for a ScanVessel.
 */
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Apis
{
    public interface IUnmixEditorApi
    {
        void SaveUnmix(ScanVessel v);
    }
}
