namespace Solletra.IncuCyte.Win.Controls
{
    partial class BasicListNavigator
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

        private void InitializeComponent()
        {
            this._wellsList = new Solletra.Win.Controls.SnListBoxControl();
            this._timesList = new Solletra.Win.Controls.SnListBoxControl();
            this._accordion = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionContentContainer2 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.accordionContentContainer3 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._siteElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._timesElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._imageChannelsGroup = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._analysisMasksGroup = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this._wellsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timesList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._accordion)).BeginInit();
            this._accordion.SuspendLayout();
            this.accordionContentContainer2.SuspendLayout();
            this.accordionContentContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _wellsList
            // 
            this._wellsList.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._wellsList.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._wellsList.Appearance.ForeColor = System.Drawing.Color.White;
            this._wellsList.Appearance.Options.UseBackColor = true;
            this._wellsList.Appearance.Options.UseFont = true;
            this._wellsList.Appearance.Options.UseForeColor = true;
            this._wellsList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._wellsList.Cursor = System.Windows.Forms.Cursors.Default;
            this._wellsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._wellsList.Location = new System.Drawing.Point(0, 0);
            this._wellsList.Margin = new System.Windows.Forms.Padding(0);
            this._wellsList.Name = "_wellsList";
            this._wellsList.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._wellsList.ShowDisabledItemColor = false;
            this._wellsList.ShowFocusRect = false;
            this._wellsList.Size = new System.Drawing.Size(238, 157);
            this._wellsList.TabIndex = 0;
            // 
            // _timesList
            // 
            this._timesList.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._timesList.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._timesList.Appearance.ForeColor = System.Drawing.Color.White;
            this._timesList.Appearance.Options.UseBackColor = true;
            this._timesList.Appearance.Options.UseFont = true;
            this._timesList.Appearance.Options.UseForeColor = true;
            this._timesList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._timesList.Cursor = System.Windows.Forms.Cursors.Default;
            this._timesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._timesList.Location = new System.Drawing.Point(0, 0);
            this._timesList.Margin = new System.Windows.Forms.Padding(0);
            this._timesList.Name = "_timesList";
            this._timesList.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._timesList.ShowDisabledItemColor = false;
            this._timesList.ShowFocusRect = false;
            this._timesList.Size = new System.Drawing.Size(238, 236);
            this._timesList.TabIndex = 1;
            // 
            // _accordion
            // 
            this._accordion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._accordion.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._accordion.Appearance.AccordionControl.Options.UseBackColor = true;
            this._accordion.Appearance.Item.Disabled.BackColor = System.Drawing.Color.Black;
            this._accordion.Appearance.Item.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._accordion.Appearance.Item.Disabled.Options.UseBackColor = true;
            this._accordion.Appearance.Item.Disabled.Options.UseFont = true;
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
            this._accordion.Controls.Add(this.accordionContentContainer2);
            this._accordion.Controls.Add(this.accordionContentContainer3);
            this._accordion.DistanceBetweenRootGroups = 0;
            this._accordion.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._siteElement,
            this._timesElement});
            this._accordion.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Multiple;
            this._accordion.GroupHeight = 40;
            this._accordion.Location = new System.Drawing.Point(0, 0);
            this._accordion.LookAndFeel.UseDefaultLookAndFeel = false;
            this._accordion.Name = "_accordion";
            this._accordion.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
            this._accordion.Size = new System.Drawing.Size(238, 473);
            this._accordion.TabIndex = 74;
            this._accordion.Text = "accordionControl1";
            // 
            // accordionContentContainer2
            // 
            this.accordionContentContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer2.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer2.Controls.Add(this._wellsList);
            this.accordionContentContainer2.Name = "accordionContentContainer2";
            this.accordionContentContainer2.Size = new System.Drawing.Size(238, 157);
            this.accordionContentContainer2.TabIndex = 3;
            // 
            // accordionContentContainer3
            // 
            this.accordionContentContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer3.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer3.Controls.Add(this._timesList);
            this.accordionContentContainer3.Name = "accordionContentContainer3";
            this.accordionContentContainer3.Size = new System.Drawing.Size(238, 236);
            this.accordionContentContainer3.TabIndex = 4;
            // 
            // _siteElement
            // 
            this._siteElement.Appearance.Disabled.BackColor = System.Drawing.Color.Black;
            this._siteElement.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._siteElement.Appearance.Disabled.ForeColor = System.Drawing.Color.White;
            this._siteElement.Appearance.Disabled.Options.UseBackColor = true;
            this._siteElement.Appearance.Disabled.Options.UseFont = true;
            this._siteElement.Appearance.Disabled.Options.UseForeColor = true;
            this._siteElement.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._siteElement.Appearance.Hovered.Options.UseFont = true;
            this._siteElement.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._siteElement.Appearance.Normal.Options.UseFont = true;
            this._siteElement.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._siteElement.Appearance.Pressed.Options.UseFont = true;
            this._siteElement.ContentContainer = this.accordionContentContainer2;
            this._siteElement.Expanded = true;
            this._siteElement.ImageOptions.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.Stretch;
            this._siteElement.Name = "_siteElement";
            this._siteElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._siteElement.Text = "Images";
            // 
            // _timesElement
            // 
            this._timesElement.Appearance.Disabled.BackColor = System.Drawing.Color.Black;
            this._timesElement.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._timesElement.Appearance.Disabled.ForeColor = System.Drawing.Color.White;
            this._timesElement.Appearance.Disabled.Options.UseBackColor = true;
            this._timesElement.Appearance.Disabled.Options.UseFont = true;
            this._timesElement.Appearance.Disabled.Options.UseForeColor = true;
            this._timesElement.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._timesElement.Appearance.Hovered.Options.UseFont = true;
            this._timesElement.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._timesElement.Appearance.Normal.Options.UseFont = true;
            this._timesElement.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._timesElement.Appearance.Pressed.Options.UseFont = true;
            this._timesElement.ContentContainer = this.accordionContentContainer3;
            this._timesElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._imageChannelsGroup,
            this._analysisMasksGroup});
            this._timesElement.Expanded = true;
            this._timesElement.ImageOptions.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.Stretch;
            this._timesElement.Name = "_timesElement";
            this._timesElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._timesElement.Text = "Times";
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
            // BasicListNavigator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._accordion);
            this.MinimumSize = new System.Drawing.Size(237, 31);
            this.Name = "BasicListNavigator";
            this.Size = new System.Drawing.Size(238, 473);
            ((System.ComponentModel.ISupportInitialize)(this._wellsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timesList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._accordion)).EndInit();
            this._accordion.ResumeLayout(false);
            this.accordionContentContainer2.ResumeLayout(false);
            this.accordionContentContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Solletra.Win.Controls.SnListBoxControl _wellsList;
        private Solletra.Win.Controls.SnListBoxControl _timesList;
        private DevExpress.XtraBars.Navigation.AccordionControl _accordion;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer2;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer3;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _siteElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _timesElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _imageChannelsGroup;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _analysisMasksGroup;
    }
}
