/*
 * Lets the user edit the name and color of one template image-mark group in a dialog. LoadContext
 * must be called first: it stores the API and the list of groups, fills both editors while change
 * tracking is muted, and keeps the group to edit. Any later edit in either editor enables Save.
 * Save checks the name against the empty, reserved and existing-name rules in that order, then
 * writes the editor values back into Group, saves it through the API and closes the dialog with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Imaging {
    public partial class MasterImageMarkGroupEditForm : IcFormBase {
        public MasterImageMarkGroupEditForm() {
            _groupNameTxt.TextChanged += _groupNameTxt_TextChanged;
            _groupColorEdit.EditValueChanged += _groupColorEdit_EditValueChanged;
            // Mute flag shared by both change handlers; only LoadContext turns it on, and only
            // while it fills the editors.
            ValueChanged = new Muteable();
        }

        public void LoadContext(IImageMarkGroupEditorApi api, List<TemplateImageMarkGroup> groups, TemplateImageMarkGroup group) {
            _api = api;
            _groups = groups;

            // A null group means a new one, starting from the default name and the default color.
            group = group ?? new TemplateImageMarkGroup {
                GroupName = IncuCyteConstants.ImageMarking.NewGroupName,
                GroupColorArgb = IncuCyteConstants.ImageMarking.DefaultImageMarkGroupColor.ToArgb()
            };

            // Muting here keeps the fill-in from enabling Save, so the button stays disabled as
            // set in the designer until the user edits something.
            ValueChanged.IsMuted = true;
            _groupColorEdit.Color = group.GroupColor;
            _groupNameTxt.Text = group.GroupName;
            ValueChanged.IsMuted = false;

            Group = group;
        }

        public TemplateImageMarkGroup Group { get; private set; }

        private void _groupNameTxt_TextChanged(object sender, EventArgs e) {
            if(!ValueChanged.IsMuted)
                ActivateSaveButton();
        }

        private void _groupColorEdit_EditValueChanged(object sender, EventArgs e) {
            if(!ValueChanged.IsMuted)
                ActivateSaveButton();
        }

        private void _saveBtn_Click(object sender, EventArgs e) {
            // Only the first failing rule is reported, and the dialog stays open. The reserved
            // check ignores case but the existing-name check compares exactly, so with a group
            // "Alpha" already in the list, "alpha" passes.
            if(_groupNameTxt.Text.Equals(string.Empty)) {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().GroupNameCannotBeEmpty(this);
            } else if(IncuCyteConstants.ImageMarking.ReservedGroupNames.Contains(_groupNameTxt.Text, StringComparer.OrdinalIgnoreCase)) {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().ReservedImageMarkGroupName(this, _groupNameTxt.Text);
            } else if(IsExistingName(_groupNameTxt.Text)) {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().UniqueGroupNameRequired(this, _groupNameTxt.Text);
            } else {
                // Writes into the object given to LoadContext, or the one created there, before
                // saving; setting DialogResult to OK then closes the modal dialog.
                Group.GroupName = _groupNameTxt.Text;
                Group.GroupColorArgb = _groupColorEdit.Color.ToArgb();
                _api.SaveTemplateImageMarkGroup(Group);
                DialogResult = DialogResult.OK;
            }
        }

        private void _cnclBtn_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }

        private bool IsExistingName(string name) {
            return _groups.Where(g => g.GroupName == name).Any();
        }

        private void ActivateSaveButton() {
            _saveBtn.Enabled = true;
        }

        private List<TemplateImageMarkGroup> _groups;
        private IImageMarkGroupEditorApi _api;
        private Muteable ValueChanged;
    }
}
