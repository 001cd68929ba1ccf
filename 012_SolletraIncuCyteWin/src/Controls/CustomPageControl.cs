/*
 * Both enums start at 1, so each type's default value, 0, matches no named member.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DevExpress.XtraEditors;


namespace Solletra.IncuCyte.Win.Controls
{
    public enum LookMode
    {
        Text = 1,
        Spin = 2
    }

    public enum DateTimePickerMode
    {
        Carousel = 1,
        List = 2
    }
}
