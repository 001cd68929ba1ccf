/*
 * Wizard step that offers overlap masks built from the colors of the collected channels.
 * LoadContext stores the job type and filters channels C1–C3 down to the collected cube colors.
 * Two colors give one forced mask; three colors give three pairwise masks plus a triple mask. Each
 * check box maps to an OverlapMaskSelection in a shared dictionary, which GetSelections reads for
 * the checked boxes and IsOkToProceedMessaged uses to block advancing. The dictionary starts
 * empty, so LoadContext must run before any selection exists.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.Validation;
using Solletra.Win.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    public partial class SelectOverlapChannelsWizardStepControl : UserControl, IAnalysisCreationWizardStepControl
    {
        // attribute(s)
        private JobType _jobType;

        /// <summary>
        /// Holds entries only for boxes set up by the latest load; a box without an entry never
        /// shows up in GetSelections.
        /// </summary>
        private readonly Dictionary<SnCheckEdit, OverlapMaskSelection> _checkBoxOverlapMaskSelectionMap =
            new Dictionary<SnCheckEdit, OverlapMaskSelection>();

        // constructor
        public SelectOverlapChannelsWizardStepControl()
        {
            InitializeComponent();

            // Only the first item is redrawn, because only it carries the required-field caption.
            _mask1LayoutControlItem.CustomDraw += DrawCaptionBlack;
        }

        // implemented method(s)
        public string StepTitle => "Coincident Objects";
        public string StepDescription => "Quantify the extent of overlap between fluorescent objects within each image.";

        public void LoadContext(JobType jobType, BasicChannelSelections collectedChannels, Cube cube)
        {
            _jobType = jobType;

            // Example: with C1 and C3 collected, the list is [Color1, Color3] and the two-color
            // path runs.
            var collectedCubeColors = new[]
                {
                    new { IsCollected = collectedChannels.C1Yes, Color = cube.Colors.Color1 },
                    new { IsCollected = collectedChannels.C2Yes, Color = cube.Colors.Color2 },
                    new { IsCollected = collectedChannels.C3Yes, Color = cube.Colors.Color3 },
                }
                .Where(p => p.IsCollected)
                .Select(f => f.Color)
                .ToList();

            // The count can only be 0 to 3; with 0 or 1 the boxes are left as they were.
            if (collectedCubeColors.Count == 2)
            {
                LoadContext(collectedCubeColors[0], collectedCubeColors[1]);
            }
            else if (collectedCubeColors.Count == 3)
            {
                LoadContext(collectedCubeColors[0], collectedCubeColors[1], collectedCubeColors[2]);
            }
        }

        public bool IsOkToCloseMessaged() => true;
        public bool IsOkToGoBackMessaged() => true;
        public bool IsOkToProceedMessaged()
        {
            var selections = GetSelections();
            // Returns false and raises the service message when nothing is checked.
            if (selections.Count == 0)
            {
                var reason = _jobType.FriendlyName + " overlap mask requires the analysis of at least coincident object.";
                var missingRequiredImageChannels = new DescribedBooleanResult(false, reason, "Missing Coincident Object");

                var messager = DevExpress.Mvvm.ServiceContainerExtensions
                    .GetRequiredService<Client.Mvvm.Services.Messaging.IAnalysisJobMessageService>(DevExpress.Mvvm.ServiceContainer.Default);

                messager.MissingRequiredOverlapImageChannels(this, missingRequiredImageChannels);

                return false;
            }

            return true;
        }

        public List<OverlapMaskSelection> GetSelections()
        {
            // The result order follows the dictionary's enumeration, not this list.
            var selectedCheckBoxList = new List<SnCheckEdit> { _mask1CheckEdit, _mask2CheckEdit, _mask3CheckEdit, _mask4CheckEdit }
                .Where(p => p.Checked).ToList();

            return _checkBoxOverlapMaskSelectionMap
                .Where(p => selectedCheckBoxList.Contains(p.Key))
                .Select(f => f.Value)
                .ToList();
        }

        // private private methods
        private void CreateMaskSelection(SnCheckEdit checkEdit, int id, params CubeColor[] colors)
        {
            // Needs _jobType set first. Example: Color1 and Color2 give the MaskName "<name of
            // Color1> + <name of Color2>".
            var maskSelection = new OverlapMaskSelection
            {
                MaskID = id,
                MaskName = string.Join(" + ", colors.Select(cc => _jobType.GetCubeColorDisplayName(cc))),
                Colors = colors.ToList()
            };

            // The indexer overwrites, so repeated loads replace a box's entry instead of adding a
            // second one.
            _checkBoxOverlapMaskSelectionMap[checkEdit] = maskSelection;
        }

        private void LoadContext(CubeColor firstColor, CubeColor secondColor)
        {
            // Resetting hides all four boxes and removes their entries, so afterward only mask 1
            // is visible.
            ResetCheckbox(_mask1CheckEdit, _mask1LayoutControlItem);
            ResetCheckbox(_mask2CheckEdit, _mask2LayoutControlItem);
            ResetCheckbox(_mask3CheckEdit, _mask3LayoutControlItem);
            ResetCheckbox(_mask4CheckEdit, _mask4LayoutControlItem);

            CreateMaskSelection(_mask1CheckEdit, 1, firstColor, secondColor);

            SetCheckboxText(_mask1CheckEdit, _mask1LayoutControlItem);
            // Two colors allow only one mask, so it is checked and disabled and the proceed check
            // passes.
            ForceCheckboxOn(_mask1CheckEdit);
        }

        private void LoadContext(CubeColor firstColor, CubeColor secondColor, CubeColor thirdColor)
        {
            // There is no reset here: all four boxes get entries and are shown, but their checked
            // states from an earlier load are kept.
            CreateMaskSelection(_mask1CheckEdit, 1, firstColor, secondColor);
            // Example: colors A, B, C give A+B, B+C, A+C and A+B+C with IDs 1 to 4.
            CreateMaskSelection(_mask2CheckEdit, 2, secondColor, thirdColor);
            CreateMaskSelection(_mask3CheckEdit, 3, firstColor, thirdColor);
            CreateMaskSelection(_mask4CheckEdit, 4, firstColor, secondColor, thirdColor);

            SetCheckboxText(_mask1CheckEdit, _mask1LayoutControlItem);
            SetCheckboxText(_mask2CheckEdit, _mask2LayoutControlItem);
            SetCheckboxText(_mask3CheckEdit, _mask3LayoutControlItem);
            SetCheckboxText(_mask4CheckEdit, _mask4LayoutControlItem);
        }

        private void SetCheckboxText(SnCheckEdit checkEdit, LayoutControlItem layoutControl)
        {
            // Re-enables a box that an earlier two-color load had disabled.
            checkEdit.Enabled = true;
            // Throws KeyNotFoundException if CreateMaskSelection has not run for this box.
            checkEdit.Properties.Caption = _checkBoxOverlapMaskSelectionMap[checkEdit].MaskName;
            layoutControl.Visibility = LayoutVisibility.Always;
        }

        private void ForceCheckboxOn(SnCheckEdit checkEdit)
        {
            checkEdit.Checked = true;
            checkEdit.Enabled = false;
        }

        private void ResetCheckbox(SnCheckEdit checkEdit, LayoutControlItem layoutControl)
        {
            _checkBoxOverlapMaskSelectionMap.Remove(checkEdit);
            checkEdit.Checked = false;
            checkEdit.Properties.Caption = "Caption";
            // Enabled is left untouched here; SetCheckboxText turns it back on.
            checkEdit.Properties.ReadOnly = false;
            layoutControl.Visibility = LayoutVisibility.Never;
        }

        private void DrawCaptionBlack(object sender, ItemCustomDrawEventArgs e)
        {
            var control = sender as LayoutControlItem;
            // Runs on every paint, so the caption follows the current check state.
            var selectionCount = GetSelections().Count;
            // While nothing is selected the HTML caption shows the red star; once a box is checked
            // it becomes plain text drawn in black.
            if (selectionCount == 0)
            {
                control.AllowHtmlStringInCaption = true;
                control.Text = "<b>Overlap Mask</b> <color=red>*</color>";
            }
            else
            {
                control.AllowHtmlStringInCaption = false;
                control.Text = "Overlap Mask";
                e.Item.PaintAppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            }
        }
    }
}
