/*
 * A vessel view mode for choosing a region of interest. It reports itself as a chipping mode
 * rather than a standard one and colors the main label and collapser with the chipping color. It
 * shows no label checkbox and leaves the jobs grid expanded and unlocked. Its label reuses the
 * standard mode's text after a fixed prompt.
 */
using System.Text;
using System.Drawing;

using Solletra.IncuCyte.Win.VesselViewing;

namespace Solletra.IncuCyte.Win.Imaging.ImageCollections.ImageChipping
{
    public class ChippingVesselViewMode : VesselViewMode
    {
        public override bool IsStandardMode
        {
            get { return false; }
        }

        public override string GetMainLabelText(IVesselViewContext context)
        {
            // Both the label text and the mouse-over text are built by the same method.
            return GetMainLabelTextMouseOver(context, isTextNotMouseOver: false);
        }

        public override string GetMainLabelMouseOver(IVesselViewContext context)
        {
            return GetMainLabelTextMouseOver(context, isTextNotMouseOver: true);
        }

        private string GetMainLabelTextMouseOver(IVesselViewContext context, bool isTextNotMouseOver)
        {
            var label = new StringBuilder();

            // The result is the prompt followed by the standard mode's label, for example "Select
            // a Region of Interest : " plus the standard text.
            label.Append("Select a Region of Interest");
            label.Append(" : ");
            label.Append(VesselViewMode.Standard.GetMainLabelText(context));

            return label.ToString();
        }

        public override Color MainLabelBackColor
        {
            get { return IncuCyteConstants.IcColors.MainChippingColor; }
        }


        public override bool IsMainLabelCheckboxExpected
        {
            get { return false; }
        }

        public override Color CollapserStandardColor
        {
            get { return IncuCyteConstants.IcColors.MainChippingColor; }
        }

        public override Color CollapserHoverColor
        {
            // The hover color equals the standard color, so hovering gives no visual change.
            get { return CollapserStandardColor; }
        }

        public override Color PanelBackColor
        {
            // Panels use the system control color instead of the chipping color.
            get { return SystemColors.Control; }
        }


        public override bool CollapseJobsGrids
        {
            get { return false; }
        }

        public override bool LockJobsGrid
        {
            get { return false; }
        }


        public override bool IsChippingMode
        {
            get { return true; }
        }

        public override string ExitButtonText
        {
            get { return "Exit Image Chipping."; }
        }
    }
}
