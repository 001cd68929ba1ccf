/*
 * Holds the gating settings for two axes, X and Y, as the same five values per axis: whether its
 * metric is on, the metric name, an auto-scale flag, and a minimum and maximum. The properties are
 * plain virtual auto-properties with no logic of their own.
 */
using System.ComponentModel.DataAnnotations;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// Links the nested metadata provider class to this view model for DevExpress metadata
    /// handling.
    /// </summary>
    [MetadataType(typeof(ConfigureGatingSettingsViewModel.ConfigureGatingSettingsViewModelMetadata))]
    public class ConfigureGatingSettingsViewModel : IcViewModelBase
    {

        #region Constructors

        public ConfigureGatingSettingsViewModel() : base() { }

        #endregion

        #region Properties


        /// <summary>
        /// First of the five X-axis settings; the Y-axis group below has the same five properties
        /// in the same order.
        /// </summary>
        public virtual bool MetricEnabledX { get; set; }

        public virtual string MetricNameX { get; set; }

        public virtual bool AutoScaleX { get; set; }

        public virtual double MinX { get; set; }

        public virtual double MaxX { get; set; }


        public virtual bool MetricEnabledY { get; set; }

        public virtual string MetricNameY { get; set; }

        public virtual bool AutoScaleY { get; set; }

        public virtual double MinY { get; set; }

        public virtual double MaxY { get; set; }

        #endregion

        #region Nested classes

        public class ConfigureGatingSettingsViewModelMetadata : IMetadataProvider<ConfigureGatingSettingsViewModel>
        {
            #region IMetadataProvider<ConfigureGatingSettingsViewModel> methods

            void IMetadataProvider<ConfigureGatingSettingsViewModel>.BuildMetadata(MetadataBuilder<ConfigureGatingSettingsViewModel> builder)
            {
            }

            #endregion
        }

        #endregion

    }
}
