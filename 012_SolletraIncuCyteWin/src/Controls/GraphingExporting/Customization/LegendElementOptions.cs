/*
 * Edits a DevExpress chart Legend through an accordion of editors. The constructor styles the
 * editors and hides sections the graph cannot use, fills the enum combos, attaches the change
 * handlers, and then loads the legend's current values into the editors. While values are loaded,
 * the _isInitializing flag keeps the handlers from writing back. After that, most handlers copy
 * the edited value into the legend and set IsDirty. One extra setting, whether the title follows
 * the axis title, lives outside the Legend API as JSON in Legend.Tag and is read back or rewritten
 * through _extendedProperties. Callers can capture and restore which accordion headers are
 * expanded.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Win.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.Win.Controls;
using Newtonsoft.Json;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using System;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization {

	/// <summary>
	/// The legend itself is reached through LegendElement, the tree row through Node and the owning
	/// view through CustomizationView.
	/// </summary>
	public class LegendElementOptions : Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization.LegendElementOptionsBase {

		#region Fields

		/// <summary>
		/// True only while InitializeOptions assigns editor values, so that change events raised by
		/// those assignments neither write to the legend nor set IsDirty.
		/// </summary>
		private bool _isInitializing;
		/// <summary>
		/// Parsed form of the JSON in LegendElement.Tag. SerializeExtendedProperties creates a
		/// default instance when this is null.
		/// </summary>
		private LegendExtendedProperties _extendedProperties;

		#endregion

		/// <summary>
		/// Runs none of the initialization steps, so the editors are left unstyled, unwired and
		/// unfilled.
		/// </summary>
		protected LegendElementOptions() { }

		/// <summary>
		/// Eventing is wired before InitializeOptions assigns values, so the handlers are already
		/// attached at load time and rely on _isInitializing to ignore the load. InitializeStyles
		/// runs first because it decides which accordion sections exist.
		/// </summary>
		public LegendElementOptions( GraphCustomizationView customizationView, Legend element, DevExpress.XtraTreeList.Nodes.TreeListNode node )
			: base( customizationView, element, node ) {
			InitializeStyles( );
			InitializeProperties( );
			InitializeEventing( );
			InitializeOptions( );
		}

		#region Events

		/// <summary>
		/// Raised only when the user toggles the use-axis-title box after loading. It fires before
		/// the memo is enabled or disabled and before Tag is rewritten, but UseAxisTitle already
		/// returns the new state.
		/// </summary>
		public event EventHandler UseAxisTitleChanged;

		#endregion

		#region Properties

		/// <summary>
		/// Reads the checkbox directly. When the title section is unsupported, InitializeOptions
		/// never sets the box, so this keeps the editor's initial state.
		/// </summary>
		public bool UseAxisTitle {
			get { return _titleUseAxisTextCheckEdit.Checked; }
		}

		/// <summary>
		/// Goes through EditValue, so outside initialization, and with the title handler attached,
		/// OnLegendTitleTextChanged copies the text to the legend title and the tree node and marks
		/// the panel dirty.
		/// </summary>
		public string TitleText {
			set { _titleMemoEdit.EditValue = value; }
		}

		private bool SupportsLegendTitle {
			get { return CustomizationView.ParentGraph.SupportsSeriesGroupings; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Builds the two optional sections. The Title section is removed from the accordion when
		/// the parent graph lacks series groupings. The dose-response section is removed unless all
		/// three checks below pass.
		/// </summary>
		private void InitializeStyles( ) {
			_optionsAccordionControl.ApplyStandardLookAndFeel( );
			_generalLayoutControl.ApplyStandardLookAndFeel( );
			_layoutLayoutControl.ApplyStandardLookAndFeel( );
			_legendVisibleCheckEdit.ApplyStandardLookAndFeel( );
			if ( SupportsLegendTitle ) {
				_rootTitleLayoutControlGroup.ApplyStandardLookAndFeel( );
				_titleVisibleCheckEdit.ApplyStandardLookAndFeel( );
				_titleMemoEdit.ApplyStandardLookAndFeel( removeBorder: false );
				_titleUseAxisTextCheckEdit.ApplyStandardLookAndFeel( );
			}
			else {
				_optionsAccordionControl.Elements.Remove( _titleHeaderAccordionControlElement );
			}
			_verticalAlignmentImageComboBoxEdit.ApplyStandardLookAndFeel( );
			_horizontalAlignmentImageComboBoxEdit.ApplyStandardLookAndFeel( );
			_directionImageComboBoxEdit.ApplyStandardLookAndFeel( );

			// Recomputes only the width and keeps the designer height of 34. The width term uses
			// ControlMinSize.Height, and the result replaces the designer width of 77. It is the
			// 50 pixel caption width plus the text gap, the padding width, the spacing width and
			// the control's minimum height.
			_backColorLayoutControlItem.MinSize = new Size(
				_backColorLayoutControlItem.TextSize.Width +
				_backColorLayoutControlItem.TextToControlDistance +
				_backColorLayoutControlItem.Padding.Width +
				_backColorLayoutControlItem.Spacing.Width +
				_backColorLayoutControlItem.ControlMinSize.Height,
				_backColorLayoutControlItem.MinSize.Height
			);
			// The section is kept only for a DoseResponseGraphViewModel parent that has at least
			// one fit-marker item and no "NonConvergent" item. For example, items TopPlateau and
			// EC50 keep it, but adding NonConvergent removes it.
			var parentIsDoseResponse = CustomizationView.ParentGraph is DoseResponseGraphViewModel;
			// EC50 counts toward keeping the section even though no checkbox below controls it.
			var containsMarker = LegendElement.CustomItems.AsEnumerable( ).OfType<CustomLegendItem>( ).Where(
				c => new[ ] { "TopPlateau", "BottomPlateau", "HillSlope", "RSquared", "EC50" }.Contains( c.Name )
			).Any( );
			var containsNonConvergentMarker = LegendElement.CustomItems.AsEnumerable( ).OfType<CustomLegendItem>( ).Where(
				c => c.Name == "NonConvergent"
			).Any( );
			if ( parentIsDoseResponse && containsMarker && !containsNonConvergentMarker ) {
				_topPlateauCheckEdit.ApplyStandardLookAndFeel( );
				_bottomPlateauCheckEdit.ApplyStandardLookAndFeel( );
				_hillSlopeCheckEdit.ApplyStandardLookAndFeel( );
				_rSquaredCheckEdit.ApplyStandardLookAndFeel( );
			}
			else {
				_optionsAccordionControl.Elements.Remove( _doseResponseHeaderAccordionControlElement );
			}
		}

		/// <summary>
		/// The combos hold the enum values themselves, which is what lets the alignment and
		/// direction handlers cast EditValue straight to the enum.
		/// </summary>
		private void InitializeProperties( ) {
			_verticalAlignmentImageComboBoxEdit.Properties.Items.AddEnum<LegendAlignmentVertical>( );
			_horizontalAlignmentImageComboBoxEdit.Properties.Items.AddEnum<LegendAlignmentHorizontal>( );
			_directionImageComboBoxEdit.Properties.Items.AddEnum<LegendDirection>( );

			_backColorPicker.SetSuperTip( "Click to change the legend back color" );
		}

		/// <summary>
		/// Title handlers are attached only when the Title section exists. The four dose-response
		/// handlers are attached even when their section was removed.
		/// </summary>
		private void InitializeEventing( ) {
			_legendVisibleCheckEdit.CheckedChanged += OnLegendVisibleChanged;
			_backColorPicker.ColorChanged += OnLegendBackColorChanged;
			if ( SupportsLegendTitle ) {
				_titleVisibleCheckEdit.CheckedChanged += OnLegendTitleVisibleChanged;
				_titleMemoEdit.EditValueChanged += OnLegendTitleTextChanged;
				_titleUseAxisTextCheckEdit.CheckedChanged += OnLegendTitleUseAxisTitleTextChanged;
			}
			_topPlateauCheckEdit.CheckedChanged += OnTopPlateauChanged;
			_bottomPlateauCheckEdit.CheckedChanged += OnBottomPlateauChanged;
			_hillSlopeCheckEdit.CheckedChanged += OnHillSlopeChanged;
			_rSquaredCheckEdit.CheckedChanged += OnRSquaredChanged;
			_verticalAlignmentImageComboBoxEdit.EditValueChanged += OnVerticalAlignmentChanged;
			_horizontalAlignmentImageComboBoxEdit.EditValueChanged += OnHorizontalAlignmentChanged;
			_directionImageComboBoxEdit.EditValueChanged += OnDirectionChanged;
		}

		/// <summary>
		/// Loads the legend into the editors. Deserialization comes first so that
		/// _extendedProperties is set before UseAxisTitle is read from it.
		/// </summary>
		protected override void InitializeOptions( ) {
			_isInitializing = true;
			DeserializeExtendedProperties( );
			// Any state other than False shows as checked. A legend whose Visibility is Default
			// therefore appears visible.
			_legendVisibleCheckEdit.Checked = LegendElement.Visibility != DefaultBoolean.False;
			_backColorPicker.Color = LegendElement.BackColor;
			_legendFontOptions.InitializeFontOptions( LegendElement.Font, LegendElement.TextColor, OnLegendFontOptionsChanged );
			if ( SupportsLegendTitle ) {
				_titleVisibleCheckEdit.Checked = LegendElement.Title.Visible;
				_titleMemoEdit.Text = LegendElement.Title.Text;
				_titleFontOptions.InitializeFontOptions( LegendElement.Title.Font, LegendElement.Title.TextColor, OnLegendTitleFontOptionsChanged );
				_titleUseAxisTextCheckEdit.Checked = _extendedProperties.UseAxisTitle;
			}
			// Uses the first custom item with this name, and the box is checked only if both its
			// marker and its text are visible. When no item matches, FirstOrDefault yields false.
			// The same rule applies to the three boxes below.
			_topPlateauCheckEdit.Checked = LegendElement.CustomItems.AsEnumerable( ).OfType<CustomLegendItem>( ).Where(
				p => p.Name == "TopPlateau"
			 ).Select(
				f => f.MarkerVisible && f.TextVisible
			 ).FirstOrDefault( );
			_bottomPlateauCheckEdit.Checked = LegendElement.CustomItems.AsEnumerable( ).OfType<CustomLegendItem>( ).Where(
				p => p.Name == "BottomPlateau"
			 ).Select(
				f => f.MarkerVisible && f.TextVisible
			 ).FirstOrDefault( );
			_hillSlopeCheckEdit.Checked = LegendElement.CustomItems.AsEnumerable( ).OfType<CustomLegendItem>( ).Where(
				p => p.Name == "HillSlope"
			 ).Select(
				f => f.MarkerVisible && f.TextVisible
			 ).FirstOrDefault( );
			_rSquaredCheckEdit.Checked = LegendElement.CustomItems.AsEnumerable( ).OfType<CustomLegendItem>( ).Where(
				p => p.Name == "RSquared"
			 ).Select(
				f => f.MarkerVisible && f.TextVisible
			 ).FirstOrDefault( );
			_verticalAlignmentImageComboBoxEdit.EditValue = LegendElement.AlignmentVertical;
			_horizontalAlignmentImageComboBoxEdit.EditValue = LegendElement.AlignmentHorizontal;
			_directionImageComboBoxEdit.EditValue = LegendElement.Direction;
			_isInitializing = false;
		}

		/// <summary>
		/// Captures only the General, Title and Layout headers. The dose-response header's expanded
		/// state is not included.
		/// </summary>
		public LegendElementAccordionState GetAccordionState( ) {
			return new LegendElementAccordionState {
				GeneralHeaderExpanded = _generalHeaderAccordionControlElement.Expanded,
				TitleHeaderExpanded = _titleHeaderAccordionControlElement.Expanded,
				LayoutHeaderExpanded = _layoutHeaderAccordionControlElement.Expanded
			};
		}

		/// <summary>
		/// A null state throws. The Title header's Expanded flag is set even when InitializeStyles
		/// removed that header from the accordion.
		/// </summary>
		public void SetAccordionState( LegendElementAccordionState accordionState ) {
			if ( accordionState == null ) {
				throw new ArgumentNullException( "accordionState" );
			}

			_generalHeaderAccordionControlElement.Expanded = accordionState.GeneralHeaderExpanded;
			_titleHeaderAccordionControlElement.Expanded = accordionState.TitleHeaderExpanded;
			_layoutHeaderAccordionControlElement.Expanded = accordionState.LayoutHeaderExpanded;
		}

		#region Control Event Handlers

		/// <summary>
		/// Writes only True or False, never Default. The tree node is invalidated so that its row
		/// redraws with the new visibility.
		/// </summary>
		private void OnLegendVisibleChanged( object sender, EventArgs e ) {
			if ( _isInitializing ) {
				return;
			}

			LegendElement.Visibility = _legendVisibleCheckEdit.Checked ? DefaultBoolean.True : DefaultBoolean.False;
			Node.TreeList.InvalidateNode( Node );
			IsDirty = true;
		}

		/// <summary>
		/// Takes no arguments because the picker's ColorChanged event passes none.
		/// </summary>
		private void OnLegendBackColorChanged( ) {
			if ( _isInitializing ) {
				return;
			}

			LegendElement.BackColor = _backColorPicker.Color;
			IsDirty = true;
		}

		private void OnLegendTitleVisibleChanged( object sender, EventArgs e ) {
			if ( _isInitializing ) {
				return;
			}

			LegendElement.Title.Visible = _titleVisibleCheckEdit.Checked;
			IsDirty = true;
		}

		/// <summary>
		/// Also writes the text into column 0 of the tree node, so the tree row label follows the
		/// title.
		/// </summary>
		private void OnLegendTitleTextChanged( object sender, EventArgs e ) {
			if ( _isInitializing ) {
				return;
			}

			LegendElement.Title.Text = _titleMemoEdit.Text;
			Node.SetValue( 0, LegendElement.Title.Text );
			IsDirty = true;
		}

		/// <summary>
		/// Disables manual title text while the axis title is used. The flag is persisted into Tag
		/// immediately, so it is saved with the legend.
		/// </summary>
		private void OnLegendTitleUseAxisTitleTextChanged( object sender, EventArgs e ) {
			if ( _isInitializing ) {
				return;
			}

			UseAxisTitleChanged?.Invoke( this, EventArgs.Empty );
			_titleMemoEdit.Enabled = !_titleUseAxisTextCheckEdit.Checked;
			_extendedProperties.UseAxisTitle = _titleUseAxisTextCheckEdit.Checked;
			SerializeExtendedProperties( );
			IsDirty = true;
		}

		/// <summary>
		/// Passed as the callback to _legendFontOptions in InitializeOptions. It receives the font
		/// and the colour together.
		/// </summary>
		private void OnLegendFontOptionsChanged( Font font, Color color ) {
			if ( _isInitializing ) {
				return;
			}

			LegendElement.Font = font;
			LegendElement.TextColor = color;
			IsDirty = true;
		}

		private void OnLegendTitleFontOptionsChanged( Font font, Color color ) {
			if ( _isInitializing ) {
				return;
			}

			LegendElement.Title.Font = font;
			LegendElement.Title.TextColor = color;
			IsDirty = true;
		}

		/// <summary>
		/// The matching items are copied to a list before they are changed, and every item with
		/// this name is updated. Setting both flags from the box keeps InitializeOptions'
		/// both-visible test in step with it. The same pattern is used for the three handlers
		/// below.
		/// </summary>
		private void OnTopPlateauChanged( object sender, EventArgs e ) {
			foreach ( var customLegendItem in
				LegendElement.CustomItems.AsEnumerable( ).OfType<CustomLegendItem>( ).Where(
					p => p.Name == "TopPlateau"
				).ToList( )
			) {
				customLegendItem.MarkerVisible = _topPlateauCheckEdit.Checked;
				customLegendItem.TextVisible = _topPlateauCheckEdit.Checked;
			}
		}

		private void OnBottomPlateauChanged( object sender, EventArgs e ) {
			foreach ( var customLegendItem in
				LegendElement.CustomItems.AsEnumerable( ).OfType<CustomLegendItem>( ).Where(
					p => p.Name == "BottomPlateau"
				).ToList( )
			) {
				customLegendItem.MarkerVisible = _bottomPlateauCheckEdit.Checked;
				customLegendItem.TextVisible = _bottomPlateauCheckEdit.Checked;
			}
		}

		private void OnHillSlopeChanged( object sender, EventArgs e ) {
			foreach ( var customLegendItem in
				LegendElement.CustomItems.AsEnumerable( ).OfType<CustomLegendItem>( ).Where(
					p => p.Name == "HillSlope"
				).ToList( )
			) {
				customLegendItem.MarkerVisible = _hillSlopeCheckEdit.Checked;
				customLegendItem.TextVisible = _hillSlopeCheckEdit.Checked;
			}
		}

		private void OnRSquaredChanged( object sender, EventArgs e ) {
			foreach ( var customLegendItem in
				LegendElement.CustomItems.AsEnumerable( ).OfType<CustomLegendItem>( ).Where(
					p => p.Name == "RSquared"
				).ToList( )
			) {
				customLegendItem.MarkerVisible = _rSquaredCheckEdit.Checked;
				customLegendItem.TextVisible = _rSquaredCheckEdit.Checked;
			}
		}

		private void OnVerticalAlignmentChanged( object sender, EventArgs e ) {
			if ( _isInitializing ) {
				return;
			}

			// The cast holds because the items were added with AddEnum<LegendAlignmentVertical>.
			// Any other item type in the combo would throw here.
			LegendElement.AlignmentVertical = (LegendAlignmentVertical)_verticalAlignmentImageComboBoxEdit.EditValue;
			IsDirty = true;
		}

		private void OnHorizontalAlignmentChanged( object sender, EventArgs e ) {
			if ( _isInitializing ) {
				return;
			}

			LegendElement.AlignmentHorizontal = (LegendAlignmentHorizontal)_horizontalAlignmentImageComboBoxEdit.EditValue;
			IsDirty = true;
		}

		private void OnDirectionChanged( object sender, EventArgs e ) {
			if ( _isInitializing ) {
				return;
			}

			LegendElement.Direction = (LegendDirection)_directionImageComboBoxEdit.EditValue;
			IsDirty = true;
		}

		#endregion

		#endregion

		#region Personalization Methods

		/// <summary>
		/// A missing or empty string in Tag is replaced by the JSON of default properties. Any
		/// exception, including malformed JSON, also falls back to serializing, so a Tag that
		/// cannot be read is overwritten.
		/// </summary>
		private void DeserializeExtendedProperties( ) {
			try {
				// A Tag holding a non-string object gives null here, and the else branch then
				// replaces that object with JSON.
				var personalizationJsonString = LegendElement.Tag as string;
				if ( !string.IsNullOrEmpty( personalizationJsonString ) ) {
					_extendedProperties = JsonConvert.DeserializeObject<LegendExtendedProperties>( personalizationJsonString );
				}
				else {
					SerializeExtendedProperties( );
				}
			}
			catch {
				SerializeExtendedProperties( );
			}
		}

		/// <summary>
		/// Creates default properties when none exist yet, then writes them to Tag, replacing
		/// whatever Tag held before.
		/// </summary>
		private void SerializeExtendedProperties( ) {
			if ( _extendedProperties == null ) {
				_extendedProperties = new LegendExtendedProperties( );
			}
			LegendElement.Tag = JsonConvert.SerializeObject( _extendedProperties );
		}

		#endregion

		#region Windows Forms Designer generated code

		/// <summary>
		/// Container for designer components. The image combo boxes are created with it, and
		/// Dispose disposes it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {

			// Components are released only on an explicit dispose, not from a finalizer.
			if ( disposing && components != null ) {
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// This function is required for Windows Forms Designer support. DO NOT use the code editor to modify the contents.
		/// </summary>
		protected override void InitializeComponent( ) {
			this.components = new System.ComponentModel.Container();
			this._optionsAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
			this._generalAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._generalLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._legendFontOptions = new Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization.FontOptions();
			this._backColorPicker = new Solletra.Win.Controls.SnColorPicker();
			this._legendVisibleCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._rootGeneralLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._legendVisibleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._backColorLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._legendFontLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._layoutAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._layoutLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._directionImageComboBoxEdit = new Solletra.Win.Controls.SnImageComboBoxEdit(this.components);
			this._horizontalAlignmentImageComboBoxEdit = new Solletra.Win.Controls.SnImageComboBoxEdit(this.components);
			this._verticalAlignmentImageComboBoxEdit = new Solletra.Win.Controls.SnImageComboBoxEdit(this.components);
			this._rootLayoutLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._verticalAlignmentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._horizontalAlignmentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._directionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._titleAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._titleLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._titleUseAxisTextCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._titleMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this._titleFontOptions = new Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization.FontOptions();
			this._titleVisibleCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._rootTitleLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._titleVisibleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._titleFontLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._titleTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._titleUseAxisTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._doseResponseAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._doseResponseLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._hillSlopeCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._rSquaredCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._bottomPlateauCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._topPlateauCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._rootDoseResponseLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._topPlateauLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._bottomPlateauLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._rSquaredLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._hillSlopeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._generalHeaderAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._generalAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._titleHeaderAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._titleAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._doseResponseHeaderAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._doseResponseAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._layoutHeaderAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._layoutAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			((System.ComponentModel.ISupportInitialize)(this._optionsAccordionControl)).BeginInit();
			this._optionsAccordionControl.SuspendLayout();
			this._generalAccordionContentContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._generalLayoutControl)).BeginInit();
			this._generalLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._legendVisibleCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootGeneralLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._legendVisibleLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._backColorLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._legendFontLayoutControlItem)).BeginInit();
			this._layoutAccordionContentContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._layoutLayoutControl)).BeginInit();
			this._layoutLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._directionImageComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._horizontalAlignmentImageComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._verticalAlignmentImageComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._verticalAlignmentLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._horizontalAlignmentLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._directionLayoutControlItem)).BeginInit();
			this._titleAccordionContentContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._titleLayoutControl)).BeginInit();
			this._titleLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._titleUseAxisTextCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._titleMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._titleVisibleCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootTitleLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._titleVisibleLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._titleFontLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._titleTextLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._titleUseAxisTextLayoutControlItem)).BeginInit();
			this._doseResponseAccordionContentContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._doseResponseLayoutControl)).BeginInit();
			this._doseResponseLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._hillSlopeCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rSquaredCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._bottomPlateauCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._topPlateauCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootDoseResponseLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._topPlateauLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._bottomPlateauLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rSquaredLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._hillSlopeLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// _optionsAccordionControl
			// 
			this._optionsAccordionControl.Controls.Add(this._generalAccordionContentContainer);
			this._optionsAccordionControl.Controls.Add(this._layoutAccordionContentContainer);
			this._optionsAccordionControl.Controls.Add(this._titleAccordionContentContainer);
			this._optionsAccordionControl.Controls.Add(this._doseResponseAccordionContentContainer);
			this._optionsAccordionControl.Cursor = System.Windows.Forms.Cursors.Default;
			this._optionsAccordionControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._optionsAccordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._generalHeaderAccordionControlElement,
            this._titleHeaderAccordionControlElement,
            this._doseResponseHeaderAccordionControlElement,
            this._layoutHeaderAccordionControlElement});
			this._optionsAccordionControl.Location = new System.Drawing.Point(0, 0);
			this._optionsAccordionControl.Name = "_optionsAccordionControl";
			this._optionsAccordionControl.Size = new System.Drawing.Size(267, 586);
			this._optionsAccordionControl.TabIndex = 0;
			this._optionsAccordionControl.Text = "accordionControl1";
			// 
			// _generalAccordionContentContainer
			// 
			this._generalAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this._generalAccordionContentContainer.Appearance.Options.UseBackColor = true;
			this._generalAccordionContentContainer.Controls.Add(this._generalLayoutControl);
			this._generalAccordionContentContainer.Name = "_generalAccordionContentContainer";
			this._generalAccordionContentContainer.Size = new System.Drawing.Size(250, 76);
			this._generalAccordionContentContainer.TabIndex = 1;
			// 
			// _generalLayoutControl
			// 
			this._generalLayoutControl.AllowCustomization = false;
			this._generalLayoutControl.Controls.Add(this._legendFontOptions);
			this._generalLayoutControl.Controls.Add(this._backColorPicker);
			this._generalLayoutControl.Controls.Add(this._legendVisibleCheckEdit);
			this._generalLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._generalLayoutControl.Location = new System.Drawing.Point(0, 0);
			this._generalLayoutControl.Name = "_generalLayoutControl";
			this._generalLayoutControl.Root = this._rootGeneralLayoutControlGroup;
			this._generalLayoutControl.Size = new System.Drawing.Size(250, 76);
			this._generalLayoutControl.TabIndex = 0;
			this._generalLayoutControl.Text = "snLayoutControl1";
			// 
			// _legendFontOptions
			// 
			this._legendFontOptions.Location = new System.Drawing.Point(12, 97);
			this._legendFontOptions.Name = "_legendFontOptions";
			this._legendFontOptions.Size = new System.Drawing.Size(209, 120);
			this._legendFontOptions.TabIndex = 6;
			// 
			// _backColorPicker
			// 
			this._backColorPicker.BackColor = System.Drawing.Color.Transparent;
			this._backColorPicker.Color = System.Drawing.Color.Empty;
			this._backColorPicker.Location = new System.Drawing.Point(65, 47);
			this._backColorPicker.Name = "_backColorPicker";
			this._backColorPicker.Size = new System.Drawing.Size(20, 20);
			this._backColorPicker.TabIndex = 5;
			// 
			// _legendVisibleCheckEdit
			// 
			this._legendVisibleCheckEdit.Location = new System.Drawing.Point(12, 12);
			this._legendVisibleCheckEdit.Name = "_legendVisibleCheckEdit";
			this._legendVisibleCheckEdit.Properties.Caption = "Visible";
			this._legendVisibleCheckEdit.Size = new System.Drawing.Size(209, 19);
			this._legendVisibleCheckEdit.StyleController = this._generalLayoutControl;
			this._legendVisibleCheckEdit.TabIndex = 4;
			// 
			// _rootGeneralLayoutControlGroup
			// 
			this._rootGeneralLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootGeneralLayoutControlGroup.GroupBordersVisible = false;
			this._rootGeneralLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._legendVisibleLayoutControlItem,
            this._backColorLayoutControlItem,
            this._legendFontLayoutControlItem});
			this._rootGeneralLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootGeneralLayoutControlGroup.Name = "_rootGeneralLayoutControlGroup";
			this._rootGeneralLayoutControlGroup.Size = new System.Drawing.Size(233, 229);
			this._rootGeneralLayoutControlGroup.TextVisible = false;
			// 
			// _legendVisibleLayoutControlItem
			// 
			this._legendVisibleLayoutControlItem.Control = this._legendVisibleCheckEdit;
			this._legendVisibleLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._legendVisibleLayoutControlItem.Name = "_legendVisibleLayoutControlItem";
			this._legendVisibleLayoutControlItem.Size = new System.Drawing.Size(213, 35);
			this._legendVisibleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 12);
			this._legendVisibleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._legendVisibleLayoutControlItem.TextVisible = false;
			// 
			// _backColorLayoutControlItem
			// 
			this._backColorLayoutControlItem.Control = this._backColorPicker;
			this._backColorLayoutControlItem.Location = new System.Drawing.Point(0, 35);
			this._backColorLayoutControlItem.MaxSize = new System.Drawing.Size(77, 34);
			this._backColorLayoutControlItem.MinSize = new System.Drawing.Size(77, 34);
			this._backColorLayoutControlItem.Name = "_backColorLayoutControlItem";
			this._backColorLayoutControlItem.Size = new System.Drawing.Size(213, 34);
			this._backColorLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._backColorLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
			this._backColorLayoutControlItem.Text = "Back Color";
			this._backColorLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
			// 
			// _legendFontLayoutControlItem
			// 
			this._legendFontLayoutControlItem.Control = this._legendFontOptions;
			this._legendFontLayoutControlItem.Location = new System.Drawing.Point(0, 69);
			this._legendFontLayoutControlItem.MaxSize = new System.Drawing.Size(0, 140);
			this._legendFontLayoutControlItem.MinSize = new System.Drawing.Size(1, 140);
			this._legendFontLayoutControlItem.Name = "_legendFontLayoutControlItem";
			this._legendFontLayoutControlItem.Size = new System.Drawing.Size(213, 140);
			this._legendFontLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._legendFontLayoutControlItem.Text = "Font";
			this._legendFontLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
			this._legendFontLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
			// 
			// _layoutAccordionContentContainer
			// 
			this._layoutAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this._layoutAccordionContentContainer.Appearance.Options.UseBackColor = true;
			this._layoutAccordionContentContainer.Controls.Add(this._layoutLayoutControl);
			this._layoutAccordionContentContainer.Name = "_layoutAccordionContentContainer";
			this._layoutAccordionContentContainer.Size = new System.Drawing.Size(250, 76);
			this._layoutAccordionContentContainer.TabIndex = 2;
			// 
			// _layoutLayoutControl
			// 
			this._layoutLayoutControl.AllowCustomization = false;
			this._layoutLayoutControl.Controls.Add(this._directionImageComboBoxEdit);
			this._layoutLayoutControl.Controls.Add(this._horizontalAlignmentImageComboBoxEdit);
			this._layoutLayoutControl.Controls.Add(this._verticalAlignmentImageComboBoxEdit);
			this._layoutLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._layoutLayoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutLayoutControl.Name = "_layoutLayoutControl";
			this._layoutLayoutControl.Root = this._rootLayoutLayoutControlGroup;
			this._layoutLayoutControl.Size = new System.Drawing.Size(250, 76);
			this._layoutLayoutControl.TabIndex = 0;
			this._layoutLayoutControl.Text = "snLayoutControl2";
			// 
			// _directionImageComboBoxEdit
			// 
			this._directionImageComboBoxEdit.Location = new System.Drawing.Point(63, 92);
			this._directionImageComboBoxEdit.Name = "_directionImageComboBoxEdit";
			this._directionImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._directionImageComboBoxEdit.Size = new System.Drawing.Size(158, 20);
			this._directionImageComboBoxEdit.StyleController = this._layoutLayoutControl;
			this._directionImageComboBoxEdit.TabIndex = 6;
			// 
			// _horizontalAlignmentImageComboBoxEdit
			// 
			this._horizontalAlignmentImageComboBoxEdit.Location = new System.Drawing.Point(63, 52);
			this._horizontalAlignmentImageComboBoxEdit.Name = "_horizontalAlignmentImageComboBoxEdit";
			this._horizontalAlignmentImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._horizontalAlignmentImageComboBoxEdit.Size = new System.Drawing.Size(158, 20);
			this._horizontalAlignmentImageComboBoxEdit.StyleController = this._layoutLayoutControl;
			this._horizontalAlignmentImageComboBoxEdit.TabIndex = 5;
			// 
			// _verticalAlignmentImageComboBoxEdit
			// 
			this._verticalAlignmentImageComboBoxEdit.Location = new System.Drawing.Point(63, 12);
			this._verticalAlignmentImageComboBoxEdit.Name = "_verticalAlignmentImageComboBoxEdit";
			this._verticalAlignmentImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._verticalAlignmentImageComboBoxEdit.Size = new System.Drawing.Size(158, 20);
			this._verticalAlignmentImageComboBoxEdit.StyleController = this._layoutLayoutControl;
			this._verticalAlignmentImageComboBoxEdit.TabIndex = 4;
			// 
			// _rootLayoutLayoutControlGroup
			// 
			this._rootLayoutLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootLayoutLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._verticalAlignmentLayoutControlItem,
            this._horizontalAlignmentLayoutControlItem,
            this._directionLayoutControlItem});
			this._rootLayoutLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutLayoutControlGroup.Name = "_rootLayoutLayoutControlGroup";
			this._rootLayoutLayoutControlGroup.Size = new System.Drawing.Size(233, 124);
			this._rootLayoutLayoutControlGroup.TextVisible = false;
			// 
			// _verticalAlignmentLayoutControlItem
			// 
			this._verticalAlignmentLayoutControlItem.AllowHtmlStringInCaption = true;
			this._verticalAlignmentLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
			this._verticalAlignmentLayoutControlItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._verticalAlignmentLayoutControlItem.Control = this._verticalAlignmentImageComboBoxEdit;
			this._verticalAlignmentLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._verticalAlignmentLayoutControlItem.Name = "_verticalAlignmentLayoutControlItem";
			this._verticalAlignmentLayoutControlItem.Size = new System.Drawing.Size(213, 40);
			this._verticalAlignmentLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
			this._verticalAlignmentLayoutControlItem.Text = "Vertical<br>Alignment";
			this._verticalAlignmentLayoutControlItem.TextSize = new System.Drawing.Size(48, 26);
			// 
			// _horizontalAlignmentLayoutControlItem
			// 
			this._horizontalAlignmentLayoutControlItem.AllowHtmlStringInCaption = true;
			this._horizontalAlignmentLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
			this._horizontalAlignmentLayoutControlItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._horizontalAlignmentLayoutControlItem.Control = this._horizontalAlignmentImageComboBoxEdit;
			this._horizontalAlignmentLayoutControlItem.Location = new System.Drawing.Point(0, 40);
			this._horizontalAlignmentLayoutControlItem.Name = "_horizontalAlignmentLayoutControlItem";
			this._horizontalAlignmentLayoutControlItem.Size = new System.Drawing.Size(213, 40);
			this._horizontalAlignmentLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
			this._horizontalAlignmentLayoutControlItem.Text = "Horizontal<br>Alignment";
			this._horizontalAlignmentLayoutControlItem.TextSize = new System.Drawing.Size(48, 26);
			// 
			// _directionLayoutControlItem
			// 
			this._directionLayoutControlItem.Control = this._directionImageComboBoxEdit;
			this._directionLayoutControlItem.Location = new System.Drawing.Point(0, 80);
			this._directionLayoutControlItem.Name = "_directionLayoutControlItem";
			this._directionLayoutControlItem.Size = new System.Drawing.Size(213, 24);
			this._directionLayoutControlItem.Text = "Direction";
			this._directionLayoutControlItem.TextSize = new System.Drawing.Size(48, 13);
			// 
			// _titleAccordionContentContainer
			// 
			this._titleAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this._titleAccordionContentContainer.Appearance.Options.UseBackColor = true;
			this._titleAccordionContentContainer.Controls.Add(this._titleLayoutControl);
			this._titleAccordionContentContainer.Name = "_titleAccordionContentContainer";
			this._titleAccordionContentContainer.Size = new System.Drawing.Size(250, 300);
			this._titleAccordionContentContainer.TabIndex = 6;
			// 
			// _titleLayoutControl
			// 
			this._titleLayoutControl.AllowCustomization = false;
			this._titleLayoutControl.Controls.Add(this._titleUseAxisTextCheckEdit);
			this._titleLayoutControl.Controls.Add(this._titleMemoEdit);
			this._titleLayoutControl.Controls.Add(this._titleFontOptions);
			this._titleLayoutControl.Controls.Add(this._titleVisibleCheckEdit);
			this._titleLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._titleLayoutControl.Location = new System.Drawing.Point(0, 0);
			this._titleLayoutControl.Name = "_titleLayoutControl";
			this._titleLayoutControl.Root = this._rootTitleLayoutControlGroup;
			this._titleLayoutControl.Size = new System.Drawing.Size(250, 300);
			this._titleLayoutControl.TabIndex = 0;
			this._titleLayoutControl.Text = "snLayoutControl1";
			// 
			// _titleUseAxisTextCheckEdit
			// 
			this._titleUseAxisTextCheckEdit.Location = new System.Drawing.Point(12, 303);
			this._titleUseAxisTextCheckEdit.Name = "_titleUseAxisTextCheckEdit";
			this._titleUseAxisTextCheckEdit.Properties.Caption = "Use Y-Axis Title Text";
			this._titleUseAxisTextCheckEdit.Size = new System.Drawing.Size(209, 19);
			this._titleUseAxisTextCheckEdit.StyleController = this._titleLayoutControl;
			this._titleUseAxisTextCheckEdit.TabIndex = 7;
			// 
			// _titleMemoEdit
			// 
			this._titleMemoEdit.Location = new System.Drawing.Point(12, 209);
			this._titleMemoEdit.Name = "_titleMemoEdit";
			this._titleMemoEdit.Size = new System.Drawing.Size(209, 90);
			this._titleMemoEdit.StyleController = this._titleLayoutControl;
			this._titleMemoEdit.TabIndex = 6;
			// 
			// _titleFontOptions
			// 
			this._titleFontOptions.Location = new System.Drawing.Point(12, 63);
			this._titleFontOptions.Name = "_titleFontOptions";
			this._titleFontOptions.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this._titleFontOptions.Size = new System.Drawing.Size(209, 116);
			this._titleFontOptions.TabIndex = 5;
			// 
			// _titleVisibleCheckEdit
			// 
			this._titleVisibleCheckEdit.Location = new System.Drawing.Point(12, 12);
			this._titleVisibleCheckEdit.Name = "_titleVisibleCheckEdit";
			this._titleVisibleCheckEdit.Properties.Caption = "Visible";
			this._titleVisibleCheckEdit.Size = new System.Drawing.Size(209, 19);
			this._titleVisibleCheckEdit.StyleController = this._titleLayoutControl;
			this._titleVisibleCheckEdit.TabIndex = 4;
			// 
			// _rootTitleLayoutControlGroup
			// 
			this._rootTitleLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootTitleLayoutControlGroup.GroupBordersVisible = false;
			this._rootTitleLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._titleVisibleLayoutControlItem,
            this._titleFontLayoutControlItem,
            this._titleTextLayoutControlItem,
            this._titleUseAxisTextLayoutControlItem});
			this._rootTitleLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootTitleLayoutControlGroup.Name = "_rootTitleLayoutControlGroup";
			this._rootTitleLayoutControlGroup.Size = new System.Drawing.Size(233, 334);
			this._rootTitleLayoutControlGroup.TextVisible = false;
			// 
			// _titleVisibleLayoutControlItem
			// 
			this._titleVisibleLayoutControlItem.Control = this._titleVisibleCheckEdit;
			this._titleVisibleLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._titleVisibleLayoutControlItem.Name = "_titleVisibleLayoutControlItem";
			this._titleVisibleLayoutControlItem.Size = new System.Drawing.Size(213, 35);
			this._titleVisibleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 12);
			this._titleVisibleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._titleVisibleLayoutControlItem.TextVisible = false;
			// 
			// _titleFontLayoutControlItem
			// 
			this._titleFontLayoutControlItem.Control = this._titleFontOptions;
			this._titleFontLayoutControlItem.Location = new System.Drawing.Point(0, 35);
			this._titleFontLayoutControlItem.Name = "_titleFontLayoutControlItem";
			this._titleFontLayoutControlItem.Size = new System.Drawing.Size(213, 136);
			this._titleFontLayoutControlItem.Text = "Font";
			this._titleFontLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
			this._titleFontLayoutControlItem.TextSize = new System.Drawing.Size(22, 13);
			// 
			// _titleTextLayoutControlItem
			// 
			this._titleTextLayoutControlItem.Control = this._titleMemoEdit;
			this._titleTextLayoutControlItem.Location = new System.Drawing.Point(0, 171);
			this._titleTextLayoutControlItem.MaxSize = new System.Drawing.Size(0, 120);
			this._titleTextLayoutControlItem.MinSize = new System.Drawing.Size(26, 120);
			this._titleTextLayoutControlItem.Name = "_titleTextLayoutControlItem";
			this._titleTextLayoutControlItem.Size = new System.Drawing.Size(213, 120);
			this._titleTextLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._titleTextLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this._titleTextLayoutControlItem.Text = "Text";
			this._titleTextLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
			this._titleTextLayoutControlItem.TextSize = new System.Drawing.Size(22, 13);
			// 
			// _titleUseAxisTextLayoutControlItem
			// 
			this._titleUseAxisTextLayoutControlItem.Control = this._titleUseAxisTextCheckEdit;
			this._titleUseAxisTextLayoutControlItem.Location = new System.Drawing.Point(0, 291);
			this._titleUseAxisTextLayoutControlItem.Name = "_titleUseAxisTextLayoutControlItem";
			this._titleUseAxisTextLayoutControlItem.Size = new System.Drawing.Size(213, 23);
			this._titleUseAxisTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._titleUseAxisTextLayoutControlItem.TextVisible = false;
			// 
			// _doseResponseAccordionContentContainer
			// 
			this._doseResponseAccordionContentContainer.Controls.Add(this._doseResponseLayoutControl);
			this._doseResponseAccordionContentContainer.Name = "_doseResponseAccordionContentContainer";
			this._doseResponseAccordionContentContainer.Size = new System.Drawing.Size(250, 76);
			this._doseResponseAccordionContentContainer.TabIndex = 8;
			// 
			// _doseResponseLayoutControl
			// 
			this._doseResponseLayoutControl.AllowCustomization = false;
			this._doseResponseLayoutControl.Controls.Add(this._hillSlopeCheckEdit);
			this._doseResponseLayoutControl.Controls.Add(this._rSquaredCheckEdit);
			this._doseResponseLayoutControl.Controls.Add(this._bottomPlateauCheckEdit);
			this._doseResponseLayoutControl.Controls.Add(this._topPlateauCheckEdit);
			this._doseResponseLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._doseResponseLayoutControl.Location = new System.Drawing.Point(0, 0);
			this._doseResponseLayoutControl.Name = "_doseResponseLayoutControl";
			this._doseResponseLayoutControl.Root = this._rootDoseResponseLayoutControlGroup;
			this._doseResponseLayoutControl.Size = new System.Drawing.Size(250, 76);
			this._doseResponseLayoutControl.TabIndex = 0;
			this._doseResponseLayoutControl.Text = "snLayoutControl1";
			// 
			// _hillSlopeCheckEdit
			// 
			this._hillSlopeCheckEdit.Location = new System.Drawing.Point(12, 82);
			this._hillSlopeCheckEdit.Name = "_hillSlopeCheckEdit";
			this._hillSlopeCheckEdit.Properties.Caption = "Hill Slope";
			this._hillSlopeCheckEdit.Size = new System.Drawing.Size(209, 19);
			this._hillSlopeCheckEdit.StyleController = this._doseResponseLayoutControl;
			this._hillSlopeCheckEdit.TabIndex = 8;
			// 
			// _rSquaredCheckEdit
			// 
			this._rSquaredCheckEdit.Location = new System.Drawing.Point(12, 117);
			this._rSquaredCheckEdit.Name = "_rSquaredCheckEdit";
			this._rSquaredCheckEdit.Properties.Caption = "r Squared";
			this._rSquaredCheckEdit.Size = new System.Drawing.Size(209, 19);
			this._rSquaredCheckEdit.StyleController = this._doseResponseLayoutControl;
			this._rSquaredCheckEdit.TabIndex = 6;
			// 
			// _bottomPlateauCheckEdit
			// 
			this._bottomPlateauCheckEdit.Location = new System.Drawing.Point(12, 47);
			this._bottomPlateauCheckEdit.Name = "_bottomPlateauCheckEdit";
			this._bottomPlateauCheckEdit.Properties.Caption = "Bottom Plateau";
			this._bottomPlateauCheckEdit.Size = new System.Drawing.Size(209, 19);
			this._bottomPlateauCheckEdit.StyleController = this._doseResponseLayoutControl;
			this._bottomPlateauCheckEdit.TabIndex = 5;
			// 
			// _topPlateauCheckEdit
			// 
			this._topPlateauCheckEdit.Location = new System.Drawing.Point(12, 12);
			this._topPlateauCheckEdit.Name = "_topPlateauCheckEdit";
			this._topPlateauCheckEdit.Properties.Caption = "Top Plateau";
			this._topPlateauCheckEdit.Size = new System.Drawing.Size(209, 19);
			this._topPlateauCheckEdit.StyleController = this._doseResponseLayoutControl;
			this._topPlateauCheckEdit.TabIndex = 4;
			// 
			// _rootDoseResponseLayoutControlGroup
			// 
			this._rootDoseResponseLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootDoseResponseLayoutControlGroup.GroupBordersVisible = false;
			this._rootDoseResponseLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._topPlateauLayoutControlItem,
            this._bottomPlateauLayoutControlItem,
            this._rSquaredLayoutControlItem,
            this._hillSlopeLayoutControlItem});
			this._rootDoseResponseLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootDoseResponseLayoutControlGroup.Name = "_rootDoseResponseLayoutControlGroup";
			this._rootDoseResponseLayoutControlGroup.Size = new System.Drawing.Size(233, 160);
			this._rootDoseResponseLayoutControlGroup.TextVisible = false;
			// 
			// _topPlateauLayoutControlItem
			// 
			this._topPlateauLayoutControlItem.Control = this._topPlateauCheckEdit;
			this._topPlateauLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._topPlateauLayoutControlItem.Name = "_topPlateauLayoutControlItem";
			this._topPlateauLayoutControlItem.Size = new System.Drawing.Size(213, 35);
			this._topPlateauLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 12);
			this._topPlateauLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._topPlateauLayoutControlItem.TextVisible = false;
			// 
			// _bottomPlateauLayoutControlItem
			// 
			this._bottomPlateauLayoutControlItem.Control = this._bottomPlateauCheckEdit;
			this._bottomPlateauLayoutControlItem.Location = new System.Drawing.Point(0, 35);
			this._bottomPlateauLayoutControlItem.Name = "_bottomPlateauLayoutControlItem";
			this._bottomPlateauLayoutControlItem.Size = new System.Drawing.Size(213, 35);
			this._bottomPlateauLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 12);
			this._bottomPlateauLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._bottomPlateauLayoutControlItem.TextVisible = false;
			// 
			// _rSquaredLayoutControlItem
			// 
			this._rSquaredLayoutControlItem.Control = this._rSquaredCheckEdit;
			this._rSquaredLayoutControlItem.Location = new System.Drawing.Point(0, 105);
			this._rSquaredLayoutControlItem.Name = "_rSquaredLayoutControlItem";
			this._rSquaredLayoutControlItem.Size = new System.Drawing.Size(213, 35);
			this._rSquaredLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 12);
			this._rSquaredLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._rSquaredLayoutControlItem.TextVisible = false;
			// 
			// _hillSlopeLayoutControlItem
			// 
			this._hillSlopeLayoutControlItem.Control = this._hillSlopeCheckEdit;
			this._hillSlopeLayoutControlItem.Location = new System.Drawing.Point(0, 70);
			this._hillSlopeLayoutControlItem.Name = "_hillSlopeLayoutControlItem";
			this._hillSlopeLayoutControlItem.Size = new System.Drawing.Size(213, 35);
			this._hillSlopeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 12);
			this._hillSlopeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._hillSlopeLayoutControlItem.TextVisible = false;
			// 
			// _generalHeaderAccordionControlElement
			// 
			this._generalHeaderAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._generalAccordionControlElement});
			this._generalHeaderAccordionControlElement.Expanded = true;
			this._generalHeaderAccordionControlElement.Name = "_generalHeaderAccordionControlElement";
			this._generalHeaderAccordionControlElement.Text = "General";
			// 
			// _generalAccordionControlElement
			// 
			this._generalAccordionControlElement.ContentContainer = this._generalAccordionContentContainer;
			this._generalAccordionControlElement.Expanded = true;
			this._generalAccordionControlElement.HeaderVisible = false;
			this._generalAccordionControlElement.Name = "_generalAccordionControlElement";
			this._generalAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._generalAccordionControlElement.Text = "Element3";
			// 
			// _titleHeaderAccordionControlElement
			// 
			this._titleHeaderAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._titleAccordionControlElement});
			this._titleHeaderAccordionControlElement.Expanded = true;
			this._titleHeaderAccordionControlElement.Name = "_titleHeaderAccordionControlElement";
			this._titleHeaderAccordionControlElement.Text = "Title";
			// 
			// _titleAccordionControlElement
			// 
			this._titleAccordionControlElement.ContentContainer = this._titleAccordionContentContainer;
			this._titleAccordionControlElement.Expanded = true;
			this._titleAccordionControlElement.HeaderVisible = false;
			this._titleAccordionControlElement.Name = "_titleAccordionControlElement";
			this._titleAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._titleAccordionControlElement.Text = "Element1";
			// 
			// _doseResponseHeaderAccordionControlElement
			// 
			this._doseResponseHeaderAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._doseResponseAccordionControlElement});
			this._doseResponseHeaderAccordionControlElement.Expanded = true;
			this._doseResponseHeaderAccordionControlElement.Name = "_doseResponseHeaderAccordionControlElement";
			this._doseResponseHeaderAccordionControlElement.Text = "Concentration Response";
			// 
			// _doseResponseAccordionControlElement
			// 
			this._doseResponseAccordionControlElement.ContentContainer = this._doseResponseAccordionContentContainer;
			this._doseResponseAccordionControlElement.Expanded = true;
			this._doseResponseAccordionControlElement.HeaderVisible = false;
			this._doseResponseAccordionControlElement.Name = "_doseResponseAccordionControlElement";
			this._doseResponseAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._doseResponseAccordionControlElement.Text = "Element1";
			// 
			// _layoutHeaderAccordionControlElement
			// 
			this._layoutHeaderAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._layoutAccordionControlElement});
			this._layoutHeaderAccordionControlElement.Expanded = true;
			this._layoutHeaderAccordionControlElement.Name = "_layoutHeaderAccordionControlElement";
			this._layoutHeaderAccordionControlElement.Text = "Layout";
			// 
			// _layoutAccordionControlElement
			// 
			this._layoutAccordionControlElement.ContentContainer = this._layoutAccordionContentContainer;
			this._layoutAccordionControlElement.Expanded = true;
			this._layoutAccordionControlElement.HeaderVisible = false;
			this._layoutAccordionControlElement.Name = "_layoutAccordionControlElement";
			this._layoutAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._layoutAccordionControlElement.Text = "Element4";
			// 
			// LegendElementOptions
			// 
			this.Controls.Add(this._optionsAccordionControl);
			this.Name = "LegendElementOptions";
			this.Size = new System.Drawing.Size(267, 586);
			((System.ComponentModel.ISupportInitialize)(this._optionsAccordionControl)).EndInit();
			this._optionsAccordionControl.ResumeLayout(false);
			this._generalAccordionContentContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._generalLayoutControl)).EndInit();
			this._generalLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._legendVisibleCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootGeneralLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._legendVisibleLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._backColorLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._legendFontLayoutControlItem)).EndInit();
			this._layoutAccordionContentContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._layoutLayoutControl)).EndInit();
			this._layoutLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._directionImageComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._horizontalAlignmentImageComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._verticalAlignmentImageComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._verticalAlignmentLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._horizontalAlignmentLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._directionLayoutControlItem)).EndInit();
			this._titleAccordionContentContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._titleLayoutControl)).EndInit();
			this._titleLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._titleUseAxisTextCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._titleMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._titleVisibleCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootTitleLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._titleVisibleLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._titleFontLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._titleTextLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._titleUseAxisTextLayoutControlItem)).EndInit();
			this._doseResponseAccordionContentContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._doseResponseLayoutControl)).EndInit();
			this._doseResponseLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._hillSlopeCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rSquaredCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._bottomPlateauCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._topPlateauCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootDoseResponseLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._topPlateauLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._bottomPlateauLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rSquaredLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._hillSlopeLayoutControlItem)).EndInit();
			this.ResumeLayout(false);

		}

		private DevExpress.XtraBars.Navigation.AccordionControl _optionsAccordionControl;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer _generalAccordionContentContainer;
		private SnLayoutControl _generalLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup _rootGeneralLayoutControlGroup;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer _layoutAccordionContentContainer;
		private SnLayoutControl _layoutLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutLayoutControlGroup;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _generalHeaderAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _generalAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _layoutHeaderAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _layoutAccordionControlElement;
		private FontOptions _legendFontOptions;
		private SnColorPicker _backColorPicker;
		private SnCheckEdit _legendVisibleCheckEdit;
		private DevExpress.XtraLayout.LayoutControlItem _legendVisibleLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _backColorLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _legendFontLayoutControlItem;
		private SnImageComboBoxEdit _directionImageComboBoxEdit;
		private SnImageComboBoxEdit _horizontalAlignmentImageComboBoxEdit;
		private SnImageComboBoxEdit _verticalAlignmentImageComboBoxEdit;
		private DevExpress.XtraLayout.LayoutControlItem _verticalAlignmentLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _horizontalAlignmentLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _directionLayoutControlItem;
		/// <summary>
		/// InitializeStyles may remove this header, but GetAccordionState and SetAccordionState
		/// still use its Expanded flag.
		/// </summary>
		private DevExpress.XtraBars.Navigation.AccordionControlElement _titleHeaderAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _titleAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer _titleAccordionContentContainer;
		private SnLayoutControl _titleLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup _rootTitleLayoutControlGroup;
		private SnCheckEdit _titleVisibleCheckEdit;
		private DevExpress.XtraLayout.LayoutControlItem _titleVisibleLayoutControlItem;
		private FontOptions _titleFontOptions;
		private DevExpress.XtraLayout.LayoutControlItem _titleFontLayoutControlItem;
		private DevExpress.XtraEditors.MemoEdit _titleMemoEdit;
		private DevExpress.XtraLayout.LayoutControlItem _titleTextLayoutControlItem;
		private SnCheckEdit _titleUseAxisTextCheckEdit;
		private DevExpress.XtraLayout.LayoutControlItem _titleUseAxisTextLayoutControlItem;
		/// <summary>
		/// InitializeStyles removes this header unless the dose-response conditions hold, which
		/// also hides the four fit-marker checkboxes below.
		/// </summary>
		private DevExpress.XtraBars.Navigation.AccordionControlElement _doseResponseHeaderAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _doseResponseAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer _doseResponseAccordionContentContainer;
		private SnLayoutControl _doseResponseLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup _rootDoseResponseLayoutControlGroup;
		private SnCheckEdit _rSquaredCheckEdit;
		private SnCheckEdit _bottomPlateauCheckEdit;
		private SnCheckEdit _topPlateauCheckEdit;
		private DevExpress.XtraLayout.LayoutControlItem _topPlateauLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _bottomPlateauLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _rSquaredLayoutControlItem;
		private SnCheckEdit _hillSlopeCheckEdit;
		private DevExpress.XtraLayout.LayoutControlItem _hillSlopeLayoutControlItem;

		#endregion

	}

}
