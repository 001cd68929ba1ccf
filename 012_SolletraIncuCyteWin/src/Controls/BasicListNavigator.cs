/*
 * Wraps a wells list and a times list in an accordion and turns their selection changes into
 * SelectedImageSiteChanged and SelectedIndexChanged events. The load methods refill the lists
 * inside a Mute scope on _loadMute, and both handlers return early while it reports muted, so
 * refilling raises no events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraBars.Navigation;

using Solletra.FlowControl;
using Solletra.IncuCyte.Models.Domain.Vessels;
using DevExpress.XtraEditors.Controls;

namespace Solletra.IncuCyte.Win.Controls
{
    public partial class BasicListNavigator : UserControl
    {
        Muteable _loadMute = new Muteable();

        /// <summary>
        /// Both events start with an empty handler, so raising them with no subscribers never hits
        /// a null delegate.
        /// </summary>
        public event Action<ImageSite> SelectedImageSiteChanged = a => { };
        public event Action<int, ImageSite> SelectedIndexChanged = (a, b) => { };

        public BasicListNavigator()
        {
            InitializeComponent();
            _wellsList.SelectedIndexChanged += _wellsList_SelectedIndexChanged;
            _timesList.SelectedIndexChanged += _timesList_SelectedIndexChanged;
        }

        void _timesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loadMute.IsMuted) return;

            // The site comes from the wells list and is null when its selection is not an
            // ImageSite.
            SelectedIndexChanged(_timesList.SelectedIndex, _wellsList.SelectedValue as ImageSite);
        }

        void _wellsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loadMute.IsMuted) return;

            SelectedImageSiteChanged(_wellsList.SelectedValue as ImageSite);
        }

        public void LoadTimeContext(List<ScanDateTime> dateTimes, int initialSelected
                                  , ScanDateTime firstScanTime)
        {
			using (new Mute(_loadMute))
			{
                _timesList.Items.Clear();

                int index = 0;
                foreach (ScanDateTime time in dateTimes)
                {
                    // Only the offset from firstScanTime is shown, in dateTimes order, so list
                    // index i matches dateTimes[i].
                    RelativeDateTimeWrapper wrapped
                        = new RelativeDateTimeWrapper(time, index, time.ToDateTime() - firstScanTime.ToDateTime());
                    _timesList.Items.Add(wrapped.RelativeTime);
                    ++index;
                }
                _timesList.SelectedIndex = initialSelected;
            }
        }

        public void LoadImageSiteContext(List<ImageSite> imageSites)
        {
			using (new Mute(_loadMute))
			{
                _wellsList.Items.Clear();
                _wellsList.Items.AddRange(imageSites.ToArray());
            }
            // Set after the mute ends, so a resulting selection change raises
            // SelectedImageSiteChanged.
            _wellsList.SelectedIndex = 0;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // At Height 473 with GroupHeight 40, sites get 156-40=116 and times get 316-40=276.
            _siteElement.ContentContainer.Height = (int)(Height * 0.33f) - _accordion.GroupHeight;
            _timesElement.ContentContainer.Height = (int)(Height * 0.67f) - _accordion.GroupHeight;
        }
    }
}
