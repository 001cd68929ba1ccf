using DevExpress.Mvvm.DataAnnotations;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>Progress of a movie player export; Cancel stops it after the frame being written.</summary>
    public class MoviePlayerExportStatusViewModel : IcViewModelBase
    {
        public virtual int TotalFrameCount { get; set; }

        /// <summary>Frames written so far.</summary>
        public virtual int Frame { get; set; }

        public virtual bool Completed { get; set; }

        [BindableProperty(false)]
        public bool IsCancelled { get; private set; }

        public void DoCancel()
        {
            IsCancelled = true;
        }
    }
}
