/*
 * Holds a copy of one Windows event log entry as a value type with public fields. The constructor
 * passes every string field through IcText.ReplaceDbRejectChars. It copies the generated time and
 * category number unchanged, and takes EventID from InstanceId rather than from the EventID
 * property.
 */
using Solletra.IncuCyte.Models;
using System;
namespace Solletra.IncuCyte.Server.MyIncuCyte
{
    public struct EventLogEntry
    {
        public string Message;
        public string Source;
        public string UserName;
        public DateTime DateTime;
        public string Category;
        public short CategoryNumber;
        public long EventID;

        public EventLogEntry(System.Diagnostics.EventLogEntry eventLogEntry)
        {
            this.UserName = IcText.ReplaceDbRejectChars(eventLogEntry.UserName);
            this.DateTime = eventLogEntry.TimeGenerated;
            this.Source = IcText.ReplaceDbRejectChars(eventLogEntry.Source);
            this.Message = IcText.ReplaceDbRejectChars(eventLogEntry.Message);
            this.Category = IcText.ReplaceDbRejectChars(eventLogEntry.Category);
            this.CategoryNumber = eventLogEntry.CategoryNumber;
            this.EventID = eventLogEntry.InstanceId;
        }
    }
}
