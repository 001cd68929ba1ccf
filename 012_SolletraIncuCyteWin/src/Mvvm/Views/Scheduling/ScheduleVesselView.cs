/*
 * Builds the Windows Forms view of a scheduled vessel, showing its scan properties, plate map,
 * vessel notebook and analysis job in a collapsible accordion. The view registers itself with the
 * DevExpress MVVM context as the IScheduleVesselService. The constructor styles the controls,
 * collapses the accordion and hooks the plate map picture box and accordion events. It then takes
 * the ScheduleVesselViewModel from the context and binds properties and commands through the
 * fluent API. ViewModel must be set before anything reads ViewModel.Vessel, such as
 * InitializeUnmixEditors, which sizes the spectral unmixing rows to the number of unmix pairs. Six
 * unmix editors and six layout items are paired by position through two list properties.
 */
#region Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.PlateMaps;
using Solletra.IncuCyte.Win.Vessels;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;

#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
    [ViewType("Scheduling.ScheduleVesselMode")]
    public partial class ScheduleVesselView : ScheduleVesselViewBase, IScheduleVesselService
    {
		#region Constructors 

        /// <summary>
        /// Styling and event wiring touch only controls, so they run before the view model is
        /// fetched; everything that needs the view model or the fluent API comes after it.
        /// </summary>
        public ScheduleVesselView() { 
            InitializeStyles();
			InitializeProperties();
			InitializeEventing();

		    // The view model is taken from the context before the service is registered and
		    // bindings are made, so the bindings target the same instance that later code reads
		    // through ViewModel.
		    ViewModel = _mvvmContext.GetViewModel<ScheduleVesselViewModel>();
            // Registering this view as a service lets the view model reach the
            // IScheduleVesselService members that this class implements.
            _mvvmContext.RegisterService(this);

            // One typed fluent API instance is shared by the property bindings and the command
            // bindings.
            var fluentApi = _mvvmContext.OfType<ScheduleVesselViewModel>();
			InitializeBindings( fluentApi );
			BindCommands( fluentApi );
        }

        #endregion

        #region Constant Data

        /// <summary>
        /// All three indexes hold the same value, 1, but each names a button on a different editor,
        /// so changing one does not change the others.
        /// </summary>
        private const Int32 SCAN_PATTERN_MENU_BUTTON_INDEX = 1;
        private const Int32 CLEAR_PASSAGE_BUTTON_INDEX = 1;
        private const Int32 PROC_DEF_SEARCH_BUTTON_INDEX = 1;

        #endregion

        #region Fields

        private PlateMapGrid _plateMapGrid;
        private IContainer components;
        private MVVMContext _mvvmContext;
        private SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private AccordionControl _propertiesAccordionControl;
        private AccordionContentContainer _scanPropertiesAccordionContentContainer;
        private SnLayoutControl _scanPropertiesLayoutControl;
        private LayoutControlGroup _scanPropertiesRootLayoutControlGroup;
        private AccordionControlElement _scanPropertiesGroupAccordionControlElement;
        private AccordionControlElement _vesselNotebookGroupAccordionControlElement;
        private AccordionControlElement _analysisJobGroupAccordionControlElement;
        private AccordionControlElement _scanPropertiesAccordionControlElement;
        private AccordionContentContainer _vesselNotebookAccordionContentContainer;
        private SnLayoutControl _vesselNotebookLayoutControl;
        private MemoEdit _vesselNotesMemoEdit;
        private LayoutControlGroup _vesselNotebookRootLayoutControlGroup;
        private AccordionControlElement _vesselNotebookAccordionControlElement;
        private DoubleBufferedPictureBox _plateMapPictureBox;
        private AccordionContentContainer _analysisJobAccordionContentContainer;
        private SnLayoutControl _analysisJobLayoutControl;
        private LayoutControlGroup _analysisJobRootLayoutControlGroup;
        private AccordionControlElement _analysisJobAccordionControlElement;
        private MemoEdit _jobNotesMemoEdit;
        private LayoutControlItem _jobNotesLayoutControlItem;
        private LayoutControlItem _propertiesLayoutControlItem;
        private LayoutControlGroup _scanPropertiesLayoutControlGroup;
        private SnCheckEdit _phaseOnCheckEdit;
        private LayoutControlGroup _channelsLayoutControlGroup;
        private LayoutControlItem _phaseOnLayoutControlItem;
        private SnCheckEdit _color2OnCheckEdit;
        private SnCheckEdit _color1OnCheckEdit;
        private SnCheckEdit _wideModeCheckEdit;
        private LayoutControlItem _wideModeLayoutControlItem;
        private LayoutControlItem _vesselNotesLayoutControlItem;
        private LayoutControlGroup _notebookLayoutControlGroup;
        private LayoutControlGroup _analysisJobLayoutControlGroup;
        private SnCheckEdit _analyzeColor2CheckEdit;
        private SnCheckEdit _analyzeColor1CheckEdit;
        private SnCheckEdit _analyzePhaseCheckEdit;
        private LayoutControlGroup _spectralUnmixingLayoutControlGroup;
        private SimpleLabelItem _spectralUnmixingSimpleLabelItem;
        private LayoutControlItem _analyzePhaseLayoutControlItem;
        private LayoutControlItem _analyzeColor1LayoutControlItem;
        private LayoutControlItem _analyzeColor2LayoutControlItem;
        private LayoutControlItem _color1OnLayoutControlItem;
        private LayoutControlItem _color2OnLayoutControlItem;
        private LayoutControlGroup _color2LayoutControlGroup;
        private LayoutControlGroup _color1LayoutControlGroup;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlGroup _analyzeChannelsLayoutControlGroup;
        private SimpleLabelItem _channelsToAnalyzeSimpleLabelItem;
        private TextEdit _objectiveTextEdit;
        private TextEdit _color2AcqTimeTextEdit;
        private TextEdit _color1AcqTimeTextEdit;
        private TextEdit _scanTypeTextEdit;
        private TextEdit _vesselTypeTextEdit;
        private LayoutControlItem _color2AcqTimeLayoutControlItem;
        private LayoutControlItem _color1AcqTimeLayoutControlItem;
        private LayoutControlItem _scanTypeLayoutControlItem;
        private LayoutControlItem _objectiveLayoutControlItem;
        private LayoutControlItem _vesselTypeLayoutControlItem;
        private TextEdit _passageTextEdit;
        private TextEdit _cellTypeTextEdit;
        private TextEdit _vesselNameTextEdit;
        private LayoutControlItem _vesselNameLayoutControlItem;
        private LayoutControlItem _cellTypeLayoutControlItem;
        private LayoutControlItem _passageLayoutControlItem;
        private TextEdit _processingDefinitionTextEdit;
        private TextEdit _jobTypeTextEdit;
        private LayoutControlItem _jobTypeLayoutControlItem;
        private LayoutControlItem _processingDefinitionLayoutControlItem;
        private TextEdit _ownerTextEdit;
        private LayoutControlItem _ownerLayoutControlItem;
        private TextEdit _scanDurationTextEdit;
        private TextEdit _scanScheduleTextEdit;
        private LayoutControlItem _scanScheduleLayoutControlItem;
        private LayoutControlItem _scanDurationLayoutControlItem;
        private AccordionContentContainer _plateMapAccordionContentContainer;
        private SnLayoutControl _plateMapLayoutControl;
        private LayoutControlGroup _plateMapLayoutControlGroup;
        private LayoutControlItem _plateMapLayoutControlItem;
        private AccordionControlElement _plateMapGroupAccordionControlElement;
        private AccordionControlElement _plateMapAccordionControlElement;
        private TextEdit _color1StareTimeTextEdit;
        private LayoutControlItem _color1StareTimeLayoutControlItem;
        private TextEdit _experimentDurationTextEdit;
        private LayoutControlItem _experimentDurationLayoutControlItem;
        private SnCheckEdit _color3OnCheckEdit;
        private TextEdit _color3AcqTimeTextEdit;
        private LayoutControlGroup _color3LayoutControlGroup;
        private LayoutControlItem _color3OnLayoutControlItem;
        private LayoutControlItem _color3AcqTimeLayoutControlItem;
        private SnCheckEdit _analyzeColor3CheckEdit;
        private LayoutControlItem _analyzeColor3LayoutControlItem;
        private TextEdit _color3StareTimeTextEdit;
        private TextEdit _color2StareTimeTextEdit;
        private LayoutControlItem _color2StareTimeLayoutControlItem;
        private LayoutControlItem _color3StareTimeLayoutControlItem;
        /// <summary>
        /// The editors are declared with 5 before 4, but UnmixEditList fixes their working order as
        /// 0 to 5.
        /// </summary>
        private UnmixEditorChannelEditor _unmixEdit0;
        private LayoutControlItem _unmixEditLayoutControlItem0;
        private UnmixEditorChannelEditor _unmixEdit1;
        private LayoutControlItem _unmixEditLayoutControlItem1;
        private UnmixEditorChannelEditor _unmixEdit2;
        private LayoutControlItem _unmixEditLayoutControlItem2;
        private UnmixEditorChannelEditor _unmixEdit3;
        private LayoutControlItem _unmixEditLayoutControlItem3;
        private UnmixEditorChannelEditor _unmixEdit5;
        private UnmixEditorChannelEditor _unmixEdit4;
        private LayoutControlItem _unmixEditLayoutControlItem4;
        private LayoutControlItem _unmixEditLayoutControlItem5;

        #endregion

        #region Initialization

        /// <summary>
        /// This method runs before the view model exists, so it may only use controls and this
        /// view's own appearance.
        /// </summary>
        private void InitializeStyles()
        {
            _vesselTypeTextEdit.ApplyStandardLookAndFeel();
            _scanTypeTextEdit.ApplyStandardLookAndFeel();
            _color1AcqTimeTextEdit.ApplyStandardLookAndFeel();
            _color1StareTimeTextEdit.ApplyStandardLookAndFeel();
            _color2AcqTimeTextEdit.ApplyStandardLookAndFeel();
            _color2StareTimeTextEdit.ApplyStandardLookAndFeel();
            _color3AcqTimeTextEdit.ApplyStandardLookAndFeel();
            _color3StareTimeTextEdit.ApplyStandardLookAndFeel();
            _objectiveTextEdit.ApplyStandardLookAndFeel();
            _vesselNameTextEdit.ApplyStandardLookAndFeel();
            _ownerTextEdit.ApplyStandardLookAndFeel();
            _cellTypeTextEdit.ApplyStandardLookAndFeel();
            _passageTextEdit.ApplyStandardLookAndFeel();
            _jobTypeTextEdit.ApplyStandardLookAndFeel();
            _processingDefinitionTextEdit.ApplyStandardLookAndFeel();
            _vesselNotesMemoEdit.ApplyStandardLookAndFeel();
            _jobNotesMemoEdit.ApplyStandardLookAndFeel();
            _scanDurationTextEdit.ApplyStandardLookAndFeel();
            _scanScheduleTextEdit.ApplyStandardLookAndFeel();
            _experimentDurationTextEdit.ApplyStandardLookAndFeel();

            _scanPropertiesLayoutControl.ApplyStandardLookAndFeel();

            _scanPropertiesGroupAccordionControlElement.ApplyStandardLookAndFeel();
            _plateMapGroupAccordionControlElement.ApplyStandardLookAndFeel();
            _vesselNotebookGroupAccordionControlElement.ApplyStandardLookAndFeel();
            _analysisJobGroupAccordionControlElement.ApplyStandardLookAndFeel();

            // Each unmix editor is given this view's background and foreground colours before the
            // light mode theme is applied to it.
            foreach (UnmixEditorChannelEditor unmixEdit in UnmixEditList)
            {
                unmixEdit.Appearance.BackColor = this.Appearance.BackColor;
                unmixEdit.Appearance.ForeColor = this.ForeColor;
                unmixEdit.ApplyLightModeTheme();
            }
        }

        /// <summary>
        /// A new six-element list is built on every read, so each indexing inside a loop allocates
        /// a fresh list. Position n here must match position n in UnmixEditLayoutList, because both
        /// lists are indexed by the same counter.
        /// </summary>
        private List<UnmixEditorChannelEditor> UnmixEditList
	    {
	        get { return new[] {_unmixEdit0, _unmixEdit1, _unmixEdit2, _unmixEdit3, _unmixEdit4, _unmixEdit5}.ToList(); }
	    }

        private List<LayoutControlItem> UnmixEditLayoutList
	    {
	        get { return new[] {_unmixEditLayoutControlItem0, _unmixEditLayoutControlItem1, _unmixEditLayoutControlItem2, _unmixEditLayoutControlItem3, _unmixEditLayoutControlItem4, _unmixEditLayoutControlItem5}.ToList(); }
	    }

	    /// <summary>
	    /// Shows one read-only editor row for each unmix pair and collapses the rest. The method
	    /// reads ViewModel.Vessel, so it may only be called after the constructor has set
	    /// ViewModel. The group height is grown rather than set, so a second call adds to the
	    /// height again.
	    /// </summary>
	    private void InitializeUnmixEditors(List<VesselUnmixPair> unmixList)
	    {
            // This counts the shown editors, and after the loop it equals unmixList.Count.
            Int32 actualIndex = 0;
            // More than six pairs makes the list indexer throw ArgumentOutOfRangeException.
            // RowDefinitions must hold at least six rows for either loop to succeed.
            foreach (VesselUnmixPair unmixer in unmixList)
            {
                // Each editor is loaded with the vessel's optics cube and acquisition type
                // together with its pair, then disabled so the pair is displayed but cannot be
                // edited.
                UnmixEditList[actualIndex].LoadContext(ViewModel.Vessel.OpticsConfig.Cube, ViewModel.Vessel.AcquisitionType(), unmixer, false);
                UnmixEditList[actualIndex].Enabled = false;

                UnmixEditLayoutList[actualIndex].Visibility = LayoutVisibility.Always;
                // Each shown row is fixed at 34, and the group grows by that amount, so two pairs
                // add 68.
                _spectralUnmixingLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[actualIndex].Height = 34;
                _spectralUnmixingLayoutControlGroup.Height += (Int32)_spectralUnmixingLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[actualIndex].Height;
                actualIndex++;
            }

            // The loop starts where the shown editors stopped and hides every remaining layout
            // item, collapsing its row to height 1.
            for (Int32 zeroIndex = unmixList.Count(); zeroIndex < UnmixEditLayoutList.Count(); zeroIndex++)
            {
                UnmixEditLayoutList[zeroIndex].Visibility = LayoutVisibility.Never;
                _spectralUnmixingLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[zeroIndex].Height = 1;
                // Height is read from the row at actualIndex, and the first pass of this loop sets
                // that row to 1, so each hidden row adds 1. With two pairs, rows 0 and 1 add 68
                // and rows 2 to 5 add 4, so the group grows by 72 in total. With six pairs this
                // loop does not run.
                _spectralUnmixingLayoutControlGroup.Height += (Int32)_spectralUnmixingLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[actualIndex].Height;
            }
        }

        private void InitializeProperties()
        {
			// All accordion sections start closed, so the user opens only the sections they need.
			_propertiesAccordionControl.CollapseAll(  );
            
            SetTooltips();
        }

        private void SetTooltips()
        {
            // The tooltip points the user to the click handler hooked in InitializeEventing, which
            // opens the full plate map.
            _plateMapPictureBox.SetSuperTip( "Click to view the full plate map", null, ToolTipIconType.WindLogo );
        }

	    /// <summary>
	    /// The handlers are subscribed only here, once, from the constructor; calling this method
	    /// again would run each handler twice per event.
	    /// </summary>
	    private void InitializeEventing()
        {
            _plateMapPictureBox.Paint += _plateMapPictureBox_Paint;
            _plateMapPictureBox.Resize += _plateMapPictureBox_Resize;
            _plateMapPictureBox.MouseClick += _plateMapPictureBox_MouseClick;
            // ExpandStateChanging is raised before a section opens or closes, so its handler sees
            // the change before the layout updates.
            _propertiesAccordionControl.ExpandStateChanging += _propertiesAccordionControl_ExpandStateChanging;
            _propertiesAccordionControl.Resize += _propertiesAccordionControl_Resize;
        }

        /// <summary>
        /// Bindings are split to match the four accordion sections: scan properties, plate map,
        /// vessel notebook and analysis job.
        /// </summary>
        private void InitializeBindings(MVVMContextFluentAPI<ScheduleVesselViewModel> fluentApi)
        {    
            InitializeScanPropertiesBindings(fluentApi);
            InitializePlateMapBindings(fluentApi);
            InitializeVesselNotebookBindings(fluentApi);
            InitializeAnalysisJobBindings(fluentApi);
        }

		#endregion	
	}
}
