using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Analysis.SpontaneousSynapticActivity
{
    partial class SsaProcDefEditor
    {
        private System.ComponentModel.IContainer components = null;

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
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton1 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton2 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            _c1AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            _colorAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            _color1LayoutControl = new SnLayoutControl();
            _c1HeadPanel = new DevExpress.XtraEditors.PanelControl();
            label17 = new DevExpress.XtraEditors.LabelControl();
            _color1InfoBalloon = new InformationBalloon();
            _cTag = new DevExpress.XtraEditors.TextEdit();
            _colorProcDefImageChannelEditor = new SsaProcDefImageChannelEditor();
            _rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _c1DetailsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _c1HeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _titleAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            _hideButton = new System.Windows.Forms.Button();
            accordionControl1 = new SnAccordion();
            _colorAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_color1LayoutControl)).BeginInit();
            _color1LayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_c1HeadPanel)).BeginInit();
            _c1HeadPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_cTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_c1DetailsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_c1HeaderLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(accordionControl1)).BeginInit();
            accordionControl1.SuspendLayout();
            SuspendLayout();

            _c1AccordionElement.ContentContainer = _colorAccordionContentContainer;
            _c1AccordionElement.Expanded = true;
            _c1AccordionElement.Name = "_c1AccordionElement";
            _c1AccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            _c1AccordionElement.Text = "Activity Image";

            _colorAccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            _colorAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            _colorAccordionContentContainer.Appearance.Options.UseBackColor = true;
            _colorAccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 400);
            _colorAccordionContentContainer.Controls.Add(_color1LayoutControl);
            _colorAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            _colorAccordionContentContainer.Name = "_color1AccordionContentContainer";
            _colorAccordionContentContainer.Size = new System.Drawing.Size(300, 672);
            _colorAccordionContentContainer.TabIndex = 3;

            _color1LayoutControl.Controls.Add(_c1HeadPanel);
            _color1LayoutControl.Controls.Add(_colorProcDefImageChannelEditor);
            _color1LayoutControl.Location = new System.Drawing.Point(0, 0);
            _color1LayoutControl.Name = "_color1LayoutControl";
            _color1LayoutControl.Root = _rootLayoutControlGroup;
            _color1LayoutControl.Size = new System.Drawing.Size(300, 460);
            _color1LayoutControl.TabIndex = 26;
            _color1LayoutControl.Text = "snLayoutControl1";

            _c1HeadPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            _c1HeadPanel.Appearance.Options.UseBackColor = true;
            _c1HeadPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _c1HeadPanel.Controls.Add(label17);
            _c1HeadPanel.Controls.Add(_color1InfoBalloon);
            _c1HeadPanel.Controls.Add(_cTag);
            _c1HeadPanel.Location = new System.Drawing.Point(2, 2);
            _c1HeadPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _c1HeadPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            _c1HeadPanel.Name = "_c1HeadPanel";
            _c1HeadPanel.Size = new System.Drawing.Size(296, 36);
            _c1HeadPanel.TabIndex = 27;

            label17.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            label17.Appearance.ForeColor = System.Drawing.Color.White;
            label17.Appearance.Options.UseFont = true;
            label17.Appearance.Options.UseForeColor = true;
            label17.Location = new System.Drawing.Point(3, 3);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(138, 18);
            label17.TabIndex = 22;
            label17.Text = "Active Object Name";

            _color1InfoBalloon.BalloonText = "";
            _color1InfoBalloon.BalloonTitle = "";
            _color1InfoBalloon.ContentImage = null;
            _color1InfoBalloon.CustomIcon = null;
            _color1InfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            _color1InfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            _color1InfoBalloon.Location = new System.Drawing.Point(237, 9);
            _color1InfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            _color1InfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            _color1InfoBalloon.Name = "_color1InfoBalloon";
            _color1InfoBalloon.Size = new System.Drawing.Size(16, 16);
            _color1InfoBalloon.TabIndex = 24;
            _color1InfoBalloon.Visible = false;

            _cTag.Location = new System.Drawing.Point(149, -1);
            _cTag.Name = "_c1Tag";
            _cTag.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            _cTag.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            _cTag.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            _cTag.Properties.Appearance.Options.UseBackColor = true;
            _cTag.Properties.Appearance.Options.UseFont = true;
            _cTag.Properties.Appearance.Options.UseForeColor = true;
            _cTag.Size = new System.Drawing.Size(117, 26);
            _cTag.TabIndex = 23;

            _colorProcDefImageChannelEditor.Location = new System.Drawing.Point(2, 42);
            _colorProcDefImageChannelEditor.Name = "_color1ProcDefImageChannelEditor";
            _colorProcDefImageChannelEditor.Size = new System.Drawing.Size(296, 416);
            _colorProcDefImageChannelEditor.TabIndex = 25;

            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                _c1DetailsLayoutControlItem,
                _c1HeaderLayoutControlItem
            });
            _rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            _rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _rootLayoutControlGroup.Name = "_rootLayoutControlGroup";

            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            _rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[]
            {
                columnDefinition1
            });

            rowDefinition1.Height = 40D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[]
            {
                rowDefinition1,
                rowDefinition2
            });
            _rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            _rootLayoutControlGroup.Size = new System.Drawing.Size(300, 460);
            _rootLayoutControlGroup.TextVisible = false;

            _c1DetailsLayoutControlItem.Control = _colorProcDefImageChannelEditor;
            _c1DetailsLayoutControlItem.Location = new System.Drawing.Point(0, 40);
            _c1DetailsLayoutControlItem.Name = "_c1DetailsLayoutControlItem";
            _c1DetailsLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            _c1DetailsLayoutControlItem.Size = new System.Drawing.Size(300, 420);
            _c1DetailsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _c1DetailsLayoutControlItem.TextVisible = false;

            _c1HeaderLayoutControlItem.Control = _c1HeadPanel;
            _c1HeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _c1HeaderLayoutControlItem.Name = "_c1HeaderLayoutControlItem";
            _c1HeaderLayoutControlItem.Size = new System.Drawing.Size(300, 40);
            _c1HeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _c1HeaderLayoutControlItem.TextVisible = false;

            _titleAccordionControlElement.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            _titleAccordionControlElement.Appearance.Disabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            _titleAccordionControlElement.Appearance.Disabled.Options.UseFont = true;
            _titleAccordionControlElement.Appearance.Disabled.Options.UseForeColor = true;
            _titleAccordionControlElement.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            _titleAccordionControlElement.Appearance.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            _titleAccordionControlElement.Appearance.Hovered.Options.UseFont = true;
            _titleAccordionControlElement.Appearance.Hovered.Options.UseForeColor = true;
            _titleAccordionControlElement.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            _titleAccordionControlElement.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            _titleAccordionControlElement.Appearance.Normal.Options.UseFont = true;
            _titleAccordionControlElement.Appearance.Normal.Options.UseForeColor = true;
            _titleAccordionControlElement.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            _titleAccordionControlElement.Appearance.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            _titleAccordionControlElement.Appearance.Pressed.Options.UseFont = true;
            _titleAccordionControlElement.Appearance.Pressed.Options.UseForeColor = true;
            accordionContextButton1.AppearanceNormal.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
            accordionContextButton1.AppearanceNormal.Options.UseImage = true;
            accordionContextButton1.Id = new System.Guid("5a8f146f-702e-4e2f-a3bc-06ebf6e4c659");
            accordionContextButton1.Name = "AccordionContextButton";
            accordionContextButton1.Visibility = DevExpress.Utils.ContextItemVisibility.Hidden;
            accordionContextButton2.AppearanceHover.Image = global::Solletra.IncuCyte.Win.Properties.Resources.addflat_16x16;
            accordionContextButton2.AppearanceHover.Options.UseImage = true;
            accordionContextButton2.Id = new System.Guid("4f249b33-2669-418d-bbf5-ac683ba910fa");
            accordionContextButton2.Name = "AccordionContextButton2";
            _titleAccordionControlElement.ContextButtons.Add(accordionContextButton1);
            _titleAccordionControlElement.ContextButtons.Add(accordionContextButton2);
            _titleAccordionControlElement.HeaderControl = _hideButton;
            _titleAccordionControlElement.HeaderIndent = 0;
            _titleAccordionControlElement.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.settings_gear_32x32;
            _titleAccordionControlElement.Name = "_titleAccordionControlElement";
            _titleAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            _titleAccordionControlElement.Text = "Analysis Definition";

            _hideButton.BackColor = System.Drawing.Color.Black;
            _hideButton.FlatAppearance.BorderSize = 0;
            _hideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _hideButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
            _hideButton.Location = new System.Drawing.Point(242, 5);
            _hideButton.Name = "_hideButton";
            _hideButton.Size = new System.Drawing.Size(40, 40);
            _hideButton.TabIndex = 39;
            _hideButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            _hideButton.UseVisualStyleBackColor = false;

            accordionControl1.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.SystemDefault;
            accordionControl1.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            accordionControl1.Appearance.AccordionControl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            accordionControl1.Appearance.AccordionControl.Options.UseBackColor = true;
            accordionControl1.Appearance.Item.Disabled.BackColor = System.Drawing.Color.Black;
            accordionControl1.Appearance.Item.Disabled.Font = new System.Drawing.Font("Arial", 12F);
            accordionControl1.Appearance.Item.Disabled.Options.UseBackColor = true;
            accordionControl1.Appearance.Item.Disabled.Options.UseFont = true;
            accordionControl1.Appearance.Item.Hovered.BackColor = System.Drawing.Color.Black;
            accordionControl1.Appearance.Item.Hovered.Font = new System.Drawing.Font("Arial", 12F);
            accordionControl1.Appearance.Item.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            accordionControl1.Appearance.Item.Hovered.Options.UseBackColor = true;
            accordionControl1.Appearance.Item.Hovered.Options.UseFont = true;
            accordionControl1.Appearance.Item.Hovered.Options.UseForeColor = true;
            accordionControl1.Appearance.Item.Normal.BackColor = System.Drawing.Color.Black;
            accordionControl1.Appearance.Item.Normal.Font = new System.Drawing.Font("Arial", 12F);
            accordionControl1.Appearance.Item.Normal.ForeColor = System.Drawing.Color.White;
            accordionControl1.Appearance.Item.Normal.Options.UseBackColor = true;
            accordionControl1.Appearance.Item.Normal.Options.UseFont = true;
            accordionControl1.Appearance.Item.Normal.Options.UseForeColor = true;
            accordionControl1.Appearance.Item.Pressed.BackColor = System.Drawing.Color.Black;
            accordionControl1.Appearance.Item.Pressed.Font = new System.Drawing.Font("Arial", 12F);
            accordionControl1.Appearance.Item.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            accordionControl1.Appearance.Item.Pressed.Options.UseBackColor = true;
            accordionControl1.Appearance.Item.Pressed.Options.UseFont = true;
            accordionControl1.Appearance.Item.Pressed.Options.UseForeColor = true;
            accordionControl1.Appearance.ItemWithContainer.Disabled.BackColor = System.Drawing.Color.Black;
            accordionControl1.Appearance.ItemWithContainer.Disabled.Font = new System.Drawing.Font("Arial", 12F);
            accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseBackColor = true;
            accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseFont = true;
            accordionControl1.Appearance.ItemWithContainer.Hovered.BackColor = System.Drawing.Color.Black;
            accordionControl1.Appearance.ItemWithContainer.Hovered.Font = new System.Drawing.Font("Arial", 12F);
            accordionControl1.Appearance.ItemWithContainer.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseBackColor = true;
            accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseFont = true;
            accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseForeColor = true;
            accordionControl1.Appearance.ItemWithContainer.Normal.BackColor = System.Drawing.Color.Black;
            accordionControl1.Appearance.ItemWithContainer.Normal.Font = new System.Drawing.Font("Arial", 12F);
            accordionControl1.Appearance.ItemWithContainer.Normal.ForeColor = System.Drawing.Color.White;
            accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
            accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
            accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
            accordionControl1.Appearance.ItemWithContainer.Pressed.BackColor = System.Drawing.Color.Black;
            accordionControl1.Appearance.ItemWithContainer.Pressed.Font = new System.Drawing.Font("Arial", 12F);
            accordionControl1.Appearance.ItemWithContainer.Pressed.ForeColor = System.Drawing.Color.White;
            accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseBackColor = true;
            accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseFont = true;
            accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseForeColor = true;
            accordionControl1.Controls.Add(_hideButton);
            accordionControl1.Controls.Add(_colorAccordionContentContainer);
            accordionControl1.Cursor = System.Windows.Forms.Cursors.Default;
            accordionControl1.DistanceBetweenRootGroups = 0;
            accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[]
            {
                _titleAccordionControlElement,
                _c1AccordionElement
            });
            accordionControl1.GroupHeight = 40;
            accordionControl1.Location = new System.Drawing.Point(0, 0);
            accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            accordionControl1.Name = "accordionControl1";
            accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.TouchInertiaAnimating;
            accordionControl1.Size = new System.Drawing.Size(300, 550);
            accordionControl1.TabIndex = 2;
            accordionControl1.Text = "s";
            
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(accordionControl1);
            MinimumSize = new System.Drawing.Size(283, 0);
            Name = "SsaProcDefEditor";
            Size = new System.Drawing.Size(300, 550);
            _colorAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_color1LayoutControl)).EndInit();
            _color1LayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_c1HeadPanel)).EndInit();
            _c1HeadPanel.ResumeLayout(false);
            _c1HeadPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_cTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_c1DetailsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_c1HeaderLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(accordionControl1)).EndInit();
            accordionControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private DevExpress.XtraBars.Navigation.AccordionControlElement _c1AccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _colorAccordionContentContainer;
        private SsaProcDefImageChannelEditor _colorProcDefImageChannelEditor;
        private DevExpress.XtraEditors.TextEdit _cTag;
        private InformationBalloon _color1InfoBalloon;
        private DevExpress.XtraEditors.LabelControl label17;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _titleAccordionControlElement;
        private System.Windows.Forms.Button _hideButton;
        private SnAccordion accordionControl1;
        private DevExpress.XtraEditors.PanelControl _c1HeadPanel;
        private SnLayoutControl _color1LayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _c1DetailsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _c1HeaderLayoutControlItem;
    }
}
