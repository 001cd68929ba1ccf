/*
 * Keeps a process-wide registry of open forms of one form type and acts on them as a group.
 * Register and Unregister are static, so every service instance for the same T reads the same
 * list, and the nested FormsLock<T> gives each form type its own lock object. Readers call GetAll,
 * which copies the list under that lock, and the counting, closing and lookup members work on that
 * copy. Derived services choose the form type and supply the unsaved-changes check and the
 * ignore-changes flag through two virtual hooks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Mvvm.Services.Common;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using Solletra.IncuCyte.Win.Exports.Sequences;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.MainViews.Preferences;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Common
{
    public class FormWindowService<T> : IFormWindowService where T : Form
    {
        /// <summary>
        /// Static fields of a generic class exist once per closed type, so
        /// FormWindowService&lt;PreferencesForm&gt; and FormWindowService&lt;PreviewerForm&gt; keep
        /// separate lists.
        /// </summary>
        private static readonly List<T> _forms = new List<T>();
        /// <summary>
        /// Every access to _forms, reads included, goes through this lock, and because the lock is
        /// per T, registries of different form types never block each other.
        /// </summary>
        private static readonly object _lock = FormsLock<T>.Lock;

        private static class FormsLock<TLock> { public static readonly object Lock = new object(); }

        public static void Register(T registerItem)
        {
            if (registerItem != null)
            {
                lock (_lock)
                {
                    // Forms compare by reference, so registering the same form twice leaves one
                    // entry; a null form is skipped by the check above.
                    if (!_forms.Where(p => p == registerItem).Any())
                    {
                        _forms.Add(registerItem);
                    }
                }
            }
        }

        public static void Unregister(T unregisterItem)
        {
            if (unregisterItem != null)
            {
                lock (_lock)
                {
                    // Matches are copied to a new list before RemoveAll runs, so _forms is not
                    // changed while the Where query is still enumerating it.
                    foreach (var removeItem in _forms.Where(p => p == unregisterItem).ToList())
                    {
                        _forms.RemoveAll(p => p == removeItem);
                    }
                }
            }
        }

        public List<T> GetAll()
        {
            List<T> list = null;

            lock (_lock)
            {
                // Returning a copy lets callers enumerate and close forms without holding the
                // lock, even if the registry changes meanwhile.
                list = _forms.ToList();
            }

            return list;
        }

        public int TotalCount()
        {
            return this.GetAll().Count();
        }

        public int UnsavedCount()
        {
            // With the base hook every form reports false, so only services that override
            // HasUnsavedChanges can return more than zero.
            return this.GetAll().Where(item => HasUnsavedChanges(item)).Count();
        }

        public void CloseAll(bool ignoreChanges)
        {
            foreach (var item in GetAll())
            {
                // The flag is set before Close so it is already in place while the form closes;
                // passing true with two unsaved forms sets it on both, then closes both.
                SetIgnoreChanges(item, ignoreChanges);

                item?.Close();
            }
        }

        /// <summary>
        /// Default for form types with nothing to save; overrides read the form's own
        /// unsaved-changes property and treat a null form as having none.
        /// </summary>
        protected virtual bool HasUnsavedChanges(T item)
        {
            return false;
        }

        protected virtual void SetIgnoreChanges(T item, bool value)
        {
        }
    }

    public class AnalysisWizardWindowService : FormWindowService<AnalysisCreationWizardMainForm>, IAnalysisWizardWindowService
    {
        protected override bool HasUnsavedChanges(AnalysisCreationWizardMainForm item)
        {
            return item?.HasUnsavedChanges ?? false;
        }

        protected override void SetIgnoreChanges(AnalysisCreationWizardMainForm item, bool value)
        {
            if (item != null)
            {
                item.IgnoreUnsavedChangesOnClose = value;
            }
        }
    }

    public class AnalysisDefinitionWindowService : FormWindowService<PreviewerForm>, IAnalysisDefinitionWindowService
    {
        protected override bool HasUnsavedChanges(PreviewerForm item)
        {
            return item?.HasUnsavedProcDefChanges ?? false;
        }

        protected override void SetIgnoreChanges(PreviewerForm item, bool value)
        {
            if (item != null)
            {
                item.IgnoreUnsavedChangesOnClose = value;
            }
        }
    }

    public class AnalysisWindowService : FormWindowService<AlysJobDetailsForm>, IAnalysisWindowService
    {
        protected override bool HasUnsavedChanges(AlysJobDetailsForm item)
        {
            return item?.HasUnsavedChanges ?? false;
        }

        protected override void SetIgnoreChanges(AlysJobDetailsForm item, bool value)
        {
            if (item != null)
            {
                item.IgnoreUnsavedChangesOnClose = value;
            }
        }

        public bool FindAndBringToFront(int jobID)
        {
            // Job IDs of zero or below return false without searching the registry.
            if (jobID <= 0)
            {
                return false;
            }

            // If several registered forms share the ID, only the first one found is raised.
            var form = GetAll().FirstOrDefault(a => a.JobID == jobID);
            if (form == null)
            {
                return false;
            }

            form.BringToFront();
            return true;
        }
    }

    public class PreferencesWindowService : FormWindowService<PreferencesForm>, IPreferencesWindowService
    {
        protected override bool HasUnsavedChanges(PreferencesForm item)
        {
            return item?.HasUnsavedChanges() ?? false;
        }

        protected override void SetIgnoreChanges(PreferencesForm item, bool value)
        {
            if (item != null)
            {
                item.IgnoreUnsavedChangesOnClose = value;
            }
        }
    }

    public class SequenceExportProgressWindowService : FormWindowService<SequenceExportProgress>, ISequenceExportProgressWindowService
    {
        #region FormWindowService members

        protected override bool HasUnsavedChanges(SequenceExportProgress item)
        {
            return false;
        }

        protected override void SetIgnoreChanges(SequenceExportProgress item, bool value)
        {
        }

        #endregion

        #region ISequenceExportProgressWindowService members

        public List<string> GetTaskDescriptions()
        {
            // Duplicates are removed, so two progress forms tracking the same description give one
            // entry, while GetSessionDescriptors below keeps one entry per form.
            return this.GetAll().Select(f => f.TrackedItemDescription).Distinct().ToList();
        }

        public List<string> GetSessionDescriptors()
        {
            return this.GetAll().Select(f => f.SessionDescriptor).ToList();
        }

        #endregion
    }

    public class DiagnosticExportProgressWindowService : FormWindowService<DiagnosticExportProgressForm>, IDiagnosticExportProgressWindowService
    {
        #region FormWindowService members

        protected override bool HasUnsavedChanges(DiagnosticExportProgressForm item)
        {
            return false;
        }

        protected override void SetIgnoreChanges(DiagnosticExportProgressForm item, bool value)
        {
        }

        #endregion

        #region IDiagnosticExportProgressWindowService members

        public List<string> GetTaskDescriptions()
        {
            return this.GetAll().Select(f => f.TrackedItemDescription).Distinct().ToList();
        }

        #endregion
    }
}
