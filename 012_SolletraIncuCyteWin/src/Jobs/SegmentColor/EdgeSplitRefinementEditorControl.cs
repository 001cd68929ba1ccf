/*
 * Maps a ColorRefinementEngDef's EdgeSensitivity onto an integer track bar running from -20 to 20
 * and writes user moves back as sensitivity. Each step is 0.05 sensitivity and is displayed as 5,
 * so the bar covers -1.0 to 1.0, shown as -100 to 100.
 */
using DevExpress.Utils;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Controls;
using System;
using System.Windows.Forms;

using static Solletra.Win.Forms.SnTrackBarToolTipController;

namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
    public partial class EdgeSplitRefinementEditorControl : IcControlBase, IProcDefChanged
    {
        private ColorRefinementEngDef _parms;

        public event Action ProcDefChanged = () => { };

        public EdgeSplitRefinementEditorControl()
        {
            _edgeSensitivityTrackBar.ToolTipController = new Solletra.Win.Forms.SnTrackBarToolTipController(EdgeSensitivityToolTip);
            _edgeSensitivityTrackBar.SetDisplayTextDelegate(GetValue);
        }

        private void StartObservingEvents()
        {
            _edgeSensitivityTrackBar.ValueChanged += _edgeSensitivity_ValueChanged;
        }

        private void StopObservingEvents()
        {
            _edgeSensitivityTrackBar.ValueChanged -= _edgeSensitivity_ValueChanged;
        }

        public void LoadContext(ColorRefinementEngDef parms)
        {
            _parms = parms;

            StopObservingEvents();
            // Example: 0.35 gives Convert.ToInt32(35) / 5 = 7; 0.37 gives 37 / 5 = 7, since
            // integer division truncates.
            _edgeSensitivityTrackBar.Value = Convert.ToInt32(_parms.EdgeSensitivity * 100) / 5;
            StartObservingEvents();
        }

        private void _edgeSensitivity_ValueChanged(object sender, EventArgs e)
        {
            // Example: step 7 gives 35 / 100 = 0.35, so a loaded 0.37 becomes 0.35 once the bar
            // moves.
            _parms.EdgeSensitivity = (5 * _edgeSensitivityTrackBar.Value) / 100f;
            ProcDefChanged();
        }

        private string EdgeSensitivityToolTip()
        {
            return GetValue(_edgeSensitivityTrackBar.Value);
        }

        /// <summary>
        /// Both the inline text and the tooltip show steps times five, so step -4 reads "-20".
        /// </summary>
        private static string GetValue(int value)
        {
            return (value * 5).ToString();
        }
    }
}
