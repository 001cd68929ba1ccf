/*
 * Carries the image stack set whose preview was cancelled to PreviewCancelled event handlers.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
   public class PreviewCancelledEventArgs : EventArgs
   {
      public ProcDefImageStackSet ImageStack { get; set; }
   }
}
