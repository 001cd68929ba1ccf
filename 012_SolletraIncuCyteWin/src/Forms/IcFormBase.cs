/*
 * Hooks the base form's post-initialization step so every derived form runs IcInitialize.
 */
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Forms
{
    public class IcFormBase : SnFormBase
    {
        protected override void PostInitialize() => this.IcInitialize();
    }
}
