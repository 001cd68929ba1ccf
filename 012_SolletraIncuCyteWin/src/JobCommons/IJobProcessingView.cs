/*
 * View contract for a job-processing window, with status and time labels, the close-when-finished
 * check box, a status spinner, and cleanup start and end messages. Icon, Text, Close and the
 * Invoke and BeginInvoke overloads match members of a WinForms Form, so a Form subclass satisfies
 * them through inherited members.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Win.JobCommons
{
    public interface IJobProcessingView
    {
        Icon Icon { get; set; }
        string Text { get; set; }
        void EnableControlBox();
        object Invoke( Delegate method );
        object Invoke( Delegate method, params object[] args );
        IAsyncResult BeginInvoke( Delegate method, params object[] args );
        void Close();
        void SetStatusLabelText( string s );
        void SetTimeLabelText( string s );
        bool CloseWhenFinishedCheckBoxEnabled { get; set; }
        bool CloseWhenFinishedCheckBoxChecked { get; set; }
        bool StatusSpinnerVisible { get; set; }
        void ShowStatusSpinnerImage( bool success );
        void StartJobCleanup( string message );
        void EndJobCleanup( string message );
    }
}
