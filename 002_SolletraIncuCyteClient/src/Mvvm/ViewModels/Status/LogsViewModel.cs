/*
 * Loads device log entries for the chosen sender, formats them into one text block, filters that
 * text and exports it. Entries are fetched only by ReloadLogs, which runs when the page is
 * attached, when the entry count or sender changes, and after a service entry is added. They are
 * cached in _entries, so changing Filter only reformats the cache and does not query the device.
 * The busy flags are each set around their own work and are cleared in finally blocks, so they
 * reset even if that work throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices.Logs.System;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Status
{
    /// <summary>
    /// The device log page: loads the newest entries of the chosen sender, filters them by text,
    /// exports them, and adds service entries.
    /// </summary>
    public class LogsViewModel : StatusPageViewModelBase
    {
        /// <summary>
        /// Starts empty so that formatting before the first load gives empty text instead of
        /// failing.
        /// </summary>
        private LogEntry[] _entries = new LogEntry[0];

        public virtual string LogText { get; protected set; }

        public virtual bool IsLoadingLog { get; protected set; }

        public virtual bool IsExporting { get; protected set; }

        public virtual bool IsFiltering { get; protected set; }

        /// <summary>Text the shown entries must contain; empty shows all.</summary>
        public virtual string Filter { get; set; }

        /// <summary>How many of the newest entries to load; -1 loads all.</summary>
        public virtual int DisplayedEntries { get; set; } = -1;

        public virtual HistorySenders LogSenders { get; set; }

        [BindableProperty(false)]
        public ILogControlApi LogControlApi => StatusApi?.LogControlApi();

        protected override void OnParentViewModelChanged(object parentViewModel)
        {
            base.OnParentViewModelChanged(parentViewModel);
            if (StatusViewModel != null)
            {
                StatusViewModel.LogsViewModel = this;
                ReloadLogs();
            }
        }

        protected void OnDisplayedEntriesChanged() => ReloadLogs();

        protected void OnLogSendersChanged() => ReloadLogs();

        protected void OnFilterChanged()
        {
            IsFiltering = true;
            try
            {
                // Only the cached entries are reformatted, with nothing fetched again, so the
                // filter acts on whatever the last load returned.
                LogText = Format(_entries);
            }
            finally
            {
                IsFiltering = false;
            }
        }

        [Command(false)]
        public void ReloadLogs()
        {
            var api = LogControlApi?.LogEntryApi();
            // With no log API the previous text and cache stay as they are.
            if (api == null)
                return;
            IsLoadingLog = true;
            try
            {
                // Any negative count means all entries, so it is passed as int.MaxValue; for
                // example, -1 becomes int.MaxValue and 50 stays 50.
                int top = DisplayedEntries < 0 ? int.MaxValue : DisplayedEntries;
                // All is not one of the source codes, so it uses the overload that takes no
                // sender.
                var entries = LogSenders == HistorySenders.All
                    ? api.GetLogEntries(top, LogEntryFilterTypeCode.All)
                    : api.GetLogEntries(top, LogEntryFilterTypeCode.All, ToSource(LogSenders));
                _entries = entries.ToArray();
                LogText = Format(_entries);
            }
            finally
            {
                IsLoadingLog = false;
            }
        }

        /// <summary>
        /// Writes the shown entries to the file; for the service file every entry of every sender.
        /// </summary>
        [Command(false)]
        public void ExportData(string targetFile, bool serviceFile)
        {
            IsExporting = true;
            try
            {
                var entries = serviceFile
                    ? LogControlApi.LogEntryApi().GetLogEntries(int.MaxValue, LogEntryFilterTypeCode.All).ToArray()
                    : _entries;
                // A normal export writes LogText, meaning only the lines that pass the current
                // filter; the service export fetches all entries again and formats them with no
                // filter.
                File.WriteAllText(targetFile, serviceFile ? Format(entries, null) : LogText ?? string.Empty);
            }
            finally
            {
                IsExporting = false;
            }
        }

        [Command(false)]
        public void AddServiceEntry(string entry)
        {
            LogControlApi.LogEntryApi().AddMaintenanceLogEntry(entry);
            // Reloading makes the new maintenance entry appear in the shown text.
            ReloadLogs();
        }

        private string Format(LogEntry[] entries) => Format(entries, Filter);

        private static string Format(LogEntry[] entries, string filter)
        {
            // Each line is the timestamp, two spaces and the entry text. The filter is a
            // case-insensitive substring test on the whole line, timestamp included, so "error"
            // matches "ERROR".
            return string.Join(Environment.NewLine, entries
                .Select(e => e.DateTime.ToString("yyyy-MM-dd HH:mm:ss") + "  " + e.Entry)
                .Where(line => string.IsNullOrEmpty(filter) || line.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        private static LogEntrySourceTypeCode ToSource(HistorySenders sender)
        {
            switch (sender)
            {
                case HistorySenders.Client: return LogEntrySourceTypeCode.Client;
                case HistorySenders.Tests: return LogEntrySourceTypeCode.Diagnostic;
                case HistorySenders.Service: return LogEntrySourceTypeCode.Maintenance;
                case HistorySenders.Archive: return LogEntrySourceTypeCode.Archive;
                case HistorySenders.Update: return LogEntrySourceTypeCode.Update;
                // HistorySenders.All is handled before this is called, so any value not listed
                // falls back to the Device source.
                default: return LogEntrySourceTypeCode.Device;
            }
        }
    }
}
