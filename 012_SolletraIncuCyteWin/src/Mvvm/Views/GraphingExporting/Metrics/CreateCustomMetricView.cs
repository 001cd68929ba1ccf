/*
 * Builds the dialog where a custom metric is defined by picking a classification, channel, metric
 * type and value for a top row and a "Normalized to (by division)" row, plus a scan to normalize
 * against, the display units and a name. The constructor styles the controls, gets the
 * CreateCustomMetricViewModel from the MVVM context, and then wires bindings, because the binding
 * converters read the view model's lists. Each combo's SelectedIndex is bound to a view-model
 * selection through ConvertToIndex and ConvertFromIndex. Triggers refill a combo whenever the list
 * behind it changes. The classification column is shown or collapsed from HasClassifications, both
 * by trigger and on each activation. Closing the hosting form first asks the view model to
 * confirm.
 */
namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.Metrics
{
  #region Using Declarations

  using DevExpress.Utils.MVVM.UI;
  using DevExpress.XtraLayout;
  using DevExpress.XtraLayout.Utils;
  using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.Metrics;
  using Solletra.IncuCyte.Models.Domain.Graphing;
  using Solletra.IncuCyte.Models.Domain.Vessels;
  using Solletra.IncuCyte.Win.Models.GraphingExporting;
  using Solletra.Mvvm.Services;
  using Solletra.Mvvm.ViewModels;
  using Solletra.Win.Controls;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;

  #endregion

  /// <summary>
  /// Registered under a view-type key and implemented as an IWindowView, so the window that hosts
  /// it reads its sizing and taskbar options from the members at the end of the class.
  /// </summary>
  [ViewType( "GraphingExporting.Metrics.CreateCustomMetric" )]
  public class CreateCustomMetricView : CreateCustomMetricViewBase, IWindowView
  {
    #region Declarations
    private System.ComponentModel.IContainer components;
    private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
    private SnLayoutControl _layoutControl;
    private LayoutControlGroup _rootLayoutControlGroup;
    private SnSimpleButton _saveSimpleButton;
    private DevExpress.XtraEditors.TextEdit _nameTextEdit;
    private SnComboBoxEdit _scansComboBoxEdit;
    private SnComboBoxEdit _denomTypeComboBoxEdit;
    private SnComboBoxEdit _denomValueComboBoxEdit;
    private SnComboBoxEdit _numTypeComboBoxEdit;
    private LayoutControlItem _numTypeLayoutControlItem;
    private LayoutControlItem _denomValueLayoutControlItem;
    private LayoutControlItem _denomTypeLayoutControlItem;
    private LayoutControlItem _scansLayoutControlItem;
    private LayoutControlItem _nameLayoutControlItem;
    private LayoutControlGroup _saveLayoutControlGroup;
    private LayoutControlItem _saveLayoutControlItem;
    private EmptySpaceItem emptySpaceItem1;
    private EmptySpaceItem emptySpaceItem2;
    private SnComboBoxEdit _numValueComboBoxEdit;
    private LayoutControlItem _numValueLayoutControlItem;
    private SnComboBoxEdit _denomChannelComboBoxEdit;
    private SnComboBoxEdit _numChannelComboBoxEdit;
    private LayoutControlItem _denomChannelLayoutControlItem;
    private LayoutControlItem _numChannelLayoutControlItem;
    private SimpleLabelItem simpleLabelItem1;
    private SimpleLabelItem simpleLabelItem2;
    private SimpleLabelItem simpleLabelItem3;
    private DevExpress.XtraEditors.TextEdit _defaultNameTextEdit;
    private LayoutControlItem _defaultNameLayoutControlItem;
    private LayoutControlGroup _metricsLayoutControlGroup;
    private SimpleLabelItem simpleLabelItem4;
    private SimpleLabelItem simpleLabelItem5;
    private SimpleLabelItem simpleLabelItem6;
    private SnImageComboBoxEdit _denomClassComboBoxEdit;
    private SnImageComboBoxEdit _numClassComboBoxEdit;
    private SimpleLabelItem simpleLabelItem7;
    private LayoutControlItem _numClassLayoutControlItem;
    private LayoutControlItem _denomClassLayoutControlItem;
    private SimpleLabelItem simpleLabelItem8;
    private SimpleLabelItem simpleLabelItem9;
    private SimpleLabelItem simpleLabelItem10;
    private SnComboBoxEdit _displayUnitsCombo;
    private LayoutControlItem _displayUnitsLayoutControlItem;
    /// <summary>
    /// Images in this list are looked up by the name of a MetricClassification value when the
    /// classification combos are filled, so an icon appears only when a key matches that name
    /// exactly.
    /// </summary>
    private ImageList _metricClassImageList;
    #endregion

    #region Constants
    /// <summary>
    /// Column 1 of the metrics table holds the classification header and combos and is 25 percent
    /// wide in the designer. Column 2 is where the scan and units combos move when classifications
    /// are hidden.
    /// </summary>
    private readonly int ClassificationColumnIndex = 1;
    private readonly double ClassificationColumnWidthPercent = 25;
    private readonly int AltClassificationColumnIndex = 2;
    #endregion

    #region Initialization

    /// <summary>
    /// Order matters: ViewModel must be set before InitializeBindings, because the converter
    /// lambdas read ViewModel's lists each time they convert. The view is also registered as a
    /// service with the MVVM context.
    /// </summary>
    public CreateCustomMetricView()
    {
      InitializeStyles();
      InitializeProperties();
      InitializeEventing();
      ViewModel = _mvvmContext.GetViewModel<CreateCustomMetricViewModel>();
      _mvvmContext.RegisterService( this );
      var fluentApi = _mvvmContext.OfType<CreateCustomMetricViewModel>();
      InitializeBindings( fluentApi );
      BindCommands( fluentApi );
    }

    private void InitializeStyles()
    {
      _layoutControl.ApplyStandardLookAndFeel();
      _defaultNameTextEdit.ApplyStandardLookAndFeel( true );
      _nameTextEdit.ApplyStandardLookAndFeel();

      // Both classification combos share the list returned here. The image indices computed in
      // PopulateComboList come from _metricClassImageList, so they match these icons only while
      // the two lists keep the same order.
      var imageList = MetricClassImageList.Create( _metricClassImageList );

      _numClassComboBoxEdit.Properties.SmallImages = imageList;
      _denomClassComboBoxEdit.Properties.SmallImages = imageList;

      _numClassComboBoxEdit.ApplyStandardLookAndFeel();
      _numChannelComboBoxEdit.ApplyStandardLookAndFeel();
      _numTypeComboBoxEdit.ApplyStandardLookAndFeel();
      _numValueComboBoxEdit.ApplyStandardLookAndFeel();

      _denomClassComboBoxEdit.ApplyStandardLookAndFeel();
      _denomChannelComboBoxEdit.ApplyStandardLookAndFeel();
      _denomTypeComboBoxEdit.ApplyStandardLookAndFeel();
      _denomValueComboBoxEdit.ApplyStandardLookAndFeel();

      _displayUnitsCombo.ApplyStandardLookAndFeel();

      _scansComboBoxEdit.ApplyStandardLookAndFeel();

      // The button is styled together with its layout item rather than on its own.
      _saveSimpleButton.ApplyStandardLookAndFeel( _saveLayoutControlItem );
    }

    private void InitializeProperties()
    {
      _numTypeComboBoxEdit.SetSuperTip( "Select a metric value as the basis for this custom metric" );
      _denomValueComboBoxEdit.SetSuperTip( "Select a method for normalization of the metric value" );
      _denomTypeComboBoxEdit.SetSuperTip( "Select a metric value to normalize against" );
      _nameTextEdit.SetSuperTip( "Enter a unique name for this metric" );

      // Caps how many characters can be typed into the name override.
      _nameTextEdit.Properties.MaxLength = IncuCyteConstants.MetricNameTextLength;
    }

    private void InitializeEventing()
    {
    }

    #endregion

    #region Event Processing

    /// <summary>
    /// FindForm returns null until the view is hosted in a form. In that case no closing hook is
    /// attached and the form closes without the confirmation check.
    /// </summary>
    protected override void OnLoad( EventArgs e )
    {
      base.OnLoad( e );
      var form = this.FindForm();
      if( form != null )
      {
        form.FormClosing += Form_FormClosing;
      }
    }

    /// <summary>
    /// When IgnoreUnsavedChangesOnClose is true, ConfirmClose is never called. Otherwise a false
    /// answer sets Cancel and keeps the form open.
    /// </summary>
    private void Form_FormClosing( object sender, FormClosingEventArgs e )
    {
      // If someone tried to close the form, run the close logic
      if( !ViewModel.IgnoreUnsavedChangesOnClose && !ViewModel.ConfirmClose() )
      {
        e.Cancel = true;
      }
    }

    #endregion

    #region Data-Binding

    private void InitializeBindings( DevExpress.Utils.MVVM.MVVMContextFluentAPI<CreateCustomMetricViewModel> fluentApi )
    {
      fluentApi.SetBinding( _nameTextEdit, t => t.EditValue, vm => vm.Name );
      fluentApi.SetBinding( _defaultNameTextEdit, t => t.EditValue, vm => vm.DefaultName );

      // Bind the combo boxes to the collections / current items
      fluentApi.SetBinding( _numClassComboBoxEdit, c => c.SelectedIndex, vm => vm.SelectedNumClassification, item => {
        // Each pair of converters maps a selected object to its position in the current list and
        // back. For example, with NumClassifications [A, B, C], a selection of B shows index 1,
        // and picking index 2 sets the selection to C. A null selection gives -1, which clears the
        // combo.
        return this.ConvertToIndex( item, ViewModel.NumClassifications );
      },
      index => {
        return this.ConvertFromIndex( index, ViewModel.NumClassifications );
      } );

      fluentApi.SetBinding( _numChannelComboBoxEdit, c => c.SelectedIndex, vm => vm.SelectedNumChannel, item => {
        return this.ConvertToIndex( item, ViewModel.NumChannels );
      },
      index => {
        return this.ConvertFromIndex( index, ViewModel.NumChannels );
      } );

      fluentApi.SetBinding( _numTypeComboBoxEdit, c => c.SelectedIndex, vm => vm.SelectedNumType, item => {
        return this.ConvertToIndex( item, ViewModel.NumTypes );
      },
      index => {
        return this.ConvertFromIndex( index, ViewModel.NumTypes );
      } );

      fluentApi.SetBinding( _numValueComboBoxEdit, c => c.SelectedIndex, vm => vm.SelectedNumValue, item => {
        return this.ConvertToIndex( item, ViewModel.NumValues );
      },
      index => {
        return this.ConvertFromIndex( index, ViewModel.NumValues );
      } );

      fluentApi.SetBinding( _denomClassComboBoxEdit, c => c.SelectedIndex, vm => vm.SelectedDenomClassification, item => {
        return this.ConvertToIndex( item, ViewModel.DenomClassifications );
      },
      index => {
        return this.ConvertFromIndex( index, ViewModel.DenomClassifications );
      } );

      fluentApi.SetBinding( _denomChannelComboBoxEdit, c => c.SelectedIndex, vm => vm.SelectedDenomChannel, item => {
        return this.ConvertToIndex( item, ViewModel.DenomChannels );
      },
      index => {
        return this.ConvertFromIndex( index, ViewModel.DenomChannels );
      } );

      fluentApi.SetBinding( _denomTypeComboBoxEdit, c => c.SelectedIndex, vm => vm.SelectedDenomType, item => {
        return this.ConvertToIndex( item, ViewModel.DenomTypes );
      },
      index => {
        return this.ConvertFromIndex( index, ViewModel.DenomTypes );
      } );

      fluentApi.SetBinding( _denomValueComboBoxEdit, c => c.SelectedIndex, vm => vm.SelectedDenomValue, item => {
        return this.ConvertToIndex( item, ViewModel.DenomValues );
      },
      index => {
        return this.ConvertFromIndex( index, ViewModel.DenomValues );
      } );

      // The combo holds RelativeTime values while the binding indexes NormalizationScanTimes. This
      // lines up only because PopulateNormalizationScanTimes adds exactly one entry per list
      // element, in list order.
      fluentApi.SetBinding( _scansComboBoxEdit, c => c.SelectedIndex, vm => vm.SelectedNormalizationScan, item => {
        return this.ConvertToIndex( item, ViewModel.NormalizationScanTimes );
      },
      index => {
        return this.ConvertFromIndex( index, ViewModel.NormalizationScanTimes );
      } );

      fluentApi.SetBinding( _displayUnitsCombo, r => r.SelectedIndex, vm => vm.SelectedUnitsOption, item => {
        return this.ConvertToIndex( item, ViewModel.UnitsOptions );
      },
      index => {
        return this.ConvertFromIndex( index, ViewModel.UnitsOptions );
      } );

      // Populate the combo boxes when the collections change
      fluentApi.SetTrigger( vm => vm.NumClassifications, x => PopulateComboList( _numClassComboBoxEdit, x ) );
      fluentApi.SetTrigger( vm => vm.NumChannels, x => PopulateComboList( _numChannelComboBoxEdit, x ) );
      fluentApi.SetTrigger( vm => vm.NumTypes, x => PopulateComboList( _numTypeComboBoxEdit, x ) );
      fluentApi.SetTrigger( vm => vm.NumValues, x => PopulateComboList( _numValueComboBoxEdit, x ) );

      fluentApi.SetTrigger( vm => vm.DenomClassifications, x => PopulateComboList( _denomClassComboBoxEdit, x ) );
      fluentApi.SetTrigger( vm => vm.DenomChannels, x => PopulateComboList( _denomChannelComboBoxEdit, x ) );
      fluentApi.SetTrigger( vm => vm.DenomTypes, x => PopulateComboList( _denomTypeComboBoxEdit, x ) );
      fluentApi.SetTrigger( vm => vm.DenomValues, x => PopulateComboList( _denomValueComboBoxEdit, x ) );
      // Scan times need their own filler because the combo shows each entry's RelativeTime rather
      // than the entry itself. That filler reads the list from ViewModel instead of using the
      // trigger's argument.
      fluentApi.SetTrigger( vm => vm.NormalizationScanTimes, x => PopulateNormalizationScanTimes() );
      // Rebuilds the scan combo's tooltip each time the selected scan changes.
      fluentApi.SetTrigger( vm => vm.SelectedNormalizationScan, UpdateNormalizeScansTooltip );
      fluentApi.SetTrigger( vm => vm.UnitsOptions, x => PopulateComboList( _displayUnitsCombo, x ) );

      fluentApi.SetTrigger( vm => vm.HasClassifications, x => UpdateClassificationControlsVisibility( x ) );
    }

    /// <summary>
    /// Shows or hides the "Classification" header label and both classification combos together. It
    /// then re-homes the scan and units combos and resizes column 1 to match.
    /// </summary>
    private void UpdateClassificationControlsVisibility( bool visible )
    {
      simpleLabelItem4.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
      _numClassLayoutControlItem.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
      _denomClassLayoutControlItem.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;

      // The scan and display-units items sit in column 1 beside the classification combos. With
      // classifications hidden they move to column 2 so they do not stay in the collapsed column.
      _scansLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = visible ? ClassificationColumnIndex : AltClassificationColumnIndex;
      _displayUnitsLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = visible ? ClassificationColumnIndex : AltClassificationColumnIndex;

      // The column is shrunk rather than removed so that columns 2 to 4 keep their indices. When
      // visible, columns 1 to 4 are each 25 percent. When hidden, column 1 is 1 absolute unit and
      // the other three share the remaining width by percent.
      _metricsLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions[ ClassificationColumnIndex ].SizeType = visible ? SizeType.Percent : SizeType.Absolute;
      _metricsLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions[ ClassificationColumnIndex ].Width = visible ? ClassificationColumnWidthPercent : 1;
    }

    // General index-based/item-based selection updates
    private int ConvertToIndex<T>( T item, List<T> items )
    {
      // A null selection maps to -1, which means nothing is selected. IndexOf also returns -1 when
      // the item is not in the list, so a selection missing from the list clears the combo too.
      if( item == null )
      {
        return -1;
      }
      return items.IndexOf( item );
    }

    /// <summary>
    /// Only -1 is treated as no selection. Any other index goes straight to the List indexer, which
    /// throws ArgumentOutOfRangeException if the index is beyond the list.
    /// </summary>
    private T ConvertFromIndex<T>( int index, List<T> items ) where T : class
    {
      if( index == -1 )
      {
        return null;
      }
      return items[ index ];
    }

    private void BindCommands( DevExpress.Utils.MVVM.MVVMContextFluentAPI<CreateCustomMetricViewModel> fluentApi )
    {
      // Clicking the OK button runs the view model's Save.
      fluentApi.BindCommand( _saveSimpleButton, vm => vm.Save() );
    }
    #endregion

    #region Overrides

    protected override void OnActivateView()
    {
      base.OnActivateView();

      // Reapplies the classification layout from the current HasClassifications value on every
      // activation, not only when the property changes.
      UpdateClassificationControlsVisibility( ViewModel.HasClassifications );
    }
    #endregion

    /// <summary>
    /// Fills a classification combo with image items that show each entry's Text, with an icon
    /// taken from the classification's enum name. A name with no matching image key gets image
    /// index -1, meaning no icon.
    /// </summary>
    private void PopulateComboList( SnImageComboBoxEdit comboBox, List<MetricClassificationDisplay> items )
    {
      comboBox.ClearItemsSetSelectedNull();
      if( items != null )
      {
        foreach( var item in items )
        {
          var key = Enum.GetName( typeof( MetricClassification ), item.Classification );
          var hasImage = _metricClassImageList.Images.ContainsKey( key );
          var imageIndex = -1;
          if( hasImage )
          {
            imageIndex = _metricClassImageList.Images.IndexOfKey( key );
          }
          comboBox.Properties.Items.Add( new DevExpress.XtraEditors.Controls.ImageComboBoxItem( item.Text, imageIndex ) );
        }
      }

      // A null list counts as zero items. Zero disables the layout item, exactly one makes the
      // combo read-only, and two or more leave it editable. For example, 1 item gives enabled and
      // read-only, and 3 items give enabled and editable.
      var count = items?.Count ?? 0;
      _layoutControl.GetItemByControl( comboBox ).Enabled = ( count > 0 );
      comboBox.Properties.ReadOnly = ( count == 1 );
    }

    /// <summary>
    /// Adds the collection's objects themselves as items, so the selected index matches the
    /// position in the view model's list used by the bindings.
    /// </summary>
    private void PopulateComboList( SnComboBoxEdit comboBox, ICollection items )
    {
      comboBox.ClearItemsSetSelectedNull();
      if( items != null )
      {
        comboBox.Properties.Items.AddRange( items );
      }
      SetComboListProperties( comboBox, items );
    }

    /// <summary>
    /// Applies the same enable and read-only rule as the image combo filler. It is split out so
    /// that the scan-time filler can reuse it after adding its own items.
    /// </summary>
    private void SetComboListProperties( SnComboBoxEdit comboBox, ICollection items )
    {
      var count = items != null ? items.Count : 0;
      _layoutControl.GetItemByControl( comboBox ).Enabled = ( count > 0 );
      comboBox.Properties.ReadOnly = ( count == 1 );
    }

    private void PopulateNormalizationScanTimes()
    {
      // The combo is cleared and its selection nulled before refilling, so no stale entry or index
      // survives a list change.
      _scansComboBoxEdit.ClearItemsSetSelectedNull();
      if( ViewModel.NormalizationScanTimes != null )
      {
        foreach( var item in ViewModel.NormalizationScanTimes )
        {
          _scansComboBoxEdit.Properties.Items.Add( item.RelativeTime );
        }
      }

      SetComboListProperties( _scansComboBoxEdit, ViewModel.NormalizationScanTimes );
    }

    private void UpdateNormalizeScansTooltip( IScanDateTimeWrapper selectedScanTime )
    {
      // A null selection leaves the previous tooltip in place. Otherwise the tip gets a title and
      // separator only when ScanDateTime is present, and it always gets the instruction line.
      if( selectedScanTime != null )
      {
        var tip = Solletra.Win.Controls.ControlExtensions.CreateSuperTip();

        if( selectedScanTime.ScanDateTime != null )
        {
          tip.Items.AddIncuCyteTitle( selectedScanTime.GetTooltipText( true ) );
          tip.Items.AddSeparator();
        }

        tip.Items.AddIncuCyteItem( "Select a scan time to normalize against" );

        _scansComboBoxEdit.SetSuperTip( tip );
      }
    }

    #region IWindowView Implementation

    System.Drawing.Size IWindowView.MinimumViewSize
    {
      get;
    }

    /// <summary>
    /// The hosting window has a fixed size, can be minimized but not maximized, and shows in the
    /// taskbar.
    /// </summary>
    bool IWindowView.AllowResizing => false;

    bool IWindowView.AllowMinimize => true;

    bool IWindowView.AllowMaximize => false;

    bool IWindowView.ShowInTaskbar => true;

    #endregion

    #region Dispose

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( Boolean disposing )
    {
      // components owns the MVVM context, both classification combos and the image list, which
      // were all created with it as their container in InitializeComponent.
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    protected override void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
      DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
      DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
      DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
      DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
      this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext( this.components );
      this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
      this._displayUnitsCombo = new Solletra.Win.Controls.SnComboBoxEdit();
      this._denomClassComboBoxEdit = new Solletra.Win.Controls.SnImageComboBoxEdit( this.components );
      this._numClassComboBoxEdit = new Solletra.Win.Controls.SnImageComboBoxEdit( this.components );
      this._denomChannelComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
      this._numChannelComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
      this._numValueComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
      this._saveSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
      this._nameTextEdit = new DevExpress.XtraEditors.TextEdit();
      this._scansComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
      this._denomTypeComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
      this._denomValueComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
      this._numTypeComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
      this._defaultNameTextEdit = new DevExpress.XtraEditors.TextEdit();
      this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this._saveLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this._saveLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this._metricsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.simpleLabelItem4 = new DevExpress.XtraLayout.SimpleLabelItem();
      this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
      this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
      this.simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
      this._numChannelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._denomChannelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._numTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._denomTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._numValueLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._denomValueLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.simpleLabelItem5 = new DevExpress.XtraLayout.SimpleLabelItem();
      this.simpleLabelItem6 = new DevExpress.XtraLayout.SimpleLabelItem();
      this._numClassLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._denomClassLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.simpleLabelItem7 = new DevExpress.XtraLayout.SimpleLabelItem();
      this._scansLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.simpleLabelItem8 = new DevExpress.XtraLayout.SimpleLabelItem();
      this.simpleLabelItem9 = new DevExpress.XtraLayout.SimpleLabelItem();
      this.simpleLabelItem10 = new DevExpress.XtraLayout.SimpleLabelItem();
      this._defaultNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._nameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._displayUnitsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._metricClassImageList = new System.Windows.Forms.ImageList( this.components );
      ( (System.ComponentModel.ISupportInitialize)( this._mvvmContext ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._layoutControl ) ).BeginInit();
      this._layoutControl.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this._displayUnitsCombo.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomClassComboBoxEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numClassComboBoxEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomChannelComboBoxEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numChannelComboBoxEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numValueComboBoxEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._nameTextEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._scansComboBoxEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomTypeComboBoxEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomValueComboBoxEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numTypeComboBoxEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._defaultNameTextEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._rootLayoutControlGroup ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._saveLayoutControlGroup ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._saveLayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.emptySpaceItem1 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.emptySpaceItem2 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._metricsLayoutControlGroup ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem4 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem1 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem2 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem3 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numChannelLayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomChannelLayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numTypeLayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomTypeLayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numValueLayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomValueLayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem5 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem6 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numClassLayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomClassLayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem7 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._scansLayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem8 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem9 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem10 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._defaultNameLayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._nameLayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this._displayUnitsLayoutControlItem ) ).BeginInit();
      this.SuspendLayout();
      // 
      // _mvvmContext
      // 
      this._mvvmContext.ContainerControl = this;
      this._mvvmContext.ViewModelType = typeof( CreateCustomMetricViewModel );
      // 
      // _layoutControl
      // 
      this._layoutControl.Controls.Add( this._displayUnitsCombo );
      this._layoutControl.Controls.Add( this._denomClassComboBoxEdit );
      this._layoutControl.Controls.Add( this._numClassComboBoxEdit );
      this._layoutControl.Controls.Add( this._denomChannelComboBoxEdit );
      this._layoutControl.Controls.Add( this._numChannelComboBoxEdit );
      this._layoutControl.Controls.Add( this._numValueComboBoxEdit );
      this._layoutControl.Controls.Add( this._saveSimpleButton );
      this._layoutControl.Controls.Add( this._nameTextEdit );
      this._layoutControl.Controls.Add( this._scansComboBoxEdit );
      this._layoutControl.Controls.Add( this._denomTypeComboBoxEdit );
      this._layoutControl.Controls.Add( this._denomValueComboBoxEdit );
      this._layoutControl.Controls.Add( this._numTypeComboBoxEdit );
      this._layoutControl.Controls.Add( this._defaultNameTextEdit );
      this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._layoutControl.Location = new System.Drawing.Point( 0, 0 );
      this._layoutControl.Name = "_layoutControl";
      this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle( 296, 549, 649, 647 );
      this._layoutControl.Root = this._rootLayoutControlGroup;
      this._layoutControl.Size = new System.Drawing.Size( 796, 290 );
      this._layoutControl.TabIndex = 0;
      this._layoutControl.Text = "snLayoutControl1";
      // 
      // _displayUnitsCombo
      // 
      this._displayUnitsCombo.Location = new System.Drawing.Point( 167, 141 );
      this._displayUnitsCombo.Name = "_displayUnitsCombo";
      this._displayUnitsCombo.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
      this._displayUnitsCombo.Size = new System.Drawing.Size( 143, 20 );
      this._displayUnitsCombo.StyleController = this._layoutControl;
      this._displayUnitsCombo.TabIndex = 18;
      // 
      // _denomClassComboBoxEdit
      // 
      this._denomClassComboBoxEdit.Location = new System.Drawing.Point( 167, 57 );
      this._denomClassComboBoxEdit.Name = "_denomClassComboBoxEdit";
      this._denomClassComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
      this._denomClassComboBoxEdit.Size = new System.Drawing.Size( 143, 20 );
      this._denomClassComboBoxEdit.StyleController = this._layoutControl;
      this._denomClassComboBoxEdit.TabIndex = 17;
      // 
      // _numClassComboBoxEdit
      // 
      this._numClassComboBoxEdit.Location = new System.Drawing.Point( 167, 29 );
      this._numClassComboBoxEdit.Name = "_numClassComboBoxEdit";
      this._numClassComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
      this._numClassComboBoxEdit.Size = new System.Drawing.Size( 143, 20 );
      this._numClassComboBoxEdit.StyleController = this._layoutControl;
      this._numClassComboBoxEdit.TabIndex = 16;
      // 
      // _denomChannelComboBoxEdit
      // 
      this._denomChannelComboBoxEdit.Location = new System.Drawing.Point( 322, 57 );
      this._denomChannelComboBoxEdit.Name = "_denomChannelComboBoxEdit";
      this._denomChannelComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
      this._denomChannelComboBoxEdit.Size = new System.Drawing.Size( 143, 20 );
      this._denomChannelComboBoxEdit.StyleController = this._layoutControl;
      this._denomChannelComboBoxEdit.TabIndex = 14;
      // 
      // _numChannelComboBoxEdit
      // 
      this._numChannelComboBoxEdit.Location = new System.Drawing.Point( 322, 29 );
      this._numChannelComboBoxEdit.Name = "_numChannelComboBoxEdit";
      this._numChannelComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
      this._numChannelComboBoxEdit.Size = new System.Drawing.Size( 143, 20 );
      this._numChannelComboBoxEdit.StyleController = this._layoutControl;
      this._numChannelComboBoxEdit.TabIndex = 13;
      // 
      // _numValueComboBoxEdit
      // 
      this._numValueComboBoxEdit.Location = new System.Drawing.Point( 632, 29 );
      this._numValueComboBoxEdit.Name = "_numValueComboBoxEdit";
      this._numValueComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
      this._numValueComboBoxEdit.Size = new System.Drawing.Size( 144, 20 );
      this._numValueComboBoxEdit.StyleController = this._layoutControl;
      this._numValueComboBoxEdit.TabIndex = 10;
      // 
      // _saveSimpleButton
      // 
      this._saveSimpleButton.AutoWidthInLayoutControl = true;
      this._saveSimpleButton.Location = new System.Drawing.Point( 763, 256 );
      this._saveSimpleButton.Name = "_saveSimpleButton";
      this._saveSimpleButton.Size = new System.Drawing.Size( 21, 22 );
      this._saveSimpleButton.StyleController = this._layoutControl;
      this._saveSimpleButton.TabIndex = 9;
      this._saveSimpleButton.Text = "&OK";
      // 
      // _nameTextEdit
      // 
      this._nameTextEdit.Location = new System.Drawing.Point( 167, 205 );
      this._nameTextEdit.Name = "_nameTextEdit";
      this._nameTextEdit.Size = new System.Drawing.Size( 617, 20 );
      this._nameTextEdit.StyleController = this._layoutControl;
      this._nameTextEdit.TabIndex = 8;
      // 
      // _scansComboBoxEdit
      // 
      this._scansComboBoxEdit.Location = new System.Drawing.Point( 167, 99 );
      this._scansComboBoxEdit.Name = "_scansComboBoxEdit";
      this._scansComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
      this._scansComboBoxEdit.Size = new System.Drawing.Size( 143, 20 );
      this._scansComboBoxEdit.StyleController = this._layoutControl;
      this._scansComboBoxEdit.TabIndex = 7;
      // 
      // _denomTypeComboBoxEdit
      // 
      this._denomTypeComboBoxEdit.Location = new System.Drawing.Point( 477, 57 );
      this._denomTypeComboBoxEdit.Name = "_denomTypeComboBoxEdit";
      this._denomTypeComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
      this._denomTypeComboBoxEdit.Size = new System.Drawing.Size( 143, 20 );
      this._denomTypeComboBoxEdit.StyleController = this._layoutControl;
      this._denomTypeComboBoxEdit.TabIndex = 6;
      // 
      // _denomValueComboBoxEdit
      // 
      this._denomValueComboBoxEdit.Location = new System.Drawing.Point( 632, 57 );
      this._denomValueComboBoxEdit.Name = "_denomValueComboBoxEdit";
      this._denomValueComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
      this._denomValueComboBoxEdit.Size = new System.Drawing.Size( 144, 20 );
      this._denomValueComboBoxEdit.StyleController = this._layoutControl;
      this._denomValueComboBoxEdit.TabIndex = 5;
      // 
      // _numTypeComboBoxEdit
      // 
      this._numTypeComboBoxEdit.Location = new System.Drawing.Point( 477, 29 );
      this._numTypeComboBoxEdit.Name = "_numTypeComboBoxEdit";
      this._numTypeComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
      this._numTypeComboBoxEdit.Size = new System.Drawing.Size( 143, 20 );
      this._numTypeComboBoxEdit.StyleController = this._layoutControl;
      this._numTypeComboBoxEdit.TabIndex = 4;
      // 
      // _defaultNameTextEdit
      // 
      this._defaultNameTextEdit.EditValue = "<Auto generated name here for copy/reference>";
      this._defaultNameTextEdit.Location = new System.Drawing.Point( 167, 181 );
      this._defaultNameTextEdit.Name = "_defaultNameTextEdit";
      this._defaultNameTextEdit.Properties.ReadOnly = true;
      this._defaultNameTextEdit.Size = new System.Drawing.Size( 617, 20 );
      this._defaultNameTextEdit.StyleController = this._layoutControl;
      this._defaultNameTextEdit.TabIndex = 15;
      // 
      // _rootLayoutControlGroup
      // 
      this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
      this._rootLayoutControlGroup.GroupBordersVisible = false;
      this._rootLayoutControlGroup.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._saveLayoutControlGroup,
            this._metricsLayoutControlGroup} );
      this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Regular;
      this._rootLayoutControlGroup.Location = new System.Drawing.Point( 0, 0 );
      this._rootLayoutControlGroup.Name = "Root";
      this._rootLayoutControlGroup.OptionsItemText.TextToControlDistance = 15;
      columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
      columnDefinition1.Width = 100D;
      this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange( new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1} );
      rowDefinition1.Height = 217D;
      rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
      rowDefinition2.Height = 53D;
      rowDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
      this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange( new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2} );
      this._rootLayoutControlGroup.Size = new System.Drawing.Size( 796, 290 );
      this._rootLayoutControlGroup.TextVisible = false;
      // 
      // _saveLayoutControlGroup
      // 
      this._saveLayoutControlGroup.GroupBordersVisible = false;
      this._saveLayoutControlGroup.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._saveLayoutControlItem,
            this.emptySpaceItem1,
            this.emptySpaceItem2} );
      this._saveLayoutControlGroup.Location = new System.Drawing.Point( 0, 217 );
      this._saveLayoutControlGroup.Name = "_saveLayoutControlGroup";
      this._saveLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
      this._saveLayoutControlGroup.Size = new System.Drawing.Size( 776, 53 );
      // 
      // _saveLayoutControlItem
      // 
      this._saveLayoutControlItem.Control = this._saveSimpleButton;
      this._saveLayoutControlItem.Location = new System.Drawing.Point( 751, 27 );
      this._saveLayoutControlItem.Name = "_saveLayoutControlItem";
      this._saveLayoutControlItem.OptionsTableLayoutItem.RowIndex = 5;
      this._saveLayoutControlItem.Size = new System.Drawing.Size( 25, 26 );
      this._saveLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._saveLayoutControlItem.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point( 0, 0 );
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size( 751, 53 );
      this.emptySpaceItem1.TextSize = new System.Drawing.Size( 0, 0 );
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.Location = new System.Drawing.Point( 751, 0 );
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size( 25, 27 );
      this.emptySpaceItem2.TextSize = new System.Drawing.Size( 0, 0 );
      // 
      // _metricsLayoutControlGroup
      // 
      this._metricsLayoutControlGroup.GroupBordersVisible = false;
      this._metricsLayoutControlGroup.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem4,
            this.simpleLabelItem1,
            this.simpleLabelItem2,
            this.simpleLabelItem3,
            this._numChannelLayoutControlItem,
            this._denomChannelLayoutControlItem,
            this._numTypeLayoutControlItem,
            this._denomTypeLayoutControlItem,
            this._numValueLayoutControlItem,
            this._denomValueLayoutControlItem,
            this.simpleLabelItem5,
            this.simpleLabelItem6,
            this._numClassLayoutControlItem,
            this._denomClassLayoutControlItem,
            this.simpleLabelItem7,
            this._scansLayoutControlItem,
            this.simpleLabelItem8,
            this.simpleLabelItem9,
            this.simpleLabelItem10,
            this._defaultNameLayoutControlItem,
            this._nameLayoutControlItem,
            this._displayUnitsLayoutControlItem} );
      this._metricsLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Regular;
      this._metricsLayoutControlGroup.Location = new System.Drawing.Point( 0, 0 );
      this._metricsLayoutControlGroup.Name = "_metricsLayoutControlGroup";
      columnDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
      columnDefinition2.Width = 155D;
      columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
      columnDefinition3.Width = 25D;
      columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
      columnDefinition4.Width = 25D;
      columnDefinition5.SizeType = System.Windows.Forms.SizeType.Percent;
      columnDefinition5.Width = 25D;
      columnDefinition6.SizeType = System.Windows.Forms.SizeType.Percent;
      columnDefinition6.Width = 25D;
      this._metricsLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange( new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition2,
            columnDefinition3,
            columnDefinition4,
            columnDefinition5,
            columnDefinition6} );
      rowDefinition3.Height = 17D;
      rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
      rowDefinition4.Height = 24D;
      rowDefinition4.SizeType = System.Windows.Forms.SizeType.AutoSize;
      rowDefinition5.Height = 30D;
      rowDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
      rowDefinition6.Height = 42D;
      rowDefinition6.SizeType = System.Windows.Forms.SizeType.AutoSize;
      rowDefinition7.Height = 40D;
      rowDefinition7.SizeType = System.Windows.Forms.SizeType.AutoSize;
      rowDefinition8.Height = 40D;
      rowDefinition8.SizeType = System.Windows.Forms.SizeType.AutoSize;
      rowDefinition9.Height = 24D;
      rowDefinition9.SizeType = System.Windows.Forms.SizeType.AutoSize;
      this._metricsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange( new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition3,
            rowDefinition4,
            rowDefinition5,
            rowDefinition6,
            rowDefinition7,
            rowDefinition8,
            rowDefinition9} );
      this._metricsLayoutControlGroup.Size = new System.Drawing.Size( 776, 217 );
      // 
      // simpleLabelItem4
      // 
      this.simpleLabelItem4.AllowHotTrack = false;
      this.simpleLabelItem4.Location = new System.Drawing.Point( 155, 0 );
      this.simpleLabelItem4.Name = "simpleLabelItem4";
      this.simpleLabelItem4.OptionsTableLayoutItem.ColumnIndex = 1;
      this.simpleLabelItem4.Padding = new DevExpress.XtraLayout.Utils.Padding( 4, 2, 2, 2 );
      this.simpleLabelItem4.Size = new System.Drawing.Size( 155, 17 );
      this.simpleLabelItem4.Text = "Classification";
      this.simpleLabelItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.simpleLabelItem4.TextSize = new System.Drawing.Size( 62, 13 );
      // 
      // simpleLabelItem1
      // 
      this.simpleLabelItem1.AllowHotTrack = false;
      this.simpleLabelItem1.Location = new System.Drawing.Point( 310, 0 );
      this.simpleLabelItem1.Name = "simpleLabelItem1";
      this.simpleLabelItem1.OptionsTableLayoutItem.ColumnIndex = 2;
      this.simpleLabelItem1.Padding = new DevExpress.XtraLayout.Utils.Padding( 4, 2, 2, 2 );
      this.simpleLabelItem1.Size = new System.Drawing.Size( 155, 17 );
      this.simpleLabelItem1.Text = "Channel";
      this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.simpleLabelItem1.TextSize = new System.Drawing.Size( 39, 13 );
      // 
      // simpleLabelItem2
      // 
      this.simpleLabelItem2.AllowHotTrack = false;
      this.simpleLabelItem2.Location = new System.Drawing.Point( 465, 0 );
      this.simpleLabelItem2.Name = "simpleLabelItem2";
      this.simpleLabelItem2.OptionsTableLayoutItem.ColumnIndex = 3;
      this.simpleLabelItem2.Padding = new DevExpress.XtraLayout.Utils.Padding( 4, 2, 2, 2 );
      this.simpleLabelItem2.Size = new System.Drawing.Size( 155, 17 );
      this.simpleLabelItem2.Text = "Metric";
      this.simpleLabelItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.simpleLabelItem2.TextSize = new System.Drawing.Size( 29, 13 );
      // 
      // simpleLabelItem3
      // 
      this.simpleLabelItem3.AllowHotTrack = false;
      this.simpleLabelItem3.Location = new System.Drawing.Point( 620, 0 );
      this.simpleLabelItem3.Name = "simpleLabelItem3";
      this.simpleLabelItem3.OptionsTableLayoutItem.ColumnIndex = 4;
      this.simpleLabelItem3.Padding = new DevExpress.XtraLayout.Utils.Padding( 4, 2, 2, 2 );
      this.simpleLabelItem3.Size = new System.Drawing.Size( 156, 17 );
      this.simpleLabelItem3.Text = "Value";
      this.simpleLabelItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.simpleLabelItem3.TextSize = new System.Drawing.Size( 26, 13 );
      // 
      // _numChannelLayoutControlItem
      // 
      this._numChannelLayoutControlItem.Control = this._numChannelComboBoxEdit;
      this._numChannelLayoutControlItem.Location = new System.Drawing.Point( 310, 17 );
      this._numChannelLayoutControlItem.Name = "_numChannelLayoutControlItem";
      this._numChannelLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
      this._numChannelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
      this._numChannelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 10, 2, 2 );
      this._numChannelLayoutControlItem.Size = new System.Drawing.Size( 155, 24 );
      this._numChannelLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._numChannelLayoutControlItem.TextVisible = false;
      // 
      // _denomChannelLayoutControlItem
      // 
      this._denomChannelLayoutControlItem.Control = this._denomChannelComboBoxEdit;
      this._denomChannelLayoutControlItem.Location = new System.Drawing.Point( 310, 41 );
      this._denomChannelLayoutControlItem.Name = "_denomChannelLayoutControlItem";
      this._denomChannelLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
      this._denomChannelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
      this._denomChannelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 10, 6, 2 );
      this._denomChannelLayoutControlItem.Size = new System.Drawing.Size( 155, 30 );
      this._denomChannelLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._denomChannelLayoutControlItem.TextVisible = false;
      // 
      // _numTypeLayoutControlItem
      // 
      this._numTypeLayoutControlItem.Control = this._numTypeComboBoxEdit;
      this._numTypeLayoutControlItem.Location = new System.Drawing.Point( 465, 17 );
      this._numTypeLayoutControlItem.Name = "_numTypeLayoutControlItem";
      this._numTypeLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 3;
      this._numTypeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
      this._numTypeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 10, 2, 2 );
      this._numTypeLayoutControlItem.Size = new System.Drawing.Size( 155, 24 );
      this._numTypeLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._numTypeLayoutControlItem.TextVisible = false;
      // 
      // _denomTypeLayoutControlItem
      // 
      this._denomTypeLayoutControlItem.Control = this._denomTypeComboBoxEdit;
      this._denomTypeLayoutControlItem.Location = new System.Drawing.Point( 465, 41 );
      this._denomTypeLayoutControlItem.Name = "_denomTypeLayoutControlItem";
      this._denomTypeLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 3;
      this._denomTypeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
      this._denomTypeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 10, 6, 2 );
      this._denomTypeLayoutControlItem.Size = new System.Drawing.Size( 155, 30 );
      this._denomTypeLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._denomTypeLayoutControlItem.TextVisible = false;
      // 
      // _numValueLayoutControlItem
      // 
      this._numValueLayoutControlItem.Control = this._numValueComboBoxEdit;
      this._numValueLayoutControlItem.Location = new System.Drawing.Point( 620, 17 );
      this._numValueLayoutControlItem.Name = "_numValueLayoutControlItem";
      this._numValueLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 4;
      this._numValueLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
      this._numValueLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 10, 2, 2 );
      this._numValueLayoutControlItem.Size = new System.Drawing.Size( 156, 24 );
      this._numValueLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._numValueLayoutControlItem.TextVisible = false;
      // 
      // _denomValueLayoutControlItem
      // 
      this._denomValueLayoutControlItem.Control = this._denomValueComboBoxEdit;
      this._denomValueLayoutControlItem.Location = new System.Drawing.Point( 620, 41 );
      this._denomValueLayoutControlItem.Name = "_denomValueLayoutControlItem";
      this._denomValueLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 4;
      this._denomValueLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
      this._denomValueLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 10, 6, 2 );
      this._denomValueLayoutControlItem.Size = new System.Drawing.Size( 156, 30 );
      this._denomValueLayoutControlItem.Text = "Normalization Option";
      this._denomValueLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._denomValueLayoutControlItem.TextVisible = false;
      // 
      // simpleLabelItem5
      // 
      this.simpleLabelItem5.AllowHotTrack = false;
      this.simpleLabelItem5.Location = new System.Drawing.Point( 0, 17 );
      this.simpleLabelItem5.Name = "simpleLabelItem5";
      this.simpleLabelItem5.OptionsTableLayoutItem.RowIndex = 1;
      this.simpleLabelItem5.Size = new System.Drawing.Size( 155, 24 );
      this.simpleLabelItem5.Text = "Metric";
      this.simpleLabelItem5.TextSize = new System.Drawing.Size( 85, 13 );
      // 
      // simpleLabelItem6
      // 
      this.simpleLabelItem6.AllowHotTrack = false;
      this.simpleLabelItem6.AllowHtmlStringInCaption = true;
      this.simpleLabelItem6.AppearanceItemCaption.Options.UseTextOptions = true;
      this.simpleLabelItem6.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.simpleLabelItem6.Location = new System.Drawing.Point( 0, 41 );
      this.simpleLabelItem6.Name = "simpleLabelItem6";
      this.simpleLabelItem6.OptionsTableLayoutItem.RowIndex = 2;
      this.simpleLabelItem6.Size = new System.Drawing.Size( 155, 30 );
      this.simpleLabelItem6.Text = "Normalized to<br>(by division)";
      this.simpleLabelItem6.TextSize = new System.Drawing.Size( 85, 26 );
      // 
      // _numClassLayoutControlItem
      // 
      this._numClassLayoutControlItem.Control = this._numClassComboBoxEdit;
      this._numClassLayoutControlItem.Location = new System.Drawing.Point( 155, 17 );
      this._numClassLayoutControlItem.Name = "_numClassLayoutControlItem";
      this._numClassLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
      this._numClassLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
      this._numClassLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 10, 2, 2 );
      this._numClassLayoutControlItem.Size = new System.Drawing.Size( 155, 24 );
      this._numClassLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._numClassLayoutControlItem.TextVisible = false;
      // 
      // _denomClassLayoutControlItem
      // 
      this._denomClassLayoutControlItem.Control = this._denomClassComboBoxEdit;
      this._denomClassLayoutControlItem.Location = new System.Drawing.Point( 155, 41 );
      this._denomClassLayoutControlItem.Name = "_denomClassLayoutControlItem";
      this._denomClassLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
      this._denomClassLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
      this._denomClassLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 10, 6, 2 );
      this._denomClassLayoutControlItem.Size = new System.Drawing.Size( 155, 30 );
      this._denomClassLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._denomClassLayoutControlItem.TextVisible = false;
      // 
      // simpleLabelItem7
      // 
      this.simpleLabelItem7.AllowHotTrack = false;
      this.simpleLabelItem7.AllowHtmlStringInCaption = true;
      this.simpleLabelItem7.AppearanceItemCaption.Options.UseTextOptions = true;
      this.simpleLabelItem7.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.simpleLabelItem7.Location = new System.Drawing.Point( 0, 71 );
      this.simpleLabelItem7.Name = "simpleLabelItem7";
      this.simpleLabelItem7.OptionsTableLayoutItem.RowIndex = 3;
      this.simpleLabelItem7.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 2, 14, 2 );
      this.simpleLabelItem7.Size = new System.Drawing.Size( 155, 42 );
      this.simpleLabelItem7.Text = "Normalize to Scan<br>(by division)";
      this.simpleLabelItem7.TextSize = new System.Drawing.Size( 85, 26 );
      // 
      // _scansLayoutControlItem
      // 
      this._scansLayoutControlItem.Control = this._scansComboBoxEdit;
      this._scansLayoutControlItem.Location = new System.Drawing.Point( 155, 71 );
      this._scansLayoutControlItem.Name = "_scansLayoutControlItem";
      this._scansLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
      this._scansLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
      this._scansLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 10, 18, 2 );
      this._scansLayoutControlItem.Size = new System.Drawing.Size( 155, 42 );
      this._scansLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._scansLayoutControlItem.TextVisible = false;
      // 
      // simpleLabelItem8
      // 
      this.simpleLabelItem8.AllowHotTrack = false;
      this.simpleLabelItem8.Location = new System.Drawing.Point( 0, 113 );
      this.simpleLabelItem8.Name = "simpleLabelItem8";
      this.simpleLabelItem8.OptionsTableLayoutItem.RowIndex = 4;
      this.simpleLabelItem8.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 2, 14, 2 );
      this.simpleLabelItem8.Size = new System.Drawing.Size( 155, 40 );
      this.simpleLabelItem8.Text = "Display as";
      this.simpleLabelItem8.TextSize = new System.Drawing.Size( 85, 13 );
      // 
      // simpleLabelItem9
      // 
      this.simpleLabelItem9.AllowHotTrack = false;
      this.simpleLabelItem9.Location = new System.Drawing.Point( 0, 153 );
      this.simpleLabelItem9.Name = "simpleLabelItem9";
      this.simpleLabelItem9.OptionsTableLayoutItem.RowIndex = 5;
      this.simpleLabelItem9.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 2, 16, 2 );
      this.simpleLabelItem9.Size = new System.Drawing.Size( 155, 40 );
      this.simpleLabelItem9.Text = "Default Name";
      this.simpleLabelItem9.TextSize = new System.Drawing.Size( 85, 13 );
      // 
      // simpleLabelItem10
      // 
      this.simpleLabelItem10.AllowHotTrack = false;
      this.simpleLabelItem10.Location = new System.Drawing.Point( 0, 193 );
      this.simpleLabelItem10.Name = "simpleLabelItem10";
      this.simpleLabelItem10.OptionsTableLayoutItem.RowIndex = 6;
      this.simpleLabelItem10.Size = new System.Drawing.Size( 155, 24 );
      this.simpleLabelItem10.Text = "Name Override";
      this.simpleLabelItem10.TextSize = new System.Drawing.Size( 85, 13 );
      // 
      // _defaultNameLayoutControlItem
      // 
      this._defaultNameLayoutControlItem.Control = this._defaultNameTextEdit;
      this._defaultNameLayoutControlItem.Location = new System.Drawing.Point( 155, 153 );
      this._defaultNameLayoutControlItem.Name = "_defaultNameLayoutControlItem";
      this._defaultNameLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
      this._defaultNameLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 4;
      this._defaultNameLayoutControlItem.OptionsTableLayoutItem.RowIndex = 5;
      this._defaultNameLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 2, 18, 2 );
      this._defaultNameLayoutControlItem.Size = new System.Drawing.Size( 621, 40 );
      this._defaultNameLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._defaultNameLayoutControlItem.TextVisible = false;
      // 
      // _nameLayoutControlItem
      // 
      this._nameLayoutControlItem.Control = this._nameTextEdit;
      this._nameLayoutControlItem.Location = new System.Drawing.Point( 155, 193 );
      this._nameLayoutControlItem.Name = "_nameLayoutControlItem";
      this._nameLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
      this._nameLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 4;
      this._nameLayoutControlItem.OptionsTableLayoutItem.RowIndex = 6;
      this._nameLayoutControlItem.Size = new System.Drawing.Size( 621, 24 );
      this._nameLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._nameLayoutControlItem.TextVisible = false;
      // 
      // _displayUnitsLayoutControlItem
      // 
      this._displayUnitsLayoutControlItem.Control = this._displayUnitsCombo;
      this._displayUnitsLayoutControlItem.Location = new System.Drawing.Point( 155, 113 );
      this._displayUnitsLayoutControlItem.Name = "_displayUnitsLayoutControlItem";
      this._displayUnitsLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
      this._displayUnitsLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
      this._displayUnitsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 10, 18, 2 );
      this._displayUnitsLayoutControlItem.Size = new System.Drawing.Size( 155, 40 );
      this._displayUnitsLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
      this._displayUnitsLayoutControlItem.TextVisible = false;
      // 
      // _metricClassImageList
      // 
      this._metricClassImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this._metricClassImageList.ImageSize = new System.Drawing.Size( 16, 16 );
      this._metricClassImageList.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // CreateCustomMetricView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add( this._layoutControl );
      this.Name = "CreateCustomMetricView";
      this.Size = new System.Drawing.Size( 796, 290 );
      ( (System.ComponentModel.ISupportInitialize)( this._mvvmContext ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._layoutControl ) ).EndInit();
      this._layoutControl.ResumeLayout( false );
      ( (System.ComponentModel.ISupportInitialize)( this._displayUnitsCombo.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomClassComboBoxEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numClassComboBoxEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomChannelComboBoxEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numChannelComboBoxEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numValueComboBoxEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._nameTextEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._scansComboBoxEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomTypeComboBoxEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomValueComboBoxEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numTypeComboBoxEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._defaultNameTextEdit.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._rootLayoutControlGroup ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._saveLayoutControlGroup ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._saveLayoutControlItem ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.emptySpaceItem1 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.emptySpaceItem2 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._metricsLayoutControlGroup ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem4 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem1 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem2 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem3 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numChannelLayoutControlItem ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomChannelLayoutControlItem ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numTypeLayoutControlItem ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomTypeLayoutControlItem ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numValueLayoutControlItem ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomValueLayoutControlItem ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem5 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem6 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._numClassLayoutControlItem ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._denomClassLayoutControlItem ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem7 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._scansLayoutControlItem ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem8 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem9 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.simpleLabelItem10 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._defaultNameLayoutControlItem ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._nameLayoutControlItem ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this._displayUnitsLayoutControlItem ) ).EndInit();
      this.ResumeLayout( false );

    }
    #endregion

  }
}
