/*
 * Loads a process definition held in _procDef into this editor's accordion sections, then answers
 * validation and training questions about it. SetProcDef fills the phase section, three
 * colour-channel sections and four overlap sections, showing only those whose Analyzes flag is set
 * and passing ReadOnly to every child editor. The ManageEnabled and ManageOverlap methods read the
 * same flags to switch controls on or off, and the tag boxes also depend on AllowObjectTagsEdit.
 * ValidPreview, ValidSave, PhaseNeedsTraining and GetTagPairs ask the child editors or the
 * definition, so _procDef must be assigned before any of them is called. Two UI events raise the
 * shared CollapseTriggered callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;

using ICControls = Solletra.IncuCyte.Win.Controls;

using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using static System.FormattableString;
using System.Drawing.Printing;
using DevExpress.XtraWaitForm;
using System.Windows;
using System.IO;
using System.Xml.Linq;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.Mvvm;
using Solletra.Drawing;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars;

namespace Solletra.IncuCyte.Win.Jobs.BasicAnalyzer
{
  public partial class BaProcDefEditor : Controls.IcControlBase, IProcDefEditor
  {
    /// <summary>
    /// Fills every section from _procDef. Each optional section follows the same pattern: its
    /// visibility comes from the matching Analyzes flag, and its editors are loaded only when that
    /// flag is true. A hidden section therefore keeps whatever content an earlier call left in it.
    /// The flag decides the device-dependent segmentation choices offered to the colour editors.
    /// </summary>
    private void SetProcDef(bool isSolletraOwnedDevice)
    {
      // Dereferences _procDef straight away, so a definition must already be assigned when this
      // runs. The keepout editor gets the unbiased keepout, while PhaseNeedsTraining uses the
      // engine-biased one.
      _processingKeepoutEditor.SetKeepout(_procDef.EngineDef.ProcessingKeepoutUnbiased, ReadOnly);

      if (_procDef != null)
      {
        _pTag.Text = _procDef.PhaseObjectName;
      }
      // Visibility is read through the ProcDef property, while the load condition below reads the
      // _procDef field.
      _phaseAccordionElement.Visible = ProcDef.AnalyzesPhase;
      if (_procDef.AnalyzesPhase)
      {
        // The phase editor is given the phase engine settings, both stack sets, the job type and
        // the current user, so it can work out training state without going back to this class.
        _phaseEditor.LoadContext(_procDef.EngineDef.Phase, _procDef.PhaseModelStackSet, _procDef.StackSet, ReadOnly, _procDef.JobType, _currentUser);
      }
      
      UpdateInfoBalloon();

      // The array is built once and shared by all three colour editors. Building it first means
      // the source sequence is not enumerated again for each editor.
      var supportedSegmentationTypes = _procDef.GetSupportedSegmentationTypes(isSolletraOwnedDevice).ToArray();
      var colors = _procDef.Cube.Colors;
      var jobType = _procDef.JobType;

      _c1AccordionElement.Visible = _procDef.AnalyzesColor1;
      if (_procDef.AnalyzesColor1)
      {
        _c1AccordionElement.Text = jobType.GetCubeColorDisplayName(colors.Color1);
        // The null-conditional chain sets the tag text to null when the definition has no object
        // names or none for this colour, instead of throwing.
        _c1Tag.Text = _procDef.ColorObjectNames?.Color1?.ObjectName;
        _color1ProcDefImageChannelEditor.LoadContext(_procDef.EngineDef.ColorEngDefs.Color1, ReadOnly, supportedSegmentationTypes);
        // Units come from the job type for this cube colour, so each channel editor can label its
        // values for its own colour.
        _color1ProcDefImageChannelEditor.SetUnits(jobType.GetCubeColorDisplayUnits(colors.Color1));
      }
      
      _c2AccordionElement.Visible = _procDef.AnalyzesColor2;
      if (_procDef.AnalyzesColor2)
      {
        _c2AccordionElement.Text = jobType.GetCubeColorDisplayName(colors.Color2);
        _c2Tag.Text = _procDef.ColorObjectNames?.Color2?.ObjectName;
        _color2ProcDefImageChannelEditor.LoadContext(_procDef.EngineDef.ColorEngDefs.Color2, ReadOnly, supportedSegmentationTypes);
        _color2ProcDefImageChannelEditor.SetUnits(jobType.GetCubeColorDisplayUnits(colors.Color2));
      }
     
      _c3AccordionElement.Visible = _procDef.AnalyzesColor3;
      if (_procDef.AnalyzesColor3)
      {
        _c3AccordionElement.Text = jobType.GetCubeColorDisplayName(colors.Color3);
        _c3Tag.Text = _procDef.ColorObjectNames?.Color3?.ObjectName;
        _color3ProcDefImageChannelEditor.LoadContext(_procDef.EngineDef.ColorEngDefs.Color3, ReadOnly, supportedSegmentationTypes);
        _color3ProcDefImageChannelEditor.SetUnits(jobType.GetCubeColorDisplayUnits(colors.Color3));
      }

      // True only when an engine version is known and is below 34. For example, 33 gives true,
      // while 34 or no version at all gives false. When true, each overlap section below is cut
      // down to its area filter.
      bool pre35engine = _jobEngVersion.HasValue && _jobEngVersion < 34;

      _overlap12AccordionControlElement.Visible = _procDef.AnalyzesOverlap12;
      if (_procDef.AnalyzesOverlap12)
      {
        // The header joins the display names of the cube colours that the overlap channel type
        // picks. For example, colours named A and B give the header "A + B".
        _overlap12AccordionControlElement.Text = string.Join(" + ", GetCubeColorDisplayName(_procDef.Overlap12ChannelType.CubeColors(colors)));
        _overlap12TextEdit.Text = _procDef.ColorObjectNames?.Overlap12?.ObjectName;

        var filters = _procDef.EngineDef.OverlapEngDefs.Overlap12.ObjectFilters;
        // The area filter is loaded on every engine version. Only the intensity filters depend on
        // pre35engine.
        _overlap12AreaMinMaxEditor.LoadContext(filters.Area.Min.Value, filters.Area.Max.Value, ReadOnly);
        if (pre35engine)
        {
          // ToList copies the matching controls first, because removing items from Controls while
          // enumerating that same collection would break the loop. Everything except the area
          // label and area editor is removed, and this method never adds those controls back.
          foreach (var c in _overlap12GroupControl.Controls.Cast<Control>().Where(c => c != _overlap12AreaLabelControl && c != _overlap12AreaMinMaxEditor).ToList())
          {
            _overlap12GroupControl.Controls.Remove(c);
          }
        }
        else
        {
          // Intensity labels are built from each colour's display name plus a fixed suffix, so
          // they stay in step with the cube the definition uses.
          _overlap12Color1MeanIntensityLabelControl.Text = _procDef.Cube.Colors.Color1.GetDisplayName(true) + " Mean Intensity";
          _overlap12Color1IntegratedIntensityLabelControl.Text = _procDef.Cube.Colors.Color1.GetDisplayName(true) + " Integrated Intensity";
          _overlap12Color2MeanIntensityLabelControl.Text = _procDef.Cube.Colors.Color2.GetDisplayName(true) + " Mean Intensity";
          _overlap12Color2IntegratedIntensityLabelControl.Text = _procDef.Cube.Colors.Color2.GetDisplayName(true) + " Integrated Intensity";
          // Each min/max editor is loaded from the filter of the same colour and kind as its
          // label. Overlap 1+2 uses the C1 and C2 filters.
          _overlap12Color1MeanIntensityMinMaxEditor.LoadContext(filters.C1MeanIntensity.Min.Value, filters.C1MeanIntensity.Max.Value, ReadOnly);
          _overlap12Color1IntegratedIntensityMinMaxEditor.LoadContext(filters.C1IntegratedIntensity.Min.Value, filters.C1IntegratedIntensity.Max.Value, ReadOnly);
          _overlap12Color2MeanIntensityMinMaxEditor.LoadContext(filters.C2MeanIntensity.Min.Value, filters.C2MeanIntensity.Max.Value, ReadOnly);
          _overlap12Color2IntegratedIntensityMinMaxEditor.LoadContext(filters.C2IntegratedIntensity.Min.Value, filters.C2IntegratedIntensity.Max.Value, ReadOnly);
        }
      }

      _overlap13AccordionControlElement.Visible = _procDef.AnalyzesOverlap13;
      if (_procDef.AnalyzesOverlap13)
      {
        _overlap13AccordionControlElement.Text = string.Join(" + ", GetCubeColorDisplayName(_procDef.Overlap13ChannelType.CubeColors(colors)));
        _overlap13TextEdit.Text = _procDef.ColorObjectNames?.Overlap13?.ObjectName;

        // Same layout as the 1+2 section, but it reads the Overlap13 filters and uses colours 1
        // and 3.
        var filters = _procDef.EngineDef.OverlapEngDefs.Overlap13.ObjectFilters;
        _overlap13AreaMinMaxEditor.LoadContext(filters.Area.Min.Value, filters.Area.Max.Value, ReadOnly);
        if (pre35engine)
        {
          foreach (var c in _overlap13GroupControl.Controls.Cast<Control>().Where(c => c != _overlap13AreaLabelControl && c != _overlap13AreaMinMaxEditor).ToList())
          {
            _overlap13GroupControl.Controls.Remove(c);
          }
        }
        else
        {
          _overlap13Color1MeanIntensityLabelControl.Text = _procDef.Cube.Colors.Color1.GetDisplayName(true) + " Mean Intensity";
          _overlap13Color1IntegratedIntensityLabelControl.Text = _procDef.Cube.Colors.Color1.GetDisplayName(true) + " Integrated Intensity";
          _overlap13Color3MeanIntensityLabelControl.Text = _procDef.Cube.Colors.Color3.GetDisplayName(true) + " Mean Intensity";
          _overlap13Color3IntegratedIntensityLabelControl.Text = _procDef.Cube.Colors.Color3.GetDisplayName(true) + " Integrated Intensity";
          _overlap13Color1MeanIntensityMinMaxEditor.LoadContext(filters.C1MeanIntensity.Min.Value, filters.C1MeanIntensity.Max.Value, ReadOnly);
          _overlap13Color1IntegratedIntensityMinMaxEditor.LoadContext(filters.C1IntegratedIntensity.Min.Value, filters.C1IntegratedIntensity.Max.Value, ReadOnly);
          _overlap13Color3MeanIntensityMinMaxEditor.LoadContext(filters.C3MeanIntensity.Min.Value, filters.C3MeanIntensity.Max.Value, ReadOnly);
          _overlap13Color3IntegratedIntensityMinMaxEditor.LoadContext(filters.C3IntegratedIntensity.Min.Value, filters.C3IntegratedIntensity.Max.Value, ReadOnly);
        }
      }

      _overlap23AccordionControlElement.Visible = _procDef.AnalyzesOverlap23;
      if (_procDef.AnalyzesOverlap23)
      {
        _overlap23AccordionControlElement.Text = string.Join(" + ", GetCubeColorDisplayName(_procDef.Overlap23ChannelType.CubeColors(colors)));
        _overlap23TextEdit.Text = _procDef.ColorObjectNames?.Overlap23?.ObjectName;

        // Same layout again, using the Overlap23 filters and colours 2 and 3.
        var filters = _procDef.EngineDef.OverlapEngDefs.Overlap23.ObjectFilters;
        _overlap23AreaMinMaxEditor.LoadContext(filters.Area.Min.Value, filters.Area.Max.Value, ReadOnly);
        if (pre35engine)
        {
          foreach (var c in _overlap23GroupControl.Controls.Cast<Control>().Where(c => c != _overlap23AreaLabelControl && c != _overlap23AreaMinMaxEditor).ToList())
          {
            _overlap23GroupControl.Controls.Remove(c);
          }
        }
        else
        {
          _overlap23Color2MeanIntensityLabelControl.Text = _procDef.Cube.Colors.Color2.GetDisplayName(true) + " Mean Intensity";
          _overlap23Color2IntegratedIntensityLabelControl.Text = _procDef.Cube.Colors.Color2.GetDisplayName(true) + " Integrated Intensity";
          _overlap23Color3MeanIntensityLabelControl.Text = _procDef.Cube.Colors.Color3.GetDisplayName(true) + " Mean Intensity";
          _overlap23Color3IntegratedIntensityLabelControl.Text = _procDef.Cube.Colors.Color3.GetDisplayName(true) + " Integrated Intensity";
          _overlap23Color2MeanIntensityMinMaxEditor.LoadContext(filters.C2MeanIntensity.Min.Value, filters.C2MeanIntensity.Max.Value, ReadOnly);
          _overlap23Color2IntegratedIntensityMinMaxEditor.LoadContext(filters.C2IntegratedIntensity.Min.Value, filters.C2IntegratedIntensity.Max.Value, ReadOnly);
          _overlap23Color3MeanIntensityMinMaxEditor.LoadContext(filters.C3MeanIntensity.Min.Value, filters.C3MeanIntensity.Max.Value, ReadOnly);
          _overlap23Color3IntegratedIntensityMinMaxEditor.LoadContext(filters.C3IntegratedIntensity.Min.Value, filters.C3IntegratedIntensity.Max.Value, ReadOnly);
        }
      }

      _overlap123AccordionControlElement.Visible = _procDef.AnalyzesOverlap123;
      if (_procDef.AnalyzesOverlap123)
      {
        _overlap123AccordionControlElement.Text = string.Join(" + ", GetCubeColorDisplayName(_procDef.Overlap123ChannelType.CubeColors(colors)));
        _overlap123TextEdit.Text = _procDef.ColorObjectNames?.Overlap123?.ObjectName;

        // The three-way overlap is the only section that loads intensity filters for all three
        // colours, six editors in total.
        var filters = _procDef.EngineDef.OverlapEngDefs.Overlap123.ObjectFilters;
        _overlap123AreaMinMaxEditor.LoadContext(filters.Area.Min.Value, filters.Area.Max.Value, ReadOnly);
        if (pre35engine)
        {
          foreach (var c in _overlap123GroupControl.Controls.Cast<Control>().Where(c => c != _overlap123AreaLabelControl && c != _overlap123AreaMinMaxEditor).ToList())
          {
            _overlap123GroupControl.Controls.Remove(c);
          }
        }
        else
        {
          _overlap123Color1MeanIntensityLabelControl.Text = _procDef.Cube.Colors.Color1.GetDisplayName(true) + " Mean Intensity";
          _overlap123Color1IntegratedIntensityLabelControl.Text = _procDef.Cube.Colors.Color1.GetDisplayName(true) + " Integrated Intensity";
          _overlap123Color2MeanIntensityLabelControl.Text = _procDef.Cube.Colors.Color2.GetDisplayName(true) + " Mean Intensity";
          _overlap123Color2IntegratedIntensityLabelControl.Text = _procDef.Cube.Colors.Color2.GetDisplayName(true) + " Integrated Intensity";
          _overlap123Color3MeanIntensityLabelControl.Text = _procDef.Cube.Colors.Color3.GetDisplayName(true) + " Mean Intensity";
          _overlap123Color3IntegratedIntensityLabelControl.Text = _procDef.Cube.Colors.Color3.GetDisplayName(true) + " Integrated Intensity";
          _overlap123Color1MeanIntensityMinMaxEditor.LoadContext(filters.C1MeanIntensity.Min.Value, filters.C1MeanIntensity.Max.Value, ReadOnly);
          _overlap123Color1IntegratedIntensityMinMaxEditor.LoadContext(filters.C1IntegratedIntensity.Min.Value, filters.C1IntegratedIntensity.Max.Value, ReadOnly);
          _overlap123Color2MeanIntensityMinMaxEditor.LoadContext(filters.C2MeanIntensity.Min.Value, filters.C2MeanIntensity.Max.Value, ReadOnly);
          _overlap123Color2IntegratedIntensityMinMaxEditor.LoadContext(filters.C2IntegratedIntensity.Min.Value, filters.C2IntegratedIntensity.Max.Value, ReadOnly);
          _overlap123Color3MeanIntensityMinMaxEditor.LoadContext(filters.C3MeanIntensity.Min.Value, filters.C3MeanIntensity.Max.Value, ReadOnly);
          _overlap123Color3IntegratedIntensityMinMaxEditor.LoadContext(filters.C3IntegratedIntensity.Min.Value, filters.C3IntegratedIntensity.Max.Value, ReadOnly);
        }
      }
    }

    /// <summary>
    /// The header text is set in every case. When allWell is false the element is taken out of the
    /// accordion completely rather than hidden, and this method does not put it back.
    /// </summary>
    private void ManageWholeWellNavBarGroupInReadOnly(bool allWell)
    {
      _wholeWellAccordionElement.Text = "Whole Well";

      if (!allWell)
      {
        accordionControl1.Elements.Remove(_wholeWellAccordionElement);
      }
    }
    
    /// <summary>
    /// The phase editor follows AnalyzesPhase. The tag box is enabled only when phase is analyzed
    /// and AllowObjectTagsEdit also allows tag edits.
    /// </summary>
    private void ManageEnabledPhase()
    {
      var enabled = _procDef.AnalyzesPhase;
      _phaseEditor.Enabled = enabled;
      _pTag.Enabled = enabled && AllowObjectTagsEdit;
    }
    
    /// <summary>
    /// Same rule as the phase section, applied to colour channel 1 with its own flag.
    /// </summary>
    private void ManageEnabledColor1()
    {
      var enabled = _procDef.AnalyzesColor1;
      _color1ProcDefImageChannelEditor.Enabled = enabled;
      _c1Tag.Enabled = enabled && AllowObjectTagsEdit;
    }

    private void ManageEnabledColor2()
    {
      var enabled = _procDef.AnalyzesColor2;
      _color2ProcDefImageChannelEditor.Enabled = enabled;
      _c2Tag.Enabled = enabled && AllowObjectTagsEdit;
    }

    /// <summary>
    /// Colour 3 follows the same rule as colours 1 and 2.
    /// </summary>
    private void ManageEnabledColor3()
    {
      var enabled = _procDef.AnalyzesColor3;
      _color3ProcDefImageChannelEditor.Enabled = enabled;
      _c3Tag.Enabled = enabled && AllowObjectTagsEdit;
    }

    /// <summary>
    /// Calls the four overlap sections in turn. Each one reads only its own Analyzes flag, so the
    /// call order makes no difference.
    /// </summary>
    private void ManageOverlap()
    {
      ManageOverlap12();
      ManageOverlap13();
      ManageOverlap23();
      ManageOverlap123();
    }

    /// <summary>
    /// Only the tag text box and the area editor are switched here. The intensity editors are left
    /// as they are.
    /// </summary>
    private void ManageOverlap12()
    {
      var enabled = _procDef.AnalyzesOverlap12;
      _overlap12TextEdit.Enabled = enabled;
      _overlap12AreaMinMaxEditor.Enabled = enabled;
    }

    private void ManageOverlap13()
    {
      var enabled = _procDef.AnalyzesOverlap13;
      _overlap13TextEdit.Enabled = enabled;
      _overlap13AreaMinMaxEditor.Enabled = enabled;
    }

    private void ManageOverlap23()
    {
      var enabled = _procDef.AnalyzesOverlap23;
      _overlap23TextEdit.Enabled = enabled;
      _overlap23AreaMinMaxEditor.Enabled = enabled;
    }

    private void ManageOverlap123()
    {
      var enabled = _procDef.AnalyzesOverlap123;
      _overlap123TextEdit.Enabled = enabled;
      _overlap123AreaMinMaxEditor.Enabled = enabled;
    }

    /// <summary>
    /// Sections that are not analyzed count as valid. Because of the &amp;&amp; operator, once one
    /// editor fails, the editors after it are not asked. For example, a failed phase check skips
    /// the ValidPreview calls of colours 1, 2 and 3.
    /// </summary>
    public bool ValidPreview()
    {
      var valid = true;

      if (_procDef.AnalyzesPhase)
      {
        valid = valid && _phaseEditor.ValidPreview();
      }
      if (_procDef.AnalyzesColor1)
      {
        valid = valid && _color1ProcDefImageChannelEditor.ValidPreview();
      }
      if (_procDef.AnalyzesColor2)
      {
        valid = valid && _color2ProcDefImageChannelEditor.ValidPreview();
      }
      if (_procDef.AnalyzesColor3)
      {
        valid = valid && _color3ProcDefImageChannelEditor.ValidPreview();
      }
      return valid;
    }

    /// <summary>
    /// Unlike ValidPreview, each analyzed editor's ValidSave is always called, even after an
    /// earlier one has failed. Skipped sections stay true.
    /// </summary>
    public bool ValidSave()
    {
      var phase = true;
      var color1 = true;
      var color2 = true;
      var color3 = true;
      var overlap12 = true;

      if (_procDef.AnalyzesPhase)
      {
        phase = _phaseEditor.ValidSave();
      }
      if (_procDef.AnalyzesColor1)
      {
        color1 = _color1ProcDefImageChannelEditor.ValidSave();
      }
      if (_procDef.AnalyzesColor2)
      {
        color2 = _color2ProcDefImageChannelEditor.ValidSave();
      }
      if (_procDef.AnalyzesColor3)
      {
        color3 = _color3ProcDefImageChannelEditor.ValidSave();
      }
      // The non-short-circuit & operator combines values that have already been worked out. It
      // only produces the single result and changes nothing about which editors were asked.
      return (phase & color1 & color2 & color3 & overlap12);
    }

    /// <summary>
    /// The phase editor is only asked when phase is analyzed. It receives the engine-biased
    /// keepout, so the answer depends on the keepout as the engine applies it.
    /// </summary>
    public bool PhaseNeedsTraining()
    {
      return _procDef.AnalyzesPhase && _phaseEditor.NeedsTraining(_procDef.EngineDef.ProcessingKeepoutEngineBiased);
    }

    public PhaseRetrainingResponse GetPhaseRetrainingResponse()
    {
      // The AnalyzesPhase flag is passed through, leaving the phase editor to decide what to
      // return when phase is not analyzed.
      return _phaseEditor.GetPhaseRetrainingAvailable(_procDef.AnalyzesPhase);
    }

    /// <summary>
    /// Returns eight pairs in a fixed order: phase, colours 1 to 3, then overlaps 1+2, 1+3, 2+3 and
    /// 1+2+3. Each pair holds the section's Analyzes flag and its current tag text. Sections that
    /// are not analyzed are still listed, with false as their flag.
    /// </summary>
    public List<Tuple<bool, string>> GetTagPairs()
    {
      return new List<Tuple<bool, string>>
      {
        Tuple.Create(_procDef.AnalyzesPhase, PhaseTag),
        Tuple.Create(_procDef.AnalyzesColor1, C1Tag),
        Tuple.Create(_procDef.AnalyzesColor2, C2Tag),
        Tuple.Create(_procDef.AnalyzesColor3, C3Tag),
        Tuple.Create(_procDef.AnalyzesOverlap12, O12Tag),
        Tuple.Create(_procDef.AnalyzesOverlap13, O13Tag),
        Tuple.Create(_procDef.AnalyzesOverlap23, O23Tag),
        Tuple.Create(_procDef.AnalyzesOverlap123, O123Tag),
      };
    }

    /// <summary>
    /// Read straight from the phase editor each time, so it reflects that editor's current stack
    /// set rather than a copy held here.
    /// </summary>
    public ProcDefImageStackSet PhaseTrainingStackSet { get { return _phaseEditor.PhaseTrainingStackSet; } }

    /// <summary>
    /// Set by the owner. Both the hide button and a click on the title element raise it.
    /// </summary>
    public Action CollapseTriggered { get; set; }

    private void _hideButton_Click(object sender, EventArgs e)
    {
      // The null-conditional call means nothing happens when no owner has assigned a handler.
      CollapseTriggered?.Invoke();
    }

    private void _titleAccordionControlElement_Click(object sender, EventArgs e)
    {
      CollapseTriggered?.Invoke();
    }

    public bool HasPreValidationIssues()
    {
      return false;
    }

    public bool HasOtherValidationIssues()
    {
      return false;
    }

    /// <summary>
    /// The designer components are disposed only on an explicit dispose, not from a finalizer. The
    /// base class is always called so its own cleanup still runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }
  }
}
