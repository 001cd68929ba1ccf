/*
 * Wizard button kinds; None is first, so it is the default value.
 */
using Solletra.Messaging;

namespace Solletra.IncuCyte.Win
   {
   public enum IcWinButtonImageTextType
      {
      None,

      WizardForward,
      WizardBack,
      WizardGo,
      WizardCancel,
      }
   }
