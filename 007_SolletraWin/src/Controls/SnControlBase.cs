/*
 * Base user control that applies the system default font and then runs three overridable setup
 * hooks. The base constructor runs them in a fixed order: PreInitialize, InitializeComponent,
 * PostInitialize.
 */
using DevExpress.XtraEditors;
using System.Drawing;

namespace Solletra.Win.Controls
{
    public class SnControlBase : XtraUserControl
    {
        public SnControlBase()
            : base()
        {
            Font = SystemFonts.DefaultFont;
            // This runs from the base constructor, so derived overrides execute before the derived
            // constructor body.
            InitializeControlBase();
        }

        protected virtual void PreInitialize()
        {

        }

        protected virtual void InitializeComponent()
        {

        }

        protected virtual void PostInitialize()
        {

        }

        private void InitializeControlBase()
        {
            PreInitialize();
            InitializeComponent();
            PostInitialize();
        }
    }
}
