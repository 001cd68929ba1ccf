/*
 * Builds and drives the scan settings page of the add-vessel wizard, binding its scan type radio
 * buttons, spheroid toggle, phase and three color channel editors, objective combo and wide mode
 * check to ScanSettingsWizardPageViewModel through a DevExpress MVVMContext. The constructor sets
 * up look, increments, tooltips and key handlers, then fetches the view model, registers the view
 * as IAddVesselScanSettingsService and wires bindings and triggers. Triggers push min/max limits
 * into the spin editors, swap acquisition and movie time rows, and rebuild an HTML explanation
 * label. UpdateExplanation reads view model state to list why channels, objectives, wide mode or
 * cell-by-cell options are unavailable, and hides the label and divider when there is nothing to
 * say.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.Collections;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.Text;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{

  /// <summary>
  /// The view type key string ties this view to the add-vessel scan settings page; the class also
  /// serves as IAddVesselScanSettingsService so the view model can push the objective list into the
  /// combo box.
  /// </summary>
  [ViewType("Scheduling.AddVessel.ScanSettings")]
  public class ScanSettingsWizardPageView : AcquisitionSettingsWizardPageViewBase, IAddVesselScanSettingsService
  {
    #region Constructor 

    /// <summary>
    /// The body uses controls and _mvvmContext that InitializeComponent creates, so that method
    /// must have run before this body. Styles, increments, tooltips and key handlers are set before
    /// any binding fires, so the first pushed values already land in configured editors.
    /// </summary>
    public ScanSettingsWizardPageView()
    {
      InitializeStyles();
      InitializeProperties();
      InitializeToolTips();
      InitializeEventing();

      // ViewModel must be assigned here, before the bindings: the trigger handlers and
      // UpdateExplanation read ViewModel directly, and SetTrigger may invoke them as soon as it is
      // registered.
      ViewModel = _mvvmContext.GetViewModel<Client.Mvvm.ViewModels.Scheduling.AddVessel.ScanSettingsWizardPageViewModel>();
      // The view is registered as a service before the bindings, so it is already reachable as
      // IAddVesselScanSettingsService when the view model starts reacting to them.
      _mvvmContext.RegisterService(this);

      var fluentApi = _mvvmContext.OfType<Client.Mvvm.ViewModels.Scheduling.AddVessel.ScanSettingsWizardPageViewModel>();
      InitializeBindings(fluentApi);
      BindCommands(fluentApi);
    }

    #endregion


    #region Eventing

    /// <summary>
    /// Every acquisition and movie time spin edit gets the same two handlers, which together stop
    /// typed input and the context menu; values then change only through the spin buttons in steps
    /// of the increment.
    /// </summary>
    private void InitializeEventing()
    {
      _color1AcqTimeSpinEdit.KeyPress   += SpinEdit_KeyPress;
      _color1StareTimeSpinEdit.KeyPress += SpinEdit_KeyPress;

      _color2AcqTimeSpinEdit.KeyPress   += SpinEdit_KeyPress;
      _color2StareTimeSpinEdit.KeyPress += SpinEdit_KeyPress;

      _color3AcqTimeSpinEdit.KeyPress   += SpinEdit_KeyPress;
      _color3StareTimeSpinEdit.KeyPress += SpinEdit_KeyPress;

      _color1AcqTimeSpinEdit.Properties.BeforeShowMenu   += SpinEdit_BeforeShowMenu;
      _color1StareTimeSpinEdit.Properties.BeforeShowMenu += SpinEdit_BeforeShowMenu;

      _color2AcqTimeSpinEdit.Properties.BeforeShowMenu   += SpinEdit_BeforeShowMenu;
      _color2StareTimeSpinEdit.Properties.BeforeShowMenu += SpinEdit_BeforeShowMenu;

      _color3AcqTimeSpinEdit.Properties.BeforeShowMenu   += SpinEdit_BeforeShowMenu;
      _color3StareTimeSpinEdit.Properties.BeforeShowMenu += SpinEdit_BeforeShowMenu;
    }

    #endregion     


    #region Styling 

    /// <summary>
    /// Applies the shared look to the radio buttons, spin edits and objective combo, and gives the
    /// spheroid toggle its palette and the standard font.
    /// </summary>
    private void InitializeStyles()
    {
      _standardScanCheckEdit.ApplyStandardLookAndFeel();
      _adherentCellByCellScanCheckEdit.ApplyStandardLookAndFeel();
      _nonAdherentCellByCellCheckEdit.ApplyStandardLookAndFeel();

      _color1AcqTimeSpinEdit.ApplyStandardLookAndFeel();
      _color1StareTimeSpinEdit.ApplyStandardLookAndFeel();

      _color2AcqTimeSpinEdit.ApplyStandardLookAndFeel();
      _color2StareTimeSpinEdit.ApplyStandardLookAndFeel();

      _color3AcqTimeSpinEdit.ApplyStandardLookAndFeel();
      _color3StareTimeSpinEdit.ApplyStandardLookAndFeel();

      _objectiveComboBoxEdit.ApplyStandardLookAndFeel();

      _spheroidTypeCheckbox.UpdatePalette(SnRoundTogglePresetColorPalettes.SnLight2RoundToggleSwitchPalette);
      _spheroidTypeCheckbox.LabelFont = SolletraWinConstants.StandardFont;
    }

    #endregion


    #region Properties 

    /// <summary>
    /// HTML captions must be on for the phase item, because OnIsAnyChannelSelectedChanged appends
    /// bold, colored markup to its text.
    /// </summary>
    private void InitializeProperties()
    {
      _phaseLayoutControlItem.AllowHtmlStringInCaption = true;

      // Acquisition time steps by 50 (labelled ms) and movie time by 30 (labelled s); for example,
      // one click up from 100 ms gives 150 ms.
      _color1AcqTimeSpinEdit.Properties.Increment = 50;
      _color1StareTimeSpinEdit.Properties.Increment = 30;

      _color2AcqTimeSpinEdit.Properties.Increment = 50;
      _color2StareTimeSpinEdit.Properties.Increment = 30;

      _color3AcqTimeSpinEdit.Properties.Increment = 50;
      _color3StareTimeSpinEdit.Properties.Increment = 30;
    }

    #endregion


    #region Bindings 

    /// <summary>
    /// All view-to-view-model links live here: SetBinding keeps a control property in step with a
    /// view model property, and SetTrigger calls a handler whenever a view model value changes.
    /// </summary>
    private void InitializeBindings(MVVMContextFluentAPI<Client.Mvvm.ViewModels.Scheduling.AddVessel.ScanSettingsWizardPageViewModel> fluentApi)
    {
      //Triggers
      fluentApi.SetTrigger(vm => vm.IsAnyChannelSelected, OnIsAnyChannelSelectedChanged);

      //Bindings
      fluentApi.SetBinding(_standardScanCheckEdit, c => c.Checked, vm => vm.IsStandardScan);
      // The three scan type radio buttons each bind Checked to their own view model flag; which
      // one is on is decided by the view model.
      fluentApi.SetBinding(_adherentCellByCellScanCheckEdit, c => c.Checked, vm => vm.UseAdherentCellByCell);
      fluentApi.SetBinding(_nonAdherentCellByCellCheckEdit, c => c.Checked, vm => vm.IsNonAdherentCellByCell);

      // All three scan type rows share the single IsAdherentCellByCellVisible flag, so they are
      // shown or hidden together, while their Enabled state is bound per row below.
      fluentApi.SetBinding(_standardScanLayoutControlItem, l => l.Visibility, vm => vm.IsAdherentCellByCellVisible, LayoutVisibilityConvertor.FromBoolean);
      fluentApi.SetBinding(_adherentCellByCellLayoutControlItem, l => l.Visibility, vm => vm.IsAdherentCellByCellVisible, LayoutVisibilityConvertor.FromBoolean);
      fluentApi.SetBinding(_nonAdherentCellByCellLayoutControlItem, l => l.Visibility, vm => vm.IsAdherentCellByCellVisible, LayoutVisibilityConvertor.FromBoolean);

      fluentApi.SetBinding(_standardScanLayoutControlItem, l => l.Enabled, vm => vm.IsStandardScanEnabled);
      fluentApi.SetBinding(_adherentCellByCellLayoutControlItem, l => l.Enabled, vm => vm.IsAdherentCellByCellEnabled);
      fluentApi.SetBinding(_nonAdherentCellByCellLayoutControlItem, l => l.Enabled, vm => vm.IsNonAdherentCellByCellEnabled);

      fluentApi.SetBinding(_phaseLayoutControlItem, l => l.Enabled, vm => vm.IsPhaseEnabled);
      fluentApi.SetBinding(_phaseCheckEdit, c => c.Checked, vm => vm.IsPhaseOn);
      fluentApi.SetBinding(_phaseCheckEdit, c => c.Text, vm => vm.PhaseName);

      // Each color block has the same pattern: the whole group is hidden unless the channel is
      // configured, the check box carries name, enabled and on state, and both time rows are
      // enabled only while the channel is on.
      fluentApi.SetBinding(_color1LayoutControlGroup, l => l.Visibility, vm => vm.ConfiguredForColor1, LayoutVisibilityConvertor.FromBoolean);
      fluentApi.SetBinding(_color1CheckEdit, c => c.Enabled, vm => vm.IsColor1Enabled);
      fluentApi.SetBinding(_color1CheckEdit, c => c.Checked, vm => vm.IsColor1On);
      fluentApi.SetBinding(_color1CheckEdit, c => c.Text, vm => vm.Color1Name);
      fluentApi.SetBinding(_color1AcqTimeLayoutControlItem, l => l.Enabled, vm => vm.IsColor1On);
      fluentApi.SetBinding(_color1AcqTimeSpinEdit, s => s.Value, vm => vm.Color1AcqTime);
      fluentApi.SetBinding(_color1StareTimeLayoutControlItem, l => l.Enabled, vm => vm.IsColor1On);
      fluentApi.SetBinding(_color1StareTimeSpinEdit, s => s.Value, vm => vm.Color1StareTime, null, null);
      // For color 1 the movie trigger is set here; for colors 2 and 3 it is set further down,
      // after all three blocks are bound.
      fluentApi.SetTrigger(vm => vm.ConfiguredForColor1Movie, OnConfiguredForColor1Movie);

      // Limit triggers copy the view model's ranges into the spin edits, so the editor itself
      // enforces them and the spin buttons cannot step past a bound.
      fluentApi.SetTrigger(vm => vm.Color1MinAcqTime, OnColor1MinAcqTimeChanged);
      fluentApi.SetTrigger(vm => vm.Color1MaxAcqTime, OnColor1MaxAcqTimeChanged);
      fluentApi.SetTrigger(vm => vm.Color1MinStareTime, OnColor1MinStareTimeChanged);
      fluentApi.SetTrigger(vm => vm.Color1MaxStareTime, OnColor1MaxStareTimeChanged);

      fluentApi.SetBinding(_color2LayoutControlGroup, l => l.Visibility, vm => vm.ConfiguredForColor2, LayoutVisibilityConvertor.FromBoolean);
      fluentApi.SetBinding(_color2CheckEdit, c => c.Enabled, vm => vm.IsColor2Enabled);
      fluentApi.SetBinding(_color2CheckEdit, c => c.Checked, vm => vm.IsColor2On);
      fluentApi.SetBinding(_color2CheckEdit, c => c.Text, vm => vm.Color2Name);
      fluentApi.SetBinding(_color2AcqTimeLayoutControlItem, l => l.Enabled, vm => vm.IsColor2On);
      fluentApi.SetBinding(_color2AcqTimeSpinEdit, s => s.Value, vm => vm.Color2AcqTime);
      fluentApi.SetBinding(_color2StareTimeLayoutControlItem, l => l.Enabled, vm => vm.IsColor2On);
      fluentApi.SetBinding(_color2StareTimeSpinEdit, s => s.Value, vm => vm.Color2StareTime, null, null);

      fluentApi.SetBinding(_color3LayoutControlGroup, l => l.Visibility, vm => vm.ConfiguredForColor3, LayoutVisibilityConvertor.FromBoolean);
      fluentApi.SetBinding(_color3CheckEdit, c => c.Enabled, vm => vm.IsColor3Enabled);
      fluentApi.SetBinding(_color3CheckEdit, c => c.Checked, vm => vm.IsColor3On);
      fluentApi.SetBinding(_color3CheckEdit, c => c.Text, vm => vm.Color3Name);
      fluentApi.SetBinding(_color3AcqTimeLayoutControlItem, l => l.Enabled, vm => vm.IsColor3On);
      fluentApi.SetBinding(_color3AcqTimeSpinEdit, s => s.Value, vm => vm.Color3AcqTime);
      fluentApi.SetBinding(_color3StareTimeLayoutControlItem, l => l.Enabled, vm => vm.IsColor3On);
      fluentApi.SetBinding(_color3StareTimeSpinEdit, s => s.Value, vm => vm.Color3StareTime, null, null);

      fluentApi.SetTrigger(vm => vm.ConfiguredForColor2Movie, OnConfiguredForColor2Movie);

      fluentApi.SetTrigger(vm => vm.Color2MinAcqTime, OnColor2MinAcqTimeChanged);
      fluentApi.SetTrigger(vm => vm.Color2MaxAcqTime, OnColor2MaxAcqTimeChanged);
      fluentApi.SetTrigger(vm => vm.Color2MinStareTime, OnColor2MinStareTimeChanged);
      fluentApi.SetTrigger(vm => vm.Color2MaxStareTime, OnColor2MaxStareTimeChanged);

      fluentApi.SetTrigger(vm => vm.ConfiguredForColor3Movie, OnConfiguredForColor3Movie);

      fluentApi.SetTrigger(vm => vm.Color3MinAcqTime, OnColor3MinAcqTimeChanged);
      fluentApi.SetTrigger(vm => vm.Color3MaxAcqTime, OnColor3MaxAcqTimeChanged);
      fluentApi.SetTrigger(vm => vm.Color3MinStareTime, OnColor3MinStareTimeChanged);
      fluentApi.SetTrigger(vm => vm.Color3MaxStareTime, OnColor3MaxStareTimeChanged);

      fluentApi.SetBinding(_objectiveLayoutControlItem, l => l.Enabled, vm => vm.IsObjectiveEnabled);
      // The objective combo binds EditValue to SelectedObjective, and the trigger below recomputes
      // the explanation text whenever that selection changes.
      fluentApi.SetBinding(_objectiveComboBoxEdit, c => c.EditValue, vm => vm.SelectedObjective);
      fluentApi.SetTrigger(vm => vm.SelectedObjective, OnSelectedObjectiveChanged);

      fluentApi.SetBinding(_wideModeLayoutControlItem, l => l.Visibility, vm => vm.IsWideModeAvailable, LayoutVisibilityConvertor.FromBoolean);
      fluentApi.SetBinding(_wideModeLayoutControlItem, l => l.Enabled, vm => vm.IsWideModeEnabled);
      fluentApi.SetBinding(_wideModeCheckEdit, c => c.Checked, vm => vm.UseWideMode);

      // Flipping the spheroid toggle changes UseMultiSpheroidAcqType, which fires this trigger to
      // update the acquisition type code and the explanation.
      fluentApi.SetTrigger(vm => vm.UseMultiSpheroidAcqType, OnSelectedAcquisitionTypeChanged);
      fluentApi.SetBinding(_spheroidTypeLayoutControlItem, l => l.Visibility, vm => vm.IsSingleMultiSpheroidTypeAvailable, LayoutVisibilityConvertor.FromBoolean);
      // While the manager is editing, the spheroid toggle control itself is disabled; this sits
      // alongside the layout item's Enabled binding to IsAcqTypeEnabled below.
      fluentApi.SetTrigger(vm => vm.Manager.IsEditing, OnEditingChanged);
      fluentApi.SetBinding(_spheroidTypeLayoutControlItem, l => l.Enabled, vm => vm.IsAcqTypeEnabled);
      fluentApi.SetBinding( _spheroidTypeCheckbox, c=>c.Checked, vm=>vm.UseMultiSpheroidAcqType);
    }

    /// <summary>
    /// The toggle is disabled exactly when editing is true and enabled again when it turns false.
    /// </summary>
    private void OnEditingChanged(bool editing)
    {
      _spheroidTypeCheckbox.Enabled = !editing;
    }

    #endregion


    #region ToolTips 

    /// <summary>
    /// Only the acquisition time rows get the super tip; the movie time rows have none.
    /// </summary>
    private void InitializeToolTips()
    {
      _color1AcqTimeLayoutControlItem.Control.SetSuperTip(IncuCyteConstants.ScanSettings.ToolTips.AcquisitionTime.Text, IncuCyteConstants.ScanSettings.ToolTips.AcquisitionTime.Title);
      _color2AcqTimeLayoutControlItem.Control.SetSuperTip(IncuCyteConstants.ScanSettings.ToolTips.AcquisitionTime.Text, IncuCyteConstants.ScanSettings.ToolTips.AcquisitionTime.Title);
      _color3AcqTimeLayoutControlItem.Control.SetSuperTip(IncuCyteConstants.ScanSettings.ToolTips.AcquisitionTime.Text, IncuCyteConstants.ScanSettings.ToolTips.AcquisitionTime.Title);
    }

    #endregion 


    #region Triggers 

    /// <summary>
    /// With no channel selected, the caption gains a red bold asterisk and a tooltip; once a
    /// channel is selected, both revert to plain text and an empty tooltip.
    /// </summary>
    private void OnIsAnyChannelSelectedChanged(bool isAnyChannelSelected)
    {
      var phaseItemText = "Image Channels";
      var tooltipText = "";

      if (!isAnyChannelSelected)
      {
        phaseItemText += " <b><color=red>*</color></b>";
        tooltipText = "Please select at least one image channel";
      }

      _phaseLayoutControlItem.Text = phaseItemText;
      _phaseLayoutControlItem.OptionsToolTip.ToolTip = tooltipText;
    }

    /// <summary>
    /// The min and max handlers for all three colors only copy the incoming bound into the matching
    /// spin edit's MinValue or MaxValue.
    /// </summary>
    private void OnColor1MinAcqTimeChanged(decimal minAcqTime)
    {
      _color1AcqTimeSpinEdit.Properties.MinValue = minAcqTime;
    }

    private void OnColor1MaxAcqTimeChanged(decimal minAcqTime)
    {
      _color1AcqTimeSpinEdit.Properties.MaxValue = minAcqTime;
    }

    /// <summary>
    /// Exactly one of the two time rows is visible: in movie mode the movie time row shows and the
    /// acquisition time row hides, otherwise the reverse.
    /// </summary>
    private void OnConfiguredForColor1Movie(bool isConfigured)
    {
      _color1StareTimeLayoutControlItem.Visibility = isConfigured ? LayoutVisibility.Always : LayoutVisibility.Never;
      _color1AcqTimeLayoutControlItem.Visibility = isConfigured ? LayoutVisibility.Never : LayoutVisibility.Always;
    }

    private void OnConfiguredForColor2Movie(bool isConfigured)
    {
      _color2StareTimeLayoutControlItem.Visibility = isConfigured ? LayoutVisibility.Always : LayoutVisibility.Never;
      _color2AcqTimeLayoutControlItem.Visibility = isConfigured ? LayoutVisibility.Never : LayoutVisibility.Always;
    }

    private void OnConfiguredForColor3Movie(bool isConfigured)
    {
      _color3StareTimeLayoutControlItem.Visibility = isConfigured ? LayoutVisibility.Always : LayoutVisibility.Never;
      _color3AcqTimeLayoutControlItem.Visibility = isConfigured ? LayoutVisibility.Never : LayoutVisibility.Always;
    }

    private void OnColor1MinStareTimeChanged(int minStareTime)
    {
      _color1StareTimeSpinEdit.Properties.MinValue = minStareTime;
    }

    private void OnColor1MaxStareTimeChanged(int maxStareTime)
    {
      _color1StareTimeSpinEdit.Properties.MaxValue = maxStareTime;
    }

    private void OnColor2MinAcqTimeChanged(decimal minAcqTime)
    {
      _color2AcqTimeSpinEdit.Properties.MinValue = minAcqTime;
    }

    private void OnColor2MaxAcqTimeChanged(decimal minAcqTime)
    {
      _color2AcqTimeSpinEdit.Properties.MaxValue = minAcqTime;
    }

    private void OnColor2MinStareTimeChanged(int minStareTime)
    {
      _color2StareTimeSpinEdit.Properties.MinValue = minStareTime;
    }

    private void OnColor2MaxStareTimeChanged(int maxStareTime)
    {
      _color2StareTimeSpinEdit.Properties.MaxValue = maxStareTime;
    }

    private void OnColor3MinAcqTimeChanged(decimal minAcqTime)
    {
      _color3AcqTimeSpinEdit.Properties.MinValue = minAcqTime;
    }


    private void OnColor3MinStareTimeChanged(int minStareTime)
    {
      _color3StareTimeSpinEdit.Properties.MinValue = minStareTime;
    }

    private void OnColor3MaxStareTimeChanged(int maxStareTime)
    {
      _color3StareTimeSpinEdit.Properties.MaxValue = maxStareTime;
    }

    private void OnColor3MaxAcqTimeChanged(decimal minAcqTime)
    {
      _color3AcqTimeSpinEdit.Properties.MaxValue = minAcqTime;
    }

    /// <summary>
    /// The objective value is not used; only the explanation is rebuilt, since several messages
    /// depend on the selected objective.
    /// </summary>
    private void OnSelectedObjectiveChanged(Objective selectedObjective)
    {
      UpdateExplanation();
    }

    /// <summary>
    /// The isMulti argument is ignored; the code is read back from
    /// ViewModel.UseMultiSpheroidAcqType. The acquisition type code is only changed for spheroid
    /// acquisitions, choosing MultiSpheroid when the toggle is on and Spheroid otherwise.
    /// </summary>
    private void OnSelectedAcquisitionTypeChanged(bool isMulti)
    {
      if (ViewModel.IsSpheroid)
      {
        ViewModel.AcquisitionTypeCode = ViewModel.UseMultiSpheroidAcqType ? AcquisitionTypeCode.MultiSpheroid : AcquisitionTypeCode.Spheroid;
      }

      UpdateExplanation();
    }

    #endregion


    #region Command Bindings

    private void BindCommands(MVVMContextFluentAPI<Client.Mvvm.ViewModels.Scheduling.AddVessel.ScanSettingsWizardPageViewModel> fluentApi)
    {     
    }

    #endregion


    #region IAddVesselScanSettingsService

    /// <summary>
    /// The item list is cleared first, so repeated calls replace rather than append. A null
    /// sequence leaves the combo empty, and the sequence is enumerated once through ToList.
    /// </summary>
    void IAddVesselScanSettingsService.UpdateObjectives(IEnumerable<Objective> objectives)
    {
      _objectiveComboBoxEdit.Properties.Items.Clear();

      if (objectives != null)
      {
        var objectiveList = objectives.ToList();
        _objectiveComboBoxEdit.Properties.Items.AddRange(objectiveList);
      }
    }

    #endregion


    #region Explanation 

    /// <summary>
    /// The explanation is rebuilt each time the page is activated, so it reflects view model
    /// changes made while the page was hidden.
    /// </summary>
    protected override void OnActivateView()
    {
      UpdateExplanation();
    }

    /// <summary>
    /// Builds one HTML string from several independent checks, each separated by a double line
    /// break, then shows it in the explanation label. An empty result hides both the label and the
    /// divider above it.
    /// </summary>
    private void UpdateExplanation()
    {
      var explanation = "";

      // When the acquisition type needs a single color, this one sentence is the whole
      // explanation; none of the checks in the else branch run.
      if (ViewModel.AcquisitionType.RequiresSingleColor(ViewModel.Manager.SnaAnyColorCapable))
      {
        explanation = ViewModel.AcquisitionType.GetScanTypeDisplayText(ViewModel.UseAdherentCellByCell, ViewModel.IsNonAdherentCellByCell) + " requires the selection of only one fluorescent image channel.";
      }
      else
      {
        var disabledChannels = new List<string>();
        // The objective restriction is detected by counting: with 3 objectives in AllObjectives
        // and 2 in SupportedObjectives, objectiveChanged is true.
        var originalSupportedObjectivesCount = ViewModel.AllObjectives.Count();

        // A color counts as disabled only if it is configured, so an unconfigured channel is never
        // named as a requirement; phase has no such condition.
        if (!ViewModel.IsPhaseEnabled) disabledChannels.Add(ViewModel.PhaseName);
        if (!ViewModel.IsColor1Enabled && ViewModel.ConfiguredForColor1) disabledChannels.Add(ViewModel.Color1Name);
        if (!ViewModel.IsColor2Enabled && ViewModel.ConfiguredForColor2) disabledChannels.Add(ViewModel.Color2Name);
        var channelChanged = disabledChannels.Any();

        var objectiveChanged = ViewModel.SupportedObjectives.Count() < originalSupportedObjectivesCount;

        if (channelChanged || objectiveChanged)
        {
          var acqType = ViewModel.AcquisitionType.GetScanTypeDisplayText(ViewModel.UseAdherentCellByCell, ViewModel.IsNonAdherentCellByCell);
          
          // For non-adherent cell-by-cell, the scan type display text is replaced with a fixed
          // name.
          if(ViewModel.IsNonAdherentCellByCell)
          {
            acqType = "Non-Adherent Cell-by-Cell";
          } 

          // The sentence is assembled in pieces: with only phase disabled and the objective list
          // reduced, the text reads "<type> acquisition requires <phase> image channel and use of
          // the <objectives> objective." Channel names are listed with "and", and objective names
          // with "or".
          var requirements = acqType + " acquisition requires ";

          if (channelChanged)
          {
            requirements += disabledChannels.ToDisplayableStringList("and") + " image channel" + disabledChannels.Count().s();
            if (objectiveChanged) requirements += " and ";
          }

          if (objectiveChanged)
          {
            requirements += "use of the " + ViewModel.SupportedObjectives.ToDisplayableStringList("or") + " objective";
          }

          requirements += ".";

          explanation += requirements;
        }

        // The wide mode note depends only on the selected objective: 4x gives "not available", 20x
        // gives "mandatory", and any other magnification adds nothing.
        if (ViewModel.IsWideModeAvailable)
        {
          var wideExp = "";
          if (ViewModel.SelectedObjective.Magnification.TypeCode == ObjectiveMagnificationCode.x04)
          {
            wideExp = "Wide mode acquisition is not available when acquiring images with the 4x objective.";
          }
          else if (ViewModel.SelectedObjective.Magnification.TypeCode == ObjectiveMagnificationCode.x20)
          {
            wideExp = "Wide mode acquisition is mandatory when acquiring images with the 20x objective.";
          }

          if (wideExp != "")
          {
            if (explanation != "") explanation += "<br><br>";
            explanation += wideExp;
          }
        }

        // Runs only for spheroid acquisitions when the acquisition type toggle is disabled and no
        // edit is in progress; it resets explanation to empty before adding its own multi-spheroid
        // message.
        if (!ViewModel.IsAcqTypeEnabled && !ViewModel.Manager.IsEditing && ViewModel.IsSpheroid)
        {
          if (explanation != null)
            explanation = "";
          var MultiSpheroid10x = "";
          // If a licensed 10x objective exists, the message appears only when another objective is
          // selected; with no 10x at all it always appears.
          if (ViewModel.IsLicensedObjective.Any(o => o.Magnification.TypeCode == ObjectiveMagnificationCode.x10))
          {
            if (ViewModel.SelectedObjective.Magnification.TypeCode != 
                ObjectiveMagnificationCode.x10)
              MultiSpheroid10x = "<br><br>Multi-Spheroid acquistion requires the 10x objective to be the active objective.";
          }
          else MultiSpheroid10x = "<br><br>Multi- Spheroid acquistion requires the instrument to be configured with a 10x objective.";
          explanation += MultiSpheroid10x;
        }
           

        // Cell-by-cell guidance is added only when those options are visible and not while
        // editing. Without a license only the red license message is shown; otherwise adherent
        // needs 10x and non-adherent needs 20x, each checked the same way as the spheroid rule.
        if (ViewModel.IsAdherentCellByCellVisible && !ViewModel.Manager.IsEditing)
        {
          var ckExp = "";

          if (!ViewModel.IsCellByCellLicensed)
          {
            ckExp = "<color=red>You do not currently have a license to enable Cell-by-Cell options.<br>Contact your Solletra sales representative for more information.</color>";
          }
          else
          {

            if (!ViewModel.IsAdherentCellByCellEnabled)
            {
              if (ViewModel.IsLicensedObjective.Any(o => o.Magnification.TypeCode == ObjectiveMagnificationCode.x10))
              {
                if (ViewModel.SelectedObjective.Magnification.TypeCode != ObjectiveMagnificationCode.x10) ckExp = "Adherent Cell-by-Cell requires the 10x objective to be the active objective.";
              }
              else ckExp = "Adherent Cell-by-Cell requires the instrument to be configured with a 10x objective.";
            }


            // The break is added only after an adherent message, so a lone non-adherent message
            // does not start with blank lines.
            if (ckExp != "") ckExp += "<br><br>";

            if (!ViewModel.IsNonAdherentCellByCellEnabled)
            {
              if (ViewModel.IsLicensedObjective.Any(o => o.Magnification.TypeCode == ObjectiveMagnificationCode.x20))
              {
                if (ViewModel.SelectedObjective.Magnification.TypeCode != ObjectiveMagnificationCode.x20) ckExp += "Non-Adherent Cell-by-Cell requires the 20x objective to be the active objective.";
              }
              else ckExp += "Non-Adherent Cell-by-Cell requires the instrument to be configured with a 20x objective.";
            }
          }

          if (explanation != "") explanation += "<br><br>";
          explanation += ckExp;
        }
        // Single-spheroid acquisitions always end with a red bold note about the 4x objective,
        // even when nothing else was added.
        if (ViewModel.IsSpheroid && !ViewModel.UseMultiSpheroidAcqType)
        {
          explanation += "<color=red><br><br><b>NOTE: 4x objective required for Immune Cell Killing and Invasion applications.</b></color>";
        }
      }

      _explanationSimpleLabelItem.Text = explanation;

      // Divider and label visibility both follow the final string length, so they appear and
      // disappear together.
      _dividerLayoutControlItem.SetVisible(explanation.Length > 0);
      _explanationSimpleLabelItem.SetVisible(explanation.Length > 0);
    }

    #endregion


    #region Preventing editing of value spinners

    /// <summary>
    /// Character 3 is the Ctrl+C control character; every other key press is marked handled, so
    /// text cannot be typed in while copying still works.
    /// </summary>
    private void SpinEdit_KeyPress(object sender, KeyPressEventArgs e)
    {
      var copyChar = (char) 3;
      if (e.KeyChar != copyChar)
      {
        e.Handled = true; // swallow the message
      }
    }

    /// <summary>
    /// Emptying the menu before it opens leaves the spin edits with no context menu actions such as
    /// paste.
    /// </summary>
    private void SpinEdit_BeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
    {
      e.Menu.Items.Clear();
    }

    #endregion


    #region Designer

    private IContainer components;
    /// <summary>
    /// The MVVM context is created with the components container, so it is disposed along with it.
    /// </summary>
    private MVVMContext _mvvmContext;
    private SnLayoutControl _layoutControl;
    private LayoutControlGroup _rootLayoutControlGroup;
    private SnCheckEdit _wideModeCheckEdit;
    private SnComboBoxEdit _objectiveComboBoxEdit;
    private SpinEdit _color2AcqTimeSpinEdit;
    private SpinEdit _color1AcqTimeSpinEdit;
    private SnCheckEdit _color2CheckEdit;
    private SnCheckEdit _color1CheckEdit;
    private SnCheckEdit _phaseCheckEdit;
    private LayoutControlItem _phaseLayoutControlItem;
    private LayoutControlItem _objectiveLayoutControlItem;
    private LayoutControlItem _wideModeLayoutControlItem;
    private LayoutControlGroup _color1LayoutControlGroup;
    private LayoutControlItem _color1LayoutControlItem;
    private LayoutControlItem _color1AcqTimeLayoutControlItem;
    private LayoutControlGroup _color2LayoutControlGroup;
    private LayoutControlItem _color2LayoutControlItem;
    private LayoutControlItem _color2AcqTimeLayoutControlItem;
    private PanelControl _dividerPanelControl;
    private LayoutControlItem _dividerLayoutControlItem;
    private SimpleLabelItem _explanationSimpleLabelItem;
    private SpinEdit _color1StareTimeSpinEdit;
    private LayoutControlItem _color1StareTimeLayoutControlItem;
    /// <summary>
    /// The spheroid type toggle shows "Multi" when checked and "Single" when unchecked, and its
    /// Checked state is bound to UseMultiSpheroidAcqType.
    /// </summary>
    private SnRoundToggleSwitchControl _spheroidTypeCheckbox;
    private LayoutControlItem _spheroidTypeLayoutControlItem;
    private SnRadioButton _nonAdherentCellByCellCheckEdit;
    private SnRadioButton _adherentCellByCellScanCheckEdit;
    private SnRadioButton _standardScanCheckEdit;
    private LayoutControlItem _standardScanLayoutControlItem;
    private LayoutControlItem _adherentCellByCellLayoutControlItem;
    private LayoutControlItem _nonAdherentCellByCellLayoutControlItem;
    private SpinEdit _color3AcqTimeSpinEdit;
    private SnCheckEdit _color3CheckEdit;
    private LayoutControlGroup _color3LayoutControlGroup;
    private LayoutControlItem _color3LayoutControlItem;
    private LayoutControlItem _color3AcqTimeLayoutControlItem;
    private SpinEdit _color3StareTimeSpinEdit;
    private SpinEdit _color2StareTimeSpinEdit;
    private LayoutControlItem _color2StareTimeLayoutControlItem;
    private LayoutControlItem _color3StareTimeLayoutControlItem;

    /// <summary>
    /// Disposing the components container also releases the MVVM context before the base control is
    /// disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control and layout item and brackets all property setup between
    /// BeginInit/EndInit and SuspendLayout/ResumeLayout, so the layout is computed once at the end.
    /// It also sets the MVVM context's view model type that GetViewModel relies on in the
    /// constructor.
    /// </summary>
    protected override void InitializeComponent()
    {
      components = new Container();
      var resources = new ComponentResourceManager(typeof(ScanSettingsWizardPageView));
      _layoutControl = new SnLayoutControl();
      _color3StareTimeSpinEdit = new SpinEdit();
      _color2StareTimeSpinEdit = new SpinEdit();
      _color3AcqTimeSpinEdit = new SpinEdit();
      _color3CheckEdit = new SnCheckEdit();
      _nonAdherentCellByCellCheckEdit = new SnRadioButton();
      _adherentCellByCellScanCheckEdit = new SnRadioButton();
      _standardScanCheckEdit = new SnRadioButton();
      _spheroidTypeCheckbox = new SnRoundToggleSwitchControl();
      _color1StareTimeSpinEdit = new SpinEdit();
      _dividerPanelControl = new PanelControl();
      _wideModeCheckEdit = new SnCheckEdit();
      _objectiveComboBoxEdit = new SnComboBoxEdit();
      _color2AcqTimeSpinEdit = new SpinEdit();
      _color1AcqTimeSpinEdit = new SpinEdit();
      _color2CheckEdit = new SnCheckEdit();
      _color1CheckEdit = new SnCheckEdit();
      _phaseCheckEdit = new SnCheckEdit();
      _rootLayoutControlGroup = new LayoutControlGroup();
      _objectiveLayoutControlItem = new LayoutControlItem();
      _color1LayoutControlGroup = new LayoutControlGroup();
      _color1LayoutControlItem = new LayoutControlItem();
      _color1AcqTimeLayoutControlItem = new LayoutControlItem();
      _color1StareTimeLayoutControlItem = new LayoutControlItem();
      _color2LayoutControlGroup = new LayoutControlGroup();
      _color2LayoutControlItem = new LayoutControlItem();
      _color2AcqTimeLayoutControlItem = new LayoutControlItem();
      _color2StareTimeLayoutControlItem = new LayoutControlItem();
      _dividerLayoutControlItem = new LayoutControlItem();
      _explanationSimpleLabelItem = new SimpleLabelItem();
      _wideModeLayoutControlItem = new LayoutControlItem();
      _phaseLayoutControlItem = new LayoutControlItem();
      _standardScanLayoutControlItem = new LayoutControlItem();
      _adherentCellByCellLayoutControlItem = new LayoutControlItem();
      _nonAdherentCellByCellLayoutControlItem = new LayoutControlItem();
      _spheroidTypeLayoutControlItem = new LayoutControlItem();
      _color3LayoutControlGroup = new LayoutControlGroup();
      _color3LayoutControlItem = new LayoutControlItem();
      _color3AcqTimeLayoutControlItem = new LayoutControlItem();
      _color3StareTimeLayoutControlItem = new LayoutControlItem();
      _mvvmContext = new MVVMContext(components);
      ((ISupportInitialize) _layoutControl).BeginInit();
      _layoutControl.SuspendLayout();
      ((ISupportInitialize) _color3StareTimeSpinEdit.Properties).BeginInit();
      ((ISupportInitialize) _color2StareTimeSpinEdit.Properties).BeginInit();
      ((ISupportInitialize) _color3AcqTimeSpinEdit.Properties).BeginInit();
      ((ISupportInitialize) _color3CheckEdit.Properties).BeginInit();
      ((ISupportInitialize) _nonAdherentCellByCellCheckEdit.Properties).BeginInit();
      ((ISupportInitialize) _adherentCellByCellScanCheckEdit.Properties).BeginInit();
      ((ISupportInitialize) _standardScanCheckEdit.Properties).BeginInit();
      ((ISupportInitialize) _color1StareTimeSpinEdit.Properties).BeginInit();
      ((ISupportInitialize) _dividerPanelControl).BeginInit();
      ((ISupportInitialize) _wideModeCheckEdit.Properties).BeginInit();
      ((ISupportInitialize) _objectiveComboBoxEdit.Properties).BeginInit();
      ((ISupportInitialize) _color2AcqTimeSpinEdit.Properties).BeginInit();
      ((ISupportInitialize) _color1AcqTimeSpinEdit.Properties).BeginInit();
      ((ISupportInitialize) _color2CheckEdit.Properties).BeginInit();
      ((ISupportInitialize) _color1CheckEdit.Properties).BeginInit();
      ((ISupportInitialize) _phaseCheckEdit.Properties).BeginInit();
      ((ISupportInitialize) _rootLayoutControlGroup).BeginInit();
      ((ISupportInitialize) _objectiveLayoutControlItem).BeginInit();
      ((ISupportInitialize) _color1LayoutControlGroup).BeginInit();
      ((ISupportInitialize) _color1LayoutControlItem).BeginInit();
      ((ISupportInitialize) _color1AcqTimeLayoutControlItem).BeginInit();
      ((ISupportInitialize) _color1StareTimeLayoutControlItem).BeginInit();
      ((ISupportInitialize) _color2LayoutControlGroup).BeginInit();
      ((ISupportInitialize) _color2LayoutControlItem).BeginInit();
      ((ISupportInitialize) _color2AcqTimeLayoutControlItem).BeginInit();
      ((ISupportInitialize) _color2StareTimeLayoutControlItem).BeginInit();
      ((ISupportInitialize) _dividerLayoutControlItem).BeginInit();
      ((ISupportInitialize) _explanationSimpleLabelItem).BeginInit();
      ((ISupportInitialize) _wideModeLayoutControlItem).BeginInit();
      ((ISupportInitialize) _phaseLayoutControlItem).BeginInit();
      ((ISupportInitialize) _standardScanLayoutControlItem).BeginInit();
      ((ISupportInitialize) _adherentCellByCellLayoutControlItem).BeginInit();
      ((ISupportInitialize) _nonAdherentCellByCellLayoutControlItem).BeginInit();
      ((ISupportInitialize) _spheroidTypeLayoutControlItem).BeginInit();
      ((ISupportInitialize) _color3LayoutControlGroup).BeginInit();
      ((ISupportInitialize) _color3LayoutControlItem).BeginInit();
      ((ISupportInitialize) _color3AcqTimeLayoutControlItem).BeginInit();
      ((ISupportInitialize) _color3StareTimeLayoutControlItem).BeginInit();
      ((ISupportInitialize) _mvvmContext).BeginInit();
      SuspendLayout();

      // _layoutControl
      _layoutControl.Appearance.DisabledLayoutItem.ForeColor = Color.FromArgb(51, 51, 51);
      _layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
      _layoutControl.Controls.Add(_color3StareTimeSpinEdit);
      _layoutControl.Controls.Add(_color2StareTimeSpinEdit);
      _layoutControl.Controls.Add(_color3AcqTimeSpinEdit);
      _layoutControl.Controls.Add(_color3CheckEdit);
      _layoutControl.Controls.Add(_nonAdherentCellByCellCheckEdit);
      _layoutControl.Controls.Add(_adherentCellByCellScanCheckEdit);
      _layoutControl.Controls.Add(_standardScanCheckEdit);
      _layoutControl.Controls.Add(_spheroidTypeCheckbox);
      _layoutControl.Controls.Add(_color1StareTimeSpinEdit);
      _layoutControl.Controls.Add(_dividerPanelControl);
      _layoutControl.Controls.Add(_wideModeCheckEdit);
      _layoutControl.Controls.Add(_objectiveComboBoxEdit);
      _layoutControl.Controls.Add(_color2AcqTimeSpinEdit);
      _layoutControl.Controls.Add(_color1AcqTimeSpinEdit);
      _layoutControl.Controls.Add(_color2CheckEdit);
      _layoutControl.Controls.Add(_color1CheckEdit);
      _layoutControl.Controls.Add(_phaseCheckEdit);
      _layoutControl.Dock = DockStyle.Fill;
      _layoutControl.Location = new Point(0, 0);
      _layoutControl.Name = "_layoutControl";
      _layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1083, 582, 521, 423);
      _layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
      _layoutControl.Root = _rootLayoutControlGroup;
      _layoutControl.Size = new Size(820, 692);
      _layoutControl.TabIndex = 0;
      _layoutControl.Text = "layoutControl1";

      // _color3StareTimeSpinEdit
      _color3StareTimeSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      _color3StareTimeSpinEdit.Location = new Point(368, 515);
      _color3StareTimeSpinEdit.MaximumSize = new Size(70, 20);
      _color3StareTimeSpinEdit.MinimumSize = new Size(70, 20);
      _color3StareTimeSpinEdit.Name = "_color3StareTimeSpinEdit";
      _color3StareTimeSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      _color3StareTimeSpinEdit.Properties.Increment = new decimal(new int[] { 30, 0, 0, 0 });
      _color3StareTimeSpinEdit.Properties.Mask.EditMask = "d";
      _color3StareTimeSpinEdit.Size = new Size(70, 20);
      _color3StareTimeSpinEdit.TabIndex = 22;

      // _color2StareTimeSpinEdit
      _color2StareTimeSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      _color2StareTimeSpinEdit.Location = new Point(368, 405);
      _color2StareTimeSpinEdit.MaximumSize = new Size(70, 20);
      _color2StareTimeSpinEdit.MinimumSize = new Size(70, 20);
      _color2StareTimeSpinEdit.Name = "_color2StareTimeSpinEdit";
      _color2StareTimeSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      _color2StareTimeSpinEdit.Properties.Increment = new decimal(new int[] { 30, 0, 0, 0 });
      _color2StareTimeSpinEdit.Properties.Mask.EditMask = "d";
      _color2StareTimeSpinEdit.Size = new Size(70, 20);
      _color2StareTimeSpinEdit.TabIndex = 21;

      // _color3AcqTimeSpinEdit
      _color3AcqTimeSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      _color3AcqTimeSpinEdit.Location = new Point(338, 480);
      _color3AcqTimeSpinEdit.Name = "_color3AcqTimeSpinEdit";
      _color3AcqTimeSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      _color3AcqTimeSpinEdit.Properties.Increment = new decimal(new int[] { 50, 0, 0, 0 });
      _color3AcqTimeSpinEdit.Properties.IsFloatValue = false;
      _color3AcqTimeSpinEdit.Properties.Mask.EditMask = "d";
      _color3AcqTimeSpinEdit.Size = new Size(70, 20);
      _color3AcqTimeSpinEdit.TabIndex = 20;

      // _color3CheckEdit
      _color3CheckEdit.AutoSizeInLayoutControl = true;
      _color3CheckEdit.Location = new Point(157, 437);
      _color3CheckEdit.MaximumSize = new Size(0, 22);
      _color3CheckEdit.Name = "_color3CheckEdit";
      _color3CheckEdit.Properties.Appearance.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
      _color3CheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(51, 51, 51);
      _color3CheckEdit.Properties.Appearance.Options.UseFont = true;
      _color3CheckEdit.Properties.Appearance.Options.UseForeColor = true;
      _color3CheckEdit.Properties.Appearance.Options.UseTextOptions = true;
      _color3CheckEdit.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
      _color3CheckEdit.Properties.AutoHeight = false;
      _color3CheckEdit.Properties.Caption = "{Color 3 set in code}";
      _color3CheckEdit.Properties.CheckStyle = CheckStyles.UserDefined;
      _color3CheckEdit.Properties.ImageOptions.ImageChecked = (Image) resources.GetObject("_color3CheckEdit.Properties.ImageOptions.ImageChecked");
      _color3CheckEdit.Properties.ImageOptions.ImageUnchecked = (Image) resources.GetObject("_color3CheckEdit.Properties.ImageOptions.ImageUnchecked");
      _color3CheckEdit.Properties.LookAndFeel.SkinName = "Office 2013";
      _color3CheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      _color3CheckEdit.Size = new Size(143, 22);
      _color3CheckEdit.TabIndex = 19;

      // _nonAdherentCellByCellCheckEdit
      _nonAdherentCellByCellCheckEdit.Location = new Point(157, 84);
      _nonAdherentCellByCellCheckEdit.Name = "_nonAdherentCellByCellCheckEdit";
      _nonAdherentCellByCellCheckEdit.Properties.Caption = "Non-Adherent Cell-by-Cell";
      _nonAdherentCellByCellCheckEdit.Properties.CheckStyle = CheckStyles.UserDefined;
      _nonAdherentCellByCellCheckEdit.Size = new Size(634, 17);
      _nonAdherentCellByCellCheckEdit.TabIndex = 18;

      // _adherentCellByCellScanCheckEdit
      _adherentCellByCellScanCheckEdit.Location = new Point(157, 53);
      _adherentCellByCellScanCheckEdit.Name = "_adherentCellByCellScanCheckEdit";
      _adherentCellByCellScanCheckEdit.Properties.Caption = "Adherent Cell-by-Cell";
      _adherentCellByCellScanCheckEdit.Properties.CheckStyle = CheckStyles.UserDefined;
      _adherentCellByCellScanCheckEdit.Size = new Size(634, 17);
      _adherentCellByCellScanCheckEdit.TabIndex = 17;

      // _standardScanCheckEdit
      _standardScanCheckEdit.Location = new Point(157, 22);
      _standardScanCheckEdit.Name = "_standardScanCheckEdit";
      _standardScanCheckEdit.Properties.Caption = "None";
      _standardScanCheckEdit.Properties.CheckStyle = CheckStyles.UserDefined;
      _standardScanCheckEdit.Size = new Size(634, 17);
      _standardScanCheckEdit.TabIndex = 16;

      // _spheroidTypeCheckbox
      _spheroidTypeCheckbox.BackColor = Color.FromArgb(51, 56, 59);
      _spheroidTypeCheckbox.Checked = false;
      _spheroidTypeCheckbox.CheckedColor = Color.FromArgb(50, 156, 233);
      _spheroidTypeCheckbox.CheckedText = "Multi";
      _spheroidTypeCheckbox.Font = new Font("Arial", 12F);
      _spheroidTypeCheckbox.ForeColor = Color.LightGray;
      _spheroidTypeCheckbox.LabelFont = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      _spheroidTypeCheckbox.Location = new Point(157, 115);
      _spheroidTypeCheckbox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      _spheroidTypeCheckbox.Name = "_spheroidTypeCheckbox";
      _spheroidTypeCheckbox.Size = new Size(634, 35);
      _spheroidTypeCheckbox.TabIndex = 13;
      _spheroidTypeCheckbox.ToggleColor = Color.Silver;
      _spheroidTypeCheckbox.UncheckedColor = Color.Black;
      _spheroidTypeCheckbox.UncheckedText = "Single";

      // _color1StareTimeSpinEdit
      _color1StareTimeSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      _color1StareTimeSpinEdit.Location = new Point(368, 295);
      _color1StareTimeSpinEdit.MaximumSize = new Size(70, 20);
      _color1StareTimeSpinEdit.MinimumSize = new Size(70, 20);
      _color1StareTimeSpinEdit.Name = "_color1StareTimeSpinEdit";
      _color1StareTimeSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      _color1StareTimeSpinEdit.Properties.Increment = new decimal(new int[] { 30, 0, 0, 0 });
      _color1StareTimeSpinEdit.Properties.Mask.EditMask = "d";
      _color1StareTimeSpinEdit.Size = new Size(70, 20);
      _color1StareTimeSpinEdit.TabIndex = 12;

      // _dividerPanelControl
      _dividerPanelControl.Appearance.BackColor = Color.FromArgb(221, 221, 221);
      _dividerPanelControl.Appearance.Options.UseBackColor = true;
      _dividerPanelControl.BorderStyle = BorderStyles.NoBorder;
      _dividerPanelControl.Location = new Point(35, 649);
      _dividerPanelControl.LookAndFeel.Style = LookAndFeelStyle.Flat;
      _dividerPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
      _dividerPanelControl.Name = "_dividerPanelControl";
      _dividerPanelControl.Size = new Size(733, 1);
      _dividerPanelControl.TabIndex = 11;

      // _wideModeCheckEdit
      _wideModeCheckEdit.AutoSizeInLayoutControl = true;
      _wideModeCheckEdit.Location = new Point(157, 610);
      _wideModeCheckEdit.MaximumSize = new Size(0, 22);
      _wideModeCheckEdit.Name = "_wideModeCheckEdit";
      _wideModeCheckEdit.Properties.AllowFocused = false;
      _wideModeCheckEdit.Properties.Appearance.Font = new Font("Arial", 12F);
      _wideModeCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(51, 51, 51);
      _wideModeCheckEdit.Properties.Appearance.Options.UseFont = true;
      _wideModeCheckEdit.Properties.Appearance.Options.UseForeColor = true;
      _wideModeCheckEdit.Properties.Caption = " ";
      _wideModeCheckEdit.Properties.CheckStyle = CheckStyles.UserDefined;
      _wideModeCheckEdit.Properties.ImageOptions.ImageChecked = (Image) resources.GetObject("_wideModeCheckEdit.Properties.ImageOptions.ImageChecked");
      _wideModeCheckEdit.Properties.ImageOptions.ImageUnchecked = (Image) resources.GetObject("_wideModeCheckEdit.Properties.ImageOptions.ImageUnchecked");
      _wideModeCheckEdit.Size = new Size(29, 22);
      _wideModeCheckEdit.TabIndex = 10;

      // _objectiveComboBoxEdit
      _objectiveComboBoxEdit.Location = new Point(157, 560);
      _objectiveComboBoxEdit.Name = "_objectiveComboBoxEdit";
      _objectiveComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      _objectiveComboBoxEdit.Properties.DropDownRows = 1;
      _objectiveComboBoxEdit.Size = new Size(74, 20);
      _objectiveComboBoxEdit.TabIndex = 9;

      // _color2AcqTimeSpinEdit
      _color2AcqTimeSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      _color2AcqTimeSpinEdit.Location = new Point(338, 370);
      _color2AcqTimeSpinEdit.Name = "_color2AcqTimeSpinEdit";
      _color2AcqTimeSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      _color2AcqTimeSpinEdit.Properties.Increment = new decimal(new int[] { 50, 0, 0, 0 });
      _color2AcqTimeSpinEdit.Properties.IsFloatValue = false;
      _color2AcqTimeSpinEdit.Properties.Mask.EditMask = "d";
      _color2AcqTimeSpinEdit.Size = new Size(70, 20);
      _color2AcqTimeSpinEdit.TabIndex = 8;

      // _color1AcqTimeSpinEdit
      _color1AcqTimeSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      _color1AcqTimeSpinEdit.Location = new Point(338, 260);
      _color1AcqTimeSpinEdit.Name = "_color1AcqTimeSpinEdit";
      _color1AcqTimeSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      _color1AcqTimeSpinEdit.Properties.Increment = new decimal(new int[] { 50, 0, 0, 0 });
      _color1AcqTimeSpinEdit.Properties.IsFloatValue = false;
      _color1AcqTimeSpinEdit.Properties.Mask.EditMask = "d";
      _color1AcqTimeSpinEdit.Size = new Size(70, 20);
      _color1AcqTimeSpinEdit.TabIndex = 7;

      // _color2CheckEdit
      _color2CheckEdit.AutoSizeInLayoutControl = true;
      _color2CheckEdit.Location = new Point(157, 330);
      _color2CheckEdit.MaximumSize = new Size(0, 22);
      _color2CheckEdit.MinimumSize = new Size(143, 22);
      _color2CheckEdit.Name = "_color2CheckEdit";
      _color2CheckEdit.Properties.AllowFocused = false;
      _color2CheckEdit.Properties.Appearance.Font = new Font("Arial", 10F);
      _color2CheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(51, 51, 51);
      _color2CheckEdit.Properties.Appearance.Options.UseFont = true;
      _color2CheckEdit.Properties.Appearance.Options.UseForeColor = true;
      _color2CheckEdit.Properties.Caption = "{Color 2 set in code}";
      _color2CheckEdit.Properties.CheckStyle = CheckStyles.UserDefined;
      _color2CheckEdit.Properties.ImageOptions.ImageChecked = (Image) resources.GetObject("_color2CheckEdit.Properties.ImageOptions.ImageChecked");
      _color2CheckEdit.Properties.ImageOptions.ImageUnchecked = (Image) resources.GetObject("_color2CheckEdit.Properties.ImageOptions.ImageUnchecked");
      _color2CheckEdit.Size = new Size(143, 22);
      _color2CheckEdit.TabIndex = 6;

      // _color1CheckEdit
      _color1CheckEdit.AutoSizeInLayoutControl = true;
      _color1CheckEdit.Location = new Point(157, 220);
      _color1CheckEdit.MaximumSize = new Size(0, 22);
      _color1CheckEdit.MinimumSize = new Size(143, 22);
      _color1CheckEdit.Name = "_color1CheckEdit";
      _color1CheckEdit.Properties.AllowFocused = false;
      _color1CheckEdit.Properties.Appearance.Font = new Font("Arial", 10F);
      _color1CheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(51, 51, 51);
      _color1CheckEdit.Properties.Appearance.Options.UseFont = true;
      _color1CheckEdit.Properties.Appearance.Options.UseForeColor = true;
      _color1CheckEdit.Properties.Caption = "{Color 1 set in code}";
      _color1CheckEdit.Properties.CheckStyle = CheckStyles.UserDefined;
      _color1CheckEdit.Properties.ImageOptions.ImageChecked = (Image) resources.GetObject("_color1CheckEdit.Properties.ImageOptions.ImageChecked");
      _color1CheckEdit.Properties.ImageOptions.ImageUnchecked = (Image) resources.GetObject("_color1CheckEdit.Properties.ImageOptions.ImageUnchecked");
      _color1CheckEdit.Size = new Size(143, 22);
      _color1CheckEdit.TabIndex = 5;

      // _phaseCheckEdit
      _phaseCheckEdit.AutoSizeInLayoutControl = true;
      _phaseCheckEdit.Location = new Point(157, 174);
      _phaseCheckEdit.MaximumSize = new Size(0, 22);
      _phaseCheckEdit.Name = "_phaseCheckEdit";
      _phaseCheckEdit.Properties.AllowFocused = false;
      _phaseCheckEdit.Properties.Appearance.Font = new Font("Arial", 10F);
      _phaseCheckEdit.Properties.Appearance.ForeColor = Color.FromArgb(51, 51, 51);
      _phaseCheckEdit.Properties.Appearance.Options.UseFont = true;
      _phaseCheckEdit.Properties.Appearance.Options.UseForeColor = true;
      _phaseCheckEdit.Properties.Caption = "Phase";
      _phaseCheckEdit.Properties.CheckStyle = CheckStyles.UserDefined;
      _phaseCheckEdit.Properties.ImageOptions.ImageChecked = (Image) resources.GetObject("_phaseCheckEdit.Properties.ImageOptions.ImageChecked");
      _phaseCheckEdit.Properties.ImageOptions.ImageUnchecked = (Image) resources.GetObject("_phaseCheckEdit.Properties.ImageOptions.ImageUnchecked");
      _phaseCheckEdit.Size = new Size(60, 20);
      _phaseCheckEdit.TabIndex = 4;

      // _rootLayoutControlGroup
      _rootLayoutControlGroup.AppearanceGroup.BackColor = Color.FromArgb(238, 238, 238);
      _rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
      _rootLayoutControlGroup.AppearanceItemCaption.Font = new Font("Arial", 10F, FontStyle.Bold);
      _rootLayoutControlGroup.AppearanceItemCaption.ForeColor = Color.FromArgb(51, 51, 51);
      _rootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
      _rootLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
      _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      _rootLayoutControlGroup.GroupBordersVisible = false;
      _rootLayoutControlGroup.Items.AddRange(new BaseLayoutItem[]
      {
        _objectiveLayoutControlItem,
        _color1LayoutControlGroup,
        _color2LayoutControlGroup,
        _dividerLayoutControlItem,
        _explanationSimpleLabelItem,
        _wideModeLayoutControlItem,
        _phaseLayoutControlItem,
        _standardScanLayoutControlItem,
        _adherentCellByCellLayoutControlItem,
        _nonAdherentCellByCellLayoutControlItem,
        _spheroidTypeLayoutControlItem,
        _color3LayoutControlGroup
      });
      _rootLayoutControlGroup.Name = "Root";
      _rootLayoutControlGroup.OptionsItemText.TextToControlDistance = 20;
      _rootLayoutControlGroup.Size = new Size(803, 740);
      _rootLayoutControlGroup.TextVisible = false;

      // _objectiveLayoutControlItem
      _objectiveLayoutControlItem.Control = _objectiveComboBoxEdit;
      _objectiveLayoutControlItem.Location = new Point(0, 528);
      _objectiveLayoutControlItem.MaxSize = new Size(223, 55);
      _objectiveLayoutControlItem.MinSize = new Size(203, 55);
      _objectiveLayoutControlItem.Name = "_objectiveLayoutControlItem";
      _objectiveLayoutControlItem.Size = new Size(783, 55);
      _objectiveLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _objectiveLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 20, 10);
      _objectiveLayoutControlItem.Text = "Objective";
      _objectiveLayoutControlItem.TextSize = new Size(125, 16);

      // _color1LayoutControlGroup
      _color1LayoutControlGroup.GroupBordersVisible = false;
      _color1LayoutControlGroup.Items.AddRange(new BaseLayoutItem[]
      {
        _color1LayoutControlItem,
        _color1AcqTimeLayoutControlItem,
        _color1StareTimeLayoutControlItem
      });
      _color1LayoutControlGroup.Location = new Point(0, 198);
      _color1LayoutControlGroup.Name = "_color1LayoutControlGroup";
      _color1LayoutControlGroup.Size = new Size(783, 110);

      // _color1LayoutControlItem
      _color1LayoutControlItem.Control = _color1CheckEdit;
      _color1LayoutControlItem.ControlAlignment = ContentAlignment.MiddleLeft;
      _color1LayoutControlItem.FillControlToClientArea = false;
      _color1LayoutControlItem.Location = new Point(0, 0);
      _color1LayoutControlItem.MaxSize = new Size(292, 40);
      _color1LayoutControlItem.MinSize = new Size(292, 40);
      _color1LayoutControlItem.Name = "_color1LayoutControlItem";
      _color1LayoutControlItem.Size = new Size(783, 40);
      _color1LayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _color1LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
      _color1LayoutControlItem.Text = " ";
      _color1LayoutControlItem.TextSize = new Size(125, 16);

      // _color1AcqTimeLayoutControlItem
      _color1AcqTimeLayoutControlItem.AppearanceItemCaption.Font = new Font("Arial", 10F, FontStyle.Bold);
      _color1AcqTimeLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
      _color1AcqTimeLayoutControlItem.Control = _color1AcqTimeSpinEdit;
      _color1AcqTimeLayoutControlItem.Location = new Point(0, 40);
      _color1AcqTimeLayoutControlItem.MaxSize = new Size(400, 35);
      _color1AcqTimeLayoutControlItem.MinSize = new Size(400, 35);
      _color1AcqTimeLayoutControlItem.Name = "_color1AcqTimeLayoutControlItem";
      _color1AcqTimeLayoutControlItem.Size = new Size(783, 35);
      _color1AcqTimeLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _color1AcqTimeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(185, 0, 10, 5);
      _color1AcqTimeLayoutControlItem.Text = "Acquisition Time (ms)";
      _color1AcqTimeLayoutControlItem.TextAlignMode = TextAlignModeItem.AutoSize;
      _color1AcqTimeLayoutControlItem.TextSize = new Size(136, 16);
      _color1AcqTimeLayoutControlItem.TextToControlDistance = 5;

      // _color1StareTimeLayoutControlItem
      _color1StareTimeLayoutControlItem.AppearanceItemCaption.Font = new Font("Arial", 10F, FontStyle.Bold);
      _color1StareTimeLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
      _color1StareTimeLayoutControlItem.Control = _color1StareTimeSpinEdit;
      _color1StareTimeLayoutControlItem.Location = new Point(0, 75);
      _color1StareTimeLayoutControlItem.MaxSize = new Size(380, 35);
      _color1StareTimeLayoutControlItem.MinSize = new Size(380, 35);
      _color1StareTimeLayoutControlItem.Name = "_color1StareTimeLayoutControlItem";
      _color1StareTimeLayoutControlItem.Size = new Size(783, 35);
      _color1StareTimeLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _color1StareTimeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(185, 0, 10, 5);
      _color1StareTimeLayoutControlItem.Text = "Movie Acquisition Time (s)";
      _color1StareTimeLayoutControlItem.TextAlignMode = TextAlignModeItem.AutoSize;
      _color1StareTimeLayoutControlItem.TextSize = new Size(166, 16);
      _color1StareTimeLayoutControlItem.TextToControlDistance = 5;

      // _color2LayoutControlGroup
      _color2LayoutControlGroup.GroupBordersVisible = false;
      _color2LayoutControlGroup.Items.AddRange(new BaseLayoutItem[]
      {
        _color2LayoutControlItem,
        _color2AcqTimeLayoutControlItem,
        _color2StareTimeLayoutControlItem
      });
      _color2LayoutControlGroup.Location = new Point(0, 308);
      _color2LayoutControlGroup.Name = "_color2LayoutControlGroup";
      _color2LayoutControlGroup.Size = new Size(783, 110);

      // _color2LayoutControlItem
      _color2LayoutControlItem.Control = _color2CheckEdit;
      _color2LayoutControlItem.ControlAlignment = ContentAlignment.MiddleLeft;
      _color2LayoutControlItem.FillControlToClientArea = false;
      _color2LayoutControlItem.Location = new Point(0, 0);
      _color2LayoutControlItem.MaxSize = new Size(292, 40);
      _color2LayoutControlItem.MinSize = new Size(292, 40);
      _color2LayoutControlItem.Name = "_color2LayoutControlItem";
      _color2LayoutControlItem.Size = new Size(783, 40);
      _color2LayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _color2LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
      _color2LayoutControlItem.Text = " ";
      _color2LayoutControlItem.TextSize = new Size(125, 16);

      // _color2AcqTimeLayoutControlItem
      _color2AcqTimeLayoutControlItem.AppearanceItemCaption.Font = new Font("Arial", 10F, FontStyle.Bold);
      _color2AcqTimeLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
      _color2AcqTimeLayoutControlItem.Control = _color2AcqTimeSpinEdit;
      _color2AcqTimeLayoutControlItem.Location = new Point(0, 40);
      _color2AcqTimeLayoutControlItem.MaxSize = new Size(400, 35);
      _color2AcqTimeLayoutControlItem.MinSize = new Size(400, 35);
      _color2AcqTimeLayoutControlItem.Name = "_color2AcqTimeLayoutControlItem";
      _color2AcqTimeLayoutControlItem.Size = new Size(783, 35);
      _color2AcqTimeLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _color2AcqTimeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(185, 0, 10, 5);
      _color2AcqTimeLayoutControlItem.Text = "Acquisition Time (ms)";
      _color2AcqTimeLayoutControlItem.TextAlignMode = TextAlignModeItem.AutoSize;
      _color2AcqTimeLayoutControlItem.TextSize = new Size(136, 16);
      _color2AcqTimeLayoutControlItem.TextToControlDistance = 5;

      // _color2StareTimeLayoutControlItem
      _color2StareTimeLayoutControlItem.Control = _color2StareTimeSpinEdit;
      _color2StareTimeLayoutControlItem.Location = new Point(0, 75);
      _color2StareTimeLayoutControlItem.MaxSize = new Size(380, 35);
      _color2StareTimeLayoutControlItem.MinSize = new Size(380, 35);
      _color2StareTimeLayoutControlItem.Name = "_color2StareTimeLayoutControlItem";
      _color2StareTimeLayoutControlItem.Size = new Size(783, 35);
      _color2StareTimeLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _color2StareTimeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(185, 0, 10, 5);
      _color2StareTimeLayoutControlItem.Text = "Movie Acquisition Time (s)";
      _color2StareTimeLayoutControlItem.TextAlignMode = TextAlignModeItem.AutoSize;
      _color2StareTimeLayoutControlItem.TextSize = new Size(166, 16);
      _color2StareTimeLayoutControlItem.TextToControlDistance = 5;

      // _dividerLayoutControlItem
      _dividerLayoutControlItem.Control = _dividerPanelControl;
      _dividerLayoutControlItem.Location = new Point(0, 639);
      _dividerLayoutControlItem.MaxSize = new Size(0, 1);
      _dividerLayoutControlItem.MinSize = new Size(1, 1);
      _dividerLayoutControlItem.Name = "_dividerLayoutControlItem";
      _dividerLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      _dividerLayoutControlItem.Size = new Size(783, 1);
      _dividerLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _dividerLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(25, 25, 0, 0);
      _dividerLayoutControlItem.TextSize = new Size(0, 0);
      _dividerLayoutControlItem.TextVisible = false;

      // _explanationSimpleLabelItem
      _explanationSimpleLabelItem.AllowHotTrack = false;
      _explanationSimpleLabelItem.AllowHtmlStringInCaption = true;
      _explanationSimpleLabelItem.AppearanceItemCaption.Font = new Font("Arial", 10F, FontStyle.Italic);
      _explanationSimpleLabelItem.AppearanceItemCaption.ForeColor = Color.FromArgb(51, 51, 51);
      _explanationSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
      _explanationSimpleLabelItem.AppearanceItemCaption.Options.UseForeColor = true;
      _explanationSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
      _explanationSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      _explanationSimpleLabelItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      _explanationSimpleLabelItem.Location = new Point(0, 640);
      _explanationSimpleLabelItem.MaxSize = new Size(0, 100);
      _explanationSimpleLabelItem.MinSize = new Size(104, 80);
      _explanationSimpleLabelItem.Name = "_explanationSimpleLabelItem";
      _explanationSimpleLabelItem.Size = new Size(783, 80);
      _explanationSimpleLabelItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _explanationSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(25, 25, 10, 10);
      _explanationSimpleLabelItem.Text = "{Explanation set in code}";
      _explanationSimpleLabelItem.TextAlignMode = TextAlignModeItem.CustomSize;
      _explanationSimpleLabelItem.TextSize = new Size(50, 20);

      // _wideModeLayoutControlItem
      _wideModeLayoutControlItem.Control = _wideModeCheckEdit;
      _wideModeLayoutControlItem.FillControlToClientArea = false;
      _wideModeLayoutControlItem.Location = new Point(0, 583);
      _wideModeLayoutControlItem.Name = "_wideModeLayoutControlItem";
      _wideModeLayoutControlItem.Size = new Size(783, 56);
      _wideModeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 15);
      _wideModeLayoutControlItem.Text = "Wide Mode";
      _wideModeLayoutControlItem.TextSize = new Size(125, 16);

      // _phaseLayoutControlItem
      _phaseLayoutControlItem.Control = _phaseCheckEdit;
      _phaseLayoutControlItem.ControlAlignment = ContentAlignment.MiddleLeft;
      _phaseLayoutControlItem.FillControlToClientArea = false;
      _phaseLayoutControlItem.Location = new Point(0, 152);
      _phaseLayoutControlItem.MaxSize = new Size(292, 46);
      _phaseLayoutControlItem.MinSize = new Size(292, 46);
      _phaseLayoutControlItem.Name = "_phaseLayoutControlItem";
      _phaseLayoutControlItem.Size = new Size(783, 46);
      _phaseLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _phaseLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
      _phaseLayoutControlItem.Text = "Image Channels *";
      _phaseLayoutControlItem.TextSize = new Size(125, 16);

      // _standardScanLayoutControlItem
      _standardScanLayoutControlItem.Control = _standardScanCheckEdit;
      _standardScanLayoutControlItem.Location = new Point(0, 0);
      _standardScanLayoutControlItem.Name = "_standardScanLayoutControlItem";
      _standardScanLayoutControlItem.Size = new Size(783, 31);
      _standardScanLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
      _standardScanLayoutControlItem.Text = "Cell-by-Cell Options";
      _standardScanLayoutControlItem.TextSize = new Size(125, 16);

      // _adherentCellByCellLayoutControlItem
      _adherentCellByCellLayoutControlItem.Control = _adherentCellByCellScanCheckEdit;
      _adherentCellByCellLayoutControlItem.Location = new Point(0, 31);
      _adherentCellByCellLayoutControlItem.Name = "_adherentCellByCellLayoutControlItem";
      _adherentCellByCellLayoutControlItem.Size = new Size(783, 31);
      _adherentCellByCellLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(145, 0, 10, 0);
      _adherentCellByCellLayoutControlItem.TextSize = new Size(0, 0);
      _adherentCellByCellLayoutControlItem.TextVisible = false;

      // _nonAdherentCellByCellLayoutControlItem
      _nonAdherentCellByCellLayoutControlItem.Control = _nonAdherentCellByCellCheckEdit;
      _nonAdherentCellByCellLayoutControlItem.Location = new Point(0, 62);
      _nonAdherentCellByCellLayoutControlItem.Name = "_nonAdherentCellByCellLayoutControlItem";
      _nonAdherentCellByCellLayoutControlItem.Size = new Size(783, 31);
      _nonAdherentCellByCellLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(145, 0, 10, 0);
      _nonAdherentCellByCellLayoutControlItem.TextSize = new Size(0, 0);
      _nonAdherentCellByCellLayoutControlItem.TextVisible = false;

      // _spheroidTypeLayoutControlItem
      _spheroidTypeLayoutControlItem.Control = _spheroidTypeCheckbox;
      _spheroidTypeLayoutControlItem.ControlAlignment = ContentAlignment.MiddleLeft;
      _spheroidTypeLayoutControlItem.FillControlToClientArea = false;
      _spheroidTypeLayoutControlItem.Location = new Point(0, 93);
      _spheroidTypeLayoutControlItem.MaxSize = new Size(0, 59);
      _spheroidTypeLayoutControlItem.MinSize = new Size(167, 59);
      _spheroidTypeLayoutControlItem.Name = "_spheroidTypeLayoutControlItem";
      _spheroidTypeLayoutControlItem.Size = new Size(783, 59);
      _spheroidTypeLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _spheroidTypeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
      _spheroidTypeLayoutControlItem.Text = "Spheroid Type";
      _spheroidTypeLayoutControlItem.TextSize = new Size(125, 16);

      // _color3LayoutControlGroup
      _color3LayoutControlGroup.GroupBordersVisible = false;
      _color3LayoutControlGroup.Items.AddRange(new BaseLayoutItem[]
      {
        _color3LayoutControlItem,
        _color3AcqTimeLayoutControlItem,
        _color3StareTimeLayoutControlItem
      });
      _color3LayoutControlGroup.Location = new Point(0, 418);
      _color3LayoutControlGroup.Name = "_color3LayoutControlGroup";
      _color3LayoutControlGroup.Size = new Size(783, 110);

      // _color3LayoutControlItem
      _color3LayoutControlItem.Control = _color3CheckEdit;
      _color3LayoutControlItem.ControlAlignment = ContentAlignment.MiddleLeft;
      _color3LayoutControlItem.CustomizationFormText = " ";
      _color3LayoutControlItem.Location = new Point(0, 0);
      _color3LayoutControlItem.MaxSize = new Size(292, 40);
      _color3LayoutControlItem.MinSize = new Size(292, 40);
      _color3LayoutControlItem.Name = "_color3LayoutControlItem";
      _color3LayoutControlItem.Size = new Size(783, 40);
      _color3LayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _color3LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 7, 7);
      _color3LayoutControlItem.Text = " ";
      _color3LayoutControlItem.TextSize = new Size(125, 16);

      // _color3AcqTimeLayoutControlItem
      _color3AcqTimeLayoutControlItem.Control = _color3AcqTimeSpinEdit;
      _color3AcqTimeLayoutControlItem.CustomizationFormText = "Acquisition Time (ms)";
      _color3AcqTimeLayoutControlItem.Location = new Point(0, 40);
      _color3AcqTimeLayoutControlItem.MaxSize = new Size(400, 35);
      _color3AcqTimeLayoutControlItem.MinSize = new Size(400, 35);
      _color3AcqTimeLayoutControlItem.Name = "_color3AcqTimeLayoutControlItem";
      _color3AcqTimeLayoutControlItem.Size = new Size(783, 35);
      _color3AcqTimeLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _color3AcqTimeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(185, 0, 10, 5);
      _color3AcqTimeLayoutControlItem.Text = "Acquisition Time (ms)";
      _color3AcqTimeLayoutControlItem.TextAlignMode = TextAlignModeItem.AutoSize;
      _color3AcqTimeLayoutControlItem.TextSize = new Size(136, 16);
      _color3AcqTimeLayoutControlItem.TextToControlDistance = 5;

      // _color3StareTimeLayoutControlItem
      _color3StareTimeLayoutControlItem.Control = _color3StareTimeSpinEdit;
      _color3StareTimeLayoutControlItem.Location = new Point(0, 75);
      _color3StareTimeLayoutControlItem.MaxSize = new Size(380, 35);
      _color3StareTimeLayoutControlItem.MinSize = new Size(380, 35);
      _color3StareTimeLayoutControlItem.Name = "_color3StareTimeLayoutControlItem";
      _color3StareTimeLayoutControlItem.Size = new Size(783, 35);
      _color3StareTimeLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
      _color3StareTimeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(185, 0, 10, 5);
      _color3StareTimeLayoutControlItem.Text = "Movie Acquisition Time (s)";
      _color3StareTimeLayoutControlItem.TextAlignMode = TextAlignModeItem.AutoSize;
      _color3StareTimeLayoutControlItem.TextSize = new Size(166, 16);
      _color3StareTimeLayoutControlItem.TextToControlDistance = 5;

      // _mvvmContext
      _mvvmContext.ContainerControl = this;
      _mvvmContext.ViewModelType = typeof(Client.Mvvm.ViewModels.Scheduling.AddVessel.ScanSettingsWizardPageViewModel);

      // ScanSettingsWizardPageView
      Appearance.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      Appearance.Options.UseFont = true;
      AutoScaleMode = AutoScaleMode.None;
      Controls.Add(_layoutControl);
      MinimumSize = new Size(820, 442);
      Name = "ScanSettingsWizardPageView";
      Size = new Size(820, 692);
      ((ISupportInitialize) _layoutControl).EndInit();
      _layoutControl.ResumeLayout(false);
      ((ISupportInitialize) _color3StareTimeSpinEdit.Properties).EndInit();
      ((ISupportInitialize) _color2StareTimeSpinEdit.Properties).EndInit();
      ((ISupportInitialize) _color3AcqTimeSpinEdit.Properties).EndInit();
      ((ISupportInitialize) _color3CheckEdit.Properties).EndInit();
      ((ISupportInitialize) _nonAdherentCellByCellCheckEdit.Properties).EndInit();
      ((ISupportInitialize) _adherentCellByCellScanCheckEdit.Properties).EndInit();
      ((ISupportInitialize) _standardScanCheckEdit.Properties).EndInit();
      ((ISupportInitialize) _color1StareTimeSpinEdit.Properties).EndInit();
      ((ISupportInitialize) _dividerPanelControl).EndInit();
      ((ISupportInitialize) _wideModeCheckEdit.Properties).EndInit();
      ((ISupportInitialize) _objectiveComboBoxEdit.Properties).EndInit();
      ((ISupportInitialize) _color2AcqTimeSpinEdit.Properties).EndInit();
      ((ISupportInitialize) _color1AcqTimeSpinEdit.Properties).EndInit();
      ((ISupportInitialize) _color2CheckEdit.Properties).EndInit();
      ((ISupportInitialize) _color1CheckEdit.Properties).EndInit();
      ((ISupportInitialize) _phaseCheckEdit.Properties).EndInit();
      ((ISupportInitialize) _rootLayoutControlGroup).EndInit();
      ((ISupportInitialize) _objectiveLayoutControlItem).EndInit();
      ((ISupportInitialize) _color1LayoutControlGroup).EndInit();
      ((ISupportInitialize) _color1LayoutControlItem).EndInit();
      ((ISupportInitialize) _color1AcqTimeLayoutControlItem).EndInit();
      ((ISupportInitialize) _color1StareTimeLayoutControlItem).EndInit();
      ((ISupportInitialize) _color2LayoutControlGroup).EndInit();
      ((ISupportInitialize) _color2LayoutControlItem).EndInit();
      ((ISupportInitialize) _color2AcqTimeLayoutControlItem).EndInit();
      ((ISupportInitialize) _color2StareTimeLayoutControlItem).EndInit();
      ((ISupportInitialize) _dividerLayoutControlItem).EndInit();
      ((ISupportInitialize) _explanationSimpleLabelItem).EndInit();
      ((ISupportInitialize) _wideModeLayoutControlItem).EndInit();
      ((ISupportInitialize) _phaseLayoutControlItem).EndInit();
      ((ISupportInitialize) _standardScanLayoutControlItem).EndInit();
      ((ISupportInitialize) _adherentCellByCellLayoutControlItem).EndInit();
      ((ISupportInitialize) _nonAdherentCellByCellLayoutControlItem).EndInit();
      ((ISupportInitialize) _spheroidTypeLayoutControlItem).EndInit();
      ((ISupportInitialize) _color3LayoutControlGroup).EndInit();
      ((ISupportInitialize) _color3LayoutControlItem).EndInit();
      ((ISupportInitialize) _color3AcqTimeLayoutControlItem).EndInit();
      ((ISupportInitialize) _color3StareTimeLayoutControlItem).EndInit();
      ((ISupportInitialize) _mvvmContext).EndInit();
      ResumeLayout(false);
    }

    #endregion
  }
}
