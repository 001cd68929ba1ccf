/*
 * Base for per-channel image adjustment settings. DebugDescription builds a fresh string each time
 * by letting the subclass append its own fields to a new StringBuilder.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.Adjustments
{
    using System.Text;

    public abstract class IncuCyteImageAdjustments
    {
        public abstract void AppendDebugDescription(StringBuilder sb);

        public string DebugDescription
        {
            get
            {
                var sb = new StringBuilder();
                this.AppendDebugDescription(sb);
                return sb.ToString();
            }
        }
    }
}
