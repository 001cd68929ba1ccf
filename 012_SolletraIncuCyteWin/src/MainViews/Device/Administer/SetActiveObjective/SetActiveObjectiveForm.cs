/*
 * Lets the user pick one of the api's valid objectives and make it the active one. LoadContext
 * must run first: it fills the combo box and preselects the objective of the current schedule's
 * optics configuration. On click, the change is applied only if an objective is selected, the
 * device activity allows it, a current optics configuration exists, and its objective ID differs
 * from the choice. Blocked, unchanged, successful and failed attempts are each reported through
 * the management message service. Only success closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices.Optics.Cubes;

namespace Solletra.IncuCyte.Win.MainViews.Device.Administer.SetActiveObjective
{
    public partial class SetActiveObjectiveForm : IcFormBase   // A form for the set active objective management action.
    {
        /// <summary>
        /// Set in LoadContext; the click handler uses it without a null check.
        /// </summary>
        private ISetActiveObjectiveApi Api;   // The Api to be used for this control.

        //
        // Setup

        public SetActiveObjectiveForm()   // Construct a [SetActiveObjectiveForm].
        {
            this.InitializeStyles();
        }

        private void InitializeStyles()   // Initialize styles.
        {
            this._selectObjectiveLabelControl.ApplyTextLookAndFeel();
            this._importantNoteLabelControl.ApplyTextLookAndFeel();
            this._objectiveComboBox.ApplyStandardLookAndFeel();
            this._changeObjectiveButton.ApplyStandardLookAndFeel();
        }

        public void LoadContext(ISetActiveObjectiveApi api)   // Loads the action context.
        {
            SnAssert.NotNull(api);
            this.Api = api;

            // Materialized once so the combo items and the preselection search use the same object
            // instances.
            var validObjs = this.Api.ValidObjectives().ToArray();
            // Clearing first keeps repeated LoadContext calls from duplicating items.
            this._objectiveComboBox.Properties.Items.Clear();
            this._objectiveComboBox.Properties.Items.AddRange(validObjs);
            var currentOC = this.Api.CurrentScheduleOpticsConfig();
            // Matches on ID, so the configuration's objective need not be the same instance as a
            // list entry. With no configuration or no match, nothing is preselected.
            var currentObj = currentOC == null ? null : validObjs.Where(obj => obj.ID == currentOC.Objective.ID).FirstOrDefault();
            if (currentObj != null)
                this._objectiveComboBox.SelectedItem = currentObj;
        }

        //
        // Event Handlers

        private void _changeObjectiveButton_Click(object sender, EventArgs e)
        {
            // Null both when nothing is selected and when the item is not an Objective; either way
            // the click does nothing.
            var selectedObjective = this._objectiveComboBox.SelectedItem as Objective;
            if (selectedObjective == null)
                return;
            //
            if (!this.Api.DeviceActivity(true).IsSetActiveObjectiveAllowed)
            {
                // Reports every activity type that disallows the change, not only the activity
                // currently running.
                var blockingDeviceActivities = this.GetBlockingDeviceActivities();
                ServiceContainer.Default.GetService<IManagementMessageService>().SetActiveObjectiveProhibited(this, blockingDeviceActivities);
                return;
            }
            //

            var currentOC = this.Api.CurrentScheduleOpticsConfig();
            // Without a current optics configuration the click returns silently and the dialog
            // stays open.
            if (currentOC == null)
                return;
            // For example, if the schedule already uses the objective with the selected ID, the
            // user is told there is no change and nothing is sent.
            if (currentOC.Objective.ID == selectedObjective.ID)
            {
                ServiceContainer.Default.GetService<IManagementMessageService>().SetActiveObjectiveNoChangeDetected(this);
                return;
            }
            try
            {
                // If this throws, the success message and Close are skipped, so the dialog stays
                // open for another try.
                this.Api.SetActiveObjective(selectedObjective);
                ServiceContainer.Default.GetService<IManagementMessageService>().ActiveObjectiveChanged(this, selectedObjective);
                this.Close();
            }
            catch (CubeChangedException carmExc)
            {
                // The cube-change catch must precede the general Exception catch, or it could
                // never be reached.
                SnTrace.WriteLine(carmExc);
                ServiceContainer.Default.GetService<IManagementMessageService>().SetActiveObjectiveCubeException(this);
            }
            catch (Exception exc)
            {
                // Any other failure is traced and reported as a general error; the dialog stays
                // open.
                SnTrace.WriteLine(exc);
                ServiceContainer.Default.GetService<IManagementMessageService>().SetActiveObjectiveGeneralException(this);
            }
        }

        /// <summary>
        /// Yields lazily, so the enum scan runs only when the message service enumerates the
        /// result.
        /// </summary>
        private IEnumerable<DeviceActivity> GetBlockingDeviceActivities()   // Get blocking device activities.
        {
            var dAcvTypeCodes = Enum.GetValues(typeof(DeviceActivityTypeCode));
            foreach (DeviceActivityTypeCode dAcvTypeCode in dAcvTypeCodes)
            {
                if (dAcvTypeCode == DeviceActivityTypeCode.SystemCancel) continue; // has no DeviceActivity
                // Converts the code to its activity so the activity's own permission flag can be
                // checked.
                var dAcvType = dAcvTypeCode.ToDeviceActivity();
                // Only activity types that forbid the change are yielded.
                if (!dAcvType.IsSetActiveObjectiveAllowed)
                    yield return dAcvType;
            }
            yield break;
        }
    }
}
