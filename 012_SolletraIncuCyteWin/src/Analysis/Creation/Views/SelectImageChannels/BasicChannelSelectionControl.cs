using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using Solletra.Win.Controls;

using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using Solletra.IncuCyte.Models.Domain.Vessels;




namespace Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels
{

	/// <summary>
	///		Manages an image channel combination selection.
	/// </summary>
	public partial class BasicChannelSelectionControl : UserControl
	{


		/// <summary>
		///		The Vessel to channel select.
		/// </summary>
		private ScanVessel Vessel;



		/// <summary>
		///		The type of Analysis.
		/// </summary>
		private JobType JobType;




		#region | CONTROLS | 

		#region | CONSTRUCTORS | 

		/// <summary>
		///		Creates a new instance.
		/// </summary>
		public BasicChannelSelectionControl() : base()
		{

			#region | INITIALIZE | 

			// The designer controls must exist before InitializeEvents hooks their events.
			InitializeComponent();
			InitializeEvents();

			#endregion
		}

		#endregion


		#region | EVENTS | 

		/// <summary>
		///		Event for when the overlap value changed.
		/// </summary>
		public event EventHandler OverlapChanged;

		/// <summary>
		///		Raises the OverlapChanged event.
		/// </summary>
		protected virtual void OnOverlapChanged() => OverlapChanged?.Invoke(this, EventArgs.Empty);



		/// <summary>
		///		Event for when the selected image channels changed.
		/// </summary>
		public event EventHandler SelectionChanged;

		/// <summary>
		///		Raises the SelectionChanged event.
		/// </summary>
		protected virtual void OnSelectionChanged() => SelectionChanged?.Invoke(this, EventArgs.Empty);




		/// <summary>
		///		Initializes event hooks.
		/// </summary>
		private void InitializeEvents()
		{
			#region | CHECK BOXES | 

			// All four check boxes run the same steps, whichever handler they are wired to.
			_color1CheckBox.CheckedChanged += CheckEdit_CheckedChanged;
			_color2CheckBox.CheckedChanged += CheckEdit_CheckedChanged1;
			_color3CheckBox.CheckedChanged += CheckEdit_CheckedChanged3;
			_phaseCheckBox.CheckedChanged += CheckEdit_CheckedChanged2;

			#endregion


			// overlap toggle switch
			_overlapToggleSwitch.CheckedChanged += _overlapToggleSwitch_CheckedChanged;
		}


		/// <summary>
		///		Handles changes to the checked state of the color 3 check box.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">Event parameters.</param>
		private void CheckEdit_CheckedChanged3(object sender, EventArgs e)
		{
			// Validity is updated before overlap state, and both are updated before
			// SelectionChanged, so listeners read settled values.
			UpdateValidSelection();
			UpdateOverlapCheckboxState();

			this.OnSelectionChanged();
		}

		/// <summary>
		///		Handles changes to the checked state of the phase check box.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">Event parameters.</param>
		private void CheckEdit_CheckedChanged2(object sender, EventArgs e)
		{
			UpdateValidSelection();
			UpdateOverlapCheckboxState();

			this.OnSelectionChanged();
		}

		/// <summary>
		///		Handles changes to the checked state of color 2 check box.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">Event parameters.</param>
		private void CheckEdit_CheckedChanged1(object sender, EventArgs e)
		{
			UpdateValidSelection();
			UpdateOverlapCheckboxState();

			this.OnSelectionChanged();
		}


		/// <summary>
		///		Handles changes to the checked state of color 1 check box.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">Event parameters.</param>
		private void CheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			UpdateValidSelection();
			UpdateOverlapCheckboxState();

			this.OnSelectionChanged();
		}


		/// <summary>
		///		Raises event for when overlap toggle switch changed.
		/// </summary>
		private void _overlapToggleSwitch_CheckedChanged()
		{
			this.OnOverlapChanged();
			this.OnSelectionChanged();
		}


		/// <summary>
		///		Handles the enabled state after visibility changes.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event parameters.</param>
		private void BasicChannelSelectionControl_VisibleChanged(object sender, EventArgs e)
		{
			#region | DISABLE SINGLE COLOR | 

			// Visible reads false for every box while this control is hidden, so only visible
			// boxes are counted and this takes effect only once the control is shown. Exactly one
			// visible box is locked and checked, so the selection can never be empty.
			var CbsToConfigure = new[] { _phaseCheckBox, _color1CheckBox, _color2CheckBox, _color3CheckBox }
				.Where(cb => cb.Visible)
				.ToArray();

			if(CbsToConfigure.Count() == 1)
			{
				// disable single channel
				SnCheckEdit SingleCheckBox = CbsToConfigure.Single();
				SingleCheckBox.Enabled = false;
				// Setting Checked raises that box's CheckedChanged handler, which refreshes the
				// indicators and raises SelectionChanged.
				SingleCheckBox.Checked = true;
			}

			#endregion
		}

		#endregion

		#endregion




		#region | LOADING | 

		public void LoadContext(
			ScanVessel aVessel, 
			JobType aJobType,
			BasicChannelSelections previousSelections
		){
			#region | ARGUMENT CHECK | 

			// previousSelections is not checked and may be null.
			SnAssert.NotNull(aVessel, aJobType);

			#endregion


			// save for later
			Vessel = aVessel;
			// Vessel and JobType must be stored before InitializeCheckBoxes and
			// UpdateOverlapLabel, which both read them.
			JobType = aJobType;

			// set check box labels
			_phaseCheckBox.Properties.Caption = JobType.PhaseChannelDescription;

			// set enabled states
			InitializeCheckBoxes();

			// set overlap label
			UpdateOverlapLabel();


			#region | INITIAL VALUES | 

			// With no prior selection, the defaults from InitializeCheckBoxes stand, so every
			// collected channel starts checked. Each assignment that changes a box raises its
			// handler and SelectionChanged.
			if(previousSelections != null)
			{
				// initialize check boxes from prior values
				_color1CheckBox.Checked = previousSelections.C1Yes;
				_color2CheckBox.Checked = previousSelections.C2Yes;
				_color3CheckBox.Checked = previousSelections.C3Yes;
				_phaseCheckBox.Checked = previousSelections.PhaseYes;
				// The toggle is restored after the colours. Each colour change re-runs
				// UpdateOverlapCheckboxState, which unchecks the toggle while fewer than two
				// colours are checked.
				_overlapToggleSwitch.Checked = previousSelections.CrossChannelYes;
			}

			#endregion


			// notify overlap state
			this.OnOverlapChanged();
		}


		/// <summary>
		///		Updates the overlap labels.
		/// </summary>
		private void UpdateOverlapLabel()
		{
			// Only a count of 2 or 3 moves the label. Any other count leaves it at its current
			// position.
			int NumImageChannels = Vessel.ImageChannels.Collected.Count();

			if(NumImageChannels == 2)
			{
				_overlapLabelControl.Location = new Point(
					_overlapLabelControl.Location.X,
					86
				);
			}

			if(NumImageChannels == 3)
			{
				_overlapLabelControl.Location = new Point(
					_overlapLabelControl.Location.X,
					122
				);
			}
		}


		/// <summary>
		///		Updates indicators for a selections validity.
		/// </summary>
		private void UpdateValidSelection()
		{
			#region | SELECTION INDICATOR | 

			// if at least one channel is selected.
			bool NoChannelSelected = !(AnalyzePhase ||
				AnalyzeColor1 ||
				AnalyzeColor2 ||
				AnalyzeColor3
			);
			// The asterisk is shown only while no channel at all is checked.
			_asterixLabel.Visible = NoChannelSelected;

			// hint
			string TOOLTIP_TTTTT = (NoChannelSelected) ? 
				"Please select at least one image channel." : 
				string.Empty;
			_imageLabel.SetSuperTip(TOOLTIP_TTTTT, icon: ToolTipIconType.None);

			#endregion
		}


		/// <summary>
		///		Updates the enabled state of the overlap check box.
		/// </summary>
		private void UpdateOverlapCheckboxState()
		{
			#region | SETUP | 

			bool IsFluorColorAnalysis = JobType
				.ShowColorsIfCollected(Vessel.AcquisitionType());

			#endregion


			#region | ENABLED / VISIBLE | 

			// All three conditions must hold. When they fail, the toggle is hidden but its checked
			// state is left as it is.
			bool ShowOverlapOption = JobType.ShowOverlapOptionWhenTwoColorsArePresent &&
				Vessel.ImageChannels.Colors.Collects2Colors &&
				IsFluorColorAnalysis;

			if(ShowOverlapOption)
			{
				_overlapLabelControl.Visible = true;
				_overlapToggleSwitch.Visible = true;

				// Phase is not counted; overlap concerns colour channels only. For example, colour
				// 1 and colour 3 checked gives 2, so the toggle is enabled.
				int NumChannels = new[] { AnalyzeColor1, AnalyzeColor2, AnalyzeColor3 }
					.Where(p => p)
					.Count();
				bool ShowOverlapOptions = NumChannels >= 2;

				if(ShowOverlapOptions)
				{
					_overlapToggleSwitch.Enabled = true;
				}

				else
				{
					// Unchecking here stops a disabled toggle from keeping an earlier Yes. For
					// example, if colour 1 and colour 2 were checked with overlap on and colour 2
					// is cleared, the count drops to 1 and overlap is reset.
					_overlapToggleSwitch.Enabled = false;
					_overlapToggleSwitch.Checked = false;
				}
			}

			else
			{
				_overlapLabelControl.Visible = false;
				_overlapToggleSwitch.Visible = false;
			}

			#endregion
		}


		/// <summary>
		///		Initializes enabled and check state of check boxes.
		/// </summary>
		private void InitializeCheckBoxes()
		{
			#region | SETUP | 

			Cube Cube = Vessel.OpticsConfig.Cube;

			bool IsFluorColorAnalysis = JobType
				.ShowColorsIfCollected(Vessel.AcquisitionType());

			#endregion


			#region | COLOR 1 - 3 | 

			// Colour boxes apply only when the cube has colour and the job type shows colours for
			// this acquisition type. Otherwise all three are hidden and unchecked, so the
			// AnalyzeColor properties read false.
			if(Cube.HasColor && IsFluorColorAnalysis)
			{
				InitializeColorChannelCheckBox(
					cb: _color1CheckBox, 
					ch: Vessel.ImageChannels.Colors.Color1, 
					cc: Cube.Colors.Color1,
					isRequired: JobType.IsColor1Required
				);

				InitializeColorChannelCheckBox(
					cb: _color2CheckBox, 
					ch: Vessel.ImageChannels.Colors.Color2, 
					cc: Cube.Colors.Color2,
					isRequired: JobType.IsColor2Required
				);

				// The third colour exists only on a three-colour cube.
				if(Cube.Is3ColorCube)
				{
					InitializeColorChannelCheckBox(
						cb: _color3CheckBox,
						ch: Vessel.ImageChannels.Colors.Color3,
						cc: Cube.Colors.Color3,
						isRequired: JobType.IsColor3Required
					);
				}

				else
				{
					_color3CheckBox.Visible = false;
					_color3CheckBox.Checked = false;
				}
			}

			else
			{
				_color1CheckBox.Visible = false;
				_color1CheckBox.Checked = false;

				_color2CheckBox.Visible = false;
				_color2CheckBox.Checked = false;

				_color3CheckBox.Visible = false;
				_color3CheckBox.Checked = false;
			}

			// overlap check box
			UpdateOverlapCheckboxState();

			#endregion


			#region | PHASE | 

			// deal with no phase Analysis
			if(!JobType.SupportsPhaseForProcessing)
			{
				// The early return skips the collected-phase check, so job types without phase
				// support never throw here.
				_phaseCheckBox.Checked = false;
				_phaseCheckBox.Enabled = false;
				_phaseCheckBox.Visible = false;
				return;
			}

			ScanImageChannel PhaseChannel = Vessel.ImageChannels.Phase;
			if(PhaseChannel.GetCollected())
			{
				// A collected phase channel starts checked and is locked when the job type
				// requires it.
				_phaseCheckBox.Checked = true;
				_phaseCheckBox.Enabled = !JobType.IsPhaseRequired;
				_phaseCheckBox.Visible = true;
			}

			else
			{
				// unpairable
				const string COLLECTION_FOR_REQUIRED_PHASE = "" +
					"You may not pair a vessel that does not collect phase " +
					"with Analysis '{0}' which requires phase.";
				string MESSAGE_FOR_REQUIRED_PHASE = string.Format(
					COLLECTION_FOR_REQUIRED_PHASE, 
					JobType.DisplayName
				);
				// A vessel without phase cannot serve a job type that requires phase. The
				// exception leaves LoadContext after the colour boxes are already set up.
				if(JobType.IsPhaseRequired)
				{
					throw new InvalidOperationException(MESSAGE_FOR_REQUIRED_PHASE);
				}

				else
				{
					// disable
					_phaseCheckBox.Checked = false;
					_phaseCheckBox.Enabled = false;
					_phaseCheckBox.Visible = false;
				}
			}

			#endregion
		}


		/// <summary>
		///		Initializes the check, enabled and visible state of a color image channel checkbox.
		/// </summary>
		/// <param name="cb">The check box to initialize.</param>
		/// <param name="ch">The associated channel.</param>
		/// <param name="cc">The associated cube color.</param>
		/// <param name="isRequired">
		///		true if the channel is required for Analysis; otherwise, false.
		/// </param>
		private void InitializeColorChannelCheckBox(
			SnCheckEdit cb, 
			ScanImageChannel ch, 
			CubeColor cc,
			bool isRequired
		){
			bool IsCollected = ch.GetCollected();

			cb.Checked = IsCollected;
			// A channel that was not collected is hidden and unchecked. A required collected
			// channel stays checked but locked. Only collected, optional channels can be toggled.
			cb.Enabled = IsCollected && !isRequired;
			cb.Visible = IsCollected;

			cb.Text = this.Vessel.AcquisitionType().GetCubeColorDisplayName(cc);
		}

		#endregion





		#region | PROPERTIES | 

		/// <summary>
		///		Gets a value indicating whether or not to Analysis the
		///		phase channel.
		/// </summary>
		public bool AnalyzePhase => _phaseCheckBox.Checked;



		/// <summary>
		///		Gets a value indicating whether or not to Analysis the
		///		color 1 channel.
		/// </summary>
		public bool AnalyzeColor1 => _color1CheckBox.Checked;



		/// <summary>
		///		Gets a value indicating whether or not to Analysis the
		///		color 2 channel.
		/// </summary>
		public bool AnalyzeColor2 => _color2CheckBox.Checked;


		/// <summary>
		///		Gets a value indicating whether or not to Analysis the
		///		color 3 channel.
		/// </summary>
		public bool AnalyzeColor3 => _color3CheckBox.Checked;



		/// <summary>
		///		Gets a value indicating whether or not to overlap color channels.
		/// </summary>
		public bool Overlap => _overlapToggleSwitch.Checked;

		#endregion




		#region | METHODS | 

		#region | PUBLIC | 





		/// <summary>
		///		Gets the selected channel combination.
		/// </summary>
		public BasicChannelSelections GetChannelSelections() => new BasicChannelSelections(
			AnalyzeColor1, AnalyzeColor2, AnalyzeColor3, AnalyzePhase
		);







		#endregion

		#endregion


	}
}
