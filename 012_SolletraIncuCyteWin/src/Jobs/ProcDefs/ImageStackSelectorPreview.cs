/*
 * Dark-themed user control that shows an ImageStackSelectorControl inside one expanded "Image Set"
 * accordion item, which sits in a flyout panel anchored to the right. Callers reach the inner
 * selector through ImageStackControl. A hidden child element stays under the accordion item and is
 * never shown.
 */
namespace Solletra.IncuCyte.Win.Jobs.ProcDefs
{
	using Controls;
	using DevExpress.XtraBars.Navigation;
	using DevExpress.XtraEditors;
	using DevExpress.XtraNavBar;
	using DevExpress.XtraWaitForm;
	using ImageStacks;
	using Logging;
	using IncuCyte.Models.Domain.Analysis.ProcDefs;
	using IncuCyte.Models.Domain.Images;
	using IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
	using IncuCyte.Models.Domain.Vessels;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using Action = System.Action;


	public class ImageStackSelectorPreview : IcControlBase
	{
		private System.ComponentModel.IContainer components;
		private ImageStackSelectorControl _imageStackSelectorControl;
		private DevExpress.Utils.FlyoutPanel _imageStackFlyout;
		private AccordionControl accordionControl1;
		private AccordionContentContainer _phaseAccordionContentContainer;
		private AccordionControlElement _imageStackAccordionElement;
		private AccordionControlElement accordionControlElement1;

		/// <summary>
		/// accordionControl1 must already exist at this point, because its size and location events
		/// are subscribed here.
		/// </summary>
		public ImageStackSelectorPreview()
		{
			accordionControl1.ClientSizeChanged += AccordionControl1_ClientSizeChanged;
			accordionControl1.LocationChanged += AccordionControl1_LocationChanged;
			
		}

		private void AccordionControl1_LocationChanged(object sender, EventArgs e)
		{
		}

		private void AccordionControl1_ClientSizeChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Gives callers the inner selector that the designer code creates.
		/// </summary>
		public ImageStackSelectorControl ImageStackControl => _imageStackSelectorControl;

		private void SnDateTimePicker1_SelectedTimeChanged(IScanDateTimeTreeWrapper obj)
		{

		}

		/// <summary>
		/// Yields each image's scan time lazily, in the order StackSet.Images gives them, so
		/// nothing runs until the result is enumerated.
		/// </summary>
		private IEnumerable<DateTime> GetScanDatesFromProcDef(ProcDef pdef)
		{
			pdef.StackSet.Images.First().Info.ScanDateTime.ToDateTime().ToString();
			foreach (IScanVesselImage image in pdef.StackSet.Images)
			{
				yield return image.Info.ScanDateTime.ToDateTime();
			}
		}


		
		#region Designer 

		/// <summary>
		/// The flyout, the accordion and the content container share the 299-pixel width, and the
		/// accordion keeps a minimum width of 283. The inner selector docks to fill the container,
		/// which is 282 by 140.
		/// </summary>
		protected override void InitializeComponent()
		{
			this._imageStackFlyout = new DevExpress.Utils.FlyoutPanel();
			this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
			this._phaseAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._imageStackSelectorControl = new Solletra.IncuCyte.Win.Jobs.ProcDefs.ImageStacks.ImageStackSelectorControl();
			this._imageStackAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			((System.ComponentModel.ISupportInitialize)(this._imageStackFlyout)).BeginInit();
			this._imageStackFlyout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
			this.accordionControl1.SuspendLayout();
			this._phaseAccordionContentContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// _imageStackFlyout
			// 
			this._imageStackFlyout.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
			this._imageStackFlyout.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._imageStackFlyout.Appearance.Options.UseBackColor = true;
			this._imageStackFlyout.Appearance.Options.UseBorderColor = true;
			this._imageStackFlyout.Controls.Add(this.accordionControl1);
			this._imageStackFlyout.Location = new System.Drawing.Point(0, 0);
			this._imageStackFlyout.Name = "_imageStackFlyout";
			this._imageStackFlyout.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Right;
			this._imageStackFlyout.OptionsBeakPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
			this._imageStackFlyout.Size = new System.Drawing.Size(299, 183);
			this._imageStackFlyout.TabIndex = 2;
			// 
			// accordionControl1
			// 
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
            this._imageStackAccordionElement});
			this.accordionControl1.GroupHeight = 40;
			this.accordionControl1.Location = new System.Drawing.Point(0, 0);
			this.accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.accordionControl1.MinimumSize = new System.Drawing.Size(283, 0);
			this.accordionControl1.Name = "accordionControl1";
			this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
			this.accordionControl1.Size = new System.Drawing.Size(299, 183);
			this.accordionControl1.TabIndex = 7;
			this.accordionControl1.Text = "accordionControl1";
			// 
			// _phaseAccordionContentContainer
			// 
			this._phaseAccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
			this._phaseAccordionContentContainer.Controls.Add(this._imageStackSelectorControl);
			this._phaseAccordionContentContainer.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this._phaseAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
			this._phaseAccordionContentContainer.LookAndFeel.UseWindowsXPTheme = true;
			this._phaseAccordionContentContainer.Margin = new System.Windows.Forms.Padding(0);
			this._phaseAccordionContentContainer.Name = "_phaseAccordionContentContainer";
			this._phaseAccordionContentContainer.Size = new System.Drawing.Size(282, 140);
			this._phaseAccordionContentContainer.TabIndex = 1;
			// 
			// _imageStackSelectorControl
			// 
			this._imageStackSelectorControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._imageStackSelectorControl.Appearance.Options.UseForeColor = true;
			this._imageStackSelectorControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._imageStackSelectorControl.Location = new System.Drawing.Point(0, 0);
			this._imageStackSelectorControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._imageStackSelectorControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this._imageStackSelectorControl.MinimumSize = new System.Drawing.Size(276, 140);
			this._imageStackSelectorControl.Name = "_imageStackSelectorControl";
			this._imageStackSelectorControl.PrimaryVesselID = null;
			this._imageStackSelectorControl.Size = new System.Drawing.Size(282, 140);
			this._imageStackSelectorControl.TabIndex = 6;
			// 
			// _imageStackAccordionElement
			// 
			this._imageStackAccordionElement.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this._imageStackAccordionElement.Appearance.Disabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
			this._imageStackAccordionElement.Appearance.Disabled.Options.UseFont = true;
			this._imageStackAccordionElement.Appearance.Disabled.Options.UseForeColor = true;
			this._imageStackAccordionElement.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this._imageStackAccordionElement.Appearance.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
			this._imageStackAccordionElement.Appearance.Hovered.Options.UseFont = true;
			this._imageStackAccordionElement.Appearance.Hovered.Options.UseForeColor = true;
			this._imageStackAccordionElement.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this._imageStackAccordionElement.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
			this._imageStackAccordionElement.Appearance.Normal.Options.UseFont = true;
			this._imageStackAccordionElement.Appearance.Normal.Options.UseForeColor = true;
			this._imageStackAccordionElement.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this._imageStackAccordionElement.Appearance.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
			this._imageStackAccordionElement.Appearance.Pressed.Options.UseFont = true;
			this._imageStackAccordionElement.Appearance.Pressed.Options.UseForeColor = true;
			this._imageStackAccordionElement.ContentContainer = this._phaseAccordionContentContainer;
			this._imageStackAccordionElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
			this._imageStackAccordionElement.Expanded = true;
			this._imageStackAccordionElement.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.Stretch;
			this._imageStackAccordionElement.Name = "_imageStackAccordionElement";
			this._imageStackAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._imageStackAccordionElement.Text = "Image Set";
			// 
			// accordionControlElement1
			// 
			this.accordionControlElement1.Expanded = true;
			this.accordionControlElement1.Name = "accordionControlElement1";
			this.accordionControlElement1.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this.accordionControlElement1.Text = "Element1";
			this.accordionControlElement1.Visible = false;
			// 
			// ImageStackSelectorPreview
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._imageStackFlyout);
			this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "ImageStackSelectorPreview";
			this.Size = new System.Drawing.Size(299, 200);
			((System.ComponentModel.ISupportInitialize)(this._imageStackFlyout)).EndInit();
			this._imageStackFlyout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
			this.accordionControl1.ResumeLayout(false);
			this._phaseAccordionContentContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region Minor Helpers 

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
