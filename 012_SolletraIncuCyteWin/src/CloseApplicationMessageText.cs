/*
 * Builds the confirmation text shown before exit or session close by counting what closing would
 * take down: the main window's unsaved schedule, the windows found through the windowing service,
 * and the windows reported by each form window service. A caller constructs it with the reason
 * flags and services, calls Execute, then reads TotalCount, UnsavedCount and MessageText. Until
 * Execute runs, the counts are zero and MessageText is null. Any service may be null, and a null
 * one adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Common;
using Solletra.Mvvm.Services;
using Solletra.Mvvm.ViewModels;

namespace Solletra.IncuCyte.Win
{
    /// <summary>
    /// The question asked before the program exits or the session closes: counts the open
    /// windows, and those with unsaved changes, that closing will take down.
    /// </summary>
    public class CloseApplicationMessageText
    {
        private readonly bool _isExit;
        private readonly bool _closedFromOutsideProcess;
        private readonly bool _automaticWindowsLogoff;
        private readonly IMainFormService _mainFormService;
        private readonly IWindowingService _windowingService;
        private readonly IFormWindowService[] _formWindowServices;

        public CloseApplicationMessageText(bool isExit, bool closedFromOutsideProcess, bool automaticWindowsLogoff,
            IMainFormService mainFormService, IWindowingService windowingService,
            params IFormWindowService[] formWindowServices)
        {
            _isExit = isExit;
            _closedFromOutsideProcess = closedFromOutsideProcess;
            _automaticWindowsLogoff = automaticWindowsLogoff;
            _mainFormService = mainFormService;
            _windowingService = windowingService;
            // One service may be handed in under two names; its windows are counted once.
            _formWindowServices = formWindowServices.Where(s => s != null).Distinct().ToArray();
        }

        /// <summary>
        /// Open windows, and the main window's unsaved schedule, that closing affects.
        /// </summary>
        public int TotalCount { get; private set; }

        public int UnsavedCount { get; private set; }

        public string MessageText { get; private set; }

        /// <summary>
        /// Every property is recomputed on each call, so it can be run again after windows open or
        /// close.
        /// </summary>
        public void Execute()
        {
            // A dirty schedule counts as one window and as one unsaved change, so it raises both
            // totals.
            int scheduleUnsaved = _mainFormService != null && _mainFormService.IsScheduleDirty ? 1 : 0;
            // The always-true filter counts every view model the windowing service knows of.
            int windows = _windowingService?.Find<SnViewModelBase>(vm => true).Count() ?? 0;
            int unsavedWindows = _windowingService?.FindUnsavedChanges().Count() ?? 0;

            // Example: a dirty schedule, two found windows of which one is unsaved, and no form
            // window services give TotalCount 3 and UnsavedCount 2. That yields "3 open windows
            // will be closed and 2 unsaved changes lost."
            TotalCount = scheduleUnsaved + windows + _formWindowServices.Sum(s => s.TotalCount());
            UnsavedCount = scheduleUnsaved + unsavedWindows + _formWindowServices.Sum(s => s.UnsavedCount());

            var lines = new List<string>();
            // The reason lines come first, in this order, and the question is always last.
            if (_closedFromOutsideProcess)
                lines.Add("Another program is closing IncuCyte.");
            if (_automaticWindowsLogoff)
                lines.Add("Windows is logging off.");
            // With nothing open the count sentence is left out, so the text holds only the reasons
            // and the question.
            if (TotalCount > 0)
                lines.Add(string.Format("{0} open window{1} will be closed{2}.", TotalCount, TotalCount == 1 ? "" : "s",
                    UnsavedCount > 0 ? string.Format(" and {0} unsaved change{1} lost", UnsavedCount, UnsavedCount == 1 ? "" : "s") : ""));
            lines.Add(_isExit ? "Are you sure you want to exit?" : "Are you sure you want to close the session?");
            // Lines are separated by two HTML break tags, so the text is meant for a display that
            // renders them.
            MessageText = string.Join("<br><br>", lines);
        }
    }
}
