/*
 * A small user control that wraps one check editor and exposes its text, enabled state, font and
 * fore color as its own properties. Each property reads and writes the inner editor directly, so
 * nothing is cached here. Text and CheckEditText are two names for the same value.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps
{
    public partial class RollupCheckEdit : UserControl
    {
        #region Constructor
        public RollupCheckEdit()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the shared blender background, header font
            // and foreground replace the designer's Arial 10 font and default colors.
            this.BackColor = IncuCyteConstants.DeepView.DvBlenderControls.ControlBackground;
            CheckEdit.Font = IncuCyteConstants.DeepView.DvBlenderControls.HeaderFont;
            CheckEdit.ForeColor = IncuCyteConstants.DeepView.DvBlenderControls.ControlForeGround;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Hides UserControl.Text so that callers using this type reach the editor's text. Through
        /// a Control reference the user control's own text is used instead.
        /// </summary>
        public new string Text
        {
            get
            {
                return _checkEdit.Text;
            }
            set
            {
                _checkEdit.Text = value;
            }
        }

        /// <summary>
        /// Only the inner editor changes state. The user control itself stays enabled, which is
        /// what a Control-typed reference reports.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return _checkEdit.Enabled;
            }
            set
            {
                _checkEdit.Enabled = value;
            }
        }

        /// <summary>
        /// Kept out of the property grid because it exposes the whole editor rather than a single
        /// setting.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public SnCheckEdit CheckEdit
        {
            get
            {
                return _checkEdit;
            }
        }

        /// <summary>
        /// Same backing value as Text, under a name that is not hidden through a base-typed
        /// reference.
        /// </summary>
        public string CheckEditText
        {
            get
            {
                return _checkEdit.Text;
            }
            set
            {
                _checkEdit.Text = value;
            }
        }

        public System.Drawing.Font CheckEditFont
        {
            get
            {
                return _checkEdit.Font;
            }
            set
            {
                _checkEdit.Font = value;
            }
        }

        public System.Drawing.Color CheckEditForeColor
        {
            get
            {
                return _checkEdit.ForeColor;
            }
            set
            {
                _checkEdit.ForeColor = value;
            }
        }
        #endregion
    }
}
