/*
 * Hosts the point-of-interest (POI) marking tools for one vessel: a toggle button that arms
 * marking, checkboxes for showing POIs and their labels, and a list of POI groups headed by a
 * placeholder entry that stands for "create a new group". LoadContext must run first, because it
 * stores the API and vessel ID that every group lookup, edit and delete uses, and then fills the
 * list. The control does not draw marks itself. It reports changes to its host through
 * ToolStateChanged, GridRequested and MarkGroupChanged, and exposes its state through properties
 * such as CurrentGroup, ShowMarks and MarkingCursor. Toggling the marking button while the
 * placeholder is selected forces the user through the new-group dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Mvvm;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Win.Imaging.ImageMarking;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Messaging;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win;
using DevExpress.Utils;
using Solletra.Win.Controls;
using System.Linq;

namespace Solletra.IncuCyte.Win.Imaging
{
	public class POIToolControl : IcControlBase
	{
		/// <summary>
		/// Each event starts with an empty delegate, so it can be raised without a null check even
		/// when the host has no subscribers.
		/// </summary>
		public event Action ToolStateChanged = delegate { };
		public event Action GridRequested = delegate { };
		public event Action MarkGroupChanged = delegate { };
		
		/// <summary>
		/// Suppresses the marking button's CheckedChanged handler while the code itself unchecks
		/// the button, so those resets do not reopen dialogs or show messages.
		/// </summary>
		private Muteable ValueChanged;

		private Cursor _markingCursor;
		private const int _defaultMarkGroupToolHeight = 64;
		
		private IImageMarkApi _api;

		private int _vesselID;
		private IncuCyteUserPreferences _userPrefs;

		private IContainer components;
		private CheckEdit _showLblsCheck;
		private SimpleButton _gridButton;
		private CheckEdit _showPoisChk;
		private SnCheckButton _cMsChk;
		private InformationBalloon _POIInfoBalloon;
		private LabelControl label1;
		private ImageMarkGroupListBox _countingMarkGroupsListBox;
		private InformationBalloon _managePOIsInfoBalloon;
		private BarManager _menuManager;
		private BarButtonItem _deleteBarButtonItem;
		private BarButtonItem _editBarButtonItem;
		private PopupMenu _groupPopupMenu;

		/// <summary>
		/// The body uses the designer-created controls, so InitializeComponent must already have
		/// run when it starts.
		/// </summary>
		public POIToolControl()
		{
            _POIInfoBalloon.BalloonTitle = AddPOIsInfo.Title;
            _POIInfoBalloon.BalloonText = AddPOIsInfo.Text;

            _managePOIsInfoBalloon.BalloonTitle = ManagePOIsInfo.Title;
            _managePOIsInfoBalloon.BalloonText = ManagePOIsInfo.Text;

			_cMsChk.CheckedChanged += _cMsChk_CheckedChanged;
            _showPoisChk.CheckedChanged += _showPoisChk_CheckedChanged;
			_showLblsCheck.CheckedChanged+=_showLblsCheck_CheckedChanged;
			InitMarkTools();
			_countingMarkGroupsListBox.HotTrackSelectMode = HotTrackSelectMode.SelectItemOnClick;
            _countingMarkGroupsListBox.SelectedValueChanged += _countingMarkGroupsListBox_SelectedValueChanged;
            _countingMarkGroupsListBox.MouseDoubleClick += _countingMarkGroupsListBox_MouseDoubleClick;
            _countingMarkGroupsListBox.MouseClick += _countingMarkGroupsListBox_MouseClick;

            System.IO.MemoryStream memStr = null;
            // The cursor is built from resource bytes, and the stream is disposed straight after
            // the Cursor is constructed.
            memStr = new System.IO.MemoryStream(Resources.Cursor_POI);
            _markingCursor = new Cursor(memStr);
            memStr.Dispose();
            memStr = null;
            ValueChanged = new Muteable();
        }

        /// <summary>
        /// A left click on the placeholder entry opens the new-group dialog right away, so the user
        /// never needs to double-click to create a group.
        /// </summary>
        private void _countingMarkGroupsListBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsNewGroup)
            {
                AlignMarkButtonImageWithGroupColor();
                OpenNewGroupManager();
            }
        }

        private bool IsNewGroup
        {
            get { return CurrentGroup is NewVesselGroup; }
        }

        /// <summary>
        /// A right double-click is ignored because right-click is used for the edit/delete context
        /// menu.
        /// </summary>
        private void _countingMarkGroupsListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
            if (IsNewGroup)
            {
                OpenNewGroupManager();
                return;
            }
            EditGroup();
        }

	    /// <summary>
	    /// MarkGroupChanged is raised whatever the dialog returns. On OK, index 1 is the first
	    /// entry after the placeholder; RefreshGroups sorts real groups by descending
	    /// ImageMarkGroupID, so after a refresh that entry is the group with the largest ID. On
	    /// cancel, the placeholder is selected again and the marking button is unchecked under a
	    /// mute, so that a cancelled creation leaves marking off.
	    /// </summary>
	    private void OpenNewGroupManager()
	    {
	            using (POINewGroupManager dlg = new POINewGroupManager())
	            {
	                NewVesselGroup newGroup = new NewVesselGroup();
	                dlg.LoadContext(_api.ImageMarkGroupEditorApi(), newGroup, AllVesselGroups, _vesselID);
	                DialogResult creatingNewGroup = dlg.ShowDialog();
                    this.MarkGroupChanged();
                    if (creatingNewGroup == DialogResult.OK)
	                {
	                    _countingMarkGroupsListBox.SelectedItem = _countingMarkGroupsListBox.Items[1];
                        if(_cMsChk.Checked)
	                    ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().POIButtonClickMessage(this, _userPrefs);
                    
	                }
	                else
	                {
	                    _countingMarkGroupsListBox.SelectedItem = _countingMarkGroupsListBox.Items[0];
	                    using (new Mute(ValueChanged))
	                    {
	                        _cMsChk.Checked = false;
	                    }
	                }
	            }
	    }

	    private void _countingMarkGroupsListBox_SelectedValueChanged(object sender, EventArgs e)
        {
            AlignMarkButtonImageWithGroupColor();
        }

        /// <summary>
        /// Recolours a copy of the default POI icon by replacing every pixel that exactly equals
        /// DefaultPOIColor with the group's colour. Cloning keeps the shared resource bitmap
        /// unchanged. The loop calls GetPixel once per pixel, so its cost grows with width times
        /// height.
        /// </summary>
        private void AlignMarkButtonImageWithGroupColor()
        {
            if (CurrentGroup == null)
            {
                return;
            }
            var color = CurrentGroup.GroupColor;
            var image = (Bitmap)Resources.DefaultPoi.Clone();
            for (int x = 0; x < image.Width; x++)
            {
                for (int y = 0; y < image.Height; y++)
                {
                    if (image.GetPixel(x, y) == IncuCyteConstants.ImageMarking.DefaultPOIColor)
                    {
                        image.SetPixel(x, y, color);
                    }
                }
            }
            _cMsChk.Image = image;
        }

	    private void _showPoisChk_CheckedChanged(object sender, EventArgs e)
	    {
	        // Labels can only be toggled while POIs are visible.
	        _showLblsCheck.Enabled = _showPoisChk.Checked;
	        ToolStateChanged();
	    }

        /// <summary>
        /// Runs on both check and uncheck. With POIs hidden it refuses, shows a message and reverts
        /// the button under a mute. If the placeholder is selected, it opens the new-group dialog
        /// instead of arming marking. ToolStateChanged is still raised after that dialog, even when
        /// the dialog's cancel path has unchecked the button.
        /// </summary>
        private void _cMsChk_CheckedChanged(object sender, EventArgs e)
		{
            if (ValueChanged.IsMuted)
            {
                return;
            }

            if (!_showPoisChk.Checked)
            {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().UnableToAddPOI(this);
                using (new Mute(ValueChanged))
                {
                    _cMsChk.Checked = false;
                }
                return;
            }

            // force creation of new group
			if (IsNewGroup)
			{
			    OpenNewGroupManager();
			} else
			{
			    if(_cMsChk.Checked)
			        ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().POIButtonClickMessage(this, _userPrefs);
			}
			
			ToolStateChanged();
		}

		/// <summary>
		/// Must be called before any click or refresh, since those dereference _api.
		/// </summary>
		public void LoadContext(IImageMarkApi api, int vesselID, IncuCyteUserPreferences prefs)
		{
			_api = api;
			_vesselID = vesselID;
			_userPrefs = prefs;

		    ManagePOIsEnabled();
			RefreshGroups();
		}

        private void ManagePOIsEnabled(){
            // Marking and group selection are allowed only outside archive sessions and only for
            // users whose permission level can add image marks.
            _cMsChk.Enabled = _countingMarkGroupsListBox.Enabled = !_api.SessionType().IsArchive && _api.CurrentUser().PermissionLevel.CanAddImageMarks;
        }
		private void InitMarkTools()
		{
			_cMsChk.SetSuperTip("Add Point of Interest");
		}

		public bool MarkToolEnabled
		{
			get { return _cMsChk.Checked; }
			// Setting this changes Checked without a mute, so it runs the same handler as a user
			// click, including its messages and dialogs.
			set { _cMsChk.Checked = value; }
        }

		public bool ShowMarks
		{
			get { return _showPoisChk.Checked; }
		}

		public VesselImageMarkGroup CurrentGroup
		{
			get { return (VesselImageMarkGroup)_countingMarkGroupsListBox.SelectedItem; }
		}

		public IEnumerable<VesselImageMarkGroup> AllVesselGroups
		{
			// Includes the placeholder entry, since it casts every list item.
			get { return _countingMarkGroupsListBox.Items.Cast<VesselImageMarkGroup>(); }
		}
		private void _showLblsCheck_CheckedChanged(object sender, EventArgs e)
		{
			ToolStateChanged();
		}

		private void _gridButton_Click(object sender, EventArgs e)
		{
			GridRequested();
		}

		private void _showMarksChk_CheckedChanged(object sender, EventArgs e)
		{
			ToolStateChanged();
		}

		/// <summary>
		/// Rebuilds the list with the placeholder first and real groups after it by descending ID.
		/// For example, IDs 3, 7, 5 give "placeholder...", 7, 5, 3. The previous selection is kept
		/// if the list still contains it; otherwise the placeholder at index 0 is selected.
		/// </summary>
		public void RefreshGroups()
		{
			var oldGroup = CurrentGroup;
            _countingMarkGroupsListBox.Items.Clear();
		    var groups = _api.GetVesselImageMarkGroups(_vesselID).ToList();
		    var defaultPoi = new NewVesselGroup();
		    defaultPoi.GroupName += "...";
		    var orderedGroups = groups.OrderByDescending(g => g.ImageMarkGroupID);

		    _countingMarkGroupsListBox.Items.Add(defaultPoi);
		    _countingMarkGroupsListBox.Items.AddRange(orderedGroups.ToArray());
		    
            if (_countingMarkGroupsListBox.Items.Count < 1)
		    {
		        return;
		    }
			// If we're refreshing because a group was deleted, select the first.
			// (Otherwise the old group will be selected, even if it doesn't exist.)
			if (oldGroup == null || !_countingMarkGroupsListBox.Items.Contains(oldGroup))
			{
				oldGroup = _countingMarkGroupsListBox.Items[0] as VesselImageMarkGroup;
			}
			_countingMarkGroupsListBox.SelectedItem = oldGroup;
		}

		public Cursor MarkingCursor
		{
			get
			{
			    // Returns null while marking is off, so the host can fall back to its own cursor.
			    return _cMsChk.Checked ? _markingCursor : null;
			}
		}

		public bool ShowLabels
		{
			get { return _showLblsCheck.Checked; }
		}

		private void _groupPopupMenu_BeforePopup(object sender, CancelEventArgs e)
		{
			// The edit/delete menu never opens for the placeholder entry.
			if (IsNewGroup)
			{
				e.Cancel = true;
			}
		}

		private void _editBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
		    EditGroup();
		}
        
	    /// <summary>
	    /// The group is captured before the dialog because MarkGroupChanged may lead the host to
	    /// refresh the list, and the same object is selected again afterwards. After the dialog
	    /// closes, for any result, the marking button is enabled exactly when POIs are shown.
	    /// </summary>
	    private void EditGroup()
	    {
	        using (POIVesselGroupEditForm dlg = new POIVesselGroupEditForm())
            {
                var oldGroup = CurrentGroup; // survives refresh
                dlg.LoadContext(_api.ImageMarkGroupEditorApi(), CurrentGroup, AllVesselGroups);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    MarkGroupChanged();
                    _countingMarkGroupsListBox.SelectedItem = oldGroup;
                    AlignMarkButtonImageWithGroupColor();
                }
                _cMsChk.Enabled = _showPoisChk.Checked;
            }
	    }

	    private void _deleteBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	    {
	        DeleteGroup();
        }
        /// <summary>
        /// Shows a wait cursor while the deletion runs, then restores the previous cursor. The
        /// selection is not changed here; RefreshGroups falls back to the placeholder once the
        /// deleted group is no longer in the list.
        /// </summary>
        private void DeleteGroup()
        {
            if (ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().ConfirmMarkGroupDelete(this))
            {
                var oldCursor = Cursor;
                Cursor = Cursors.WaitCursor;
                _api.ImageMarkGroupEditorApi().DeleteVesselImageMarkGroup(CurrentGroup);
                MarkGroupChanged();
                Cursor = oldCursor;
            }
        }
		
        private InfoBubbleExplanation ManagePOIsInfo
        {
            get
            {
                // A new explanation object is built on each read; the constructor reads it once to
                // fill the balloon.
                StringBuilder infoText = new StringBuilder();
                infoText.AppendLine("Use the “Manage POIs” button to:");
                infoText.AppendLine("     •  View all POIs across the vessel");
                infoText.AppendLine("     •  Add labels and notes to POIs");
                infoText.AppendLine("     •  Filter out POIs");
                infoText.AppendLine("     •  Jump to a POI");
                infoText.AppendLine("     •  Delete POIs");
                infoText.AppendLine();
                return new InfoBubbleExplanation("Managing Points of Interest (POIs)", infoText.ToString());
            }
        }

		private InfoBubbleExplanation AddPOIsInfo
		{
			get
			{
                StringBuilder infoText = new StringBuilder();
                infoText.AppendLine("•    Each POI belongs to a specified POI Group");
                infoText.AppendLine("     o   Click the “New Group” list item to add a group");
                infoText.AppendLine("     o   Right-click on a list member to edit/delete");
                infoText.AppendLine("");
                infoText.AppendLine("•    To add a POI to an image:");
                infoText.AppendLine("     o   Click to select a Group from the POI Group list");
                infoText.AppendLine("     o   Click the button in the upper left area of this section");
                infoText.AppendLine("     o   Click on the image at the desired location");
                infoText.AppendLine("     o   Click/Hold/Drag to move the POI");
                return new InfoBubbleExplanation("Adding Points of Interest (POIs)", infoText.ToString());
			}
		}

		/// <summary>
		/// Disposing the components container also disposes the bar manager and popup menu created
		/// with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The "Show POIs" box starts checked, so marking is allowed at first.
		/// That box is wired here to _showMarksChk_CheckedChanged and also, in the constructor, to
		/// _showPoisChk_CheckedChanged, so both handlers run on each toggle. The context menu is
		/// attached to the group list through the bar manager.
		/// </summary>
		protected override void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._showLblsCheck = new DevExpress.XtraEditors.CheckEdit();
			this._gridButton = new DevExpress.XtraEditors.SimpleButton();
			this._showPoisChk = new DevExpress.XtraEditors.CheckEdit();
			this.label1 = new DevExpress.XtraEditors.LabelControl();
			this._POIInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
			this._managePOIsInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
			this._cMsChk = new Solletra.Win.Controls.SnCheckButton();
			this._countingMarkGroupsListBox = new Solletra.IncuCyte.Win.Imaging.ImageMarking.ImageMarkGroupListBox();
			this._menuManager = new DevExpress.XtraBars.BarManager(this.components);
			this._groupPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this._deleteBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this._editBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this._showLblsCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._showPoisChk.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._countingMarkGroupsListBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._menuManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._groupPopupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// _showLblsCheck
			// 
			this._showLblsCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._showLblsCheck.Location = new System.Drawing.Point(3, 137);
			this._showLblsCheck.Name = "_showLblsCheck";
			this._showLblsCheck.Properties.AutoWidth = true;
			this._showLblsCheck.Properties.Caption = "Show Labels";
			this._showLblsCheck.Size = new System.Drawing.Size(81, 19);
			this._showLblsCheck.TabIndex = 2;
			this._showLblsCheck.CheckedChanged += new System.EventHandler(this._showLblsCheck_CheckedChanged);
			// 
			// _gridButton
			// 
			this._gridButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._gridButton.Location = new System.Drawing.Point(137, 126);
			this._gridButton.Name = "_gridButton";
			this._gridButton.Size = new System.Drawing.Size(111, 23);
			this._gridButton.TabIndex = 7;
			this._gridButton.Text = "Manage POIs";
			this._gridButton.Click += new System.EventHandler(this._gridButton_Click);
			// 
			// _showPoisChk
			// 
			this._showPoisChk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._showPoisChk.EditValue = true;
			this._showPoisChk.Location = new System.Drawing.Point(3, 121);
			this._showPoisChk.Name = "_showPoisChk";
			this._showPoisChk.Properties.AutoWidth = true;
			this._showPoisChk.Properties.Caption = "Show POIs";
			this._showPoisChk.Size = new System.Drawing.Size(74, 19);
			this._showPoisChk.TabIndex = 17;
			this._showPoisChk.CheckedChanged += new System.EventHandler(this._showMarksChk_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(61, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(62, 13);
			this.label1.TabIndex = 24;
			this.label1.Text = "POI Groups: ";
			// 
			// _POIInfoBalloon
			// 
			this._POIInfoBalloon.BalloonText = "";
			this._POIInfoBalloon.BalloonTitle = "";
			this._POIInfoBalloon.CustomIcon = null;
			this._POIInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
			this._POIInfoBalloon.Location = new System.Drawing.Point(39, 18);
			this._POIInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
			this._POIInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
			this._POIInfoBalloon.Name = "_POIInfoBalloon";
			this._POIInfoBalloon.Size = new System.Drawing.Size(16, 16);
			this._POIInfoBalloon.TabIndex = 23;
			// 
			// _managePOIsInfoBalloon
			// 
			this._managePOIsInfoBalloon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._managePOIsInfoBalloon.BalloonText = "";
			this._managePOIsInfoBalloon.BalloonTitle = "";
			this._managePOIsInfoBalloon.CustomIcon = null;
			this._managePOIsInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
			this._managePOIsInfoBalloon.Location = new System.Drawing.Point(250, 129);
			this._managePOIsInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
			this._managePOIsInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
			this._managePOIsInfoBalloon.Name = "_managePOIsInfoBalloon";
			this._managePOIsInfoBalloon.Size = new System.Drawing.Size(16, 16);
			this._managePOIsInfoBalloon.TabIndex = 28;
			// 
			// _cMsChk
			// 
			this._cMsChk.Image = Solletra.IncuCyte.Win.Properties.Resources.DefaultPoi;
			this._cMsChk.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this._cMsChk.Location = new System.Drawing.Point(3, 3);
			this._cMsChk.Name = "_cMsChk";
			this._cMsChk.Size = new System.Drawing.Size(32, 32);
			this._cMsChk.TabIndex = 9;
			// 
			// _countingMarkGroupsListBox
			// 
			this._countingMarkGroupsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._countingMarkGroupsListBox.Location = new System.Drawing.Point(64, 19);
			this._countingMarkGroupsListBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._countingMarkGroupsListBox.Name = "_countingMarkGroupsListBox";
			this._menuManager.SetPopupContextMenu(this._countingMarkGroupsListBox, this._groupPopupMenu);
			this._countingMarkGroupsListBox.Size = new System.Drawing.Size(203, 103);
			this._countingMarkGroupsListBox.TabIndex = 27;
			// 
			// _menuManager
			// 
			this._menuManager.AllowCustomization = false;
			this._menuManager.AllowQuickCustomization = false;
			this._menuManager.DockingEnabled = false;
			this._menuManager.Form = this;
			this._menuManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._deleteBarButtonItem,
            this._editBarButtonItem});
			this._menuManager.MaxItemId = 2;
			// 
			// _groupPopupMenu
			// 
			this._groupPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._deleteBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._editBarButtonItem)});
			this._groupPopupMenu.Manager = this._menuManager;
			this._groupPopupMenu.Name = "_groupPopupMenu";
			this._groupPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this._groupPopupMenu_BeforePopup);
			// 
			// _deleteBarButtonItem
			// 
			this._deleteBarButtonItem.Caption = "Delete";
			this._deleteBarButtonItem.Id = 0;
			this._deleteBarButtonItem.Name = "_deleteBarButtonItem";
			this._deleteBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._deleteBarButtonItem_ItemClick);
			// 
			// _editBarButtonItem
			// 
			this._editBarButtonItem.Caption = "Edit";
			this._editBarButtonItem.Id = 1;
			this._editBarButtonItem.Name = "_editBarButtonItem";
			this._editBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._editBarButtonItem_ItemClick);
			// 
			// POIToolControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._managePOIsInfoBalloon);
			this.Controls.Add(this._countingMarkGroupsListBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._cMsChk);
			this.Controls.Add(this._showLblsCheck);
			this.Controls.Add(this._showPoisChk);
			this.Controls.Add(this._POIInfoBalloon);
			this.Controls.Add(this._gridButton);
			this.Name = "POIToolControl";
			this.Size = new System.Drawing.Size(270, 154);
			((System.ComponentModel.ISupportInitialize)(this._showLblsCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._showPoisChk.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._countingMarkGroupsListBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._menuManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._groupPopupMenu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

    /// <summary>
    /// Placeholder group whose type, not its ID, marks the list entry that starts group creation.
    /// It is tested with "is NewVesselGroup".
    /// </summary>
    public class NewVesselGroup : VesselImageMarkGroup
    {
        public NewVesselGroup()
        {
            GroupName = IncuCyteConstants.ImageMarking.NewGroupName;
            // ARGB (0,0,0,0) gives an integer value of 0, a fully transparent colour.
            GroupColorArgb = Color.FromArgb(0, 0, 0, 0).ToArgb();
        }
    }
}
