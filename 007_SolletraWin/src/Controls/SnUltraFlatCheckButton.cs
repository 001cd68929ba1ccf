using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Solletra.Win.Controls
{
    /// <summary>
    /// Borderless ultra-flat check button: a click toggles Checked, and its hovered and pressed
    /// appearances show over a flat background.
    /// </summary>
    [ToolboxItem(true)]
    public class SnUltraFlatCheckButton : CheckButton
    {
        public SnUltraFlatCheckButton()
        {
            LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            ButtonStyle = BorderStyles.NoBorder;
        }
    }
}
