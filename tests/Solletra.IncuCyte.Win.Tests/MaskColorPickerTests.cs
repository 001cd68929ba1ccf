/*
 * Checks a mask's colour circle, the header control of its accordion element in the layers panel.
 * The tests cover its size after layout, its enabled state once the mask is switched on, and when
 * its tooltip shows and hides. Mouse events are raised by invoking Control's non-public On*
 * methods through reflection, so no real cursor is involved. A tooltip counts as shown when a
 * visible ToolTipControllerBaseWindow is among Application.OpenForms. The first and last tests
 * show a real form so that layout and window closing actually run.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// A mask's colour circle after its name in Layers was a 1 px wide column, so
    /// its colour dialog could not be opened.
    /// </summary>
    public class MaskColorPickerTests
    {
        [Fact]
        public void AMasksColourCircleKeepsItsSizeInTheLayersPanel()
        {
            // The client size fixes the width the layers panel lays out in.
            using (var form = new Form { ClientSize = new Size(265, 400) })
            {
                var layers = new DvBlendingControlContainer { Dock = DockStyle.Fill };
                var masks = new DvMaskSetBlendControl();
                var mask = new DvMaskBlendControl(new Color1SinglePlaneImageType(), null, false, DvBlendControlGroup.FluorAlysMasks);
                form.Controls.Add(layers);
                // The set's element joins the container before the mask is added to the set. Each
                // control is put into its element after that element exists, and SizeForContents
                // runs once both are in place.
                layers.Elements.Add(masks.AccordionElement);
                masks.AddControlToElement();
                masks.AddElement(mask);
                mask.AddControlToElement();
                masks.SizeForContents();
                form.Show();
                // Pending window messages, layout included, are processed before the circle's size
                // is read.
                Application.DoEvents();

                // The circle must be a 20 by 20 square, not a narrow column.
                Assert.Equal(new Size(20, 20), mask.AccordionElement.HeaderControl.Size);
            }
        }

        // With its mask switched on the circle stayed disabled, so a click opened no colour dialog.
        [Fact]
        public void AMasksColourCircleIsEnabledWithItsMask()
        {
            // A bare accordion with no form is enough for the enabled state and the tooltip tests.
            using (var layers = new AccordionControl())
            {
                var mask = new DvMaskBlendControl(new Color1SinglePlaneImageType(), null, false, DvBlendControlGroup.FluorAlysMasks);
                layers.Elements.Add(mask.AccordionElement);
                // Single requires exactly one check button on the mask's checked element.
                var check = mask.CheckedAccordionElement.ContextButtons.OfType<AccordionCheckContextButton>().Single();
                // PerformClick is not public, so it is invoked through reflection to run the same
                // path as a click on the check button.
                typeof(AccordionContextButton).GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(check, null); // the mask switched on
                Assert.True(mask.CheckedAccordionElement.Checked);
                Assert.True(mask.AccordionElement.HeaderControl.Enabled);
            }
        }

        // The circle's tooltip stayed on screen after its click's colour dialog, which left it no MouseLeave.
        [Fact]
        public void AMasksColourCircleHidesItsTooltipWhenPressed()
        {
            using (var layers = new AccordionControl())
            {
                var mask = new DvMaskBlendControl(new Color1SinglePlaneImageType(), null, false, DvBlendControlGroup.FluorAlysMasks);
                layers.Elements.Add(mask.AccordionElement);
                Control circle = mask.AccordionElement.HeaderControl;
                // Queried afresh on each call, so it reflects the tooltip windows open at that
                // moment.
                bool TipShown() => Application.OpenForms.OfType<DevExpress.Utils.Win.ToolTipControllerBaseWindow>().Any(f => f.Visible);
                // The assertion directly after the hover expects the tooltip to be up with no
                // delay or message pump in between.
                typeof(Control).GetMethod("OnMouseHover", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(circle, new object[] { System.EventArgs.Empty });
                Assert.True(TipShown());
                // A single left click at 10, 10 with no wheel movement.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(circle, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
                Assert.False(TipShown());
            }
        }

        // Clicked before its hover delay ran out, the circle's tooltip showed after the click (beside the colour dialog).
        [Fact]
        public void AMasksColourCircleShowsNoTooltipFromAHoverPendingBeforeItsPressButAgainAfterALeave()
        {
            using (var layers = new AccordionControl())
            {
                var mask = new DvMaskBlendControl(new Color1SinglePlaneImageType(), null, false, DvBlendControlGroup.FluorAlysMasks);
                layers.Elements.Add(mask.AccordionElement);
                Control circle = mask.AccordionElement.HeaderControl;
                // Raises the named non-public Control handler on the circle with the given event
                // arguments.
                void Raise(string name, System.EventArgs e) => typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(circle, new object[] { e });
                // The press comes before the hover, as when the hover delay ends after a click.
                Raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Raise("OnMouseHover", System.EventArgs.Empty);
                Assert.DoesNotContain(Application.OpenForms.OfType<DevExpress.Utils.Win.ToolTipControllerBaseWindow>(), f => f.Visible);
                // After the press, leaving and coming back to the press's pixel shows the tooltip again.
                Raise("OnMouseLeave", System.EventArgs.Empty);
                // The hover after a leave is not linked to the earlier press, so the tooltip must
                // show again.
                Raise("OnMouseHover", System.EventArgs.Empty);
                Assert.Contains(Application.OpenForms.OfType<DevExpress.Utils.Win.ToolTipControllerBaseWindow>(), f => f.Visible);
                Raise("OnMouseLeave", System.EventArgs.Empty);
            }
        }

        // A tooltip up when its window closed (no MouseLeave) stayed on screen.
        [Fact]
        public void AMasksColourCircleTooltipGoesWithItsWindow()
        {
            // Not in a using block: closing a shown form that is not modal disposes it, and the
            // test then checks the tooltip afterwards.
            var form = new Form { ClientSize = new Size(265, 400) };
            var layers = new DvBlendingControlContainer { Dock = DockStyle.Fill };
            var mask = new DvMaskBlendControl(new Color1SinglePlaneImageType(), null, false, DvBlendControlGroup.FluorAlysMasks);
            form.Controls.Add(layers);
            layers.Elements.Add(mask.AccordionElement);
            form.Show();
            // The tooltip is brought up by a hover with no MouseLeave before the window closes.
            typeof(Control).GetMethod("OnMouseHover", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mask.AccordionElement.HeaderControl, new object[] { System.EventArgs.Empty });
            Assert.Contains(Application.OpenForms.OfType<DevExpress.Utils.Win.ToolTipControllerBaseWindow>(), f => f.Visible);
            form.Close();
            Assert.DoesNotContain(Application.OpenForms.OfType<DevExpress.Utils.Win.ToolTipControllerBaseWindow>(), f => f.Visible);
        }
    }
}
