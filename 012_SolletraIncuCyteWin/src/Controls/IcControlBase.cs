/*
 * Declares a control base that adds nothing to SnControlBase but a parameterless constructor.
 */
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Controls
{
    public class IcControlBase : SnControlBase
    {
        public IcControlBase() : base()
        {
        }
    }

}
