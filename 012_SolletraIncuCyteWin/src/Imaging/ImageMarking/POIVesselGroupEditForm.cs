/*
 * Dialog for editing one vessel image mark group's name and color: it hosts a POIVesselGroupEditor
 * and saves through IImageMarkGroupEditorApi. LoadContext must run before use: it stores the api,
 * the group and the existing names, fills the editor and disables Save. Each edit in the editor
 * enables Save and raises GroupEdited, and the Save button's enabled state is the form's only
 * record of unsaved changes. Saving checks the name, writes color and name into the group object
 * and calls the api. Deleting asks for confirmation first, and both save and delete set
 * DialogResult to OK.
 */
using System;
using System.Linq;
using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;

using DevExpress.Mvvm;

using Solletra.IncuCyte.Apis;

using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;


using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;

using Solletra.IncuCyte.Win.Forms;

using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Imaging.ImageMarking
{
    public class POIVesselGroupEditForm : IcFormBase
    {
        #region Fields

        private IContainer components;

        private IImageMarkGroupEditorApi _api;

        private VesselImageMarkGroup _group;
        /// <summary>
        /// Cleared after a successful save or a confirmed delete, so the close that follows does
        /// not ask about unsaved changes while Save is still enabled.
        /// </summary>
        private bool                 _showExitMessage = true;

        /// <summary>
        /// Deferred LINQ projection over the groups given to LoadContext, evaluated again on every
        /// IsExistingName call.
        /// </summary>
        private System.Collections.Generic.IEnumerable<String> _allExistingVesselGroupNames;

        #endregion

        #region Constructor and Component Designer generated code

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event Action GroupEdited = () => { };

        public POIVesselGroupEditForm()
        {
            _poiGroupEditor.GroupChanged += _poiGroupEditor_GroupChanged;
        }

        private void _poiGroupEditor_GroupChanged()
        {
            ActivateSaveButton();
            // Marks the form dirty first, then forwards the editor change to outside listeners.
            GroupEdited();
        }

        private void ActivateSaveButton()
        {
            _saveBtn.Enabled = true;
        }

        private void DeactivateSaveButton()
        {
            _saveBtn.Enabled = false;
        }

        public void LoadContext(IImageMarkGroupEditorApi api,
                                VesselImageMarkGroup group,
                                System.Collections.Generic.IEnumerable<VesselImageMarkGroup> allGroups)
        {
            _api         = api;
            _group       = group;
            _allExistingVesselGroupNames = allGroups.Select(g => g.GroupName);

            _poiGroupEditor.LoadContext(group);

            DeactivateSaveButton();
        }

        #endregion

        private void _exitBtn_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void _saveBtn_Click(object sender, System.EventArgs e)
        {
            if (Save())
            {
                _showExitMessage = false;
            }
        }

        private bool IsExistingName(string name)
        {
            // Plain string equality, so this check is case sensitive, unlike the reserved name
            // check.
            return _allExistingVesselGroupNames.Where(n => n == name).Any();
        }

        private bool Save()
        {
            string groupName = _poiGroupEditor.GroupNameText;

            // GroupNameText is trimmed, so a name made only of spaces arrives here as empty and is
            // refused.
            if (groupName.Equals(string.Empty))
            {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>(ServiceSearchMode.PreferLocal)
                        .GroupNameCannotBeEmpty(this);
                return false;
            }

            // Reserved names match regardless of case, so changing the capitals of a reserved name
            // does not get past this check.
            if (IncuCyteConstants.ImageMarking.ReservedGroupNames.Contains(groupName, StringComparer.OrdinalIgnoreCase))
            {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>(ServiceSearchMode.PreferLocal)
                        .ReservedImageMarkGroupName(this, groupName);
                return false;
            }

            // The uniqueness check is skipped when the name equals the group's current trimmed
            // name, so saving under an unchanged name does not clash with the group's own entry.
            if (_group.GroupName.Trim() != groupName && IsExistingName(groupName))
            {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>(ServiceSearchMode.PreferLocal)
                        .UniqueGroupNameRequired(this, groupName);
                return false;
            }

            // set color
            _group.GroupColorArgb = _poiGroupEditor.GroupColor.ToArgb();
            // save to data store
            _group.GroupName        = groupName;

            // The group object is already changed in place before this call.
            _api.SaveVesselImageMarkGroup( _group );
            // A modal form closes once this handler returns, and _saveBtn_Click has cleared
            // _showExitMessage by then, so no prompt appears.
            DialogResult            = DialogResult.OK;

            return true;
        }

        private void _deleteBtn_Click(object sender, System.EventArgs e)
        {
            if (ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>(ServiceSearchMode.PreferLocal)
                       .ConfirmMarkGroupDelete(this))
            {
                _showExitMessage = false;

                // Save Form Cursor setting
                var curFormCursor = this.Cursor;
                // Show wait cursor while deleting
                Cursor                 = System.Windows.Forms.Cursors.WaitCursor;

                _api.DeleteVesselImageMarkGroup( _group );
                // The previous cursor comes back only after the delete call returns.
                Cursor = curFormCursor;

                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Only LoadContext disables Save, and editor changes enable it, so it stays enabled after
        /// a save.
        /// </summary>
        private bool HasUnsavedChanges => _saveBtn.Enabled;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The prompt appears only when changes exist and no save or delete has just succeeded.
            // Accepting tries Save and keeps the form open if the name is refused, while declining
            // lets the form close and drops the edits.
            if (_showExitMessage && HasUnsavedChanges)
            {
                if (ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>(ServiceSearchMode.PreferLocal)
                            .MarkGroupHasUnsavedChanges(this))
                {
                    if (!Save())
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = false;
                }
            }

            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this._deleteBtn = new DevExpress.XtraEditors.SimpleButton();
            this._saveBtn = new DevExpress.XtraEditors.SimpleButton();
            this._exitBtn = new DevExpress.XtraEditors.SimpleButton();
            this._poiGroupEditor = new Solletra.IncuCyte.Win.Imaging.ImageMarking.POIVesselGroupEditor();
            this.SuspendLayout();
            // 
            // _deleteBtn
            // 
            this._deleteBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._deleteBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Delete_16x16;
            this._deleteBtn.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._deleteBtn.Location = new System.Drawing.Point(84, 285);
            this._deleteBtn.Name = "_deleteBtn";
            this._deleteBtn.Size = new System.Drawing.Size(72, 23);
            this._deleteBtn.TabIndex = 38;
            this._deleteBtn.Text = "Delete";
            this._deleteBtn.Click += new System.EventHandler(this._deleteBtn_Click);
            // 
            // _saveBtn
            // 
            this._saveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._saveBtn.Enabled = false;
            this._saveBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Save_16x16;
            this._saveBtn.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._saveBtn.Location = new System.Drawing.Point(161, 285);
            this._saveBtn.Name = "_saveBtn";
            this._saveBtn.Size = new System.Drawing.Size(72, 23);
            this._saveBtn.TabIndex = 37;
            this._saveBtn.Text = "Save";
            this._saveBtn.Click += new System.EventHandler(this._saveBtn_Click);
            // 
            // _exitBtn
            // 
            this._exitBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._exitBtn.Location = new System.Drawing.Point(239, 285);
            this._exitBtn.Name = "_exitBtn";
            this._exitBtn.Size = new System.Drawing.Size(72, 23);
            this._exitBtn.TabIndex = 36;
            this._exitBtn.Text = "Close";
            this._exitBtn.Click += new System.EventHandler(this._exitBtn_Click);
            // 
            // _poiGroupEditor
            // 
            this._poiGroupEditor.Location = new System.Drawing.Point(8, 7);
            this._poiGroupEditor.Name = "_poiGroupEditor";
            this._poiGroupEditor.Size = new System.Drawing.Size(305, 274);
            this._poiGroupEditor.TabIndex = 0;
            // 
            // POIVesselGroupEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(319, 312);
            this.Controls.Add(this._deleteBtn);
            this.Controls.Add(this._saveBtn);
            this.Controls.Add(this._exitBtn);
            this.Controls.Add(this._poiGroupEditor);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(335, 350);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(335, 350);
            this.Name = "POIVesselGroupEditForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Point of Interest (POI) Group Edit Form";
            this.ResumeLayout(false);
        }

        private POIVesselGroupEditor _poiGroupEditor;
        private DevExpress.XtraEditors.SimpleButton _deleteBtn;
        private DevExpress.XtraEditors.SimpleButton _saveBtn;
        private DevExpress.XtraEditors.SimpleButton _exitBtn;
    }

}
