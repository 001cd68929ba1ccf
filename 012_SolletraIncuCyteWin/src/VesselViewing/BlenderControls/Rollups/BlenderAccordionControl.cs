/*
 * An accordion whose element headers do not expand on click, whose item and group appearances use
 * explicit wrap settings, and whose text is drawn by BlenderAccordionPainter. On each resize it
 * passes the new size to every element in Elements that implements IBlenderAccordionElement, so
 * those elements can lay out their content.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors.Drawing;
using System;
using System.ComponentModel;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups
{
    public class BlenderAccordionControl : AccordionControl
    {
        private IContainer components;

        public BlenderAccordionControl()
            : base()
        {
            InitializeComponent();

            // Clicking an element's header does not toggle its expansion.
            ExpandItemOnHeaderClick = false;
            
            DisableWordWrap(Appearance.Item.Normal);
            DisableWordWrap(Appearance.ItemWithContainer);
            DisableWordWrap(Appearance.Group);
        }

        /// <summary>
        /// Covers the normal, disabled, hovered and pressed states of one appearance group.
        /// </summary>
        private void DisableWordWrap(AccordionControlElementAppearances obj)
        {
            DisableWordWrap(obj.Normal);
            DisableWordWrap(obj.Disabled);
            DisableWordWrap(obj.Hovered);
            DisableWordWrap(obj.Pressed); 
        }

        private void DisableWordWrap(AppearanceObject obj)
        {
            // Sets WordWrap.Wrap and turns on UseTextOptions so that this state's own text options
            // take effect.
            obj.TextOptions.WordWrap = WordWrap.Wrap;
            obj.Options.UseTextOptions = true;
        }

        /// <summary>
        /// Plugs in the painter that shortens overlong element text with "...".
        /// </summary>
        protected override BaseControlPainter CreatePainter()
        {
            return new BlenderAccordionPainter(this);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Elements that do not implement the interface are skipped.
            foreach (var item in Elements)
            {
                if (item is IBlenderAccordionElement)
                {
                    ((IBlenderAccordionElement)item).AccordionControlSizeUpdated(this.Size);
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
