using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win.Controls;
using Solletra.Win.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Previews.Controls
{
    public class ActionStripFlyoutControl : IcControlBase
    {
        public AccordionControl AccordionControl
        {
            get { return _actionStripAccordionControl; }
        }

        public FlyoutPanel FlyoutPanel
        {
            get { return null; }
        }

        public ActionStripFlyoutControl()
        {
            InitializeEvents();
        }

        private void InitializeEvents()
        {
            _actionStripAccordionControl.ExpandStateChanged +=
                new ExpandStateChangedEventHandler(_actionStripAccordionControl_ExpandStateChanged);
        }

        void _actionStripAccordionControl_ExpandStateChanged(object sender, ExpandStateChangedEventArgs e)
        {
            AccordionHelper.AdjustContentContainerHeight(e.Element, false);
        }

        #region events

        public event EventHandler FlyoutOpened;

        public event EventHandler FlyoutClosed;

        public virtual void OnFlyoutOpened(Control targetPanel, EventArgs e)
        {
            if (FlyoutOpened != null)
                FlyoutOpened(targetPanel, e);
        }

        public virtual void OnFlyoutClosed(EventArgs e)
        {
            if (FlyoutClosed != null)
                FlyoutClosed(this, e);
        }

        #endregion events

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (
            disposing
            && (
                components != null)
            )
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region DevExpress Component Designer generated code

        // ---------------------------------------------
        // ATTENTION:
        //   The following code was generated from the 
        //   DevExpress Designer's view of this file.
        // ---------------------------------------------
        // <CodeFormat_PreserveFormat />

        private FlyoutPanel _actionStripFlyoutPanel;
        private FlyoutPanelControl flyoutPanelControl1;
        private AccordionControl _actionStripAccordionControl;

        private ActionStripManager actionStripManager1;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._actionStripFlyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this._actionStripAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.actionStripManager1 = new Solletra.IncuCyte.Win.Analysis.Previews.Controls.ActionStripManager();
            ((System.ComponentModel.ISupportInitialize)(this._actionStripFlyoutPanel)).BeginInit();
            this._actionStripFlyoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._actionStripAccordionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // _actionStripFlyoutPanel
            // 
            this._actionStripFlyoutPanel.Controls.Add(this._actionStripAccordionControl);
            this._actionStripFlyoutPanel.Controls.Add(this.flyoutPanelControl1);
            this._actionStripFlyoutPanel.Location = new System.Drawing.Point(0, 0);
            this._actionStripFlyoutPanel.MinimumSize = new System.Drawing.Size(283, 0);
            this._actionStripFlyoutPanel.Name = "_actionStripFlyoutPanel";
            this._actionStripFlyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Right;
            this._actionStripFlyoutPanel.Size = new System.Drawing.Size(283, 600);
            this._actionStripFlyoutPanel.TabIndex = 0;
            // 
            // _actionStripAccordionControl
            // 
            this._actionStripAccordionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._actionStripAccordionControl.GroupHeight = 40;
            this._actionStripAccordionControl.Location = new System.Drawing.Point(0, 0);
            this._actionStripAccordionControl.Name = "_actionStripAccordionControl";
            this._actionStripAccordionControl.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
            this._actionStripAccordionControl.Size = new System.Drawing.Size(283, 600);
            this._actionStripAccordionControl.TabIndex = 1;
            this._actionStripAccordionControl.Text = "accordionControl1";
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this._actionStripFlyoutPanel;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new System.Drawing.Size(283, 600);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // actionStripManager1
            // 
            this.actionStripManager1.ActionStripFlyoutControl = null;
            this.actionStripManager1.AnchorPanel = null;
            this.actionStripManager1.IconPanel = null;
            this.actionStripManager1.IncludeExpandButton = true;
            this.actionStripManager1.SearchContext = null;
            // 
            // ActionStripFlyoutControl
            // 
            this.Controls.Add(this._actionStripFlyoutPanel);
            this.Name = "ActionStripFlyoutControl";
            this.Size = new System.Drawing.Size(701, 500);
            ((System.ComponentModel.ISupportInitialize)(this._actionStripFlyoutPanel)).EndInit();
            this._actionStripFlyoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._actionStripAccordionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        #endregion
    }
}
