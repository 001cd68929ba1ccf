/*
 * Image request manager for previews that adds nothing to its UIDvRequestManager base.
 */
using Solletra.IncuCyte.Drawing.DeepView;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Previewing
{
  public class PreViewDvImageRequestManager : UIDvRequestManager
  {
    public PreViewDvImageRequestManager()
    {

    }    
  }
}
