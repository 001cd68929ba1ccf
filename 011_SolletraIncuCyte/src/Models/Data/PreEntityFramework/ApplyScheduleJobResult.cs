/*
 * Result of applying a schedule job: a null message list on success, otherwise one line per
 * conflicting field.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Data.PreEntityFramework
{
    public class ApplyScheduleJobResult
    {
        public List<String> ApplyErrorFieldMessages;
        public ApplyScheduleJobResult() { }
        public ApplyScheduleJobResult(List<String> applyErrorFieldMessages) {
            ApplyErrorFieldMessages = applyErrorFieldMessages;
        }
    }
}
