using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Win
   {
   /// <summary>
   /// Start-up contract for forms opened after connecting. Initialize must be called first, because
   /// CurrentSession stays null until then.
   /// </summary>
   public interface IStartWithConnectForm
      {
      /// <summary>
      /// Read by the log-on form.
      /// </summary>
      bool OnLoadDone{get;}//used by log-on form

      /// <summary>
      /// return null if you have not called Initialize
      /// </summary>
      IncuCyteSession CurrentSession { get;}

      void Initialize(IncuCyteUserPreferences aConnectForm_UserPreferences, IncuCyteSession aConnectForm_Session);
      }
   }
