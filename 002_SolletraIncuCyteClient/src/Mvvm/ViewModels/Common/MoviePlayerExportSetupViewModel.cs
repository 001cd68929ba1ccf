/*
 * Backs the movie export dialog, whose folder, file name, encoding and frame rate are bound to the
 * view. Result starts as Cancel, so the dialog reads as cancelled unless Export passes its checks.
 * Export sets OK only after the folder exists, a name is given and any overwrite is confirmed. The
 * caller then reads the settings and FullPath.
 */
using System.IO;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.Movies;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// The movie player's export dialog: folder, file name, format and rate; Export checks them
    /// and asks before a file is replaced.
    /// </summary>
    public class MoviePlayerExportSetupViewModel : IcViewModelBase, IDialogViewModel
    {
        public virtual string Folder { get; set; }

        public virtual string FileName { get; set; }

        public virtual VideoWriter.Encoding Encoding { get; set; } = VideoWriter.Encoding.Mpeg4;

        public virtual int FramesPerSecond { get; set; } = 1;

        [BindableProperty(false)]
        public string FullPath => Path.Combine(Folder, Path.ChangeExtension(FileName, Encoding.ToDotlessExtension()));

        public MessageResult Result { get; private set; } = MessageResult.Cancel;

        public void Export()
        {
            var messages = this.GetRequiredService<IExportMessageService>();
            if (string.IsNullOrWhiteSpace(Folder) || !Directory.Exists(Folder))
            {
                messages.MovieExportFilenameInvalid(this);
                return;
            }
            if (string.IsNullOrWhiteSpace(FileName))
            {
                messages.FilenameRequired(this);
                return;
            }
            // If the user declines the overwrite, the dialog stays open and Result stays
            // unchanged.
            if (File.Exists(FullPath) && !messages.WantToOverwriteExistingFile(this, FullPath))
                return;
            Result = MessageResult.OK;
            WindowingService.Close(UniqueId);
        }

        public void Cancel()
        {
            Result = MessageResult.Cancel;
            WindowingService.Close(UniqueId);
        }
    }
}
