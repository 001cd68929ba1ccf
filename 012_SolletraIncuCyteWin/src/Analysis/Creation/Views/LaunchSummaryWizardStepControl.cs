/*
 * Shows a read-only, grouped summary of the choices made in the analysis-creation wizard, and lets
 * the user click a section heading to jump back to the wizard page that set it. LoadContext stores
 * the context and rebuilds SummaryData, the collection bound to the grid. The grid groups rows by
 * category name and orders the groups by each category's numeric ID, so sections appear in the
 * order the Create methods run. The mouse-move and custom-draw handlers share
 * _activeGroupRowHandle to highlight the heading under the pointer. The click handler maps heading
 * text to a wizard step type name and passes it to RequestPage.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.Collections;
using Solletra.IncuCyte.Analysis;
using Solletra.IncuCyte.Client.Models.Common;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;
using Solletra.IncuCyte.Win;
using Solletra.Win;
using Solletra.Win.Controls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Solletra.IncuCyte.Models.Domain.Vessels;

#endregion

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
  public class LaunchSummaryWizardStepControl :
    UserControl,
    IAnalysisCreationWizardStepControl
  {
    #region Fields

    /// <summary>
    /// Assigned only by LoadContext. LajFlowType and the Coincident Objects navigation branch read
    /// it directly, so they fail if used before LoadContext.
    /// </summary>
    private ILaunchSummaryWizardStepContext _context;

    private IContainer components;
    private GridControl _summaryGridControl;
    private GridView _summaryGridView;
    private GridSplitContainer gridSplitContainer1;
    private GridColumn _categoryGridColumn;
    private GridColumn _nameGridColumn;
    private GridColumn _valueGridColumn;

    #endregion Fields

    #region GUI Event handling

    /// <summary>
    /// Bound as the grid's DataSource in the constructor. CreateSummary clears and refills this
    /// same instance rather than replacing it, so the binding set there stays in effect.
    /// </summary>
    public ObservableCollection<WizardSummaryItem> SummaryData
    {
      get;
      private set;
    }

    /// <summary>
    /// Set by the host. It receives the full type name of a wizard step class, produced by
    /// Type.ToString(). It is invoked only when it is non-null and the mapped name is non-empty.
    /// </summary>
    public Func<string, bool> RequestPage;

    /// <summary>
    /// The LajFlowType (<see cref="LaunchAlysJobFlowType"/>) of this wizard
    /// </summary>
    public LaunchAlysJobFlowType LajFlowType
    {
      get { return _context.LajFlowType; }
    }

    /// <summary>
    /// Row handle of the group heading currently highlighted under the mouse; int.MinValue means
    /// none. MouseMove writes it and CustomDrawGroupRow reads it.
    /// </summary>
    int _activeGroupRowHandle = int.MinValue;
    private readonly string VesselSectionTitle = "Vessel Information";
    private readonly string AnalysisTypeSectionTitle = "Analysis Type";
    private readonly string ImageChannelSectionTitle = "Image Channels";
    private readonly string CoincidentObjectsSectionTitle = "Coincident Objects";
    private readonly string ImageSetSectionTitle = "Image Set Selection";
    /// <summary>
    /// Not readonly because CreateSummary rewrites it on each load from the vessel's swell type,
    /// for example "Select Times and Wells". SummaryCategorysWizardPage compares against this
    /// rewritten value, so clicking that heading still resolves to a page.
    /// </summary>
    private string ScanTimeAndWellsSectionTitle = "Scan Times and Wells";
    private readonly string AnalysisDefinitonInfoSectionTitle = "Analysis";
    private readonly string UseExistingAlysDefInfoSectionTitle = "Use Existing Analysis Definition";
    private readonly string CopyExistingAlysDefInfoSectionTitle = "Copy Existing Analysis Definition";
    private readonly string AnalysisDefinitonNotesSectionTitle = "Analysis Notes";

    /// <summary>
    /// How many categories we have in the summary
    /// </summary>
    int _currentCategoryID = 1;


    /// <summary>
    /// SummaryData must exist before it is set as DataSource. Layout is computed here on an empty
    /// grid and again after LoadContext fills it.
    /// </summary>
    public LaunchSummaryWizardStepControl()
    {
      InitializeComponent();
      InitializeEventing();

      SummaryData = new ObservableCollection<WizardSummaryItem>();
      _summaryGridControl.DataSource = SummaryData;
      InitializeLayout();
    }

    /// <summary>
    /// The category column is sized to its content and the name column to its best width plus 40
    /// px. The value column gets the rest of the grid width minus 10 px. Example: with a 931 px
    /// grid and a name best width of 150, name becomes 190 and value becomes 931 - 190 - 10 = 731.
    /// </summary>
    private void InitializeLayout()
    {
      _categoryGridColumn.Width = _categoryGridColumn.GetBestWidth();
      _nameGridColumn.Width = _nameGridColumn.GetBestWidth() + 40;
      _valueGridColumn.Width = _summaryGridControl.Width - _nameGridColumn.Width - 10;
      _summaryGridView.TopRowIndex = 0;
    }

    private void InitializeEventing()
    {
      _summaryGridView.CalcRowHeight += _summaryGridView_CalcRowHeight;
      _summaryGridView.GroupRowCollapsing += _summaryGridView_GroupRowCollapsing;
      _summaryGridView.CustomDrawGroupRow += _summaryGridView_CustomDrawGroupRow;
      _summaryGridView.MouseMove += _summaryGridView_MouseMove;
      _summaryGridView.RowClick += _summaryGridView_RowClick;
    }

    /// <summary>
    /// Adds 20 px to a data row whose next visible row is a group heading, which leaves a gap
    /// before the next section. When no row follows, the int.MinValue check skips the extra height.
    /// </summary>
    private void _summaryGridView_CalcRowHeight(object sender, RowHeightEventArgs e)
    {
      if (!_summaryGridView.IsGroupRow(e.RowHandle))
      {
        int visibleRowBelowGroup = _summaryGridView.GetVisibleIndex(e.RowHandle);
        int nextHandle = _summaryGridView.GetNextVisibleRow(visibleRowBelowGroup);
        if (nextHandle != int.MinValue)
        {
          int rowBelowRowHandle = _summaryGridView.GetVisibleRowHandle(nextHandle);
          if (_summaryGridView.IsGroupRow(rowBelowRowHandle))
          {
            e.RowHeight += 20;
          }
        }
      }
    }

    /// <summary>
    /// Vetoes every collapse. Together with AutoExpandAllGroups and the hidden expand buttons, this
    /// keeps all sections open, because a click on a heading navigates instead.
    /// </summary>
    private void _summaryGridView_GroupRowCollapsing(object sender, RowAllowEventArgs e)
    {
      e.Allow = false;
    }

    /// <summary>
    /// When the pointer enters a new linkable heading, both the previous and the new rows are
    /// redrawn so the highlight moves. When it leaves all headings, the state resets and only the
    /// old row is redrawn. The handle comparisons stop repeated refreshes on every mouse move
    /// within the same area.
    /// </summary>
    private void _summaryGridView_MouseMove(object sender, MouseEventArgs e)
    {
      GridHitInfo hitInfo = _summaryGridView.CalcHitInfo(new Point(e.X, e.Y));
      // The text matters only when InGroupRow is true. Trim is needed because GroupFormat "{1} "
      // appends a trailing space to every heading.
      string categoryTitle = _summaryGridView.GetGroupRowDisplayText(hitInfo.RowHandle).Trim();

      if (hitInfo.InGroupRow && !IsUnlinkedSummarySection(categoryTitle))
      {
        if (_activeGroupRowHandle != hitInfo.RowHandle)
        {
          int prevActiveRow = _activeGroupRowHandle;
          _activeGroupRowHandle = hitInfo.RowHandle;
          _summaryGridView.RefreshRow(prevActiveRow);
          _summaryGridView.RefreshRow(_activeGroupRowHandle);
          _summaryGridControl.Cursor = Cursors.Hand;
        }
      }
      else
      {
        if (_activeGroupRowHandle != int.MinValue)
        {
          int prevActiveRow = _activeGroupRowHandle;
          _activeGroupRowHandle = int.MinValue;
          _summaryGridView.RefreshRow(prevActiveRow);
          _summaryGridControl.Cursor = Cursors.Default;
        }
      }
    }

    /// <summary>
    /// Paints the hovered heading in the active colour. It relies on MouseMove having set
    /// _activeGroupRowHandle and refreshed that row.
    /// </summary>
    private void _summaryGridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
    {
      string categoryTitle = _summaryGridView.GetGroupRowDisplayText(e.RowHandle).Trim();
      if (_activeGroupRowHandle == e.RowHandle && !IsUnlinkedSummarySection(categoryTitle))
      {
        e.Appearance.ForeColor = SolletraWinConstants.ActiveColor;
      }
    }

    /// <summary>
    /// Only group headings navigate; clicks on data rows are ignored. Headings with no mapped page
    /// yield an empty name and do nothing.
    /// </summary>
    private void _summaryGridView_RowClick(object sender, RowClickEventArgs e)
    {
      if (_summaryGridView.IsGroupRow(e.RowHandle))
      {
        string categoryTitle = _summaryGridView.GetGroupRowDisplayText(e.RowHandle).Trim();
        if (IsUnlinkedSummarySection(categoryTitle))
        {
          return;
        }

        string wizardPageName = SummaryCategorysWizardPage(categoryTitle);
        if (!string.IsNullOrEmpty(wizardPageName))
        {
          RequestPage?.Invoke(wizardPageName);
        }
      }
    }

    /// <summary>
    /// Case-insensitive match. Vessel Information is the one heading that is neither highlighted
    /// nor clickable.
    /// </summary>
    private bool IsUnlinkedSummarySection(string sectionTitle)
    {
      return string.Compare(sectionTitle, VesselSectionTitle, ignoreCase: true) == 0;
    }
    #endregion GUI Event handling

    /// <summary>
    /// Recomputes layout after CreateSummary because the best column widths depend on the loaded
    /// text.
    /// </summary>
    public void LoadContext(ILaunchSummaryWizardStepContext aContext)
    {
      _context = aContext;
      CreateSummary();
      InitializeLayout();
    }

    #region IAnalysisCreationWizardStepControl

    public string StepTitle
    {
      get { return "Summary"; }
    }

    public string StepDescription
    {
      get { return $"Verify that the information below is correct before launching the Analysis."; }
    }

    #endregion

    #region Default overrides

    /// <summary>
    /// Perform any messaged checks that we need before proceeding
    /// </summary>
    /// <returns>true - if ok to proceed.  false - if abort wizard action due to issues.</returns>
    public virtual bool IsOkToProceedMessaged()
    {
      return true;
    }
    #endregion


    /// <summary>
    /// Maps a trimmed heading to a wizard step type name using case-sensitive comparisons against
    /// the section titles. Unknown headings return an empty string, which RowClick treats as no
    /// navigation.
    /// </summary>
    private string SummaryCategorysWizardPage(string categoryTitle)
    {
      if (string.Compare(categoryTitle, AnalysisTypeSectionTitle) == 0)
      {
        return typeof(SelectAlysJobTypeWizardStep).ToString();
      }

      if (string.Compare(categoryTitle, ImageChannelSectionTitle) == 0)
      {
        return typeof(SelectImageChannelsWizardStep).ToString();
      }

      if (string.Compare(categoryTitle, CoincidentObjectsSectionTitle) == 0)
      {
        // Counts which of the three basic channels are analyzed. Example: C1 and C3 selected gives
        // 2, so the channel selection step is returned. One or three channels lead to the overlap
        // step.
        int analyzedBasicChannels = new bool[]
          { _context.ChannelSelections.Basic.C1Yes, _context.ChannelSelections.Basic.C2Yes, _context.ChannelSelections.Basic.C3Yes }
        .Where(isAnalyzed => isAnalyzed).Count();

        // We can go back to SelectOverlapChannelsWizardStep only if we have broken down the imaging channels => check
        return analyzedBasicChannels == 2 ? typeof(SelectImageChannelsWizardStep).ToString() : typeof(SelectOverlapChannelsWizardStep).ToString();
      }

      if (string.Compare(categoryTitle, ImageSetSectionTitle) == 0)
      {
        return typeof(SelectScanVesselImageStackWizardStep).ToString();
      }

      // Compares against the title as rewritten by CreateSummary, for example "Select Times and
      // Wells", not against the initial field value.
      if (string.Compare(categoryTitle, ScanTimeAndWellsSectionTitle) == 0)
      {
        return typeof(SelectTimeSpaceScopeWizardStep).ToString();
      }

      // Both the use-existing and copy-existing headings lead to the same definition selection
      // step.
      if (string.Compare(categoryTitle, UseExistingAlysDefInfoSectionTitle) == 0 || string.Compare(categoryTitle, CopyExistingAlysDefInfoSectionTitle) == 0)
      {
        return typeof(SelectExistingProcDefWizardStep).ToString();
      }
      
      // Both the notes-only heading and the name-and-notes heading lead to the names and notes
      // step.
      if (string.Compare(categoryTitle, AnalysisDefinitonNotesSectionTitle) == 0 || string.Compare(categoryTitle, AnalysisDefinitonInfoSectionTitle) == 0)
      {
        return typeof(GetNamesAndNotesWizardStep).ToString();
      }

      return string.Empty;
    }


    /// <summary>
    /// Create the summary of values that we entered in wizard
    /// </summary>
    private void CreateSummary()
    {
      // Clearing the rows and resetting the counter makes each reload start again at category ID
      // 1. Repeated LoadContext calls therefore replace the rows instead of appending duplicates.
      SummaryData.Clear();
      _currentCategoryID = 1;

      // Falls back to "Well" when the vessel has no type. The plural is formed by appending "s".
      string swellTypeText = _context.SelectedScanVessel.VesselType()?.SwellType.ToString() ?? "Well";
      ScanTimeAndWellsSectionTitle = $"Select Times and {swellTypeText}s";
      // Each flow adds its sections in display order, and the counter's IDs fix that order in the
      // grid. The Vessel section is added last in every flow. Any other flow type throws.
      switch (LajFlowType)
      {
        case LaunchAlysJobFlowType.CreateNew:
          CreateAnalysisTypeSummary(AnalysisTypeSectionTitle);
          CreateImageChannelsSummary(ImageChannelSectionTitle);
          CreateCoincidentObjectSelectionSummary(CoincidentObjectsSectionTitle);
          CreateImageSetSelectionSummary(ImageSetSectionTitle);
          CreateScanTimesAndWellsSummary(ScanTimeAndWellsSectionTitle);
          CreateAnalysisDefinitionInfoSummary(AnalysisDefinitonInfoSectionTitle);
          CreateVesselSummary(VesselSectionTitle);
          break;

        case LaunchAlysJobFlowType.UseExisting:
          // The second argument labels the definition name row, so the two existing-definition
          // flows differ only in that label and in their heading.
          AnalysisDefinitionSummary(UseExistingAlysDefInfoSectionTitle, "Analysis Definition");
          CreateScanTimesAndWellsSummary(ScanTimeAndWellsSectionTitle);
          CreateAnalysisNotesSummary(AnalysisDefinitonNotesSectionTitle);
          CreateVesselSummary(VesselSectionTitle);
          break;

        case LaunchAlysJobFlowType.CopyExisting:
          AnalysisDefinitionSummary(CopyExistingAlysDefInfoSectionTitle, "Copied From");
          CreateImageSetSelectionSummary(ImageSetSectionTitle);
          CreateScanTimesAndWellsSummary(ScanTimeAndWellsSectionTitle);
          CreateAnalysisDefinitionInfoSummary(AnalysisDefinitonInfoSectionTitle);
          CreateVesselSummary(VesselSectionTitle);
          break;

        default:
          throw new UnexpectedCaseException(LajFlowType);
      }
    }

    /// <summary>
    /// Create the Vessel Information section (ID, Name, Vessel Type and Scan Type)
    /// </summary>
    private void CreateVesselSummary(string categoryName)
    {
      ScanVessel selectedVessel = _context.SelectedScanVessel;

      // The post-increment gives this section the next ID, so it sorts after every section created
      // before it.
      WizardSummaryCategory vesselCategory = new WizardSummaryCategory(_currentCategoryID++, categoryName);

      SummaryData.Add(new WizardSummaryItem(vesselCategory, "ID", selectedVessel.ID()));
      SummaryData.Add(new WizardSummaryItem(vesselCategory, "Name", selectedVessel.Documentation()?.Label));
      SummaryData.Add(new WizardSummaryItem(vesselCategory, "Vessel Type", selectedVessel.VesselType()?.ToString()));
      SummaryData.Add(new WizardSummaryItem(vesselCategory, "Scan Type", selectedVessel.ScanTypeDisplayText));
    }

    /// <summary>
    /// Create the Analysis Type summary
    /// </summary>
    private void CreateAnalysisTypeSummary(string categoryName)
    {
      WizardSummaryCategory categoryA = new WizardSummaryCategory(_currentCategoryID++, categoryName);
      SummaryData.Add(new WizardSummaryItem(categoryA, "Type", _context.SelectedAlysJobType.DisplayName));
    }

    /// <summary>
    /// Create the Image Channels summary
    /// </summary>
    private void CreateImageChannelsSummary(string categoryName)
    {
      WizardSummaryCategory categoryA = new WizardSummaryCategory(_currentCategoryID++, categoryName);

      SummaryData.Add(new WizardSummaryItem(categoryA, "Channels", _context.ProcDef.GetChannelSummaryDescription()));
    }

    /// <summary>
    /// Create Coincident Object Selection summaries.  
    /// 
    /// If there are no overlap channels selected then do not show the category at all.
    /// </summary>
    private void CreateCoincidentObjectSelectionSummary(string categoryName)
    {
      // When there are no overlap channels, no category is created and no ID is consumed, so later
      // sections keep consecutive IDs.
      if (_context.ChannelSelections.Basic?.OverlapChannels == null ||
          _context.ChannelSelections.Basic.OverlapChannels.Count == 0)
      {
        // No overlaps - nothing to do
        return;
      }

      WizardSummaryCategory categoryA = new WizardSummaryCategory(_currentCategoryID++, categoryName);

      SummaryData.Add(new WizardSummaryItem(categoryA, "Overlap Masks", 
        _context.ProcDef.GetCoincidentObjectsSummaryDescription()));
    }

    /// <summary>
    /// Create Stack Set Selection Summaries
    /// </summary>
    private void CreateImageSetSelectionSummary(string categoryName)
    {
      WizardSummaryCategory categoryA = new WizardSummaryCategory(_currentCategoryID++, categoryName);
      // Shows the number of stacks in the definition's image set as plain text.
      string valueA = _context.ProcDef.StackSet.Stacks.Count().ToString();

      SummaryData.Add(new WizardSummaryItem(categoryA, "Images Previewed", valueA));
    }

    /// <summary>
    /// Create category and display summaries for A) Scope Selections and 
    ///   B) Open-ended analysis
    /// </summary>
    private void CreateScanTimesAndWellsSummary(string categoryName)
    {
      WizardSummaryCategory categoryA = new WizardSummaryCategory(_currentCategoryID++, categoryName);

      // In an open-ended analysis, future scans join later, so the scan count is flagged as an
      // initial value. Example: 12 selected scans gives "12 (* Initial value only. ...)". Without
      // open-ended, the value is "12 " with a trailing space.
      string openEndedText = (_context.ScopeSelections.IsOpenEnded) ? "(* Initial value only. This is an 'Analyze Future Scans' analysis.)" : string.Empty;
      string valueA = $"{_context.ScopeSelections.SelectedSwells.Count().ToString()}";
      string valueB = $"{_context.ScopeSelections.SelectedScans.Count().ToString()} {openEndedText}";
      // Derived the same way as in CreateSummary, so the row label matches the heading, for
      // example "Wells to Analyze".
      string swellTypeText = _context.SelectedScanVessel.VesselType()?.SwellType.ToString() ?? "Well";

      SummaryData.Add(new WizardSummaryItem(categoryA, "Analyze Future Scans", ConvertToYesNo(_context.ScopeSelections.IsOpenEnded)));
      SummaryData.Add(new WizardSummaryItem(categoryA, $"{swellTypeText}s to Analyze", valueA));
      SummaryData.Add(new WizardSummaryItem(categoryA, "Scan Times to Analyze", valueB));
    }

    /// <summary>
    /// Create the analysis definition name and notes summary
    /// </summary>
    private void CreateAnalysisDefinitionInfoSummary(string categoryName)
    {
      WizardSummaryCategory categoryA = new WizardSummaryCategory(_currentCategoryID++, categoryName);

      SummaryData.Add(new WizardSummaryItem(categoryA, "Definiton Name", _context.ProcDef.Name));
      SummaryData.Add(new WizardSummaryItem(categoryA, "Notes", _context.AlysJobNotes));
    }

    /// <summary>
    /// Create the summary of the existing analysis definition the analysis is based on
    /// </summary>
    private void AnalysisDefinitionSummary(string categoryName, string procDefNameTitle)
    {
      WizardSummaryCategory categoryA = new WizardSummaryCategory(_currentCategoryID++, categoryName);
      // Combines name and ID into one value. Example: a definition named Growth with ID 42 shows
      // "Growth (ID: 42)".
      string procDefNameValue = $"{_context.SelectedProcDefOrig.Name} (ID: {_context.SelectedProcDefOrig.ID})";

      SummaryData.Add(new WizardSummaryItem(categoryA, procDefNameTitle, procDefNameValue));
      SummaryData.Add(new WizardSummaryItem(categoryA, "Type", _context.SelectedAlysJobType.DisplayName));
      SummaryData.Add(new WizardSummaryItem(categoryA, "Channels", _context.ProcDef.GetChannelSummaryDescription()));
      // If the definition analyzes no overlap channels, the overlap row is left out, but the
      // section with its other three rows is kept.
      if (_context.ProcDef.AnalyzedOverlapChannels.Count() == 0)
      {
        return;
      }
      SummaryData.Add(new WizardSummaryItem(categoryA, "Overlap Masks", _context.ProcDef.GetCoincidentObjectsSummaryDescription()));
    }

    /// <summary>
    /// Create the analysis notes summary
    /// </summary>
    private void CreateAnalysisNotesSummary(string categoryName)
    {
      WizardSummaryCategory categoryA = new WizardSummaryCategory(_currentCategoryID++, categoryName);

      SummaryData.Add(new WizardSummaryItem(categoryA, "Notes", _context.AlysJobNotes));
    }

    #region Private methods

    /// <summary>
    /// Converts a bool value to Yes or No
    /// </summary>
    /// <param name="value">Value that represents the result of the yes/no question</param>
    /// <returns>Yes or No</returns>
    private string ConvertToYesNo(bool value)
    {
      return value ? @"Yes" : @"No";
    }

    #endregion

    #region IWizardStep interface

    public bool IsOkToGoBackMessaged()
    {
      return true;
    }

    public bool IsOkToCloseMessaged()
    {
      return true;
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Disposes the designer container only on explicit disposal, then lets the base class release
    /// the control itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Grouping on the category column uses CategoryID as the sort key, so sections follow creation
    /// order rather than alphabetical order. GroupFormat shows only the group value. Editing,
    /// sorting, filtering, column moving and resizing are turned off so the layout set by
    /// InitializeLayout stays as computed.
    /// </summary>
    private void InitializeComponent()
    {
      this._summaryGridControl = new GridControl();
      this._summaryGridView = new GridView();
      this._categoryGridColumn = new GridColumn();
      this._nameGridColumn = new GridColumn();
      this._valueGridColumn = new GridColumn();
      this.gridSplitContainer1 = new GridSplitContainer();
      ((ISupportInitialize)(this._summaryGridControl)).BeginInit();
      ((ISupportInitialize)(this._summaryGridView)).BeginInit();
      ((ISupportInitialize)(this.gridSplitContainer1)).BeginInit();
      this.gridSplitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // _summaryGridControl
      // 
      this._summaryGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this._summaryGridControl.Location = new Point(0, 0);
      this._summaryGridControl.MainView = this._summaryGridView;
      this._summaryGridControl.Name = "_summaryGridControl";
      this._summaryGridControl.Size = new Size(931, 522);
      this._summaryGridControl.TabIndex = 2;
      this._summaryGridControl.ViewCollection.AddRange(new BaseView[] { this._summaryGridView });
      // 
      // _summaryGridView
      // 
      this._summaryGridView.Appearance.GroupRow.BackColor = Color.White;
      this._summaryGridView.Appearance.GroupRow.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this._summaryGridView.Appearance.GroupRow.ForeColor = Color.FromArgb(51, 51, 51);
      this._summaryGridView.Appearance.GroupRow.Options.UseBackColor = true;
      this._summaryGridView.Appearance.GroupRow.Options.UseFont = true;
      this._summaryGridView.Appearance.GroupRow.Options.UseForeColor = true;
      this._summaryGridView.Appearance.Row.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this._summaryGridView.Appearance.Row.ForeColor = Color.FromArgb(51, 51, 51);
      this._summaryGridView.Appearance.Row.Options.UseFont = true;
      this._summaryGridView.Appearance.Row.Options.UseForeColor = true;
      this._summaryGridView.Appearance.Row.Options.UseTextOptions = true;
      this._summaryGridView.Appearance.Row.TextOptions.VAlignment = VertAlignment.Top;
      this._summaryGridView.Columns.AddRange(new GridColumn[] {
        this._categoryGridColumn,
        this._nameGridColumn,
        this._valueGridColumn});
      this._summaryGridView.FocusRectStyle = DrawFocusRectStyle.None;
      this._summaryGridView.GridControl = this._summaryGridControl;
      this._summaryGridView.GroupCount = 1;
      this._summaryGridView.GroupFormat = "{1} ";
      this._summaryGridView.Name = "_summaryGridView";
      this._summaryGridView.OptionsBehavior.AutoExpandAllGroups = true;
      this._summaryGridView.OptionsBehavior.Editable = false;
      this._summaryGridView.OptionsCustomization.AllowColumnMoving = false;
      this._summaryGridView.OptionsCustomization.AllowColumnResizing = false;
      this._summaryGridView.OptionsCustomization.AllowFilter = false;
      this._summaryGridView.OptionsCustomization.AllowSort = false;
      this._summaryGridView.OptionsFilter.AllowFilterEditor = false;
      this._summaryGridView.OptionsFind.AllowFindPanel = false;
      this._summaryGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this._summaryGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
      this._summaryGridView.OptionsSelection.EnableAppearanceHideSelection = false;
      this._summaryGridView.OptionsView.ColumnAutoWidth = false;
      this._summaryGridView.OptionsView.ShowColumnHeaders = false;
      this._summaryGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
      this._summaryGridView.OptionsView.ShowGroupPanel = false;
      this._summaryGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
      this._summaryGridView.OptionsView.ShowIndicator = false;
      this._summaryGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
      this._summaryGridView.SortInfo.AddRange(new GridColumnSortInfo[] {
        new GridColumnSortInfo(this._categoryGridColumn, ColumnSortOrder.Ascending)});
      // 
      // _categoryGridColumn
      // 
      this._categoryGridColumn.FieldName = "CategoryName";
      this._categoryGridColumn.FieldNameSortGroup = "CategoryID";
      this._categoryGridColumn.Name = "_categoryGridColumn";
      this._categoryGridColumn.Visible = true;
      this._categoryGridColumn.VisibleIndex = 0;
      // 
      // _nameGridColumn
      // 
      this._nameGridColumn.Caption = "Name";
      this._nameGridColumn.FieldName = "Name";
      this._nameGridColumn.Name = "_nameGridColumn";
      this._nameGridColumn.Visible = true;
      this._nameGridColumn.VisibleIndex = 0;
      // 
      // _valueGridColumn
      // 
      this._valueGridColumn.Caption = "Value";
      this._valueGridColumn.FieldName = "Value";
      this._valueGridColumn.Name = "_valueGridColumn";
      this._valueGridColumn.Visible = true;
      this._valueGridColumn.VisibleIndex = 1;
      this._valueGridColumn.Width = 677;
      // 
      // gridSplitContainer1
      // 
      this.gridSplitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.gridSplitContainer1.Grid = this._summaryGridControl;
      this.gridSplitContainer1.Location = new Point(2, 3);
      this.gridSplitContainer1.Name = "gridSplitContainer1";
      this.gridSplitContainer1.Panel1.Controls.Add(this._summaryGridControl);
      this.gridSplitContainer1.Size = new Size(931, 522);
      this.gridSplitContainer1.TabIndex = 2;
      // 
      // LaunchSummaryWizardStepControl
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.gridSplitContainer1);
      this.Name = "LaunchSummaryWizardStepControl";
      this.Size = new Size(936, 528);
      ((ISupportInitialize)(this._summaryGridControl)).EndInit();
      ((ISupportInitialize)(this._summaryGridView)).EndInit();
      ((ISupportInitialize)(this.gridSplitContainer1)).EndInit();
      this.gridSplitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

  }
}
