/*
 * A modal dialog that edits one reference item's short name, description and color, and writes
 * them back only when OK passes validation. The constructor copies the item's values into the
 * editor controls and proposes a color not used by any managed item when the item has none. The OK
 * handler strips XML-invalid characters, rejects an empty short name or one already in use for the
 * same type code, then calls SetValues and closes with DialogResult.OK. The color button opens a
 * picker and changes only the button's back color, which OK later saves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Solletra.Drawing;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.PlateMaps;
using Solletra.SystemNamespaceExtensions;
using Solletra.Win.Controls;
using Solletra.Win.Helpers;

namespace Solletra.IncuCyte.Win.PlateMaps
{
	public class ReferenceItemEditor : IcFormBase
	{
		private ReferenceItem _item;
		private ReferenceItemManager _manager;

		public ReferenceItemEditor(ReferenceItemManager manager, ReferenceItem item)
		{
			SnAssert.NotNull(item, manager);
			InitializeStyles();

			Text = String.Format("Add/Edit {0}...", EnumHelper.One.GetDescription(item.TypeCode));

			_item = item;
			_manager = manager;

			_descriptionBox.Text = _item.Description;
			_shortBox.Text = _item.DisplayName;
			// A Color equal to default(Color) counts as uncolored, so FindUnusedColor supplies a
			// starting choice instead.
			_colorButton.Appearance.BackColor = _item.Color != default(Color) ? _item.Color : FindUnusedColor();
		}

		/// <summary>
		/// Only the description box is locked; short name and color remain editable.
		/// </summary>
		public ReferenceItemEditor(ReferenceItemManager manager, ReferenceItem item, bool descReadOnly) : this(manager, item)
		{
			_descriptionBox.ReadOnly = descReadOnly;
		}

		private void InitializeStyles()
		{
			_layoutControl.ApplyStandardLookAndFeel();
			_shortBox.ApplyStandardLookAndFeel(includeLabel: false);
			_descriptionBox.ApplyStandardLookAndFeel(includeLabel: false);
			_okButton.ApplyStandardLookAndFeel(buttonLayoutItem: _okLayoutControlItem, setDefaultButton: true);
		}
		
		protected override void OnLoad(EventArgs e)
		{
			if (Owner != null)
			{
				Icon = Owner.Icon;
			}
			base.OnLoad(e);
		}

		/// <summary>
		/// Checks at most six picker colors, starting from ColorFromExcelCurve(0, 1, 1) and
		/// stepping ColorId by 3 each time, and returns the first one that no managed item uses. If
		/// all six are taken, it returns the starting curve color.
		/// </summary>
		private Color FindUnusedColor()
		{
			Color color = ColorUtils.ColorFromExcelCurve(0, 1, 1);
			using (HuePicker picker = new HuePicker(false, ""))
			{
				picker.Color = color;
				for (int i = 0; i < 6; i++)
				{
					Color thisColor = picker.Color;
					if (!_manager.Items.Where(item => item.Color == thisColor).Any())
					{
						color = thisColor;
						break;
					}
					picker.ColorId += 3;
				}
			}
			return color;
		}

		#region Event handlers

		private void ok_Click(object sender, EventArgs e)
		{
			if (_shortBox.WarnedBecauseEmpty("Short Name")) return;

			var shortName = _shortBox.Text.FilterOutCharsInvalidForXml();
			// The duplicate check runs only when the name changed, so keeping the item's own name
			// never collides with itself.
			if (shortName != _item.DisplayName && _manager.DisplayNameInUse(_item.TypeCode, shortName))
			{
				ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().ItemShortNameAlreadyExists(this);
				return;
			}
			var description = _descriptionBox.Text.FilterOutCharsInvalidForXml();
			// The item is mutated only here, after validation; closing the dialog any other way
			// leaves it unchanged.
			_item.SetValues(description, shortName, _colorButton.Appearance.BackColor);
			DialogResult = DialogResult.OK;
			Close();
		}
		
		private void _colorButton_Click(object sender, EventArgs e)
		{
			using (HuePicker colorPickerForm = new HuePicker(_item.TypeCode == ItemTypeCode.Compound, null))
			{
				colorPickerForm.Color = _colorButton.Appearance.BackColor;
				// A cancelled picker leaves the current button color untouched.
				if (colorPickerForm.ShowDialog(this) != DialogResult.OK) return;
				_colorButton.Appearance.BackColor = colorPickerForm.Color;
			}
		}

		#endregion
		
		#region Windows Form Designer generated code

		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void InitializeComponent()
		{
		    this._descriptionBox = new DevExpress.XtraEditors.TextEdit();
		    this._shortBox = new DevExpress.XtraEditors.TextEdit();
		    this._okButton = new SnSimpleButton();
		    this._colorButton = new DevExpress.XtraEditors.SimpleButton();
		    this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
		    this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
		    this._shortLlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
		    this._descriptionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
		    this._colorLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
		    this._okLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
		    this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
		    this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
		    this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
		    ((System.ComponentModel.ISupportInitialize)(this._descriptionBox.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this._shortBox.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
		    this._layoutControl.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this._shortLlayoutControlItem)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this._descriptionLayoutControlItem)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this._colorLayoutControlItem)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // _descriptionBox
		    // 
		    this._descriptionBox.Location = new System.Drawing.Point(83, 36);
		    this._descriptionBox.Name = "_descriptionBox";
		    this._descriptionBox.Size = new System.Drawing.Size(312, 20);
		    this._descriptionBox.TabIndex = 4;
		    // 
		    // _shortBox
		    // 
		    this._shortBox.Location = new System.Drawing.Point(83, 12);
		    this._shortBox.Name = "_shortBox";
		    this._shortBox.Size = new System.Drawing.Size(155, 20);
		    this._shortBox.TabIndex = 1;
		    // 
		    // _okButton
		    // 
		    this._okButton.AutoWidthInLayoutControl = true;
		    this._okButton.Location = new System.Drawing.Point(372, 104);
		    this._okButton.Name = "_okButton";
		    this._okButton.Size = new System.Drawing.Size(23, 22);
		    this._okButton.TabIndex = 7;
		    this._okButton.Text = "OK";
		    this._okButton.Click += new System.EventHandler(this.ok_Click);
		    // 
		    // _colorButton
		    // 
		    this._colorButton.Appearance.BackColor = System.Drawing.Color.Red;
		    this._colorButton.Appearance.Options.UseBackColor = true;
		    this._colorButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
		    this._colorButton.Location = new System.Drawing.Point(83, 60);
		    this._colorButton.MaximumSize = new System.Drawing.Size(55, 0);
		    this._colorButton.MinimumSize = new System.Drawing.Size(0, 23);
		    this._colorButton.Name = "_colorButton";
		    this._colorButton.Size = new System.Drawing.Size(55, 23);
		    this._colorButton.TabIndex = 6;
		    this._colorButton.Click += new System.EventHandler(this._colorButton_Click);
		    // 
		    // _layoutControl
		    // 
		    this._layoutControl.Controls.Add(this._colorButton);
		    this._layoutControl.Controls.Add(this._okButton);
		    this._layoutControl.Controls.Add(this._shortBox);
		    this._layoutControl.Controls.Add(this._descriptionBox);
		    this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
		    this._layoutControl.Location = new System.Drawing.Point(0, 0);
		    this._layoutControl.Name = "_layoutControl";
		    this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2860, 253, 430, 486);
		    this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
		    this._layoutControl.Root = this._rootLayoutControlGroup;
		    this._layoutControl.Size = new System.Drawing.Size(407, 138);
		    this._layoutControl.TabIndex = 8;
		    // 
		    // _rootLayoutControlGroup
		    // 
		    this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		    this._rootLayoutControlGroup.GroupBordersVisible = false;
		    this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._shortLlayoutControlItem,
            this._descriptionLayoutControlItem,
            this._colorLayoutControlItem,
            this._okLayoutControlItem,
            this.simpleLabelItem1,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
		    this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
		    this._rootLayoutControlGroup.Name = "Root";
		    this._rootLayoutControlGroup.OptionsItemText.TextToControlDistance = 15;
		    this._rootLayoutControlGroup.Size = new System.Drawing.Size(407, 138);
		    this._rootLayoutControlGroup.TextVisible = false;
		    // 
		    // _shortLlayoutControlItem
		    // 
		    this._shortLlayoutControlItem.Control = this._shortBox;
		    this._shortLlayoutControlItem.Location = new System.Drawing.Point(0, 0);
		    this._shortLlayoutControlItem.Name = "_shortLlayoutControlItem";
		    this._shortLlayoutControlItem.Size = new System.Drawing.Size(230, 24);
		    this._shortLlayoutControlItem.Text = "Short Name";
		    this._shortLlayoutControlItem.TextSize = new System.Drawing.Size(56, 13);
		    // 
		    // _descriptionLayoutControlItem
		    // 
		    this._descriptionLayoutControlItem.Control = this._descriptionBox;
		    this._descriptionLayoutControlItem.Location = new System.Drawing.Point(0, 24);
		    this._descriptionLayoutControlItem.Name = "_descriptionLayoutControlItem";
		    this._descriptionLayoutControlItem.Size = new System.Drawing.Size(387, 24);
		    this._descriptionLayoutControlItem.Text = "Description";
		    this._descriptionLayoutControlItem.TextSize = new System.Drawing.Size(56, 13);
		    // 
		    // _colorLayoutControlItem
		    // 
		    this._colorLayoutControlItem.Control = this._colorButton;
		    this._colorLayoutControlItem.Location = new System.Drawing.Point(0, 48);
		    this._colorLayoutControlItem.Name = "_colorLayoutControlItem";
		    this._colorLayoutControlItem.Size = new System.Drawing.Size(387, 27);
		    this._colorLayoutControlItem.Text = "Color";
		    this._colorLayoutControlItem.TextSize = new System.Drawing.Size(56, 13);
		    // 
		    // _okLayoutControlItem
		    // 
		    this._okLayoutControlItem.Control = this._okButton;
		    this._okLayoutControlItem.Location = new System.Drawing.Point(360, 92);
		    this._okLayoutControlItem.Name = "_okLayoutControlItem";
		    this._okLayoutControlItem.Size = new System.Drawing.Size(27, 26);
		    this._okLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
		    this._okLayoutControlItem.TextVisible = false;
		    // 
		    // simpleLabelItem1
		    // 
		    this.simpleLabelItem1.AllowHotTrack = false;
		    this.simpleLabelItem1.Location = new System.Drawing.Point(230, 0);
		    this.simpleLabelItem1.Name = "simpleLabelItem1";
		    this.simpleLabelItem1.Size = new System.Drawing.Size(157, 24);
		    this.simpleLabelItem1.Text = "(for display in plate map)";
		    this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
		    this.simpleLabelItem1.TextSize = new System.Drawing.Size(119, 13);
		    // 
		    // emptySpaceItem1
		    // 
		    this.emptySpaceItem1.AllowHotTrack = false;
		    this.emptySpaceItem1.Location = new System.Drawing.Point(0, 75);
		    this.emptySpaceItem1.Name = "emptySpaceItem1";
		    this.emptySpaceItem1.Size = new System.Drawing.Size(360, 43);
		    this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
		    // 
		    // emptySpaceItem2
		    // 
		    this.emptySpaceItem2.AllowHotTrack = false;
		    this.emptySpaceItem2.Location = new System.Drawing.Point(360, 75);
		    this.emptySpaceItem2.Name = "emptySpaceItem2";
		    this.emptySpaceItem2.Size = new System.Drawing.Size(27, 17);
		    this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
		    // 
		    // ReferenceItemEditor
		    // 
		    this.AcceptButton = this._okButton;
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		    this.ClientSize = new System.Drawing.Size(407, 138);
		    this.Controls.Add(this._layoutControl);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "ReferenceItemEditor";
		    this.ShowInTaskbar = false;
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		    this.Text = "[add/edit]";
		    ((System.ComponentModel.ISupportInitialize)(this._descriptionBox.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this._shortBox.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
		    this._layoutControl.ResumeLayout(false);
		    ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this._shortLlayoutControlItem)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this._descriptionLayoutControlItem)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this._colorLayoutControlItem)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
		    this.ResumeLayout(false);

		}

        #endregion
        private TextEdit _descriptionBox;
        private TextEdit _shortBox;
        private SnSimpleButton _okButton;
        /// <summary>
        /// Its Appearance.BackColor holds the pending color that ok_Click passes to SetValues.
        /// </summary>
        private SimpleButton _colorButton;
        private SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private LayoutControlItem _shortLlayoutControlItem;
        private LayoutControlItem _descriptionLayoutControlItem;
        private LayoutControlItem _colorLayoutControlItem;
        private LayoutControlItem _okLayoutControlItem;
        private SimpleLabelItem simpleLabelItem1;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
    }
}
