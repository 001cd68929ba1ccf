using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// D6/D20: Layers lists the image channels under "Image Channels" also where the group offers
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
                layers.Elements.Add(group.AccordionElement);
                group.AddElement(phase);
                group.AddControlToElement();
                phase.AddControlToElement();
                group.SizeForContents();
                form.Show();
                Application.DoEvents();

                var row = ((AccordionControlViewInfo)group.SubAccordion.GetViewInfo()).GetElementInfo(phase.AccordionElement);
                Assert.True(row.HeaderBounds.Width > 100, "Phase row: " + row.HeaderBounds);
            }
        }
    }
}
