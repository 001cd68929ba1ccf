/*
 * Declares no members, so an instance carries only its type.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvPhaseDisplayMode
    {}
}
