/*
 * Shared contract for a group of open forms: counting all of them and the unsaved ones, and
 * closing all, optionally ignoring changes. Empty derived interfaces separate the window kinds by
 * type; two of them add lookup of a window by job ID or a list of task descriptions.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Common
{
    public interface IFormWindowService
    {
        int TotalCount();
        int UnsavedCount();
        void CloseAll(bool ignoreChanges);
    }

    public interface IAnalysisWizardWindowService : IFormWindowService
    {
    }

    public interface IAnalysisDefinitionWindowService : IFormWindowService
    {
    }

    public interface IPreferencesWindowService : IFormWindowService
    {
    }

    public interface IAnalysisWindowService : IFormWindowService
    {
        /// <summary>
        /// Returns whether a window for the given job ID was found.
        /// </summary>
        bool FindAndBringToFront(int jobID);
    }

    public interface IDiagnosticExportProgressWindowService : IFormWindowService
    {
        List<string> GetTaskDescriptions();
    }
}
