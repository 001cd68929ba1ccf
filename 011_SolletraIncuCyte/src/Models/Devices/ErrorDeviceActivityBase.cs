/*
 * Base for error activities: it draws them in a fixed red and marks them important, and each
 * subclass supplies its type code.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    using System.Drawing;

    public abstract class ErrorDeviceActivityBase : DeviceActivity
    {
        public override Color Color
        {
            get
            {
                return Color.FromArgb(190, 30, 45);
            }
        }

        public override bool IsImportant
        {
            get { return true; }
        }
    }
}
