/*
 * Wraps a date tree in a panel with a range-type combo box, start and end selectors, and step
 * buttons, keeping all of them in step with the tree. The combo box sets RangeMode, which pushes
 * the mode to the tree and sets the end-boundary colour. The tree's StartChanged, EndChanged,
 * RangeChanged and RangeModeChanged events flow back through private handlers. Those handlers
 * refresh the labels, button states and scan-count text and then re-raise the events with this
 * control as sender. The start and end check boxes act as a radio pair that picks which boundary
 * the tree edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solletra;
using Solletra.FlowControl;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using Solletra.Win.Helpers;
using Solletra.IncuCyte.Win.DomainModelEditors.DateTrees;

namespace Solletra.IncuCyte.Win
{
	/// <summary>
	/// A <see cref="RangeDateTree">RangeDateTree</see> with added buttons
	/// allowing the user to modify the selected date(s).
	/// </summary>
	public partial class RangeDateTreeWithButtons : IcControlBase, ICollaborateWithMode 
	{
		#region Constructors ===============================================
		public RangeDateTreeWithButtons()
		{
			// Re-places the start label and buttons on every layout pass, because their placement
			// depends on how tall the tree has become.
			this.Layout += new LayoutEventHandler(LayoutControls);

			// Must exist before RangeModeOptionsCode is set on the next line. That setter rebuilds
			// the combo box inside a Mute on this object.
			RangeTypeChangedObservation = new Muteable {  };

			// Builds the mode options and fills the range-type combo box straight away, so the
			// control is usable before LoadTimes is called.
			this.RangeModeOptionsCode = ModeCodeDefault;

			// Goes through the private setter, so the start label and the tree get the same
			// colour.
			this.StartBackColor = Color.FromArgb( 134, 175, 222 );
			this.EndBackColor = EndColorDefault;
		}
		#endregion

		#region Events =====================================================
		/// <summary>
		/// Each event is re-raised from the matching tree handler with this control as sender,
		/// after the buttons and labels have been refreshed.
		/// </summary>
		public event EventHandler StartChanged, EndChanged, RangeChanged, RangeModeChanged;
		#endregion

		#region Publics ====================================================
		#region ICollaborateWithMode Members
		[Browsable(false)]
		public bool IsEndSelected { get { return radEnd.Checked; } }

		[Browsable(false)]
		public bool IsStartSelected { get { return radStart.Checked; } }

		[Browsable(true), DefaultValue(ModeCodeDefault), Category("Behavior"), Description( "TODO" )]
		public RangeModeOptionsCode RangeModeOptionsCode
		{
			get
			{
				// Falls back to the default code when no options object has been built yet.
				return this.RangeModeOptions == null ?
					ModeCodeDefault :
						this.RangeModeOptions.Code;
			}
			set
			{
				// Every assignment rebuilds the combo box's item list, so the set of allowed modes
				// follows the new options at once.
				this.RangeModeOptions = value.ToMode();
				ManageRangeModeComboBox();
			}
		}

		private RangeModeOptions RangeModeOptions { get; set; }
		#endregion

		[Browsable(true), DefaultValue(RangeMode.Range), Category("Behavior"),
		Description("Get or set the RangeMode.")]
		public RangeMode RangeMode
		{
			get
			{
				return this.rangeDateTree.RangeMode;
			}
			set
			{
				// Modes other than Range and OpenEnded leave the end colour unchanged.
				switch ( value )
				{
					case RangeMode.Range:
						this.EndBackColor = EndColorDefault;
						break;
					case RangeMode.OpenEnded:
						this.EndBackColor = OpenEndedEndColor;
						break;
				}
				// Read before the tree is updated, because the getter reads the tree's current
				// mode.
				bool wasOpenEnded = this.RangeMode.IsOpenEnded();
				this.rangeDateTree.RangeMode = value;
				// The end label shows a trailing ellipsis only in open-ended mode. Leaving
				// open-ended mode therefore needs the label rebuilt without it.
				if ( wasOpenEnded )
				{
					SetEndTimeLabelText();
				}
			}
		}
		[Browsable(true), DefaultValue(false), Category("Behavior"),
		Description("If true include and select list item 'Choose...'. 'Choose...' is removed " +
			"from the list once an item is selected. Considered only during LoadTimes (changes in " +
			"between LoadTimes have no effect). Default is false.")]
		public Boolean ExplicitInitialRangeModeSelection { get; set; }

		/// <summary>
		/// Rebuilds the range-type items from scratch. First it clears them, then adds the optional
		/// "Choose..." entry, then adds the RangeMode values not excluded by the current options,
		/// sorted. Tag is used as a marker that the "Choose..." entry is still present.
		/// </summary>
		private void ManageRangeModeComboBox()
		{
			// While muted, the selection handler returns early. Otherwise clearing the items could
			// reach that handler with no ComboBoxEnumItem selected, and it would throw.
			using ( new Mute( this.RangeTypeChangedObservation ) )
			{
				this._rangeType.ClearItemsSetSelectedNull();
				this._rangeType.Tag = null;
			}

			// The items stay cleared, so HasRangeModeSelection reports false for these option
			// codes.
			if ( this.RangeModeOptions.Code.AlwaysHidesRangeTypeComboBox() )
			{
				this._rangeType.Visible = false;
				return;
			}

			if ( this.ExplicitInitialRangeModeSelection )
			{
				var chooseOneItem = new ChooseOneComboBoxItem();
				this._rangeType.Properties.Items.Add( chooseOneItem );
				// Marks that the first real selection must remove this entry and re-enable the
				// tree.
				this._rangeType.Tag = chooseOneItem;
			}

			var comboBoxEditHelper = new ComboBoxEditHelper();
			var exclusions = new List<Enum>();
			// The options object fills the exclusion list, and it is passed this control, so it
			// can use the control's state.
			this.RangeModeOptions.AddLoadExclusions( exclusions, this );
			comboBoxEditHelper.LoadDescribedEnumValuesAsComboBoxItems(
				this._rangeType,
				typeof( RangeMode ),
				exclusions,
				true/* sort */,
				false );

			this.RangeModeOptions.RangeTypeVisible( this._rangeType, this );
		}

		/// <summary>
		/// Gets the firstDate in the tree.
		/// </summary>
		[Browsable( false )]
		public System.DateTime FirstDate
		{
			get { return this.rangeDateTree.FirstDate; }
		}

		/// <summary>
		/// Gets the lastDate in the tree.
		/// </summary>
		[Browsable( false )]
		public System.DateTime LastDate
		{
			get { return this.rangeDateTree.LastDate; }
		}

		/// <summary>
		/// Gets or sets the start date.
		/// </summary>
		/// <value>The start date.</value>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public System.DateTime Start
		{
			get { return this.rangeDateTree.Start; }
			set { this.rangeDateTree.Start = value; }
		}

		/// <summary>
		/// Gets or sets the end date
		/// </summary>
		/// <value>The end date</value>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public System.DateTime End
		{
			get { return this.rangeDateTree.End; }
			set { this.rangeDateTree.End = value; }
		}
		/// <summary>
		/// Clears out any existing time points removing any selection.
		/// </summary>
		public void Clear()
		{
			this.rangeDateTree.Clear();
		}

		/// <summary>
		/// Sets the available selection to the input sequence of <see cref="DateTime">DateTimes</see>.
		/// </summary>
		/// <param name="times">The times.</param>
		public void LoadTimes( IEnumerable<System.DateTime> times )
		{
			// Suspends layout and batches updates around the adds. The combo box is rebuilt
			// afterwards, which is why ExplicitInitialRangeModeSelection takes effect only here.
			SuspendTreeLayout();
			Clear();
			BeginTreeUpdate();
			foreach ( System.DateTime t in times )
			{
				this.rangeDateTree.Add( t );
			}
			EndTreeUpdate();
			ResumeTreeLayout();
			ManageRangeModeComboBox();
		}
		/// <summary>
		/// Expands all nodes
		/// </summary>
		public void ExpandAll()
		{
			this.rangeDateTree.ExpandAll();
		}
		/// <summary>
		/// Gets the number of nodes in the tree.
		/// </summary>
		[Browsable( false )]
		public int TreeNodeCount
		{
			get { return this.rangeDateTree.Count; }
		}
		/// <summary>
		/// Gets <see cref="DateTime">DateTimes</see> representing the selection.
		/// </summary>
		/// <returns>A sequence of <see cref="DateTime"/>.</returns>
		public IEnumerable<System.DateTime> GetDatesInRange()
		{
			return this.rangeDateTree.GetDatesInRange();
		}

		/// <summary>
		/// Gets all of the contents of the tree.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<System.DateTime> GetAllDatesInTree()
		{
			return this.rangeDateTree.GetAllDatesInTree();
		}

		/// <summary>
		/// Suspends the tree layout.
		/// </summary>
		/// <remarks>
		/// No performance improvement is achieved over BeginTreeUpdate/EndUpdate
		/// during bulk loading.
		/// </remarks>
		public void SuspendTreeLayout()
		{
			this.rangeDateTree.SuspendLayout();
		}

		/// <summary>
		/// Resumes the tree layout after SuspendTreeLayout.
		/// </summary>
		public void ResumeTreeLayout()
		{
			this.rangeDateTree.ResumeLayout();
		}

		/// <summary>
		/// Begins a groups tree updates so that they are processed more
		/// efficiently.
		/// </summary>
		public void BeginTreeUpdate()
		{
			this.rangeDateTree.BeginUpdate();
		}

		/// <summary>
		/// Ends a tree update so the tree controller can recalculate and
		/// calibrate itself accordingly.
		/// </summary>
		public void EndTreeUpdate()
		{
			this.rangeDateTree.EndUpdate();
		}

		/// <summary>
		/// Previous, Next and ContainsDateTime only forward to the inner tree.
		/// </summary>
		public DateTime Previous( DateTime dt )
		{
			return this.rangeDateTree.Previous( dt );
		}

		public DateTime Next( DateTime dt )
		{
			return this.rangeDateTree.Next( dt );
		}

		public bool ContainsDateTime( DateTime dt )
		{
			return rangeDateTree.ContainsDateTime( dt );
		}
		#endregion

		#region Privates ===================================================
		/// <summary>
		/// Stores the colour and copies it to the start label and the tree, so the three always
		/// match.
		/// </summary>
		Color StartBackColor
		{
			get
			{
				return this.startBackColor;
			}
			set
			{
				this.startBackColor = value;
				this.lblRangeStart.BackColor = value;
				this.rangeDateTree.StartBackColor = value;
			}
		}
		Color startBackColor;

		/// <summary>
		/// Kept in step with the end label and the tree. RangeMode swaps it between the default and
		/// open-ended colours.
		/// </summary>
		Color EndBackColor
		{
			get { return this.endBackColor; }
			set
			{
				this.endBackColor = value;
				this.lblRangeEnd.BackColor = value;
				this.rangeDateTree.EndBackColor = value;
			}
		}
		Color endBackColor;

		/// <summary>
		/// While "Choose..." is selected, everything is disabled. Otherwise the end controls show
		/// only in Range and OpenEnded modes, and end selection is possible only in Range. Each
		/// step button is enabled only when a neighbouring date exists in that direction.
		/// </summary>
		private void UpdateNavigationButtons()
		{
			if ( this._rangeType.SelectedItem is ChooseOneComboBoxItem )
			{
				DisableForChooseOne();
				return;
			}
			this.radStart.Enabled = true;
			bool isSplitMode = this.RangeMode == RangeMode.Range || this.RangeMode == RangeMode.OpenEnded;
			this.radEnd.Visible = isSplitMode;
			this.radEnd.Enabled = this.RangeMode == RangeMode.Range;
			this.btnEndPrev.Visible = isSplitMode;
			this.btnEndNext.Visible = isSplitMode;
			this.lblRangeEnd.Visible = isSplitMode;

			switch ( this.RangeMode )
			{
				case RangeMode.SingleTime:
					this.btnStartPrev.Enabled = ( this.rangeDateTree.Start > this.rangeDateTree.FirstDate );
					this.btnStartNext.Enabled = ( this.rangeDateTree.Start < this.rangeDateTree.LastDate );
					this.radStart.Text = "Single Time";
					break;
				case RangeMode.Range:
					// In Range mode, an inward step needs more than two dates in range. With three
					// dates, start can step forward and end can step back; with two, both inward
					// buttons are disabled.
					var itemCount = this.rangeDateTree.GetDatesInRange().Count();
					this.btnStartPrev.Enabled = ( this.rangeDateTree.Start > this.rangeDateTree.FirstDate );
					this.btnStartNext.Enabled = ( itemCount > 2 );
					this.btnEndPrev.Enabled = ( itemCount > 2 );
					this.btnEndNext.Enabled = ( this.rangeDateTree.End < this.rangeDateTree.LastDate );
					this.radStart.Text = "Start Time";
					this.radEnd.Text = "End Time";
					break;
				case RangeMode.OpenEnded:
					this.btnStartPrev.Enabled = ( this.rangeDateTree.Start > this.rangeDateTree.FirstDate );
					this.btnStartNext.Enabled = ( this.rangeDateTree.Start < this.rangeDateTree.LastDate );
					// The open end is not moved by the buttons in this mode.
					this.btnEndPrev.Enabled = false;
					this.btnEndNext.Enabled = false;
					this.radStart.Text = "Start Time";
					this.radEnd.Text = "Open End Time";
					break;
			}
		}

		/// <summary>
		/// Also disables the tree itself. Only the first real combo selection re-enables it.
		/// </summary>
		private void DisableForChooseOne()
		{
			this.rangeDateTree.Enabled = false;
			this.radStart.Enabled = false;
			this.btnStartPrev.Enabled = false;
			this.btnStartNext.Enabled = false;
			this.radEnd.Enabled = false;
			this.btnEndPrev.Enabled = false;
			this.btnEndNext.Enabled = false;
		}

		/// <summary>
		/// Selects a starting date.
		/// </summary>
		private void SelectStartDate( DateTime dt )
		{
			this.rangeDateTree.Start = dt;
		}

		/// <summary>
		/// Selects an ending date.
		/// </summary>
		/// <param name="dt"></param>
		private void SelectEndDate( DateTime dt )
		{
			this.rangeDateTree.End = dt;
		}

		/// <summary>
		/// Moves the start to the tree's previous date. UpdateNavigationButtons disables this
		/// button when start already equals FirstDate.
		/// </summary>
		private void btnStartPrev_Click( object sender, EventArgs e )
		{
			SelectStartDate( this.rangeDateTree.Previous( this.rangeDateTree.Start ) );
		}

		/// <summary>
		/// With the tree's Next, the button is enabled only under the same rules as above.
		/// </summary>
		private void btnStartNext_Click( object sender, EventArgs e )
		{
			SelectStartDate( this.rangeDateTree.Next( this.rangeDateTree.Start ) );
		}

		private void btnEndPrev_Click( object sender, EventArgs e )
		{
			SelectEndDate( this.rangeDateTree.Previous( this.rangeDateTree.End ) );
		}

		private void btnEndNext_Click( object sender, EventArgs e )
		{
			SelectEndDate( this.rangeDateTree.Next( this.rangeDateTree.End ) );
		}

		/// <summary>
		/// Keeps the two check boxes exclusive. Setting the other box fires its handler, which sets
		/// this box to the value it already has, so the chain stops after one round.
		/// </summary>
		private void radStart_CheckedChanged( object sender, EventArgs e )
		{
			if ( this.radStart.Checked )
			{
				this.radEnd.Checked = false;
				this.rangeDateTree.SelectedBoundry = SelectedBoundry.Start;
			}
			else
			{
				this.radEnd.Checked = true;
				this.rangeDateTree.SelectedBoundry = SelectedBoundry.End;
			}
		}

		private void radEnd_CheckedChanged( object sender, EventArgs e )
		{
			if ( this.radEnd.Checked )
			{
				this.radStart.Checked = false;
				this.rangeDateTree.SelectedBoundry = SelectedBoundry.End;
			}
			else
			{
				this.radStart.Checked = true;
				this.rangeDateTree.SelectedBoundry = SelectedBoundry.Start;
			}
		}

		/// <summary>
		/// Gives two lines: the short date, then the hour and minute with an AM/PM designator. When
		/// ellipse is true, "..." follows to mark an open end.
		/// </summary>
		private string displayTime( DateTime date, bool ellipse )
		{
			var sb = new StringBuilder();
			sb.Append( date.ToShortDateString() );
			sb.AppendLine();
			sb.AppendFormat( date.ToString( "h:mm tt" ) );

			if ( ellipse )
			{
				sb.Append( "..." );
			}

			return sb.ToString();
		}

		/// <summary>
		/// Buttons are refreshed first. Checking radEnd then sets the tree's selected boundary to
		/// End through the radio handler.
		/// </summary>
		private void rangeDateTree_EndChanged( object RangeDateTree, EventArgs e )
		{
			UpdateNavigationButtons();
			this.radEnd.Checked = true;
			this.radStart.Checked = false;
			SetEndTimeLabelText();
			if ( this.EndChanged != null )
			{
				this.EndChanged( this, e );
			}
		}

		private void SetEndTimeLabelText()
		{
			// DateTime.MaxValue is treated as "no end chosen", and DateTime.MinValue plays the
			// same role for the start label below.
			this.lblRangeEnd.Text = ( this.rangeDateTree.End != DateTime.MaxValue ) ?
				displayTime( this.rangeDateTree.End, this.RangeMode.IsOpenEnded() ) :
					"Range End \nNot Set";
		}

		/// <summary>
		/// Mirrors the end handler for the start boundary.
		/// </summary>
		private void rangeDateTree_StartChanged( object RangeDateTree, EventArgs e )
		{
			UpdateNavigationButtons();
			this.radEnd.Checked = false;
			this.radStart.Checked = true;

			this.lblRangeStart.Text = ( this.rangeDateTree.Start != DateTime.MinValue ) ?
				displayTime( this.rangeDateTree.Start, false ) :
					"Range Start Not Set";
			if ( this.StartChanged != null )
			{
				this.StartChanged( this, e );
			}
		}

		private void rangeDateTree_RangeModeChanged( object sender, EventArgs e )
		{
			UpdateNavigationButtons();
			// Selects the combo item whose enum value matches the tree's new mode. This keeps the
			// combo box in step when the mode changes from the tree side.
			this._rangeType.SelectedItem = this._rangeType.Properties.Items.OfType<ComboBoxEnumItem>()
				.Where( item => (RangeMode)item.value == this.rangeDateTree.RangeMode )
				.FirstOrDefault();
			// Any mode change returns editing to the start boundary.
			this.radStart.Checked = true;
			if ( this.RangeModeChanged != null )
			{
				this.RangeModeChanged( this, e );
			}
		}

		/// <summary>
		/// Shows the number of dates in range with a mode-dependent suffix, or clears the text when
		/// the range is empty. In open-ended mode, 1 date gives "1 scan..." and 5 give "5
		/// scans...".
		/// </summary>
		private void SetRangeDescription()
		{
			IEnumerable<DateTime> datesInRange = this.rangeDateTree.GetDatesInRange();

			if ( datesInRange.Any() )
			{
				int scanCount = datesInRange.Count();
				var text = new StringBuilder();
				text.Append( scanCount );

				switch ( this.RangeMode )
				{
					case RangeMode.Range:
						text.Append( " scans" );
						break;
					case RangeMode.SingleTime:
						text.Append( " scan" );
						break;
					case RangeMode.OpenEnded:
						var s = ( scanCount == 1 ) ? "" : "s";
						text.AppendFormat( " scan{0}...", s );
						break;
					default:
						// Throws for any RangeMode value not handled in the cases above.
						throw new UnexpectedCaseException(
							"RangeDateTreeWithButtons.GetScanDescriptionSuffix: " +
							"unexpected RangeMode '{0}'.", this.RangeMode );
				}
				this._treeInfoTextBox.Text = text.ToString();
			}
			else // Nothing in range : wipe out text.
			{
				this._treeInfoTextBox.Text = null;
			}
		}

		private void rangeDateTree_RangeChanged( object sender, EventArgs e )
		{
			SetRangeDescription();
			if ( this.RangeChanged != null )
			{
				this.RangeChanged( this, e );
			}
		}

		[Browsable( false )]
		public bool HasRangeModeSelection
		{
			// False while the list is empty or "Choose..." is selected.
			get { return this._rangeType.SelectedItem is ComboBoxEnumItem; }
		}

		static readonly Color EndColorDefault = Color.FromArgb( 249, 174, 174 );
		static readonly Color OpenEndedEndColor = Color.FromArgb( 128, 128, 0 );
		/// <summary>
		/// Used both as the DefaultValue of RangeModeOptionsCode and as its fallback when no
		/// options exist.
		/// </summary>
		private const RangeModeOptionsCode ModeCodeDefault = RangeModeOptionsCode.ExcludeOpenEnded;

		private Muteable RangeTypeChangedObservation { get; set; }

		/// <summary>
		/// Ignored while the combo box is being rebuilt. "Choose..." disables the controls, and any
		/// other item must be an enum item or the handler throws. The first real pick also removes
		/// the "Choose..." entry and re-enables the tree.
		/// </summary>
		private void _rangeType_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( this.RangeTypeChangedObservation.IsMuted )
			{
				return;
			}

			if ( this._rangeType.SelectedItem is ChooseOneComboBoxItem )
			{
				DisableForChooseOne();
				return;
			}
			
			var comboBoxEnumItem = this._rangeType.SelectedItem as
				ComboBoxEnumItem;
			if ( comboBoxEnumItem == null )
			{
				throw new InvalidOperationException( "Couldn't retrieve range type selection." );
			}

			if ( this._rangeType.Tag is ChooseOneComboBoxItem ) // The first selection. 
			{
				Debug.Assert( this.ExplicitInitialRangeModeSelection );
				this._rangeType.Properties.Items.Remove( this._rangeType.Tag );
				this._rangeType.Tag = null;
				this.rangeDateTree.Enabled = true;
			}

			// Goes through the RangeMode setter, so the colours and the tree mode update together.
			this.RangeMode = (RangeMode)comboBoxEnumItem.value;
		}

		/// <summary>
		/// With the designer sizes (label 32, check box 19, button 24), the threshold is (32 + 19 +
		/// 24) × 2 = 150 pixels of tree height. Below that, the start check boxes are hidden and
		/// the label moves to the top. The gap between the label and the buttons is measured before
		/// moving and kept afterwards; it is 58 − 26 − 32 = 0 at design size.
		/// </summary>
		private void LayoutControls( object sender, LayoutEventArgs levent )
		{
			if ( this.rangeDateTree.Height < ( lblRangeStart.Height * 2 ) +
				( this.radStart.Height * 2 ) +
				( btnStartNext.Height * 2 ) )
			{
				var totalSpacing = btnStartNext.Location.Y - lblRangeStart.Location.Y - lblRangeStart.Height;
				this.lblRangeStart.Location =
					new Point( this.lblRangeStart.Location.X, this.rangeDateTree.Location.Y );
				this.btnStartNext.Location =
					new Point( this.btnStartNext.Location.X, this.lblRangeStart.Location.Y + this.lblRangeStart.Height + totalSpacing );
				this.btnStartPrev.Location =
					new Point( this.btnStartPrev.Location.X, this.btnStartNext.Location.Y );
				this.radEnd.Visible = false;
				this.radStart.Visible = false;
			}
			else
			{
				var totalSpacing = btnStartNext.Location.Y - lblRangeStart.Location.Y - lblRangeStart.Height;
				this.lblRangeStart.Location =
					new Point( this.lblRangeStart.Location.X, this.radStart.Location.Y + this.radStart.Height + totalSpacing );
				this.btnStartNext.Location =
					new Point( this.btnStartNext.Location.X, this.lblRangeStart.Location.Y + this.lblRangeStart.Height + totalSpacing );
				this.btnStartPrev.Location =
					new Point( this.btnStartPrev.Location.X, this.btnStartNext.Location.Y );
				// Uses the same visibility rule as UpdateNavigationButtons, so the end check box
				// shows only in Range and OpenEnded modes.
				this.radEnd.Visible = this.RangeMode == RangeMode.Range || this.RangeMode == RangeMode.OpenEnded;
				this.radStart.Visible = true;
			}
		}
		#endregion
	}
}
