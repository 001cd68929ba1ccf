/*
 * Exposes a settable input-enabled flag and a DevExpress CheckEdit serving as the enabling
 * checkbox.
 */
using DevExpress.XtraEditors;

namespace Solletra.IncuCyte.Win.Jobs
{
    public interface IDisableableAdjustImageChannelImageControlBase
    {
        bool IsInputEnabled { get; set; }
        CheckEdit EnablingCheckbox { get; }
    }
}
