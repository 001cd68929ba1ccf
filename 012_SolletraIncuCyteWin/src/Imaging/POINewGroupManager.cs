/*
 * A dialog that adds a POI mark group to one vessel, either by copying a template group from the
 * list or by building a new group in the embedded editor. LoadContext must run first: it stores
 * the API, the vessel's existing groups and the vessel ID, then fills the template list. The
 * new-group check box picks the mode, and ManageButtonsEnabled enables the editor and buttons to
 * match. Adding goes through PerformAddToVessel, and a successful save sets DialogResult to OK.
 * _saved tracks unsaved editor changes, and OnClosing offers to save them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Imaging.ImageMarking;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Imaging
{
    public class POINewGroupManager : IcFormBase
    {
        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check.
        /// </summary>
        public event Action GroupDeleted = () => { };

        /// <summary>
        /// Only wires control events to their handlers; no data exists until LoadContext is called.
        /// </summary>
        public POINewGroupManager() 
        {
            _templateGrpsList.Click += _templateGrpsList_Click;
            _templateGrpsList.MouseDoubleClick += _templateGrpsList_MouseDoubleClick;
            _deleteBtn.Click += _deleteBtn_Click;
            _newGrpCheck.CheckedChanged += _newGrpCheck_CheckedChanged;
            _poiVesselGroupEditor.GroupChanged += _poiVesselGroupEditor_GroupChanged;
            _saveAsTemplateBtn.Click += _saveAsTemplateBtn_Click;
            _addToVessel.Click += _addToVessel_Click;
            _exitBtn.Click += _exitBtn_Click;
            ValueChanged = new Muteable();
        }

        /// <summary>
        /// newGrp is changed in place to take a generated colour before the editor gets it.
        /// ValueChanged stays muted until the load ends.
        /// </summary>
        public void LoadContext(IImageMarkGroupEditorApi api, VesselImageMarkGroup newGrp, IEnumerable<VesselImageMarkGroup> vgroups, Int32 vesselID)
        {
            using (new Mute(ValueChanged))
            {
                _api = api;
                _vesselGroups = vgroups;
                _vesselID = vesselID;
                var newGrpWithColors = CreateRandomColorForNewGroup(newGrp);
                _poiVesselGroupEditor.LoadContext(newGrpWithColors);
                _templateGrpsList.Items.Clear();
                var templateGrps = _api.GetTemplateImageMarkGroups().ToArray();
                _templateGrpsList.Items.AddRange(templateGrps);

                // Leaves no template selected, which fits the designer's default of a checked
                // new-group box.
                _templateGrpsList.SelectedIndex = -1;
            }
        }

		/// <summary>
		/// In template mode, a copy of the selected template's name and colour is saved for this
		/// vessel. With nothing selected, nothing is saved. In new-group mode, Save validates and
		/// stores the editor's group.
		/// </summary>
		private void PerformAddToVessel()
		{
			if(IsTemplateGroupInUse)
			{
				if(SelectedTemplateGroup!=null)
				{
					var newGrp = new VesselImageMarkGroup 
					{
                        GroupColorArgb = SelectedTemplateGroup.GroupColorArgb,
                        GroupName = SelectedTemplateGroup.GroupName,
						VesselID = _vesselID
					};

					// The template name is compared only against this vessel's groups, with exact,
					// case-sensitive matching.
					if(IsExistingInVesselList(newGrp.GroupName))
					{
						ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().GroupExistsInVesselGroupsList(
                            this, newGrp.GroupName);
						return;
                    }

					_api.SaveVesselImageMarkGroup(newGrp);
					DialogResult = DialogResult.OK;
				}
			}
			else if(IsVesselGroupInUse)
			{
				// Save has already shown its message, so returning here keeps the dialog open with
				// _saved unchanged.
				if(!Save())
				{
					return;
				}
			}
			else
			{
				// Can't be reached while the two mode properties are exact opposites of the check
				// box.
				throw new UnexpectedCaseException();
			}

			// Setting this stops OnClosing from asking about unsaved changes.
			_saved = true;
		}

        private void _templateGrpsList_MouseDoubleClick(object sender, MouseEventArgs e) 
        {
			PerformAddToVessel();
		}

        private void _addToVessel_Click(object sender, EventArgs e) 
        {
			PerformAddToVessel();
		}

        /// <summary>
        /// Runs checks in order: empty name, reserved name and duplicate vessel name. The first
        /// failure shows a message and returns false. The reserved check ignores case and the
        /// duplicate check doesn't. For example, with an existing group "Cells", the name "cells"
        /// passes as unique.
        /// </summary>
        private bool Save() 
        {
            var grpName = _poiVesselGroupEditor.GroupNameText;
            // Only an exactly empty name is rejected here; a name made of spaces gets through.
            if(grpName.Equals(string.Empty))
            {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().GroupNameCannotBeEmpty(this);
                return false;
            }

            if(IncuCyteConstants.ImageMarking.ReservedGroupNames.Contains(grpName, StringComparer.OrdinalIgnoreCase))
            {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().ReservedImageMarkGroupName(this, grpName);
                return false;
            }

            if(IsExistingInVesselList(grpName))
            {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().UniqueGroupNameRequired(this, grpName);
                return false;
            }

            var newGrp = new VesselImageMarkGroup
            {
                GroupColorArgb = _poiVesselGroupEditor.GroupColor.ToArgb(),
                GroupName = grpName,
                VesselID = _vesselID
            };

            _api.SaveVesselImageMarkGroup(newGrp);
            DialogResult = DialogResult.OK;
            return true;
        }

        private void _saveAsTemplateBtn_Click(object sender, EventArgs e) 
        {
            SaveAsTemplateGroup();
            _saved = true;
        }

        /// <summary>
        /// Uses the same checks as Save, but looks for duplicates in the template list rather than
        /// in the vessel's groups.
        /// </summary>
        private void SaveAsTemplateGroup() 
        {
            var grpName = _poiVesselGroupEditor.GroupNameText;
            if(grpName.Equals(string.Empty))
            {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().GroupNameCannotBeEmpty(this);
                return;
            }

            if(IncuCyteConstants.ImageMarking.ReservedGroupNames.Contains(grpName, StringComparer.OrdinalIgnoreCase))
            {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().ReservedImageMarkGroupName(this, grpName);
                return;
            }

            if(IsExistingInTemplateGroupList(grpName))
            {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().UniqueGroupNameRequired(this, grpName);
                return;
            }

            var newGrp = new TemplateImageMarkGroup
            {
                GroupName = grpName,
                GroupColorArgb = _poiVesselGroupEditor.GroupColor.ToArgb()
            };

            _api.SaveTemplateImageMarkGroup(newGrp);
            // The new template goes to the top of the list and is selected. Unchecking the box
            // then switches to template mode, and because index 0 is already selected,
            // CheckedChanged keeps that selection.
            _templateGrpsList.Items.Insert(0, newGrp);
            _templateGrpsList.SelectedIndex = 0;
            _newGrpCheck.Checked = false;
        }

        /// <summary>
        /// Both modes read the same check box, so exactly one of them is true at any time.
        /// </summary>
        private bool IsTemplateGroupInUse => !_newGrpCheck.Checked;

	    private bool IsVesselGroupInUse => _newGrpCheck.Checked;

        /// <summary>
        /// Clicking the list switches the dialog to template mode.
        /// </summary>
        private void _templateGrpsList_Click(object sender, EventArgs e) 
        {
            _newGrpCheck.Checked = false;
        }

        /// <summary>
        /// Checking clears the template selection. Unchecking picks the first template if none is
        /// selected, so the Add action has a template to use.
        /// </summary>
        private void _newGrpCheck_CheckedChanged(object sender, EventArgs e) 
        {
            if(_newGrpCheck.Checked)
            {
                _templateGrpsList.SelectedIndex = -1;
            }
            else
            {
                if(_templateGrpsList.Items.Count>0 && _templateGrpsList.SelectedIndex<0)
                {
                    _templateGrpsList.SelectedIndex = 0;
                }
            }

            ManageButtonsEnabled();
        }

        /// <summary>
        /// Gathers the colours of the non-null vessel groups so the generator can pick a default
        /// from them. The same grp instance is returned.
        /// </summary>
        private VesselImageMarkGroup CreateRandomColorForNewGroup(VesselImageMarkGroup grp) 
		{
            List<System.Drawing.Color> vgroupList = new List<System.Drawing.Color>();
            foreach(var vg in _vesselGroups) 
            {
                if(vg!=null) 
                {
                    vgroupList.Add(vg.GroupColor);
                }
            }

            grp.GroupColorArgb = MarkingGroupColorGenerator.CreateDefaultGroupColor(vgroupList).ToArgb();
            return grp;
        }

        /// <summary>
        /// Delete needs a selected template. The editor and Save As Template are enabled only in
        /// new-group mode.
        /// </summary>
        private void ManageButtonsEnabled() 
        {
            _poiVesselGroupEditor.Enabled = IsVesselGroupInUse;
            _deleteBtn.Enabled = SelectedTemplateGroup!=null;
            _saveAsTemplateBtn.Enabled = IsVesselGroupInUse;
        }

        /// <summary>
        /// Does nothing without a selection, or if the user declines the confirmation.
        /// </summary>
        private void _deleteBtn_Click(object sender, EventArgs e) 
        {
			if(SelectedTemplateGroup == null || !ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().NotifyTemplateGroupDelete(this))
			{
				return;
			}

			_api.DeleteTemplateImageMarkGroup(SelectedTemplateGroup);
			_templateGrpsList.Items.Remove(SelectedTemplateGroup);

			// After the removal, selection falls back to the first remaining template, or to none
			// if the list is empty.
			if(TemplateGroups.Any())
			{
				_templateGrpsList.SelectedIndex = 0;
			}
			else
			{
				_templateGrpsList.SelectedIndex = -1;
			}
		}

        private void _exitBtn_Click(object sender, EventArgs e) 
        {
            Close();
        }

        /// <summary>
        /// With unsaved editor changes, the user is asked whether to save. Accepting runs Save,
        /// whatever the current mode, and a failed save cancels the close. Declining lets the close
        /// go ahead.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if(_saved == false)
            {
                if(ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().MarkGroupHasUnsavedChanges(this))
                {
                    if(!Save())
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = false;
                }
            }

            base.OnClosing(e);
        }

        private void _poiVesselGroupEditor_GroupChanged()
        {
            _saved = false;
        }

        /// <summary>
        /// Cast throws if any list item isn't a TemplateImageMarkGroup.
        /// </summary>
        private IEnumerable<TemplateImageMarkGroup> TemplateGroups => _templateGrpsList.Items.Cast<TemplateImageMarkGroup>();

        /// <summary>
        /// Null when nothing is selected, because of the as cast.
        /// </summary>
        private TemplateImageMarkGroup SelectedTemplateGroup => _templateGrpsList.SelectedItem as TemplateImageMarkGroup;

		/// <summary>
		/// Exact ordinal name match, so it is case-sensitive.
		/// </summary>
		private Boolean IsExistingInVesselList(String name) => _vesselGroups.Where(g => g.GroupName == name).Any();

        private Boolean IsExistingInTemplateGroupList(String name) => TemplateGroups.Where(g => g.GroupName == name).Any();

		protected override void Dispose(Boolean disposing)
		{
			if(disposing && (components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a fixed-size layout, with equal minimum and maximum sizes. The check box starts
		/// checked and Delete starts disabled.
		/// </summary>
		protected override void InitializeComponent()
		{
            this._lblTemplateGrps = new DevExpress.XtraEditors.LabelControl();
            this._templateGrpsList = new Solletra.IncuCyte.Win.Imaging.ImageMarking.ImageMarkGroupListBox();
            this._newGrpCheck = new DevExpress.XtraEditors.CheckEdit();
            this._poiVesselGroupEditor = new Solletra.IncuCyte.Win.Imaging.ImageMarking.POIVesselGroupEditor();
            this._deleteBtn = new DevExpress.XtraEditors.SimpleButton();
            this._saveAsTemplateBtn = new DevExpress.XtraEditors.SimpleButton();
            this._addToVessel = new DevExpress.XtraEditors.SimpleButton();
            this._exitBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._templateGrpsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._newGrpCheck.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblTemplateGrps
            // 
            this._lblTemplateGrps.Location = new System.Drawing.Point(9, 13);
            this._lblTemplateGrps.Name = "_lblTemplateGrps";
            this._lblTemplateGrps.Size = new System.Drawing.Size(117, 13);
            this._lblTemplateGrps.TabIndex = 0;
            this._lblTemplateGrps.Text = "Select a Template Group";
            // 
            // _templateGrpsList
            // 
            this._templateGrpsList.Location = new System.Drawing.Point(12, 35);
            this._templateGrpsList.Name = "_templateGrpsList";
            this._templateGrpsList.Size = new System.Drawing.Size(207, 230);
            this._templateGrpsList.TabIndex = 1;
            // 
            // _newGrpCheck
            // 
            this._newGrpCheck.EditValue = true;
            this._newGrpCheck.Location = new System.Drawing.Point(245, 12);
            this._newGrpCheck.Name = "_newGrpCheck";
            this._newGrpCheck.Properties.AutoWidth = true;
            this._newGrpCheck.Properties.Caption = "Create a new POI Group";
            this._newGrpCheck.Size = new System.Drawing.Size(140, 19);
            this._newGrpCheck.TabIndex = 3;
            // 
            // _poiVesselGroupEditor
            // 
            this._poiVesselGroupEditor.Location = new System.Drawing.Point(243, 35);
            this._poiVesselGroupEditor.Name = "_poiVesselGroupEditor";
            this._poiVesselGroupEditor.Size = new System.Drawing.Size(298, 233);
            this._poiVesselGroupEditor.TabIndex = 4;
            // 
            // _deleteBtn
            // 
            this._deleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._deleteBtn.Enabled = false;
			this._deleteBtn.Image = Resources.Delete_16x16;
            this._deleteBtn.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._deleteBtn.Location = new System.Drawing.Point(12, 271);
            this._deleteBtn.Name = "_deleteBtn";
            this._deleteBtn.Size = new System.Drawing.Size(66, 23);
            this._deleteBtn.TabIndex = 2;
            this._deleteBtn.Text = "Delete";
            // 
            // _saveAsTemplateBtn
            // 
            this._saveAsTemplateBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._saveAsTemplateBtn.Image = Resources.Save_16x16;
            this._saveAsTemplateBtn.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._saveAsTemplateBtn.Location = new System.Drawing.Point(245, 271);
            this._saveAsTemplateBtn.Name = "_saveAsTemplateBtn";
            this._saveAsTemplateBtn.Size = new System.Drawing.Size(123, 23);
            this._saveAsTemplateBtn.TabIndex = 5;
            this._saveAsTemplateBtn.Text = "Save As Template";
            // 
            // _addToVessel
            // 
            this._addToVessel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._addToVessel.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._addToVessel.Location = new System.Drawing.Point(387, 271);
            this._addToVessel.Name = "_addToVessel";
            this._addToVessel.Size = new System.Drawing.Size(86, 23);
            this._addToVessel.TabIndex = 6;
            this._addToVessel.Text = "Add To Vessel";
            // 
            // _exitBtn
            // 
            this._exitBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._exitBtn.Location = new System.Drawing.Point(479, 271);
            this._exitBtn.Name = "_exitBtn";
            this._exitBtn.Size = new System.Drawing.Size(59, 23);
            this._exitBtn.TabIndex = 7;
            this._exitBtn.Text = "Close";
            // 
            // POINewGroupManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(550, 306);
            this.Controls.Add(this._lblTemplateGrps);
            this.Controls.Add(this._templateGrpsList);
            this.Controls.Add(this._newGrpCheck);
            this.Controls.Add(this._poiVesselGroupEditor);
            this.Controls.Add(this._deleteBtn);
            this.Controls.Add(this._saveAsTemplateBtn);
            this.Controls.Add(this._addToVessel);
            this.Controls.Add(this._exitBtn);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(566, 344);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(566, 344);
            this.Name = "POINewGroupManager";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Point of Interest (POI) Group Manager";
            ((System.ComponentModel.ISupportInitialize)(this._templateGrpsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._newGrpCheck.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

        #region Fields
        /// <summary>
        /// Only used to mute notifications while LoadContext runs.
        /// </summary>
        private Muteable ValueChanged;
        private IImageMarkGroupEditorApi _api;
        private IEnumerable<VesselImageMarkGroup> _vesselGroups;
        private Int32 _vesselID;

        /// <summary>
        /// Starts true, so closing without editing doesn't prompt. Editor GroupChanged sets it to
        /// false.
        /// </summary>
        private Boolean _saved = true;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private LabelControl _lblTemplateGrps;
        private ImageMarkGroupListBox _templateGrpsList;
        private CheckEdit _newGrpCheck;
        private POIVesselGroupEditor _poiVesselGroupEditor;
        private SimpleButton _deleteBtn;
        private SimpleButton _addToVessel;
        private SimpleButton _saveAsTemplateBtn;
        private SimpleButton _exitBtn;
        #endregion
    }
}
