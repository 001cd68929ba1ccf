/*
 * Wraps one integer spin editor for the processing keep-out, a pixel offset, and reports its value
 * through KeepoutValueChanged. User edits raise the event from the ValueChanged handler.
 * SetKeepout writes a value with that handler muted and then raises the event itself unless
 * read-only.
 */
using Solletra.FlowControl;
using Solletra.Messaging;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using System;
using System.Text;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Controls
{
    public partial class ProcessingKeepoutEditor : IcControlBase
    {
        Muteable _bindingMute;
        public event Action<int> KeepoutValueChanged = delegate { };
        public ProcessingKeepoutEditor()
        {
            _bindingMute = new Muteable();
            _procKeepoutNud.ValueChanged += _procKeepoutNud_ValueChanged;
            _procKeepoutNud.SetSuperTip(KeepoutInfo.Text, KeepoutInfo.Title, DevExpress.Utils.ToolTipIconType.WindLogo);
        }

        void _procKeepoutNud_ValueChanged(object sender, EventArgs e)
        {
            // Returns early while SetKeepout holds the mute, so a value written by code is not
            // reported from here.
            if (_bindingMute.IsMuted) return;
            KeepoutValueChanged(_procKeepoutNud.GetInt32());
        }
        public void SetKeepout(int val, bool readOnly)
        {
            using (new Mute(_bindingMute))
            {
                _procKeepoutNud.SetInt(val);
            }
            // Raised after the mute scope closes and with the passed value; a read-only load only
            // updates the display.
            if (!readOnly) KeepoutValueChanged(val);
        }

        public int KeepoutValue
        {
            get { return _procKeepoutNud.GetInt32(); }
        }


        /// <summary>
        /// Built anew on each read; the constructor reads it once to set the editor's tooltip.
        /// </summary>
        InfoBubbleExplanation KeepoutInfo
        {
            get
            {
                StringBuilder stb = new StringBuilder();
                stb.AppendLine("Use this to adjust the area over which Whole Well images are analyzed.  A positive value increases the “Keep-out” region, thereby");
                stb.AppendLine("decreasing the diameter of the analyzed area.  A negative value has the opposite effect.");
                stb.AppendLine();
                stb.AppendLine("The Processing Keep-out Mask can be viewed after a Preview is run on a Whole Well image collection of:");
                stb.AppendLine("     - Full-sized images, or");
                stb.AppendLine("     - Regions of Interest that straddle the perimeter of a well");
                return new InfoBubbleExplanation("Processing Keep-out", stb.ToString());
            }
        }
    }
}
