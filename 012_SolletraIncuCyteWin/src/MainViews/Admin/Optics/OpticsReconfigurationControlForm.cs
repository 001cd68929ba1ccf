/*
 * Modal dialog for choosing a new optical module (cube) and, on fixed mounts, a new objective. The
 * constructor reads the current schedule optics configuration from the API and fills both lists,
 * preselecting the current values. The accept handler validates the selection, rejects unchanged
 * settings and asks for confirmation before returning OK.
 */
using DevExpress.Mvvm;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.Forms;
using System;
using System.Linq;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.MainViews.Admin.Optics
{
    public partial class OpticsReconfigurationControlForm : IcFormBase
    {
        /// <summary>
        /// Supplies the current configuration, hardware mount type, objectives, cubes and license
        /// state.
        /// </summary>
        private readonly IOpticsReconfigurationControlApi _Api;
        /// <summary>
        /// Read once in the constructor; the accept handler tests for changes against this
        /// snapshot.
        /// </summary>
        private readonly ScheduleOpticsConfig Current;

        public Cube SelectedCube
        {
            // Null when the list has no selection.
            get { return (Cube)_cubeList.SelectedItem; }
        }

        public Objective SelectedObjective
        {
            // Stays null on turret mounts, because that list is never filled.
            get { return (Objective)_objectiveList.SelectedItem; }
        }

        public OpticsReconfigurationControlForm(IOpticsReconfigurationControlApi api)
        {
            _Api = api;
            Current = _Api.CurrentScheduleOpticsConfig();
            var mount = _Api.GetHardwareConfig().ObjectiveMountType;
            // The mount type supplies the uppercased word naming what is being changed.
            _lblNote.Text = "NOTE : CHANGING THE {0} WILL CLEAR THE CURRENT SCHEDULE, ".FormatSafe(mount.OpticsReconfigurationLabelText.ToUpper())
                + "TERMINATING THE SCANS FOR ALL VESSELS CURRENTLY FOUND IN THE SCHEDULE !";

            // Only fixed mounts offer an objective choice; turrets hide it, so
            // SelectedObjective stays null there.
            switch (mount.Code)
            {
                
                    case ObjectiveMountTypeCode.Fixed:
                    // The objectives are copied into an array so AddRange can take them.
                    var lstObjective = _Api.AllObjectives().Select(objective => objective).ToArray();
                    _objectiveList.Properties.Items.AddRange(lstObjective);
                    _objectiveList.SelectedItem = Current.Objective;
                        break;

                case ObjectiveMountTypeCode.Turret:
                    _lblNewMagnification.Visible = false;
                    _objectiveList.Visible = false;
                        break;
                    
                // Any mount code other than Fixed or Turret throws.
                default:
                    throw new UnexpectedCaseException(mount.Code);
            }

            var hasColorLicense = _Api.HasColorCubeLicense();
          // Without the color license, cubes that have color are left out; with it, every cube is
          // offered.
          var allCubes =   _Api.AllCubes().Where(c => hasColorLicense || !c.HasColor).ToArray();
            _cubeList.Properties.Items.AddRange(allCubes);

            _cubeList.SelectedItem = Current.Cube;
            // Selection stays null when the current cube is not offered, for example a color cube
            // without the license; an error is shown and construction continues.
            if (_cubeList.SelectedItem == null)
            {
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().OpticsFilterModuleLicenseError(this);
            }
            // Replaces the designer placeholder text.
            _lblNewCube.Text = "New Optical Module : ";
        }

        private void _btnAcceptChanges_Click(object sender, EventArgs e)
        {
            // A fixed mount cannot be saved without an objective.
            if (SelectedObjective == null && _Api.GetHardwareConfig().ObjectiveMountType.Code == ObjectiveMountTypeCode.Fixed)
            {
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().FixedMountObjectiveRequiresNonNullObjectiveOpticsConfig(this);
                return;
            }

            // A null objective counts as unchanged, so on turret mounts only the cube is compared.
            if (SelectedCube.Equals(Current.Cube) && (SelectedObjective==null || SelectedObjective.Equals(Current.Objective)))
            {
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().NoChangesInOpticsReconfiguration(this);
                return;
            }

            // Declining the confirmation closes the dialog as Cancel rather than returning to the
            // choices.
            if (!ServiceContainer.Default.GetRequiredService<IManagementMessageService>().OpticsReconfigurationConfirmation(this))
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }
            // OK is set only after every check above has passed.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void _btnCancelWithOutChanges_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
