/*
 * Holds an editable copy of the scatter plot's thinning settings. Whenever the plot's downsampler
 * is replaced, its settings are copied into these fields. RefreshChart builds a downsampler from
 * the edited fields, computes it and assigns it back. That assignment refills the fields from the
 * result, so after a refresh they show the settings that were actually used.
 */
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// The scatter plot's thinning settings (the diagnostics panel): it shows the plot's current
    /// settings, and Refresh Chart recomputes the plot's downsampler with the edited ones.
    /// </summary>
    public class ConfigureDownsampleViewModel : IcViewModelBase
    {
        /// <summary>The plot's downsampler, bound both ways to the plot's view model.</summary>
        public virtual GatingDownsampler Downsampler { get; set; }

        public virtual int BinCountX { get; set; }
        public virtual int BinCountY { get; set; }
        public virtual double MinX { get; set; }
        public virtual double MaxX { get; set; }
        public virtual double MinY { get; set; }
        public virtual double MaxY { get; set; }
        public virtual bool LogScaleX { get; set; }
        public virtual bool LogScaleY { get; set; }
        public virtual int DensityLevels { get; set; }
        public virtual bool AutoScale { get; set; }
        public virtual bool EnableContours { get; set; }
        public virtual int ContourLevels { get; set; }

        /// <summary>
        /// A null downsampler leaves the fields as they were.
        /// </summary>
        protected void OnDownsamplerChanged()
        {
            if (Downsampler == null)
                return;
            BinCountX = Downsampler.BinCountX;
            BinCountY = Downsampler.BinCountY;
            MinX = Downsampler.MinX;
            MaxX = Downsampler.MaxX;
            MinY = Downsampler.MinY;
            MaxY = Downsampler.MaxY;
            LogScaleX = Downsampler.LogScaleX;
            LogScaleY = Downsampler.LogScaleY;
            DensityLevels = Downsampler.DensityLevels;
            AutoScale = Downsampler.AutoScale;
            EnableContours = Downsampler.EnableContours;
            ContourLevels = Downsampler.ContourLevels;
        }

        /// <summary>The settings of a new downsampler, on the plot's scales, with the range taken from the objects.</summary>
        public void DefaultValues()
        {
            // A downsampler over zero points, used only to read its default settings. MinX, MaxX,
            // MinY, MaxY and the log-scale flags are left as they are.
            var defaults = new GatingDownsampler(new System.Drawing.PointF[0]);
            BinCountX = defaults.BinCountX;
            BinCountY = defaults.BinCountY;
            DensityLevels = defaults.DensityLevels;
            AutoScale = defaults.AutoScale;
            EnableContours = defaults.EnableContours;
            ContourLevels = defaults.ContourLevels;
        }

        public void RefreshChart()
        {
            // Does nothing until the plot has supplied a downsampler.
            if (Downsampler == null)
                return;
            // The edits go onto the result of Copy(), so the plot's current downsampler is not
            // changed until Compute has produced the new one.
            var next = Downsampler.Copy();
            next.BinCountX = BinCountX;
            next.BinCountY = BinCountY;
            next.MinX = MinX;
            next.MaxX = MaxX;
            next.MinY = MinY;
            next.MaxY = MaxY;
            next.LogScaleX = LogScaleX;
            next.LogScaleY = LogScaleY;
            next.DensityLevels = DensityLevels;
            next.AutoScale = AutoScale;
            next.EnableContours = EnableContours;
            next.ContourLevels = ContourLevels;
            // This assignment fires OnDownsamplerChanged, which reloads every field from the
            // computed downsampler.
            Downsampler = next.Compute();
        }
    }
}
