/*
 * A 17x17 user control wrapping a small DevExpress "X" button. It lightens the button's colors on
 * mouse hover or focus and restores the designer's colors on leave. It attaches a tooltip when
 * ToolTipString is set, and raises its own Click event when the inner button is clicked.
 */
namespace Solletra.Win.Controls
{
    using DevExpress.Skins;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ExitButton : SnControlBase
    {
        #region Fields
        private string _toolTipString;
        #endregion
        #region Constructors

        public ExitButton()
        {
        }
        #endregion

        #region Designer Events
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ToolTipString
        public string ToolTipString
        {
            get { return _toolTipString;  }
            set 
            {
                _toolTipString = value;
                // Uses the text-only SetSuperTip overload, so the tip goes through the default
                // tooltip controller.
                this._exitButton.SetSuperTip(_toolTipString);
            }
        }
        #endregion
        #region Color changing events
        private void _exitButtonEnter(object sender, EventArgs e)
        {
            _exitButton.Appearance.BackColor = Color.LightCoral;
            _exitButton.Appearance.ForeColor = Color.White;

        }

        private void _exitButtonLeave(object sender, EventArgs e)
        {
            // Restores the same colors InitializeComponent sets.
            _exitButton.Appearance.BackColor = Color.IndianRed;
            _exitButton.Appearance.ForeColor = Color.Snow;
        }
        #endregion

        #region Click Events
        /// <summary>
        /// Subscribers attach here. The sender they receive is the inner button, not this control.
        /// </summary>
        public event EventHandler Click;

        private void _exitButton_Click(object sender, EventArgs e)
        {
            if (Click != null)
            {
                Click(sender, e);
            }
        }
        #endregion
        #endregion
    }
}
