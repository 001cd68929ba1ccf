/*
 * Shows a dialog asking which of a two-color image stack set's cube colors holds tube networks and
 * which holds nuclei. LoadContext must run before the dialog is shown: it stores the cube, labels
 * the color options and sets their defaults. The tube handlers set the disabled nucleus options so
 * the two roles keep different colors. After the dialog closes with OK, Config turns the checked
 * states back into cube colors.
 */
using DevExpress.XtraEditors;
using Solletra.FlowControl;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Imaging.ImageCollections;
using System;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Jobs.Angio {
  public class AmbiguousAngioColorChannelForm : IcFormBase {
    /// <summary>
    /// Cube stored by LoadContext. TubeColor, NucleusColor and Config read it, so they need
    /// LoadContext to have run first.
    /// </summary>
    private Cube _setCube;
    /// <summary>
    /// Muted while one tube handler changes the other options, so the other handler's
    /// CheckedChanged returns at once instead of re-entering.
    /// </summary>
    private Muteable _colorChangingMute = new Muteable();

    public AmbiguousAngioColorChannelForm() {
      _tubeCol1.CheckedChanged += _tubeCol1_CheckedChanged;
      _tubeCol2.CheckedChanged += _tubeCol2_CheckedChanged;
      _continueButton.SetImageByText(true);
    }
    public void LoadContext(ProcDefImageStackSet set) {
      _imageStackSetDetails.SetImageStackSetDetails(set);
      _setCube = set.Cube;
      var acqType = set.AssertedAcquisitionType().ToAcquisitionType();
      var colorSet = set.Cube.Colors;
      _tubeCol1.Text = _nucCol1.Text = acqType.GetCubeColorDisplayName(colorSet.Color1);
      _tubeCol2.Text = _nucCol2.Text = acqType.GetCubeColorDisplayName(colorSet.Color2);
      // The defaults give tubes Color1 and nuclei Color2, which matches the opposite-roles rule
      // the tube handlers keep.
      _tubeCol1.Checked = true;
      _nucCol2.Checked = true;
      _nucPanel.Visible = false;
      // Only two-color sets are expected here. For a one-color set, the labels and defaults are
      // already set before the exception is thrown.
      if (set.Requires2Colors) {
        _analyzeNuc.Checked = true;
        _nucPanel.Visible = true;
      } else {
        throw new UnexpectedCaseException("Angio proc defs are only ambiguous if the stack requires 2 colors.");
      }
    }
    bool AnalyzeNucleus => _analyzeNuc.Checked;

    CubeColor TubeColor => _tubeCol1.Checked ? _setCube.Color1 : _setCube.Color2;
    CubeColor NucleusColor => _nucCol1.Checked ? _setCube.Color1 : _setCube.Color2;

    /// <summary>
    /// For example, with _tubeCol1 checked, tubes get Color1 and _nucCol1 is unchecked, so nuclei
    /// get Color2.
    /// </summary>
    public AngAmbiguousProcDefColorChannelsResolution Config => new AngAmbiguousProcDefColorChannelsResolution(AnalyzeNucleus, TubeColor, NucleusColor);

    private void _tubeCol1_CheckedChanged(object sender, EventArgs e) {
      if (_colorChangingMute.IsMuted)
        return;
      using (new Mute(_colorChangingMute)) {
        // Checking tube Color1 unchecks tube Color2 and nucleus Color1, which leaves nuclei on the
        // color the tubes did not take.
        _nucCol1.Checked = _tubeCol2.Checked = !_tubeCol1.Checked;
      }
    }
    private void _tubeCol2_CheckedChanged(object sender, EventArgs e) {
      if (_colorChangingMute.IsMuted)
        return;
      using (new Mute(_colorChangingMute)) {
        _nucCol2.Checked = _tubeCol1.Checked = !_tubeCol2.Checked;
      }
    }
    /// <summary>
    /// This button is invisible and is set as the form's CancelButton, so pressing Esc closes the
    /// form with Cancel.
    /// </summary>
    private void _hiddenCancelButtonForEsc_Click(object sender, EventArgs e) {
      DialogResult = DialogResult.Cancel;
      Close();
    }
    private void _continueButton_Click(object sender, EventArgs e) {
      DialogResult = DialogResult.OK;
      Close();
    }
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    protected override void InitializeComponent() {
      _imageStackSetDetails = new ImageStackSetDetails();
      _continueButton = new SimpleButton();
      label2 = new LabelControl();
      label3 = new LabelControl();
      _wizardMessage = new LabelControl();
      groupBox1 = new GroupControl();
      _nucPanel = new PanelControl();
      _analyzeNuc = new CheckEdit();
      _nucCol1 = new CheckEdit();
      _nucCol2 = new CheckEdit();
      label1 = new LabelControl();
      _tubeCol2 = new CheckEdit();
      _tubeCol1 = new CheckEdit();
      _hiddenCancelButtonForEsc = new SimpleButton();
      groupBox1.SuspendLayout();
      _nucPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)_analyzeNuc.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)_nucCol1.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)_nucCol2.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)_tubeCol2.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)_tubeCol1.Properties).BeginInit();
      SuspendLayout();
      // 
      // _imageStackSetDetails
      // 
      _imageStackSetDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      _imageStackSetDetails.Location = new System.Drawing.Point(12, 12);
      _imageStackSetDetails.Name = "_imageStackSetDetails";
      _imageStackSetDetails.Size = new System.Drawing.Size(486, 103);
      _imageStackSetDetails.TabIndex = 0;
      _imageStackSetDetails.TabStop = false;
      // 
      // _continueButton
      // 
      _continueButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      _continueButton.Location = new System.Drawing.Point(387, 371);
      _continueButton.MinimumSize = new System.Drawing.Size(75, 24);
      _continueButton.Name = "_continueButton";
      _continueButton.Size = new System.Drawing.Size(106, 24);
      _continueButton.TabIndex = 5;
      _continueButton.Text = "Continue...";
      _continueButton.Click += _continueButton_Click;
      // 
      // label2
      // 
      label2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label2.Location = new System.Drawing.Point(16, 191);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(384, 16);
      label2.TabIndex = 3;
      label2.Text = "NOTE: color channels are always assigned a single designation.";
      // 
      // label3
      // 
      label3.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label3.Location = new System.Drawing.Point(16, 154);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(320, 16);
      label3.TabIndex = 2;
      label3.Text = "Please designate how to interpret the color channel(s).";
      // 
      // _wizardMessage
      // 
      _wizardMessage.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      _wizardMessage.Location = new System.Drawing.Point(16, 134);
      _wizardMessage.Name = "_wizardMessage";
      _wizardMessage.Size = new System.Drawing.Size(465, 16);
      _wizardMessage.TabIndex = 1;
      _wizardMessage.Text = "This image collection contains one or more required color channels to analyze.";
      // 
      // groupBox1
      // 
      groupBox1.Controls.Add(_nucPanel);
      groupBox1.Controls.Add(label1);
      groupBox1.Controls.Add(_tubeCol2);
      groupBox1.Controls.Add(_tubeCol1);
      groupBox1.Location = new System.Drawing.Point(153, 220);
      groupBox1.Name = "groupBox1";
      groupBox1.Size = new System.Drawing.Size(201, 140);
      groupBox1.TabIndex = 4;
      groupBox1.TabStop = false;
      groupBox1.Text = "Assignment";
      // 
      // _nucPanel
      // 
      _nucPanel.Controls.Add(_analyzeNuc);
      _nucPanel.Controls.Add(_nucCol1);
      _nucPanel.Controls.Add(_nucCol2);
      _nucPanel.Location = new System.Drawing.Point(15, 76);
      _nucPanel.Name = "_nucPanel";
      _nucPanel.Size = new System.Drawing.Size(180, 58);
      _nucPanel.TabIndex = 10;
      // 
      // _analyzeNuc
      // 
      _analyzeNuc.Location = new System.Drawing.Point(3, 3);
      _analyzeNuc.Name = "_analyzeNuc";
      _analyzeNuc.Properties.AutoWidth = true;
      _analyzeNuc.Properties.Caption = "Analyze Nuclei";
      _analyzeNuc.Size = new System.Drawing.Size(91, 19);
      _analyzeNuc.TabIndex = 0;
      // 
      // _nucCol1
      // 
      _nucCol1.Enabled = false;
      _nucCol1.Location = new System.Drawing.Point(23, 27);
      _nucCol1.Name = "_nucCol1";
      _nucCol1.Properties.AutoWidth = true;
      _nucCol1.Properties.Caption = "Green";
      _nucCol1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
      _nucCol1.Properties.RadioGroupIndex = 0;
      _nucCol1.Size = new System.Drawing.Size(51, 19);
      _nucCol1.TabIndex = 1;
      // 
      // _nucCol2
      // 
      _nucCol2.Enabled = false;
      _nucCol2.Location = new System.Drawing.Point(113, 27);
      _nucCol2.Name = "_nucCol2";
      _nucCol2.Properties.AutoWidth = true;
      _nucCol2.Properties.Caption = "Red";
      _nucCol2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
      _nucCol2.Properties.RadioGroupIndex = 0;
      _nucCol2.Size = new System.Drawing.Size(41, 19);
      _nucCol2.TabIndex = 2;
      // 
      // label1
      // 
      label1.Location = new System.Drawing.Point(32, 26);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(100, 13);
      label1.TabIndex = 0;
      label1.Text = "Tube Networks Color";
      // 
      // _tubeCol2
      // 
      _tubeCol2.Location = new System.Drawing.Point(128, 45);
      _tubeCol2.Name = "_tubeCol2";
      _tubeCol2.Properties.AutoWidth = true;
      _tubeCol2.Properties.Caption = "Red";
      _tubeCol2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
      _tubeCol2.Properties.RadioGroupIndex = 0;
      _tubeCol2.Size = new System.Drawing.Size(41, 19);
      _tubeCol2.TabIndex = 2;
      // 
      // _tubeCol1
      // 
      _tubeCol1.EditValue = true;
      _tubeCol1.Location = new System.Drawing.Point(37, 45);
      _tubeCol1.Name = "_tubeCol1";
      _tubeCol1.Properties.AutoWidth = true;
      _tubeCol1.Properties.Caption = "Green";
      _tubeCol1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
      _tubeCol1.Properties.RadioGroupIndex = 0;
      _tubeCol1.Size = new System.Drawing.Size(51, 19);
      _tubeCol1.TabIndex = 1;
      // 
      // _hiddenCancelButtonForEsc
      // 
      _hiddenCancelButtonForEsc.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      _hiddenCancelButtonForEsc.DialogResult = DialogResult.Cancel;
      _hiddenCancelButtonForEsc.Location = new System.Drawing.Point(273, 370);
      _hiddenCancelButtonForEsc.Name = "_hiddenCancelButtonForEsc";
      _hiddenCancelButtonForEsc.Size = new System.Drawing.Size(108, 23);
      _hiddenCancelButtonForEsc.TabIndex = 7;
      _hiddenCancelButtonForEsc.TabStop = false;
      _hiddenCancelButtonForEsc.Text = "hidden cxl 4 esc";
      _hiddenCancelButtonForEsc.Visible = false;
      _hiddenCancelButtonForEsc.Click += _hiddenCancelButtonForEsc_Click;
      // 
      // AmbiguousAngioColorChannelForm
      // 
      AcceptButton = _continueButton;
      AutoScaleMode = AutoScaleMode.None;
      CancelButton = _hiddenCancelButtonForEsc;
      ClientSize = new System.Drawing.Size(505, 407);
      Controls.Add(_hiddenCancelButtonForEsc);
      Controls.Add(groupBox1);
      Controls.Add(label2);
      Controls.Add(label3);
      Controls.Add(_wizardMessage);
      Controls.Add(_continueButton);
      Controls.Add(_imageStackSetDetails);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "AmbiguousAngioColorChannelForm";
      StartPosition = FormStartPosition.CenterParent;
      Text = "Assign Color Channel";
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      _nucPanel.ResumeLayout(false);
      _nucPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)_analyzeNuc.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)_nucCol1.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)_nucCol2.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)_tubeCol2.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)_tubeCol1.Properties).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion

    private ImageStackSetDetails _imageStackSetDetails;
    private System.ComponentModel.IContainer components;
    private SimpleButton _continueButton;
    private LabelControl label2;
    private LabelControl label3;
    private LabelControl _wizardMessage;
    private GroupControl groupBox1;
    private LabelControl label1;
    private CheckEdit _tubeCol2;
    private CheckEdit _tubeCol1;
    private SimpleButton _hiddenCancelButtonForEsc;
    private PanelControl _nucPanel;
    private CheckEdit _analyzeNuc;
    private CheckEdit _nucCol1;
    private CheckEdit _nucCol2;
  }
}
