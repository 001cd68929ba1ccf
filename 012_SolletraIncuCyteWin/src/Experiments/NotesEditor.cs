/*
 * Rich-text box for experiment notes that adds only a length cap, set at construction, to
 * SolletraRichTextBox, plus disposal of its designer component container.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Solletra.Win.Text;


namespace Solletra.IncuCyte.Win.Experiments
{
    public class NotesEditor : SolletraRichTextBox
    {
        private System.ComponentModel.Container components = null;

        public NotesEditor()
        {
            InitializeComponent();
            // Set after InitializeComponent so this cap is the final value.
            this.MaxLength = IncuCyteConstants.ExperimentNotesMaxLength;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
