namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls {
    partial class FlyoutPanel {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._accordion = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionContentContainer3 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._dvBlendingControlContainer = new Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending.DvBlendingControlContainer();
            this.accordionContentContainer2 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._dvDateTimePicker = new Solletra.Win.VesselViewing.DeepViews.DateTimes.DvDateTimePicker();
            this.accordionContentContainer1 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._dvToolsControl = new Solletra.IncuCyte.Win.VesselViewing.DeepViews.Tools.DvToolsControl();
            this._timeTreeElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._blenderElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._imageChannelsGroup = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._analysisMasksGroup = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._toolsElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this._accordion)).BeginInit();
            this._accordion.SuspendLayout();
            this.accordionContentContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dvBlendingControlContainer)).BeginInit();
            this.accordionContentContainer2.SuspendLayout();
            this.accordionContentContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // _accordion
            // 
            this._accordion.Appearance.AccordionControl.BackColor = System.Drawing.Color.DimGray;
            this._accordion.Appearance.AccordionControl.Options.UseBackColor = true;
            this._accordion.Appearance.Item.Hovered.BackColor = System.Drawing.Color.Black;
            this._accordion.Appearance.Item.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._accordion.Appearance.Item.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._accordion.Appearance.Item.Hovered.Options.UseBackColor = true;
            this._accordion.Appearance.Item.Hovered.Options.UseFont = true;
            this._accordion.Appearance.Item.Hovered.Options.UseForeColor = true;
            this._accordion.Appearance.Item.Normal.BackColor = System.Drawing.Color.Black;
            this._accordion.Appearance.Item.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._accordion.Appearance.Item.Normal.ForeColor = System.Drawing.Color.White;
            this._accordion.Appearance.Item.Normal.Options.UseBackColor = true;
            this._accordion.Appearance.Item.Normal.Options.UseFont = true;
            this._accordion.Appearance.Item.Normal.Options.UseForeColor = true;
            this._accordion.Appearance.Item.Pressed.BackColor = System.Drawing.Color.Black;
            this._accordion.Appearance.Item.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._accordion.Appearance.Item.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._accordion.Appearance.Item.Pressed.Options.UseBackColor = true;
            this._accordion.Appearance.Item.Pressed.Options.UseFont = true;
            this._accordion.Appearance.Item.Pressed.Options.UseForeColor = true;
            this._accordion.Appearance.ItemWithContainer.Hovered.BackColor = System.Drawing.Color.Black;
            this._accordion.Appearance.ItemWithContainer.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._accordion.Appearance.ItemWithContainer.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._accordion.Appearance.ItemWithContainer.Hovered.Options.UseBackColor = true;
            this._accordion.Appearance.ItemWithContainer.Hovered.Options.UseFont = true;
            this._accordion.Appearance.ItemWithContainer.Hovered.Options.UseForeColor = true;
            this._accordion.Appearance.ItemWithContainer.Normal.BackColor = System.Drawing.Color.Black;
            this._accordion.Appearance.ItemWithContainer.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._accordion.Appearance.ItemWithContainer.Normal.ForeColor = System.Drawing.Color.White;
            this._accordion.Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
            this._accordion.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
            this._accordion.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
            this._accordion.Appearance.ItemWithContainer.Pressed.BackColor = System.Drawing.Color.Black;
            this._accordion.Appearance.ItemWithContainer.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._accordion.Appearance.ItemWithContainer.Pressed.ForeColor = System.Drawing.Color.White;
            this._accordion.Appearance.ItemWithContainer.Pressed.Options.UseBackColor = true;
            this._accordion.Appearance.ItemWithContainer.Pressed.Options.UseFont = true;
            this._accordion.Appearance.ItemWithContainer.Pressed.Options.UseForeColor = true;
            this._accordion.Controls.Add(this.accordionContentContainer3);
            this._accordion.Controls.Add(this.accordionContentContainer2);
            this._accordion.Controls.Add(this.accordionContentContainer1);
            this._accordion.DistanceBetweenRootGroups = 0;
            this._accordion.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._timeTreeElement,
            this._blenderElement,
            this._toolsElement});
            this._accordion.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Multiple;
            this._accordion.GroupHeight = 40;
            this._accordion.Location = new System.Drawing.Point(0, 0);
            this._accordion.Name = "_accordion";
            this._accordion.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.TouchScroll;
            this._accordion.Size = new System.Drawing.Size(265, 235);
            this._accordion.TabIndex = 0;
            this._accordion.Text = "accordionControl1";
            // 
            // accordionContentContainer3
            // 
            this.accordionContentContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer3.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer3.Controls.Add(this._dvBlendingControlContainer);
            this.accordionContentContainer3.Name = "accordionContentContainer3";
            this.accordionContentContainer3.Size = new System.Drawing.Size(265, 76);
            this.accordionContentContainer3.TabIndex = 4;
            // 
            // _dvBlendingControlContainer
            // 
            this._dvBlendingControlContainer.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._dvBlendingControlContainer.Appearance.AccordionControl.Options.UseBackColor = true;
            this._dvBlendingControlContainer.DistanceBetweenRootGroups = 0;
            this._dvBlendingControlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dvBlendingControlContainer.Location = new System.Drawing.Point(0, 0);
            this._dvBlendingControlContainer.Name = "_dvBlendingControlContainer";
            this._dvBlendingControlContainer.Size = new System.Drawing.Size(265, 76);
            this._dvBlendingControlContainer.TabIndex = 0;
            // 
            // accordionContentContainer2
            // 
            this.accordionContentContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer2.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer2.Controls.Add(this._dvDateTimePicker);
            this.accordionContentContainer2.Name = "accordionContentContainer2";
            this.accordionContentContainer2.Size = new System.Drawing.Size(265, 132);
            this.accordionContentContainer2.TabIndex = 3;
            // 
            // _dvDateTimePicker
            // 
            this._dvDateTimePicker.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._dvDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dvDateTimePicker.ForeColor = System.Drawing.Color.LightGray;
            this._dvDateTimePicker.Location = new System.Drawing.Point(0, 0);
            this._dvDateTimePicker.Name = "_dvDateTimePicker";
            this._dvDateTimePicker.Size = new System.Drawing.Size(265, 132);
            this._dvDateTimePicker.TabIndex = 0;
            // 
            // accordionContentContainer1
            // 
            this.accordionContentContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer1.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer1.Controls.Add(this._dvToolsControl);
            this.accordionContentContainer1.Name = "accordionContentContainer1";
            this.accordionContentContainer1.Size = new System.Drawing.Size(265, 76);
            this.accordionContentContainer1.TabIndex = 6;
            // 
            // _dvToolsControl
            // 
            this._dvToolsControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._dvToolsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dvToolsControl.Location = new System.Drawing.Point(0, 0);
            this._dvToolsControl.Name = "_dvToolsControl";
            this._dvToolsControl.Size = new System.Drawing.Size(265, 76);
            this._dvToolsControl.TabIndex = 0;
            // 
            // _timeTreeElement
            // 
            this._timeTreeElement.ContentContainer = this.accordionContentContainer2;
            this._timeTreeElement.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.Default;
            this._timeTreeElement.Name = "_timeTreeElement";
            this._timeTreeElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._timeTreeElement.Text = "Scans";
            // 
            // _blenderElement
            // 
            this._blenderElement.ContentContainer = this.accordionContentContainer3;
            this._blenderElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._imageChannelsGroup,
            this._analysisMasksGroup});
            this._blenderElement.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.Default;
            this._blenderElement.Name = "_blenderElement";
            this._blenderElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._blenderElement.Text = "Layers";
            // 
            // _imageChannelsGroup
            // 
            this._imageChannelsGroup.Expanded = true;
            this._imageChannelsGroup.Name = "_imageChannelsGroup";
            this._imageChannelsGroup.Text = "Image Channels";
            this._imageChannelsGroup.Visible = false;
            // 
            // _analysisMasksGroup
            // 
            this._analysisMasksGroup.Name = "_analysisMasksGroup";
            this._analysisMasksGroup.Text = "Analysis Masks";
            this._analysisMasksGroup.Visible = false;
            // 
            // _toolsElement
            // 
            this._toolsElement.ContentContainer = this.accordionContentContainer1;
            this._toolsElement.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.Default;
            this._toolsElement.Name = "_toolsElement";
            this._toolsElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._toolsElement.Text = "Tools";
            // 
            // FlyoutPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._accordion);
            this.Name = "FlyoutPanel";
            this.Size = new System.Drawing.Size(265, 418);
            ((System.ComponentModel.ISupportInitialize)(this._accordion)).EndInit();
            this._accordion.ResumeLayout(false);
            this.accordionContentContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dvBlendingControlContainer)).EndInit();
            this.accordionContentContainer2.ResumeLayout(false);
            this.accordionContentContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Navigation.AccordionControl _accordion;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _timeTreeElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _blenderElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _toolsElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _imageChannelsGroup;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _analysisMasksGroup;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer3;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer2;
        private Solletra.Win.VesselViewing.DeepViews.DateTimes.DvDateTimePicker _dvDateTimePicker;
        private Blending.DvBlendingControlContainer _dvBlendingControlContainer;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer1;
        private Tools.DvToolsControl _dvToolsControl;
    }
}
