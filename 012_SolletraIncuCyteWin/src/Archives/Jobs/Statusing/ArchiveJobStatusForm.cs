/*
 * Window that hosts an ArchiveJobStatusControl filling its client area and forwards the status api
 * to it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Archives.Jobs.Statusing
{
    public class ArchiveJobStatusForm : IcFormBase
    {
        private IContainer components = null;
        private ArchiveJobStatusControl _archiveJobStatusControl;

        public void LoadContext(IArchJobStatusApi api)
        {
            // The title begins with the session descriptor. When api is null the interpolation
            // leaves that part empty, so the title becomes " Archive Job Status".
            Text = $"{api?.SessionDescriptor()} Archive Job Status";
            _archiveJobStatusControl.LoadContext(api);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the control's minimum size is 600 by 100, and the form's minimum size
        /// is 600 by 300.
        /// </summary>
        protected override void InitializeComponent()
        {
            _archiveJobStatusControl = new ArchiveJobStatusControl();
            SuspendLayout();
            // 
            // _archiveJobStatusControl
            // 
            _archiveJobStatusControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _archiveJobStatusControl.Location = new System.Drawing.Point(0, 0);
            _archiveJobStatusControl.MinimumSize = new System.Drawing.Size(600, 100);
            _archiveJobStatusControl.Name = "_archiveJobStatusControl";
            _archiveJobStatusControl.Size = new System.Drawing.Size(934, 411);
            _archiveJobStatusControl.TabIndex = 0;
            // 
            // ArchiveJobStatusForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(934, 411);
            Controls.Add(_archiveJobStatusControl);
            MinimumSize = new System.Drawing.Size(600, 300);
            Name = "ArchiveJobStatusForm";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Archive Job Status";
            ResumeLayout(false);
        }

        #endregion
    }
}
