/*
 * Advances a slideshow by raising Next on a WinForms timer whose interval comes from a user
 * preference given in seconds.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    public class DvSlideshowManager
    {
        private Timer _timer;
        private IncuCyteUserPreferences _userPrefs;
        public bool IsRunning { get; private set; }

        /// <summary>
        /// The empty default delegate lets the tick handler call Next without a null check.
        /// </summary>
        public event Action Next = () => { };

        public DvSlideshowManager(IncuCyteUserPreferences userPrefs)
        {
            _userPrefs = userPrefs;
            _timer = new Timer();
            _timer.Tick += _timer_Tick;
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            Next();
            // The interval is re-read after each advance, so a changed preference applies from the
            // next tick; for example, 2.5 seconds becomes 2500 ms.
            _timer.Interval = (int)(_userPrefs.VesselViewSlideShowAdvanceIntervalSeconds * 1000f);
        }


        public void Start()
        {
            IsRunning = true;
            // Stopping first restarts the countdown from zero even when the slideshow is already
            // running.
            _timer.Stop();
            _timer.Interval = (int)(_userPrefs.VesselViewSlideShowAdvanceIntervalSeconds * 1000f);
            _timer.Start();
        }

        public void Stop()
        {
            IsRunning = false;
            _timer.Stop();
        }
    }
}
