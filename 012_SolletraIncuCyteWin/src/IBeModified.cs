/*
 * Contract with one parameterless void method, BeModified, for implementers to supply.
 */
using Solletra.Messaging;

namespace Solletra.IncuCyte.Win
   {
   public interface IBeModified
      {
      void BeModified();
      }
   }
