/*
 * IMaskImageAdjustmentControl holds a channel number, a mask colour, and its check box and colour
 * picker. IMaskEditor extends it with an outline toggle and an outline width track bar.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs
{
    public interface IMaskImageAdjustmentControl
    {
        int ImageStackChannelNumber { get; set; }
        Color MaskColor { get; set; }
        CheckEdit MaskCheckBox { get; }
        SnColorPicker MaskColorButton { get; }
    }

    public interface IMaskEditor : IMaskImageAdjustmentControl
    {
        SnRoundToggleSwitchControl OutlinesCheckBox { get; }
        TrackBarControl OutlineWidthTrackBar { get; }
    }
}
