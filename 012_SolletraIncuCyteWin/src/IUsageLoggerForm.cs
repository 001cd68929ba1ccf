/*
 * Declares a three-value time range mode whose members carry Description labels, and a form
 * contract exposing read-only UsageEntries.
 */
using System;
using Solletra;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Data.UtilityDbLayer;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.Messaging;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Win
   {
   /// <summary>
   /// Each Description holds display text, such as "Open Ended" for OpenEnded.
   /// </summary>
   public enum RangeMode
      {
      [System.ComponentModel.Description("Time Range")]
      Range,

      [System.ComponentModel.Description("Single Time")]
      SingleTime,

      [System.ComponentModel.Description("Open Ended")]
      OpenEnded
      };

   public interface IUsageLoggerForm
      {
      UsageEntries UsageEntries{get;}
      }
   }
