/*
 * Panel holding the Blend/Overlay toggle and the weight track bar shared by mask adjustment
 * controls. It converts between the bar's whole steps and a fractional weight.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs
{
	/// <summary>
	/// Panel for the settings all masks share: a Blend/Overlay switch and the blend weight slider
	/// (0 to 100 on the slider, 0 to 1 as a weight).
	/// </summary>
	public class MaskImageAdjustmentControlBaseControl : AdjustImageChannelImageControlBase
	{
		private const int WeightSteps = 100;

		public MaskImageAdjustmentControlBaseControl()
		{
			BlendModeComboBox = new SnRoundToggleSwitchControl { Dock = DockStyle.Left, UncheckedText = "Blend", CheckedText = "Overlay" };
			BlendModeWeightTrackBar = new TrackBarControl { Dock = DockStyle.Fill };
			BlendModeWeightTrackBar.Properties.Minimum = 0;
			BlendModeWeightTrackBar.Properties.Maximum = WeightSteps;
			// Docking is laid out last-added first, so the toggle takes the left edge and the
			// track bar fills the rest.
			Controls.Add(BlendModeWeightTrackBar);
			Controls.Add(BlendModeComboBox);
			Height = initialHeight = 48;
		}

		public SnRoundToggleSwitchControl BlendModeComboBox { get; }

		public TrackBarControl BlendModeWeightTrackBar { get; }

		public BlendMode BlendMode
		{
			get { return BlendModeComboBox.Checked ? BlendMode.Overlay : BlendMode.Blend; }
			set { BlendModeComboBox.Checked = value == BlendMode.Overlay; }
		}

		public float BlendModeWeight
		{
			get { return BlendModeWeightTrackBar.Value / (float)WeightSteps; }
			// Math.Round rounds halves to even, so a weight of 0.125 becomes step 12 and reads
			// back as 0.12. A weight may therefore not come back exactly as it was set.
			set { BlendModeWeightTrackBar.Value = (int)System.Math.Round(value * WeightSteps); }
		}
	}
}
