/*
 * A DevExpress SimpleButton subclass that supplies its own view-info object and exposes a
 * designer-visible UseDefinedAppearances flag. Changing the flag repaints the button.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace Solletra.Win.Controls
{
    public class SnClickableUltraFlatButton : SimpleButton
    {
        private bool _useDefinedAppearances;

        /// <summary>
        /// The base editor calls this to build its view info; it returns a
        /// SnClickableUltraFlatButtonViewInfo bound to this button.
        /// </summary>
        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return new SnClickableUltraFlatButtonViewInfo(this);
        }

        [DefaultValue(false), Browsable(true)]
        public bool UseDefinedAppearances
        {
            get { return _useDefinedAppearances; }
            set
            {
                // The value is stored and the button invalidated only on a real change, so
                // assigning the current value causes no redraw.
                if (this._useDefinedAppearances != value)
                {
                    this._useDefinedAppearances = value;
                    Invalidate();
                }
            }
        }
    }
}
