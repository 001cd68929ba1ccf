/*
 * Accordion element contracts for blender rollups. One receives the accordion control's new size.
 * The other exposes checked, text, enabled and image state, with change events for Checked and
 * Text.
 */
using System;
using DevExpress.XtraBars.Navigation;
using System.Drawing;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups
{
    public interface IBlenderAccordionElement
    {
        void AccordionControlSizeUpdated( Size size );
    }

    public interface IBlenderCheckedAccordionElement
    {
        bool Checked { get; set; }
        event EventHandler CheckedChanged;
        string Text { get; set; }
        event EventHandler TextChanged;
        bool Enabled { get; set; }
        Image Image { get; set; }
    }
}
