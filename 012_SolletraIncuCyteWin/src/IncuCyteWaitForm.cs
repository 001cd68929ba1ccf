/*
 * DevExpress wait form whose progress panel mirrors the caption and description, and whose
 * link-style Cancel button is shown only while a cancel callback is set. Callers drive it through
 * ProcessCommand with a WaitFormCommand value. The commands set or clear the cancel action, change
 * the cancel text, or recentre the form on a moved parent. The form grows or shrinks by the
 * button's height whenever the button is shown or hidden, so the progress panel keeps its space.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using Solletra.Win;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win
{
    public class IncuCyteWaitForm : DevExpress.XtraWaitForm.WaitForm
    {
        private Action _onCancel;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraWaitForm.ProgressPanel _progressPanel;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Solletra.Win.Controls.SnClickableUltraFlatButton _cancelSimpleButton;


        #region c'tor(s)
        public IncuCyteWaitForm()
        {
            this.InitializeComponent();
            this.ShowOnTopMode = ShowFormOnTopMode.AboveParent;
            _progressPanel.AutoHeight = true;
            _cancelSimpleButton.Click += this.Cancel_Click;
            _cancelSimpleButton.Appearance.ForeColor = SolletraConstants.S3GuiBlue;
            // At construction _onCancel is still null, so this hides the button with no height
            // change.
            this.InitializeCancel(null);
        }
        #endregion

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            _progressPanel.Caption = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            _progressPanel.Description = description;
        }

        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
            // cmd must be a boxed WaitFormCommand; the unboxing cast throws InvalidCastException
            // for any other enum type. Expected arguments are an Action or null for
            // SetCancelAction, a non-null object whose ToString becomes the button text for
            // SetCancelDescription, and a Point giving the parent's centre for ParentMove.
            var cmds = (WaitFormCommand) cmd;
            switch (cmds)
            {
                case WaitFormCommand.SetCancelAction:
                    this.InitializeCancel(arg as Action);
                    break;
                case WaitFormCommand.SetCancelDescription:
                    this.SetCancelDescription(arg.ToString());
                    break;
                case WaitFormCommand.ParentMove:
                    this.HandleParentMove((Point) arg);
                    break;
            }
        }

        private void InitializeCancel(Action onCancel)
        {
            int heightChange;
            if (onCancel == null)
            {
                _cancelSimpleButton.Visible = false;
                // Height changes only on a visibility transition: going from a callback to none
                // removes the button's height, e.g. 21 pixels at the designer size, while hiding
                // an already hidden button changes nothing.
                heightChange = -1 * (_onCancel == null ? 0 : _cancelSimpleButton.Height);
            }
            else
            {
                _cancelSimpleButton.Visible = true;
                heightChange = (_onCancel == null ? _cancelSimpleButton.Height : 0);
            }
            // Assigned only after heightChange is worked out, because both branches compare
            // against the previous callback.
            _onCancel = onCancel;
            this.Height += heightChange;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Guards clicks that arrive while no callback is set.
            if (_onCancel != null)
            {
                _onCancel();
            }
        }

        private void SetCancelDescription(string description)
        {
            _cancelSimpleButton.Text = description;
        }

        private void HandleParentMove(Point parentCenter)
        {
            ((Form)this).CenterOnPoint(parentCenter);
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._progressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._cancelSimpleButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // _progressPanel
            //
            this._progressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._progressPanel.Appearance.Options.UseBackColor = true;
            this._progressPanel.AppearanceCaption.Font = new System.Drawing.Font("Arial", 14F);
            this._progressPanel.AppearanceCaption.Options.UseFont = true;
            this._progressPanel.AppearanceDescription.Font = new System.Drawing.Font("Arial", 10F);
            this._progressPanel.AppearanceDescription.Options.UseFont = true;
            this._progressPanel.AppearanceDescription.Options.UseTextOptions = true;
            this._progressPanel.AppearanceDescription.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._progressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._progressPanel.ImageHorzOffset = 20;
            this._progressPanel.Location = new System.Drawing.Point(3, 3);
            this._progressPanel.LookAndFeel.SkinName = "The Asphalt World";
            this._progressPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._progressPanel.Name = "_progressPanel";
            this._progressPanel.Size = new System.Drawing.Size(240, 48);
            this._progressPanel.TabIndex = 0;
            this._progressPanel.Text = "progressPanel1";
            //
            // _tableLayoutPanel
            //
            this._tableLayoutPanel.AutoSize = true;
            this._tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Controls.Add(this._progressPanel, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._cancelSimpleButton, 0, 1);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 2;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.Size = new System.Drawing.Size(246, 81);
            this._tableLayoutPanel.TabIndex = 1;
            //
            // _cancelSimpleButton
            //
            this._cancelSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._cancelSimpleButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._cancelSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Underline);
            this._cancelSimpleButton.Appearance.Options.UseBackColor = true;
            this._cancelSimpleButton.Appearance.Options.UseFont = true;
            this._cancelSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._cancelSimpleButton.Location = new System.Drawing.Point(102, 57);
            this._cancelSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._cancelSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cancelSimpleButton.Name = "_cancelSimpleButton";
            this._cancelSimpleButton.Size = new System.Drawing.Size(42, 21);
            this._cancelSimpleButton.TabIndex = 1;
            this._cancelSimpleButton.Text = "Cancel";
            //
            // WaitForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(246, 81);
            this.Controls.Add(this._tableLayoutPanel);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(246, 81);
            this.Name = "WaitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this._tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

        /// <summary>
        /// Commands handled by ProcessCommand; each one carries the argument type described there.
        /// </summary>
        public enum WaitFormCommand
        {
            SetCancelAction,
            SetCancelDescription,
            ParentMove
        }
    }
}
