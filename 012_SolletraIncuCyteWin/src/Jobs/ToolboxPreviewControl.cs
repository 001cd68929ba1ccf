/*
 * A collapsible "Tools" accordion section that holds a Show Legend check box and a ruler toggle
 * button. Each control's CheckedChanged is passed on as a bool event, ShowLegendChanged or
 * RulerChanged, carrying the new checked state. Paired properties let a host read or set the
 * checked and enabled state of each control. The accordion's click and drawing handlers keep the
 * single Tools section open and draw its header without the default decorations.
 */
using DevExpress.Mvvm;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps;
using Solletra.Win.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Size = System.Drawing.Size;

namespace Solletra.IncuCyte.Win.Jobs
{
    public class ToolboxPreviewControl : UserControl
    {

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private SnCheckButton _rulerToolButton;
        private RollupCheckEdit _showLegendCheckbox;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _phaseAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _toolsAccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;

        /// <summary>
        /// The caption set here overrides the designer's placeholder "checkEdit1". Checked is set
        /// to true before the handlers are attached, so this starting value raises no
        /// ShowLegendChanged.
        /// </summary>
        public ToolboxPreviewControl()
        {
            InitializeComponent();

            this._showLegendCheckbox.CheckEdit.Text = "Show Legend";
            this._showLegendCheckbox.CheckEdit.Checked = true;
            this._showLegendCheckbox.CheckEdit.CheckedChanged += _showLegendCheckbox_CheckedChanged;
            this._rulerToolButton.CheckedChanged += _rulerToolButton_CheckedChanged;


            this.accordionControl1.ElementClick += AccordionControl1_ElementClick;
            this.accordionControl1.CustomDrawElement += AccordionControl1_CustomDrawElement;
        }

        /// <summary>
        /// Draws only the header background and text, then marks the event handled so that the rest
        /// of the default element drawing is skipped.
        /// </summary>
        private void AccordionControl1_CustomDrawElement(object sender, DevExpress.XtraBars.Navigation.CustomDrawElementEventArgs e)
        {
            e.DrawHeaderBackground();
            e.DrawText();
            e.Handled = true;
        }

        /// <summary>
        /// Marking every element click as handled suppresses the default click handling, so a click
        /// does not collapse the Tools section.
        /// </summary>
        private void AccordionControl1_ElementClick(object sender, DevExpress.XtraBars.Navigation.ElementClickEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Fires if Show Legend is checked / unchecked
        /// </summary>
        public event Action<bool> ShowLegendChanged;
        private void _showLegendCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            ShowLegendChanged?.Invoke(_showLegendCheckbox.CheckEdit.Checked);
        }


        public event Action<bool> RulerChanged;
        private void _rulerToolButton_CheckedChanged(object sender, EventArgs e)
        {
            RulerChanged?.Invoke(_rulerToolButton.Checked);
        }




        /// <summary>
        /// The setter writes straight to the inner check box. If that control raises CheckedChanged
        /// for the change, the setter also fires ShowLegendChanged. RulerChecked works the same way
        /// through the ruler button.
        /// </summary>
        public bool ShowLegendChecked
        {
            get => _showLegendCheckbox.CheckEdit.Checked;
            set => _showLegendCheckbox.CheckEdit.Checked = value;
        }


        public bool RulerChecked
        {
            get => _rulerToolButton.Checked;
            set => _rulerToolButton.Checked = value;
        }



        public bool ShowLegendEnabled
        {
            get => _showLegendCheckbox.CheckEdit.Enabled;
            set => _showLegendCheckbox.CheckEdit.Enabled = value;
        }


        public bool RulerEnabled
        {
            get => _rulerToolButton.Enabled;
            set => _rulerToolButton.Enabled = value;
        }



        /// <summary>
        /// Clears both events so that the host's handlers are no longer referenced from this
        /// control once components are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.ShowLegendChanged = null;
                this.RulerChanged = null;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolboxPreviewControl));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.label4 = new System.Windows.Forms.Label();
            this._showLegendCheckbox = new Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps.RollupCheckEdit();
            this._rulerToolButton = new Solletra.Win.Controls.SnCheckButton();
            this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            this._phaseAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._toolsAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            this._phaseAccordionContentContainer.SuspendLayout();
            this.SuspendLayout();
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label4);
            this.panelControl1.Controls.Add(this._showLegendCheckbox);
            this.panelControl1.Controls.Add(this._rulerToolButton);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(282, 78);
            this.panelControl1.TabIndex = 0;
            this.panelControl1.UseDisabledStatePainter = false;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 12F);
            this.label4.ForeColor = System.Drawing.Color.LightGray;
            this.label4.Location = new System.Drawing.Point(61, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 18);
            this.label4.TabIndex = 87;
            this.label4.Text = "Measure";
            this._showLegendCheckbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._showLegendCheckbox.CheckEditFont = new System.Drawing.Font("Arial", 12F);
            this._showLegendCheckbox.CheckEditForeColor = System.Drawing.Color.LightGray;
            this._showLegendCheckbox.CheckEditText = "checkEdit1";
            this._showLegendCheckbox.Location = new System.Drawing.Point(28, 6);
            this._showLegendCheckbox.Name = "_showLegendCheckbox";
            this._showLegendCheckbox.Size = new System.Drawing.Size(135, 26);
            this._showLegendCheckbox.TabIndex = 3;
            this._rulerToolButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._rulerToolButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._rulerToolButton.Appearance.Options.UseBackColor = true;
            this._rulerToolButton.Appearance.Options.UseForeColor = true;
            this._rulerToolButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._rulerToolButton.Image = ((System.Drawing.Image)(resources.GetObject("_rulerToolButton.Image")));
            this._rulerToolButton.Location = new System.Drawing.Point(28, 38);
            this._rulerToolButton.Name = "_rulerToolButton";
            this._rulerToolButton.Size = new System.Drawing.Size(27, 27);
            this._rulerToolButton.TabIndex = 2;
            this.accordionControl1.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.accordionControl1.Appearance.AccordionControl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.accordionControl1.Appearance.AccordionControl.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Hovered.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Hovered.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this.accordionControl1.Appearance.Item.Hovered.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Hovered.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Hovered.Options.UseForeColor = true;
            this.accordionControl1.Appearance.Item.Normal.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Normal.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Normal.ForeColor = System.Drawing.Color.White;
            this.accordionControl1.Appearance.Item.Normal.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Normal.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Normal.Options.UseForeColor = true;
            this.accordionControl1.Appearance.Item.Pressed.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Pressed.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this.accordionControl1.Appearance.Item.Pressed.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Normal.ForeColor = System.Drawing.Color.White;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.ForeColor = System.Drawing.Color.White;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseForeColor = true;
            this.accordionControl1.Controls.Add(this._phaseAccordionContentContainer);
            this.accordionControl1.DistanceBetweenRootGroups = 0;
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._toolsAccordionElement});
            this.accordionControl1.GroupHeight = 40;
            this.accordionControl1.Location = new System.Drawing.Point(0, 0);
            this.accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl1.Size = new System.Drawing.Size(299, 120);
            this.accordionControl1.TabIndex = 8;
            this.accordionControl1.Text = "accordionControl1";
            this._phaseAccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            this._phaseAccordionContentContainer.Controls.Add(this.panelControl1);
            this._phaseAccordionContentContainer.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._phaseAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._phaseAccordionContentContainer.LookAndFeel.UseWindowsXPTheme = true;
            this._phaseAccordionContentContainer.Margin = new System.Windows.Forms.Padding(0);
            this._phaseAccordionContentContainer.Name = "_phaseAccordionContentContainer";
            this._phaseAccordionContentContainer.Size = new System.Drawing.Size(282, 78);
            this._phaseAccordionContentContainer.TabIndex = 1;
            this._toolsAccordionElement.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._toolsAccordionElement.Appearance.Disabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._toolsAccordionElement.Appearance.Disabled.Options.UseFont = true;
            this._toolsAccordionElement.Appearance.Disabled.Options.UseForeColor = true;
            this._toolsAccordionElement.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._toolsAccordionElement.Appearance.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._toolsAccordionElement.Appearance.Hovered.Options.UseFont = true;
            this._toolsAccordionElement.Appearance.Hovered.Options.UseForeColor = true;
            this._toolsAccordionElement.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._toolsAccordionElement.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._toolsAccordionElement.Appearance.Normal.Options.UseFont = true;
            this._toolsAccordionElement.Appearance.Normal.Options.UseForeColor = true;
            this._toolsAccordionElement.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._toolsAccordionElement.Appearance.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._toolsAccordionElement.Appearance.Pressed.Options.UseFont = true;
            this._toolsAccordionElement.Appearance.Pressed.Options.UseForeColor = true;
            this._toolsAccordionElement.ContentContainer = this._phaseAccordionContentContainer;
            this._toolsAccordionElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
            this._toolsAccordionElement.Expanded = true;
            this._toolsAccordionElement.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.CenterBottom;
            this._toolsAccordionElement.Name = "_toolsAccordionElement";
            this._toolsAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._toolsAccordionElement.Text = "Tools";
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement1.Text = "Element1";
            this.accordionControlElement1.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.accordionControl1);
            this.Name = "ToolboxPreviewControl";
            this.Size = new System.Drawing.Size(299, 120);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            this.accordionControl1.ResumeLayout(false);
            this._phaseAccordionContentContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
