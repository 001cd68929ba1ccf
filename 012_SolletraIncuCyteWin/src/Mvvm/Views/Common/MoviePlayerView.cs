/*
 * Plays a movie frame by frame. A WinForms timer ticks at an interval derived from the view
 * model's FPS. Each tick pulls the next frame from the view model into the screen control, moves
 * the progress bar and shows the measured frame rate. The constructor binds the play button,
 * progress bar and settings popup editors to view-model properties, and sets triggers that react
 * to changes in index, FPS, playing state, color range, frame count and frame size. OnLoad sets
 * Playing to true, and the Playing trigger then starts the timer. Dispose stops the timer and
 * destroys the view model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solletra.DateTimeManagement;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Common
{
    [ViewType("DeepView.Movies.MovieForm")]
    public partial class MoviePlayerView : MoviePlayerViewBase, IWindowView
    {
        /// <summary>
        /// Popup that holds the FPS, color min/max and repeat editors. Its editors are bound in
        /// InitializeBindings, it is shown or hidden from the settings button, and it is disposed
        /// with the view.
        /// </summary>
        private FrameByFrameMovieScreenSettingsControl _settings = new FrameByFrameMovieScreenSettingsControl();

        /// <summary>
        /// Its Interval is not set here; the FPS trigger sets it in FramesPerSecondChanged.
        /// PlayChanged starts and stops it.
        /// </summary>
        private Timer _playingTimer;
        /// <summary>
        /// Measures the time between ticks so each tick can show the frame rate actually reached.
        /// </summary>
        private SnStopwatch _stopWatch = new SnStopwatch();
        
        /// <summary>
        /// Constructor
        /// </summary>
        public MoviePlayerView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.UserPaint, true);

            // ViewModel is assigned before the bindings and triggers are created, because the
            // trigger handlers read it.
            ViewModel = _mvvmContext.GetViewModel<Client.Mvvm.ViewModels.Common.MoviePlayerViewModel>();
            _mvvmContext.RegisterService(this);
            
            var fluentApi = _mvvmContext.OfType<Client.Mvvm.ViewModels.Common.MoviePlayerViewModel>();
            InitializeBindings(fluentApi);

            // With Minimum 0 and Step 1 the bar counts frames. Its Maximum comes later from
            // TotalFrameCountChanged, so PercentView shows index over frame count.
            _progressBar.Properties.Minimum = 0;
            _progressBar.Properties.Step = 1;
            _progressBar.Properties.PercentView = true;

            // Attaches the popup to the settings button so it opens next to it.
            _settings.OwnerControl = _settingsBtn;
            _settingsBtn.Click += _settingsBtn_Click;


            // The Tick handler goes through _playingTimer_TickCore, which adds the measured
            // elapsed time.
            _playingTimer = new Timer();
            _playingTimer.Tick += _playingTimer_TickCore;
        }


        /// <summary>
        /// On Load
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Start the movie playing
            ViewModel.Playing = true;

            // Runs after Playing is set, so the window title shows the movie description once the
            // view is loaded.
            FindForm().Text = ViewModel.MovieDescription;
        }

        /// <summary>
        /// Handles the click event of the settings button
        /// </summary>
        private void _settingsBtn_Click(object sender, EventArgs e)
        {
            // The button toggles the popup: a second click closes a popup that is already open.
            if (_settings.IsPopupOpen)
            {
                _settings.HidePopup();
            }
            else
            {
                var location = _settingsBtn.PointToScreen( _settingsBtn.Location );
                _settings.ShowBeakForm();
            }            
        }

        /// <summary>
        /// Initializes the bindings.
        /// </summary>
        /// <param name="fluentApi">The FluentApi.</param>
        private void InitializeBindings(MVVMContextFluentAPI<Client.Mvvm.ViewModels.Common.MoviePlayerViewModel> fluentApi)
        {
            fluentApi.SetBinding( _settings.FPSNud,      x => x.Value, vm => vm.FPS, null, null );
            fluentApi.SetBinding( _playPauseBtn     , x => x.Checked, vm => vm.Playing  );
            fluentApi.SetBinding( _progressBar      , x => x.Index  , vm => vm.Index    );
            fluentApi.SetBinding( _settings.MinNud, 
                                  x => x.Value, 
                                  vm => vm.ColorMin, 
                                  null, 
                                  null );

            fluentApi.SetBinding( _settings.MaxNud, 
                                  x => x.Value, 
                                  vm => vm.ColorMax, 
                                  null, 
                                  null );

            fluentApi.SetBinding( _settings.Repeat, x => x.Checked, vm => vm.Repeat );

            // A new color range changes how frames are scaled, so the current frame is fetched
            // again and redrawn.
            fluentApi.SetTrigger( vm => vm.ColorMax             , x => ScaleChanged() );
            fluentApi.SetTrigger( vm => vm.ColorMin             , x => ScaleChanged() );
            
            fluentApi.SetTrigger( vm => vm.MovieDurationSeconds , x => TotalMovieSecondsOrCurrentIndexChanged());
            // A new index swaps the shown frame and updates the elapsed-time label.
            fluentApi.SetTrigger( vm => vm.Index                , x => HandleIndexChanged()                     );
            fluentApi.SetTrigger( vm => vm.FPS                  , x => FramesPerSecondChanged( x )        );

            fluentApi.SetTrigger( vm => vm.TotalFrameCount      , x => TotalFrameCountChanged( x )              );
            fluentApi.SetTrigger( vm => vm.Playing              , x => PlayChanged(x)                           );
            fluentApi.SetTrigger( vm => vm.MovieFrameSize       , x => MovieFrameSizeChanged( x )               );

            // A click on the export button runs the view model's LaunchExport command.
            fluentApi.WithEvent( _launchImageExportButton, "Click" )
                     .EventToCommand(x => x.LaunchExport() );
        }
        
        /// <summary>
        /// Handles the total movie seconds being added or the current index changed
        /// </summary>
        private void TotalMovieSecondsOrCurrentIndexChanged()
        {
            // These defaults stay in place when the duration or elapsed seconds are not positive,
            // which gives "00:00 / --:--".
            string ellapsedTime = "00:00";
            string totalLengthInMinutesString = "--:--";

            var movieSeconds = ViewModel.MovieDurationSeconds;
            if ( movieSeconds > 0 )
            {
                // Set the total movie length
                totalLengthInMinutesString = TimeSpan.FromSeconds( movieSeconds ).ToString( "mm\\:ss" );
            }

            // Get "how far we are done" as a fraction of the total frames
            var fraction = (float)ViewModel.DisplayIndex / ViewModel.TotalFrameCount;
            // Example: with DisplayIndex 30, TotalFrameCount 120 and a duration of 80 s, fraction
            // is 0.25 and info is 20, so the label reads "00:20 / 01:20". The cast truncates, so
            // 20.9 becomes 20.
            var info = unchecked( (int) (ViewModel.MovieDurationSeconds * fraction) );

            if ( info > 0 )
            {
                // Set ellapsed
                ellapsedTime = TimeSpan.FromSeconds( info ).ToString( "mm\\:ss" );
            }
            
            _ellapsedLabel.Text = ellapsedTime + " / " +  totalLengthInMinutesString;
        }

        /// <summary>
        /// Handles the current frame number being changed
        /// </summary>
        private void HandleIndexChanged()
        {
            // The frame is updated first, and then the label is recomputed from the current
            // DisplayIndex.
            _frameByFrameMovieScreen.Frame = ViewModel.GetCurrentFrame();
            TotalMovieSecondsOrCurrentIndexChanged();
        }

        /// <summary>
        /// Handles the frames per second setting being modified
        /// </summary>
        /// <param name="fps">The fps value.</param>
        private void FramesPerSecondChanged(int fps)
        {
            // Integer division: 10 fps gives a 100 ms interval, and 30 fps gives 33 ms.
            _playingTimer.Interval = 1000 / fps;
            // Tells the popup whether the chosen rate matches the rate the movie was collected at.
            _settings.IsCollectedFPS = fps == ViewModel.CollectedFPS;
        }

        /// <summary>
        /// Handles the minimum and maximum color settings being changed
        /// </summary>
        private void ScaleChanged()
        {
            _frameByFrameMovieScreen.Frame = ViewModel.GetCurrentFrame();
        }
        
        private void MovieFrameSizeChanged( Size size )
        {
            _frameByFrameMovieScreen.OriginalSize = size;
        }

        private void HandleBuffering( bool buffering )
        {
            _frameByFrameMovieScreen.HandleBuffering( buffering );
        }

        private void PlayChanged( bool playing )
        {
            // BeginInvoke queues the update on the control's UI thread instead of running it
            // inline.
            BeginInvoke( (Action) delegate
            {
                if ( playing )
                {
                    // While the movie plays, the button shows the Stop image and the timer runs.
                    _playPauseBtn.Image = Resources.Stop;
                    _playingTimer.Start();
                }
                else
                {
                    _playingTimer.Stop();
                    _playPauseBtn.Image = Resources.RightArrow;
                }

                // Set which to play
                _playPauseBtn.ToolTip = playing ? "Stop Movie" : "Start Movie";
            } );
        }

        private void TotalFrameCountChanged( int x )
        {
            // Together with Minimum 0, this lets the bar run from the first frame to the last.
            _progressBar.Properties.Maximum = x;
        }
        
        private void _playingTimer_TickCore( object sender, EventArgs e )
        {
            // Milliseconds since the previous check, so each tick measures its own gap.
            var ellapsed = _stopWatch.ElapsedSinceLastCheck.Milliseconds;
            _playingTimer_Tick( sender, e, ellapsed );
        }

        private void _playingTimer_Tick( object sender, EventArgs e, int ellapsed )
        {
            // Ticks that arrive before the handle exists, or without a view model, are ignored.
            if ( ViewModel == null || !IsHandleCreated ) return;

            var fps = 0;
            if ( ellapsed > 0 )
            {
                // Example: a 40 ms gap gives 25 fps. A gap of 0 leaves fps at 0, which avoids
                // dividing by zero.
                fps = 1000 / ellapsed;
            }

            _frameByFrameMovieScreen.CurrentFPS = fps;

            // The bar shows the index read before GetNextFrame is called.
            _progressBar.EditValue = ViewModel.Index;

            // Get the next frame
            _frameByFrameMovieScreen.Frame = ViewModel.GetNextFrame();
        }

        #region IWindowView members
        /// <summary>
        /// Fixed window options that the hosting window reads for size limits, resize, minimize,
        /// maximize and taskbar behaviour.
        /// </summary>
        Size IWindowView.MinimumViewSize => IncuCyteWinConstants.MinScreenSize;
        bool IWindowView.AllowResizing => true;
        bool IWindowView.AllowMinimize => true;
        bool IWindowView.AllowMaximize => true;
        bool IWindowView.ShowInTaskbar => true;
        #endregion

        /// <summary>
        /// Overriden dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                // The timer is stopped before it is disposed, so no tick runs against a view that
                // is being torn down.
                _playingTimer.Stop();
                _playingTimer.Dispose();
                _settings.Dispose();
            }

            if(disposing && components != null)
            {
                components.Dispose();

                // This has to be done here
                var vm = ViewModel;
                // Destroy is called on the view model only while disposing, and only when one is
                // assigned.
                if ( vm != null ) vm.Destroy();
            }

            base.Dispose(disposing);
        }
    }
}
