/*
 * A DevExpress text editor that shows a grey placeholder by putting ExampleText into Text itself.
 * Entering the box clears the placeholder. Leaving an empty box puts it back. FinalText reports an
 * empty string while the placeholder is shown. During these swaps a flag keeps OnTextChanged from
 * raising TextChanged, so listeners only see real edits. The colour still updates on every change.
 */
namespace Solletra.Win.Controls
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Solletra;

    public class ExampleTextBox : TextEdit
    {
        #region Fields
        private string _exampleText = "";
        /// <summary>
        /// While true, OnTextChanged still sets the colour but skips the base call, so placeholder
        /// swaps raise no TextChanged event.
        /// </summary>
        private bool IgnoreLabelChange = false;
        #endregion

        #region Properties
        [Description("Text to show when the text box is empty"), DefaultValue("")]
        public string ExampleText
        {
            get { return _exampleText; }
            set
            {
                //check to see if the current text matches the exampleText, if so then we need to update
                bool exampleTextIsDisplayed = this.Text == this.ExampleText;

                // The placeholder must not be null.
                SnAssert.NotNull(value);
                _exampleText = value;

                //if the text box is showing exampleText, then create the ghost effect and update the text
                if (exampleTextIsDisplayed)
                {
                    this.Text = this.ExampleText;
                }
            }
        }
        protected override void OnEnter(System.EventArgs e)
        {
            this.EnterHelper(this, e);
            base.OnEnter(e);
        }
        protected override void OnLeave(System.EventArgs e)
        {
            this.LeaveHelper(this, e);
            base.OnLeave(e);
        }
        [Browsable(false), Description("This will filter out ExampleText when no real value has been entered into the box")]
        public string FinalText
        {
            get
            {
                // Text that equals the placeholder counts as empty, even when the user typed it.
                if(this.Text == this.ExampleText)
                {
                    return "";
                }
                return this.Text;
            }
            
            set 
            {
                // Clears the hint, sets the value, then puts the hint back if the value is empty
                // and the box does not have focus.
                this.EnterHelper(this, System.EventArgs.Empty);
                this.Text = value;
                if (!this.ContainsFocus)
                {
                    this.LeaveHelper(this, System.EventArgs.Empty);
                }
            }
        }
        #endregion

        #region Events & Overrides
        #region Control Events
        private void EnterHelper(object sender, System.EventArgs e)
        {
            IgnoreLabelChange = true;
            if(this.Text == this.ExampleText)
            {
                this.Text = "";
            }
            IgnoreLabelChange = false;
        }
        private void LeaveHelper(object sender, System.EventArgs e)
        {
            if(this.Text == "")
            {
                IgnoreLabelChange = true;
                this.Text = this.ExampleText;
                IgnoreLabelChange = false;
            }
        }
        protected override void OnTextChanged(System.EventArgs e)
        {
            // Text that equals the placeholder is shown in grey. Anything else uses the normal
            // text colour.
            this.ForeColor = this.Text == this.ExampleText ? SystemColors.GrayText : SystemColors.ControlText;
            
            if (IgnoreLabelChange)
            {
                return;
            }
            
            base.OnTextChanged(e);
        }
        #endregion
        #endregion
    }
}
