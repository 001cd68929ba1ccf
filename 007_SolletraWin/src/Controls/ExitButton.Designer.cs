namespace Solletra.Win.Controls
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class ExitButton
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton _exitButton;

        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._exitButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // _exitButton
            // 
            this._exitButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._exitButton.Appearance.BackColor = Color.IndianRed;
            this._exitButton.Appearance.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this._exitButton.Appearance.ForeColor = Color.Snow;
            this._exitButton.Appearance.Options.UseBackColor = true;
            this._exitButton.Appearance.Options.UseFont = true;
            this._exitButton.Appearance.Options.UseForeColor = true;
            this._exitButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._exitButton.Location = new Point(0, 0);
            this._exitButton.Name = "_exitButton";
            this._exitButton.Size = new Size(17, 17);
            this._exitButton.TabIndex = 2;
            this._exitButton.Text = "X";
            this._exitButton.Click += new System.EventHandler(this._exitButton_Click);
            this._exitButton.Enter += new System.EventHandler(this._exitButtonEnter);
            this._exitButton.Leave += new System.EventHandler(this._exitButtonLeave);
            this._exitButton.MouseEnter += new System.EventHandler(this._exitButtonEnter);
            this._exitButton.MouseLeave += new System.EventHandler(this._exitButtonLeave);
            // 
            // ExitButton
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._exitButton);
            this.Name = "ExitButton";
            this.Size = new Size(17, 17);
            this.ResumeLayout(false);
        }
    }
}
