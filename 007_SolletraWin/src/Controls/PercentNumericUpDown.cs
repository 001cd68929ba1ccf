using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Solletra.Win.Controls
{
    /// <summary>
    /// A custom DevExpress <see cref="SpinEdit"/> control that allows the user to view and edit numeric
    /// values as a percentage (where 0.55 is represented as 55.00%).  This class inherits the visual 
    /// and functional behavior of the DevExpress <see cref="SpinEdit"/>, including controlled user input.
    /// If a user attempts to enter a value based on the format or the minimum/maximum/increment settings
    /// that do not conform, the control will not allow them to finish entering the value.
    /// </summary>
    public partial class PercentNumericUpDown : SpinEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PercentNumericUpDown"/> class.
        /// </summary>
        public PercentNumericUpDown()
        {
            // this will initialize all the DevExpress visual settings, including border colors, sizes and 
            // formatting behavior.
            InitializeComponent();
        }

        /// <summary>
        /// Called when the background color of the parent control changes, this method adjusts the background
        /// color of this control (overrides the base DevX control behavior).
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            if (Parent != null)
            {
                // Copies the parent's background so the spin box blends in rather than keeping the
                // DevExpress default.
                Properties.Appearance.BackColor = Parent.BackColor;
            }
        }
    }
}
