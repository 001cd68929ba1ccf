/*
 * Lets the user fill a well selection with one reference item, either a compound or a cell type,
 * or spread a dilution series across it, and shows a live preview of the result. LoadContext must
 * run first. It moves the selection so it starts at the origin, builds a preview grid of the same
 * size, tags the accordion elements and radio buttons with operator and direction codes, and picks
 * the default options. Each accordion element is kept in step with its radio button by a pair of
 * handlers. Settings changes end in PlateMapChanged, which marks the preview dirty. The next paint
 * rebuilds a scratch PlateMap through ApplyToPlateMap, which callers also use to apply the same
 * settings to a real map.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.PlateMaps {

  /// <summary>
  /// The three option accordions and their radio buttons are two views of one choice, and either
  /// side can start a change.
  /// </summary>
  public class DilutionApplicator : IcControlBase {
    #region private fields

    /// <summary>
    /// Preview grid sized to the selection bounds; it stays null until LoadContext runs, and
    /// painting does nothing while it is null.
    /// </summary>
    private PlateMapGrid _grid;
    private ReferenceItem _RefItem;
    /// <summary>
    /// Starts true so the first paint after LoadContext builds the preview; each settings change
    /// sets it again.
    /// </summary>
    private bool DilutionDirty = true;
    /// <summary>
    /// Selected wells shifted so the top-left corner of their bounding box is (0,0), stored as
    /// Swell(row, column), so Y comes before X.
    /// </summary>
    private List<Swell> Selection;
    /// <summary>
    /// Bounding box of the selection in plate coordinates, with an exclusive right and bottom edge,
    /// so Width and Height count wells.
    /// </summary>
    private Rectangle SelectionBounds;
    /// <summary>
    /// Carries the decision made in OnAccordionElementClicked to OnAccordionExpandStateChanging,
    /// which cancels the expand or collapse when it is true.
    /// </summary>
    private bool _preventExpandCollapse;


    #endregion

    #region public members

    /// <summary>
    /// Set by LoadContext; it becomes the caption of the units label and the units of the generated
    /// well item.
    /// </summary>
    public string UnitsText { get; set; }
    /// <summary>
    /// Starting value of the series; in manual mode ApplyToPlateMap overwrites it with the first
    /// parsed entry.
    /// </summary>
    public double DilutableValue { get; set; }
    /// <summary>
    /// Only used for cell types; null becomes passage 0 in ApplyToPlateMap.
    /// </summary>
    public int? Passage { get; set; }

    /// <summary>
    /// Raised after the dilution type selection changes, carrying true when the manual operator is
    /// now selected.
    /// </summary>
    public event Action<bool> DilutionOperatorChanged;

    #endregion

    #region ctor


    /// <summary>
    /// Applies styling and attaches handlers only. Until LoadContext supplies a reference item,
    /// ApplyToPlateMap throws UnexpectedCaseException.
    /// </summary>
    public DilutionApplicator() {
      InitializeStyles();
      InitializeEventing();
    }


    #endregion

    #region methods

    /// <summary>
    /// Styles the outer layout, the preview panel background and the four accordions, then the
    /// editors.
    /// </summary>
    private void InitializeStyles() {
      _layoutControl.ApplyStandardLookAndFeel();

      _plateDesignerPanelControl.Appearance.BackColor = SolletraWinConstants.LayoutControl.GroupBackColor;

      ApplyTopLookAndFeel(_createDilutionAccordionControl);
      ApplyLookAndFeel(_dilutionTypeAccordionControl);
      ApplyLookAndFeel(_dilutionDirectionAccordionControl);
      ApplyLookAndFeel(_replicateDirectionAccordionControl);

      _createDilutionCheckEdit.ApplyStandardLookAndFeel();

      _dilutionStepAmount.ApplyStandardLookAndFeel();
      // The subtraction editor keeps the RegEx number mask set in InitializeComponent instead of
      // the default mask.
      _subtractAmount.ApplyStandardLookAndFeel(setDefaultMask: false);
      // No default mask here, because the manual box takes a free-text list with spaces and
      // semicolons.
      _manualDilutionBox.ApplyStandardLookAndFeel(setDefaultMask: false);
      _replicateGroupingComboBoxEdit.ApplyStandardLookAndFeel();
      
      _manualDilutionBox.SetSuperTip("Enter numeric values separated by spaces or semi-colons.<br>"
        + "(Example: 100 30 10 3 1 0.3 0.1 )", "Manually Entered Dilutions", DevExpress.Utils.ToolTipIconType.Information);
    }

    
    /// <summary>
    /// Used for the single "Create Dilution" header: all four group states get the same appearance,
    /// so the header does not change on hover or press.
    /// </summary>
    private void ApplyTopLookAndFeel(AccordionControl accordion) {
      accordion.LookAndFeel.SetUltraFlatStyle();

      var accordionBorderColor = new DevExpress.Utils.AppearanceObject {
        BackColor = SolletraWinConstants.LayoutControl.GroupBackColor
      };

      var groupHotChoiceAppearance = new DevExpress.Utils.AppearanceObject {
        BackColor = SolletraWinConstants.BackColorDimGray,
        Font = SolletraWinConstants.StandardBoldFont,
        ForeColor = Color.White
      };

      accordion.Appearance.AccordionControl.Assign(accordionBorderColor);

      accordion.Appearance.Group.Normal.Assign(groupHotChoiceAppearance); 
      accordion.Appearance.Group.Hovered.Assign(groupHotChoiceAppearance);
      accordion.Appearance.Group.Pressed.Assign(groupHotChoiceAppearance);
      accordion.Appearance.Group.Disabled.Assign(groupHotChoiceAppearance);
    }

    /// <summary>
    /// Group headers get a semi-transparent (alpha 150) dim gray; items only take ActiveColor while
    /// hovered, and a pressed item keeps its normal look.
    /// </summary>
    private void ApplyLookAndFeel(AccordionControl accordion) {
      // Removes the gap between root groups so each accordion sits flush in its table row.
      accordion.DistanceBetweenRootGroups = 0;

      var accordionBorderColor = new DevExpress.Utils.AppearanceObject {
        BackColor = SolletraWinConstants.LayoutControl.GroupBackColor
      };

      var groupAppearance = new DevExpress.Utils.AppearanceObject {
        BackColor = Color.FromArgb(150, SolletraWinConstants.BackColorDimGray),
        Font = SolletraWinConstants.StandardBoldFont,
        ForeColor = Color.White
      };

      var itemAppearance = new DevExpress.Utils.AppearanceObject {
        BackColor = SolletraWinConstants.LayoutControl.GroupBackColor,
        Font = SolletraWinConstants.StandardBoldFont,
        ForeColor = Color.Black
      };

      var itemHotChoiceAppearance = new DevExpress.Utils.AppearanceObject {
        BackColor = SolletraWinConstants.ActiveColor,
        Font = SolletraWinConstants.StandardBoldFont,
        ForeColor = Color.White
      };

      var groupHotChoiceAppearance = new DevExpress.Utils.AppearanceObject {
        BackColor = SolletraWinConstants.ActiveColor,
        Font = SolletraWinConstants.StandardBoldFont,
        ForeColor = Color.White
      };

      var itemDisabledAppearance = new DevExpress.Utils.AppearanceObject {
        BackColor = SolletraWinConstants.LayoutControl.GroupBackColor,
        Font = SolletraWinConstants.StandardBoldFont,
      }; 

      accordion.Appearance.AccordionControl.Assign(accordionBorderColor);

      accordion.Appearance.Group.Normal.Assign(groupAppearance);
      accordion.Appearance.Group.Hovered.Assign(groupAppearance);
      accordion.Appearance.Group.Pressed.Assign(groupAppearance);
      accordion.Appearance.Group.Disabled.Assign(groupAppearance);

      accordion.Appearance.Item.Normal.Assign(itemAppearance);
      accordion.Appearance.Item.Hovered.Assign(itemHotChoiceAppearance);
      accordion.Appearance.Item.Pressed.Assign(itemAppearance);
      accordion.Appearance.Item.Disabled.Assign(itemDisabledAppearance);

      accordion.Appearance.ItemWithContainer.Normal.Assign(itemAppearance);
      accordion.Appearance.ItemWithContainer.Hovered.Assign(itemHotChoiceAppearance);
      accordion.Appearance.ItemWithContainer.Pressed.Assign(itemAppearance);
      accordion.Appearance.ItemWithContainer.Disabled.Assign(itemDisabledAppearance);
    }

    /// <summary>
    /// Each of the three option accordions gets the same four handlers: click filtering, expand
    /// cancelling, selection syncing and custom drawing. The radio buttons feed back into the
    /// accordion selection.
    /// </summary>
    private void InitializeEventing() {
      // Select which dilution template is applied.
      _createDilutionCheckEdit.CheckedChanged += OnCreateDilutionChanged;

      // Adjust how many replicates can be created before next run of the dilution occurs.
      _replicateGroupingComboBoxEdit.SelectedIndexChanged += PlateMapChanged;
      
      // Only one of these will contribute factors to algorithm processing.
      _manualDilutionBox.TextChanged += PlateMapChanged;
      _dilutionStepAmount.ValueChanged += PlateMapChanged;
      _subtractAmount.TextChanged += PlateMapChanged;

      // Deal with painting the visualization of the generation of dilutions, and keeping it up-to-date.
      _plateDesignerPanelControl.Paint += DilutionApplicator_Paint;
      // The preview is drawn to the panel's client rectangle, so a size change needs a repaint.
      _plateDesignerPanelControl.Resize += DilutionApplicator_Resize;

      // When an element is selected, its radio button is checked; when a radio is checked, its
      // element is selected. The inequality guards in those handlers stop the loop after one
      // round.
      _dilutionTypeAccordionControl.ElementClick += OnAccordionElementClicked;
      _dilutionTypeAccordionControl.ExpandStateChanging += OnAccordionExpandStateChanging;
      _dilutionTypeAccordionControl.SelectedElementChanged += OnDilutionTypeElementChanged;
      _dilutionTypeAccordionControl.CustomDrawElement += OnCustomDrawAccordionElement;

      _byDivisionCheckEdit.CheckedChanged += OnDilutionTypeCheckChanged;
      _bySubtractionCheckEdit.CheckedChanged += OnDilutionTypeCheckChanged;
      _byManualCheckEdit.CheckedChanged += OnDilutionTypeCheckChanged;

      _dilutionDirectionAccordionControl.ElementClick += OnAccordionElementClicked;
      _dilutionDirectionAccordionControl.ExpandStateChanging += OnAccordionExpandStateChanging;
      _dilutionDirectionAccordionControl.SelectedElementChanged += OnDilutionDirectionElementChanged;
      _dilutionDirectionAccordionControl.CustomDrawElement += OnCustomDrawAccordionElement;

      _topToBottomCheckEdit.CheckedChanged += OnDilutionDirectionCheckChanged;
      _bottomToTopCheckEdit.CheckedChanged += OnDilutionDirectionCheckChanged;
      _leftToRightCheckEdit.CheckedChanged += OnDilutionDirectionCheckChanged;
      _rightToLeftCheckEdit.CheckedChanged += OnDilutionDirectionCheckChanged;

      _replicateDirectionAccordionControl.ElementClick += OnAccordionElementClicked;
      _replicateDirectionAccordionControl.ExpandStateChanging += OnAccordionExpandStateChanging;
      _replicateDirectionAccordionControl.SelectedElementChanged += OnReplicateDirectionElementChanged;
      _replicateDirectionAccordionControl.CustomDrawElement += OnCustomDrawAccordionElement;

      _horizontalCheckEdit.CheckedChanged += OnReplicateDirectionCheckChanged;
      _verticalCheckEdit.CheckedChanged += OnReplicateDirectionCheckChanged;
    }

    // Prevent the Accordion headers from behaving as hot buttons and expanding/collapsing; 
    // the SelectedElementChanged handlers needed a way to cascade only one header on.
    private void OnAccordionExpandStateChanging(object sender, ExpandStateChangingEventArgs e) {
      // Clearing the list leaves nothing to expand or collapse, so the click still goes through
      // but the element's open state stays as it was.
      if (_preventExpandCollapse) {
        e.ElementsToExpandCollapse.Clear();
      }
    }

    // Keep track of clicks that should not trigger changes; otherwise, allow the hot choice behavior to occur.
    private void OnAccordionElementClicked(object sender, ElementClickEventArgs e) {
      // Reset on every click so a block from an earlier click does not carry over.
      _preventExpandCollapse = false;

      // Group headers never toggle, so the option lists stay open.
      if (e.Element.Style == ElementStyle.Group) {
        _preventExpandCollapse = true;
        return;
      } else if (e.Element == e.Element.AccordionControl.SelectedElement && e.Element.Expanded) {
        _preventExpandCollapse = true;
        return;
      }
      
      // Do not allow selection of elements whose container holds no controls; these are design representation/illustration. Not to be used.
      if (e.Element.ContentContainer != null) {
        // The direction and replicate items use containers with no child controls. This only stops
        // an empty panel from opening and does not cancel the click itself.
        if (e.Element.ContentContainer.Controls.Count == 0) {

          _preventExpandCollapse = true;
          return;
        }
      }
    }

   

    // Elements with a container are drawn without their header control; the others keep the default drawing.
    private void OnCustomDrawAccordionElement(object sender, CustomDrawElementEventArgs e) {
      if (e.ObjectInfo.Element.ContentContainer == null) return;
      e.DrawHeaderBackground();
      e.DrawImage();
      e.DrawText();
      // Marking the event handled suppresses the default drawing, so the header control is left
      // out of the painted header.
      e.Handled = true;
    }


    /// <summary>Prepare the dilution applicator for presentation.</summary>
    /// <param name="refItem">Current reference domain object (CellType or Compound instance).</param>
    /// <param name="selection">Current selection of wells in the work area plate designer grid.</param>
    /// <param name="plateMapFont">A font to use in the image of an intended plate design.</param>
    /// <param name="units">The text of the current reference domain object in plate map grid cells.</param>
    /// <param name="value">The numeric value of the current reference domain object.</param>
    /// <param name="defSubtract">The default dilution factor to use when in subtraction by factor mode.</param>
    /// <param name="passage">Current passage (cell type only).</param>
    public void LoadContext(ReferenceItem refItem, IEnumerable<Point> selection, Font plateMapFont, string units, double value, decimal defSubtract, int? passage = null) {
      // Seeded with extreme values so the first point sets both corners; the bounds only mean
      // something for a non-empty selection.
      var min = new Point {
        X = int.MaxValue,
        Y = int.MaxValue
      };

      var max = new Point {
        X = int.MinValue,
        Y = int.MinValue
      };

      foreach (Point point in selection) {
        min.X = Math.Min(min.X, point.X);
        min.Y = Math.Min(min.Y, point.Y);

        max.X = Math.Max(max.X, point.X);
        max.Y = Math.Max(max.Y, point.Y);
      }

      // Example: wells at (2,3), (4,3), (2,5) and (4,5) give min (2,3) and max (4,5), so the
      // rectangle is X=2, Y=3, Width=3, Height=3. The +1 turns the inclusive maximum into an
      // exclusive edge.
      SelectionBounds = Rectangle.FromLTRB(min.X, min.Y, max.X + 1, max.Y + 1);

      // Translate the plate coords of the selection to start at 0,0.
      Selection = selection.Select(p => new Swell(p.Y - min.Y, p.X - min.X)).ToList();

      // This grid will be used to provide a graphical representation of the contemplated plate design.
      _grid = new PlateMapGrid(SelectionBounds.Width, SelectionBounds.Height) {
        Font = plateMapFont,
        SquareWells = true
      };

      // These values feed ApplyToPlateMap when it builds the first well item.
      _RefItem = refItem;
      UnitsText = units;
      DilutableValue = value;
      Passage = passage;
     
      // Resets the subtraction step on each load, so a value typed for an earlier context is
      // replaced.
      _subtractAmount.Value = defSubtract;

      // When this returns false, the Create Dilution checkbox is disabled and a tip gives the
      // rectangular-selection rule, so only plain entry of a single value is possible.
      bool canUseDilution = ReplicateBounds.ConfirmRectangle(selection.ToList(), SelectionBounds);

      _createDilutionCheckEdit.Enabled = canUseDilution;
      if (!canUseDilution) {
        var superTip = Solletra.Win.Controls.ControlExtensions.CreateSuperTip("The dilution tool can only be used with rectangular selections.",
          "Dilution Not Available", DevExpress.Utils.ToolTipIconType.Information);
        _createDilutionAccordionControlElement.SuperTip = superTip;
      }

      // Tags must be set before the SelectedElement assignments below. The selection handlers
      // match radios to elements with Single on Tag, and DilutionOperator and DilutionDirection
      // cast Tag back.
      _byDivisionAccordionControlElement.Tag = DilutionOperatorCode.Divide;
      _bySubtractionAccordionControlElement.Tag = DilutionOperatorCode.Subtract;
      _byManualAccordionControlElement.Tag = DilutionOperatorCode.Manual;

      _byDivisionCheckEdit.Tag = DilutionOperatorCode.Divide;
      _bySubtractionCheckEdit.Tag = DilutionOperatorCode.Subtract;
      _byManualCheckEdit.Tag = DilutionOperatorCode.Manual;

      _topToBottomAccordionControlElement.Tag = DilutionDirectionCode.TopToBottom;
      _bottomToTopAccordionControlElement.Tag = DilutionDirectionCode.BottomToTop;
      _leftToRightAccordionControlElement.Tag = DilutionDirectionCode.LeftToRight;
      _rightToLeftAccordionControlElement.Tag = DilutionDirectionCode.RightToLeft;

      _topToBottomCheckEdit.Tag = DilutionDirectionCode.TopToBottom;
      _bottomToTopCheckEdit.Tag = DilutionDirectionCode.BottomToTop;
      _leftToRightCheckEdit.Tag = DilutionDirectionCode.LeftToRight;
      _rightToLeftCheckEdit.Tag = DilutionDirectionCode.RightToLeft;

      // Setting a selection raises SelectedElementChanged only when the selection actually
      // changes, which is why the refresh calls follow.
      _dilutionTypeAccordionControl.SelectedElement = _byDivisionAccordionControlElement;
      _dilutionDirectionAccordionControl.SelectedElement = _topToBottomAccordionControlElement;
      _replicateDirectionAccordionControl.SelectedElement = _horizontalReplicatesAccordionControlElement;

      // Explicit calls make sure the enabled states, the replicate grouping combo and the dirty
      // flag are updated even when no selection event fired.
      OnCreateDilutionChanged(this, EventArgs.Empty);
      DilutionDirectionChanged(this, EventArgs.Empty);
      ReplicateDirectionChanged(this, EventArgs.Empty);

      var sbWidth = SelectionBounds.Width;
      var sbHeight = SelectionBounds.Height;
      // Wide selections switch to dilution along the row. Example: 3 rows by 8 columns gives 8 >
      // 3, so the defaults become Left to Right with vertical replicates.
      if (canUseDilution && sbWidth > sbHeight) {
        _dilutionDirectionAccordionControl.SelectedElement = _leftToRightAccordionControlElement;
        _replicateDirectionAccordionControl.SelectedElement = _verticalReplicatesAccordionControlElement;
      }
    }

    /// <summary>
    /// Public so outside code can force a refresh. It only marks the preview dirty and requests a
    /// repaint; the work happens in the Paint handler.
    /// </summary>
    public void PlateMapChanged(object sender, EventArgs e) {
      DilutionDirty = true;
      _plateDesignerPanelControl.Invalidate();
    }

    /// <summary>
    /// Casts the selected element's Tag, so it needs LoadContext to have tagged and selected a
    /// direction element.
    /// </summary>
    private DilutionDirectionCode DilutionDirection {
      get {
        return (DilutionDirectionCode)_dilutionDirectionAccordionControl.SelectedElement.Tag;
      }
    }

    /// <summary>Retrieves the currently selected operator for the dilution algorithm.</summary>
    public DilutionOperatorCode DilutionOperator {
      get {
        return (DilutionOperatorCode)_dilutionTypeAccordionControl.SelectedElement.Tag;
      }
    }

    // Returns the currently selected operator state for the number of replicate wells in a "tier".
    private bool ReplicateDirectionRelevant {
      // True only when the replicate direction runs along the dilution axis. Vertical replicates
      // need a Top to Bottom or Bottom to Top dilution, and horizontal replicates need Left to
      // Right or Right to Left; for example, vertical with Left to Right gives false.
      get {
        if (_replicateDirectionAccordionControl.SelectedElement == _verticalReplicatesAccordionControlElement) {
          if (DilutionDirection == DilutionDirectionCode.TopToBottom || DilutionDirection == DilutionDirectionCode.BottomToTop) {
            return true;
          }
        } else if (_replicateDirectionAccordionControl.SelectedElement == _horizontalReplicatesAccordionControlElement) {
          if (DilutionDirection == DilutionDirectionCode.LeftToRight || DilutionDirection == DilutionDirectionCode.RightToLeft) {
            return true;
          }
        }

        return false;
      }
    }

    // If the dilution direction is "possible" with the selected replicate direction, we'll compute and apply the replicate grouping in the next dilution run...
    private int? InlineReplicateCount {
      // Null tells the well set editor that no grouping applies. Otherwise it uses the combo
      // value, and 1 when nothing is chosen.
      get {
        if (!ReplicateDirectionRelevant) return null;
        return Convert.ToInt32(_replicateGroupingComboBoxEdit.EditValue ?? 1);
      }
    }

    /// <summary>
    /// Take the manual dilution box, split it into a list, convert it to valid numeric values, and return result.
    /// </summary>
    /// <returns>An enumerable collection of cleansed manual dilution box values.</returns>
    public IEnumerable<double> ParseManualDilutionList() {
      // Example: "100; 30 10;;3 x" yields 100, 30, 10 and 3. Empty parts are dropped by the split,
      // and "x" fails to parse and is skipped. TryParse uses the current culture's decimal
      // separator.
      var parts = _manualDilutionBox.Text.Trim().Split(new[] { ";", " " }, StringSplitOptions.RemoveEmptyEntries);
      foreach (var part in parts) {
        var text = part.Trim();

        double value = 0;
        if (double.TryParse(text, out value)) {
          yield return value;
        }
      }
    }

    /// <summary>Activate a dilution or simple data entry operation on a given plate map.</summary>
    /// <param name="map">The plate map that should receive the new wells.</param>
    public void ApplyToPlateMap(PlateMap map) {
      // Parsed once and reused, both for the starting value and for the remaining steps.
      var manualValues = ParseManualDilutionList().ToList();

      if (_createDilutionCheckEdit.Checked) {
        // If dilutions are being created and we intend to generate dilutions via manual list, use the first value (the start of the series).
        if (IsManual) {
          // Example: "100 30 10" sets DilutableValue to 100; an empty or unparsable box sets it to
          // 0. The change stays on the public property.
          DilutableValue = manualValues.Count > 0 ? manualValues[0] : 0;
        }
      }

      WellItem firstSample = null;
      // Compounds keep the double value. For cell types, Convert.ToInt32 rounds to the nearest
      // integer with ties to even (2.5 becomes 2), and a null passage becomes 0.
      if (_RefItem is Compound) {
        firstSample = new WellCompound((Compound)_RefItem, DilutableValue, UnitsText);
      } else if (_RefItem is CellType) {
        firstSample = new WellCellType((CellType)_RefItem, Passage.GetValueOrDefault(), Convert.ToInt32(DilutableValue), UnitsText);
      } else {
        // Any other reference item, including null before LoadContext, ends here.
        throw new UnexpectedCaseException();
      }

      // Either set the contents or apply a dilution sequence.
      if (!_createDilutionCheckEdit.Checked) {
        // Without a dilution, the single item goes to the map's well set editor as is.
        map.WellSetEditor.Add(firstSample);
      } else if (IsManual) {
        // The first entry is already the starting sample, so only the later steps are passed on:
        // "100 30 10" leaves [30, 10].
        if (manualValues.Count > 0) manualValues.RemoveAt(0);

        map.WellSetEditor.AddManualDilution(firstSample, manualValues, DilutionDirection, InlineReplicateCount);
      } else if (IsDivideBy) {
        // Division uses the factor spin edit, which allows 1 to 100 with a default of 2.
        // Subtraction uses the reduction editor. The operator code is passed so the editor knows
        // which arithmetic to apply.
        map.WellSetEditor.AddDilution(firstSample, DilutionOperator, Convert.ToDouble(_dilutionStepAmount.Value), DilutionDirection, InlineReplicateCount);
      } else if (IsSubtractBy) {
        map.WellSetEditor.AddDilution(firstSample, DilutionOperator, Convert.ToDouble(_subtractAmount.Value), DilutionDirection, InlineReplicateCount);
      } else {
        // Reached only if the operator Tag holds a code other than the three handled above.
        throw new UnexpectedCaseException();
      }
    }

    // Repaint the plate designer if the panel is resized (windows, etc).
    private void DilutionApplicator_Resize(object sender, EventArgs e) {
      _plateDesignerPanelControl.Invalidate();
    }


    // Paint the plate designer preview; make a new dilution if needed (setting DilutionDirty triggers the re-evaluation).
    private void DilutionApplicator_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
      // Nothing can be drawn before LoadContext has created the grid.
      if (_grid == null) return;

      if (DilutionDirty) {
        // Cleared before rebuilding, so later paints such as resizes reuse the filled grid until
        // the next settings change.
        DilutionDirty = false;

        // A scratch map the size of the bounding box, loaded with the shifted wells.
        // ApplyToPlateMap fills only those wells, and the caller's real plate map is left alone.
        var mapOnlySelection = new PlateMap(_grid.Rows, _grid.Columns, false);
        mapOnlySelection.WellSetEditor.LoadWells(Selection);
     
        ApplyToPlateMap(mapOnlySelection);
        // Copies the scratch map's contents into the preview grid's cells.
        Client.Models.PlateMaps.WellDescriptionGenerator.ApplyPlateMapToGrid(mapOnlySelection, _grid);
      }

      // Runs on every paint and scales the grid to the panel's current client rectangle.
      _grid.Paint(e.Graphics, _plateDesignerPanelControl.ClientRectangle, PlateMapPaintMode.Screen);
    }

    /// <summary>Retrieve a value indicating that dilutions established should be manually set.</summary>
    public bool IsManual {
      get {
        return DilutionOperator == DilutionOperatorCode.Manual;
      }
    }

    /// <summary>Retrieve a value indicating that successive wells should be calculated by subtracting a constant.</summary>
    public bool IsSubtractBy {
      get {
        return DilutionOperator == DilutionOperatorCode.Subtract;
      }
    }

    /// <summary>Retrieve a value indicating that successive wells should be calculated by division by a constant.</summary>
    public bool IsDivideBy {
      get {
        return DilutionOperator == DilutionOperatorCode.Divide;
      }
    }

    /// <summary>Handle when the method of operation (Custom, Divide By, Subtract By) changes.</summary>
    /// <param name="sender">The referenced object (radio button).</param>
    /// <param name="e">Event arguments (ignored).</param>
    public void DilutionOperatorOrUnitsChanged(object sender, EventArgs e) {
      // Called from the dilution type handler. The units label follows UnitsText.
      _unitsSimpleLabelItem.Text = UnitsText;

      if (IsManual && _manualDilutionBox.Text.Trim().Length == 0) {
        // Seeds an empty manual box with the current value, for example 50 becomes "50", so manual
        // mode starts from it. This text change also raises PlateMapChanged.
        _manualDilutionBox.Text = DilutableValue.ToString();
      }
      PlateMapChanged(sender, e);
    }

    /// <summary>
    /// Turns all dilution option elements on or off together. Only the dilution type items also
    /// have content containers that need enabling.
    /// </summary>
    private void OnCreateDilutionChanged(object sender, EventArgs e) {
      var enable = _createDilutionCheckEdit.Checked;

      _byDivisionAccordionControlElement.Enabled = enable;
      _byDivisionAccordionContentContainer.Enabled = enable;
      _bySubtractionAccordionControlElement.Enabled = enable;
      _bySubtractionAccordionContentContainer.Enabled = enable;
      _byManualAccordionControlElement.Enabled = enable;
      _byManualAccordionContentContainer.Enabled = enable;

      _topToBottomAccordionControlElement.Enabled = enable;
      _bottomToTopAccordionControlElement.Enabled = enable;
      _leftToRightAccordionControlElement.Enabled = enable;
      _rightToLeftAccordionControlElement.Enabled = enable;
      
      _verticalReplicatesAccordionControlElement.Enabled = enable;
      _horizontalReplicatesAccordionControlElement.Enabled = enable;
      // UpdateReplicateGrouping writes this Enabled flag too, so the last of the two to run
      // decides it.
      _replicateGroupingLayoutControlItem.Enabled = enable;
     
      PlateMapChanged(sender, e);
    }

    
    /// <summary>
    /// A radio group raises CheckedChanged for the button that turns off as well, so only the newly
    /// checked button acts. Single throws unless exactly one child element carries the same Tag.
    /// </summary>
    private void OnDilutionTypeCheckChanged(object sender, EventArgs e) {
      var docCheckbox = (SnRadioButton)sender;

      if (!docCheckbox.Checked) return;

      var targetOperatorElement = _dilutionTypeAccordionControlElement.Elements.Single(ace => ace.Tag.Equals(docCheckbox.Tag));
      // The guard stops the element-to-radio handler from starting another round.
      if (_dilutionTypeAccordionControl.SelectedElement != targetOperatorElement) {
        _dilutionTypeAccordionControl.SelectedElement =  targetOperatorElement;
      }
    }

    /// <summary>
    /// Checks the matching radio, then opens the selected element so its input panel (factor,
    /// reduction or list) shows.
    /// </summary>
    private void OnDilutionTypeElementChanged(object sender, SelectedElementChangedEventArgs e) {
      var source = new[] { _byDivisionCheckEdit, _bySubtractionCheckEdit, _byManualCheckEdit };
      var sourceSelection = source.Single(rb => rb.Tag.Equals(e.Element.Tag));

      if (!sourceSelection.Checked) sourceSelection.Checked = true;
      if (!e.Element.Expanded) e.Element.Expanded = true;

      DilutionOperatorOrUnitsChanged(sender, e);
      // Listeners only learn whether the manual operator is active, not which of the other two is
      // selected.
      DilutionOperatorChanged?.Invoke(IsManual);
    }

    /// <summary>
    /// Same pattern as the dilution type handler, matching on the direction codes set as Tag.
    /// </summary>
    private void OnDilutionDirectionCheckChanged(object sender, EventArgs e) {
      var docCheckbox = (SnRadioButton)sender;

      if (!docCheckbox.Checked) return;

      var targetDirElement = _dilutionDirectionAccordionControlElement.Elements.Single(ace => ace.Tag.Equals(docCheckbox.Tag));
      if (_dilutionDirectionAccordionControl.SelectedElement != targetDirElement) {
        _dilutionDirectionAccordionControl.SelectedElement = targetDirElement;
      }
    }

    /// <summary>
    /// Checks the matching direction radio, then refreshes the replicate grouping, because its
    /// relevance depends on direction.
    /// </summary>
    private void OnDilutionDirectionElementChanged(object sender, SelectedElementChangedEventArgs e) {
      var trdSource = new[] { _topToBottomCheckEdit, _bottomToTopCheckEdit, _leftToRightCheckEdit, _rightToLeftCheckEdit };
      var trdSourceSelection = trdSource.Single(rb => rb.Tag.Equals(e.Element.Tag));

      if (!trdSourceSelection.Checked) trdSourceSelection.Checked = true;

      DilutionDirectionChanged(sender, e);
    }


    /// <summary>
    /// Shared by the element handler and LoadContext, so the grouping and the preview are refreshed
    /// in one place.
    /// </summary>
    private void DilutionDirectionChanged(object sender, EventArgs e) {
      UpdateReplicateGrouping();
      PlateMapChanged(sender, e);
    }


    /// <summary>
    /// Matches by control reference rather than Tag, because the replicate radios carry no Tag.
    /// </summary>
    private void OnReplicateDirectionCheckChanged(object sender, EventArgs e) {
      var docRadioCheckbox = (SnRadioButton)sender;

      if (!docRadioCheckbox.Checked) return;

      var targetRdElement = docRadioCheckbox == _verticalCheckEdit ? _verticalReplicatesAccordionControlElement : _horizontalReplicatesAccordionControlElement;
      if (_replicateDirectionAccordionControl.SelectedElement != targetRdElement) {
        _replicateDirectionAccordionControl.SelectedElement = targetRdElement;
      }
    }

    /// <summary>
    /// Mirrors the chosen replicate element onto its radio before refreshing.
    /// </summary>
    private void OnReplicateDirectionElementChanged(object sender, SelectedElementChangedEventArgs e) {
      var srcDirectionSelector = e.Element == _verticalReplicatesAccordionControlElement ? _verticalCheckEdit : _horizontalCheckEdit;
      if (!srcDirectionSelector.Checked) srcDirectionSelector.Checked = true;

      ReplicateDirectionChanged(sender, e);
    }

    /// <summary>
    /// The combo options depend on the replicate direction, so they are rebuilt before the preview
    /// is marked dirty.
    /// </summary>
    private void ReplicateDirectionChanged(object sender, EventArgs e) {
      UpdateReplicateGrouping();
      PlateMapChanged(sender, e);
    }

    /// <summary>
    /// Shows the group size combo only when replicates run along the dilution axis, and fills it
    /// with each exact divisor of the selection length along the replicate direction.
    /// </summary>
    private void UpdateReplicateGrouping() {
      var isRelevant = ReplicateDirectionRelevant;
      _replicateGroupingLayoutControlItem.SetVisible(isRelevant);
      _replicateGroupingLayoutControlItem.Enabled = isRelevant;

      if (!isRelevant) return;

      // Read before clearing so an earlier choice survives if it still divides the new length.
      var selectedReplicates = Convert.ToInt32(_replicateGroupingComboBoxEdit.EditValue ?? 1);
      _replicateGroupingComboBoxEdit.ClearItemsSetSelectedNull();

      // Vertical replicates use the row count (Height) and horizontal replicates use the column
      // count (Width).
      var agnosticDimension = _replicateDirectionAccordionControl.SelectedElement == _verticalReplicatesAccordionControlElement ? SelectionBounds.Height : SelectionBounds.Width;

      var retainedValue = 1;
      // Example: a length of 12 lists 1, 2, 3, 4, 6 and 12, and a prior choice of 4 is kept. With
      // a length of 6, a prior choice of 4 is not a divisor, so the value falls back to 1.
      for (var factor = 1; factor <= agnosticDimension; factor++) {
        if ((agnosticDimension % factor) != 0) continue;

        _replicateGroupingComboBoxEdit.Properties.Items.Add(factor);
        if (factor == selectedReplicates) retainedValue = factor;
      }

      _replicateGroupingComboBoxEdit.EditValue = retainedValue;
    }


    /// <summary>
    /// Disposes the component container when disposing explicitly; base disposal then handles the
    /// child controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a two-column table layout. The fixed 251-pixel left column holds the create checkbox,
    /// three option accordions and the group size combo, and the right column is the preview panel
    /// spanning all five rows. Radio buttons serve as item header controls, grouped by
    /// RadioGroupIndex 1 (type), 2 (direction) and 3 (replicate).
    /// </summary>
    protected override void InitializeComponent() {
            this._subtractAmount = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._manualDilutionBox = new DevExpress.XtraEditors.TextEdit();
            this._dilutionStepAmount = new DevExpress.XtraEditors.SpinEdit();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._createDilutionAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this._createDilutionCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._createDilutionAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._replicateGroupingComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
            this._replicateDirectionAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this._verticalCheckEdit = new Solletra.Win.Controls.SnRadioButton();
            this._horizontalCheckEdit = new Solletra.Win.Controls.SnRadioButton();
            this.accordionContentContainer5 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.accordionContentContainer6 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._replicateDirectionAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._verticalReplicatesAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._horizontalReplicatesAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._dilutionDirectionAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this._topToBottomCheckEdit = new Solletra.Win.Controls.SnRadioButton();
            this._bottomToTopCheckEdit = new Solletra.Win.Controls.SnRadioButton();
            this._leftToRightCheckEdit = new Solletra.Win.Controls.SnRadioButton();
            this._rightToLeftCheckEdit = new Solletra.Win.Controls.SnRadioButton();
            this.accordionContentContainer1 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.accordionContentContainer2 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.accordionContentContainer3 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.accordionContentContainer4 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._dilutionDirectionAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._topToBottomAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._bottomToTopAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._leftToRightAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._rightToLeftAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._plateDesignerPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._dilutionTypeAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this._bySubtractionAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._subtractionLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._subtractionRootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._subtractLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._unitsSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._byManualAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._customLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._customRootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._manualDilutionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._byDivisionAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._divisionLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._divisionRootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._divideLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._byDivisionCheckEdit = new Solletra.Win.Controls.SnRadioButton();
            this._bySubtractionCheckEdit = new Solletra.Win.Controls.SnRadioButton();
            this._byManualCheckEdit = new Solletra.Win.Controls.SnRadioButton();
            this._dilutionTypeAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._byDivisionAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._bySubtractionAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._byManualAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._dilutionTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._plateDesignerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._dilutionDirectionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._replicateDirectionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._replicateGroupingLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._createDilutionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._subtractAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._manualDilutionBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionStepAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._createDilutionAccordionControl)).BeginInit();
            this._createDilutionAccordionControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._createDilutionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicateGroupingComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicateDirectionAccordionControl)).BeginInit();
            this._replicateDirectionAccordionControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._verticalCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._horizontalCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionDirectionAccordionControl)).BeginInit();
            this._dilutionDirectionAccordionControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._topToBottomCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomToTopCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._leftToRightCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rightToLeftCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateDesignerPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionTypeAccordionControl)).BeginInit();
            this._dilutionTypeAccordionControl.SuspendLayout();
            this._bySubtractionAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._subtractionLayoutControl)).BeginInit();
            this._subtractionLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._subtractionRootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subtractLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._unitsSimpleLabelItem)).BeginInit();
            this._byManualAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._customLayoutControl)).BeginInit();
            this._customLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._customRootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._manualDilutionLayoutControlItem)).BeginInit();
            this._byDivisionAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._divisionLayoutControl)).BeginInit();
            this._divisionLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._divisionRootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._divideLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._byDivisionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bySubtractionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._byManualCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateDesignerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionDirectionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicateDirectionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicateGroupingLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._createDilutionLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _subtractAmount
            // 
            this._subtractAmount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._subtractAmount.IsFloatValue = true;
            this._subtractAmount.Location = new System.Drawing.Point(106, 7);
            this._subtractAmount.MaximumSize = new System.Drawing.Size(58, 0);
            this._subtractAmount.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this._subtractAmount.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._subtractAmount.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._subtractAmount.Name = "_subtractAmount";
            this._subtractAmount.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._subtractAmount.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this._subtractAmount.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._subtractAmount.Properties.Appearance.Options.UseBorderColor = true;
            this._subtractAmount.Properties.Appearance.Options.UseFont = true;
            this._subtractAmount.Properties.Appearance.Options.UseTextOptions = true;
            this._subtractAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._subtractAmount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._subtractAmount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._subtractAmount.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this._subtractAmount.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._subtractAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._subtractAmount.Properties.Mask.ShowPlaceHolders = false;
            this._subtractAmount.Properties.Name = "Properties";
            this._subtractAmount.Properties.NullValuePromptShowForEmptyValue = true;
            this._subtractAmount.Properties.ValidateOnEnterKey = true;
            this._subtractAmount.Size = new System.Drawing.Size(58, 20);
            this._subtractAmount.TabIndex = 10;
            this._subtractAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _manualDilutionBox
            // 
            this._manualDilutionBox.Location = new System.Drawing.Point(17, 7);
            this._manualDilutionBox.Name = "_manualDilutionBox";
            this._manualDilutionBox.Size = new System.Drawing.Size(195, 20);
            this._manualDilutionBox.TabIndex = 8;
            this._manualDilutionBox.Visible = false;
            // 
            // _dilutionStepAmount
            // 
            this._dilutionStepAmount.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this._dilutionStepAmount.Location = new System.Drawing.Point(89, 7);
            this._dilutionStepAmount.MaximumSize = new System.Drawing.Size(58, 0);
            this._dilutionStepAmount.Name = "_dilutionStepAmount";
            this._dilutionStepAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._dilutionStepAmount.Properties.Mask.EditMask = "G2";
            this._dilutionStepAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._dilutionStepAmount.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._dilutionStepAmount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._dilutionStepAmount.Size = new System.Drawing.Size(58, 20);
            this._dilutionStepAmount.TabIndex = 6;
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._createDilutionAccordionControl);
            this._layoutControl.Controls.Add(this._replicateGroupingComboBoxEdit);
            this._layoutControl.Controls.Add(this._replicateDirectionAccordionControl);
            this._layoutControl.Controls.Add(this._dilutionDirectionAccordionControl);
            this._layoutControl.Controls.Add(this._plateDesignerPanelControl);
            this._layoutControl.Controls.Add(this._dilutionTypeAccordionControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(671, 575);
            this._layoutControl.TabIndex = 22;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _createDilutionAccordionControl
            // 
            this._createDilutionAccordionControl.Controls.Add(this._createDilutionCheckEdit);
            this._createDilutionAccordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._createDilutionAccordionControlElement});
            this._createDilutionAccordionControl.Location = new System.Drawing.Point(0, 0);
            this._createDilutionAccordionControl.Name = "_createDilutionAccordionControl";
            this._createDilutionAccordionControl.ShowGroupExpandButtons = false;
            this._createDilutionAccordionControl.Size = new System.Drawing.Size(251, 45);
            this._createDilutionAccordionControl.TabIndex = 9;
            // 
            // _createDilutionCheckEdit
            // 
            this._createDilutionCheckEdit.Location = new System.Drawing.Point(11, 10);
            this._createDilutionCheckEdit.Name = "_createDilutionCheckEdit";
            this._createDilutionCheckEdit.Properties.AutoWidth = true;
            this._createDilutionCheckEdit.Properties.Caption = "";
            this._createDilutionCheckEdit.Size = new System.Drawing.Size(19, 19);
            this._createDilutionCheckEdit.TabIndex = 23;
            // 
            // _createDilutionAccordionControlElement
            // 
            this._createDilutionAccordionControlElement.HeaderControl = this._createDilutionCheckEdit;
            this._createDilutionAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text)});
            this._createDilutionAccordionControlElement.Name = "_createDilutionAccordionControlElement";
            this._createDilutionAccordionControlElement.Text = "Create Dilution";
            // 
            // _replicateGroupingComboBoxEdit
            // 
            this._replicateGroupingComboBoxEdit.Location = new System.Drawing.Point(133, 548);
            this._replicateGroupingComboBoxEdit.MaximumSize = new System.Drawing.Size(50, 0);
            this._replicateGroupingComboBoxEdit.Name = "_replicateGroupingComboBoxEdit";
            this._replicateGroupingComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._replicateGroupingComboBoxEdit.Size = new System.Drawing.Size(50, 20);
            this._replicateGroupingComboBoxEdit.TabIndex = 8;
            // 
            // _replicateDirectionAccordionControl
            // 
            this._replicateDirectionAccordionControl.AllowItemSelection = true;
            this._replicateDirectionAccordionControl.Controls.Add(this._verticalCheckEdit);
            this._replicateDirectionAccordionControl.Controls.Add(this._horizontalCheckEdit);
            this._replicateDirectionAccordionControl.Controls.Add(this.accordionContentContainer5);
            this._replicateDirectionAccordionControl.Controls.Add(this.accordionContentContainer6);
            this._replicateDirectionAccordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._replicateDirectionAccordionControlElement});
            this._replicateDirectionAccordionControl.Location = new System.Drawing.Point(25, 421);
            this._replicateDirectionAccordionControl.MaximumSize = new System.Drawing.Size(226, 0);
            this._replicateDirectionAccordionControl.Name = "_replicateDirectionAccordionControl";
            this._replicateDirectionAccordionControl.ShowGroupExpandButtons = false;
            this._replicateDirectionAccordionControl.Size = new System.Drawing.Size(226, 125);
            this._replicateDirectionAccordionControl.TabIndex = 7;
            // 
            // _verticalCheckEdit
            // 
            this._verticalCheckEdit.Location = new System.Drawing.Point(25, 49);
            this._verticalCheckEdit.Name = "_verticalCheckEdit";
            this._verticalCheckEdit.Properties.AutoWidth = true;
            this._verticalCheckEdit.Properties.Caption = "";
            this._verticalCheckEdit.Properties.RadioGroupIndex = 3;
            this._verticalCheckEdit.Size = new System.Drawing.Size(19, 19);
            this._verticalCheckEdit.TabIndex = 7;
            this._verticalCheckEdit.TabStop = false;
            // 
            // _horizontalCheckEdit
            // 
            this._horizontalCheckEdit.Location = new System.Drawing.Point(25, 86);
            this._horizontalCheckEdit.Name = "_horizontalCheckEdit";
            this._horizontalCheckEdit.Properties.AutoWidth = true;
            this._horizontalCheckEdit.Properties.Caption = "";
            this._horizontalCheckEdit.Properties.RadioGroupIndex = 3;
            this._horizontalCheckEdit.Size = new System.Drawing.Size(19, 19);
            this._horizontalCheckEdit.TabIndex = 8;
            this._horizontalCheckEdit.TabStop = false;
            // 
            // accordionContentContainer5
            // 
            this.accordionContentContainer5.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer5.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer5.Name = "accordionContentContainer5";
            this.accordionContentContainer5.Size = new System.Drawing.Size(219, 76);
            this.accordionContentContainer5.TabIndex = 10;
            // 
            // accordionContentContainer6
            // 
            this.accordionContentContainer6.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer6.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer6.Name = "accordionContentContainer6";
            this.accordionContentContainer6.Size = new System.Drawing.Size(219, 76);
            this.accordionContentContainer6.TabIndex = 11;
            // 
            // _replicateDirectionAccordionControlElement
            // 
            this._replicateDirectionAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._verticalReplicatesAccordionControlElement,
            this._horizontalReplicatesAccordionControlElement});
            this._replicateDirectionAccordionControlElement.Expanded = true;
            this._replicateDirectionAccordionControlElement.Name = "_replicateDirectionAccordionControlElement";
            this._replicateDirectionAccordionControlElement.Text = "Replicate Direction";
            // 
            // _verticalReplicatesAccordionControlElement
            // 
            this._verticalReplicatesAccordionControlElement.ContentContainer = this.accordionContentContainer5;
            this._verticalReplicatesAccordionControlElement.HeaderControl = this._verticalCheckEdit;
            this._verticalReplicatesAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text)});
            this._verticalReplicatesAccordionControlElement.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.ReplicatesVertical;
            this._verticalReplicatesAccordionControlElement.Name = "_verticalReplicatesAccordionControlElement";
            this._verticalReplicatesAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._verticalReplicatesAccordionControlElement.Text = "Vertical";
            // 
            // _horizontalReplicatesAccordionControlElement
            // 
            this._horizontalReplicatesAccordionControlElement.ContentContainer = this.accordionContentContainer6;
            this._horizontalReplicatesAccordionControlElement.HeaderControl = this._horizontalCheckEdit;
            this._horizontalReplicatesAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text)});
            this._horizontalReplicatesAccordionControlElement.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.ReplicatesHorizontal;
            this._horizontalReplicatesAccordionControlElement.Name = "_horizontalReplicatesAccordionControlElement";
            this._horizontalReplicatesAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._horizontalReplicatesAccordionControlElement.Text = "Horizontal";
            // 
            // _dilutionDirectionAccordionControl
            // 
            this._dilutionDirectionAccordionControl.AllowItemSelection = true;
            this._dilutionDirectionAccordionControl.Controls.Add(this._topToBottomCheckEdit);
            this._dilutionDirectionAccordionControl.Controls.Add(this._bottomToTopCheckEdit);
            this._dilutionDirectionAccordionControl.Controls.Add(this._leftToRightCheckEdit);
            this._dilutionDirectionAccordionControl.Controls.Add(this._rightToLeftCheckEdit);
            this._dilutionDirectionAccordionControl.Controls.Add(this.accordionContentContainer1);
            this._dilutionDirectionAccordionControl.Controls.Add(this.accordionContentContainer2);
            this._dilutionDirectionAccordionControl.Controls.Add(this.accordionContentContainer3);
            this._dilutionDirectionAccordionControl.Controls.Add(this.accordionContentContainer4);
            this._dilutionDirectionAccordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._dilutionDirectionAccordionControlElement});
            this._dilutionDirectionAccordionControl.Location = new System.Drawing.Point(25, 228);
            this._dilutionDirectionAccordionControl.MaximumSize = new System.Drawing.Size(226, 0);
            this._dilutionDirectionAccordionControl.Name = "_dilutionDirectionAccordionControl";
            this._dilutionDirectionAccordionControl.ShowGroupExpandButtons = false;
            this._dilutionDirectionAccordionControl.Size = new System.Drawing.Size(226, 193);
            this._dilutionDirectionAccordionControl.TabIndex = 6;
            // 
            // _topToBottomCheckEdit
            // 
            this._topToBottomCheckEdit.Location = new System.Drawing.Point(25, 49);
            this._topToBottomCheckEdit.Name = "_topToBottomCheckEdit";
            this._topToBottomCheckEdit.Properties.AutoWidth = true;
            this._topToBottomCheckEdit.Properties.Caption = "";
            this._topToBottomCheckEdit.Properties.RadioGroupIndex = 2;
            this._topToBottomCheckEdit.Size = new System.Drawing.Size(19, 19);
            this._topToBottomCheckEdit.TabIndex = 3;
            this._topToBottomCheckEdit.TabStop = false;
            // 
            // _bottomToTopCheckEdit
            // 
            this._bottomToTopCheckEdit.Location = new System.Drawing.Point(25, 86);
            this._bottomToTopCheckEdit.Name = "_bottomToTopCheckEdit";
            this._bottomToTopCheckEdit.Properties.AutoWidth = true;
            this._bottomToTopCheckEdit.Properties.Caption = "";
            this._bottomToTopCheckEdit.Properties.RadioGroupIndex = 2;
            this._bottomToTopCheckEdit.Size = new System.Drawing.Size(19, 19);
            this._bottomToTopCheckEdit.TabIndex = 4;
            this._bottomToTopCheckEdit.TabStop = false;
            // 
            // _leftToRightCheckEdit
            // 
            this._leftToRightCheckEdit.Location = new System.Drawing.Point(25, 123);
            this._leftToRightCheckEdit.Name = "_leftToRightCheckEdit";
            this._leftToRightCheckEdit.Properties.AutoWidth = true;
            this._leftToRightCheckEdit.Properties.Caption = "";
            this._leftToRightCheckEdit.Properties.RadioGroupIndex = 2;
            this._leftToRightCheckEdit.Size = new System.Drawing.Size(19, 19);
            this._leftToRightCheckEdit.TabIndex = 5;
            this._leftToRightCheckEdit.TabStop = false;
            // 
            // _rightToLeftCheckEdit
            // 
            this._rightToLeftCheckEdit.Location = new System.Drawing.Point(25, 160);
            this._rightToLeftCheckEdit.Name = "_rightToLeftCheckEdit";
            this._rightToLeftCheckEdit.Properties.AutoWidth = true;
            this._rightToLeftCheckEdit.Properties.Caption = "";
            this._rightToLeftCheckEdit.Properties.RadioGroupIndex = 2;
            this._rightToLeftCheckEdit.Size = new System.Drawing.Size(19, 19);
            this._rightToLeftCheckEdit.TabIndex = 6;
            this._rightToLeftCheckEdit.TabStop = false;
            // 
            // accordionContentContainer1
            // 
            this.accordionContentContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer1.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer1.Name = "accordionContentContainer1";
            this.accordionContentContainer1.Size = new System.Drawing.Size(219, 76);
            this.accordionContentContainer1.TabIndex = 8;
            // 
            // accordionContentContainer2
            // 
            this.accordionContentContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer2.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer2.Name = "accordionContentContainer2";
            this.accordionContentContainer2.Size = new System.Drawing.Size(219, 76);
            this.accordionContentContainer2.TabIndex = 9;
            // 
            // accordionContentContainer3
            // 
            this.accordionContentContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer3.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer3.Name = "accordionContentContainer3";
            this.accordionContentContainer3.Size = new System.Drawing.Size(219, 76);
            this.accordionContentContainer3.TabIndex = 10;
            // 
            // accordionContentContainer4
            // 
            this.accordionContentContainer4.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer4.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer4.Name = "accordionContentContainer4";
            this.accordionContentContainer4.Size = new System.Drawing.Size(219, 76);
            this.accordionContentContainer4.TabIndex = 11;
            // 
            // _dilutionDirectionAccordionControlElement
            // 
            this._dilutionDirectionAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._topToBottomAccordionControlElement,
            this._bottomToTopAccordionControlElement,
            this._leftToRightAccordionControlElement,
            this._rightToLeftAccordionControlElement});
            this._dilutionDirectionAccordionControlElement.Expanded = true;
            this._dilutionDirectionAccordionControlElement.Name = "_dilutionDirectionAccordionControlElement";
            this._dilutionDirectionAccordionControlElement.Text = "Dilution Direction";
            // 
            // _topToBottomAccordionControlElement
            // 
            this._topToBottomAccordionControlElement.ContentContainer = this.accordionContentContainer1;
            this._topToBottomAccordionControlElement.HeaderControl = this._topToBottomCheckEdit;
            this._topToBottomAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text)});
            this._topToBottomAccordionControlElement.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.DilutionTopToBottom;
            this._topToBottomAccordionControlElement.Name = "_topToBottomAccordionControlElement";
            this._topToBottomAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._topToBottomAccordionControlElement.Text = "Top to Bottom";
            // 
            // _bottomToTopAccordionControlElement
            // 
            this._bottomToTopAccordionControlElement.ContentContainer = this.accordionContentContainer2;
            this._bottomToTopAccordionControlElement.HeaderControl = this._bottomToTopCheckEdit;
            this._bottomToTopAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text)});
            this._bottomToTopAccordionControlElement.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.DilutionBottomToTop;
            this._bottomToTopAccordionControlElement.Name = "_bottomToTopAccordionControlElement";
            this._bottomToTopAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._bottomToTopAccordionControlElement.Text = "Bottom to Top";
            // 
            // _leftToRightAccordionControlElement
            // 
            this._leftToRightAccordionControlElement.ContentContainer = this.accordionContentContainer3;
            this._leftToRightAccordionControlElement.HeaderControl = this._leftToRightCheckEdit;
            this._leftToRightAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text)});
            this._leftToRightAccordionControlElement.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.DilutionLeftToRight;
            this._leftToRightAccordionControlElement.Name = "_leftToRightAccordionControlElement";
            this._leftToRightAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._leftToRightAccordionControlElement.Text = "Left to Right";
            // 
            // _rightToLeftAccordionControlElement
            // 
            this._rightToLeftAccordionControlElement.ContentContainer = this.accordionContentContainer4;
            this._rightToLeftAccordionControlElement.HeaderControl = this._rightToLeftCheckEdit;
            this._rightToLeftAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text)});
            this._rightToLeftAccordionControlElement.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.DilutionRightToLeft;
            this._rightToLeftAccordionControlElement.Name = "_rightToLeftAccordionControlElement";
            this._rightToLeftAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._rightToLeftAccordionControlElement.Text = "Right to Left";
            // 
            // _plateDesignerPanelControl
            // 
            this._plateDesignerPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._plateDesignerPanelControl.Location = new System.Drawing.Point(253, 2);
            this._plateDesignerPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._plateDesignerPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._plateDesignerPanelControl.Name = "_plateDesignerPanelControl";
            this._plateDesignerPanelControl.Size = new System.Drawing.Size(416, 571);
            this._plateDesignerPanelControl.TabIndex = 5;
            // 
            // _dilutionTypeAccordionControl
            // 
            this._dilutionTypeAccordionControl.AllowItemSelection = true;
            this._dilutionTypeAccordionControl.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.Pull;
            this._dilutionTypeAccordionControl.Controls.Add(this._bySubtractionAccordionContentContainer);
            this._dilutionTypeAccordionControl.Controls.Add(this._byManualAccordionContentContainer);
            this._dilutionTypeAccordionControl.Controls.Add(this._byDivisionAccordionContentContainer);
            this._dilutionTypeAccordionControl.Controls.Add(this._byDivisionCheckEdit);
            this._dilutionTypeAccordionControl.Controls.Add(this._bySubtractionCheckEdit);
            this._dilutionTypeAccordionControl.Controls.Add(this._byManualCheckEdit);
            this._dilutionTypeAccordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._dilutionTypeAccordionControlElement});
            this._dilutionTypeAccordionControl.Location = new System.Drawing.Point(25, 45);
            this._dilutionTypeAccordionControl.MaximumSize = new System.Drawing.Size(226, 0);
            this._dilutionTypeAccordionControl.Name = "_dilutionTypeAccordionControl";
            this._dilutionTypeAccordionControl.ShowGroupExpandButtons = false;
            this._dilutionTypeAccordionControl.Size = new System.Drawing.Size(226, 183);
            this._dilutionTypeAccordionControl.TabIndex = 4;
            // 
            // _bySubtractionAccordionContentContainer
            // 
            this._bySubtractionAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._bySubtractionAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._bySubtractionAccordionContentContainer.Controls.Add(this._subtractionLayoutControl);
            this._bySubtractionAccordionContentContainer.Name = "_bySubtractionAccordionContentContainer";
            this._bySubtractionAccordionContentContainer.Size = new System.Drawing.Size(219, 35);
            this._bySubtractionAccordionContentContainer.TabIndex = 2;
            // 
            // _subtractionLayoutControl
            // 
            this._subtractionLayoutControl.Controls.Add(this._subtractAmount);
            this._subtractionLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._subtractionLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._subtractionLayoutControl.Name = "_subtractionLayoutControl";
            this._subtractionLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2819, 172, 250, 350);
            this._subtractionLayoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._subtractionLayoutControl.Root = this._subtractionRootLayoutControlGroup;
            this._subtractionLayoutControl.Size = new System.Drawing.Size(219, 35);
            this._subtractionLayoutControl.TabIndex = 0;
            this._subtractionLayoutControl.Text = "snLayoutControl2";
            // 
            // _subtractionRootLayoutControlGroup
            // 
            this._subtractionRootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._subtractionRootLayoutControlGroup.GroupBordersVisible = false;
            this._subtractionRootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._subtractLayoutControlItem,
            this._unitsSimpleLabelItem});
            this._subtractionRootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._subtractionRootLayoutControlGroup.Name = "Root";
            this._subtractionRootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this._subtractionRootLayoutControlGroup.Size = new System.Drawing.Size(219, 35);
            this._subtractionRootLayoutControlGroup.TextVisible = false;
            // 
            // _subtractLayoutControlItem
            // 
            this._subtractLayoutControlItem.Control = this._subtractAmount;
            this._subtractLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._subtractLayoutControlItem.Name = "_subtractLayoutControlItem";
            this._subtractLayoutControlItem.Size = new System.Drawing.Size(161, 25);
            this._subtractLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this._subtractLayoutControlItem.Text = "Dilution Reduction";
            this._subtractLayoutControlItem.TextSize = new System.Drawing.Size(86, 13);
            // 
            // _unitsSimpleLabelItem
            // 
            this._unitsSimpleLabelItem.AllowHotTrack = false;
            this._unitsSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._unitsSimpleLabelItem.AppearanceItemCaption.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this._unitsSimpleLabelItem.Location = new System.Drawing.Point(161, 0);
            this._unitsSimpleLabelItem.MaxSize = new System.Drawing.Size(31, 17);
            this._unitsSimpleLabelItem.MinSize = new System.Drawing.Size(30, 17);
            this._unitsSimpleLabelItem.Name = "_unitsSimpleLabelItem";
            this._unitsSimpleLabelItem.Size = new System.Drawing.Size(48, 25);
            this._unitsSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._unitsSimpleLabelItem.Text = "[unit]";
            this._unitsSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._unitsSimpleLabelItem.TextSize = new System.Drawing.Size(26, 13);
            // 
            // _byManualAccordionContentContainer
            // 
            this._byManualAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._byManualAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._byManualAccordionContentContainer.Controls.Add(this._customLayoutControl);
            this._byManualAccordionContentContainer.Name = "_byManualAccordionContentContainer";
            this._byManualAccordionContentContainer.Size = new System.Drawing.Size(219, 35);
            this._byManualAccordionContentContainer.TabIndex = 3;
            // 
            // _customLayoutControl
            // 
            this._customLayoutControl.Controls.Add(this._manualDilutionBox);
            this._customLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._customLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._customLayoutControl.Name = "_customLayoutControl";
            this._customLayoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._customLayoutControl.Root = this._customRootLayoutControlGroup;
            this._customLayoutControl.Size = new System.Drawing.Size(219, 35);
            this._customLayoutControl.TabIndex = 0;
            this._customLayoutControl.Text = "snLayoutControl3";
            // 
            // _customRootLayoutControlGroup
            // 
            this._customRootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._customRootLayoutControlGroup.GroupBordersVisible = false;
            this._customRootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._manualDilutionLayoutControlItem});
            this._customRootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._customRootLayoutControlGroup.Name = "_customRootLayoutControlGroup";
            this._customRootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this._customRootLayoutControlGroup.Size = new System.Drawing.Size(219, 35);
            this._customRootLayoutControlGroup.TextVisible = false;
            // 
            // _manualDilutionLayoutControlItem
            // 
            this._manualDilutionLayoutControlItem.Control = this._manualDilutionBox;
            this._manualDilutionLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._manualDilutionLayoutControlItem.Name = "_manualDilutionLayoutControlItem";
            this._manualDilutionLayoutControlItem.Size = new System.Drawing.Size(209, 25);
            this._manualDilutionLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this._manualDilutionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._manualDilutionLayoutControlItem.TextVisible = false;
            // 
            // _byDivisionAccordionContentContainer
            // 
            this._byDivisionAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._byDivisionAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._byDivisionAccordionContentContainer.Controls.Add(this._divisionLayoutControl);
            this._byDivisionAccordionContentContainer.Name = "_byDivisionAccordionContentContainer";
            this._byDivisionAccordionContentContainer.Size = new System.Drawing.Size(219, 35);
            this._byDivisionAccordionContentContainer.TabIndex = 4;
            // 
            // _divisionLayoutControl
            // 
            this._divisionLayoutControl.Controls.Add(this._dilutionStepAmount);
            this._divisionLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._divisionLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._divisionLayoutControl.Name = "_divisionLayoutControl";
            this._divisionLayoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._divisionLayoutControl.Root = this._divisionRootLayoutControlGroup;
            this._divisionLayoutControl.Size = new System.Drawing.Size(219, 35);
            this._divisionLayoutControl.TabIndex = 0;
            this._divisionLayoutControl.Text = "snLayoutControl1";
            // 
            // _divisionRootLayoutControlGroup
            // 
            this._divisionRootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._divisionRootLayoutControlGroup.GroupBordersVisible = false;
            this._divisionRootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._divideLayoutControlItem});
            this._divisionRootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._divisionRootLayoutControlGroup.Name = "_divisionRootLayoutControlGroup";
            this._divisionRootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this._divisionRootLayoutControlGroup.Size = new System.Drawing.Size(219, 35);
            this._divisionRootLayoutControlGroup.TextVisible = false;
            // 
            // _divideLayoutControlItem
            // 
            this._divideLayoutControlItem.Control = this._dilutionStepAmount;
            this._divideLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._divideLayoutControlItem.Name = "_divideLayoutControlItem";
            this._divideLayoutControlItem.Size = new System.Drawing.Size(209, 25);
            this._divideLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this._divideLayoutControlItem.Text = "Dilution Factor";
            this._divideLayoutControlItem.TextSize = new System.Drawing.Size(69, 13);
            // 
            // _byDivisionCheckEdit
            // 
            this._byDivisionCheckEdit.Location = new System.Drawing.Point(25, 48);
            this._byDivisionCheckEdit.Name = "_byDivisionCheckEdit";
            this._byDivisionCheckEdit.Properties.AutoWidth = true;
            this._byDivisionCheckEdit.Properties.Caption = "";
            this._byDivisionCheckEdit.Properties.RadioGroupIndex = 1;
            this._byDivisionCheckEdit.Size = new System.Drawing.Size(19, 19);
            this._byDivisionCheckEdit.TabIndex = 0;
            this._byDivisionCheckEdit.TabStop = false;
            // 
            // _bySubtractionCheckEdit
            // 
            this._bySubtractionCheckEdit.Location = new System.Drawing.Point(25, 118);
            this._bySubtractionCheckEdit.Name = "_bySubtractionCheckEdit";
            this._bySubtractionCheckEdit.Properties.AutoWidth = true;
            this._bySubtractionCheckEdit.Properties.Caption = "";
            this._bySubtractionCheckEdit.Properties.RadioGroupIndex = 1;
            this._bySubtractionCheckEdit.Size = new System.Drawing.Size(19, 19);
            this._bySubtractionCheckEdit.TabIndex = 1;
            this._bySubtractionCheckEdit.TabStop = false;
            // 
            // _byManualCheckEdit
            // 
            this._byManualCheckEdit.Location = new System.Drawing.Point(25, 153);
            this._byManualCheckEdit.Name = "_byManualCheckEdit";
            this._byManualCheckEdit.Properties.AutoWidth = true;
            this._byManualCheckEdit.Properties.Caption = "";
            this._byManualCheckEdit.Properties.RadioGroupIndex = 1;
            this._byManualCheckEdit.Size = new System.Drawing.Size(19, 19);
            this._byManualCheckEdit.TabIndex = 2;
            this._byManualCheckEdit.TabStop = false;
            // 
            // _dilutionTypeAccordionControlElement
            // 
            this._dilutionTypeAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._byDivisionAccordionControlElement,
            this._bySubtractionAccordionControlElement,
            this._byManualAccordionControlElement});
            this._dilutionTypeAccordionControlElement.Expanded = true;
            this._dilutionTypeAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl)});
            this._dilutionTypeAccordionControlElement.Name = "_dilutionTypeAccordionControlElement";
            this._dilutionTypeAccordionControlElement.Text = "Dilution Type";
            // 
            // _byDivisionAccordionControlElement
            // 
            this._byDivisionAccordionControlElement.ContentContainer = this._byDivisionAccordionContentContainer;
            this._byDivisionAccordionControlElement.Expanded = true;
            this._byDivisionAccordionControlElement.HeaderControl = this._byDivisionCheckEdit;
            this._byDivisionAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text)});
            this._byDivisionAccordionControlElement.Name = "_byDivisionAccordionControlElement";
            this._byDivisionAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._byDivisionAccordionControlElement.Text = "By Division";
            // 
            // _bySubtractionAccordionControlElement
            // 
            this._bySubtractionAccordionControlElement.ContentContainer = this._bySubtractionAccordionContentContainer;
            this._bySubtractionAccordionControlElement.HeaderControl = this._bySubtractionCheckEdit;
            this._bySubtractionAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text)});
            this._bySubtractionAccordionControlElement.Name = "_bySubtractionAccordionControlElement";
            this._bySubtractionAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._bySubtractionAccordionControlElement.Text = "By Subtraction";
            // 
            // _byManualAccordionControlElement
            // 
            this._byManualAccordionControlElement.ContentContainer = this._byManualAccordionContentContainer;
            this._byManualAccordionControlElement.HeaderControl = this._byManualCheckEdit;
            this._byManualAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text)});
            this._byManualAccordionControlElement.Name = "_byManualAccordionControlElement";
            this._byManualAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._byManualAccordionControlElement.Text = "By Manual Steps";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._dilutionTypeLayoutControlItem,
            this._plateDesignerLayoutControlItem,
            this._dilutionDirectionLayoutControlItem,
            this._replicateDirectionLayoutControlItem,
            this._replicateGroupingLayoutControlItem,
            this._createDilutionLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            new DevExpress.XtraLayout.ColumnDefinition {
                SizeType = System.Windows.Forms.SizeType.Absolute,
                Width = 251},
            new DevExpress.XtraLayout.ColumnDefinition {
                SizeType = System.Windows.Forms.SizeType.Percent,
                Width = 100}});
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            new DevExpress.XtraLayout.RowDefinition {
                Height = 45,
                SizeType = System.Windows.Forms.SizeType.Absolute},
            new DevExpress.XtraLayout.RowDefinition {
                Height = 183,
                SizeType = System.Windows.Forms.SizeType.Absolute},
            new DevExpress.XtraLayout.RowDefinition {
                Height = 193,
                SizeType = System.Windows.Forms.SizeType.Absolute},
            new DevExpress.XtraLayout.RowDefinition {
                Height = 125,
                SizeType = System.Windows.Forms.SizeType.Absolute},
            new DevExpress.XtraLayout.RowDefinition {
                Height = 100,
                SizeType = System.Windows.Forms.SizeType.Percent}});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(671, 575);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _dilutionTypeLayoutControlItem
            // 
            this._dilutionTypeLayoutControlItem.Control = this._dilutionTypeAccordionControl;
            this._dilutionTypeLayoutControlItem.Location = new System.Drawing.Point(0, 45);
            this._dilutionTypeLayoutControlItem.Name = "_dilutionTypeLayoutControlItem";
            this._dilutionTypeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._dilutionTypeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._dilutionTypeLayoutControlItem.Size = new System.Drawing.Size(251, 183);
            this._dilutionTypeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 0, 0);
            this._dilutionTypeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._dilutionTypeLayoutControlItem.TextVisible = false;
            this._dilutionTypeLayoutControlItem.TrimClientAreaToControl = false;
            // 
            // _plateDesignerLayoutControlItem
            // 
            this._plateDesignerLayoutControlItem.Control = this._plateDesignerPanelControl;
            this._plateDesignerLayoutControlItem.Location = new System.Drawing.Point(251, 0);
            this._plateDesignerLayoutControlItem.Name = "_plateDesignerLayoutControlItem";
            this._plateDesignerLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._plateDesignerLayoutControlItem.OptionsTableLayoutItem.RowSpan = 5;
            this._plateDesignerLayoutControlItem.Size = new System.Drawing.Size(420, 575);
            this._plateDesignerLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._plateDesignerLayoutControlItem.TextVisible = false;
            // 
            // _dilutionDirectionLayoutControlItem
            // 
            this._dilutionDirectionLayoutControlItem.Control = this._dilutionDirectionAccordionControl;
            this._dilutionDirectionLayoutControlItem.Location = new System.Drawing.Point(0, 228);
            this._dilutionDirectionLayoutControlItem.Name = "_dilutionDirectionLayoutControlItem";
            this._dilutionDirectionLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._dilutionDirectionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._dilutionDirectionLayoutControlItem.Size = new System.Drawing.Size(251, 193);
            this._dilutionDirectionLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 0, 0);
            this._dilutionDirectionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._dilutionDirectionLayoutControlItem.TextVisible = false;
            this._dilutionDirectionLayoutControlItem.TrimClientAreaToControl = false;
            // 
            // _replicateDirectionLayoutControlItem
            // 
            this._replicateDirectionLayoutControlItem.Control = this._replicateDirectionAccordionControl;
            this._replicateDirectionLayoutControlItem.Location = new System.Drawing.Point(0, 421);
            this._replicateDirectionLayoutControlItem.Name = "_replicateDirectionLayoutControlItem";
            this._replicateDirectionLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._replicateDirectionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._replicateDirectionLayoutControlItem.Size = new System.Drawing.Size(251, 125);
            this._replicateDirectionLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 0, 0);
            this._replicateDirectionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._replicateDirectionLayoutControlItem.TextVisible = false;
            this._replicateDirectionLayoutControlItem.TrimClientAreaToControl = false;
            // 
            // _replicateGroupingLayoutControlItem
            // 
            this._replicateGroupingLayoutControlItem.Control = this._replicateGroupingComboBoxEdit;
            this._replicateGroupingLayoutControlItem.Location = new System.Drawing.Point(0, 546);
            this._replicateGroupingLayoutControlItem.Name = "_replicateGroupingLayoutControlItem";
            this._replicateGroupingLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
            this._replicateGroupingLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this._replicateGroupingLayoutControlItem.Size = new System.Drawing.Size(251, 29);
            this._replicateGroupingLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(32, 0, 0, 0);
            this._replicateGroupingLayoutControlItem.Text = "Replicate Group Size";
            this._replicateGroupingLayoutControlItem.TextSize = new System.Drawing.Size(98, 13);
            // 
            // _createDilutionLayoutControlItem
            // 
            this._createDilutionLayoutControlItem.Control = this._createDilutionAccordionControl;
            this._createDilutionLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._createDilutionLayoutControlItem.Name = "_createDilutionLayoutControlItem";
            this._createDilutionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._createDilutionLayoutControlItem.Size = new System.Drawing.Size(251, 45);
            this._createDilutionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._createDilutionLayoutControlItem.TextVisible = false;
            // 
            // DilutionApplicator
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.MinimumSize = new System.Drawing.Size(0, 575);
            this.Name = "DilutionApplicator";
            this.Size = new System.Drawing.Size(671, 575);
            ((System.ComponentModel.ISupportInitialize)(this._subtractAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._manualDilutionBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionStepAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._createDilutionAccordionControl)).EndInit();
            this._createDilutionAccordionControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._createDilutionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicateGroupingComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicateDirectionAccordionControl)).EndInit();
            this._replicateDirectionAccordionControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._verticalCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._horizontalCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionDirectionAccordionControl)).EndInit();
            this._dilutionDirectionAccordionControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._topToBottomCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomToTopCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._leftToRightCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rightToLeftCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateDesignerPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionTypeAccordionControl)).EndInit();
            this._dilutionTypeAccordionControl.ResumeLayout(false);
            this._bySubtractionAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._subtractionLayoutControl)).EndInit();
            this._subtractionLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._subtractionRootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subtractLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._unitsSimpleLabelItem)).EndInit();
            this._byManualAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._customLayoutControl)).EndInit();
            this._customLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._customRootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._manualDilutionLayoutControlItem)).EndInit();
            this._byDivisionAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._divisionLayoutControl)).EndInit();
            this._divisionLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._divisionRootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._divideLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._byDivisionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bySubtractionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._byManualCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateDesignerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dilutionDirectionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicateDirectionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._replicateGroupingLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._createDilutionLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

    }
    #endregion

    #region UI variables

    /// <summary>
    /// Disposed in Dispose when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Reduction step for subtraction mode; LoadContext sets its value, and it accepts only text
    /// matching its RegEx number mask.
    /// </summary>
    private SnSpinEdit _subtractAmount;
    /// <summary>
    /// Free-text list read by ParseManualDilutionList; DilutionOperatorOrUnitsChanged may seed it
    /// with the starting value.
    /// </summary>
    private TextEdit _manualDilutionBox;
    /// <summary>
    /// Division factor read by ApplyToPlateMap; its value range is set in InitializeComponent.
    /// </summary>
    private SpinEdit _dilutionStepAmount;
    private SnLayoutControl _layoutControl;
    private AccordionControl _dilutionTypeAccordionControl;
    private AccordionContentContainer _bySubtractionAccordionContentContainer;
    private AccordionContentContainer _byManualAccordionContentContainer;
    private AccordionContentContainer _byDivisionAccordionContentContainer;
    private AccordionControlElement _dilutionTypeAccordionControlElement;
    private AccordionControlElement _byDivisionAccordionControlElement;
    private AccordionControlElement _bySubtractionAccordionControlElement;
    private AccordionControlElement _byManualAccordionControlElement;
    private LayoutControlGroup _rootLayoutControlGroup;
    private LayoutControlItem _dilutionTypeLayoutControlItem;
    private SnCheckEdit _createDilutionCheckEdit;
    private PanelControl _plateDesignerPanelControl;
    private LayoutControlItem _plateDesignerLayoutControlItem;
    private SnLayoutControl _subtractionLayoutControl;
    private LayoutControlGroup _subtractionRootLayoutControlGroup;
    private LayoutControlItem _subtractLayoutControlItem;
    private SimpleLabelItem _unitsSimpleLabelItem;
    private SnLayoutControl _customLayoutControl;
    private LayoutControlGroup _customRootLayoutControlGroup;
    private LayoutControlItem _manualDilutionLayoutControlItem;
    private SnLayoutControl _divisionLayoutControl;
    private LayoutControlGroup _divisionRootLayoutControlGroup;
    private LayoutControlItem _divideLayoutControlItem;
    private AccordionControl _replicateDirectionAccordionControl;
    private AccordionControlElement _replicateDirectionAccordionControlElement;
    private AccordionControl _dilutionDirectionAccordionControl;
    private AccordionControlElement _dilutionDirectionAccordionControlElement;
    private LayoutControlItem _dilutionDirectionLayoutControlItem;
    private LayoutControlItem _replicateDirectionLayoutControlItem;
    private AccordionControlElement _verticalReplicatesAccordionControlElement;
    private AccordionControlElement _horizontalReplicatesAccordionControlElement;
    private AccordionControlElement _topToBottomAccordionControlElement;
    private AccordionControlElement _bottomToTopAccordionControlElement;
    private AccordionControlElement _leftToRightAccordionControlElement;
    private AccordionControlElement _rightToLeftAccordionControlElement;
    /// <summary>
    /// Items are integers rebuilt by UpdateReplicateGrouping; its value becomes
    /// InlineReplicateCount.
    /// </summary>
    private SnComboBoxEdit _replicateGroupingComboBoxEdit;
    private LayoutControlItem _replicateGroupingLayoutControlItem;
    private AccordionControl _createDilutionAccordionControl;
    private AccordionControlElement _createDilutionAccordionControlElement;
    private LayoutControlItem _createDilutionLayoutControlItem;
    /// <summary>
    /// The replicate radios are matched to elements by reference, unlike the tagged direction and
    /// type radios.
    /// </summary>
    private SnRadioButton _verticalCheckEdit;
    private SnRadioButton _horizontalCheckEdit;
    private SnRadioButton _topToBottomCheckEdit;
    private SnRadioButton _bottomToTopCheckEdit;
    private SnRadioButton _leftToRightCheckEdit;
    private SnRadioButton _rightToLeftCheckEdit;
    /// <summary>
    /// The dilution type radios get their Tag in LoadContext, matching the elements they head.
    /// </summary>
    private SnRadioButton _byDivisionCheckEdit;
    private SnRadioButton _bySubtractionCheckEdit;
    private SnRadioButton _byManualCheckEdit;
    /// <summary>
    /// These content containers and the four below hold no controls, which makes
    /// OnAccordionElementClicked block their expand and collapse.
    /// </summary>
    private AccordionContentContainer accordionContentContainer5;
    private AccordionContentContainer accordionContentContainer6;
    private AccordionContentContainer accordionContentContainer1;
    private AccordionContentContainer accordionContentContainer2;
    private AccordionContentContainer accordionContentContainer3;
    private AccordionContentContainer accordionContentContainer4;

    #endregion
  }
}
