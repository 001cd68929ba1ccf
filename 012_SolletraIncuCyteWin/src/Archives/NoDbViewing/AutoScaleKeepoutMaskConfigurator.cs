/*
 * Keeps an AutoScaleKeepoutMaskParameters object in step with the enabled and outlines check
 * boxes, the outline width track bar and a color dialog. Each control event calls one setter,
 * which writes the value into _parameters and updates the dependent panel or label.
 * InitializeFromParameters drives the same setters with updateSelector true, so the input controls
 * also show the loaded values. GetParameters hands callers a new object built from the working
 * state instead of the field itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.DeepView.BlendedImages;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Archives.NoDbViewing
{
  public partial class AutoScaleKeepoutMaskConfigurator : IcControlBase
  {
    private AutoScaleKeepoutMaskParameters _parameters = new AutoScaleKeepoutMaskParameters();

    public AutoScaleKeepoutMaskConfigurator()
    {
      // Loading defaults here replaces the state the designer gave the controls with the values of
      // a default parameters object.
      ResetControl();
    }

    public AutoScaleKeepoutMaskParameters GetParameters() {

      return new AutoScaleKeepoutMaskParameters(_parameters);
    }

    public void ResetControl() {

      InitializeFromParameters(new AutoScaleKeepoutMaskParameters());
    }

    /// <summary>
    /// With updateSelector true the check box is set too, which may raise CheckedChanged; its
    /// handler calls back with the flag false, so the round trip stops after one step.
    /// </summary>
    private void Enable(bool enabled, bool updateSelector = false) {
      _parameters.IsEnabled = enabled;
      _panelOptions.Enabled = enabled;

      if (updateSelector) {
        _checkBoxEnabled.Checked = enabled;
      }
    }

    #region Event Handlers
    private void OnEnabledCheckedChanged(object sender, EventArgs e) {
      Enable(_checkBoxEnabled.Checked);
    }

    private void OnOutlinesCheckedChanged(object sender, EventArgs e) {
      ShowOutlines(_checkBoxOutlines.Checked);
    }

    private void OnOutlinesWidthValueChanged(object sender, EventArgs e) {
      SetOutlinesWidth(_trackBarOutlinesWidth.Value);
    }

    private void OnSelectColorClick(object sender, EventArgs e) {
      // A cancelled dialog leaves the color as it was.
      if (_colorDialog.ShowDialog() != DialogResult.OK) {
        return;
      }

      SetColor(_colorDialog.Color);
    }

    private void SetColor(Color color) {
      _parameters.Color = color;
      _labelSelectedColor.BackColor = _parameters.Color;
    }

    private void SetOutlinesWidth(int outlinesWidth, bool updateSelector = false) {
      _parameters.OutlinesWidth = outlinesWidth;
      _labelSelectedOutlinesWidthValue.Text = _parameters.OutlinesWidth.ToString();

      if (updateSelector) {
        _trackBarOutlinesWidth.Value = _parameters.OutlinesWidth;
      }
    }

    private void ShowOutlines(bool showOutlines, bool updateSelector = false) {
      _parameters.ShowOutlines = showOutlines;
      _panelOutlines.Enabled = _parameters.ShowOutlines;

      if (updateSelector) {
        _checkBoxOutlines.Checked = showOutlines;
      }
    }
    #endregion

    public void InitializeFromParameters(AutoScaleKeepoutMaskParameters autoScaleKeepoutMaskParameters) {

      if (autoScaleKeepoutMaskParameters == null) {
        throw new ArgumentNullException("autoScaleKeepoutMaskParameters");
      }

      // A fresh object means fields the setters leave alone go back to defaults instead of keeping
      // values from an earlier load.
      _parameters = new AutoScaleKeepoutMaskParameters();
      SetColor(autoScaleKeepoutMaskParameters.Color);
      SetOutlinesWidth(autoScaleKeepoutMaskParameters.OutlinesWidth, true);
      ShowOutlines(autoScaleKeepoutMaskParameters.ShowOutlines, true);
      Enable(autoScaleKeepoutMaskParameters.IsEnabled, true);
    }
  }
}
