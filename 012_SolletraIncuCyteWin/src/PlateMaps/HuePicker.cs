/*
 * A modal dialog for picking one color from a grid of generated colors, with an optional strip
 * previewing eight shades of the chosen hue. The constructor fills Colors row by row, each row
 * holding 18 rainbow hues and then 5 grays. The Paint handler lays out cells inside PickerBounds
 * in that same index order and frames the cell matching Color. Mouse input and the comma/period
 * keys all set ColorId, whose setter wraps the index into range and repaints the panel at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solletra.Drawing;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.PlateMaps
{
  public class HuePicker : IcFormBase
  {
    private int _colorId = 0;

    private bool HueOnlyWithDilutionPreview { get; set; }
    private string DilutionText { get; set; }

    public int ColorId
    {
      get { return _colorId; }
      // Wraps out-of-range values by whole list lengths. With 23 colors in preview mode, -1
      // becomes 22 and 23 becomes 0, which lets key stepping cycle through the list.
      set {
        _colorId = value;
        while (_colorId < 0)
          _colorId += Colors.Count;
        while (_colorId >= Colors.Count)
          _colorId -= Colors.Count;

        // Invalidate followed by Update repaints synchronously, so the selection frame moves
        // before the setter returns.
        _picker.Invalidate();
        _picker.Update();
      }
    }

    public Color Color
    {
      get { return Colors[ColorId]; }
      // IndexOf returns -1 for a color not in the list, and the setter then wraps that to the last
      // entry.
      set { ColorId = Colors.IndexOf(value); }
    }

    private List<Color> Colors = new List<Color>();

    const int RainbowSize = 18;
    const int BWSize = 5;
    const int ColorsPerRow = RainbowSize + BWSize;
    /// <summary>
    /// Full mode builds 5 rows, giving 5 × 23 = 115 colors. Preview mode builds a single row of 23.
    /// </summary>
    private int ColorRows { get { return HueOnlyWithDilutionPreview ? 1 : BWSize; } }

    public HuePicker(bool hueOnlyWithDilutionPreview, string dilutionText)
    {
      DilutionText = dilutionText ?? "Test";
      HueOnlyWithDilutionPreview = hueOnlyWithDilutionPreview;

      if (!HueOnlyWithDilutionPreview)
        _dilutionLabel.Visible = false;

      for (int i = 0; i < ColorRows; ++i)
      {
        for (int j = 0; j < RainbowSize; ++j)
        {
          // Hues are 360/18 = 20 degrees apart. The row index and row count go to the curve so
          // each row gets its own shading of the same hues.
          Colors.Add(ColorUtils.ColorFromExcelCurve(j * 360.0 / RainbowSize, i, ColorRows));
        }

        for (int j = 0; j < BWSize; ++j)
        {
          // The same five grays are appended to every row. Paint draws them at the same place in
          // each row, so rows cover each other's identical gray cells.
          Colors.Add(ColorUtils.ColorFromGrayscale(j, BWSize));
        }
      }

      _okButton.ApplyStandardLookAndFeel();
    }

    protected override void OnLoad(EventArgs e)
    {
      if (Owner != null)
        Icon = Owner.Icon;
      base.OnLoad(e);
    }

    private void HuePicker_Resize(object sender, EventArgs e)
    {
      _picker.Invalidate();
      _picker.Update();
    }

    private Rectangle PickerBounds
    {
      get
      {
        // The label's left offset serves as the margin on every side. The grid reaches down to the
        // OK button in full mode and only to the label in preview mode.
        int margin = _dilutionLabel.Left;
        return new Rectangle(
            margin,
            margin,
            _picker.ClientSize.Width - margin * 2,
            HueOnlyWithDilutionPreview ? _dilutionLabel.Top - 2 * margin : _okButton.Top - margin * 2
            );
      }
    }

    private void HuePicker_Paint(object sender, PaintEventArgs e)
    {
      RectangleF selectBounds = Rectangle.Empty;

      RectangleF bounds = PickerBounds;

      Func<int, RectangleF> GetRect = (i) =>
      {
        // A column of 18 or more marks a gray cell, drawn full height from the top. For example, i
        // = 41 gives column 18 (gray), while i = 40 gives column 17 in row 1.
        bool bwRow = (i % ColorsPerRow >= RainbowSize);
        float w = bounds.Width / ColorsPerRow;
        float h = bwRow ? bounds.Height : bounds.Height / ColorRows;
        return new RectangleF(
          bounds.Left + (i % ColorsPerRow) * w,
          bwRow ? bounds.Top : bounds.Top + (i / ColorsPerRow) * h,
          w, h);
      };

      for (int i = 0; i < Colors.Count; ++i)
      {
        RectangleF rect = GetRect(i);
        var color = Colors[i];

        using (var brush = new SolidBrush(color))
          e.Graphics.FillRectangle(brush, rect);

        if (color == Color)
          selectBounds = rect;
      }

      // Grid lines are drawn in a second pass, after all fills, so no later fill paints over them.
      for (int i = 0; i < Colors.Count; ++i)
      {
        RectangleF rect = GetRect(i);

        using (var pen = new Pen(Color.FromArgb(64, Color.Black)))
        {
          e.Graphics.DrawLine(pen, rect.Right, rect.Top, rect.Right, rect.Bottom);
          e.Graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
        }
      }

      bool isBW = (ColorId % ColorsPerRow >= RainbowSize);

      e.Graphics.DrawRectangle(Pens.Black, Rectangle.Round(bounds));

      // A 7-pixel black frame is drawn first and a 5-pixel colored frame on top, leaving a black
      // edge around a ring tinted from the selected hue, or dark gray for grays.
      using (var thickBlackPen = new Pen(Color.Black, 7))
        e.Graphics.DrawRectangle(thickBlackPen, Rectangle.Round(selectBounds));

      using(var pen = new Pen(isBW ? Color.DarkGray : ColorUtils.ColorFromExcelCurve(Color.GetHue(), 4, 6), 5))
        e.Graphics.DrawRectangle(pen, Rectangle.Round(selectBounds));

      if (!HueOnlyWithDilutionPreview)
        return;

      // The preview strip fills the space between the label and the OK button, with a margin above
      // it.
      bounds = new RectangleF(
        bounds.Left,
        _dilutionLabel.Bottom + bounds.Top,
        bounds.Width,
        _okButton.Top - _dilutionLabel.Bottom - bounds.Top * 2);

      using (StringFormat sf = new StringFormat())
      {
        sf.Alignment = StringAlignment.Center;
        sf.LineAlignment = StringAlignment.Center;

        Func<int, RectangleF> GetDilutionRect = (i) => new RectangleF(
            bounds.Left + i * bounds.Width / 8,
            bounds.Top,
            bounds.Width / 8,
            bounds.Height);

        for (int i = 0; i < 8; ++i)
        {
          RectangleF rect = GetDilutionRect(i);
          // Shade steps 0–7 come from the grayscale ramp when a gray is selected and from the hue
          // curve otherwise. The text color is chosen per shade for contrast.
          var color = isBW
            ? ColorUtils.ColorFromGrayscale(i, 8)
            : ColorUtils.ColorFromExcelCurve(Color.GetHue(), i, 8);

          using (var brush = new SolidBrush(color))
            e.Graphics.FillRectangle(brush, rect);

          using (var brush = new SolidBrush(ColorUtils.ForegroundTextColor(color)))
            e.Graphics.DrawString(DilutionText, Font, brush, rect, sf);
        }

        for (int i = 0; i < 8; ++i)
        {
          RectangleF rect = GetDilutionRect(i);

          using (var pen = new Pen(Color.FromArgb(64, Color.Black)))
          {
            e.Graphics.DrawLine(pen, rect.Right, rect.Top, rect.Right, rect.Bottom);
          }
        }
      }

      e.Graphics.DrawRectangle(Pens.Black, Rectangle.Round(bounds));
    }

    private void HuePicker_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.OemPeriod && e.KeyCode != Keys.Oemcomma)
        return;

      bool reverse = (e.KeyCode == Keys.Oemcomma);
      ColorId += reverse ? -1 : +1;
    }

    private void HuePicker_MouseActivity(object sender, MouseEventArgs e)
    {
      // This handler is wired to click, down and move events, so dragging with the left button
      // held keeps updating the selection.
      if (e.Button != MouseButtons.Left)
        return;

      Rectangle bounds = PickerBounds;

      if (!bounds.Contains(e.Location))
        return;

      // Integer math maps a pixel to a cell. With a width of 230 and an offset of 95, 95 × 23 /
      // 230 gives column 9. Contains excludes the right and bottom edges, so x stays below 23.
      int x = (e.X - bounds.X) * ColorsPerRow / bounds.Width;
      int y = (e.Y - bounds.Y) * ColorRows / bounds.Height;

      ColorId = y * ColorsPerRow + x;
    }

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    protected override void InitializeComponent()
    {
      this._okButton = new SnBlueButton();
      this._dilutionLabel = new DevExpress.XtraEditors.LabelControl();
      this._picker = new DevExpress.XtraEditors.PanelControl();
      ((System.ComponentModel.ISupportInitialize)(this._picker)).BeginInit();
      this.SuspendLayout();
      // 
      // _okButton
      // 
      this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._okButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
      this._okButton.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      this._okButton.Appearance.ForeColor = System.Drawing.Color.White;
      this._okButton.Appearance.Options.UseBackColor = true;
      this._okButton.Appearance.Options.UseFont = true;
      this._okButton.Appearance.Options.UseForeColor = true;
      this._okButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this._okButton.Location = new System.Drawing.Point(608, 170);
      this._okButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this._okButton.LookAndFeel.UseDefaultLookAndFeel = false;
      this._okButton.Name = "_okButton";
      this._okButton.Size = new System.Drawing.Size(75, 23);
      this._okButton.TabIndex = 1;
      this._okButton.Text = "&OK";
      // 
      // _dilutionLabel
      // 
      this._dilutionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this._dilutionLabel.Location = new System.Drawing.Point(12, 81);
      this._dilutionLabel.Name = "_dilutionLabel";
      this._dilutionLabel.Size = new System.Drawing.Size(76, 13);
      this._dilutionLabel.TabIndex = 0;
      this._dilutionLabel.Text = "Dilution Preview";
      // 
      // _picker
      // 
      this._picker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._picker.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._picker.Location = new System.Drawing.Point(0, 0);
      this._picker.Name = "panelControl1";
      this._picker.Size = new System.Drawing.Size(695, 161);
      this._picker.TabIndex = 3;
      this._picker.Paint += new System.Windows.Forms.PaintEventHandler(this.HuePicker_Paint);
      this._picker.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HuePicker_MouseActivity);
      this._picker.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HuePicker_MouseActivity);
      this._picker.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HuePicker_MouseActivity);
      this._picker.Resize += new System.EventHandler(this.HuePicker_Resize);
      // 
      // HuePicker
      // 
      this.AcceptButton = this._okButton;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(695, 202);
      this.Controls.Add(this._dilutionLabel);
      this.Controls.Add(this._okButton);
      this.Controls.Add(this._picker);
      this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(517, 208);
      this.Name = "HuePicker";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Choose a Color...";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HuePicker_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this._picker)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private SnBlueButton _okButton;
    private DevExpress.XtraEditors.LabelControl _dilutionLabel;
    private DevExpress.XtraEditors.PanelControl _picker;
  }
}
