/*
 * Stacks child controls in a single top-down column with no wrapping. It reserves right padding
 * equal to the vertical scroll bar width so the bar doesn't cover the children.
 */
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Controls
{
    public partial class SNListBoxControl : FlowLayoutPanel
    {
        public SNListBoxControl() : base()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            WrapContents = false;
            FlowDirection = FlowDirection.TopDown;
            var pad = Padding;
            Padding = new Padding(pad.Left, pad.Top,
                SystemInformation.VerticalScrollBarWidth, pad.Bottom);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
        }

        public void ActivelyScrollToControl(Control c)
        {
            // Does nothing for a control that is not a direct child.
            if (Controls.Contains(c))
            {
                ScrollToControl(c);
            }
        }
    }
}
