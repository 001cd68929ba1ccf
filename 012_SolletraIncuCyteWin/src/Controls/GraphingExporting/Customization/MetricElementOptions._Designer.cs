/*
 * Builds the palette editor UI. An accordion fills the control and holds an expanded "General"
 * group. That group's single headerless item hosts a content container, which holds a layout
 * control with one "Palette" item wrapping the palette combo box. Layout is suspended and each
 * ISupportInitialize component is begun before configuration and ended afterwards, so sizes and
 * positions are applied together once setup finishes.
 */
namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization {
    using DevExpress.XtraBars.Navigation;
    using Solletra.Win.Controls;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MetricElementOptions {
        private IContainer components;

        private DevExpress.XtraBars.Navigation.AccordionControl _metricsAccordionControl;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _generalAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _metricsAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _metricsAccordionContentContainer;
        private SnLayoutControl _metricsLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _metricsLayoutControlGroup;
        private SnChartPaletteComboBox _paletteComboBox;
        private DevExpress.XtraLayout.LayoutControlItem _paletteComboBoxLayoutControlItem;

        /// <summary>
        /// The components container is released only on explicit disposal (disposing is true) and
        /// only if it exists; the base class then releases everything else.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent() {
            this._metricsAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this._metricsAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._metricsLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._paletteComboBox = new Solletra.Win.Controls.SnChartPaletteComboBox();
            this._metricsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._paletteComboBoxLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._generalAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._metricsAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this._metricsAccordionControl)).BeginInit();
            this._metricsAccordionControl.SuspendLayout();
            this._metricsAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._metricsLayoutControl)).BeginInit();
            this._metricsLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._paletteComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._paletteComboBoxLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _metricsAccordionControl
            // 
            this._metricsAccordionControl.Controls.Add(this._metricsAccordionContentContainer);
            this._metricsAccordionControl.Dock = DockStyle.Fill;
            this._metricsAccordionControl.Elements.AddRange(new AccordionControlElement[] {
            this._generalAccordionControlElement});
            this._metricsAccordionControl.Location = new Point(0, 0);
            this._metricsAccordionControl.Name = "_metricsAccordionControl";
            this._metricsAccordionControl.Size = new Size(430, 270);
            this._metricsAccordionControl.TabIndex = 0;
            this._metricsAccordionControl.Text = "_optionsAccordionControl";
            // 
            // _metricsAccordionContentContainer
            // 
            this._metricsAccordionContentContainer.Controls.Add(this._metricsLayoutControl);
            this._metricsAccordionContentContainer.Name = "_metricsAccordionContentContainer";
            this._metricsAccordionContentContainer.Size = new Size(413, 124);
            this._metricsAccordionContentContainer.TabIndex = 1;
            // 
            // _metricsLayoutControl
            // 
            this._metricsLayoutControl.Controls.Add(this._paletteComboBox);
            this._metricsLayoutControl.Dock = DockStyle.Fill;
            this._metricsLayoutControl.Location = new Point(0, 0);
            this._metricsLayoutControl.Name = "_metricsLayoutControl";
            this._metricsLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-961, 579, 450, 400);
            this._metricsLayoutControl.Root = this._metricsLayoutControlGroup;
            this._metricsLayoutControl.Size = new Size(413, 124);
            this._metricsLayoutControl.TabIndex = 0;
            this._metricsLayoutControl.Text = "snLayoutControl1";
            // 
            // _paletteComboBox
            // 
            this._paletteComboBox.Location = new Point(49, 12);
            this._paletteComboBox.Name = "_paletteComboBox";
            this._paletteComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._paletteComboBox.Size = new Size(352, 20);
            this._paletteComboBox.StyleController = this._metricsLayoutControl;
            this._paletteComboBox.TabIndex = 6;
            // 
            // _metricsLayoutControlGroup
            // 
            this._metricsLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._metricsLayoutControlGroup.GroupBordersVisible = false;
            this._metricsLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
            this._paletteComboBoxLayoutControlItem});
            this._metricsLayoutControlGroup.Location = new Point(0, 0);
            this._metricsLayoutControlGroup.Name = "Root";
            this._metricsLayoutControlGroup.Size = new Size(413, 124);
            this._metricsLayoutControlGroup.TextVisible = false;
            // 
            // _paletteComboBoxLayoutControlItem
            // 
            this._paletteComboBoxLayoutControlItem.Control = this._paletteComboBox;
            this._paletteComboBoxLayoutControlItem.Location = new Point(0, 0);
            this._paletteComboBoxLayoutControlItem.Name = "_paletteComboBoxLayoutControlItem";
            this._paletteComboBoxLayoutControlItem.Size = new Size(393, 104);
            this._paletteComboBoxLayoutControlItem.Text = "Palette";
            this._paletteComboBoxLayoutControlItem.TextSize = new Size(34, 13);
            // 
            // _generalAccordionControlElement
            // 
            this._generalAccordionControlElement.Elements.AddRange(new AccordionControlElement[] {
            this._metricsAccordionControlElement});
            this._generalAccordionControlElement.Expanded = true;
            this._generalAccordionControlElement.Name = "_generalAccordionControlElement";
            this._generalAccordionControlElement.Text = "General";
            // 
            // _metricsAccordionControlElement
            // 
            this._metricsAccordionControlElement.ContentContainer = this._metricsAccordionContentContainer;
            this._metricsAccordionControlElement.Expanded = true;
            this._metricsAccordionControlElement.HeaderVisible = false;
            this._metricsAccordionControlElement.Name = "_metricsAccordionControlElement";
            this._metricsAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._metricsAccordionControlElement.Text = "Element1";
            // 
            // MetricElementOptions
            // 
            this.Controls.Add(this._metricsAccordionControl);
            this.Name = "MetricElementOptions";
            this.Size = new Size(430, 270);
            ((System.ComponentModel.ISupportInitialize)(this._metricsAccordionControl)).EndInit();
            this._metricsAccordionControl.ResumeLayout(false);
            this._metricsAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._metricsLayoutControl)).EndInit();
            this._metricsLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._paletteComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._paletteComboBoxLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
