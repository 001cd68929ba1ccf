namespace Solletra.IncuCyte.Win.Vessels
{
  using Solletra.Win.Controls;

  partial class VesselViewerControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DoubleBufferedPictureBox _vesselViewBox;
    private DevExpress.XtraEditors.LabelControl lblVesselDesc;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    protected override void InitializeComponent()
    {
      _vesselViewBox = new DoubleBufferedPictureBox();
      lblVesselDesc = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(_vesselViewBox)).BeginInit();
      SuspendLayout();
      // 
      // _vesselViewBox
      // 
      _vesselViewBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      _vesselViewBox.Location = new System.Drawing.Point(0, 35);
      _vesselViewBox.MaximumSize = new System.Drawing.Size(326, 260);
      _vesselViewBox.Name = "_vesselViewBox";
      _vesselViewBox.Size = new System.Drawing.Size(326, 243);
      _vesselViewBox.TabIndex = 0;
      _vesselViewBox.TabStop = false;
      // 
      // lblVesselDesc
      // 
      lblVesselDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      lblVesselDesc.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblVesselDesc.Appearance.ForeColor = System.Drawing.Color.Black;
      lblVesselDesc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      lblVesselDesc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      lblVesselDesc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      lblVesselDesc.Location = new System.Drawing.Point(3, 0);
      lblVesselDesc.Name = "lblVesselDesc";
      lblVesselDesc.Size = new System.Drawing.Size(328, 32);
      lblVesselDesc.TabIndex = 1;
      lblVesselDesc.Text = "\"\"";
      // 
      // VesselViewerControl
      // 
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      Controls.Add(lblVesselDesc);
      Controls.Add(_vesselViewBox);
      Name = "VesselViewerControl";
      Size = new System.Drawing.Size(334, 278);
      ((System.ComponentModel.ISupportInitialize)(_vesselViewBox)).EndInit();
      ResumeLayout(false);
    }

    #endregion
  }
}
