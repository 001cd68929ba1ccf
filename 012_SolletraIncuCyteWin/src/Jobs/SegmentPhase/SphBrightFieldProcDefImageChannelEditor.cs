/*
 * Edits the bright-field segmentation settings of a spheroid analysis definition in a DevExpress
 * user control. The settings are the threshold parameters, cleanup values (hole fill, size
 * adjustment) and min/max object filters for area, eccentricity and up to three colour channels'
 * mean and integrated intensity. LoadContext takes an SphEngDef, keeps its BrightField definition
 * in _EngDef, detaches every change handler, fills the editors from that definition, sizes the
 * table layout, then reattaches the handlers. After that, each editor change writes its new value
 * straight into the shared _EngDef object and raises ProcDefChanged, so the caller's definition is
 * edited in place.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.Spheroid;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs.SegmentPhase
{
  /// <summary>
  /// Implements IProcDefChannelEditor on top of BrightFieldProcDefChannelEditor; callers must use
  /// LoadContext before any handler runs, because every handler dereferences _EngDef.
  /// </summary>
  public class SphBrightFieldProcDefImageChannelEditor : BrightFieldProcDefChannelEditor, IProcDefChannelEditor
  {
    #region DatamodelData

    private JobType                      _JobType;
    /// <summary>
    /// Bright-field part of the definition passed to LoadContext; this control writes into it
    /// directly rather than into a copy.
    /// </summary>
    private SphBrightFieldEngDef       _EngDef;
    private bool                         _ReadOnly;

    /// <summary>
    /// Each colour flag decides both whether its filter panel is shown and whether its name is
    /// taken; when a flag is false the matching name field keeps whatever it held before.
    /// </summary>
    private bool                         _analyzeColor1;
    private bool                         _analyzeColor2;
    private bool                         _analyzeColor3;
    private string                       _color1Name;
    private string                       _color2Name;
    private string                       _color3Name;

    private User                         _currentUser;

    #endregion

    /// <summary>
    /// Starting with an empty lambda means ProcDefChanged() can be invoked with no subscribers and
    /// no null check.
    /// </summary>
    public override event Action ProcDefChanged = () => { };

    /// <summary>
    /// Zero-based index of the fourth table row, the one holding the optional colour filter panels;
    /// InitFilters rewrites its height on every load.
    /// </summary>
    private readonly int _optionalFiltersRowIndex = 3;

    /// <summary>
    /// Sets ranges and step sizes of the min/max editors; eccentricity is bounded between 0 and 1
    /// in steps of 0.05, and each integrated intensity editor moves in steps of 20.
    /// </summary>
    public SphBrightFieldProcDefImageChannelEditor()
    {
      _Area.SetBounds( IncuCyteConstants.AreaNudUpperBound, 0 );
      _Area.SetIncrement( 5.0f );

      _Eccentricity.SetMode( LookMode.Spin );
      _Eccentricity.SetBounds( 1, 0);
      _Eccentricity.SetIncrement( 0.05f );

      _color1IntensityMinMax.SetBounds( IncuCyteConstants.IntegratedIntensityNudUpperBound, 0 );
      _color1IntensityMinMax.SetIncrement( 20.0f );
      _color1MeanMinMax.SetIncrement( 5.0f );

      _color2IntensityMinMax.SetBounds( IncuCyteConstants.IntegratedIntensityNudUpperBound, 0 );
      _color2IntensityMinMax.SetIncrement( 20.0f );
      _color2MeanMinMax.SetIncrement( 5.0f );

      _color3IntensityMinMax.SetBounds( IncuCyteConstants.IntegratedIntensityNudUpperBound, 0 );
      _color3IntensityMinMax.SetIncrement( 20.0f );
      _color3MeanMinMax.SetIncrement( 5.0f );

      // stop the max value from being blank, otherwise it is read in as 0
      _holeFill.MaxValue = Decimal.MaxValue;

      // Both cleanup spin edits show the same tooltip title and text.
      Solletra.Win.Controls.ControlExtensions.SetSuperTip(_holeFill, IncuCyte.Win.UserMessaging.ZoomInfoBubble.ProcDefs.CleanUpInfo.Text, IncuCyte.Win.UserMessaging.ZoomInfoBubble.ProcDefs.CleanUpInfo.Title, DevExpress.Utils.ToolTipIconType.None, null);
      Solletra.Win.Controls.ControlExtensions.SetSuperTip(_adjustSize, IncuCyte.Win.UserMessaging.ZoomInfoBubble.ProcDefs.CleanUpInfo.Text, IncuCyte.Win.UserMessaging.ZoomInfoBubble.ProcDefs.CleanUpInfo.Title, DevExpress.Utils.ToolTipIconType.None, null);

      _brightFieldParamsEditor.LoadTooltipContext(IncuCyteConstants.Analysis.ProcDefs.Sph.Growth.SpheroidSensitivityInfo, null);
    }

    public override bool SupportsUserBrightfieldObjectNaming
    {
      get { return true; }
    }

    /// <summary>
    /// Each call adds one more subscription per event, so calling this twice without
    /// StopObservingEvents in between would run every handler twice per edit.
    /// </summary>
    public void StartObservingEvents()
    {
      _Area.EditorChanged += _Area_EditorChanged;
      _Eccentricity.EditorChanged += _Eccentricity_EditorChanged;

      _color1MeanMinMax.EditorChanged += _C1MeanIntensityMinMax_EditorChanged;
      _color1IntensityMinMax.EditorChanged += _C1IntegratedIntensityMinMax_EditorChanged;

      _color2MeanMinMax.EditorChanged += _C2MeanIntensityMinMax_EditorChanged;
      _color2IntensityMinMax.EditorChanged += _C2IntegratedIntensityMinMax_EditorChanged;

      _color3MeanMinMax.EditorChanged += _C3MeanIntensityMinMax_EditorChanged;
      _color3IntensityMinMax.EditorChanged += _C3IntegratedIntensityMinMax_EditorChanged;

      _adjustSize.ValueChanged += _adjustSize_ValueChanged;
      _holeFill.ValueChanged += _holeFill_ValueChanged;

      _brightFieldParamsEditor.ProcDefChanged += _phaseParamsEditor_ProcDefChanged;
    }

    public void StopObservingEvents()
    {
      _Area.EditorChanged -= _Area_EditorChanged;
      _Eccentricity.EditorChanged -= _Eccentricity_EditorChanged;

      _color1MeanMinMax.EditorChanged -= _C1MeanIntensityMinMax_EditorChanged;
      _color1IntensityMinMax.EditorChanged -= _C1IntegratedIntensityMinMax_EditorChanged;

      _color2MeanMinMax.EditorChanged -= _C2MeanIntensityMinMax_EditorChanged;
      _color2IntensityMinMax.EditorChanged -= _C2IntegratedIntensityMinMax_EditorChanged;

      _color3MeanMinMax.EditorChanged -= _C3MeanIntensityMinMax_EditorChanged;
      _color3IntensityMinMax.EditorChanged -= _C3IntegratedIntensityMinMax_EditorChanged;

      _adjustSize.ValueChanged -= _adjustSize_ValueChanged;
      _holeFill.ValueChanged -= _holeFill_ValueChanged;

      _brightFieldParamsEditor.ProcDefChanged -= _phaseParamsEditor_ProcDefChanged;
    }

    private void _paramsEditor_ProcDefChanged()
    {
      ProcDefChanged();
    }

    private void _cleanupEditor_ProcDefChanged()
    {
      ProcDefChanged();
    }

    /// <summary>
    /// An unchecked bound is stored as null, meaning no limit; a checked bound with invalid text
    /// leaves the previously stored value unchanged. Example: Min checked with 12.5 sets Area.Min
    /// to 12.5, unchecking it sets null. ProcDefChanged fires before the definition is updated.
    /// </summary>
    private void _Area_EditorChanged()
    {
      ProcDefChanged();

      if ( _Area.MinChecked )
      {
        if ( _Area.Min.IsValidInput )
          _EngDef.ObjectFilters.Area.Min.Value = _Area.Min.GetFloat();
      }
      else
        _EngDef.ObjectFilters.Area.Min.Value = null;

      if ( _Area.MaxChecked )
      {
        if ( _Area.Max.IsValidInput )
          _EngDef.ObjectFilters.Area.Max.Value = _Area.Max.GetFloat();
      }
      else
        _EngDef.ObjectFilters.Area.Max.Value = null;
    }

    /// <summary>
    /// Same rules as the area handler: unchecked gives null, checked but invalid keeps the old
    /// value.
    /// </summary>
    private void _Eccentricity_EditorChanged()
    {
      ProcDefChanged();

      if ( _Eccentricity.MinChecked )
      {
        if ( _Eccentricity.Min.IsValidInput )
          _EngDef.ObjectFilters.Eccentricity.Min.Value = _Eccentricity.Min.GetFloat();
      }
      else
        _EngDef.ObjectFilters.Eccentricity.Min.Value = null;

      if ( _Eccentricity.MaxChecked )
      {
        if ( _Eccentricity.Max.IsValidInput )
          _EngDef.ObjectFilters.Eccentricity.Max.Value = _Eccentricity.Max.GetFloat();
      }
      else
        _EngDef.ObjectFilters.Eccentricity.Max.Value = null;
    }

    /// <summary>
    /// The six colour handlers differ only in which editor and which filter pair they hand to
    /// UpdateMinMaxValues.
    /// </summary>
    private void _C1IntegratedIntensityMinMax_EditorChanged()
    {
      UpdateMinMaxValues( _color1IntensityMinMax, _EngDef.ObjectFilters.C1IntegratedIntensity );
    }

    private void _C2IntegratedIntensityMinMax_EditorChanged()
    {
      UpdateMinMaxValues( _color2IntensityMinMax, _EngDef.ObjectFilters.C2IntegratedIntensity );
    }

    private void _C3IntegratedIntensityMinMax_EditorChanged()
    {
      UpdateMinMaxValues( _color3IntensityMinMax, _EngDef.ObjectFilters.C3IntegratedIntensity );
    }

    private void _C1MeanIntensityMinMax_EditorChanged()
    {
      UpdateMinMaxValues( _color1MeanMinMax, _EngDef.ObjectFilters.C1MeanIntensity );
    }

    private void _C2MeanIntensityMinMax_EditorChanged()
    {
      UpdateMinMaxValues( _color2MeanMinMax, _EngDef.ObjectFilters.C2MeanIntensity );
    }

    private void _C3MeanIntensityMinMax_EditorChanged()
    {
      UpdateMinMaxValues( _color3MeanMinMax, _EngDef.ObjectFilters.C3MeanIntensity );
    }

    /// <summary>
    /// Unlike the area and eccentricity handlers, both bounds are always overwritten: a bound that
    /// is unchecked or checked with invalid input becomes null. Example: Min checked with
    /// unreadable text and Max checked with 500 gives Min null and Max 500. ProcDefChanged is
    /// raised before either value is written.
    /// </summary>
    private void UpdateMinMaxValues( MinMaxEditor minMaxControl, Solletra.BuiltInTypes.Floats.Asserts.NullableFloatAssertEditableMinMaxPair filterIntensity )
    {
      ProcDefChanged();

      float? minValue = null;
      float? maxValue = null;

      if ( minMaxControl.MinChecked )
      {
        if ( minMaxControl.Min.IsValidInput )
        {
          minValue = minMaxControl.Min.GetFloat();
        }
      }

      if ( minMaxControl.MaxChecked )
      {
        if ( minMaxControl.Max.IsValidInput )
        {
          maxValue = minMaxControl.Max.GetFloat();
        }
      }

      filterIntensity.Min.Value = minValue;
      filterIntensity.Max.Value = maxValue;
    }

    /// <summary>
    /// The threshold is copied from the child editor before ProcDefChanged is raised, so
    /// subscribers see the new ThreshAboveBkg.
    /// </summary>
    private void _phaseParamsEditor_ProcDefChanged()
    {
      _EngDef.ThreshAboveBkg = _brightFieldParamsEditor.ThreshAboveBkg;
      ProcDefChanged();
    }

    /// <summary>
    /// Invalid input raises ProcDefChanged but leaves HoleFillArea as it was.
    /// </summary>
    private void _holeFill_ValueChanged()
    {
      ProcDefChanged();

      if ( _holeFill.IsValidInput )
        _EngDef.HoleFillArea = _holeFill.GetFloat();
    }

    /// <summary>
    /// Size adjustment is read as a whole number; invalid input leaves SizeAdjustment unchanged.
    /// </summary>
    private void _adjustSize_ValueChanged()
    {
      ProcDefChanged();

      if ( _adjustSize.IsValidInput )
        _EngDef.SizeAdjustment = _adjustSize.GetInt32();
    }

    /// <summary>
    /// The order matters. State and flags are stored first, handlers are detached, editors are
    /// filled and the layout is sized, and only then are handlers reattached. This keeps any change
    /// events raised while editors are filled from writing back or raising ProcDefChanged.
    /// </summary>
    public override void LoadContext(
      SphBaseEngDef aDef, 
      bool readOnly, 
      JobType jt, 
      User currentUser,
      bool analyzeColor1,
      string color1Name,
      bool analyzeColor2,
      string color2Name,
      bool analyzeColor3,
      string color3Name
      )
    {
      _ReadOnly = readOnly;

      // The cast yields null for any definition that is not an SphEngDef, which SnAssert.NotNull
      // is there to catch before BrightField is read.
      var phaseDef = aDef as SphEngDef;
      SnAssert.NotNull(phaseDef);
      _EngDef = phaseDef.BrightField;

      _analyzeColor1 = analyzeColor1;
      if ( _analyzeColor1 )
      {
        _color1Name = color1Name;
      }
      _analyzeColor2 = analyzeColor2;
      if ( _analyzeColor2 )
      {
        _color2Name = color2Name;
      }
      _analyzeColor3 = analyzeColor3;
      if ( _analyzeColor3 )
      {
        _color3Name = color3Name;
      }

      _JobType = jt;
      _currentUser = currentUser;

      // Handlers are detached here so that filling the editors below cannot reach
      // _Area_EditorChanged and the other handlers.
      StopObservingEvents();

      // The finally resumes layout even when InitParams throws on a null definition; in that case
      // StartObservingEvents is not reached and the control stays without handlers.
      try
      {
        _layoutControl.SuspendLayout();

        InitParams();
        InitCleanup();
        InitFilters();

        // The control's height is the sum of all row heights. With the designer rows 105, 90, 120
        // and two colour panels of 92 each, row 3 becomes 184 and the total is 105+90+120+184 =
        // 499. With no colours it is 105+90+120+1 = 316.
        double totalRowsHeight = 0;
        for ( int i = 0 ; i < _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.Count ; ++i )
          totalRowsHeight += _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[i].Height;
        _layoutControl.Height = (int)totalRowsHeight;
        Height = _layoutControl.Height;
      }
      finally
      {
        _layoutControl.ResumeLayout();
      }

      StartObservingEvents();
    }

    /// <summary>
    /// Throws when the bright-field definition is null; otherwise shows the parameters row and
    /// passes the threshold, read-only flag and user to the child editor.
    /// </summary>
    private void InitParams()
    {
      if ( _EngDef == null )
      {
        throw new UnexpectedCaseException("Phase params should not be null when jobtype supports phase training.");
      }

      _parametersLayoutControlItem.Visibility = LayoutVisibility.Always;

      _brightFieldParamsEditor.LoadContext(_EngDef.ThreshAboveBkg, _ReadOnly, _currentUser);
    }

    /// <summary>
    /// Walks up the parent chain until it finds a NavBarGroupControlContainer and sets its group's
    /// client height to this control's bottom edge. It returns without change when no such
    /// container exists.
    /// </summary>
    private void ResizeContainingGroup(System.Windows.Forms.Control parent, int heightChange)
    {
      if ( parent == null )
        return;

      var parentNavBarContainer = parent as DevExpress.XtraNavBar.NavBarGroupControlContainer;
      if ( parentNavBarContainer == null )
      {
        ResizeContainingGroup( parent.Parent, heightChange );
        return;
      }

      parentNavBarContainer.OwnerGroup.GroupClientHeight = this.Bottom;
    }

    /// <summary>
    /// Copies both cleanup values into the spin edits and locks them when the definition is opened
    /// read-only.
    /// </summary>
    private void InitCleanup()
    {
      _adjustSize.SetInt(_EngDef.SizeAdjustment);
      _holeFill.SetFloat( _EngDef.HoleFillArea );
      _adjustSize.Properties.ReadOnly = _ReadOnly;
      _holeFill.Properties.ReadOnly = _ReadOnly;
    }

    /// <summary>
    /// All eight filter pairs are loaded even for colours that are not analysed, so hidden panels
    /// still hold the definition's values.
    /// </summary>
    private void InitFilters()
    {
      SphBrightFieldObjectFilters bfObjFilters = _EngDef.ObjectFilters;
      
      // Area
      _Area.LoadContext( bfObjFilters.Area.Min.Value, bfObjFilters.Area.Max.Value, _ReadOnly );

      // Elongation
      _Eccentricity.LoadContext( bfObjFilters.Eccentricity.Min.Value, bfObjFilters.Eccentricity.Max.Value, _ReadOnly );
      
      // Color1
      _color1IntensityMinMax.LoadContext( bfObjFilters.C1IntegratedIntensity.Min.Value, bfObjFilters.C1IntegratedIntensity.Max.Value, _ReadOnly );
      // Color2
      _color2IntensityMinMax.LoadContext( bfObjFilters.C2IntegratedIntensity.Min.Value, bfObjFilters.C2IntegratedIntensity.Max.Value, _ReadOnly );
      // Color3
      _color3IntensityMinMax.LoadContext( bfObjFilters.C3IntegratedIntensity.Min.Value, bfObjFilters.C3IntegratedIntensity.Max.Value, _ReadOnly );

      // Color1
      _color1MeanMinMax.LoadContext( bfObjFilters.C1MeanIntensity.Min.Value, bfObjFilters.C1MeanIntensity.Max.Value, _ReadOnly );
      // Color2
      _color2MeanMinMax.LoadContext( bfObjFilters.C2MeanIntensity.Min.Value, bfObjFilters.C2MeanIntensity.Max.Value, _ReadOnly );
      // Color3
      _color3MeanMinMax.LoadContext( bfObjFilters.C3MeanIntensity.Min.Value, bfObjFilters.C3MeanIntensity.Max.Value, _ReadOnly );

      // nColors only decides whether the optional row is visible. The row height is the sum of the
      // visible panels' heights, raised to at least 1 so the row is never zero high. Example:
      // colours 1 and 3 enabled gives 92 + 92 = 184.
      int nColors = (_analyzeColor1 ? 1 : 0) + (_analyzeColor2 ? 1 : 0) + (_analyzeColor3 ? 1 : 0);
      int heightOccupiedByColorPanels = (_analyzeColor1 ? 1 : 0) * _color1Panel.Height;
      heightOccupiedByColorPanels += (_analyzeColor2 ? 1 : 0) * _color2Panel.Height;
      heightOccupiedByColorPanels += (_analyzeColor3 ? 1 : 0) * _color3Panel.Height;
      if ( heightOccupiedByColorPanels < 1 )
        heightOccupiedByColorPanels = 1;

      _optionalFilterLayoutControlItem.Visibility = (nColors == 0) ? LayoutVisibility.Never : LayoutVisibility.Always;
      // The row is forced to absolute sizing so the computed pixel height is used as-is.
      _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[_optionalFiltersRowIndex].SizeType = System.Windows.Forms.SizeType.Absolute;
      _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[_optionalFiltersRowIndex].Height = heightOccupiedByColorPanels;

      // Hidden panels take no space in the flow layout, so enabled panels stack without gaps.
      // Example: a colour named Red gives labels "Red Mean Intensity:" and "Red Integrated
      // Intensity:".
      _color1Panel.Visible = _analyzeColor1;
      if(_analyzeColor1)
      {
        _color1MeanLabel.Text      = _color1Name + " Mean Intensity:";
        _color1IntensityLabel.Text = _color1Name + " Integrated Intensity:";
      }
 
      _color2Panel.Visible = _analyzeColor2;
      if ( _analyzeColor2 )
      {
        _color2MeanLabel.Text      = _color2Name + " Mean Intensity:";
        _color2IntensityLabel.Text = _color2Name + " Integrated Intensity:";
      }
 
      _color3Panel.Visible = _analyzeColor3;
      if ( _analyzeColor3 )
      {
        _color3MeanLabel.Text      = _color3Name + " Mean Intensity:";
        _color3IntensityLabel.Text = _color3Name + " Integrated Intensity:";
      }
    }

    #region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // components is only disposed when disposing from code and after it has been created; base
      // disposal always runs.
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private IContainer               components = null;
    private DevExpress.XtraEditors.GroupControl      _filters;
    
    private MinMaxEditor             _Eccentricity;
    private MinMaxEditor             _Area;

    private DevExpress.XtraEditors.LabelControl      _eccentricityFilterLabel;
    private DevExpress.XtraEditors.LabelControl      _areaFilterLabel;

    private DevExpress.XtraEditors.PanelControl      _filtersPanel;
    private DevExpress.XtraEditors.PanelControl      _cleanupPanel;
    private DevExpress.XtraEditors.PanelControl      _parametersPanel;
    /// <summary>
    /// Child editor for the threshold; its ProcDefChanged is what copies ThreshAboveBkg into the
    /// definition.
    /// </summary>
    private BrightFieldParamsEditor _brightFieldParamsEditor;

    /// <summary>
    /// Hosts the four table rows: parameters, cleanup, filters and the optional colour filters at
    /// index 3.
    /// </summary>
    private Solletra.Win.Controls.SnLayoutControl _layoutControl;
    private LayoutControlGroup _rootLayoutControlGroup;
    private LayoutControlItem _cleanupLayoutControlItem;
    private GroupControl _cleanupGroupControl;
    private SnSpinEdit _holeFill;
    private SnSpinEdit _adjustSize;
    private Solletra.Win.Controls.InformationBalloon _cleanUpInfoBalloon;
    private DevExpress.XtraEditors.LabelControl _holeFillLabel;
    private DevExpress.XtraEditors.LabelControl _adjustSizeLabel;
    private LayoutControlItem _parametersLayoutControlItem;
    private LayoutControlItem _filterLayoutControlItem;
    private DevExpress.XtraEditors.PanelControl _optionalFilterPanel;
    private LayoutControlItem _optionalFilterLayoutControlItem;
    private DevExpress.XtraEditors.LabelControl _color3MeanLabel;
    private MinMaxEditor _color3IntensityMinMax;
    private MinMaxEditor _color3MeanMinMax;
    private DevExpress.XtraEditors.LabelControl _color3IntensityLabel;
    private DevExpress.XtraEditors.LabelControl _color2MeanLabel;
    private MinMaxEditor _color2IntensityMinMax;
    private MinMaxEditor _color2MeanMinMax;
    private DevExpress.XtraEditors.LabelControl _color2IntensityLabel;
    private DevExpress.XtraEditors.LabelControl _color1MeanLabel;
    private MinMaxEditor _color1IntensityMinMax;
    private MinMaxEditor _color1MeanMinMax;
    private DevExpress.XtraEditors.LabelControl _color1IntensityLabel;
    /// <summary>
    /// Holds the three colour panels in order 1, 2, 3, each 92 pixels high in the designer.
    /// </summary>
    private System.Windows.Forms.FlowLayoutPanel _optionalFiltersFlowLayout;
    private DevExpress.XtraEditors.PanelControl _color1Panel;
    private DevExpress.XtraEditors.PanelControl _color2Panel;
    private DevExpress.XtraEditors.PanelControl _color3Panel;
    
    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    protected override void InitializeComponent()
    {
      DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
      this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
      this._optionalFilterPanel = new DevExpress.XtraEditors.PanelControl();
      this._optionalFiltersFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
      this._color1Panel = new DevExpress.XtraEditors.PanelControl();
      this._color1MeanLabel = new DevExpress.XtraEditors.LabelControl();
      this._color1IntensityLabel = new DevExpress.XtraEditors.LabelControl();
      this._color1MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
      this._color1IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
      this._color2Panel = new DevExpress.XtraEditors.PanelControl();
      this._color2MeanLabel = new DevExpress.XtraEditors.LabelControl();
      this._color2IntensityLabel = new DevExpress.XtraEditors.LabelControl();
      this._color2IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
      this._color2MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
      this._color3Panel = new DevExpress.XtraEditors.PanelControl();
      this._color3MeanLabel = new DevExpress.XtraEditors.LabelControl();
      this._color3IntensityLabel = new DevExpress.XtraEditors.LabelControl();
      this._color3IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
      this._color3MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
      this._parametersPanel = new DevExpress.XtraEditors.PanelControl();
      this._brightFieldParamsEditor = new BrightFieldParamsEditor();
      this._filtersPanel = new DevExpress.XtraEditors.PanelControl();
      this._filters = new DevExpress.XtraEditors.GroupControl();
      this._Eccentricity = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
      this._Area = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
      this._eccentricityFilterLabel = new DevExpress.XtraEditors.LabelControl();
      this._areaFilterLabel = new DevExpress.XtraEditors.LabelControl();
      this._cleanupPanel = new DevExpress.XtraEditors.PanelControl();
      this._cleanupGroupControl = new DevExpress.XtraEditors.GroupControl();
      this._holeFill = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
      this._holeFillLabel = new DevExpress.XtraEditors.LabelControl();
      this._adjustSize = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
      this._adjustSizeLabel = new DevExpress.XtraEditors.LabelControl();
      this._cleanUpInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
      this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this._cleanupLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._parametersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._filterLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._optionalFilterLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
      this._layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._optionalFilterPanel)).BeginInit();
      this._optionalFilterPanel.SuspendLayout();
      this._optionalFiltersFlowLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._color1Panel)).BeginInit();
      this._color1Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._color2Panel)).BeginInit();
      this._color2Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._color3Panel)).BeginInit();
      this._color3Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._parametersPanel)).BeginInit();
      this._parametersPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._filtersPanel)).BeginInit();
      this._filtersPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._filters)).BeginInit();
      this._filters.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._cleanupPanel)).BeginInit();
      this._cleanupPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupControl)).BeginInit();
      this._cleanupGroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._cleanupLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._filterLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._optionalFilterLayoutControlItem)).BeginInit();
      this.SuspendLayout();
      // 
      // _layoutControl
      // 
      this._layoutControl.AutoScroll = false;
      this._layoutControl.Controls.Add(this._optionalFilterPanel);
      this._layoutControl.Controls.Add(this._parametersPanel);
      this._layoutControl.Controls.Add(this._filtersPanel);
      this._layoutControl.Controls.Add(this._cleanupPanel);
      this._layoutControl.Location = new System.Drawing.Point(0, 0);
      this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
      this._layoutControl.Name = "_layoutControl";
      this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(950, 202, 541, 350);
      this._layoutControl.Root = this._rootLayoutControlGroup;
      this._layoutControl.Size = new System.Drawing.Size(300, 603);
      this._layoutControl.TabIndex = 17;
      // 
      // _optionalFilterPanel
      // 
      this._optionalFilterPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._optionalFilterPanel.Appearance.Options.UseBackColor = true;
      this._optionalFilterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._optionalFilterPanel.Controls.Add(this._optionalFiltersFlowLayout);
      this._optionalFilterPanel.Location = new System.Drawing.Point(0, 315);
      this._optionalFilterPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this._optionalFilterPanel.LookAndFeel.UseDefaultLookAndFeel = false;
      this._optionalFilterPanel.Margin = new System.Windows.Forms.Padding(0);
      this._optionalFilterPanel.Name = "_optionalFilterPanel";
      this._optionalFilterPanel.Size = new System.Drawing.Size(300, 288);
      this._optionalFilterPanel.TabIndex = 4;
      // 
      // _optionalFiltersFlowLayout
      // 
      this._optionalFiltersFlowLayout.Controls.Add(this._color1Panel);
      this._optionalFiltersFlowLayout.Controls.Add(this._color2Panel);
      this._optionalFiltersFlowLayout.Controls.Add(this._color3Panel);
      this._optionalFiltersFlowLayout.Location = new System.Drawing.Point(17, 0);
      this._optionalFiltersFlowLayout.Margin = new System.Windows.Forms.Padding(0);
      this._optionalFiltersFlowLayout.Name = "_optionalFiltersFlowLayout";
      this._optionalFiltersFlowLayout.Size = new System.Drawing.Size(284, 288);
      this._optionalFiltersFlowLayout.TabIndex = 12;
      // 
      // _color1Panel
      // 
      this._color1Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._color1Panel.Appearance.Options.UseBackColor = true;
      this._color1Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._color1Panel.Controls.Add(this._color1MeanLabel);
      this._color1Panel.Controls.Add(this._color1IntensityLabel);
      this._color1Panel.Controls.Add(this._color1MeanMinMax);
      this._color1Panel.Controls.Add(this._color1IntensityMinMax);
      this._color1Panel.Location = new System.Drawing.Point(0, 0);
      this._color1Panel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this._color1Panel.LookAndFeel.UseDefaultLookAndFeel = false;
      this._color1Panel.Margin = new System.Windows.Forms.Padding(0);
      this._color1Panel.Name = "_color1Panel";
      this._color1Panel.Size = new System.Drawing.Size(290, 92);
      this._color1Panel.TabIndex = 0;
      // 
      // _color1MeanLabel
      // 
      this._color1MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._color1MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
      this._color1MeanLabel.Appearance.Options.UseFont = true;
      this._color1MeanLabel.Appearance.Options.UseForeColor = true;
      this._color1MeanLabel.Location = new System.Drawing.Point(14, 0);
      this._color1MeanLabel.Name = "_color1MeanLabel";
      this._color1MeanLabel.Size = new System.Drawing.Size(76, 16);
      this._color1MeanLabel.TabIndex = 7;
      this._color1MeanLabel.Text = "[set by code]";
      // 
      // _color1IntensityLabel
      // 
      this._color1IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._color1IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
      this._color1IntensityLabel.Appearance.Options.UseFont = true;
      this._color1IntensityLabel.Appearance.Options.UseForeColor = true;
      this._color1IntensityLabel.Location = new System.Drawing.Point(14, 46);
      this._color1IntensityLabel.Name = "_color1IntensityLabel";
      this._color1IntensityLabel.Size = new System.Drawing.Size(76, 16);
      this._color1IntensityLabel.TabIndex = 5;
      this._color1IntensityLabel.Text = "[set by code]";
      // 
      // _color1MeanMinMax
      // 
      this._color1MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._color1MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._color1MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
      this._color1MeanMinMax.Appearance.Options.UseBackColor = true;
      this._color1MeanMinMax.Appearance.Options.UseFont = true;
      this._color1MeanMinMax.Appearance.Options.UseForeColor = true;
      this._color1MeanMinMax.Location = new System.Drawing.Point(4, 16);
      this._color1MeanMinMax.Name = "_color1MeanMinMax";
      this._color1MeanMinMax.Size = new System.Drawing.Size(275, 28);
      this._color1MeanMinMax.TabIndex = 4;
      // 
      // _color1IntensityMinMax
      // 
      this._color1IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._color1IntensityMinMax.Appearance.Options.UseBackColor = true;
      this._color1IntensityMinMax.Location = new System.Drawing.Point(4, 62);
      this._color1IntensityMinMax.Name = "_color1IntensityMinMax";
      this._color1IntensityMinMax.Size = new System.Drawing.Size(275, 28);
      this._color1IntensityMinMax.TabIndex = 6;
      // 
      // _color2Panel
      // 
      this._color2Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._color2Panel.Appearance.Options.UseBackColor = true;
      this._color2Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._color2Panel.Controls.Add(this._color2MeanLabel);
      this._color2Panel.Controls.Add(this._color2IntensityLabel);
      this._color2Panel.Controls.Add(this._color2IntensityMinMax);
      this._color2Panel.Controls.Add(this._color2MeanMinMax);
      this._color2Panel.Location = new System.Drawing.Point(0, 92);
      this._color2Panel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this._color2Panel.LookAndFeel.UseDefaultLookAndFeel = false;
      this._color2Panel.Margin = new System.Windows.Forms.Padding(0);
      this._color2Panel.Name = "_color2Panel";
      this._color2Panel.Size = new System.Drawing.Size(290, 92);
      this._color2Panel.TabIndex = 1;
      // 
      // _color2MeanLabel
      // 
      this._color2MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._color2MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
      this._color2MeanLabel.Appearance.Options.UseFont = true;
      this._color2MeanLabel.Appearance.Options.UseForeColor = true;
      this._color2MeanLabel.Location = new System.Drawing.Point(14, 0);
      this._color2MeanLabel.Name = "_color2MeanLabel";
      this._color2MeanLabel.Size = new System.Drawing.Size(76, 16);
      this._color2MeanLabel.TabIndex = 11;
      this._color2MeanLabel.Text = "[set by code]";
      // 
      // _color2IntensityLabel
      // 
      this._color2IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._color2IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
      this._color2IntensityLabel.Appearance.Options.UseFont = true;
      this._color2IntensityLabel.Appearance.Options.UseForeColor = true;
      this._color2IntensityLabel.Location = new System.Drawing.Point(14, 46);
      this._color2IntensityLabel.Name = "_color2IntensityLabel";
      this._color2IntensityLabel.Size = new System.Drawing.Size(76, 16);
      this._color2IntensityLabel.TabIndex = 9;
      this._color2IntensityLabel.Text = "[set by code]";
      // 
      // _color2IntensityMinMax
      // 
      this._color2IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._color2IntensityMinMax.Appearance.Options.UseBackColor = true;
      this._color2IntensityMinMax.Location = new System.Drawing.Point(4, 62);
      this._color2IntensityMinMax.Name = "_color2IntensityMinMax";
      this._color2IntensityMinMax.Size = new System.Drawing.Size(275, 28);
      this._color2IntensityMinMax.TabIndex = 10;
      // 
      // _color2MeanMinMax
      // 
      this._color2MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._color2MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._color2MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
      this._color2MeanMinMax.Appearance.Options.UseBackColor = true;
      this._color2MeanMinMax.Appearance.Options.UseFont = true;
      this._color2MeanMinMax.Appearance.Options.UseForeColor = true;
      this._color2MeanMinMax.Location = new System.Drawing.Point(4, 16);
      this._color2MeanMinMax.Name = "_color2MeanMinMax";
      this._color2MeanMinMax.Size = new System.Drawing.Size(275, 28);
      this._color2MeanMinMax.TabIndex = 8;
      // 
      // _color3Panel
      // 
      this._color3Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._color3Panel.Appearance.Options.UseBackColor = true;
      this._color3Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._color3Panel.Controls.Add(this._color3MeanLabel);
      this._color3Panel.Controls.Add(this._color3IntensityLabel);
      this._color3Panel.Controls.Add(this._color3IntensityMinMax);
      this._color3Panel.Controls.Add(this._color3MeanMinMax);
      this._color3Panel.Location = new System.Drawing.Point(0, 184);
      this._color3Panel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this._color3Panel.LookAndFeel.UseDefaultLookAndFeel = false;
      this._color3Panel.Margin = new System.Windows.Forms.Padding(0);
      this._color3Panel.Name = "_color3Panel";
      this._color3Panel.Size = new System.Drawing.Size(290, 92);
      this._color3Panel.TabIndex = 1;
      // 
      // _color3MeanLabel
      // 
      this._color3MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._color3MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
      this._color3MeanLabel.Appearance.Options.UseFont = true;
      this._color3MeanLabel.Appearance.Options.UseForeColor = true;
      this._color3MeanLabel.Location = new System.Drawing.Point(14, 0);
      this._color3MeanLabel.Name = "_color3MeanLabel";
      this._color3MeanLabel.Size = new System.Drawing.Size(76, 16);
      this._color3MeanLabel.TabIndex = 11;
      this._color3MeanLabel.Text = "[set by code]";
      // 
      // _color3IntensityLabel
      // 
      this._color3IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._color3IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
      this._color3IntensityLabel.Appearance.Options.UseFont = true;
      this._color3IntensityLabel.Appearance.Options.UseForeColor = true;
      this._color3IntensityLabel.Location = new System.Drawing.Point(14, 46);
      this._color3IntensityLabel.Name = "_color3IntensityLabel";
      this._color3IntensityLabel.Size = new System.Drawing.Size(76, 16);
      this._color3IntensityLabel.TabIndex = 9;
      this._color3IntensityLabel.Text = "[set by code]";
      // 
      // _color3IntensityMinMax
      // 
      this._color3IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._color3IntensityMinMax.Appearance.Options.UseBackColor = true;
      this._color3IntensityMinMax.Location = new System.Drawing.Point(4, 62);
      this._color3IntensityMinMax.Name = "_color3IntensityMinMax";
      this._color3IntensityMinMax.Size = new System.Drawing.Size(275, 28);
      this._color3IntensityMinMax.TabIndex = 10;
      // 
      // _color3MeanMinMax
      // 
      this._color3MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._color3MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._color3MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
      this._color3MeanMinMax.Appearance.Options.UseBackColor = true;
      this._color3MeanMinMax.Appearance.Options.UseFont = true;
      this._color3MeanMinMax.Appearance.Options.UseForeColor = true;
      this._color3MeanMinMax.Location = new System.Drawing.Point(4, 16);
      this._color3MeanMinMax.Name = "_color3MeanMinMax";
      this._color3MeanMinMax.Size = new System.Drawing.Size(275, 28);
      this._color3MeanMinMax.TabIndex = 8;
      // 
      // _parametersPanel
      // 
      this._parametersPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._parametersPanel.Appearance.Options.UseBackColor = true;
      this._parametersPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._parametersPanel.Controls.Add(this._brightFieldParamsEditor);
      this._parametersPanel.Location = new System.Drawing.Point(2, 2);
      this._parametersPanel.Name = "_parametersPanel";
      this._parametersPanel.Size = new System.Drawing.Size(296, 101);
      this._parametersPanel.TabIndex = 0;
      // 
      // _brightFieldParamsEditor
      // 
      this._brightFieldParamsEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this._brightFieldParamsEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._brightFieldParamsEditor.Appearance.ForeColor = System.Drawing.Color.White;
      this._brightFieldParamsEditor.Appearance.Options.UseBackColor = true;
      this._brightFieldParamsEditor.Appearance.Options.UseForeColor = true;
      this._brightFieldParamsEditor.AutoSize = true;
      this._brightFieldParamsEditor.BackgroundLabelText = "Background";
      this._brightFieldParamsEditor.CellsLabelText = "Cells";
      this._brightFieldParamsEditor.Location = new System.Drawing.Point(0, 0);
      this._brightFieldParamsEditor.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this._brightFieldParamsEditor.LookAndFeel.UseDefaultLookAndFeel = false;
      this._brightFieldParamsEditor.Margin = new System.Windows.Forms.Padding(2);
      this._brightFieldParamsEditor.MinimumSize = new System.Drawing.Size(276, 100);
      this._brightFieldParamsEditor.Name = "_brightFieldParamsEditor";
      this._brightFieldParamsEditor.SegmetationText = "Segmentation";
      this._brightFieldParamsEditor.Size = new System.Drawing.Size(342, 154);
      this._brightFieldParamsEditor.TabIndex = 16;
      this._brightFieldParamsEditor.ThreshAboveBkg = 0;
      // 
      // _filtersPanel
      // 
      this._filtersPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._filtersPanel.Controls.Add(this._filters);
      this._filtersPanel.Location = new System.Drawing.Point(2, 197);
      this._filtersPanel.Margin = new System.Windows.Forms.Padding(0);
      this._filtersPanel.Name = "_filtersPanel";
      this._filtersPanel.Size = new System.Drawing.Size(296, 116);
      this._filtersPanel.TabIndex = 2;
      // 
      // _filters
      // 
      this._filters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this._filters.Appearance.BorderColor = System.Drawing.Color.Transparent;
      this._filters.Appearance.Options.UseBorderColor = true;
      this._filters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
      this._filters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
      this._filters.AppearanceCaption.Options.UseFont = true;
      this._filters.AppearanceCaption.Options.UseForeColor = true;
      this._filters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this._filters.Controls.Add(this._Eccentricity);
      this._filters.Controls.Add(this._Area);
      this._filters.Controls.Add(this._eccentricityFilterLabel);
      this._filters.Controls.Add(this._areaFilterLabel);
      this._filters.Location = new System.Drawing.Point(0, 0);
      this._filters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this._filters.LookAndFeel.UseDefaultLookAndFeel = false;
      this._filters.LookAndFeel.UseWindowsXPTheme = true;
      this._filters.Margin = new System.Windows.Forms.Padding(0);
      this._filters.MinimumSize = new System.Drawing.Size(283, 120);
      this._filters.Name = "_filters";
      this._filters.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this._filters.Size = new System.Drawing.Size(560, 120);
      this._filters.TabIndex = 13;
      this._filters.Text = "Filters";
      this._filters.UseDisabledStatePainter = false;
      // 
      // _Eccentricity
      // 
      this._Eccentricity.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._Eccentricity.Appearance.Options.UseBackColor = true;
      this._Eccentricity.Location = new System.Drawing.Point(18, 87);
      this._Eccentricity.Name = "_Eccentricity";
      this._Eccentricity.Size = new System.Drawing.Size(275, 28);
      this._Eccentricity.TabIndex = 3;
      // 
      // _Area
      // 
      this._Area.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._Area.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._Area.Appearance.ForeColor = System.Drawing.Color.White;
      this._Area.Appearance.Options.UseBackColor = true;
      this._Area.Appearance.Options.UseFont = true;
      this._Area.Appearance.Options.UseForeColor = true;
      this._Area.Enabled = false;
      this._Area.Location = new System.Drawing.Point(18, 41);
      this._Area.Name = "_Area";
      this._Area.Size = new System.Drawing.Size(275, 28);
      this._Area.TabIndex = 1;
      // 
      // _eccentricityFilterLabel
      // 
      this._eccentricityFilterLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._eccentricityFilterLabel.Appearance.ForeColor = System.Drawing.Color.White;
      this._eccentricityFilterLabel.Appearance.Options.UseFont = true;
      this._eccentricityFilterLabel.Appearance.Options.UseForeColor = true;
      this._eccentricityFilterLabel.Location = new System.Drawing.Point(28, 71);
      this._eccentricityFilterLabel.Name = "_eccentricityFilterLabel";
      this._eccentricityFilterLabel.Size = new System.Drawing.Size(73, 16);
      this._eccentricityFilterLabel.TabIndex = 2;
      this._eccentricityFilterLabel.Text = "Eccentricity:";
      // 
      // _areaFilterLabel
      // 
      this._areaFilterLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._areaFilterLabel.Appearance.ForeColor = System.Drawing.Color.White;
      this._areaFilterLabel.Appearance.Options.UseFont = true;
      this._areaFilterLabel.Appearance.Options.UseForeColor = true;
      this._areaFilterLabel.Location = new System.Drawing.Point(28, 24);
      this._areaFilterLabel.Name = "_areaFilterLabel";
      this._areaFilterLabel.Size = new System.Drawing.Size(65, 16);
      this._areaFilterLabel.TabIndex = 0;
      this._areaFilterLabel.Text = "Area (µm²):";
      // 
      // _cleanupPanel
      // 
      this._cleanupPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._cleanupPanel.Appearance.Options.UseBackColor = true;
      this._cleanupPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._cleanupPanel.Controls.Add(this._cleanupGroupControl);
      this._cleanupPanel.Location = new System.Drawing.Point(2, 107);
      this._cleanupPanel.MinimumSize = new System.Drawing.Size(0, 86);
      this._cleanupPanel.Name = "_cleanupPanel";
      this._cleanupPanel.Size = new System.Drawing.Size(296, 86);
      this._cleanupPanel.TabIndex = 1;
      // 
      // _cleanupGroupControl
      // 
      this._cleanupGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this._cleanupGroupControl.Appearance.BackColor = System.Drawing.Color.Transparent;
      this._cleanupGroupControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
      this._cleanupGroupControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
      this._cleanupGroupControl.Appearance.ForeColor = System.Drawing.Color.White;
      this._cleanupGroupControl.Appearance.Options.UseBackColor = true;
      this._cleanupGroupControl.Appearance.Options.UseBorderColor = true;
      this._cleanupGroupControl.Appearance.Options.UseFont = true;
      this._cleanupGroupControl.Appearance.Options.UseForeColor = true;
      this._cleanupGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
      this._cleanupGroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.White;
      this._cleanupGroupControl.AppearanceCaption.Options.UseFont = true;
      this._cleanupGroupControl.AppearanceCaption.Options.UseForeColor = true;
      this._cleanupGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this._cleanupGroupControl.Controls.Add(this._holeFill);
      this._cleanupGroupControl.Controls.Add(this._holeFillLabel);
      this._cleanupGroupControl.Controls.Add(this._adjustSize);
      this._cleanupGroupControl.Controls.Add(this._adjustSizeLabel);
      this._cleanupGroupControl.Controls.Add(this._cleanUpInfoBalloon);
      this._cleanupGroupControl.Location = new System.Drawing.Point(0, 0);
      this._cleanupGroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this._cleanupGroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
      this._cleanupGroupControl.LookAndFeel.UseWindowsXPTheme = true;
      this._cleanupGroupControl.Margin = new System.Windows.Forms.Padding(2);
      this._cleanupGroupControl.MinimumSize = new System.Drawing.Size(283, 75);
      this._cleanupGroupControl.Name = "_cleanupGroupControl";
      this._cleanupGroupControl.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this._cleanupGroupControl.Size = new System.Drawing.Size(563, 75);
      this._cleanupGroupControl.TabIndex = 14;
      this._cleanupGroupControl.Text = "Cleanup";
      this._cleanupGroupControl.UseDisabledStatePainter = false;
      // 
      // _holeFill
      // 
      this._holeFill.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this._holeFill.IsFloatValue = true;
      this._holeFill.Location = new System.Drawing.Point(151, 21);
      this._holeFill.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this._holeFill.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this._holeFill.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
      this._holeFill.Name = "_holeFill";
      this._holeFill.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this._holeFill.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
      this._holeFill.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
      this._holeFill.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
      this._holeFill.Properties.Appearance.Options.UseBackColor = true;
      this._holeFill.Properties.Appearance.Options.UseFont = true;
      this._holeFill.Properties.Appearance.Options.UseForeColor = true;
      this._holeFill.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
      this._holeFill.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this._holeFill.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
      this._holeFill.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this._holeFill.Properties.Mask.ShowPlaceHolders = false;
      this._holeFill.Properties.Name = "Properties";
      this._holeFill.Properties.NullValuePromptShowForEmptyValue = true;
      this._holeFill.Properties.ValidateOnEnterKey = true;
      this._holeFill.Size = new System.Drawing.Size(77, 24);
      this._holeFill.TabIndex = 19;
      this._holeFill.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
      // 
      // _holeFillLabel
      // 
      this._holeFillLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._holeFillLabel.Appearance.ForeColor = System.Drawing.Color.White;
      this._holeFillLabel.Appearance.Options.UseFont = true;
      this._holeFillLabel.Appearance.Options.UseForeColor = true;
      this._holeFillLabel.Location = new System.Drawing.Point(28, 25);
      this._holeFillLabel.Name = "_holeFillLabel";
      this._holeFillLabel.Size = new System.Drawing.Size(81, 16);
      this._holeFillLabel.TabIndex = 18;
      this._holeFillLabel.Text = "Hole Fill (µm²)";
      // 
      // _adjustSize
      // 
      this._adjustSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this._adjustSize.IsFloatValue = false;
      this._adjustSize.Location = new System.Drawing.Point(151, 48);
      this._adjustSize.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this._adjustSize.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
      this._adjustSize.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Spin;
      this._adjustSize.Name = "_adjustSize";
      this._adjustSize.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
      this._adjustSize.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
      this._adjustSize.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
      this._adjustSize.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
      this._adjustSize.Properties.Appearance.Options.UseBackColor = true;
      this._adjustSize.Properties.Appearance.Options.UseBorderColor = true;
      this._adjustSize.Properties.Appearance.Options.UseFont = true;
      this._adjustSize.Properties.Appearance.Options.UseForeColor = true;
      this._adjustSize.Properties.Appearance.Options.UseTextOptions = true;
      this._adjustSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this._adjustSize.Properties.AutoHeight = false;
      this._adjustSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this._adjustSize.Properties.LookAndFeel.UseWindowsXPTheme = true;
      this._adjustSize.Properties.Mask.EditMask = "[-+]?([0-9]*)?([eE][-+]?[0-9]+)?";
      this._adjustSize.Properties.Mask.ShowPlaceHolders = false;
      this._adjustSize.Properties.Name = "Properties";
      this._adjustSize.Properties.ValidateOnEnterKey = true;
      this._adjustSize.Size = new System.Drawing.Size(77, 22);
      this._adjustSize.TabIndex = 21;
      this._adjustSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      // 
      // _adjustSizeLabel
      // 
      this._adjustSizeLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
      this._adjustSizeLabel.Appearance.ForeColor = System.Drawing.Color.White;
      this._adjustSizeLabel.Appearance.Options.UseFont = true;
      this._adjustSizeLabel.Appearance.Options.UseForeColor = true;
      this._adjustSizeLabel.Location = new System.Drawing.Point(28, 52);
      this._adjustSizeLabel.Name = "_adjustSizeLabel";
      this._adjustSizeLabel.Size = new System.Drawing.Size(113, 16);
      this._adjustSizeLabel.TabIndex = 20;
      this._adjustSizeLabel.Text = "Adjust Size (pixels)";
      // 
      // _cleanUpInfoBalloon
      // 
      this._cleanUpInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
      this._cleanUpInfoBalloon.Appearance.Options.UseBackColor = true;
      this._cleanUpInfoBalloon.BalloonText = "";
      this._cleanUpInfoBalloon.BalloonTitle = "";
      this._cleanUpInfoBalloon.ContentImage = null;
      this._cleanUpInfoBalloon.CustomIcon = null;
      this._cleanUpInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
      this._cleanUpInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
      this._cleanUpInfoBalloon.Location = new System.Drawing.Point(243, 51);
      this._cleanUpInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
      this._cleanUpInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
      this._cleanUpInfoBalloon.Name = "_cleanUpInfoBalloon";
      this._cleanUpInfoBalloon.Size = new System.Drawing.Size(16, 16);
      this._cleanUpInfoBalloon.TabIndex = 22;
      this._cleanUpInfoBalloon.Visible = false;
      // 
      // _rootLayoutControlGroup
      // 
      this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this._rootLayoutControlGroup.GroupBordersVisible = false;
      this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._cleanupLayoutControlItem,
            this._parametersLayoutControlItem,
            this._filterLayoutControlItem,
            this._optionalFilterLayoutControlItem});
      this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
      this._rootLayoutControlGroup.Name = "Root";
      columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
      columnDefinition1.Width = 100D;
      this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
      rowDefinition1.Height = 105D;
      rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
      rowDefinition2.Height = 90D;
      rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
      rowDefinition3.Height = 120D;
      rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
      rowDefinition4.Height = 210D;
      rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
      this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4});
      this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this._rootLayoutControlGroup.Size = new System.Drawing.Size(300, 603);
      this._rootLayoutControlGroup.TextVisible = false;
      // 
      // _cleanupLayoutControlItem
      // 
      this._cleanupLayoutControlItem.Control = this._cleanupPanel;
      this._cleanupLayoutControlItem.Location = new System.Drawing.Point(0, 105);
      this._cleanupLayoutControlItem.Name = "_cleanupLayoutControlItem";
      this._cleanupLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
      this._cleanupLayoutControlItem.Size = new System.Drawing.Size(300, 90);
      this._cleanupLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this._cleanupLayoutControlItem.TextVisible = false;
      // 
      // _parametersLayoutControlItem
      // 
      this._parametersLayoutControlItem.Control = this._parametersPanel;
      this._parametersLayoutControlItem.Location = new System.Drawing.Point(0, 0);
      this._parametersLayoutControlItem.Name = "_parametersLayoutControlItem";
      this._parametersLayoutControlItem.Size = new System.Drawing.Size(300, 105);
      this._parametersLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this._parametersLayoutControlItem.TextVisible = false;
      // 
      // _filterLayoutControlItem
      // 
      this._filterLayoutControlItem.Control = this._filtersPanel;
      this._filterLayoutControlItem.Location = new System.Drawing.Point(0, 195);
      this._filterLayoutControlItem.MinSize = new System.Drawing.Size(278, 120);
      this._filterLayoutControlItem.Name = "_filterLayoutControlItem";
      this._filterLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
      this._filterLayoutControlItem.Size = new System.Drawing.Size(300, 120);
      this._filterLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this._filterLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this._filterLayoutControlItem.TextVisible = false;
      // 
      // _optionalFilterLayoutControlItem
      // 
      this._optionalFilterLayoutControlItem.Control = this._optionalFilterPanel;
      this._optionalFilterLayoutControlItem.Location = new System.Drawing.Point(0, 315);
      this._optionalFilterLayoutControlItem.Name = "_optionalFilterLayoutControlItem";
      this._optionalFilterLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
      this._optionalFilterLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this._optionalFilterLayoutControlItem.Size = new System.Drawing.Size(300, 288);
      this._optionalFilterLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this._optionalFilterLayoutControlItem.TextVisible = false;
      // 
      // SphBrightFieldProcDefImageChannelEditor
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = true;
      this.Controls.Add(this._layoutControl);
      this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.MinimumSize = new System.Drawing.Size(278, 0);
      this.Name = "SphBrightFieldProcDefImageChannelEditor";
      this.Size = new System.Drawing.Size(300, 900);
      ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
      this._layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._optionalFilterPanel)).EndInit();
      this._optionalFilterPanel.ResumeLayout(false);
      this._optionalFiltersFlowLayout.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._color1Panel)).EndInit();
      this._color1Panel.ResumeLayout(false);
      this._color1Panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._color2Panel)).EndInit();
      this._color2Panel.ResumeLayout(false);
      this._color2Panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._color3Panel)).EndInit();
      this._color3Panel.ResumeLayout(false);
      this._color3Panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._parametersPanel)).EndInit();
      this._parametersPanel.ResumeLayout(false);
      this._parametersPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._filtersPanel)).EndInit();
      this._filtersPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._filters)).EndInit();
      this._filters.ResumeLayout(false);
      this._filters.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._cleanupPanel)).EndInit();
      this._cleanupPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupControl)).EndInit();
      this._cleanupGroupControl.ResumeLayout(false);
      this._cleanupGroupControl.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._cleanupLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._filterLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._optionalFilterLayoutControlItem)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }
}
