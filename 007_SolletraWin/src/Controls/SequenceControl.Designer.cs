using System.ComponentModel;
using System.Windows.Forms;

namespace Solletra.Win.Controls
{
    partial class SequenceControl
    {
        private IContainer components;
        private Timer _timer;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // _timer
            // 
            this._timer.Interval = 10;
            this._timer.Tick += new System.EventHandler(this._timer_Tick);
            // 
            // SequenceControl
            // 
            this.MouseLeave += new System.EventHandler(this.SequenceControl_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SequenceControl_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SequenceControl_MouseClick);
            this.Resize += new System.EventHandler(this.SequenceBox_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SequenceControl_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
