/*
 * Lays the Deep View's Layers accordion groups out in a real form and measures what they draw.
 * Each test builds a colour autoscale group and adds a channel's blend control to it. It attaches
 * both controls to their accordion elements and sizes the group. Only then does it show the form
 * and pump messages, so layout has run before any bounds are read. Row bounds come from the
 * group's sub-accordion view info, so they are in that accordion's coordinates.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// Layers lists the image channels under "Image Channels" also where the group offers
    /// no colour autoscale switch (the definition editor's preview).
    /// </summary>
    public class ImageChannelsLayerTests
    {
        [Fact]
        public void ChannelRowsGetTheGroupsWidth()
        {
            using (var form = new Form { Size = new Size(320, 400) })
            {
                var group = new DvColorAutoscaleModeControl(false);
                var phase = new DvPhaseBlendControl((PhaseContrastImageType)ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType());
                var layers = new AccordionControl { Dock = DockStyle.Fill };
                form.Controls.Add(layers);
                // The group's element joins the accordion before the phase control is added to the
                // group and before either control is attached; SizeForContents then fits the group
                // to the attached row.
                layers.Elements.Add(group.AccordionElement);
                group.AddElement(phase);
                group.AddControlToElement();
                phase.AddControlToElement();
                group.SizeForContents();
                form.Show();
                // Pumping messages lets the shown form lay out, so the view info read below
                // describes a laid-out row.
                Application.DoEvents();

                var row = ((AccordionControlViewInfo)group.SubAccordion.GetViewInfo()).GetElementInfo(phase.AccordionElement);
                // A row narrower than 100 px fails inside a 320 px form; the message carries the
                // bounds found.
                Assert.True(row.HeaderBounds.Width > 100, "Phase row: " + row.HeaderBounds);
            }
        }

        // In the Deep View's 265 px Layers panel, taller than its view, the green row's Max spin buttons and
        // its expand button lay under the vertical scroll bar, reachable only by scrolling sideways.
        [Fact]
        public void GreenMaxAndExpandButtonShowBesideTheLayersScrollBar()
        {
            ScrollUIMode uiMode = ScrollBarBase.UIMode;
            // The UI mode is static, so its earlier value is kept and put back in the finally
            // block for later tests.
            ScrollBarBase.UIMode = ScrollUIMode.Touch; // as the program's start sets it
            try
            {
                using (var form = new Form { ClientSize = new Size(265, 200) })
                {
                    var layers = new DvBlendingControlContainer { Dock = DockStyle.Fill };
                    var group = new DvColorAutoscaleModeControl(true);
                    var green = new DvColorBlendControl(new Color1SinglePlaneImageType(), "Green", false, true, false);
                    form.Controls.Add(layers);
                    layers.Elements.Add(group.AccordionElement);
                    group.AddElement(green);
                    group.AddControlToElement();
                    green.AddControlToElement();
                    green.CheckedAccordionElement.Checked = true;
                    layers.PerformLayout();
                    group.SizeForContents(); // laid out while the panel is not shown yet
                    form.Show();
                    green.AccordionElement.Expanded = true; // its expand button clicked
                    Application.DoEvents();

                    // The visible width ends at the left edge of the leftmost visible scroll bar,
                    // or at the display rectangle's width when no bar shows; a bar at x = 248, for
                    // example, makes 248 the limit.
                    int view = layers.Controls.OfType<ScrollBar>().Where(b => b.Visible).Select(b => b.Left).DefaultIfEmpty(layers.DisplayRectangle.Width).Min();
                    var max = green.Controls.Find("_colorMax", true).Single();
                    // These bounds are in the sub-accordion's coordinates, so they pass through
                    // screen coordinates before being compared with the layers' limit.
                    var expand = ((AccordionControlViewInfo)group.SubAccordion.GetViewInfo()).GetElementInfo(green.AccordionElement).ExpandCollapseButtonBounds;
                    Assert.False(layers.HorizontalScroll.Visible);
                    Assert.True(layers.PointToClient(max.PointToScreen(new Point(max.Width, 0))).X <= view, "Green Max beyond " + view);
                    Assert.True(layers.PointToClient(group.SubAccordion.PointToScreen(new Point(expand.Right, 0))).X <= view, "Green expand button beyond " + view);
                }
            }
            finally
            {
                ScrollBarBase.UIMode = uiMode;
            }
        }
    }
}
